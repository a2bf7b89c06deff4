using A2B.NodeProperties;
using Analog.Logging;
using Analog.SStudioScripting;
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace A2B
{
  public partial class AD2410 : Analog.BaseLib.IC.BaseIC, Analog.BaseLib.IC.IProgramableIC, IA2BScripted
  {
    /// <summary>
    /// Selects Post Discovery Line Diag
    /// </summary>
    /// <returns> True if bus cleanup and exit is required. Else False</returns>
    private bool PostDiscLineDiag()
    {
      // The check runs only when both line fault diagnosis and post-discovery diagnosis are
      // enabled; otherwise the method returns false without touching the bus.
      if (tLineFaultDbParams.bEnableLineFaultDiag && tLineFaultDbParams.bEnablePostDiscFaultDiag)
      {
        string err = "";
        byte mode = 0;
        byte sts = 0;
        byte fltType = 0;
        bool bIsNack = false;
        uint nIndex = 0;
        uint[] arr = new uint[1500];
        var read = new byte[6000];

        // The request is four 32-bit words. The second word is overwritten below with the word
        // count, so it goes out as 4 and the 2048 stored first is never sent.
        nIndex = 0;
        arr[nIndex++] = 12302;
        arr[nIndex++] = 2048;
        arr[nIndex++] = 0;
        arr[nIndex++] = 0;
        arr[1] = nIndex;

        // The in-progress flag is raised before the write and cleared right after the read. It is
        // cleared again after the whole block, so it also drops when the write fails.
        bLineFaultThreadInProgress = true;
        bIsNack = false;
        if (usb.Write(arr))
        {
          read = usb.Read(ref bIsNack);
          bLineFaultThreadInProgress = false;
          if (bIsNack)
          {
            // BlockCopy copies read.Length bytes into a buffer sized read.Length / 4 words. The
            // response must therefore be a whole number of words, and at least five words long for
            // buf[4] to exist.
            uint[] buf = new uint[read.Length / sizeof(uint)];
            Buffer.BlockCopy(read, 0, buf, 0, read.Length);
            uint rsp = buf[0];

            mode = (byte)buf[2];
            sts = (byte)buf[3];
            fltType = (byte)buf[4];
            // nIndex is reset here but is not read again in this method.
            nIndex = sizeof(uint);

            // Only this response code with mode 1 is evaluated. Any other reply leaves
            // nBusErrorCode as it was.
            if (rsp == 16398)
            {
              int slaves2Repeat = 0;
              int repeatCnt = 0;
              int isDbgMsgDisabled = 0;

              err = "";
              if (mode == 1)
              {
                ushort nMasterId = 0;
                ADI_A2B_NODE MasterNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[GraphUtility.raldaren_a2b_getMasterNodeIndex(ADI_A2B_SharedObjects.A2BGraph, nMasterId)];
                byte nSlavesDiscovered = (byte)MasterNode.nNumSlaveNodesContdToMaster;

                // The status byte packs three fields: bits 0-3 are the repeat node count, bit 7 is
                // the debug-message flag, and bit 6 is the repeat-count flag. For example, 0xC3
                // gives 3, 1 and 1.
                slaves2Repeat = sts & 0xF;
                isDbgMsgDisabled = (sts & 0x80) >> 7;
                repeatCnt = (sts & 0x40) >> 6;

                // The application tick stays off from here on. It is turned back on only when the
                // user declines to continue.
                bAppTickEnabled = false;
                string repWarn;
                // When bit 7 is set, its message wins over the bit 6 message. The node count is
                // appended only to the bit 6 text.
                if (isDbgMsgDisabled == 1) { repWarn = "Repeat count is different among links starting from node index 1 has ICs connected."; }
                else if (repeatCnt == 1) { repWarn = "Unable to proceed automatic discovery. More than one links starting from node index 1 has ICs connected.\nDisconnect other links and FIX the fault in the first link.\nNote: This has no impact on Update Playground." + slaves2Repeat; }
                else { repWarn = ""; }

                // For this fault type, the warning is placed in front of the message with no
                // separator, and the switch below is skipped.
                if (fltType == 238)
                {
                  err = repWarn + "Specified node information was not found on the bus.";
                }
                else
                {
                  // A fault type with no case leaves err empty, so the dialog shows only the
                  // warning, if any, and the question.
                  switch (fltType)
                  {
                    case 4: err = "Under voltage detected on the bus."; break;
                    case 5: err = "Power supply switched off"; break;
                    case 9: err = "SWCTL registers still configured even after\nA2B Line Diagnostic CONTROL packet is detected. Switch to I2C control."; break;
                    case 10: err = "Discovery without extended superframe is disabled."; break;
                    case 11: err = "4 ms after power-on reset, FB is not in reset.\nThe micro-controller can apply power to the audio bus facing side of the A2B transceiver while the micro-controller monitors FB."; break;
                    case 12: err = "A node with same address on more than 1 link."; break;
                    case 13: err = "Latency path count is greater than 32."; break;
                    case 15: err = "Slot format doesn't match."; break;
                    case 41: err = "A2B 243x board is not configured to A2B Control."; break;
                    case 42: err = "Fault detected on the bus."; break;
                    case 80:
                      err = "Bus Device became Bus Master.";
                      // isFlipped is passed by reference into slaveWritePrep, which returns the
                      // chip address used for the read that follows.
                      bool isFlipped = true;
                      byte portSts = 0;
                      uint regAddr = slaveWritePrep(MasterNode, ref isFlipped);
                      // Register 258 is read from the master node. The extra line is added only
                      // when that read returns exactly 2.
                      A2BRead(MasterNode, regAddr, 258, ref portSts);

                      if (portSts == 2)
                      {
                        err += "\r\nThought Ports A and B Polarity are changed.";
                      }
                      break;
                  }
                  // In this branch the warning is appended after the fault text, separated by a
                  // blank line.
                  if (repWarn != "")
                  {
                    err += "\n\n" + repWarn;
                  }
                }

                err += "\n\nDo you want to continue with Auto Discovery?";
                // The user is asked only when automatic discovery on fault is off and at least one
                // slave is attached to the master. Otherwise the outcome is decided without a
                // prompt.
                if ((tLineFaultDbParams.bAutoDiscoveryOnPDFault == false) && (nSlavesDiscovered > 0))
                {
                  if (SigmaMessageBox.Show(err, "A2B Fault Detected!", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                  {
                    // 256 is the code that makes this method return true, so that the caller does
                    // cleanup and exits.
                    nBusErrorCode = 256;
                  }
                  else
                  {
                    // Declining stores the raw fault type as the bus error and re-enables the
                    // tick.
                    nBusErrorCode = fltType;
                    bAppTickEnabled = true;
                  }
                }
                else
                {
                  // Without a prompt, partial discovery on fault selects 512. Otherwise 256 forces
                  // cleanup.
                  if (bEnPartialDiscoveryUponFault)
                  {
                    nBusErrorCode = 512;
                  }
                  else
                  {
                    nBusErrorCode = 256;
                  }
                }
              }
            }
          }
        }

        bLineFaultThreadInProgress = false;

        // nBusErrorCode is a field, so a 256 left over from an earlier call also returns true when
        // this call does not assign it.
        if (nBusErrorCode == 256)
        {
          return true; ;
        }
      }

      return false;
    }

    ///<summary>
    ///Updates the linediag flags in TPROP of all nodes depending on overrides field in CTLREG register.
    ///</summary>
    ///<returns>
    ///Line Diag Flags.
    ///</returns>
    private uint GetOverridesForStack(ArrayList A2BNodes)
    {
      // Bit 0 starts set and is cleared as soon as any node has bit 7 of SWCTL set. The flag is 1
      // only when no node sets that bit.
      uint flag = 1;
      bool bAllLineDiagDisable = true;

      foreach (object A2BNode in A2BNodes)
      {
        if (A2BNode is ADI_A2B_NODE)
        {
          ADI_A2B_NODE node = (ADI_A2B_NODE)A2BNode;
          // Only entries of the node type are tested. Other objects in the list are skipped.
          if ((node.oProperties.nCTLRegister.nREG_A2B_SWCTL & (1 << 7)) >> 7 == 1)
          {
            flag &= ~1u;
            bAllLineDiagDisable = false;
          }
        }
      }
      // This runs after the scan so that every target properties entry gets the same value. The
      // value is true only when no node has SWCTL bit 7 set.
      SetTPropLineDiagFlag(A2BNodes, bAllLineDiagDisable);
      return flag;
    }

    ///<summary>
    ///Sets LineDiag flags in TProp of all nodes.
    ///</summary>
    ///
    ///<param name="A2BNodes">Graph object.</param>
    ///<param name="flag">LineDiag flags to be updated.</param>
    private void SetTPropLineDiagFlag(ArrayList A2BNodes, bool flag)
    {
      // The list can hold mixed types, and only target properties entries are updated.
      foreach (object A2BNode in A2BNodes)
      {
        if (A2BNode is ADI_A2B_TARGET_PROPERTIES)
        {
          ADI_A2B_TARGET_PROPERTIES tNode = (ADI_A2B_TARGET_PROPERTIES)(A2BNode);
          tNode.oLineFaultDbSettings.bEnableLineFaultDiag = flag;
        }
      }
    }

    /// <summary>
    /// Scripting API for A2B master node's register write.
    /// </summary>
    /// <param name="masterAddress"> Master popuated manually if XML does not exist and need to read/write to Master through SigmaStudio.</param>
    /// <param name="dataToWrite"> Register address followed by the corresponding data to be written.</param>
    /// <returns>Returns HResult.S_OK if write successful, else HResult.E_FAIL</returns>
    public HResult A2BMasterICRegisterWrite(int masterAddress, int writeAddress, int writeNumberBytes, byte[] dataToWrite)
    {
      ADI_A2B_NODE master = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0);

      // Every scripting call first checks that the master supports the API. If it does not, an
      // error box is shown and E_FAIL is returned.
      if (APISupportCheck(master))
      {
        return A2BICRegisterWrite(masterAddress, writeAddress, writeNumberBytes, A2BRegAddrWidth, dataToWrite);
      }

      SigmaMessageBox.Show("A2B Load/Readback APIs are supported only for 241x", "Unsupported Operation", MessageBoxButtons.OK, MessageBoxIcon.Error);
      return HResult.E_FAIL;
    }

    /// <summary>
    /// Scripting API for A2B master node's register read.
    /// </summary>
    /// <param name="masterAddress"> Master popuated manually if XML does not exist and need to read/write to Master through SigmaStudio.</param>
    /// <param name="bytesRead"> Register read to read contents and append dummy bytes if required.</param>
    /// <returns>Returns HResult.S_OK if write successful, else HResult.E_FAIL</returns>
    public HResult A2BMasterICRegisterRead(int masterAddress, int readAddress, int readNumberBytes, ref byte[] bytesRead)
    {
      ADI_A2B_NODE master = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0);

      if (APISupportCheck(master))
      {
        return A2BICRegisterRead(masterAddress, readAddress, readNumberBytes, A2BRegAddrWidth, ref bytesRead);
      }

      SigmaMessageBox.Show("A2B Load/Readback APIs are supported only for 241x", "Unsupported Operation", MessageBoxButtons.OK, MessageBoxIcon.Error);
      return HResult.E_FAIL;
    }

    /// <summary>
    /// Scripting API for A2B master node's register write.
    /// </summary>
    /// <param name="masterAddress"> Master popuated manually if XML does not exist and need to read/write to Master through SigmaStudio.</param>
    /// <param name="dataToWrite"> Register address followed by the corresponding data bytes packed in a long (upto 8 bytes) to be written.</param>
    /// <returns>Returns HResult.S_OK if write successful, else HResult.E_FAIL</returns>
    public HResult A2BMasterICRegisterWrite(int masterAddress, int writeAddress, int writeNumberBytes, long dataToWrite)
    {
      ADI_A2B_NODE master = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0);

      if (APISupportCheck(master))
      {
        return A2BICRegisterWrite(masterAddress, writeAddress, writeNumberBytes, A2BRegAddrWidth, dataToWrite);
      }

      SigmaMessageBox.Show("A2B Load/Readback APIs are supported only for 241x", "Unsupported Operation", MessageBoxButtons.OK, MessageBoxIcon.Error);
      return HResult.E_FAIL;
    }

    /// <summary>
    /// Scripting API for A2B master node's register read.
    /// </summary>
    /// <param name="masterAddress"> Master popuated manually if XML does not exist and need to read/write to Master through SigmaStudio.</param>
    /// <param name="dataRead"> Register read to read contents and append dummy bytes if required are packed as a long (upto 8 bytes).</param>
    /// <returns>Returns HResult.S_OK if write successful, else HResult.E_FAIL</returns>
    public HResult A2BMasterICRegisterRead(int masterAddress, int readAddress, int readNumberBytes, out long dataRead)
    {
      ADI_A2B_NODE master = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0);

      if (APISupportCheck(master))
      {
        return A2BICRegisterRead(masterAddress, readAddress, readNumberBytes, A2BRegAddrWidth, out dataRead);
      }

      // On the unsupported path, the caller receives 255 rather than 0.
      dataRead = Convert.ToInt64(0x00000000000000FF);
      SigmaMessageBox.Show("A2B Load/Readback APIs are supported only for 241x", "Unsupported Operation", MessageBoxButtons.OK, MessageBoxIcon.Error);
      return HResult.E_FAIL;
    }

    /// <summary>
    /// Scripting API for A2B slave node's write.
    /// </summary>
    /// <param name="masterAddress"> Node used for auto discovery.</param>
    /// <param name="nodeID"> Node to be accessed from Master.</param>
    /// <param name="dataToWrite"> Register address followed by the corresponding data to be written.</param>
    /// <returns>Returns HResult.S_OK if write successful, else HResult.E_FAIL</returns>
    public HResult A2BSlaveICRegisterWrite(int masterAddress, int busAddress, int nodeID, int writeAddress, int writeNumberBytes, byte[] dataToWrite)
    {
      ADI_A2B_NODE master = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, (ushort)nodeID);

      if (APISupportCheck(master))
      {
        // Writing nodeID to register 1 of the master selects which slave answers at busAddress.
        // This must succeed before the slave access. If it fails, E_INVALIDARG is returned rather
        // than E_FAIL.
        if (A2BICRegisterWrite(masterAddress, 1, 1, A2BRegAddrWidth, (long)nodeID) == HResult.S_OK)
        {
          return A2BICRegisterWrite(busAddress, writeAddress, writeNumberBytes, A2BRegAddrWidth, dataToWrite);
        }
        return HResult.E_INVALIDARG;
      }

      SigmaMessageBox.Show("A2B Load/Readback APIs are supported only for 241x", "Unsupported Operation", MessageBoxButtons.OK, MessageBoxIcon.Error);
      return HResult.E_FAIL;
    }

    /// <summary>
    /// Scripting API for A2B slave node's read.
    /// </summary>
    /// <param name="masterAddress"> Node used for auto discovery.</param>
    /// <param name="nodeID"> Node to be accessed from Master.</param>
    /// <param name="bytesRead"> Register read to read contents and append dummy bytes if required.</param>
    /// <returns>Returns HResult.S_OK if write successful, else HResult.E_FAIL</returns>
    public HResult A2BSlaveICRegisterRead(int masterAddress, int busAddress, int nodeID, int readAddress, int readNumberBytes, ref byte[] bytesRead)
    {
      ADI_A2B_NODE master = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, (ushort)nodeID);

      if (APISupportCheck(master))
      {
        if (A2BICRegisterWrite(masterAddress, 1, 1, A2BRegAddrWidth, (long)nodeID) == HResult.S_OK)
        {
          return A2BICRegisterRead(busAddress, readAddress, readNumberBytes, A2BRegAddrWidth, ref bytesRead);
        }
        return HResult.E_INVALIDARG;
      }

      SigmaMessageBox.Show("A2B Load/Readback APIs are supported only for 241x", "Unsupported Operation", MessageBoxButtons.OK, MessageBoxIcon.Error);
      return HResult.E_FAIL;
    }

    /// <summary>
    /// Scripting API for A2B slave node's write.
    /// </summary>
    /// <param name="masterAddress"> Node used for auto-discovery and n/w discovery status.</param>
    /// <param name="nodeID"> Node to be accessed from Master.</param>
    /// <param name="dataToWrite"> Register address followed by the corresponding data bytes packed in a long (upto 8 bytes) to be written.</param>
    /// <returns>Returns HResult.S_OK if write successful, else HResult.E_FAIL</returns>
    public HResult A2BSlaveICRegisterWrite(int masterAddress, int busAddress, int nodeID, int writeAddress, int writeNumberBytes, long dataToWrite)
    {
      ADI_A2B_NODE master = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, (ushort)nodeID);

      if (APISupportCheck(master))
      {
        if (A2BICRegisterWrite(masterAddress, 1, 1, A2BRegAddrWidth, (long)nodeID) == HResult.S_OK)
        {
          return A2BICRegisterWrite(busAddress, writeAddress, writeNumberBytes, A2BRegAddrWidth, dataToWrite);
        }
        return HResult.E_INVALIDARG;
      }

      SigmaMessageBox.Show("A2B Load/Readback APIs are supported only for 241x", "Unsupported Operation", MessageBoxButtons.OK, MessageBoxIcon.Error);
      return HResult.E_FAIL;
    }

    /// <summary>
    /// Scripting API for A2B slave node's read.
    /// </summary>
    /// <param name="masterAddress"> Master popuated manually if XML does not exist and need to read/write to Master through SigmaStudio.</param>
    /// <param name="nodeID"> Node to be accessed from Master.</param>
    /// <param name="dataRead"> Register read to read contents and append dummy bytes if required are packed as a long (upto 8 bytes).</param>
    /// <returns>Returns HResult.S_OK if write successful, else HResult.E_FAIL</returns>
    public HResult A2BSlaveICRegisterRead(int masterAddress, int busAddress, int nodeID, int readAddress, int readNumberBytes, out long dataRead)
    {
      // dataRead is assigned first so the out value is set on every return path.
      dataRead = 0;
      ADI_A2B_NODE master = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, (ushort)nodeID);

      if (APISupportCheck(master))
      {
        if (A2BICRegisterWrite(masterAddress, 1, 1, A2BRegAddrWidth, (long)nodeID) == HResult.S_OK)
        {
          return A2BICRegisterRead(busAddress, readAddress, readNumberBytes, A2BRegAddrWidth, out dataRead);
        }
        return HResult.E_INVALIDARG;
      }

      SigmaMessageBox.Show("A2B Load/Readback APIs are supported only for 241x", "Unsupported Operation", MessageBoxButtons.OK, MessageBoxIcon.Error);
      return HResult.E_FAIL;
    }

    /// <summary>
    /// Scripting API for A2B periperial's register write.
    /// </summary>
    /// <param name="masterAddress"> Node used for auto discovery and n/w discovery status.</param>
    /// <param name="busAddress">Node used for routing line fault commands.</param>
    /// <param name="nodeID"> Node to be accessed from Master.</param>
    /// <param name="chipAddress"> Node address to be accessed inside the I2C Chip.</param>
    /// <param name="writeAddress"> Date to be written at the above address.</param>
    /// <param name="addrWidth"> Address width of the Chip.</param>
    /// <param name="dataToWrite">Multiple bytes to be written. </param>
    /// <returns>Returns HResult.S_OK if write successful, else HResult.E_FAIL</returns>
    public HResult A2BSlavePeriICRegisterWrite(int masterAddress, int busAddress, int nodeID, int chipAddress, int writeAddress, int addrWidth, int writeNumberBytes, byte[] dataToWrite)
    {
      ADI_A2B_NODE master = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, (ushort)nodeID);

      if (APISupportCheck(master))
      {
        if (A2BICRegisterWrite(masterAddress, 1, 1, A2BRegAddrWidth, (long)nodeID) == HResult.S_OK)
        {
          // The peripheral sequence has four steps: select the node, write the peripheral chip
          // address to register 0 at busAddress, set bit 5 together with the node ID in master
          // register 1, then access. For example, node 3 is written as 35.
          if (A2BICRegisterWrite(busAddress, 0, 1, A2BRegAddrWidth, (long)chipAddress) == HResult.S_OK)
          {
            if (A2BICRegisterWrite(masterAddress, 1, 1, A2BRegAddrWidth, (32L | nodeID)) == HResult.S_OK)
            {
              // The access uses the caller's address width, not A2BRegAddrWidth, because the
              // peripheral chip defines its own width.
              HResult tmp = A2BICRegisterWrite(busAddress, writeAddress, writeNumberBytes, addrWidth, dataToWrite);
              // Register 1 is written back to 0 whether the access succeeded or not, and the
              // result of that reset is ignored. Only the access result is returned.
              A2BICRegisterWrite(masterAddress, 1, 1, A2BRegAddrWidth, 0L);
              return tmp;
            }
          }
        }
        // A failure in any of the three setup writes returns E_INVALIDARG, and register 1 is not
        // reset.
        return HResult.E_INVALIDARG;
      }

      SigmaMessageBox.Show("A2B Load/Readback APIs are supported only for 241x", "Unsupported Operation", MessageBoxButtons.OK, MessageBoxIcon.Error);
      return HResult.E_FAIL;
    }

    /// <summary>
    /// Scripting API for A2B periperial's register write.
    /// </summary>
    /// <param name="masterAddress"> Node used for auto discovery and n/w discovery status.</param>
    /// <param name="busAddress">Node used for routing line fault commands.</param>
    /// <param name="nodeID"> Node to be accessed from Master.</param>
    /// <param name="chipAddress"> Node address to be accessed inside the I2C Chip.</param>
    /// <param name="writeAddress"> Date to be written at the above address.</param>
    /// <param name="addrWidth"> Address width of the Chip.</param>
    /// <param name="dataToWrite">Multiple bytes to be written. </param>
    /// <returns>Returns HResult.S_OK if write successful, else HResult.E_FAIL</returns>
    public HResult A2BSlavePeriICRegisterWrite(int masterAddress, int busAddress, int nodeID, int chipAddress, int writeAddress, int addrWidth, int writeNumberBytes, long dataToWrite)
    {
      ADI_A2B_NODE master = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, (ushort)nodeID);

      if (APISupportCheck(master))
      {
        if (A2BICRegisterWrite(masterAddress, 1, 1, A2BRegAddrWidth, (long)nodeID) == HResult.S_OK)
        {
          if (A2BICRegisterWrite(busAddress, 0, 1, A2BRegAddrWidth, (long)chipAddress) == HResult.S_OK)
          {
            if (A2BICRegisterWrite(masterAddress, 1, 1, A2BRegAddrWidth, (32L | nodeID)) == HResult.S_OK)
            {
              HResult tmp = A2BICRegisterWrite(busAddress, writeAddress, writeNumberBytes, addrWidth, dataToWrite);
              A2BICRegisterWrite(masterAddress, 1, 1, A2BRegAddrWidth, 0L);
              return tmp;
            }
          }
        }
        return HResult.E_INVALIDARG;
      }

      SigmaMessageBox.Show("A2B Load/Readback APIs are supported only for 241x", "Unsupported Operation", MessageBoxButtons.OK, MessageBoxIcon.Error);
      return HResult.E_FAIL;
    }

    /// <summary>
    /// Scripting API for A2B periperial's register read.
    /// </summary>
    /// <param name="masterAddress"> Node used for auto discovery and n/w discovery status.</param>
    /// <param name="busAddress">Node used for routing line fault commands.</param>
    /// <param name="nodeID"> Node to be accessed from Master.</param>
    /// <param name="chipAddress"> Node address to be accessed inside the I2C Chip.</param>
    /// <param name="readAddress"> Address to be read.</param>
    /// <param name="addrWidth"> Address width of the Chip.</param>
    /// <param name="bytesRead">Multiple bytes to be read and append dummy bytes if required. </param>
    /// <returns>Returns HResult.S_OK if write successful, else HResult.E_FAIL</returns>
    public HResult A2BSlavePeriICRegisterRead(int masterAddress, int busAddress, int nodeID, int chipAddress, int readAddress, int addrWidth, int readNumberBytes, ref byte[] bytesRead)
    {
      ADI_A2B_NODE master = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, (ushort)nodeID);

      if (APISupportCheck(master))
      {
        if (A2BICRegisterWrite(masterAddress, 1, 1, A2BRegAddrWidth, (long)nodeID) == HResult.S_OK)
        {
          if (A2BICRegisterWrite(busAddress, 0, 1, A2BRegAddrWidth, (long)chipAddress) == HResult.S_OK)
          {
            if (A2BICRegisterWrite(masterAddress, 1, 1, A2BRegAddrWidth, (32L | nodeID)) == HResult.S_OK)
            {
              HResult tmp = A2BICRegisterRead(busAddress, readAddress, readNumberBytes, addrWidth, ref bytesRead);
              A2BICRegisterWrite(masterAddress, 1, 1, A2BRegAddrWidth, 0L);
              return tmp;
            }
          }
        }
        return HResult.E_INVALIDARG;
      }

      SigmaMessageBox.Show("A2B Load/Readback APIs are supported only for 241x", "Unsupported Operation", MessageBoxButtons.OK, MessageBoxIcon.Error);
      return HResult.E_FAIL;
    }

    /// <summary>
    /// Scripting API for A2B periperial's register read.
    /// </summary>
    /// <param name="masterAddress"> Node used for auto discovery and n/w discovery status.</param>
    /// <param name="busAddress">Node used for routing line fault commands.</param>
    /// <param name="nodeID"> Node to be accessed from Master.</param>
    /// <param name="chipAddress"> Node address to be accessed inside the I2C Chip.</param>
    /// <param name="readAddress"> Address to be read.</param>
    /// <param name="addrWidth"> Address width of the Chip.</param>
    /// <param name="dataRead">Multiple bytes to be read and append dummy bytes if required are packed as a long (upto 8 bytes). </param>
    /// <returns>Returns HResult.S_OK if write successful, else HResult.E_FAIL</returns>
    public HResult A2BSlavePeriICRegisterRead(int masterAddress, int busAddress, int nodeID, int chipAddress, int readAddress, int addrWidth, int readNumberBytes, out long dataRead)
    {
      dataRead = 0;
      ADI_A2B_NODE master = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, (ushort)nodeID);

      if (APISupportCheck(master))
      {
        if (A2BICRegisterWrite(masterAddress, 1, 1, A2BRegAddrWidth, (long)nodeID) == HResult.S_OK)
        {
          if (A2BICRegisterWrite(busAddress, 0, 1, A2BRegAddrWidth, (long)chipAddress) == HResult.S_OK)
          {
            if (A2BICRegisterWrite(masterAddress, 1, 1, A2BRegAddrWidth, (32L | nodeID)) == HResult.S_OK)
            {
              HResult tmp = A2BICRegisterRead(busAddress, readAddress, readNumberBytes, addrWidth, out dataRead);
              A2BICRegisterWrite(masterAddress, 1, 1, A2BRegAddrWidth, 0L);
              return tmp;
            }
          }
        }
        return HResult.E_INVALIDARG;
      }

      SigmaMessageBox.Show("A2B Load/Readback APIs are supported only for 241x", "Unsupported Operation", MessageBoxButtons.OK, MessageBoxIcon.Error);
      return HResult.E_FAIL;
    }

    /// <summary>
    /// Scripting API for A2B master node's write to 243x IC.
    /// </summary>
    /// <param name="nodeID"> -1 for Master or NodeID to be accessed from Master.</param>
    /// <param name="regAddr">Register Address to be updated</param>
    /// <param name="dataToWrite"> Register data to be written.</param>
    /// <returns>Returns true if write successful, else false</returns>
    public bool A2BTrxRegWrite243x(int nodeID, int regAddr, byte[] dataToWrite)
    {
      if (nodeID == -1)
      {
        ADI_A2B_NODE master = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, (ushort)0);
        // The stored I2C address is shifted left by one to form the bus address byte. For example,
        // 0x68 becomes 0xD0.
        uint masterAddress = (uint)master.oProperties.nMasterI2CAddress << 1;
        // Only single-byte writes are performed. A longer or empty array falls through to the
        // error box and returns false.
        if (dataToWrite.Length == 1)
        {
          return A2BWrite(master, masterAddress, (uint)(regAddr), (byte)dataToWrite[0]);
        }
      }
      else
      {
        ADI_A2B_NODE node = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, (ushort)nodeID);
        bool isFlipped = false;
        // For a slave node, the chip address comes from slaveWritePrep.
        uint chipAddress = slaveWritePrep(node, ref isFlipped);
        if (dataToWrite.Length == 1)
        {
          return isFlipped && A2BWrite(node, chipAddress, (uint)(regAddr), (byte)dataToWrite[0]);
        }
      }

      SigmaMessageBox.Show("A2B Load/Readback APIs are supported only for 241x", "Unsupported Operation", MessageBoxButtons.OK, MessageBoxIcon.Error);
      return false;
    }

    /// <summary>
    /// Scripting API for A2B master node's read of 243x IC.
    /// </summary>
    /// <param name="nodeID"> -1 for Master or NodeID to be accessed from Master.</param>
    /// <param name="regAddr">Register Address to be read.</param>
    /// <returns> Register data read</returns>
    public byte[] A2BTrxRegRead243x(int nodeID, int regAddr)
    {
      // 0xFF is only the initial value. It is returned only after a successful read overwrites it.
      byte val = (byte)0xFF;
      byte[] dataRead = new byte[1];
      try
      {
        if (nodeID == -1)
        {
          ADI_A2B_NODE master = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, (ushort)0);
          uint masterAddress = (uint)master.oProperties.nMasterI2CAddress << 1;
          if (A2BRead(master, masterAddress, (uint)(regAddr), ref val))
          {
            dataRead[0] = (byte)val;
            return dataRead;
          }
          else
          {
            // A failed read is turned into an exception so that it reaches the shared catch. The
            // caller receives null after the error box.
            throw new System.Exception();
          }
        }
        else
        {
          ADI_A2B_NODE node = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, (ushort)nodeID);
          bool isFlipped = false;
          uint chipAddress = slaveWritePrep(node, ref isFlipped);
          if (isFlipped && A2BRead(node, chipAddress, (uint)(regAddr), ref val))
          {
            dataRead[0] = (byte)val;
            return dataRead;
          }
          else
          {
            throw new System.Exception();
          }
        }
      }
      catch
      {
        SigmaMessageBox.Show("A2B Load/Readback APIs are supported only for 241x", "Unsupported Operation", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return null;
      }
    }

    /// <summary>
    /// Scripting API for A2B master node's network discovery status.
    /// </summary>
    /// <param name="masterAddress"> Master popuated manually if XML does not exist and need to read/write to Master through SigmaStudio.</param>
    /// <param name="discStatus">true if Completed. Else false</param>
    /// <param name="numDiscSlaves">Number of Slaves discovered or in progress of discovery</param>
    /// <returns>Returns HResult.S_OK if write successful, else HResult.E_FAIL</returns>
    public HResult A2BGetNetworkDiscoveryStatus(int masterAddress, out bool discStatus, out int numDiscSlaves)
    {
      discStatus = false;
      numDiscSlaves = 0;
      int discSlaves;
      ADI_A2B_NODE master = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0);

      if (APISupportCheck(master))
      {
        try
        {
          // getNetworkDiscoveryStatus reports a count one higher than the number of slaves, so 4
          // is reported as 3.
          discStatus = getNetworkDiscoveryStatus(out discSlaves);
          // A count of zero returns E_INVALIDARG with no error box. Exceptions return E_FAIL.
          if (discSlaves > 0)
          {
            numDiscSlaves = discSlaves - 1;
            return HResult.S_OK;
          }
        }
        catch
        {
          return HResult.E_FAIL;
        }
        return HResult.E_INVALIDARG;
      }

      SigmaMessageBox.Show("A2B Load/Readback APIs are supported only for 241x", "Unsupported Operation", MessageBoxButtons.OK, MessageBoxIcon.Error);
      return HResult.E_FAIL;
    }

    /// <summary>
    /// Scripting API for A2B master node's network discovery status for 243x.
    /// </summary>
    /// <returns>RALDAREN_A2B_DISCOVERY_STATUS, NumDiscoveredSlaves</returns>
    public Tuple<bool, int> A2BGetNetworkDiscoveryStatus243x()
    {
      bool discStatus = false;
      int numDiscSlaves = 0;
      try
      {
        int discSlaves;
        discStatus = getNetworkDiscoveryStatus(out discSlaves);
        // An incomplete discovery returns (false, 0) without a message. A completed discovery with
        // a count of zero is treated as an error.
        if (discStatus == true)
        {
          if (discSlaves > 0)
          {
            numDiscSlaves = discSlaves - 1;
            return Tuple.Create(discStatus, numDiscSlaves);
          }
          else
          {
            throw new System.Exception();
          }
        }
        else
        {
          return Tuple.Create(discStatus, numDiscSlaves);
        }
      }
      catch (System.Exception)
      {
        SigmaMessageBox.Show("A2B Load/Readback APIs are supported only for 241x", "Unsupported Operation", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return Tuple.Create(discStatus, numDiscSlaves);
      }
    }

  }
}
