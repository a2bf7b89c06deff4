/*
 * Implements the I2C and SPI callbacks through which the A2B stack reaches this chip object: raw
 * byte buffers arrive as IntPtr, are copied into managed arrays and turned into Package objects.
 * When bLogCommand is set, writes are only recorded in commandInfo, and many reads are answered
 * from the shared A2BGraph node properties and the ReadyforDiscovery and ReadyForMasterRunningInt
 * flags. Otherwise each package goes to the device through base.Write, Read or read. Instance
 * fields carry state from one call to the next: MMRpage picks the register-name page for later
 * writes, CurrentSlaveNodeID picks the slave node used for names and synthesized reads, and a
 * logged write to REG_ICS_POLLING_CTL arms a flag that later status reads report and clear. The
 * init, open, close and shutdown hooks do no work and return fixed values.
 */
using Analog.BaseLib.IC;
using Analog.SStudioScripting;
using System;

namespace A2B
{
    public partial class AD2410 :BaseIC, IProgramableIC, IA2BScripted
    {
        #region A2bpal APIs
#pragma warning disable CS3001
#pragma warning disable CS3002
#pragma warning disable CS3003

        /// <summary>
        /// A2B PAL API to be called from A2B PAL , PrepalCustomNodeconfig API implementation.
        /// </summary>
        public UInt32 pal_PreCustomNodeconfig(int nNodeID)
        {

            // The status is the OK constant from the start, and the called shell API's result is
            // never looked at, so this method returns OK on every path.
            uint nRetStatus = (uint)NodeProperties.ADI_A2B_STATUS.ADI_A2B_STATUS_OK;
            // -1 selects the master, which is passed on with node ID 0. Any other value is cast to
            // UInt32 as a slave ID, so a negative value other than -1 wraps; for example, -2
            // becomes 4294967294.
            if (nNodeID == -1)
            {
                /**Call Pre Node Discovery Shell API with node type as Master*/ 
                AfterNodeDiscoveryBeforePeripheralConfigXML(NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0);
                return nRetStatus;
            }
            else
            {
                /**Call Pre Node Discovery Shell API with node type as slave and provide the nodeID */
                AfterNodeDiscoveryBeforePeripheralConfigXML(NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, (UInt32)nNodeID);
                return nRetStatus;
            }
        }

        /// <summary>
        /// A2B PAL API to be called from A2B PAL , PostCustomNodeconfig API implementation.
        /// </summary>
        public UInt32 pal_PostCustomNodeconfig(int nNodeID)
        {
            // This works the same way as pal_PreCustomNodeconfig: -1 means the master with ID 0,
            // any other value is a slave ID, and the result is always OK. The difference is that
            // it calls the after-peripheral-config hook.
            uint nRetStatus = (uint)NodeProperties.ADI_A2B_STATUS.ADI_A2B_STATUS_OK;
            if (nNodeID == -1)
            {
                /**Call Post Node Discovery Shell API with node type as Master*/ 
                AfterNodeDiscoveryAfterPeripheralConfigXML(NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0);
                return nRetStatus;
            }
            else
            {
                /**Call Post Node Discovery Shell API with node type as slave and provide the node ID */
                AfterNodeDiscoveryAfterPeripheralConfigXML(NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, (UInt32)nNodeID);

                return nRetStatus;
            }
        }

        /// <summary>
        /// Nothing needs setting up, so it reports OK and the caller can go on.
        /// </summary>
        public UInt32 pal_I2cInitFunc(NodeProperties.a2b_Ecb ecb)
        {
            return (uint)NodeProperties.ADI_A2B_STATUS.ADI_A2B_STATUS_OK;
        }

        /// <summary>
        /// Returns the fixed value 1 rather than a status constant. None of the read and write
        /// methods here ever read their hnd argument.
        /// </summary>
        public UInt32 pal_I2cOpenFunc(NodeProperties.a2b_I2cAddrFmt fmt, NodeProperties.a2b_I2cBusSpeed speed, NodeProperties.a2b_Ecb ecb)
        {
            return 1;
        }

        /// <summary>
        /// There is nothing to release, so it reports OK.
        /// </summary>
        public UInt32 pal_I2cCloseFunc(IntPtr hnd)
        {
            return (uint)NodeProperties.ADI_A2B_STATUS.ADI_A2B_STATUS_OK;
        }

