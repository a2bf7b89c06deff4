/*
 * Configures a bus of one master and its slave nodes through register reads and writes, and
 * builds, prunes and saves a list of I2C command records. WriteCurrentSlots sends slot counts,
 * optional data tunnel settings and connection masks to the master and then to each slave, and
 * ends with two more master writes. CP settings sit in a flat ArrayList that alternates node ID
 * and CPRegModel. GetCPNodeConfig finds a node's model in it, and when bLogCommand is set
 * AddCPNodeCmd turns that model into records in the shared commandInfo list.
 * saveI2ClistAsXMLandHfile can prune commandInfo in place before writing it out as XML and header
 * files.
 */
using A2B.NodeProperties;
using A2B.utility;
using Analog.BaseLib.Channel;
using Analog.BaseLib.IC;
using Analog.SStudioScripting;
using static Communications.ROMGenerate;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text.RegularExpressions;
using static Analog.Logging.SigmaMessageBox;
using static A2B.NodeProperties.GraphUtility;

namespace A2B
{
    public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
    {
        /// <summary>
        /// Returns false when some bits are set in registers read from the master of pNode's
        /// network, and true otherwise. An SPI device in the "SPI_R"/"SPI_R_POST" context is tested
        /// with 0xb6 &amp; 0x78 and 0xb1 &amp; 0xE0. An I2C device in the "SPI_R"/"SPI_R_PRE"
        /// context is tested with 0xb6 &amp; 0x74. Any other combination returns true and touches
        /// no register. Example: if 0xb6 reads 0x08 in the SPI case, 0x08 &amp; 0x78 = 0x08, so the
        /// method returns false.
        /// </summary>
        bool A2BCheckSPIPeriCfgStat(RALDAREN_A2B_CONNECTED_DEVICE peridev, string a2binterface, string cfgCtx, ADI_A2B_NODE pNode)
        {
            byte nRegVal = 0;
            byte nRegVal2 = 0;
            uint DNode_MSTR_REG_BITMASK = 0xE0;
            uint UPNode_MSTR_REG_BITMASK = 0x78;
            uint PinIO_MSTR_REG_BITMASK = 0x74;
            // Masking with 0xff00 keeps the upper byte of the ID, so for pNode.nID 0x0103 the
            // master is looked up as node 0x0100.
            ADI_A2B_NODE lNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, (ushort)(pNode.nID & 0xff00));

            if (peridev.ePeriDevInterface == RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI && a2binterface == "SPI_R" && cfgCtx == "SPI_R_POST")
            {
                A2BRead(lNode, 0x0, 0xb6, ref nRegVal);         //Read MSTRADDRCTL register
                A2BRead(lNode, 0x0, 0xb1, ref nRegVal2);        //Read SWCTL register
                // The names of the masks do not match the registers they test: the "UPNode" mask
                // 0x78 is applied to 0xb6 and the "DNode" mask 0xE0 is applied to 0xb1.
                if ((nRegVal & UPNode_MSTR_REG_BITMASK) > 0 || (nRegVal2 & DNode_MSTR_REG_BITMASK) > 0)
                {
                    // The value just read is written back to 0xb6 unchanged before false is
                    // returned.
                    A2BWrite(lNode, 0x0, 0xb6, (byte)nRegVal);
                    return false;
                }
            }
            if (peridev.ePeriDevInterface == RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C && a2binterface == "SPI_R" && cfgCtx == "SPI_R_PRE")
            {
                A2BRead(lNode, 0x0, 0xb6, ref nRegVal);         //Read MSTRADDRCTL register
                if ((nRegVal & PinIO_MSTR_REG_BITMASK) > 0)
                {
                    A2BWrite(lNode, 0x0, 0xb6, (byte)nRegVal);
                    return false;
                }
            }
            return true;
        }
   
        /// <summary>
        /// Programs the peripherals listed on a target during discovery and records each result in
        /// that entry's bActive. When bExcludePeri is set, the method returns at once and leaves
        /// every bActive as it was.
        /// </summary>
        private void AudioHostInit(ref ADI_A2B_TARGET_PROPERTIES tprop)
        {
            if (bExcludePeri) return;

            if (tprop.nConnectedToCount > 0)
            {
                // The loop always walks all 16 entries. nConnectedToCount only decides whether the
                // loop runs at all.
                for (int i = 0; i < 16; i++)
                {
                    // A skipped entry, meaning one with no programming file or one not programmed
                    // during discovery, is marked active (1). An entry that has a file and
                    // bProgDuringDiscovery but also cfgAfterBusSetup is left unchanged here.
                    if (tprop.nConnectedTo[i].sProgrammingFile != "" && tprop.nConnectedTo[i].bProgDuringDiscovery)
                    {
                        if (!tprop.nConnectedTo[i].cfgAfterBusSetup)
                        {
                            // The shared field currentInterface is overwritten for each entry that
                            // gets programmed. After the loop it holds the interface of the last
                            // entry programmed.
                            currentInterface = tprop.nConnectedTo[i].ePeriDevInterface == RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI ? "SPI_R" : "I2C";
                            char[] trimChar = { ',', ';' };
                            // The file string may list several names separated by ',' or ';'. Only
                            // the first one is programmed, so "a.bin;b.bin" programs "a.bin".
                            string[] audioParam = tprop.nConnectedTo[i].sProgrammingFile.Split(trimChar, StringSplitOptions.RemoveEmptyEntries);
                            bool audioStatus = ProgramPeripheral(audioParam[0], tprop.nConnectedTo[i].nI2CAddress, tprop.nConnectedTo[i].sDeviceName, -1, tprop.nConnectedTo[i].ePeriDevInterface, RALDAREN_A2B_PERI_PRM_MODE.NON_A2B_LOCAL, (byte)tprop.nConnectedTo[i].nI2CAddress);
                            // Success stores 1. Failure stores 0xff rather than 0.
                            tprop.nConnectedTo[i].bActive = (ushort)((audioStatus == true) ? 1 : 0xff);
                        }
                    }
                    else
                    {
                        tprop.nConnectedTo[i].bActive = 0x01;
                    }
                }
            }
        }

