/*
 * Runs scripted peripheral commands against an A2B network and performs bit error rate tests over
 * it. A shared node graph, ADI_A2B_SharedObjects.A2BGraph, describes the network and also holds
 * per-node state such as activity flags and the stored test register values.
 * ProgramPeripheralXMLCommand turns a WRITE, DELAY or READ command into a Package for the base
 * class and reports the data words as hex text. A test is started by BertTestStart, which picks
 * control values and passes them to InitializeBERTest; that method stores them on the master node,
 * adjusts I2S and tunneling on the nodes and broadcasts them. GetBitErrorCount reads the per-node
 * counters, and BertTestStop calls InitializeBERTest with bStart false, which zeroes the stored
 * values; the remaining methods forward bus and stream configuration import and export.
 */
using A2B.NodeProperties;
using Analog;
using Analog.BaseLib.Channel;
using Analog.BaseLib.IC;
using Analog.Logging;
using Analog.SStudioScripting;
using Communications;
using static Communications.ROMGenerate;
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using static Analog.BaseLib.IC.BaseIC;

namespace A2B
{
  public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
  {
    /// <summary>
    /// Returns false only when a WRITE's base.Write fails. DELAY and READ leave the result true,
    /// and a failed read shows only as "&lt;Failed&gt;" in formated_data. A command matching none
    /// of the three branches returns true with formated_data empty.
    /// </summary>
    public bool ProgramPeripheralXMLCommand(ROMInfo.CommandInfo cmd, out string formated_data)
    {
      bool flag = true;
      formated_data = "";
      Package package = new Package((object) this, (object) this, (string) null);
      uint address = cmd.I2CAddress;
      // Each command is accepted either as the literal text or as the matching A2BCmdInfo
      // constant.
      if (cmd.Command == "WRITE" || cmd.Command == A2BCmdInfo.sConst.CmdWrite)
      {
        // Data tokens are split on spaces and commas, with empty entries dropped, so "12, 34"
        // yields the two tokens "12" and "34".
        string[] strArray = cmd.Data.Split(new char[2]{ ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
        package.deviceAddress = (int) address;
        package.RegisterByteLength = cmd.AddressWidth;
        package.ReadBackAddress = (int) cmd.AddressIncrement;
        package.spiCmd = cmd.SpiCmd.GetCmdValue(ADI_A2B_SPICMD_TYPE.CMD_TYPE_COMBINED);
        package.spiCmdWidth = (int) cmd.SpiCmd.GetCmdWidth(ADI_A2B_SPICMD_TYPE.CMD_TYPE_COMBINED);
        package.mode = 0;
        package.address = cmd.Address;
        package.mode = 0;
        package.parameterName = cmd.ParamName;
        package.values = new byte[cmd.DataWidth * (cmd.ByteLenght - cmd.AddressWidth)];
        package.mode = 0;
        // The number of data words is ByteLenght minus AddressWidth, and values holds DataWidth
        // bytes for each word. Example: ByteLenght 5, AddressWidth 2 and DataWidth 1 give 3 words
        // in a 3-byte buffer.
        for (int index = 0; index < (int) cmd.ByteLenght - (int) cmd.AddressWidth; ++index)
        {
          string text;
          // When the data has fewer tokens than words, the index exception supplies "00", so the
          // missing trailing words are written as zero.
          try
          {
            text = strArray[index];
          }
          catch
          {
            text = "00";
          }
          uint num = 0;
          // A token that fails to parse leaves 0 in values but adds no text for that word, because
          // Convert throws before the append; the separating space below is still added.
          try
          {
            switch (cmd.DataWidth)
            {
              case 1:
                num = Convert.ToByte(text, 16);
                formated_data += string.Format("0x{0:x2}", num);
                break;
              case 2:
                num = (uint) Convert.ToUInt16(text, 16);
                formated_data += string.Format("0x{0:x4}", num);
                break;
              // A 3-byte word is parsed as 32 bits, but the packing loop keeps only the low
              // DataWidth bytes, so "1234567" is stored as 0x34 0x56 0x67.
              case 3:
                num = Convert.ToUInt32(text, 16);
                formated_data += string.Format("0x{0:x6}", num);
                break;
              case 4:
                num = Convert.ToUInt32(text, 16);
                formated_data += string.Format("0x{0:x8}", num);
                break;
              // For widths outside 1 to 4, no token is parsed, so the text shows "0x0". With a
              // width of 0, the buffer is empty and nothing is packed.
              default:
                formated_data += string.Format("0x{0}", num);
                break;
            }
          }
          catch
          {
            num = 0U;
          }
          if (index != (int) cmd.ByteLenght - (int) cmd.AddressWidth - 1)
            formated_data += " ";
          // Packs each word most significant byte first. Example: DataWidth 2, index 1 and num
          // 0x1234 set values[3] to 0x34 and values[2] to 0x12.
          for (int index1 = 0; index1 < (int) cmd.DataWidth; ++index1)
          {
            package.values[(index + 1) * (int) cmd.DataWidth - (index1 + 1)] = (byte) (num & (uint) byte.MaxValue);
            num >>= 8;
          }
        }
        flag = base.Write(package);
      }
      else if (cmd.Command == "DELAY" || cmd.Command == A2BCmdInfo.sConst.CmdDelay)
      {
        // The delay is hex milliseconds once "0x" is removed, so "0x64" sleeps 100 ms. Zero,
        // negative or unparsable values are skipped without error. A PackDelay is written only
        // after the sleep has finished.
        string s = cmd.Data.Replace("0x", "");
        try
        {
          int num = Convert.ToInt32(s, 16);
          if (num > 0)
          {
            Thread.Sleep(num);
            PackDelay package1 = new PackDelay((object) this, (object) this, cmd.ParamName, num);
            base.Write((Package) package1);
          }
        }
        catch
        {
        }
      }
      else if (cmd.Command == "READ" || cmd.Command == A2BCmdInfo.sConst.CmdRead)
      {
        package = new Package((object) this, (object) this, (string) null);
        package.deviceAddress = (int) address;
        package.RegisterByteLength = cmd.AddressWidth;
        package.spiCmd = cmd.SpiCmd.GetCmdValue(ADI_A2B_SPICMD_TYPE.CMD_TYPE_COMBINED);
        package.spiCmdWidth = (int) cmd.SpiCmd.GetCmdWidth(ADI_A2B_SPICMD_TYPE.CMD_TYPE_COMBINED);
        package.address = cmd.Address;
        package.values = new byte[cmd.DataWidth * (cmd.ByteLenght - cmd.AddressWidth)];
        package.parameterName = cmd.ParamName;
        // ReturnData is only checked for null. The words below are rebuilt from package.values,
        // the buffer that was passed into Read.
        PackageReturn packageReturn = this.Read(package);
        uint num = 0;
        if ((object) packageReturn != null && packageReturn.ReturnData != null)
        {
          formated_data = "";
          for (int index2 = 0; index2 < (int) cmd.ByteLenght - (int) cmd.AddressWidth; ++index2)
          {
            num = 0U;
            // Rebuilds each word most significant byte first. Example: DataWidth 2 with bytes 0x12
            // and 0x34 gives 0x1234, which is printed as "0x1234".
            for (byte index3 = 0; (int) index3 < cmd.DataWidth; ++index3)
              num |= (uint) package.values[index2 * (int) cmd.DataWidth + (int) index3] << ((int) cmd.DataWidth - ((int) index3 + 1)) * 8;
            switch (cmd.DataWidth)
            {
              case 1:
                formated_data += string.Format("0x{0:x2}", num);
                break;
              case 2:
                formated_data += string.Format("0x{0:x4}", num);
                break;
              case 3:
                formated_data += string.Format("0x{0:x6}", num);
                break;
              case 4:
                formated_data += string.Format("0x{0:x8}", num);
                break;
              default:
                formated_data += string.Format("0x{0}", num);
                break;
            }
            // Spaces go only between words, so the text has no trailing space.
            if (index2 < (int) cmd.ByteLenght - (int) cmd.AddressWidth - 1)
              formated_data += " ";
          }
        }
        else
          formated_data = "<Failed>";
      }
      return flag;
    }

    /// <summary>
    /// Returns true only when the count of nodes that answer as active equals the number of node
    /// entries in the graph and is above zero. Example: 3 nodes in the graph with 2 active gives
    /// false. An empty graph also gives false.
    /// </summary>
    private bool getNetworkDiscoveryStatus(out int nActiveNodes)
    {
      nActiveNodes = this.getActiveA2BNodeCount();
      bool discovered = true;
      int nodeCount = 0;
      if (ADI_A2B_SharedObjects.A2BGraph != null)
      {
        for (int index = 0; index < ADI_A2B_SharedObjects.A2BGraph.Count; ++index)
        {
          if (ADI_A2B_SharedObjects.A2BGraph[index] is ADI_A2B_NODE)
            ++nodeCount;
        }
      }
      if (nodeCount != nActiveNodes || nActiveNodes == 0)
        discovered = false;
      return discovered;
    }

    /// <summary>
    /// Walks the graph in order and reads a status register from each master and slave to set its
    /// bActive flag and count it. A failed read ends the walk through the break. Nodes after that
    /// point are neither counted nor updated, so their bActive keeps its previous value.
    /// </summary>
    public int getActiveA2BNodeCount()
    {
      int activeCount = 0;
      bool pass = true;
      uint slaveCount = 0;
      if (ADI_A2B_SharedObjects.A2BGraph != null)
      {
        for (int index1 = 0; index1 < ADI_A2B_SharedObjects.A2BGraph.Count; ++index1)
        {
          if (ADI_A2B_SharedObjects.A2BGraph[index1] is ADI_A2B_NODE node)
          {
            Package package = new Package((object) this, (object) this, (string) null);
            package.RegisterByteLength = 1;
            package.values = new byte[1];
            // A master is active when bit 0 of register 20 is set. For example, data 0x03 makes
            // the node active.
            if (node.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
              uint address = this.slaveWritePrep(node, ref pass);
              byte data = 0;
              pass = this.A2BRead(node, address, 20U, ref data);
              node.bActive = (byte) 0;
              if (pass)
              {
                byte activeBit = (byte) ((uint) data & 1U);
                if ((int) activeBit == 1)
                {
                  node.bActive = activeBit;
                  ++activeCount;
                }
              }
              else
              {
                // slaveCount stays 0, so this loop and the one for slaves never run; only the break
                // takes effect.
                for (int index2 = 0; (long) index2 < (long) slaveCount; ++index2)
                {
                  ADI_A2B_NODE node2 = (ADI_A2B_NODE) ADI_A2B_SharedObjects.A2BGraph[GraphUtility.raldaren_a2b_getSlaveNodeIndex(ADI_A2B_SharedObjects.A2BGraph, (ushort) index2)];
                  node2.bActive = (byte) 0;
                  for (int index3 = 0; index3 < (int) node2.nConnectedToCount; ++index3)
                    node2.nConnectedTo[index3].bActive = (byte) 0;
                }
                break;
              }
            }
            else if (node.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
            {
              uint address = this.slaveWritePrep(node, ref pass);
              byte data = 0;
              pass = this.A2BRead(node, address, 41U, ref data);
              node.bActive = (byte) 0;
              if (pass)
              {
                // Masking with 32 and shifting right by 4 gives 2 exactly when bit 5 is set.
                // Example: 0x20 marks the node active, while 0x10 gives 0 and leaves it inactive.
                int statusBits = ((int) data & 32) >> 4;
                if (statusBits == 2)
                {
                  node.bActive = (byte) 1;
                  ++activeCount;
                }
              }
              else
              {
                int slaveId = (int) node.nID & (int) byte.MaxValue;
                while ((long) slaveId < (long) slaveCount)
                {
                  ADI_A2B_NODE node2 = (ADI_A2B_NODE) ADI_A2B_SharedObjects.A2BGraph[GraphUtility.raldaren_a2b_getSlaveNodeIndex(ADI_A2B_SharedObjects.A2BGraph, (ushort) slaveId)];
                  node2.bActive = (byte) 0;
                  for (int index2 = 0; index2 < (int) node2.nConnectedToCount; ++index2)
                    node2.nConnectedTo[index2].bActive = (byte) 0;
                  ++slaveId;
                }
                // The break ends the graph walk at the first slave whose read fails.
                break;
              }
            }
          }
        }
      }
      return activeCount;
    }

    /// <summary>
    /// Mode 0 selects a PRBS test: TESTMODE becomes (1 &lt;&lt; 2) + 3 = 7 and BECCTL is 0. Any
    /// other mode sets BECCTL to 0x10|0x08|0x04|0x02|0xE0 = 0xFE with TESTMODE 0. InitializeBERTest
    /// treats TESTMODE's low two bits as the PRBS switch, so these values choose its path.
    /// </summary>
    private bool BertTestStart(int masterAddress, int nBERMode)
    {
      byte nBECTL = 0;
      byte nTESTMODE = 0;
      byte enableDdErr = 0;
      byte enableDpErr = 0;
      byte enableCrcErr = 0;
      byte prbsUpDown = 3;
      byte prbsNodeToNode = 1;
      if (nBERMode == 0)
      {
        nTESTMODE = (byte) (((int) prbsNodeToNode << 2) + (int) prbsUpDown);
        nBECTL = 0;
      }
      else
      {
        byte enableIcrcErr = 1;
        enableDdErr = enableIcrcErr;
        enableCrcErr = enableIcrcErr;
        enableDpErr = enableIcrcErr;
        nBECTL = (byte) ((int) enableIcrcErr << 4 | (int) enableDpErr << 3 | (int) enableCrcErr << 2 | (int) enableDdErr << 1 | 224);
        nTESTMODE = 0;
      }
      return this.InitializeBERTest(masterAddress, nBECTL, nTESTMODE, true);
    }

    /// <summary>
    /// nBERMode is not used. The stored TESTMODE passed in still selects the PRBS or error-count
    /// path inside InitializeBERTest before bStart false zeroes the stored values.
    /// </summary>
    private bool BertTestStop(int masterAddress, int nBERMode)
    {
      int bus = GraphUtility.raldaren_a2b_getMasterNodeIndexByI2CAddr(ADI_A2B_SharedObjects.A2BGraph, masterAddress);
      ADI_A2B_NODE masterNode = (ADI_A2B_NODE) ADI_A2B_SharedObjects.A2BGraph[bus];
      return this.InitializeBERTest(masterAddress, masterNode.oProperties.nINTRegister.nREG_A2B_BECCTL, masterNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE, false);
    }

    /// <summary>
    /// Same stop sequence as the overload above, but any exception from the graph lookup or the
    /// register writes is caught and reported as false.
    /// </summary>
    private bool BertTestStop(int masterAddress)
    {
      int bus = GraphUtility.raldaren_a2b_getMasterNodeIndexByI2CAddr(ADI_A2B_SharedObjects.A2BGraph, masterAddress);
      bool stopped = true;
      try
      {
        ADI_A2B_NODE masterNode = (ADI_A2B_NODE) ADI_A2B_SharedObjects.A2BGraph[bus];
        stopped = this.InitializeBERTest(masterAddress, masterNode.oProperties.nINTRegister.nREG_A2B_BECCTL, masterNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE, false);
      }
      catch
      {
        stopped = false;
      }
      return stopped;
    }

    /// <summary>
    /// Slot 0 of BERCount holds the master and slot i holds the slave with ID master nID + i - 1.
    /// Example: master nID 0 with two slaves reads master 0, then slaves 0 and 1, and returns 3. A
    /// nonzero BERMode reads the 8-bit error counter; mode 0 reads the 32-bit PRBS counter.
    /// </summary>
    private int GetBitErrorCount(int masterAddress, int BERMode, out uint[] BERCount)
    {
      int bus = GraphUtility.raldaren_a2b_getMasterNodeIndexByI2CAddr(ADI_A2B_SharedObjects.A2BGraph, masterAddress);
      ADI_A2B_NODE node = (ADI_A2B_NODE) ADI_A2B_SharedObjects.A2BGraph[bus];
      // Refreshes the slave count on the master node before it is used to size the array.
      GraphUtility.UpdateSlavesConnectedToMaster(ADI_A2B_SharedObjects.A2BGraph, true);
      int nNumSlaveNodesContdToMaster = (int) node.nNumSlaveNodesContdToMaster;
      // The 7-bit I2C addresses are shifted into 8-bit form. The read methods use MasterAddress
      // only to stop the test, shifting it back.
      byte MasterAddress = (byte) ((uint) node.oProperties.nMasterI2CAddress << 1);
      byte SlaveBusAddress = (byte) ((uint) node.oProperties.nBusI2CAddress << 1);
      int nodeCount = nNumSlaveNodesContdToMaster + 1;
      BERCount = new uint[nNumSlaveNodesContdToMaster + 1];
      for (int index = 0; index < nNumSlaveNodesContdToMaster + 1; ++index)
        BERCount[index] = 0U;
      for (int index = 0; index < nNumSlaveNodesContdToMaster + 1; ++index)
      {
        if (BERMode != 0)
        {
          if (index == 0)
            BERCount[index] = (uint) this.ReadBitErrorcount(MasterAddress, SlaveBusAddress, (uint) node.nID, true);
          else if (index != 0)
            BERCount[index] = (uint) this.ReadBitErrorcount(MasterAddress, SlaveBusAddress, (uint) ((int) node.nID + index - 1), false);
        }
        else if (index == 0)
          BERCount[index] = (uint) this.ReadPRBSErrorcount(MasterAddress, SlaveBusAddress, (uint) node.nID, true);
        else if (index != 0)
          BERCount[index] = (uint) this.ReadPRBSErrorcount(MasterAddress, SlaveBusAddress, (uint) ((int) node.nID + index - 1), false);
      }
      return nodeCount;
    }

    /// <summary>
    /// Chooses the counter from the stored TESTMODE instead of a parameter, so it follows the last
    /// values InitializeBERTest stored. After a stop, the stored value is 0, so this overload reads
    /// the bit error counters.
    /// </summary>
    private int GetBitErrorCount(int masterAddress, out int[] BERCount)
    {
      int bus = GraphUtility.raldaren_a2b_getMasterNodeIndexByI2CAddr(ADI_A2B_SharedObjects.A2BGraph, masterAddress);
      ADI_A2B_NODE node = (ADI_A2B_NODE) ADI_A2B_SharedObjects.A2BGraph[bus];
      GraphUtility.UpdateSlavesConnectedToMaster(ADI_A2B_SharedObjects.A2BGraph, true);
      int nNumSlaveNodesContdToMaster = (int) node.nNumSlaveNodesContdToMaster;
      int prbsMode = 0;
      if (((long) node.oProperties.nPRBSRegister.nREG_A2B_TESTMODE & 3L) != 0L)
        prbsMode = 1;
      byte MasterAddress = (byte) ((uint) node.oProperties.nMasterI2CAddress << 1);
      byte SlaveBusAddress = (byte) ((uint) node.oProperties.nBusI2CAddress << 1);
      int nodeCount = nNumSlaveNodesContdToMaster + 1;
      BERCount = new int[nNumSlaveNodesContdToMaster + 1];
      for (int index = 0; index < nNumSlaveNodesContdToMaster + 1; ++index)
        BERCount[index] = 0;
      for (int index = 0; index < nNumSlaveNodesContdToMaster + 1; ++index)
      {
        if (prbsMode == 0)
        {
          if (index == 0)
            BERCount[index] = this.ReadBitErrorcount(MasterAddress, SlaveBusAddress, (uint) node.nID, true);
          else if (index != 0)
            BERCount[index] = this.ReadBitErrorcount(MasterAddress, SlaveBusAddress, (uint) ((int) node.nID + index - 1), false);
        }
        else if (index == 0)
          BERCount[index] = this.ReadPRBSErrorcount(MasterAddress, SlaveBusAddress, (uint) node.nID, true);
        else if (index != 0)
          BERCount[index] = this.ReadPRBSErrorcount(MasterAddress, SlaveBusAddress, (uint) ((int) node.nID + index - 1), false);
      }
      return nodeCount;
    }

    /// <summary>
    /// Stores or clears the test values on the master node and quiets the master. On a PRBS test,
    /// it rewrites I2S and tunneling on every node. It then broadcasts the test registers and
    /// restores the master's data and control registers. The return value comes from the write to
    /// register 1 after the broadcast.
    /// </summary>
    public bool InitializeBERTest(
      int nMasterAddr,
      ushort nBECTL,
      ushort nTESTMODE,
      bool bStart)
    {
      // Addition binds before the shift, so master 0x68 gives a broadcast address of 0x69 << 1 =
      // 0xD2, while masterDevAddr below is 0xD0.
      byte I2CAddressB = (byte) (nMasterAddr + 1 << 1);
      bool pass = true;
      Package package = new Package((object) this, (object) this, (string) null);
      bool bPrbsTest = false;
      int bus = GraphUtility.raldaren_a2b_getMasterNodeIndexByI2CAddr(ADI_A2B_SharedObjects.A2BGraph, nMasterAddr);
      ADI_A2B_NODE masterNode = (ADI_A2B_NODE) ADI_A2B_SharedObjects.A2BGraph[bus];
      string nodeNameFromId1 = this.getNodeNameFromID((ushort) masterNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
      string nodeNameFromId2 = this.getNodeNameFromID((ushort) masterNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
      byte masterDevAddr = (byte) (nMasterAddr << 1);
      // The PRBS path is chosen from the argument, not the stored value, so a stop still undoes
      // the I2S and tunneling changes made at the start.
      if (((int) nTESTMODE & 3) != 0)
        bPrbsTest = true;
      // On a stop, BECNT is cleared along with BECCTL and TESTMODE. The broadcasts below therefore
      // send zeros.
      if (bStart)
      {
        masterNode.oProperties.nINTRegister.nREG_A2B_BECCTL = nBECTL;
        masterNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = nTESTMODE;
      }
      else
      {
        masterNode.oProperties.nINTRegister.nREG_A2B_BECCTL = (ushort) 0;
        masterNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = (ushort) 0;
        masterNode.oProperties.nINTRegister.nREG_A2B_BECNT = 0;
      }
      // pass is still true here, so these writes always run: registers 1 and 17 are zeroed, then
      // CONTROL gets 0x81.
      if (pass)
        this.A2BWrite(masterNode, (uint) masterDevAddr, 1U, (byte) 0);
      if (pass)
        this.A2BWrite(masterNode, (uint) masterDevAddr, 17U, (byte) 0);
      if (pass)
      {
        byte data = 129;
        // Mask 24 keeps bits 3 and 4 of the stored CONTROL value. Example: stored 0x18 makes the
        // write 0x99.
        byte keptControlBits = (byte) ((uint) masterNode.oProperties.nCTLRegister.nREG_A2B_CONTROL & 24U);
        byte add = (byte) ((uint) data | (uint) keptControlBits);
        this.A2BWrite(masterNode, (uint) masterDevAddr, 18U, add);
        Thread.Sleep(10);
      }
      byte controlValue;
      if (bPrbsTest)
      {
        byte i2sCfg = 0;
        bool disableTunnel = true;
        // Only a start asks about data tunneling. Cancel clears the stored settings, restarts the
        // master's data path and returns before anything is broadcast.
        if (bStart && this.CheckDataTunnelSettingsForBert(ADI_A2B_SharedObjects.A2BGraph))
        {
          DialogResult dialogResult = SigmaMessageBox.Show("Data Tunneling enabled. Do you wish to disable data tunneling automatically? \r\n\r\nSelect 'Yes' to disable automatically, 'No' to stay enabled & CANCEL to abort BERT.", "A2B BERT Test", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
          if (dialogResult == DialogResult.Cancel)
          {
            masterNode.oProperties.nINTRegister.nREG_A2B_BECCTL = (ushort) 0;
            masterNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = (ushort) 0;
            this.A2BWrite(masterNode, (uint) masterDevAddr, 17U, (byte) masterNode.oProperties.nCTLRegister.nREG_A2B_DATCTL);
            this.A2BWrite(masterNode, (uint) masterDevAddr, 18U, (byte) (129U | ((uint) masterNode.oProperties.nCTLRegister.nREG_A2B_CONTROL & 24U)));
            Thread.Sleep(10);
            return false;
          }
          if (dialogResult == DialogResult.No)
            disableTunnel = false;
        }
        // Walks the nodes from last to first. On a start, it clears the low two bits of each
        // non-Demeter node's I2SCFG (mask 0xFC, so 0x07 becomes 0x04); on a stop, it restores the
        // stored value. Demeter nodes keep their stored I2SCFG.
        for (int index = ADI_A2B_SharedObjects.A2BGraph.Count - 1; index >= 0; --index)
        {
          if (ADI_A2B_SharedObjects.A2BGraph[index] is ADI_A2B_NODE)
          {
            // pass is reassigned by the broadcast below, so the value left by these writes does
            // not reach the later checks.
            pass = false;
            ADI_A2B_NODE node = (ADI_A2B_NODE) ADI_A2B_SharedObjects.A2BGraph[index];
            if (node.IsDemeter())
            {
              i2sCfg = (byte) node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG;
              // disableTunnel stays true on a stop, because the prompt is shown only on a start.
              // On a start, register 124 gets 0; on a stop, it gets the stored DTCFG.
              if (disableTunnel)
              {
                uint tunnelSlaveAddr = this.slaveWritePrep(node, ref pass);
                byte add = !bStart ? (byte) node.oProperties.nDataTunlRegister.nREG_A2B_DTCFG : (byte) 0;
                this.A2BWrite(node, tunnelSlaveAddr, 124U, add);
              }
            }
            else
              i2sCfg = !bStart ? (byte) node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG : (byte) ((uint) node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 252U);
            uint slaveAddr = this.slaveWritePrep(node, ref pass);
            this.A2BWrite(node, slaveAddr, 66U, i2sCfg);
          }
        }
      }
      // A PRBS test writes TESTMODE to register 32. Otherwise, BECCTL goes to register 30 and 0xFF
      // to register 31.
      if (bPrbsTest)
        pass = this.A2BWriteBroadcast(masterNode, I2CAddressB, 32U, (byte) masterNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE);
      else
      {
        pass = this.A2BWriteBroadcast(masterNode, I2CAddressB, 30U, (byte) masterNode.oProperties.nINTRegister.nREG_A2B_BECCTL);
        pass = this.A2BWriteBroadcast(masterNode, I2CAddressB, 31U, byte.MaxValue);
      }
      if (pass)
      {
        pass = this.A2BWrite(masterNode, (uint) masterDevAddr, 1U, (byte) 0);
      }
      // The extra step below runs for AD241x-series masters unless the high nibble of VERSION is
      // 0x20. Example: version 0x21 skips it, while 0x10 runs it.
      byte versionHighNibble = (byte) ((uint) masterNode.oProperties.nIDRegister.nREG_A2B_VERSION & 240U);
      if (masterNode.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES && (int) versionHighNibble != 0x20)
      {
        if (pass)
          this.A2BWrite(masterNode, (uint) masterDevAddr, 17U, (byte) 1);
        if (pass)
        {
          byte data = 1;
          byte keptControlBits = (byte) ((uint) masterNode.oProperties.nCTLRegister.nREG_A2B_CONTROL & 24U);
          byte add = (byte) ((uint) data | (uint) keptControlBits);
          this.A2BWrite(masterNode, (uint) masterDevAddr, 18U, add);
          Thread.Sleep(10);
        }
      }
      // Register 17 gets back its stored DATCTL value, and CONTROL is written with 0x81 plus the
      // kept bits, as at the start.
      if (pass)
        this.A2BWrite(masterNode, (uint) masterDevAddr, 17U, (byte) masterNode.oProperties.nCTLRegister.nREG_A2B_DATCTL);
      if (pass)
      {
        byte data = 129;
        byte keptControlBits = (byte) ((uint) masterNode.oProperties.nCTLRegister.nREG_A2B_CONTROL & 24U);
        controlValue = (byte) ((uint) data | (uint) keptControlBits);
        package.address = 18U;
        this.A2BWrite(masterNode, (uint) masterDevAddr, 18U, controlValue);
        Thread.Sleep(10);
      }
      return pass;
    }

    /// <summary>
    /// Returns true when any Demeter node has bit 0 of its stored DTCFG set. All nodes are scanned;
    /// the loop does not stop at the first match.
    /// </summary>
    private bool CheckDataTunnelSettingsForBert(ArrayList A2BGraph)
    {
      bool divergedFlag = false;
      for (int index = A2BGraph.Count - 1; index >= 0; --index)
      {
        if (A2BGraph[index] is ADI_A2B_NODE)
        {
          ADI_A2B_NODE node = A2BGraph[index] as ADI_A2B_NODE;
          if (node.IsDemeter() && ((int) node.oProperties.nDataTunlRegister.nREG_A2B_DTCFG & 1) == 1)
            divergedFlag = true;
        }
      }
      return divergedFlag;
    }

    /// <summary>
    /// Clears bActive only on the first slave entry whose nID matches. The result is true whether
    /// or not a match is found.
    /// </summary>
    public bool DropSlaveNodeFromNetwork(uint nNodeIdx)
    {
      bool flag = true;
      for (int index = 0; index < ADI_A2B_SharedObjects.A2BGraph.Count; ++index)
      {
        if (ADI_A2B_SharedObjects.A2BGraph[index] is ADI_A2B_NODE && (ADI_A2B_SharedObjects.A2BGraph[index] as ADI_A2B_NODE).eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE && (ADI_A2B_SharedObjects.A2BGraph[index] as ADI_A2B_NODE).nID == nNodeIdx)
        {
          (ADI_A2B_SharedObjects.A2BGraph[index] as ADI_A2B_NODE).bActive = (byte) 0;
          break;
        }
      }
      return flag;
    }

    /// <summary>
    /// Looks up the node by type and ID in A2BGraphNodes and reads one byte from register 31. If
    /// the preparation or the read fails, a master stops the test and a slave is marked inactive.
    /// When preparation fails, the read is skipped and 0 is returned.
    /// </summary>
    public int ReadBitErrorcount(
      byte MasterAddress,
      byte SlaveBusAddress,
      uint nNodeIdx,
      bool bMasterNode)
    {
      uint slaveAddr = 0;
      byte errorCount = 0;
      Package package = new Package((object) this, (object) this, (string) null);
      bool pass = true;
      string nodeNameFromId1 = this.getNodeNameFromID((ushort) ((int) nNodeIdx & (int) ushort.MaxValue), RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
      string nodeNameFromId2 = this.getNodeNameFromID((ushort) ((int) nNodeIdx & (int) ushort.MaxValue), RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
      RALDAREN_A2B_NODE_TYPE type = bMasterNode ? RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER : RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE;
      ADI_A2B_NODE node = GraphUtility.raldaren_a2bGetNode(this.A2BGraphNodes, type, (ushort) nNodeIdx);
      if (pass)
        slaveAddr = this.slaveWritePrep(node, ref pass);
      if (pass)
        pass = this.A2BRead(node, slaveAddr, 31U, ref errorCount);
      if (!pass)
      {
        if (bMasterNode)
          this.BertTestStop((int) MasterAddress >> 1);
        else
          this.DropSlaveNodeFromNetwork(nNodeIdx);
      }
      return (int) errorCount;
    }

    public int ReadPRBSErrorcount(
      byte MasterAddress,
      byte SlaveBusAddress,
      uint nNodeIdx,
      bool bMasterNode)
    {
      uint slaveAddr = 0;
      byte countByte0 = 0;
      byte countByte1 = 0;
      byte countByte2 = 0;
      byte countByte3 = 0;
      bool pass = true;
      string nodeNameFromId1 = this.getNodeNameFromID((ushort) ((int) nNodeIdx & (int) ushort.MaxValue), RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
      string nodeNameFromId2 = this.getNodeNameFromID((ushort) ((int) nNodeIdx & (int) ushort.MaxValue), RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
      RALDAREN_A2B_NODE_TYPE type = bMasterNode ? RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER : RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE;
      ADI_A2B_NODE node = GraphUtility.raldaren_a2bGetNode(this.A2BGraphNodes, type, (ushort) nNodeIdx);
      if (pass)
        slaveAddr = this.slaveWritePrep(node, ref pass);
      if (pass)
      {
        // The count spans registers 33 to 36, least significant byte first.
        pass = this.A2BRead(node, slaveAddr, 33U, ref countByte0);
        pass = this.A2BRead(node, slaveAddr, 34U, ref countByte1);
        pass = this.A2BRead(node, slaveAddr, 35U, ref countByte2);
        pass = this.A2BRead(node, slaveAddr, 36U, ref countByte3);
      }
      else if (bMasterNode)
        this.BertTestStop((int) MasterAddress >> 1);
      else
        this.DropSlaveNodeFromNetwork(nNodeIdx);
      // Example: bytes 0x10, 0x01, 0x00, 0x00 give 0x0110 = 272. A count of 0x80000000 or more
      // comes out negative as an int.
      return (int) countByte3 << 24 | (int) countByte2 << 16 | (int) countByte1 << 8 | (int) countByte0;
    }

    /// <summary>
    /// Always returns an empty string. The import runs only when _tpCell is set.
    /// </summary>
    public string ImportBusConfigFile(string xmlFilename)
    {
      string msg = "";
      if ((object) this._tpCell != null)
        this._tpCell.ImportBusConfig(xmlFilename);
      return msg;
    }

    public bool ExportBusConfigXMLFile(
      string sProjectname,
      string xmlFileName,
      string sVersion,
      bool bSuperBCFEnable,
      int nMaxBCF,
      int nCurrBCFIndex,
      int nDefaultIndex)
    {
      bool flag = true;
      string[] ErrMsg = new string[0];
      // The Super BCF and index arguments that come in are not passed on. The result is the
      // utility's, false when the export fails.
      flag = ExportImportUtility.ExportBusConfigXMLFile(sProjectname, xmlFileName, sVersion, this.A2BGraphNodes, false, 0, 0, -1, ref ErrMsg, ADI_A2B_SharedObjects.StreamInfo, this.a2bInterface, ADI_A2B_SharedObjects.tunnelList);
      return flag;
    }

    public bool ImportStreamConfigFile(string xmlFilename)
    {
      // StreamInfo is replaced by reference. _tpCell's stream list is then pointed at it even when
      // the import returns false.
      bool flag = ExportImportUtility.ImportStreamConfigFile(xmlFilename, ref ADI_A2B_SharedObjects.StreamInfo, ADI_A2B_SharedObjects.A2BGraph, false, false);
      this._tpCell.aStreamList = ADI_A2B_SharedObjects.StreamInfo;
      return flag;
    }

    public bool ExportStreamConfigFile(string xmlFilename)
    {
      // Stream source IDs are derived from the current graph nodes at the time of export.
      return ExportImportUtility.ExportStreamConfigFile(xmlFilename, ADI_A2B_SharedObjects.StreamInfo, ExportImportUtility.GetStreamSourceIdByName(this.A2BGraphNodes));
    }
  }
}