        /// <summary>
        /// The caller's first byte or bytes are the register address and the rest are data.
        /// CheckCP's result picks between two paths: the one-byte-address path that tracks MMRpage
        /// and the slave ID, and the two-byte-address path in the else branch.
        /// </summary>
        public UInt32 pal_i2cWrite(IntPtr hnd, UInt16 addr, UInt16 nWrite, IntPtr wBuf)
        {
            bool commandPassed = true;
            bool bSlave = false;
            String sNodeName = "";

            // nWrite bytes are copied from the native buffer. Later the values array gets nWrite -
            // 1 or nWrite - 2 elements, so the caller must pass at least one byte, or two on the
            // two-byte-address path, or the allocation throws.
            byte[] kbuf = new byte[nWrite];
            System.Runtime.InteropServices.Marshal.Copy(wBuf, kbuf, 0, nWrite);
			
            bool showNode = true;
            // A false result means a one-byte register address; true sends the write to the
            // two-byte-address branch below.
            bool cpLoad = CheckCP(addr, nWrite, kbuf);
            Package pack = new Package(this, this, null);
            if (cpLoad == false)
            {
                // addr is shifted left one bit to form the device address, so bit 0 is clear. For
                // example, 0x68 becomes 0xD0; the UInt16 cast drops the top bit, so 0xFFFF becomes
                // 0xFFFE.
                pack.deviceAddress = (UInt16)(addr << 1);
                pack.RegisterByteLength = 1;
                pack.values = new byte[nWrite - 1];
                pack.address = kbuf[0];
                // The name lookup key puts MMRpage in the high byte and the register byte in the
                // low byte. For example, page 1 with register 0x20 looks up 0x120.
                pack.parameterName = NodeProperties.RALDAREN_A2B_REG_NAME_ADDRESS.a2b_getRegName((MMRpage << 8) | (int)pack.address);
                // A write to the mailbox control register sets MMRpage from bit 0 of its first
                // data byte. The name for this write was already looked up, so the new page only
                // affects later writes.
                if (pack.parameterName.Contains("REG_MMR_MBOX_CTL"))
                {
                    if ((kbuf[1] & 0x1) == 0x1)
                    {
                        MMRpage = 1;
                    }
                    else
                    {
                        MMRpage = 0;
                    }
                }
                // Every byte after the register address becomes a value, in order.
                for (int i = 1; i < nWrite; i++)
                {
                    pack.values[i - 1] = kbuf[i];
                }
                pack.mode = 0;
                // A write to SDR_CONTROL keeps only the low four bits of its first value as
                // CurrentSlaveNodeID; for example, 0x83 gives node 3. Later slave names and the
                // synthesized reads in pal_i2cWriteRead use this ID.
                if (pack.parameterName == "SDR_CONTROL")
                {
                    CurrentSlaveNodeID = pack.values[0] & 0x0F;
                }


                // An odd addr makes this a slave access and an even addr a master access. This
                // flag only picks which node name is shown.
                if ((addr & 1) != 0) // inverse operation for SPI
                {
                    bSlave = true;
                }

                // Both names are looked up on every call, and nodeName then takes one of them
                // based on bSlave.
                String masterNodeName = getNodeNameFromID((UInt16)0, NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                String slaveNodeName = getNodeNameFromID((UInt16)CurrentSlaveNodeID, NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
                String nodeName = !bSlave ? masterNodeName : slaveNodeName;
                if (bLogCommand == true)
                {
                    // addr 0xFFFF is logged as a BROADCAST write under the master name. It also
                    // skips the polling-control check below.
                    if (addr == 0xFFFF)
                    {
                        nodeName = masterNodeName;
                        showNode = false;
                    }
                    if (showNode == true)
                    {
                        // Only a logged, non-broadcast write can arm ReadyforDiscovery here. That
                        // flag is reported by reads of byte 0x16 and cleared by a read of byte
                        // 0x17 in the write-read methods.
                        commandInfo.AddCommand("Write", pack, 1, nodeName, currentInterface);
                        if (pack.parameterName == "REG_ICS_POLLING_CTL")
                        {
                            ReadyforDiscovery = 1;
                        }
                    }
                    else
                    {
                        pack.parameterName = "BROADCAST";
                        commandInfo.AddCommand("Write", pack, 1, nodeName, currentInterface);
                    }
                }
                else
                {
                    // On the hardware path the node name is added to the parameter name. The write
                    // is sent once and retried once, and commandPassed holds the result of the
                    // last attempt.
                    pack.parameterName = pack.parameterName + " [" + nodeName + "]";
                    commandPassed = base.Write(pack);
                    if (commandPassed == false)
                    {
                        commandPassed = base.Write(pack); // Try again
                    }
                }
            }
            else
            {
                // The two-byte address is built big-endian; for example, kbuf 0x12 0x34 gives
                // 0x1234. Data starts at the third byte, and the name comes from the separate CP
                // table with no MMRpage or slave tracking.
                pack.deviceAddress = (UInt16)(addr << 1);
                pack.RegisterByteLength = 2;
                pack.values = new byte[nWrite - 2];
                pack.address = (UInt32)(kbuf[0] << 8 | kbuf[1]);
                pack.parameterName = NodeProperties.RALDAREN_A2B_CPREG_NAME_ADDRESS.CPa2b_getRegName((int)pack.address);
                for (int i = 2; i < nWrite; i++)
                {
                    pack.values[i - 2] = kbuf[i];
                }

                if (bLogCommand == true)
                {
                    // A CP write is logged with an empty node name and the fixed interface label
                    // CP_I2C, not currentInterface.
                    commandInfo.AddCommand("Write", pack, 1, sNodeName, "CP_I2C");
                }
                else
                {
                    commandPassed = base.Write(pack);
                    if (commandPassed == false)
                    {
                        commandPassed = base.Write(pack); // Try again
                    }
                }
            }
            pack.mode = 0;
            // 0xFF is returned only when both hardware attempts fail. The logging path never
            // changes commandPassed, so it always returns OK.
            if (commandPassed == false)
            {
                return 0xFF;
            }
            return (uint)NodeProperties.ADI_A2B_STATUS.ADI_A2B_STATUS_OK;
        }

       

        /// <summary>
        /// Every write byte becomes part of the register address and the device is then read for
        /// nRead bytes. In logging mode the answer is made up from stored node data; otherwise the
        /// device is actually read.
        /// </summary>
        public UInt32 pal_i2cWriteRead(IntPtr hnd, UInt16 addr, UInt16 nWrite, IntPtr wBuf, UInt16 nRead, IntPtr rBuf)
        {
            UInt32 nRetStatus = (uint)NodeProperties.ADI_A2B_STATUS.ADI_A2B_STATUS_OK;
            bool bSlave = false;
            
            byte[] kbuf = new byte[nWrite];
            System.Runtime.InteropServices.Marshal.Copy(wBuf, kbuf, 0, nWrite);

            Package pack = new Package(this, this, null);
            pack.deviceAddress = (UInt16)(addr << 1);
            // The register length is nWrite. The address accumulates big-endian: for example, one
            // byte 0x17 gives address 0x17, and 0x01 0x20 gives 0x120.
            pack.RegisterByteLength = nWrite;
            for (int i = 0; i < nWrite; i++)
            {
                // Because this is a 32-bit shift-and-OR, bytes beyond the fourth push the earliest
                // ones out of the address.
                pack.address = (UInt32)(((UInt32)(pack.address)) << 8 | (kbuf[i]));
            }
            pack.values = new byte[nRead];
            // The read's name lookup uses the raw address without the MMRpage offset that writes
            // apply.
            pack.parameterName = NodeProperties.RALDAREN_A2B_REG_NAME_ADDRESS.a2b_getRegName((int)pack.address);
            // The slave node is picked from CurrentSlaveNodeID before branching, so the
            // synthesized reads describe whichever slave was set by the last SDR_CONTROL write or
            // SPI command.
            int i_slaveNodeIndex = NodeProperties.GraphUtility.raldaren_a2b_getSlaveNodeIndex(NodeProperties.ADI_A2B_SharedObjects.A2BGraph, (UInt16)CurrentSlaveNodeID);
            NodeProperties.ADI_A2B_NODE SlaveNode = (NodeProperties.ADI_A2B_NODE)NodeProperties.ADI_A2B_SharedObjects.A2BGraph[i_slaveNodeIndex];

            String masterNodeName = getNodeNameFromID((UInt16)0, NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            String slaveNodeName = getNodeNameFromID((UInt16)CurrentSlaveNodeID, NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);


            if ((addr & 1) != 0) // inverse operation for SPI
            {
                bSlave = true;
            }
            String nodeName;
            if (!bSlave)
            {
                nodeName = masterNodeName;
            }
            else
            {
                nodeName = slaveNodeName;
            }
            // In logging mode no device is accessed. Only the register and length pairs listed
            // below fill rBuf; any other combination leaves rBuf untouched and still returns OK.
            if (bLogCommand == true)
            {
                // For an even addr, the node properties come from the master instead of the slave
                // chosen above.
                if ((addr & 1) == 0)
                {
                    int i_masterNodeIndex = NodeProperties.GraphUtility.raldaren_a2b_getMasterNodeIndex(NodeProperties.ADI_A2B_SharedObjects.A2BGraph, 0);
                    SlaveNode = (NodeProperties.ADI_A2B_NODE)NodeProperties.ADI_A2B_SharedObjects.A2BGraph[i_masterNodeIndex];
                }

                // For byte 0x16 with one byte, the reply is 0x80 while either ready flag is set.
                // Neither flag is cleared here, and this read is not added to the command log.
                if (kbuf[0] == (byte)0x16 && nRead == 1)
                {
                    if ((ReadyForMasterRunningInt == 1) || (ReadyforDiscovery == 1))
                    {
                        pack.values[0] = (byte)0x80;
                    }
                    else
                    {
                        pack.values[0] = (byte)0x00;
                    }
                    System.Runtime.InteropServices.Marshal.Copy(pack.values, 0, rBuf, nRead);
                }

                else if (kbuf[0] == (byte)0x17 && nRead == 1)
                {
                    // Each read of byte 0x17 consumes one flag, master-running first. With both
                    // flags set, the first read returns 0xFF, the second 0x18 and the third 0x00.
                    if (ReadyForMasterRunningInt == 1)
                    {
                        pack.values[0] = (byte)0xFF;
                        ReadyForMasterRunningInt = 0;
                    }
                    else if (ReadyforDiscovery == 1)
                    {
                        pack.values[0] = (byte)0x18;
                        ReadyforDiscovery = 0;
                    }
                    else
                    {
                        pack.values[0] = (byte)0x00;
                    }
                    System.Runtime.InteropServices.Marshal.Copy(pack.values, 0, rBuf, nRead);
                }

                else if (kbuf[0] == (byte)0x02 && nRead == 2)
                { 
                    // Reads starting at byte 0x02 return the node's ID fields in the order vendor,
                    // product, version, capability, cut to nRead. Each field is truncated to a
                    // byte.
                    pack.values[0] = (byte)SlaveNode.oProperties.nIDRegister.nREG_A2B_VENDOR;
                    pack.values[1] = (byte)SlaveNode.oProperties.nIDRegister.nREG_A2B_PRODUCT;
                    System.Runtime.InteropServices.Marshal.Copy(pack.values, 0, rBuf, nRead);
                    commandInfo.AddCommand("Read", pack, 1, nodeName, currentInterface);
                }
                else if (kbuf[0] == (byte)0x02 && nRead == 3)
                { 
                    pack.values[0] = (byte)SlaveNode.oProperties.nIDRegister.nREG_A2B_VENDOR;
                    pack.values[1] = (byte)SlaveNode.oProperties.nIDRegister.nREG_A2B_PRODUCT;
                    pack.values[2] = (byte)SlaveNode.oProperties.nIDRegister.nREG_A2B_VERSION;
                    System.Runtime.InteropServices.Marshal.Copy(pack.values, 0, rBuf, nRead);
                    commandInfo.AddCommand("Read", pack, 1, nodeName, currentInterface);
                }
                else if (kbuf[0] == (byte)0x02 && nRead == 4)
                {                    
                    pack.values[0] = (byte)SlaveNode.oProperties.nIDRegister.nREG_A2B_VENDOR;
                    pack.values[1] = (byte)SlaveNode.oProperties.nIDRegister.nREG_A2B_PRODUCT;
                    pack.values[2] = (byte)SlaveNode.oProperties.nIDRegister.nREG_A2B_VERSION;
                    pack.values[3] = (byte)SlaveNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY;
                    System.Runtime.InteropServices.Marshal.Copy(pack.values, 0, rBuf, nRead);
                    commandInfo.AddCommand("Read", pack, 1, nodeName, currentInterface);
                }
                else if (kbuf[0] == (byte)0xA5 && nRead == 1)
                {
                    // A nHighPwrSwitchCfg of 1 gives 0x08 and 4 gives 0x20. Any other value,
                    // including 0, gives 0x00.
                    switch (SlaveNode.nHighPwrSwitchCfg)
                    {
                        case 0:
                            pack.values[0] = (byte)0x00;
                            break;
                        case 1:
                            pack.values[0] = (byte)0x08;
                            break;
                        case 4:
                            pack.values[0] = (byte)0x20;
                            break;
                        default:
                            pack.values[0] = (byte)0x00;
                            break;
                    }
                    System.Runtime.InteropServices.Marshal.Copy(pack.values, 0, rBuf, nRead);
                    commandInfo.AddCommand("Read", pack, 1, nodeName, currentInterface);
                }
                else if (kbuf[0] == (byte)0xA6 && nRead == 1)
                {
                        // This register always reads back as zero in logging mode.
                        pack.values[0] = (byte)0x00;
                    System.Runtime.InteropServices.Marshal.Copy(pack.values, 0, rBuf, nRead);
                    commandInfo.AddCommand("Read", pack, 1, nodeName, currentInterface);
                }
                else if (kbuf[0] == (byte)0x5E && nRead == 1)
                { 
                    // Subtraction binds tighter than OR, so this is 0xB0 | (count - 1); for
                    // example, 3 nodes give 0xB2. A count of 0 makes -1, which the byte cast turns
                    // into 0xFF.
                    pack.values[0] = (byte)(0xB0 | SlaveNode.nNumSlaveNodesContdToMaster - 1);
                    System.Runtime.InteropServices.Marshal.Copy(pack.values, 0, rBuf, nRead);
                    commandInfo.AddCommand("Read", pack, 1, nodeName, currentInterface);
                }
                else if (kbuf[0] == (byte)0x2B && nRead == 1 && (SlaveNode.oProperties.nIDRegister.nREG_A2B_PRODUCT == '5' && SlaveNode.oProperties.nIDRegister.nREG_A2B_VERSION == '\0'))
                {
                    // This branch is taken only when the node's product field equals the character
                    // '5' and its version field equals '\0'. It returns the node count without the
                    // 0xB0 prefix used for byte 0x5E.
                    pack.values[0] = (byte)(SlaveNode.nNumSlaveNodesContdToMaster);
                    System.Runtime.InteropServices.Marshal.Copy(pack.values, 0, rBuf, nRead);
                    commandInfo.AddCommand("Read", pack, 1, nodeName, currentInterface);
                }
            }
            else
            {
                // With app tick and both line-fault options enabled, the lower-case read is used.
                // Its flag is true only for first byte 0x16 or 0x17 while bCaptureDisplayCount is
                // 0; every other case passes false.
                if (bAppTickEnabled == true && tLineFaultDbParams.bEnableLineFaultDiag == true && tLineFaultDbParams.bEnablePostDiscFaultDiag == true)
                {
                    PackageReturn packReturn;
                    if (bCaptureDisplayCount == 0)
                    {
                        if (kbuf[0] == (byte)0x16 || kbuf[0] == (byte)0x17)
                        {
                            packReturn = read(pack, true);
                        }
                        else
                            packReturn = read(pack, false);
                    }
                    else
                        packReturn = read(pack, false);
                    // A null return becomes ERROR and rBuf is left unchanged. Otherwise all nRead
                    // bytes of pack.values are copied back to the caller.
                    if (packReturn != null)
                    {
                        //
                        // If we are in the automatic fault detection and indicate that the registers need readback, 
                        // we do so, else we return with the register opened as is in the pal I2CReadwrite API.
                        //
                        System.Runtime.InteropServices.Marshal.Copy(pack.values, 0, rBuf, pack.values.Length);
                    }
                    else
                    {
                        nRetStatus = (uint)NodeProperties.ADI_A2B_STATUS.ADI_A2B_STATUS_ERROR;
                    }
                }
                else
                {
                    // Outside the line-fault mode, the node name is added to the parameter name
                    // and the normal Read is used. A null return maps to ERROR.
                    pack.parameterName = pack.parameterName + " [" + nodeName + "]";
                    PackageReturn packReturn = Read(pack);
                    if (packReturn != null)
                    {
                        System.Runtime.InteropServices.Marshal.Copy(pack.values, 0, rBuf, pack.values.Length);
                    }
                    else
                    {
                        nRetStatus = (uint)NodeProperties.ADI_A2B_STATUS.ADI_A2B_STATUS_ERROR;
                    }
                }
            }
            return nRetStatus;
        }//AD2410.pal_i2cWriteRead

        /// <summary>
        /// Reads nRead bytes from register address 0 under the fixed name PACKAGE. There is no
        /// logging-mode branch, so it reaches Read even when bLogCommand is set.
        /// </summary>
        public UInt32 pal_i2cRead(IntPtr hnd, UInt16 addr, UInt16 nRead, IntPtr rBuf)
        {
            UInt32 nRetStatus = (uint)NodeProperties.ADI_A2B_STATUS.ADI_A2B_STATUS_OK;
            Package pack = new Package(this, this, null);
            // The device address is shifted the same way as in the other I2C methods, keeping them
            // consistent for the same addr.
            pack.deviceAddress = (UInt16)(addr << 1);
            pack.RegisterByteLength = 1;
            pack.values = new byte[nRead];
            pack.address = 0;
            pack.parameterName = "PACKAGE";
            PackageReturn packReturn = Read(pack);
            if (packReturn != null)
            {
                System.Runtime.InteropServices.Marshal.Copy(pack.values, 0, rBuf, pack.values.Length);
            }
            else
            {
                nRetStatus = (uint)NodeProperties.ADI_A2B_STATUS.ADI_A2B_STATUS_ERROR;
            }
            return nRetStatus;
        }

        /// <summary>
        /// There is nothing to tear down, so it reports OK.
        /// </summary>
        public UInt32 pal_i2cShutdown(NodeProperties.a2b_Ecb ecb)
        {
            return (uint)NodeProperties.ADI_A2B_STATUS.ADI_A2B_STATUS_OK;
        }


        /// <summary>
        /// The SPI hooks mirror the I2C ones: no setup, just OK.
        /// </summary>
        public UInt32 pal_SpiInitFunc(NodeProperties.a2b_Ecb ecb)
        {
            return (UInt32)NodeProperties.ADI_A2B_STATUS.ADI_A2B_STATUS_OK;
        }

        /// <summary>
        /// Returns 1 like pal_I2cOpenFunc. None of the SPI methods read the hnd it stands for.
        /// </summary>
        public UInt32 pal_SpiOpenFunc(NodeProperties.a2b_I2cAddrFmt fmt, NodeProperties.a2b_I2cBusSpeed speed, NodeProperties.a2b_Ecb ecb)
        {
            return 1;
        }

        /// <summary>
        /// There is nothing to release, so it reports OK.
        /// </summary>
        public UInt32 pal_SpiCloseFunc(IntPtr hnd)
        {
            return (UInt32)NodeProperties.ADI_A2B_STATUS.ADI_A2B_STATUS_OK;
        }
     
        /// <summary>
        /// The first byte is a command that sets the layout: 0x00 and 0x01 take one command byte
        /// and address the master; 0x02, or any byte with its top two bits set, takes two command
        /// bytes and addresses a slave. a2bOperation, regAddr and bSlave are fields shared with
        /// pal_SpiWriteRead, so any other command byte reuses what the previous call left in them.
        /// </summary>
        public UInt32 pal_SpiWrite(IntPtr hnd, UInt16 addr, UInt16 nWrite, IntPtr wBuf)
        {
            bool commandPassed = true;
            byte[] kbuf = new byte[nWrite];
            System.Runtime.InteropServices.Marshal.Copy(wBuf, kbuf, 0, nWrite);
            int RegisterLength = 1;
            int CommandWidth = 1;

            Package pack = new Package(this, this, null);
            // Unlike the I2C path, addr is used as the device address with no shift.
            pack.deviceAddress = addr;
            if (kbuf[0] == 0x00)
            {
                a2bOperation = "DEVIRQ_WRITE";
                RegisterLength = 1;
                regAddr = kbuf[1];
                bSlave = false;
                // The register address is the second byte. This command leaves CurrentSlaveNodeID
                // unchanged.
                int valueLength = kbuf[2];
                CommandWidth = 1;
            }
            else if (kbuf[0] == 0x01)
            {
                a2bOperation = "UDIRQ_WRITE";
                RegisterLength = 1;
                regAddr = kbuf[1];
                bSlave = false;
                CommandWidth = 1;
            }
            else if (kbuf[0] == (0x02))
            {
                a2bOperation = "DEV_WRITE";
                // The slave ID keeps only the low seven bits of the second byte; for example, 0x85
                // selects node 5.
                CurrentSlaveNodeID = kbuf[1] & 0x7F;
                regAddr = kbuf[2];
                RegisterLength = 1;
                bSlave = true;
                CommandWidth = 2;
            }
            else if ((kbuf[0] & 0xc0) == 0xc0)
            {
                // For a command byte such as 0xC3, the whole second byte is taken as the slave ID,
                // without the mask used for 0x02.
                a2bOperation = "MP0_WRITE";
                CurrentSlaveNodeID = kbuf[1];
                regAddr = kbuf[2];
                RegisterLength = 1;
                bSlave = true;
                CommandWidth = 2;
            }
            pack.RegisterByteLength = RegisterLength;
            pack.spiCmdWidth = CommandWidth;
            pack.spiCmd = 0;
            // The values hold whatever follows the command and register bytes. For example,
            // DEV_WRITE bytes 02 05 20 AA give spiCmd 0x0205, address 0x20 and values {0xAA}.
            pack.values = new byte[nWrite - RegisterLength - CommandWidth];
            for (int i = 0; i < CommandWidth; i++)
            {
                // The command bytes are packed big-endian into spiCmd; it was reset to 0 just
                // above so nothing carries over from the new Package.
                pack.spiCmd = (UInt32)((pack.spiCmd << 8) | (kbuf[i]));
            }
            for (int i = CommandWidth; i < (CommandWidth + RegisterLength); i++)
            {
                pack.address = (UInt32)((pack.address << 8) | (kbuf[i]));
            }
            // As on the I2C write path, the name key is MMRpage in the high byte OR regAddr.
            pack.parameterName = NodeProperties.RALDAREN_A2B_REG_NAME_ADDRESS.a2b_getRegName((MMRpage << 8) | regAddr);
            if (pack.parameterName.Contains("REG_MMR_MBOX_CTL"))
            {
                // Bit 0 of the third buffer byte sets MMRpage, which applies to the name lookup of
                // later writes only.
                if ((kbuf[2] & 0x1) == 0x1)
                {
                    MMRpage = 1;
                }
                else
                {
                    MMRpage = 0;
                }
            }
            // The index is rebased so that the first byte after the command and register bytes
            // lands in values[0].
            for (int i = (CommandWidth + RegisterLength); i < nWrite; i++)
            {
                pack.values[i - RegisterLength - CommandWidth] = kbuf[i];
            }
            pack.mode = 0;
            String masterNodeName = getNodeNameFromID((UInt16)0, NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            String slaveNodeName = getNodeNameFromID((UInt16)CurrentSlaveNodeID, NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
            String nodeName = !bSlave ? masterNodeName : slaveNodeName;

            if (bSlave == true)
            {
                int i_slaveNodeIndex = NodeProperties.GraphUtility.raldaren_a2b_getSlaveNodeIndex(NodeProperties.ADI_A2B_SharedObjects.A2BGraph, (ushort)CurrentSlaveNodeID);
                NodeProperties.ADI_A2B_NODE SlaveNode = (NodeProperties.ADI_A2B_NODE)NodeProperties.ADI_A2B_SharedObjects.A2BGraph[i_slaveNodeIndex];
            }
            else
            {
                int i_masterNodeIndex = NodeProperties.GraphUtility.raldaren_a2b_getMasterNodeIndex(NodeProperties.ADI_A2B_SharedObjects.A2BGraph, 0);
                NodeProperties.ADI_A2B_NODE MasterNode = (NodeProperties.ADI_A2B_NODE)NodeProperties.ADI_A2B_SharedObjects.A2BGraph[i_masterNodeIndex];
            }

            // Logging works as on the I2C path, except there is no broadcast case. A logged write
            // to REG_ICS_POLLING_CTL still arms ReadyforDiscovery.
            if (bLogCommand == true)
            {
                commandInfo.AddCommand("Write", pack, 1, nodeName, currentInterface);
                if (pack.parameterName == "REG_ICS_POLLING_CTL")
                {
                    ReadyforDiscovery = 1;
                }

            }
            else
            {
                // On the hardware path the write is tried twice at most. Only a second failure
                // returns 0xFF.
                pack.parameterName = pack.parameterName + " [" + nodeName + "]";
                commandPassed = base.Write(pack);
                if (commandPassed == false)
                {
                    commandPassed = base.Write(pack); // Try again
                }
            }
            if (commandPassed == false)
            {
                return 0xFF;
            }
            return (UInt32)NodeProperties.ADI_A2B_STATUS.ADI_A2B_STATUS_OK;
        }

        /// <summary>
        /// The command byte is decoded as in pal_SpiWrite, with two more cases: 0x05, a direct read
        /// addressed to a slave with no register bytes, and 0x04, a direct write with no register
        /// bytes. The reply is then synthesized or read from the device as in pal_i2cWriteRead.
        /// </summary>
        public UInt32 pal_SpiWriteRead(IntPtr hnd, UInt16 addr, UInt16 nWrite, IntPtr wBuf, UInt16 nRead, IntPtr rBuf)
        {

            UInt32 nRetStatus = (UInt32)NodeProperties.ADI_A2B_STATUS.ADI_A2B_STATUS_OK;
            int RegisterLength = 1;
            int CommandWidth = 1;
            byte[] kbuf = new byte[nWrite];
            System.Runtime.InteropServices.Marshal.Copy(wBuf, kbuf, 0, nWrite);
            if (kbuf[0] == (0x00))
            {
                a2bOperation = "DEVIRQ_WRITE";
                RegisterLength = 1;
                regAddr = kbuf[1];
                bSlave = false;
                CommandWidth = 1;
            }
            else if (kbuf[0] == (0x01))
            {
                a2bOperation = "UDIRQ_WRITE";
                // Unlike pal_SpiWrite, 0x01 takes two register bytes here. For example, bytes 01
                // 20 30 give address 0x2030, while regAddr, which is used for matching and naming,
                // is 0x20.
                RegisterLength = 2;
                regAddr = kbuf[1];
                bSlave = false;
                CommandWidth = 1;
            }
            else if (kbuf[0] == (0x02))
            {
                a2bOperation = "DEV_WRITE";
                CurrentSlaveNodeID = kbuf[1] & 0x7F;
                regAddr = kbuf[2];
                RegisterLength = 1;
                bSlave = true;
                CommandWidth = 2;
            }
            else if ((kbuf[0] & 0xc0) == 0xc0)
            {
                a2bOperation = "MP0_WRITE";
                CurrentSlaveNodeID = kbuf[1];
                regAddr = kbuf[2];
                RegisterLength = 1;
                bSlave = true;
                CommandWidth = 2;
            }
            else if (kbuf[0] == (0x05))
            {
                // No register bytes follow, and regAddr is not assigned, so it keeps its value
                // from an earlier call.
                a2bOperation = "DIRECT_ACCESS_READ";
                CommandWidth = 1;
                RegisterLength = 0;
                bSlave = true;
            }
            else if (kbuf[0] == (0x04))
            {
                a2bOperation = "DIRECT_ACCESS_WRITE";
                CommandWidth = 1;
                // bSlave is not assigned here, so the node choice below follows the previous call.
                RegisterLength = 0;
            }
            

            Package pack = new Package(this, this, null);
            pack.deviceAddress = addr;
            pack.RegisterByteLength = RegisterLength;
            pack.spiCmdWidth = CommandWidth;
            for (int i = 0; i < CommandWidth; i++)
            {
                pack.spiCmd = (UInt32)((pack.spiCmd << 8) | (kbuf[i]));
            }
            for (int i = CommandWidth; i < (CommandWidth + RegisterLength); i++)
            {
                pack.address = (UInt32)((pack.address << 8) | (kbuf[i]));
            }
            // The reply buffer holds exactly nRead bytes, and that is all that gets copied back to
            // rBuf.
            pack.values = new byte[nRead];
            // The read name is looked up from regAddr alone, without MMRpage. A direct write gets
            // a fixed name instead.
            if (a2bOperation != "DIRECT_ACCESS_WRITE")
            {
                pack.parameterName = NodeProperties.RALDAREN_A2B_REG_NAME_ADDRESS.a2b_getRegName((int)regAddr);
            }
            else
            {
                pack.parameterName = "DIRECT_DATA_RESPONSE";
            }
            // Here the node follows bSlave, which comes from the command byte. On the I2C path it
            // follows the parity of addr instead.
            NodeProperties.ADI_A2B_NODE SelectedNode;
            if (bSlave == true)
            {
                int i_slaveNodeIndex = NodeProperties.GraphUtility.raldaren_a2b_getSlaveNodeIndex(NodeProperties.ADI_A2B_SharedObjects.A2BGraph, (ushort)CurrentSlaveNodeID);
                SelectedNode = (NodeProperties.ADI_A2B_NODE)NodeProperties.ADI_A2B_SharedObjects.A2BGraph[i_slaveNodeIndex];
            }
            else
            {

                int i_masterNodeIndex = NodeProperties.GraphUtility.raldaren_a2b_getMasterNodeIndex(NodeProperties.ADI_A2B_SharedObjects.A2BGraph, 0);
                SelectedNode = (NodeProperties.ADI_A2B_NODE)NodeProperties.ADI_A2B_SharedObjects.A2BGraph[i_masterNodeIndex];
            }


            String masterNodeName = getNodeNameFromID((UInt16)0, NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            String slaveNodeName = getNodeNameFromID((UInt16)CurrentSlaveNodeID, NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
            String nodeName = !bSlave ? masterNodeName : slaveNodeName;
            if (bLogCommand == true)
            {
                // A logged direct-access write is recorded as a Read and leaves rBuf untouched.
                if (a2bOperation == "DIRECT_ACCESS_WRITE")
                {
                    commandInfo.AddCommand("Read",pack,1, nodeName, currentInterface);
                }
                else if (regAddr == 0x16 && nRead == 1)
                {
                    // This is the same 0x16 status logic as on the I2C path, matched on regAddr
                    // instead of the first buffer byte, so two-byte commands also match.
                    if ((ReadyForMasterRunningInt == 1) || (ReadyforDiscovery == 1))
                    {
                        pack.values[0] = (byte)0x80;
                    }
                    else
                    {
                        pack.values[0] = (byte)0x00;
                    }
                    System.Runtime.InteropServices.Marshal.Copy(pack.values, 0, rBuf, nRead);
                }
                else if (regAddr == 0x17 && nRead == 1)
                {
                    // Each read consumes one flag, master-running first, exactly as in
                    // pal_i2cWriteRead. Clearing these shared fields affects I2C reads as well.
                    if (ReadyForMasterRunningInt == 1)
                    {
                        pack.values[0] = (byte)0xFF;
                        ReadyForMasterRunningInt = 0;
                    }
                    else if (ReadyforDiscovery == 1)
                    {
                        pack.values[0] = (byte)0x18;
                        ReadyforDiscovery = 0;
                    }
                    else
                    {
                        pack.values[0] = (byte)0x00;
                    }
                    System.Runtime.InteropServices.Marshal.Copy(pack.values, 0, rBuf, nRead);
                }

                else if (regAddr == 0x02 && nRead == 2)
                {
                    // Reads starting at byte 0x02 return the ID fields of the selected node in the
                    // order vendor, product, version, capability.
                    pack.values[0] = (byte)SelectedNode.oProperties.nIDRegister.nREG_A2B_VENDOR;
                    pack.values[1] = (byte)SelectedNode.oProperties.nIDRegister.nREG_A2B_PRODUCT;
                    System.Runtime.InteropServices.Marshal.Copy(pack.values, 0, rBuf, nRead);
                    commandInfo.AddCommand("Read", pack, 1, nodeName, currentInterface);
                }
                else if (regAddr == 0x02 && nRead == 3)
                {
                    pack.values[0] = (byte)SelectedNode.oProperties.nIDRegister.nREG_A2B_VENDOR;
                    pack.values[1] = (byte)SelectedNode.oProperties.nIDRegister.nREG_A2B_PRODUCT;
                    pack.values[2] = (byte)SelectedNode.oProperties.nIDRegister.nREG_A2B_VERSION;
                    System.Runtime.InteropServices.Marshal.Copy(pack.values, 0, rBuf, nRead);
                    commandInfo.AddCommand("Read", pack, 1, nodeName, currentInterface);
                }
                else if (regAddr == 0x02 && nRead == 4)
                {
                    pack.values[0] = (byte)SelectedNode.oProperties.nIDRegister.nREG_A2B_VENDOR;
                    pack.values[1] = (byte)SelectedNode.oProperties.nIDRegister.nREG_A2B_PRODUCT;
                    pack.values[2] = (byte)SelectedNode.oProperties.nIDRegister.nREG_A2B_VERSION;
                    pack.values[3] = (byte)SelectedNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY;
                    System.Runtime.InteropServices.Marshal.Copy(pack.values, 0, rBuf, nRead);
                    commandInfo.AddCommand("Read", pack, 1, nodeName, currentInterface);
                }
                else if (regAddr == 0xA5 && nRead == 1)
                {
                    // The mapping is the same as on the I2C path: 1 gives 0x08, 4 gives 0x20, and
                    // everything else gives 0x00.
                    switch (SelectedNode.nHighPwrSwitchCfg)
                    {
                        case 0:
                            pack.values[0] = (byte)0x00;
                            break;
                        case 1:
                            pack.values[0] = (byte)0x08;
                            break;
                        case 4:
                            pack.values[0] = (byte)0x20;
                            break;
                        default:
                            pack.values[0] = (byte)0x00;
                            break;
                    }
                    System.Runtime.InteropServices.Marshal.Copy(pack.values, 0, rBuf, nRead);
                    commandInfo.AddCommand("Read", pack, 1, nodeName, currentInterface);
                }
                else if (regAddr == 0xA6 && nRead == 1)
                {
                    
                    pack.values[0] = (byte)0x00;
                    System.Runtime.InteropServices.Marshal.Copy(pack.values, 0, rBuf, nRead);
                    commandInfo.AddCommand("Read", pack, 1, nodeName, currentInterface);
                }
                else if (regAddr == 0x5E && nRead == 1)
                {
                    // This is 0xB0 | (count - 1); for example, 2 connected nodes give 0xB1.
                    pack.values[0] = (byte)(0xB0 | SelectedNode.nNumSlaveNodesContdToMaster - 1);
                    System.Runtime.InteropServices.Marshal.Copy(pack.values, 0, rBuf, nRead);
                    commandInfo.AddCommand("Read", pack, 1, nodeName, currentInterface);
                }
                else if (regAddr == 0x2B && nRead == 1) 
                {
                    // If the product and version do not match, nothing is copied or logged and the
                    // method still returns OK.
                    if ((SelectedNode.oProperties.nIDRegister.nREG_A2B_PRODUCT == '5') && (SelectedNode.oProperties.nIDRegister.nREG_A2B_VERSION == '\0'))
                    {
                        pack.values[0] = (byte)(SelectedNode.nNumSlaveNodesContdToMaster);
                        System.Runtime.InteropServices.Marshal.Copy(pack.values, 0, rBuf, nRead);
                        commandInfo.AddCommand("Read", pack, 1, nodeName, currentInterface);
                    }
                }
            }
            else
            {
                // This is the same line-fault readback rule as pal_i2cWriteRead: the flag is true
                // only for regAddr 0x16 or 0x17 when bCaptureDisplayCount is 0.
                if (bAppTickEnabled == true && tLineFaultDbParams.bEnableLineFaultDiag == true && tLineFaultDbParams.bEnablePostDiscFaultDiag == true)
                {
                    PackageReturn packReturn;
                    if (bCaptureDisplayCount == 0)
                    {
                        if (regAddr == 0x16 || regAddr == 0x17)
                        {
                            packReturn = read(pack, true);
                        }
                        else
                            packReturn = read(pack, false);
                    }
                    else
                        packReturn = read(pack, false);
                    if (packReturn != null)
                    {
                        //
                        // If we are in the automatic fault detection and indicate that the registers need readback, 
                        // we do so, else we return with the register opened as is in the pal I2CReadwrite API.
                        //
                        System.Runtime.InteropServices.Marshal.Copy(pack.values, 0, rBuf, pack.values.Length);
                    }
                    else
                    {
                        nRetStatus = (UInt32)NodeProperties.ADI_A2B_STATUS.ADI_A2B_STATUS_ERROR;
                    }
                }
                else
                {
                    // The normal read path adds the node name to the parameter name and maps a
                    // null return to ERROR.
                    pack.parameterName = pack.parameterName + " [" + nodeName + "]";
                    PackageReturn packReturn = Read(pack);
                    if (packReturn != null)
                    {
                        System.Runtime.InteropServices.Marshal.Copy(pack.values, 0, rBuf, pack.values.Length);
                    }
                    else
                    {
                        nRetStatus = (UInt32)NodeProperties.ADI_A2B_STATUS.ADI_A2B_STATUS_ERROR;
                    }
                }
            }
            return nRetStatus;
        }//AD2410.pal_SpiWriteRead

        /// <summary>
        /// Does one full-duplex SPI transfer through AardvarkUSB.ReadData. It sends the nWrite
        /// bytes from wBuf, gets nRead bytes back into rBuf, and passes addr, the SPI master
        /// format, a chip name and the value 4.
        /// </summary>
        public UInt32 pal_spiAardvarkFd(IntPtr hnd, UInt16 addr, UInt16 nWrite, IntPtr wBuf, UInt16 nRead, IntPtr rBuf)
        {
            bool ret = true;

            byte[] inBuf = new byte[nRead];
            byte[] kbuf = new byte[nWrite];

            // The Package is only used to supply the chip name for the transfer call.
            Package p= new Package(this, this, null);
            System.Runtime.InteropServices.Marshal.Copy(wBuf, kbuf, 0, nWrite);

            // rBuf is copied into inBuf first, so the array passed by ref starts with the caller's
            // bytes rather than zeros.
            System.Runtime.InteropServices.Marshal.Copy(rBuf, inBuf, 0, nRead);
            ret = AArdvark.aardvarkUSB.AardvarkUSB.ReadData(ref inBuf, nRead, ref kbuf, nWrite, addr, AArdvark.aardvarkUSB.CommsFormat.CF_SPIM_1, (p.chip as BaseIC).Name, 4);
            // This copy writes nRead bytes back to rBuf.
            System.Runtime.InteropServices.Marshal.Copy(inBuf, 0, rBuf, nRead);
            // inBuf has already been copied back to rBuf whatever the result. A failed transfer
            // returns 0xFF instead of a status constant.
            if (ret == false)
            {
                return 0xFF;
            }
            return (uint)NodeProperties.ADI_A2B_STATUS.ADI_A2B_STATUS_OK;
        }//AD2410.pal_spiAardvarkFd
#pragma warning restore CS3001
#pragma warning restore CS3002
#pragma warning restore CS3003
        #endregion A2bpal APIs

    }
}