        /// <summary>
        /// Populates downstream and upstream conMask for all of the slave nodes. 
        /// </summary>        
        /// 
        public void WriteCurrentSlots(ref ArrayList A2BGraph, bool bTunnel)
        {
            uint[] nIndex = new uint[4];
            // getAlltheMasters fills up to four master indices, but only the first one is used
            // here.
            SharedGraphUtility.getAlltheMasters(A2BGraph, ref nIndex);
            ADI_A2B_NODE lclMstNde = (ADI_A2B_NODE)A2BGraph[(int)nIndex[0]];

            ADI_A2B_NODE pSlvNode;
            uint nRegAddr;
            ushort nRegVal;

            bool bDownPowerOnReset = false;
            // The same bDownPowerOnReset flag is passed by ref to every later slaveWritePrep call
            // in the loop, so any change one call makes is seen by the next.
            uint nWriteI2CAddr = slaveWritePrep(lclMstNde, ref bDownPowerOnReset);

            // The tunnel registers are written only when tunnelling is requested and the master
            // reports IsDemeter(). Every value is cast to byte, so only its low 8 bits reach the
            // register.
            if (bTunnel && lclMstNde.IsDemeter())
            {
                //Clearing the data tunnel before opening it.
                nRegAddr = 0x7C;
                nRegVal = 0;
                A2BWrite(lclMstNde, nWriteI2CAddr, nRegAddr, (byte)nRegVal);

                //Populating data tunnel slots and offsets
                nRegAddr = 0x7D;
                nRegVal = lclMstNde.oProperties.nDataTunlRegister.nREG_A2B_DTSLOTS;
                A2BWrite(lclMstNde, nWriteI2CAddr, nRegAddr, (byte)nRegVal);

                nRegAddr = 0x7E;
                nRegVal = lclMstNde.oProperties.nDataTunlRegister.nREG_A2B_DTDNOFFS;
                A2BWrite(lclMstNde, nWriteI2CAddr, nRegAddr, (byte)nRegVal);

                nRegAddr = 0x7F;
                nRegVal = lclMstNde.oProperties.nDataTunlRegister.nREG_A2B_DTUPOFFS;
                A2BWrite(lclMstNde, nWriteI2CAddr, nRegAddr, (byte)nRegVal);

                // On the master, 0x7C is first cleared to 0 and gets its configured value only
                // after the slot and offset registers are set.
                nRegAddr = 0x7C;
                nRegVal = lclMstNde.oProperties.nDataTunlRegister.nREG_A2B_DTCFG;
                A2BWrite(lclMstNde, nWriteI2CAddr, nRegAddr, (byte)nRegVal);
            }

            //Master node all downstream and upstream slots
            nRegAddr = 0x0D;
            nRegVal = lclMstNde.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
            A2BWrite(lclMstNde, nWriteI2CAddr, nRegAddr, (byte)nRegVal);

            nRegAddr = 0x0E;
            nRegVal = lclMstNde.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;
            A2BWrite(lclMstNde, nWriteI2CAddr, nRegAddr, (byte)nRegVal);

            // Slave IDs run from the master's own ID upward. For a master ID 0x0100 with three
            // slaves, the IDs are 0x0100, 0x0101 and 0x0102. The lookup is by slave type, so slave
            // 0 can share the master's number.
            for (int i = 0; i < lclMstNde.nNumSlaveNodesContdToMaster; i++)
            {
                ushort nNodeID = (ushort)(lclMstNde.nID + i);
                pSlvNode = GraphUtility.raldaren_a2bGetNode(A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, nNodeID);
                uint nSlvWriteI2CAddr = slaveWritePrep(pSlvNode, ref bDownPowerOnReset);
                if (bTunnel && lclMstNde.IsDemeter())
                {
                    nRegAddr = 0x7C;
                    nRegVal = pSlvNode.oProperties.nDataTunlRegister.nREG_A2B_DTCFG;
                    A2BWrite(pSlvNode, nSlvWriteI2CAddr, nRegAddr, (byte)nRegVal);

                    //Populating data tunnel slots and offsets
                    nRegAddr = 0x7D;
                    nRegVal = pSlvNode.oProperties.nDataTunlRegister.nREG_A2B_DTSLOTS;
                    A2BWrite(pSlvNode, nSlvWriteI2CAddr, nRegAddr, (byte)nRegVal);

                    nRegAddr = 0x7E;
                    nRegVal = pSlvNode.oProperties.nDataTunlRegister.nREG_A2B_DTDNOFFS;
                    A2BWrite(pSlvNode, nSlvWriteI2CAddr, nRegAddr, (byte)nRegVal);

                    nRegAddr = 0x7F;
                    nRegVal = pSlvNode.oProperties.nDataTunlRegister.nREG_A2B_DTUPOFFS;
                    A2BWrite(pSlvNode, nSlvWriteI2CAddr, nRegAddr, (byte)nRegVal);
                }
                //Slave node all downstream and upstream slots
                nRegAddr = 0x0D;
                nRegVal = pSlvNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
                A2BWrite(pSlvNode, nSlvWriteI2CAddr, nRegAddr, (byte)nRegVal);

                nRegAddr = 0x0E;
                nRegVal = pSlvNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;
                A2BWrite(pSlvNode, nSlvWriteI2CAddr, nRegAddr, (byte)nRegVal);

                // Only slaves get the local slot counts in 0x0B and 0x0C. The master receives just
                // 0x0D and 0x0E.
                nRegAddr = 0x0B;
                nRegVal = pSlvNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS;
                A2BWrite(pSlvNode, nSlvWriteI2CAddr, nRegAddr, (byte)nRegVal);

                nRegAddr = 0x0C;
                nRegVal = pSlvNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS;
                A2BWrite(pSlvNode, nSlvWriteI2CAddr, nRegAddr, (byte)nRegVal);

                //Setting the IP conMask's from the XST file
                nRegAddr = 0x65;
                // Four downstream mask bytes go to 0x65-0x68 and four upstream mask bytes go to
                // 0x60-0x63, each taken from the slave's own properties.
                nRegVal = pSlvNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0;
                A2BWrite(pSlvNode, nSlvWriteI2CAddr, nRegAddr, (byte)nRegVal);

                nRegAddr = 0x66;
                nRegVal = pSlvNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1;
                A2BWrite(pSlvNode, nSlvWriteI2CAddr, nRegAddr, (byte)nRegVal);

                nRegAddr = 0x67;
                nRegVal = pSlvNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2;
                A2BWrite(pSlvNode, nSlvWriteI2CAddr, nRegAddr, (byte)nRegVal);

                nRegAddr = 0x68;
                nRegVal = pSlvNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3;
                A2BWrite(pSlvNode, nSlvWriteI2CAddr, nRegAddr, (byte)nRegVal);

                //Setting the OP conMask's from the XST file
                nRegAddr = 0x60;
                nRegVal = pSlvNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0;
                A2BWrite(pSlvNode, nSlvWriteI2CAddr, nRegAddr, (byte)nRegVal);

                nRegAddr = 0x61;
                nRegVal = pSlvNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1;
                A2BWrite(pSlvNode, nSlvWriteI2CAddr, nRegAddr, (byte)nRegVal);

                nRegAddr = 0x62;
                nRegVal = pSlvNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2;
                A2BWrite(pSlvNode, nSlvWriteI2CAddr, nRegAddr, (byte)nRegVal);

                nRegAddr = 0x63;
                nRegVal = pSlvNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3;
                A2BWrite(pSlvNode, nSlvWriteI2CAddr, nRegAddr, (byte)nRegVal);
            }

            //Making master as responder
            nRegAddr = 0x01;
            nRegVal = 0x00;
            A2BWrite(lclMstNde, nWriteI2CAddr, nRegAddr, (byte)nRegVal);

            //Putting Master in normal mode (Update slots in Master node).
            nRegAddr = 0x12;
            nRegVal = 0x01;
            A2BWrite(lclMstNde, nWriteI2CAddr, nRegAddr, (byte)nRegVal);

        } //WriteCurrentSlots       

