/*
 * Exports the bus graph held by the shared objects to various files, and carries register traffic
 * between this chip object and the hardware channel oDirectCh. The export methods fill parameter
 * objects and hand them to helper utilities; most of them catch any exception, show it in a
 * message box and return false. The interface properties pass each new value on to oDirectCh. The
 * Write and Read overrides tag each package with this chip before forwarding it, or skip the
 * hardware while bLogCommand is set. Peripheral access takes two steps: A2BPeriWritePrep or
 * CPWritePrep first routes the bus to the target node, then A2BPeriWrite sends the package, adding
 * SPI command prefixes when the host interface is SPI.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Analog.BaseLib.IC;
using Analog.BaseLib.Channel;
using ADICtrls;
using A2BAnalyzer;
using Communications;
using Analog;
using Analog.Logging;
using System.Windows.Forms;
using A2B.utility;
using Aga.Controls.Tree;
using A2B.NodeProperties;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using A2B;
using System.IO;
using System.Linq;
using System.Drawing.Design;
using static System.Net.Mime.MediaTypeNames;
using System.Runtime.InteropServices.ComTypes;
using Analog.SStudioScripting;

namespace A2B
{
    public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
    {
        #region ExportNodeConfigNames
        /// <summary>
        /// Writes one tab-separated line per target or node in A2BGraphNodes, as label, ID and
        /// name, with connected-device lines after target and slave rows. The result is true
        /// whenever the method returns; a file or formatting failure surfaces as an exception,
        /// since nothing here catches it.
        /// </summary>
        public bool ExportA2BGraphNodeNames(string sFilename)
        {
            bool status = true;
            // This StreamWriter constructor replaces any existing file, and the using block closes
            // it even if a write throws.
            using (StreamWriter sw = new StreamWriter(sFilename))
            {
                for (int i = 0; i < A2BGraphNodes.Count; i++)
                {
                    if (A2BGraphNodes[i] is ADI_A2B_TARGET_PROPERTIES)
                    {
                        ADI_A2B_TARGET_PROPERTIES targetNodeName = (ADI_A2B_TARGET_PROPERTIES)A2BGraphNodes[i];
                        // Target rows carry 0 in the ID column, giving "Target", 0 and the target
                        // name separated by double tabs.
                        sw.WriteLine("{0}\t\t{1}\t\t{2}", "Target", 0, targetNodeName.sTPName);

                        for (int j = 0; j < targetNodeName.nConnectedToCount; j++)
                        {
                            RALDAREN_A2B_CONNECTED_DEVICE cd = targetNodeName.nConnectedTo[j];
                            sw.WriteLine("{0}\t\t{1}\t\t{2}", "Target_Conn_" + j.ToString(), 0, cd.sDeviceName);
                        }
                    }

                    else if (A2BGraphNodes[i] is ADI_A2B_NODE)
                    {
                        ADI_A2B_NODE nodeName = (ADI_A2B_NODE)A2BGraphNodes[i];
                        // Nodes are split by eType: the master row is written alone, while each
                        // slave row is followed by its connected devices.
                        if (nodeName.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                        {
                            sw.WriteLine("{0}\t\t{1}\t\t{2}", "Master", nodeName.nID, nodeName.NodeName);
                        }
                        else
                        {
                            // Slave labels come from the graph index minus 2, not from nID; a
                            // slave stored at index 4 is written as "Slave_2" and its first device
                            // as "Slave_2_conn_0", both with the slave's nID in the middle column.
                            sw.WriteLine("{0}\t\t{1}\t\t{2}", "Slave_" + (i - 2).ToString(), nodeName.nID, nodeName.NodeName);

                        for (int j = 0; j < nodeName.nConnectedToCount; j++)
                        {
                            RALDAREN_A2B_CONNECTED_DEVICE cd = nodeName.nConnectedTo[j];
                                sw.WriteLine("{0}\t\t{1}\t\t{2}", "Slave_" + (i - 2).ToString() + "_conn_" + j.ToString(), nodeName.nID, cd.sDeviceName);
                        }
                        }
                    }
                }
            }
            return status;
        }
        #endregion ExportNodeConfigNames

        #region ExportConfigData
        /// <summary>
        /// Builds a parameter object for the overload that takes one, using the shared graph, the
        /// given file name and version, and an empty name dictionary, with the super bus-config
        /// option turned off. Returns true only when that overload completes without throwing.
        /// </summary>
        public bool ExportBusConfigCFile(string bcfCFileName, string bcfVersion, bool optimizeForMemory, bool bcfCompressed)
        {
            bool status = false;
            utility.export_busconfig_params BusconfigParam;
            BusconfigParam = new utility.export_busconfig_params();
            BusconfigParam.A2BGraph = ADI_A2B_SharedObjects.A2BGraph;
            BusconfigParam.bCompressionEnable = bcfCompressed;
            // Compression forces memory optimization on, so passing optimizeForMemory false with
            // bcfCompressed true still exports with both flags set.
            if (bcfCompressed)
                optimizeForMemory = true;
            BusconfigParam.bSuperBCFEnable = false;
            BusconfigParam.bOptimizeForMem = optimizeForMemory;
            BusconfigParam.sCFileName = bcfCFileName;
            BusconfigParam.ConfigDataNameArray = new Dictionary<string, string>();
            BusconfigParam.sVersionNum = bcfVersion;
            try
            {
                ExportBusConfigCFile(BusconfigParam);
                status = true;
            }
            catch (Exception ex)
            {
                // The full exception text goes to a modal error box; the caller only sees false.
                SigmaMessageBox.Show(ex.ToString(), "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return status;
        }
        /// <summary>
        /// This function creates daisy chain discovery .dat file depending on current reference design.
        /// </summary>
        public bool ExportBusConfigDatFile(string bcfDatFileName, bool streamInfoEnable)
        {
            // Produces the discovery .dat file in two steps: E2PromWrite fills bitbuffer with the
            // discovery sequence for this chip, then a2b_dumpDat writes that buffer to the file.
            // False means either that E2PromWrite reported failure, in which case no file is
            // written, or that an exception was shown to the user.
            bool status = false;
            try
            {
                ArrayList bitbuffer = new ArrayList();
                // This setting lives on GraphUtility and is not reset here, so it stays as set
                // after the call and also applies to later exports that read it.
                GraphUtility.IsStreamInfotoDatEnabled = streamInfoEnable;
                // Get discovery Sequence from node structure
                if (EEPROMExportUtility.E2PromWrite(true, this, bitbuffer) == true)
                {
                    // to create the file
                    EEPROMExportUtility.a2b_dumpDat(bitbuffer, bcfDatFileName);
                    status = true;
                }
            }
            catch (Exception ex)
            {
                SigmaMessageBox.Show(ex.ToString(), "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return status;
        }
        /// <summary>
        /// Hands the whole XML export to ExportImportUtility with the shared graph, stream info,
        /// tunnel list and the current a2bInterface string, and returns its result. The fixed
        /// arguments false, 0, 0 and -1 are passed as they stand, and whatever comes back through
        /// tDMFiles is dropped when the method ends.
        /// </summary>
        public bool ExportBusConfigXMLFile(string projectName, string bcfXMLFileName, string bcfVersion, bool optimizeForMemory, bool bcfCompressed)
        {
            bool status = false;
            string[] tDMFiles = null;
            try
            {
                status = ExportImportUtility.ExportBusConfigXMLFile(projectName, bcfXMLFileName, bcfVersion, ADI_A2B_SharedObjects.A2BGraph, false, 0, 0, -1, ref tDMFiles, ADI_A2B_SharedObjects.StreamInfo, a2bInterface, ADI_A2B_SharedObjects.tunnelList);
            }
            catch (Exception ex)
            {
                SigmaMessageBox.Show(ex.ToString(), "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return status;
        }

        /// <summary>
        /// Builds export properties for GenerateI2CCommandList with the XML file name, the version
        /// string and the three option flags. Returns true when generation completes without
        /// throwing.
        /// </summary>
        public bool ExportCommandListXMLFile(string cmdListXMLFileName, string sVerion, bool includeModifiedRegister, bool includePeriphConfigData, bool optimizeForMemory)
        {
            bool status = false;
            try
            {
                utility.raldaren_a2b_export_properties adi_a2b_export_prope = new utility.raldaren_a2b_export_properties();
                adi_a2b_export_prope.sI2CList_XML_file = cmdListXMLFileName;
                adi_a2b_export_prope.sI2ClistVersionNumber = sVerion;
                adi_a2b_export_prope.bI2CModifiedA2BRegOnly = includeModifiedRegister;
                adi_a2b_export_prope.bI2CAddPeriI2Ccmmds = includePeriphConfigData;
                adi_a2b_export_prope.bI2COptimizeForMem = optimizeForMemory;

                this.GenerateI2CCommandList(ADI_A2B_SharedObjects.A2BGraph, adi_a2b_export_prope);
                status = true;
            }
            catch (Exception ex)
            {
                SigmaMessageBox.Show(ex.ToString(), "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return status;
        }

        /// <summary>
        /// Same as the XML variant, except that the header file name field is set in place of the
        /// XML one.
        /// </summary>
        public bool ExportCommandListHFile(string cmdListHFileName, string sVerion, bool includeModifiedRegister, bool includePeriphConfigData, bool optimizeForMemory)
        {
            bool status = false;
            try
            {
                utility.raldaren_a2b_export_properties adi_a2b_export_prope = new utility.raldaren_a2b_export_properties();
                adi_a2b_export_prope.sI2CList_H_file = cmdListHFileName;
                adi_a2b_export_prope.sI2ClistVersionNumber = sVerion;
                adi_a2b_export_prope.bI2CModifiedA2BRegOnly = includeModifiedRegister;
                adi_a2b_export_prope.bI2CAddPeriI2Ccmmds = includePeriphConfigData;
                adi_a2b_export_prope.bI2COptimizeForMem = optimizeForMemory;

                this.GenerateI2CCommandList(ADI_A2B_SharedObjects.A2BGraph, adi_a2b_export_prope);
                status = true;
            }
            catch (Exception ex)
            {
                SigmaMessageBox.Show(ex.ToString(), "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return status;
        }
        #endregion

        /// <summary>
        /// Looks up the master node with index 0 in the shared graph, finds its drawing cell in
        /// algorithmarrayCopy by node name, and lets that cell write the config file with an empty
        /// test XML string.
        /// </summary>
        public bool ExportMasterNodeConfigXMLFile(string sNodeConfigXMLName)
        {
            string sTestXML = "";
            bool status = false;
            try
            {
                ADI_A2B_NODE mstrnode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0);
                a2b_master_cell tmpCell = DrawingUtility.GetMstrCell(algorithmarrayCopy, mstrnode.NodeName);
                tmpCell.ExportMasterNodeConfigFile(sNodeConfigXMLName, sTestXML);
                status = true;
            }
            catch (Exception ex)
            {
                SigmaMessageBox.Show(ex.ToString(), "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return status;
        }

        /// <summary>
        /// Same lookup as the master export, but for the slave with the given ID under master 0.
        /// </summary>
        public bool ExportSlaveNodeConfigXMLFile(string sNodeConfigXMLName, ushort nSlaveNodeId)
        {
            string sTestXML = "";
            bool status = false;
            try
            {
                ADI_A2B_NODE mstrnode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0);
                // An ID past the last slave is clamped to the last one: with 3 slaves connected
                // and nSlaveNodeId 5, 3 < 6 holds, so slave 2 is exported.
                if (mstrnode.nNumSlaveNodesContdToMaster < (nSlaveNodeId + 1))
                {
                    nSlaveNodeId = (ushort)(mstrnode.nNumSlaveNodesContdToMaster - 1);
                }
                ADI_A2B_NODE node = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, nSlaveNodeId);
                a2b_slave_cell sinfoCell = DrawingUtility.GetSlvCell(algorithmarrayCopy, node.NodeName);
                sinfoCell.ExportSlaveNodeConfigFile(sNodeConfigXMLName, sTestXML);
                status = true;
            }
            catch (Exception ex)
            {
                SigmaMessageBox.Show(ex.ToString(), "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return status;
        }

        /// <summary>
        /// Other methods compare this string with "SPI" and with the I2C enum name to choose how
        /// peripherals are reached. Setting it also passes the value to oDirectCh when that channel
        /// exists.
        /// </summary>
        public string a2bInterface
        {
            get
            {
                return _a2binterface;
            }
            set
            {
                _a2binterface = value;
                if (oDirectCh != null)
                {
                    oDirectCh.setHardwareInterface(value);
                }
            }
        }

        /// <summary>
        /// Sends the same hardware interface setting to oDirectCh as a2bInterface does, so
        /// whichever of the two was assigned last is the value the channel last received. The
        /// peripheral helpers below assign it before each transfer.
        /// </summary>
        public string currentInterface
        {
            get
            {
                return _currentInterface;
            }
            set
            {
                _currentInterface = value;
                if (oDirectCh != null)
                {
                    oDirectCh.setHardwareInterface(value);
                }
            }
        }

        /// <summary>
        /// Keeps the IC type locally and passes it on to oDirectCh when the channel exists.
        /// </summary>
        public RALDAREN_A2B_IC_TYPE currentICType
        {
            get
            {
                return _currentICType;
            }
            set
            {
                _currentICType = value;
                if (oDirectCh != null)
                {
                    oDirectCh.setICType(value);
                }
            }
        }

        /// <summary>
        /// Returns USBi when A2BGraphNodes holds no target properties node. Only the first target
        /// node counts: with a PC_UNIFIED processor ID the answer is MEM_TRANSFER whatever that
        /// node holds, otherwise it is the node's eCommInterface.
        /// </summary>
        public RALDAREN_A2B_TARGET_COMM_INTERFACE GetCommunicationInfo()
        {
            ADI_A2B_TARGET_PROPERTIES targetProperties = null;
            RALDAREN_A2B_TARGET_COMM_INTERFACE commInterface = RALDAREN_A2B_TARGET_COMM_INTERFACE.USBi;
            for (int i = 0; i < A2BGraphNodes.Count; i++)
            {
                if (A2BGraphNodes[i] is ADI_A2B_TARGET_PROPERTIES)
                {
                    targetProperties = (ADI_A2B_TARGET_PROPERTIES)ADI_A2B_SharedObjects.A2BGraph[i];
                    if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED)
                    {
                        commInterface = RALDAREN_A2B_TARGET_COMM_INTERFACE.MEM_TRANSFER;
                        break;
                    }
                    commInterface = targetProperties.eCommInterface;
                    break;
                }
            }
            return commInterface;
        }

        /// <summary>
        /// In logging mode nothing is sent and true is returned; otherwise the package is tagged
        /// with this chip and the result comes from oDirectCh.
        /// </summary>
        public override bool Write(Package pack, bool forceAllowCommunication)
        {
            if (!bLogCommand)
            {
                pack.chip = this;
                return oDirectCh.Write(pack);
            }
            return true;
        }

        /// <summary>
        /// Applies the flag to oDirectCh, which must already exist, and also to the current channel
        /// when that channel is a USBA2BInterface.
        /// </summary>
        public void EnableUsbiWorkaround(bool bEnable)
        {
            oDirectCh.EnableUsbiWorkaround(bEnable);
            if (_channel != null && _channel is USBA2BInterface)
            {
                (_channel as USBA2BInterface)._usbiFixEnable = bEnable;
            }
        }

        public bool CheckForUsbiWorkaround()
        {
            return oDirectCh.CheckForUsbiWorkaround();
        }

        /// <summary>
        /// Tags every package before handing the whole array to oDirectCh in one call; in logging
        /// mode the array is left untouched and true is returned.
        /// </summary>
        public override bool Write(Package[] packs, bool forceAllowCommunication)
        {
            if (!bLogCommand)
            {
                foreach (Package pack in packs)
                {
                    pack.chip = this;
                }
                return oDirectCh.Write(packs);
            }
            return true;
        }

        /// <summary>
        /// Returns null in logging mode, so callers must handle a null result.
        /// </summary>
        public PackageReturn Read(Package pack)
        {
            if (!bLogCommand)
            {
                pack.chip = this;
                return oDirectCh.Read(pack);
            }
            return null;
        }

        /// <summary>
        /// Unlike Read, this always goes to the hardware whatever bLogCommand holds, and passes
        /// bUpdateCapture through.
        /// </summary>
        public PackageReturn read(Package pack, bool bUpdateCapture)
        {
            pack.chip = this;
            return oDirectCh.Read(pack, bUpdateCapture);
        }

        /// <summary>
        /// The order is fixed: the chip callback receives the package's current values first, then
        /// the read runs, and the result goes to the package sender through DataReady. The sender
        /// must implement IReadCallback, otherwise the as cast yields null and the call throws. In
        /// logging mode DataReady receives null.
        /// </summary>
        public override bool Read(Package pack, bool forceAllowCommunication)
        {
            pack.ChipCallback(pack.values, 0, 0);
            PackageReturn readResult = Read(pack);
            pack.chip = this;
            (pack.GetSender() as IReadCallback).DataReady(readResult);
            return true;
        }

        #region ADI_A2B_WORKAROUND
        /// <summary>
        /// Prepares a write to a node and returns its bus address in write form, the 7-bit address
        /// shifted left by one, with stat reporting success. With an SPI host interface nothing is
        /// prepared and 0 is returned with stat true.
        /// </summary>
        public uint slaveWritePrep(ADI_A2B_NODE lclNode, ref bool stat)
        {
            ushort A2Baddr = 0;
            string sLclNode = getNodeNameFromID(lclNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            string sRmtNode = getNodeNameFromID(lclNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

            if (a2bInterface == "SPI")
            {
                stat = true;
                return A2Baddr;
            }
            if (lclNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                A2Baddr = (ushort)(SetMasterAddressForDiscovery(ref lclNode, ADI_A2B_SharedObjects.A2BGraph, this) << 1);
                stat = true;
            }
            else
            {
                int nConnectedIndex = lclNode.nID;
                Package packWrite;
                // The high byte of nID selects the master that owns this slave; a slave with nID
                // 0x0102 belongs to the master keyed 0x0100.
                int mstrIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(ADI_A2B_SharedObjects.A2BGraph, (ushort)(lclNode.nID & 0xFF00));
                ADI_A2B_NODE mstrNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[mstrIndex];
                // When the master's nA2BSrcNodeID is 0xFF, the slave is selected by writing its
                // number into register 0x01 of the master, and stat then follows that write's
                // result.
                if (mstrNode.nA2BSrcNodeID == 0xFF)
                {
                    stat = true;
                    // The returned value is the bus I2C address in write form; 0x69 becomes 0xD2.
                    A2Baddr = (ushort)(lclNode.oProperties.nBusI2CAddress << 1);
                    packWrite = new Package(this, this, null);
                    packWrite.deviceAddress = lclNode.oProperties.nMasterI2CAddress << 1;
                    packWrite.RegisterByteLength = 1;
                    packWrite.address = 0x01;//Chipid Reg
                    packWrite.parameterName = "do_discover_slave_" + sLclNode + "_complete";
                    packWrite.mode = 0;
                    packWrite.values = new byte[1];
                    // Only the low byte of nID is written; for nID 0x0102 the value is 0x02.
                    packWrite.values[0] = (byte)(lclNode.nID & 0xFF);
                    stat = base.Write(packWrite);
                }
                else
                {
                    // Otherwise addressing is delegated to SetSlaveAddressForDiscovery, and its
                    // result is shifted the same way.
                    A2Baddr = (ushort)(SetSlaveAddressForDiscovery(ref lclNode, ADI_A2B_SharedObjects.A2BGraph, this) << 1);
                    stat = true;
                }
            }

            return A2Baddr;
        }

        /// <summary>
        /// Routes the bus so that a later A2BPeriWrite reaches a peripheral behind pNode, and
        /// returns the address to use in I2Caddr where it applies. The branch depends on
        /// a2bInterface and the device interface; combinations not handled below return true and
        /// leave I2Caddr unchanged.
        /// </summary>
        public bool A2BPeriWritePrep(ADI_A2B_NODE pNode, RALDAREN_A2B_CONNECTED_DEVICE peridev, ref uint I2Caddr, uint nConnectedNodeID)
        {
            string sMstrNode = "";
            string sSlvNode = "";
            if (pNode != null)
            {
                sMstrNode = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                sSlvNode = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
            }
            ushort Address = 0;
            ushort Addr;
            Package packWrite = new Package(this, this, null);
            ushort SlaveAddress;
            bool stat = true;

            if (nConnectedNodeID == 255)
            {
                // For 0xFF send commands to/from target to the first node on the chain
                currentInterface = peridev.ePeriDevInterface.ToString();
                // Target-attached devices need no node routing; only the device address is
                // shifted, so 0x50 becomes 0xA0.
                I2Caddr = (uint)peridev.nI2CAddress << 1;
                return true;
            }


            //if this condition is "I2C TARGET", inordertoopt, after discover, write data to Peri device
            if (a2bInterface == RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C.ToString() && peridev.ePeriDevInterface == RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C)
            {
                // Over I2C to an I2C device, three register writes run in this order: the node ID
                // into master register 0x01, the peripheral address into slave register 0x00, then
                // nID with 0x20 set into master register 0x01 again. A failed write returns false
                // at once, and the later writes are not sent.
                currentInterface = a2bInterface;
                Address = SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this);
                packWrite.deviceAddress = (Address << 1);
                packWrite.RegisterByteLength = 1;
                packWrite.values = new byte[1];
                // The cast keeps only the low byte of nID.
                packWrite.values[0] = (byte)pNode.nID;
                packWrite.address = 0x01;//Addr2 with donodecheck i.e Chipid Reg
                packWrite.parameterName = "do_discover_slave_" + sMstrNode + "_complete";
                packWrite.mode = 0;
                // In logging mode the write is recorded, not sent, with "1_02" put before the
                // parameter name for master writes and "1_01" for the slave write.
                if (bLogCommand)
                {
                    packWrite.parameterName = "1_" + "02" + packWrite.parameterName;
                    commandInfo.AddCommand("Write", packWrite, 1, sMstrNode, peridev.ePeriDevInterface.ToString());
                }
                else
                {
                    stat = base.Write(packWrite);
                    if (stat != true)
                        return stat;
                }



                //Default chipid is updated
                Addr = SetSlaveAddressForDiscovery(ref pNode, A2BGraphNodes, this);
                // Addr is kept because the final I2Caddr is derived from it after the master is
                // updated again.
                packWrite.deviceAddress = (ushort)(Addr << 1);
                packWrite.RegisterByteLength = 1;
                packWrite.values = new byte[1];
                packWrite.values[0] = (byte)peridev.nI2CAddress;
                packWrite.address = 0x00;
                packWrite.parameterName = "donodecheck" + "_" + sSlvNode + "_complete";
                packWrite.mode = 0;
                if (bLogCommand)
                {
                    packWrite.parameterName = "1_" + "01" + packWrite.parameterName;
                    commandInfo.AddCommand("Write", packWrite, 1, sSlvNode, peridev.ePeriDevInterface.ToString());
                }
                else
                {
                    stat = base.Write(packWrite);
                    if (stat != true)
                        return stat;
                }
                if (stat == true)
                {
                    // Sets bit 0x20 on nID; for node 3 the byte written is 0x23.
                    SlaveAddress = (ushort)((pNode.nID) | 0x20);

                    //Master Updated 
                    Address = SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this);
                    packWrite.deviceAddress = (Address << 1);
                    packWrite.RegisterByteLength = 1;
                    packWrite.values = new byte[1];
                    packWrite.values[0] = (byte)SlaveAddress;
                    packWrite.address = 0x01; //Reg number
                    packWrite.parameterName = "do_discover_slave_" + sMstrNode + "_" + "complete";
                    packWrite.mode = 0;
                    if (bLogCommand)
                    {
                        packWrite.parameterName = "1_" + "02" + packWrite.parameterName;
                        commandInfo.AddCommand("Write", packWrite, 1, sMstrNode, peridev.ePeriDevInterface.ToString());
                    }
                    else
                    {
                        stat = base.Write(packWrite);
                        if (stat != true)
                            return stat;
                    }
                }

                // The slave address from discovery is returned in write form, not the peripheral
                // address; 0x68 would become 0xD0.
                I2Caddr = (uint)Addr << 1;
            }
            else if (a2bInterface == "SPI" && peridev.ePeriDevInterface == RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C)
            {
                currentInterface = a2bInterface;
                // Over SPI one write is enough: the peripheral's address goes into register 0x00
                // of the slave. I2Caddr is left as the caller passed it.
                stat = A2BWriteSPI(RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, pNode.nID, 0x00, (byte)peridev.nI2CAddress, "donodecheck" + "_" + sSlvNode + "_complete", sSlvNode);
                return stat;
            }
            return stat;
        }

        /// <summary>
        /// to set Def Chipid, when A2BInterface is "SPI" && PeriDevice Interface is I2C
        /// </summary>
        public bool CPWritePrep(ADI_A2B_NODE pNode, ref uint I2Caddr, uint nConnectedNodeID)
        {
            string sMstrNode = "";
            string sSlvNode = "";
            Package packWrite = new Package(this, this, null);
            bool stat = true;
            if (pNode != null)
            {
                sMstrNode = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                sSlvNode = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
            }
            // For 255 the address is only shifted in place, so 0x50 becomes 0xA0, and nothing is
            // written.
            if (nConnectedNodeID == 255)
            {
                // For 0xFF send commands to/from target to the first node on the chain
                I2Caddr = I2Caddr << 1;
                return true;
            }

            currentInterface = a2bInterface;
            stat = A2BWriteSPI(RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, pNode.nID, 0x00, (byte)I2Caddr, "donodecheck" + "_" + sSlvNode + "_complete", sSlvNode);

            return stat;
        }
        /// <summary>
        /// Writes a package to a peripheral device connected to a node.
        /// </summary>
        public bool A2BPeriWrite(Package packWrite, RALDAREN_A2B_PERI_DEVICE_INTERFACE ePeriDevInterface, uint nConnectedNodeID, byte SS = 0, RALDAREN_A2B_PERI_PRM_MODE prmMode = RALDAREN_A2B_PERI_PRM_MODE.ATOMIC, a2bOpOverride overrideSettings = null)
        {
            // Sends a package after routing, adding SPI command bytes when the host interface is
            // SPI. Logging settings come from overrideSettings, which defaults to this chip's
            // bLogCommand and commandInfo, but only the SPI host to I2C device branch reads them.
            // Combinations not handled below return true without writing.
            bool stat = true;

            if (overrideSettings == null)
            {
                overrideSettings = new a2bOpOverride(bLogCommand, commandInfo);
            }

            // Target-attached devices get the package unchanged, without any logging check.
            if (nConnectedNodeID == 255)
            {
                stat = base.Write(packWrite);
                return stat;
            }

            // Over I2C with I2C, the caller has already set the addresses in A2BPeriWritePrep, so
            // the package is written unchanged.
            if (a2bInterface == RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C.ToString() && ePeriDevInterface == RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C)
            {
                currentInterface = a2bInterface;
                stat = base.Write(packWrite);
                return stat;
            }

            if (a2bInterface == "SPI" && ePeriDevInterface == RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C)
            {
                currentInterface = a2bInterface;
                // The command prefix is 0x700 combined with the low byte of the node ID, so node 3
                // gives 0x703, sent as a 2-byte command.
                uint theCmd = 0x700u | (nConnectedNodeID & 0xFFu);
                packWrite.spiCmd = theCmd;
                packWrite.spiCmdWidth = 2;
                if (!overrideSettings.bLogCmd)
                {
                    stat = base.Write(packWrite);
                }
                else
                {
                    // In logging mode the package, with its SPI command already set, is recorded
                    // under "Slave" and "SPI" instead of being sent.
                    overrideSettings.cmdInfo.AddCommand("Write", packWrite, 1, "Slave", "SPI");
                }
                return stat;
            }

            if (a2bInterface == "SPI" && ePeriDevInterface == RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI)
            {
                currentInterface = a2bInterface;
                uint theCmd = 0;

                // The frame ID holds the low 4 bits of the node ID and SS in bits 6 and 7, so node
                // 2 with SS 1 gives 0x42.
                byte nFrameID = (byte)(((byte)nConnectedNodeID & (byte)0xF) | (SS << 6));
                // The slot size is the total byte count minus one; 1 register byte and 4 values
                // give 4.
                byte nSlotSize = (byte)(((byte)packWrite.RegisterByteLength + (byte)packWrite.values.Length) - 1);

                if (prmMode == RALDAREN_A2B_PERI_PRM_MODE.ATOMIC)
                {
                    theCmd = 0xC00u | nFrameID;
                    // Each mode shifts its prefix above the command bytes already in spiCmd, by 8
                    // bits per existing byte, and widens spiCmdWidth to match. ATOMIC adds 2
                    // bytes: with frame 0x42 and an empty command, spiCmd becomes 0xC42 with width
                    // 2.
                    packWrite.spiCmd = (uint)((uint)theCmd << (int)(8 * packWrite.spiCmdWidth)) | ((uint)packWrite.spiCmd);
                    packWrite.spiCmdWidth = (2 + packWrite.spiCmdWidth);
                }
                else if (prmMode == RALDAREN_A2B_PERI_PRM_MODE.BULK)
                {
                    // The bulk and full-duplex command modes add 3 bytes of mode, frame ID and
                    // slot size; frame 0x42 with slot size 4 gives 0x064204 in BULK mode.
                    theCmd = (uint)((0x6 << 16) | (nFrameID << 8) | (nSlotSize));
                    packWrite.spiCmd = (uint)((uint)theCmd << (int)(8 * packWrite.spiCmdWidth)) | ((uint)packWrite.spiCmd);
                    packWrite.spiCmdWidth = (3 + packWrite.spiCmdWidth);
                }
                else if (prmMode == RALDAREN_A2B_PERI_PRM_MODE.BULK_EXTENDED)
                {
                    theCmd = (uint)((0xF << 16) | (nFrameID << 8) | (nSlotSize));
                    packWrite.spiCmd = (uint)((uint)theCmd << (int)(8 * packWrite.spiCmdWidth)) | ((uint)packWrite.spiCmd);
                    packWrite.spiCmdWidth = (3 + packWrite.spiCmdWidth);
                }
                else if (prmMode == RALDAREN_A2B_PERI_PRM_MODE.FULL_DUPLEX_CMD)
                {
                    theCmd = (uint)((0x9 << 16) | (nFrameID << 8) | (nSlotSize));
                    packWrite.spiCmd = (uint)((uint)theCmd << (int)(8 * packWrite.spiCmdWidth)) | ((uint)packWrite.spiCmd);
                    packWrite.spiCmdWidth = (3 + packWrite.spiCmdWidth);
                }
                else if (prmMode == RALDAREN_A2B_PERI_PRM_MODE.FULL_DUPLEX_CMD_EXTENDED)
                {
                    theCmd = (uint)((0xE << 16) | (nFrameID << 8) | (nSlotSize));
                    packWrite.spiCmd = (uint)((uint)theCmd << (int)(8 * packWrite.spiCmdWidth)) | ((uint)packWrite.spiCmd);
                    packWrite.spiCmdWidth = (3 + packWrite.spiCmdWidth);
                }
                else if (prmMode == RALDAREN_A2B_PERI_PRM_MODE.FULL_DUPLEX_REG)
                {
                    // This mode clears the SPI command, sets deviceAddress to 3 and returns false
                    // without writing anything.
                    packWrite.spiCmd = 0x0000;
                    packWrite.spiCmdWidth = 0;
                    packWrite.deviceAddress = 3;
                    stat = false;
                    return stat;
                }
                // This branch writes through base.Write without reading overrideSettings.
                stat = base.Write(packWrite);
            }
            return stat;
        }

        #endregion ADI_A2B_WORKAROUND
    }
}