        /// <summary>
        /// Populates all ControlProtocol configurations
        /// </summary>
        private bool MasterCPConfig(ref ADI_A2B_NODE pNode)
        {
            // When CPEnabled is set, a fresh CPRegModel is filled from A2BCPRegGraphNodes and, if
            // logging is on, added as records under the master's own nCPControllerI2CAddress. The
            // method returns true in every case.
            string pNodeName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            if (pNode.CPEnabled != false)          //Master control protocol selection
            {
                CPRegModel o244xCPRegsProp = new CPRegModel();
                // bMaster comes from pNode.eType, not from the method's name. A node that is not
                // typed as master is looked up with the slave ID offset.
                GetCPNodeConfig((uint)pNode.nID, pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER ? true : false, A2BCPRegGraphNodes, ref o244xCPRegsProp);
                if (bLogCommand == true)
                {
                    AddCPNodeCmd(o244xCPRegsProp, (uint)pNode.oProperties.nCPControllerI2CAddress, pNodeName);
                }
            }
            return true;
        } //MasterCPConfig

        /// <summary>
        /// Populates the control protocol configuration of a slave node.
        /// </summary>
        private bool SlaveCPConfig(ref ADI_A2B_NODE pNode)
        {
            string pNodeName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
            if (pNode.CPEnabled != false)          //Slave control protocol selection
            {
                CPRegModel o244xCPRegsProp = new CPRegModel();
                // If no entry in A2BCPRegGraphNodes matches, the empty CPRegModel created above is
                // what gets logged.
                GetCPNodeConfig((uint)pNode.nID, pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER ? true : false, A2BCPRegGraphNodes, ref o244xCPRegsProp);
                if (bLogCommand == true)
                {
                    // CP_RemoteAccess logs its remote-access writes first, so those records come
                    // before this node's CP register records. It returns the bus address shifted
                    // left by one; shifting right undoes that, so 0x69 becomes 0xD2 and then 0x69
                    // again.
                    AddCPNodeCmd(o244xCPRegsProp, (uint)(CP_RemoteAccess(pNode) >> 1), pNodeName);
                }
            }
            return true;
        } //SlaveCPConfig

        /// <summary>
        /// Converts MasterCPRegsProp(Cartesian List) structure to 1D array Bytearray
        /// </summary>
        bool PopulateCPGraph(ref byte[] CPRegByteArr, ArrayList CPRegNodesStruct)
        {

            // Flattens the alternating ID/model list into the caller-sized byte array. Byte 0
            // holds the pair count, and each pair adds its node ID byte, its I2C address byte,
            // then the values of its writable registers. For a list of four entries, byte 0 is 2.
            int pos = 1;
            CPRegByteArr[0] = (byte)(CPRegNodesStruct.Count / 2);
            // Any exception, for example a node ID over 255 in Convert.ToByte or writing past the
            // array's end, ends the filling silently. The method still returns true.
            try
            {
                for (int i = 0; i < CPRegNodesStruct.Count; i = i + 2)  // Iterate the System.Collections.ArrayList List, Once for each key value pair(Master and Slave nodes)
                {
                    CPRegByteArr[pos++] = Convert.ToByte((uint)CPRegNodesStruct[i]);     //Write Node ID for master and slave
                    CPRegModel returnObject = (CPRegModel)CPRegNodesStruct[i + 1];                      //Store the master and slave structure data

                    CPRegByteArr[pos++] = returnObject.nI2CAddr;
                    int nTotalActualRegCount = 0;
                    for (int j = 0; j < returnObject.RegDB.Count(); j++)
                    {
                        if (returnObject.RegDB[j].isTabReq == true)
                        {
                            if ((returnObject.RegDB[j].aGrpName.Contains(returnObject.sRxPortTab)) || (returnObject.RegDB[j].aGrpName.Contains(returnObject.sTxPortTab)))
                            {
                                // Both Rx and Tx port tabs are walked for nRxPort register sets.
                                for (int k = 0; k < returnObject.nRxPort; k++)
                                {
                                    for (int l = 0; l < returnObject.RegDB[j].aRegisters[k].Count; l++)
                                    {
                                        // The read-only test and the value both come from set k.
                                        if (returnObject.RegDB[j].aRegisters[k][l].isReadOnly != true)
                                        {
                                            CPRegByteArr[pos++] = (byte)returnObject.RegDB[j].aRegisters[k][l].nRegVal;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                {
                                    // Non-port tabs use only register set 0. nTotalActualRegCount
                                    // stays 0, so the read-only test and the value both come from
                                    // set 0.
                                    for (int k = 0, nTotalActualRegCount1 = 0; nTotalActualRegCount1 < returnObject.RegDB[j].aRegisters[k].Count; nTotalActualRegCount1++)
                                    {
                                        if (returnObject.RegDB[j].aRegisters[nTotalActualRegCount][nTotalActualRegCount1].isReadOnly != true)
                                        {
                                            CPRegByteArr[pos++] = (byte)returnObject.RegDB[j].aRegisters[k][nTotalActualRegCount1].nRegVal;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Reverse CP Config Struct conversion(Gets corresponding CP Config structure for master and slave downstream nodes)
        /// </summary>
        bool GetCPNodeConfig(uint nCfgNodeID, bool bMaster, ArrayList CPGraph, ref CPRegModel o244xCPRegsProp)
        {
            // Keys in the CP graph are node ID bytes, and a slave's key is its ID plus one. The
            // master with ID 0 is key 0, and the slave with ID 0 is key 1.
            if (bMaster != true)
            {
                nCfgNodeID += 1;                        //CP Graph data is stored with Node ID's as key (For e.g Master and slave 0-1. Traverse Graph for Node ID=1(Slave node) or Node ID=0(Master)) 
            }

            try
            {
                // The search does not stop at the first match, so if a key appears twice the last
                // model wins. If nothing matches, the model passed by ref is left as it was. The
                // method always returns true.
                for (int iCfgGraphIndex = 0; iCfgGraphIndex < CPGraph.Count; iCfgGraphIndex = iCfgGraphIndex + 2)       // Node Count incr by 2 since (Master and Slave key values are stored in an object array List).
                {
                    if (Convert.ToByte((uint)CPGraph[iCfgGraphIndex]) == nCfgNodeID)       // NodeID copied to set object array List
                    {
                        o244xCPRegsProp = (CPRegModel)CPGraph[iCfgGraphIndex + 1];          //CP Reg object holds CPRegsProp for the corresponding pNode->nNodeID
                    }
                }
            }
            catch
            {
            }
            return true;
        } //GetCPNodeConfig

        /// <summary>
        /// Walks the registers in the same tab layout as PopulateCPGraph. The read-only test is
        /// taken from set iIterator, which stays 0, while the value and address are taken from set
        /// j. The method always returns true.
        /// </summary>
        bool CPRegisterConfig(CPRegModel o244xCPRegsProp)
        {
            int iIterator = 0;
            uint uI2CAddr = o244xCPRegsProp.nI2CAddr;
            for (int i = 0; i < o244xCPRegsProp.RegDB.Count(); i++)
            {
                if (o244xCPRegsProp.RegDB[i].isTabReq == true)
                {
                    if ((o244xCPRegsProp.RegDB[i].aGrpName.Contains(o244xCPRegsProp.sRxPortTab)) || (o244xCPRegsProp.RegDB[i].aGrpName.Contains(o244xCPRegsProp.sTxPortTab)))
                    {
                        for (int j = 0; j < o244xCPRegsProp.nRxPort; j++)
                        {
                            for (int k = 0; k < o244xCPRegsProp.RegDB[i].aRegisters[j].Count; k++)
                            {
                                if (o244xCPRegsProp.RegDB[i].aRegisters[iIterator][k].isReadOnly != true)
                                {
                                    byte value = (byte)o244xCPRegsProp.RegDB[i].aRegisters[j][k].nRegVal;
                                    uint address = (uint)o244xCPRegsProp.RegDB[i].aRegisters[j][k].nRegAddr;
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int j = 0, k = 0; k < o244xCPRegsProp.RegDB[i].aRegisters[j].Count; k++)
                        {
                            if (o244xCPRegsProp.RegDB[i].aRegisters[iIterator][k].isReadOnly != true)
                            {
                                byte value = (byte)o244xCPRegsProp.RegDB[i].aRegisters[j][k].nRegVal;
                                uint address = (uint)o244xCPRegsProp.RegDB[i].aRegisters[j][k].nRegAddr;
                            }
                        }
                    }
                }
            }
            return true;
        } //CPRegisterConfig

        /// <summary>
        /// Reverse CPgraph population to ROMInfo commandInfo 
        /// </summary>
        public void AddCPNodeCmd(CPRegModel sCPRegsProp, uint nI2CAddr, string CellName)
        {
            // Builds one I2CWrite record per writable register and appends them to commandInfo,
            // followed by a single Delay record. Tabs and the registers within each set are walked
            // in reverse order, so the last register of the last tab comes first.
            ROMInfo cPI2CHostSweep = new ROMInfo();
            cPI2CHostSweep.ModeType = "_DisableAddressIncrement";
            for (int i = sCPRegsProp.RegDB.Count() - 1; i >= 0; i--)
            {
                uint nRegOffsetTab = 1, nTotRegOffsetByTab = 0;
                int nReadOnlyRegVal = 0;
                // In the Rx Gain, Rx Power, Rx EQ and Rx Errors groups, registers whose value is
                // 0xff are skipped. In every other group nReadOnlyRegVal stays 0, so registers
                // whose value is 0 are skipped instead.
                if (sCPRegsProp.RegDB[i].aGrpName.Contains("Rx Gain") || sCPRegsProp.RegDB[i].aGrpName.Contains("Rx Power") || sCPRegsProp.RegDB[i].aGrpName.Contains("Rx EQ") || sCPRegsProp.RegDB[i].aGrpName.Contains("Rx Errors and interrupts"))
                {
                    nReadOnlyRegVal = 0xff;
                }
                if (sCPRegsProp.RegDB[i].aGrpName.Contains(sCPRegsProp.sTxPortTab))
                {
                    // A group whose name contains both tab names ends up using the Rx settings,
                    // because the Rx check comes second.
                    nRegOffsetTab = sCPRegsProp.nTxPort;
                }
                if (sCPRegsProp.RegDB[i].aGrpName.Contains(sCPRegsProp.sRxPortTab))
                {
                    nRegOffsetTab = sCPRegsProp.nRxPort;
                    // Rx sets are numbered after the Tx sets. With nTxPort 2, Rx set j=1 is named
                    // "<reg> 3" and Tx set j=1 is named "<reg> 1".
                    nTotRegOffsetByTab += sCPRegsProp.nTxPort;
                }

                for (int j = 0; j < nRegOffsetTab; j++)
                {
                    for (int k = (sCPRegsProp.RegDB[i].aRegisters[j].Count - 1); k >= 0; k--)
                    {

                        if ((sCPRegsProp.RegDB[i].aRegisters[j][k].isReadOnly != true) && (sCPRegsProp.RegDB[i].aRegisters[j][k].nRegVal != nReadOnlyRegVal))
                        {
                            string aReg = sCPRegsProp.RegDB[i].aRegisters[j][k].aReg;
                            // The numeric suffix is added only when a tab has more than one set. A
                            // tab with a port count of 0 produces no records.
                            if (nRegOffsetTab > 1)
                            {
                                aReg = aReg + " " + (nTotRegOffsetByTab + j);
                            }
                            ROMInfo.CommandInfo cPI2CHostsweepCmd = new ROMInfo.CommandInfo(aReg);
                            cPI2CHostsweepCmd.Address = sCPRegsProp.RegDB[i].aRegisters[j][k].nRegAddr;
                            cPI2CHostsweepCmd.AddressWidth = 2;
                            cPI2CHostsweepCmd.Command = "I2CWrite";
                            cPI2CHostsweepCmd.DataWidth = 1;
                            cPI2CHostsweepCmd.I2CAddress = nI2CAddr;
                            // The byte length is the 2 address bytes plus 1 data byte, which gives
                            // 3.
                            cPI2CHostsweepCmd.ByteLenght = cPI2CHostsweepCmd.AddressWidth + cPI2CHostsweepCmd.DataWidth;
                            cPI2CHostsweepCmd.ParamName = aReg;
                            cPI2CHostsweepCmd.CellName = CellName;
                            cPI2CHostsweepCmd.Data = string.Format("{0:X2}", sCPRegsProp.RegDB[i].aRegisters[j][k].nRegVal);
                            cPI2CHostSweep.Commands.Add(cPI2CHostsweepCmd);
                        }
                    }
                }
            }
            // The closing Delay record has no address and a 4-byte length, so
            // HasDefaultA2BRegisterValue never treats it as a default-valued register.
            ROMInfo.CommandInfo cPI2CHostInterruptTimesCmd = new ROMInfo.CommandInfo("I2C_Host interrupt timers");
            cPI2CHostInterruptTimesCmd.Command = "Delay";
            cPI2CHostInterruptTimesCmd.ByteLenght = 4;
            cPI2CHostInterruptTimesCmd.AddressWidth = 0;
            cPI2CHostInterruptTimesCmd.Data = "0000";
            cPI2CHostInterruptTimesCmd.ParamName = "Default value";
            cPI2CHostSweep.Commands.Add(cPI2CHostInterruptTimesCmd);
            commandInfo.Commands.AddRange(cPI2CHostSweep.Commands);      //Add all CP & pNode->SaveList to an Object arraylist.
        }

        /// <summary>
        /// Enable CP write for Slave Downstream nodes
        /// </summary>
        private ushort CP_RemoteAccess(ADI_A2B_NODE lclNode)
        {
            // Makes three register writes, or logs them when bLogCommand is set, and returns the
            // node's bus address shifted left by one. A separate AD2410 instance is created only
            // to look up node names.
            ushort nI2CAddr = 0;
            AD2410 lclCP24XIC = new AD2410();
            string lclMstName = lclCP24XIC.getNodeNameFromID((ushort)lclNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            string lclNodeName = lclCP24XIC.getNodeNameFromID((ushort)lclNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

            // For an nBusI2CAddress of 0x69 this gives 0xD2, and that shifted value is what the
            // method returns.
            nI2CAddr = (ushort)(lclNode.oProperties.nBusI2CAddress << 1);

            // Populate slave/master def I2C addr at Master
            Package cfgParam = new Package(this, this, null);
            cfgParam.deviceAddress = lclNode.oProperties.nMasterI2CAddress << 1;
            cfgParam.RegisterByteLength = 1;
            cfgParam.address = 0x01;
            cfgParam.parameterName = "Remote I2CAddr" + sA2B_Separator + lclMstName + sA2B_Separator + "Master";
            cfgParam.mode = 0;
            cfgParam.values = new byte[1];
            // The master's register 0x01 first gets the low byte of the node ID, so ID 0x0003
            // writes 0x03.
            cfgParam.values[0] = (byte)(lclNode.nID & 0xff);        //Node ID upper byte 0; lower byte = node ID

            if (bLogCommand == false)
            {
                base.Write(cfgParam);
            }
            else
            {
                // The logged record carries a short parameter name in place of the long
                // separator-built name used for a direct write.
                cfgParam.parameterName = "I2CNodeAPat";
                commandInfo.AddCommand("Write", cfgParam, 1, lclNodeName, "I2C");
            }

            // Program Master I2C addr, baseaddr & CP controller I2C addr
            cfgParam = new Package(this, this, null);
            cfgParam.deviceAddress = nI2CAddr;
            cfgParam.RegisterByteLength = 1;
            cfgParam.address = 0x00;
            cfgParam.parameterName = "SlveBaseAddr" + sA2B_Separator + lclNodeName + sA2B_Separator + "Controller";
            cfgParam.mode = 0;
            cfgParam.values = new byte[1];
            // The second write goes to register 0x00 at the node's shifted bus address and carries
            // the CP controller I2C address.
            cfgParam.values[0] = (byte)lclNode.oProperties.nCPControllerI2CAddress;
            if (bLogCommand == false)
            {
                base.Write(cfgParam);
            }
            else
            {
                cfgParam.parameterName = "CP Base Addr";
                commandInfo.AddCommand("Write", cfgParam, 1, lclNodeName, "I2C");
            }

            cfgParam = new Package(this, this, null);
            cfgParam.deviceAddress = lclNode.oProperties.nMasterI2CAddress << 1;
            cfgParam.RegisterByteLength = 1;
            cfgParam.address = 0x01;
            cfgParam.parameterName = "Remote I2CAddr" + sA2B_Separator + lclMstName + sA2B_Separator + "Master";
            cfgParam.mode = 0;
            cfgParam.values = new byte[1];
            // Register 0x01 is written again with 0x20 ORed into the node ID, so ID 0x0003 now
            // writes 0x23. This write must follow the base-address write above.
            cfgParam.values[0] = (byte)(0x20 | (byte)(lclNode.nID & 0xff));        //Node ID upper byte 0; lower byte = node ID

            if (bLogCommand == false)
            {
                base.Write(cfgParam);
            }
            else
            {
                cfgParam.parameterName = "I2CNodeEn";
                commandInfo.AddCommand("Write", cfgParam, 1, lclNodeName, "I2C");
            }
            return nI2CAddr;
        } //CPRemoteAccess

        /// <summary>
        /// Returns true for addresses 0x60, 0x62, 0x64 and 0x66 whatever the data. For 0x69, 0x6B,
        /// 0x6D and 0x6F it returns true only when nWrite is 3 and the first data byte is not 0x1b.
        /// It returns false for every other case.
        /// </summary>
        bool CheckCP(ushort addr, ushort nWrite, byte[] WriteArr)
        {
            switch (addr)
            {
                case 0x60:
                case 0x62:
                case 0x64:
                case 0x66:
                    return true;
            }
            switch (addr)
            {
                case 0x69:
                case 0x6B:
                case 0x6D:
                case 0x6F:
                    {
                        // WriteArr is read only when nWrite is 3. Other write lengths never touch
                        // the array.
                        if (nWrite == 3 && WriteArr[0] != 0x1b)
                            return true;
                        break;
                    }
            }
            return false;
        }

        /// <summary>
        /// Returns the Index of the first NameIndex whose Name matches, skipping entries of other
        /// types. The value 0 is returned both for a missing name and for an entry whose Index is
        /// 0.
        /// </summary>
        private uint getIndexForConfigArray(string sName, ArrayList ConfigArrayList)
        {
            uint nRetVal = 0;
            for (int idx = 0; idx < ConfigArrayList.Count; idx++)
            {
                if (ConfigArrayList[idx] is NameIndex)
                {
                    NameIndex currentItem = (NameIndex)ConfigArrayList[idx];
                    if (currentItem.Name == sName)
                    {
                        return currentItem.Index;
                    }
                }
            }
            return nRetVal;
        }
        /// <summary>
        /// Sets the Index of every NameIndex whose Name matches, so duplicate names all get the new
        /// value. A name that is not found adds nothing to the list.
        /// </summary>
        private void updateConfigArray(string sName, uint idx, ArrayList ConfigArrayList)
        {
            for (int i = 0; i < ConfigArrayList.Count; i++)
            {
                if (ConfigArrayList[i] is NameIndex)
                {
                    if (((NameIndex)ConfigArrayList[i]).Name == sName)
                        ((NameIndex)ConfigArrayList[i]).Index = idx;
                }
            }
        }
        /// <summary>
        /// The scan reads the commandInfo field while removing from the list passed by ref.
        /// saveI2ClistAsXMLandHfile passes commandInfo itself, so both are the same list.
        /// </summary>
        private void FilterOutDefaultA2BRegisterCommands(ref ROMInfo i2cCommands)
        {
            int nCount = commandInfo.Commands.Count;
            int i = 0;
            while (i < nCount)
            {
                ROMInfo.CommandInfo cmd = commandInfo.Commands[i++];

                // Removing all the A2B commands whose value is same as the default register value
                if (cmd.Command == "I2CWrite" || cmd.Command == "Delay" || cmd.Command == "I2CRead" || cmd.Command == "Delay to bootload mode")
                {
                    if (HasDefaultA2BRegisterValue(cmd))
                    {
                        i2cCommands.Commands.Remove(cmd);
                        nCount = i2cCommands.Commands.Count;
                        // After each removal the scan restarts from index 0 with the new count, so
                        // no later index points at a shifted entry. Example: in [A,B,C], removing
                        // B leaves a count of 2, and the scan begins again at A.
                        i = 0;
                    }
                }
            }
        }

        private void RemovePeripheralCommands(ref ROMInfo i2cCommands)
        {
            int nCount = commandInfo.Commands.Count;
            int i = 0;
            while (i < nCount)
            {
                ROMInfo.CommandInfo cmd = commandInfo.Commands[i++];

                // Removing all the commands that are not A2B register commands
                if (cmd.Command == "I2CWrite" || cmd.Command == "Delay" || cmd.Command == "I2CRead" || cmd.Command == "Delay to bootload mode")
                {
                    // Only the four listed command kinds can be removed. Every other command kind
                    // stays in the list whatever its address.
                    if (!IsA2BRegisterCommand(cmd))
                    {
                        i2cCommands.Commands.Remove(cmd);
                        nCount = i2cCommands.Commands.Count;
                        i = 0;
                    }
                }
            }
        }


        private void saveI2ClistAsXMLandHfile(raldaren_a2b_export_properties exportProps)
        {
            string I2C_List_XMLFile = exportProps.sI2CList_XML_file;
            string I2C_List_HFile = exportProps.sI2CList_H_file;
            string I2C_List_Version = exportProps.sI2ClistVersionNumber;

            try
            {
                // Peripheral commands are pruned before default-valued ones. Both steps change
                // commandInfo in place, so the pruned list is what remains in the field
                // afterwards.
                if (false == exportProps.bI2CAddPeriI2Ccmmds)
                    RemovePeripheralCommands(ref commandInfo);

                if (true == exportProps.bI2CModifiedA2BRegOnly)
                    FilterOutDefaultA2BRegisterCommands(ref commandInfo);

                // The generator receives a one-element ArrayList holding the whole command list.
                Communications.ROMGenerate xmlHelper = new Communications.ROMGenerate(new System.Collections.ArrayList() { commandInfo });
                // Saving I2C list as xml file
                if ((I2C_List_XMLFile != "") && (I2C_List_XMLFile.Length > 0))
                    xmlHelper.WriteXmlFile(I2C_List_XMLFile, A2B.NodeProperties.VersionInfo.sGUIVersion, GetProductVersion("A2B"), GetFileVersion("A2B"));

                // Saving I2C list as h file
                if ((I2C_List_HFile != "") && (I2C_List_HFile.Length > 0))
                    saveI2ClistAsHfile1(exportProps, I2C_List_HFile, ref commandInfo);
            }
            catch (System.Exception e1)
            {
                // Any exception from pruning or writing is reported in a message box and not
                // rethrown.
                Show("Failed to save FW File: " + e1.Message);
            }

        }

        private bool IsA2BRegisterCommand(ROMInfo.CommandInfo cmd)
        {
            bool bRetVal = false;
            // Commands with this parameter name count as A2B register commands whatever their
            // address.
            if (cmd.ParamName == "Control Protocol Config for Demeter/Bus Node")
            {
                bRetVal = true;
                return bRetVal;
            }

            // Only commands sent to the master or bus I2C address are checked further. The
            // parameter name with all digits removed must be part of the register name found at
            // the command's address. "ABC12" becomes "ABC" and matches any register name
            // containing "ABC". An empty parameter name never matches.
            if (cmd.I2CAddress == nA2BMasterI2CAddress || cmd.I2CAddress == nA2BBusI2CAddress)
            {
                string sName = RALDAREN_A2B_REG_NAME_ADDRESS.a2b_getRegName((int)cmd.Address);
                string sName1 = "";
                if (cmd.ParamName != "")
                {
                    sName1 = Regex.Replace(cmd.ParamName, "\\d", "");
                }
                if ((sName.Contains(sName1)) && (cmd.ParamName != ""))
                {
                    bRetVal = true;
                }
            }
            return bRetVal;
        }

        private bool HasDefaultA2BRegisterValue(ROMInfo.CommandInfo cmd)
        {
            bool bRetVal = false;
            uint val = 0;
            // Only single-byte data is compared. A ByteLenght of 3 with an AddressWidth of 2
            // passes, while a ByteLenght of 4 with an AddressWidth of 2 returns false at once.
            uint datalength = (uint)(cmd.ByteLenght - cmd.AddressWidth);

            if (cmd.DataWidth > 1 || datalength > 1)
                return bRetVal;

            try
            {
                // Data that cannot be parsed as a hex byte counts as 0, so "1F" gives 31 and
                // unparseable text gives 0. Such text would therefore match a default of 0.
                val = System.Convert.ToByte(cmd.Data, 16);      // Convert the hex data to byte
            }
            catch
            {
                val = 0;
            }

            if (IsA2BRegisterCommand(cmd))
            {
                if (cmd.Command == "I2CWrite")
                {
                    // If the command is an A2B register command, check the command value to the default register value.
                    // If it is the same then we need to filter it.
                    RALDAREN_A2B_NODE_PROPERTIES temp = new RALDAREN_A2B_NODE_PROPERTIES();
                    uint address = (uint)cmd.Address;
                    // The default comes from a freshly constructed properties object. Writes to
                    // address 0x01 are never filtered, even when their value equals the default.
                    uint nRegisterValue = GetRegisterValue(temp, address);
                    if (nRegisterValue == val && address != 0x01)
                        bRetVal = true;
                }
            }
            return bRetVal;
        }

    }
}
