namespace A2B
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using Analog.BaseLib.Channel;
    using Analog.BaseLib.IC;
    using ADICtrls;
    using Analog.SStudioScripting;

    /// <summary>
    /// Class for ADI register to control the scan of A2B node
    /// </summary>
    public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
    {
        /// <summary>
        /// A2BPeriRead
        /// </summary>
        /// <param name="packWrite">Package</param>
        /// <param name="ePeriDevInterface">Passes the A2B peripheral</param>
        /// <param name="nConnectedNodeID">Connected node identifier</param>
        /// <param name="SS">sets slave select</param>
        /// <param name="prmMode">atomic read/write</param>
        public bool A2BPeriRead(Package packWrite, A2B.NodeProperties.RALDAREN_A2B_PERI_DEVICE_INTERFACE ePeriDevInterface, uint nConnectedNodeID, byte SS = 0, A2B.NodeProperties.RALDAREN_A2B_PERI_PRM_MODE prmMode = A2B.NodeProperties.RALDAREN_A2B_PERI_PRM_MODE.ATOMIC, A2B.NodeProperties.a2bOpOverride overrideSettings = null)
        {
            bool bRet = true;
            // Node ID fills bits [3:0] and the slave-select value is shifted into bits [7:6]. For
            // example, node 2 with SS = 1 gives 0x42. A larger SS would push its upper bits past
            // bit 7, and they are dropped by the cast to byte.
            byte bOp = (byte)((nConnectedNodeID & 0xF) | (SS << 6)); // add 3 extra command bytes if talking to conn node [7:6] = 01b (override shift)
            if (overrideSettings == null)
            {
                overrideSettings = new A2B.NodeProperties.a2bOpOverride(this.bLogCommand, this.commandInfo);
            }

            // Node ID 0xFF skips every bridge path and issues a direct read of the package as
            // given, whatever the interface.
            if (nConnectedNodeID == 0xFF)
            {
                if (Read(packWrite) != null)
                    bRet = true;
                else
                    bRet = false;

                return bRet;
            }

            // With I2C on both sides, the package is read directly because the host reaches the
            // device without going through the SPI bridge.
            if (a2bInterface == "I2C" && ePeriDevInterface == NodeProperties.RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C)
            {
                currentInterface = a2bInterface;
                if (Read(packWrite) != null)
                    bRet = true;
                else
                    bRet = false;
                return bRet;

            }else if (a2bInterface == "SPI" && ePeriDevInterface == NodeProperties.RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C)
            {
                Package packCmd = new Package(this, this, null);
                currentInterface = a2bInterface;

                // Step 1: write WrSz[7:0] with the transmit size [0xA7]
                packCmd.deviceAddress = 0;
                packCmd.RegisterByteLength = packWrite.RegisterByteLength;
                packCmd.address = packWrite.address;
                packCmd.values = new byte[0];
                packCmd.parameterName = "Wr0_SIZ_ES1_"; // 0xA1 as this is the MSB of I2C transaction sizes

                A2BPeriWrite(packCmd, ePeriDevInterface, nConnectedNodeID, SS, prmMode, overrideSettings);

                // The SPI bridge must be idle before the next command is issued. In logging mode
                // the busy poll only logs and reads nothing, so spiBusy stays 0 and the loop runs
                // once.
                do
                {
                    // check SPI busy
                } while (A2BCheckSpiBusy(overrideSettings));

                // Step 2: write command to SPI
                packCmd = new Package(this, this, null);
                // Bits [7:0] carry the connected node ID, and the fixed upper bits select this
                // command. Node 5, for example, gives 0x0805.
                uint spiCmd = 0x0000_0800 | ((nConnectedNodeID & 0xff));
                packCmd.deviceAddress = 0;
                packCmd.spiCmd = spiCmd;
                packCmd.spiCmdWidth = 2;
                packCmd.address = 0x00;
                packCmd.RegisterByteLength = 0;
                packCmd.values = new byte[1];
                // The size byte holds the number of bytes minus one, so 4 bytes are sent as 3. An
                // empty values array would wrap to 0xFF through the byte cast.
                packCmd.values[0] = (byte)(packWrite.values.Length - 1);
                packCmd.parameterName = "I2cSend8bSpi";

                if (overrideSettings.bLogCmd == false)
                    bRet = base.Write(packCmd); // return true on success
                else
                {
                    overrideSettings.cmdInfo.AddCommand("Write", packCmd, 1, "Master", "SPI");
                }

                do
                {
                    // check SPI busy
                } while (A2BCheckSpiBusy(overrideSettings));


                
                // Step 2: Load and transmit the SPI data bytes
                packCmd = new Package(this, this, null);
                packCmd.deviceAddress = 0;
                packCmd.spiCmdWidth = 1;
                packCmd.spiCmd = 0x05;	// write txbuffer command
                packCmd.RegisterByteLength = 0;
                packCmd.address = 0x00;
                packCmd.values = new byte[packWrite.values.Length];
                packCmd.mode = 0;
                packCmd.parameterName = "writeTxBuffer";
                // This assignment overrides the name set on the line above, so logs show the
                // caller's parameter name.
                packCmd.parameterName = packWrite.parameterName;
                if (overrideSettings.bLogCmd == false)
                {
                    if (Read(packCmd) != null)
                    {
                        // Results are copied back into the caller's package because callers read
                        // packWrite.values after this method returns.
                        packCmd.values.CopyTo(packWrite.values, 0);
                    }
                    else
                        bRet = false;
                }
                else
                {
                    overrideSettings.cmdInfo.AddCommand("Read", packCmd, 1, "Master", "SPI");
                }
                return bRet;
            }
            else if (a2bInterface == "SPI" && ePeriDevInterface == A2B.NodeProperties.RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI)
            {

                Package packCmd = new Package(this, this, null);
                currentInterface = a2bInterface;

                // Step 1: write WrSz[7:0] with the transmit size [0xA7]
                packCmd = new Package(this, this, null);
                // The three bytes are 0x0D, then bOp, then the transfer size minus one. For
                // example, node 3, SS 0 and 4 data bytes give 0x0D0303. An empty values array
                // makes Length - 1 equal to -1, which the uint cast turns into 0xFFFFFFFF and
                // which then overwrites every byte of the OR.
                uint spiCmd = 0x000D_0000 /* WrSz[7:0] */ | (uint)(bOp << 8) | (uint)(packWrite.values.Length - 1);
                packCmd.deviceAddress = 0;
                // The bridge bytes are shifted left by the width of the caller's own command so
                // that the caller's command occupies the low bytes. For example, a 1-byte caller
                // command 0x0B produces 0x0D03030B.
                packCmd.spiCmd = ((uint)(spiCmd << (8 * packWrite.spiCmdWidth)) | packWrite.spiCmd);
                // This total must match the bytes packed into spiCmd above. Three bridge bytes
                // plus the caller's width, such as 3 + 1 = 4, stays within a uint only while the
                // caller's width is at most 1.
                packCmd.spiCmdWidth = 3 + packWrite.spiCmdWidth; /* 2 byte command + short command + 1 byte size */
                packCmd.address = packWrite.address;
                packCmd.RegisterByteLength = packWrite.RegisterByteLength;
                packCmd.values = new byte[0];
                packCmd.parameterName = "spiBridgeWriteDataBufferSetup";

                if (overrideSettings.bLogCmd == false)
                    bRet = base.Write(packCmd); // return true on success
                else
                {
                    overrideSettings.cmdInfo.AddCommand("Write", packCmd, 1, "Master", "SPI");
                }

                do
                {
                    // check SPI busy
                } while (A2BCheckSpiBusy(overrideSettings));


                // Step 2: Load and transmit the SPI data bytes
                packCmd = new Package(this, this, null);
                packCmd.deviceAddress = 0;
                packCmd.spiCmdWidth = 1;
                packCmd.spiCmd = 0xb;	// write txbuffer command
                packCmd.RegisterByteLength = 0;
                packCmd.address = 0x00;
                packCmd.values = new byte[packWrite.values.Length];
                packCmd.mode = 0;
                packCmd.parameterName = "writeTxBuffer";
                packCmd.parameterName = packWrite.parameterName;
                if (overrideSettings.bLogCmd == false)
                {
                    if (Read(packCmd) != null)
                    {
                        packCmd.values.CopyTo(packWrite.values, 0);
                    }
                    else
                        bRet = false;
                }
                else
                {
                    overrideSettings.cmdInfo.AddCommand("Read", packCmd, 1, "Master", "SPI");
                }
                return bRet;
            }
            return bRet;
        }

        

        /// <summary>
        /// A2BWriteI2C
        /// </summary>
        /// <param name="nI2CAddress">I2C address for write operation</param>
        /// <param name="nRegAddr">Register address </param>
        /// <param name="nRegVal">Value to be written to reg.</param>
        /// <param name="sParamName">Parameter name for write operation</param>
        /// <param name="CellName">Name of the cell where write operation occured, for logging operation only.</param>
        public Boolean A2BWriteI2C(uint nI2CAddress, uint nRegAddr, byte nRegVal, string sParamName, string CellName)
        {
            Package packWrite = new Package(this, this, null);
            packWrite.deviceAddress = (int)nI2CAddress;
            packWrite.RegisterByteLength = 1;                        
            packWrite.address = (uint)nRegAddr;
            packWrite.values = new byte[1];
            packWrite.values[0] = nRegVal;
            packWrite.mode = 0;
            packWrite.parameterName = sParamName;
            if (bLogCommand == false)
                return Write(packWrite, true);

            commandInfo.AddCommand("Write", packWrite, 1, CellName, NodeProperties.RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C.ToString());
            return true;
        }


        /// <summary>
        /// A2BReadI2C
        /// </summary>
        /// <param name="nI2CAddress">I2C address for read operation</param>
        /// <param name="nRegAddr">Register Address</param>
        /// <param name="nRegVal">Register Value returned</param>
        /// <param name="sParamName">Parameter name for read operation</param>
        /// <param name="CellName">Name of the cell where read operation occured, for logging operation only.</param>
        public Boolean A2BReadI2C(uint nI2CAddress, uint nRegAddr, ref byte nRegVal, string sParamName, string CellName)
        {
            Package packWrite = new Package(this, this, null);
            packWrite.deviceAddress = (int)nI2CAddress;
            packWrite.RegisterByteLength = 1;                  // 1-byte or 2-byte register
            packWrite.address = (uint)nRegAddr;
            packWrite.values = new byte[1];
            packWrite.values[0] = nRegVal;
            packWrite.mode = 0;
            packWrite.parameterName = sParamName;
            if (bLogCommand == false)
            {
                if (Read(packWrite) != null)
                {
                    nRegVal = packWrite.values[0];
                    return true;
                }
                else
                    return false;
            }

            commandInfo.AddCommand("Read", packWrite, 1, CellName, NodeProperties.RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C.ToString());
            return true;
        }


        /// <summary>
        /// A2BWriteSPI
        /// </summary>
        /// <param name="eType">Node type (master or slave)</param>
        /// <param name="nNodeNum">Connected node number 0 .. 15 assumed</param>
        /// <param name="nRegAddr">Register address to write to</param>
        /// <param name="nRegVal">Value to be written to reg.</param>
        /// <param name="sParamName">Parameter name for write operation</param>
        /// <param name="CellName">Name of the cell where write operation occured, for logging operation only.</param> 
        public Boolean A2BWriteSPI(A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE eType, uint nNodeNum, uint nRegAddr, byte nRegVal, string sParamName, string CellName)
        {
            Package packWrite = new Package(this, this, null);
            packWrite.deviceAddress = 0;
            if (eType == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                packWrite.spiCmdWidth = 1;                          // Length of read cmd = 1-byte
                packWrite.spiCmd = 0x00;                            // SPI read command, ADSP family read cmd: 0x00
                packWrite.RegisterByteLength = 1;                   // Address size =1, 1-byte
                packWrite.address = (uint)nRegAddr & 0xFF;
                packWrite.values = new byte[1];
                packWrite.values[0] = nRegVal;
                packWrite.mode = 0;
                packWrite.parameterName = sParamName;
            }
            else
            {
                // Writes to A2B Registers above Addr 0xFF will never use register auto-incrrement so, it is safe to assume 1 byte reads
                packWrite.spiCmdWidth = 2;                          // Length of read cmd = 2-byte 
                // The node number is ORed into the low bits, so values above 0xFF would spill into
                // the command byte.
                packWrite.spiCmd = 0x0200 | nNodeNum;               // These are the two commands to read node memory mapped registers for connected node
                packWrite.RegisterByteLength = 1;                   // Address size = 1, 1-byte
                packWrite.address = (byte)nRegAddr;
                packWrite.values = new byte[1];
                packWrite.values[0] = nRegVal;
                packWrite.mode = 0;
                packWrite.parameterName = sParamName;
                // This waits for the bridge to go idle before writing to a remote node, so writes
                // do not overlap a transfer that is still running.
                do
                {
                    // check SPI busy
                } while (A2BCheckSpiBusy(null));
            }

            if (bLogCommand == false)
                return Write(packWrite, true);

            commandInfo.AddCommand("Write", packWrite, 1, CellName, NodeProperties.RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI.ToString());

            return true;
        }


        /// <summary>
        /// A2BReadSPI
        /// </summary>
        /// <param name="eType">Node type (master or slave)</param>
        /// <param name="nNodeNum">Connected node number 0 .. 15 assumed</param>
        /// <param name="nRegAddr">Register address to write to</param>
        /// <param name="nRegVal">Register Value returned</param>
        /// <param name="sParamName">Parameter name for read operation</param>
        /// <param name="CellName">Name of the cell where read operation occured, for logging operation only.</param>
        public Boolean A2BReadSPI(A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE eType, uint nNodeNum, uint nRegAddr, ref byte nRegVal, string sParamName, string CellName, A2B.NodeProperties.a2bOpOverride overrideSettings = null)
        {
            if (overrideSettings == null)
            {
                overrideSettings = new A2B.NodeProperties.a2bOpOverride(this.bLogCommand, this.commandInfo);
            }

            Package packWrite = new Package(this, this, null);
            packWrite.deviceAddress = 0;
            PackageReturn rtnPack = null;
            // this seems to work to access master a2b address range 0x000 - 0x0ff (ADDR[11:8] = 0)
            if (eType == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                packWrite.spiCmdWidth = 1;                          // Length of read cmd = 1-byte
                packWrite.spiCmd = 0x01;                            // SPI read command, ADSP family read cmd: 0x00
                packWrite.RegisterByteLength = 2;                   // Address size =1, 1-byte
                // The register address is placed in the upper byte of the 2-byte address field,
                // and the low byte is zero.
                packWrite.address = nRegAddr << 8 | (uint)0;
                packWrite.values = new byte[1];
                packWrite.values[0] = 0;
                packWrite.mode = 0;
                packWrite.parameterName = sParamName;
                if (overrideSettings.bLogCmd == false)
                {
                    rtnPack = Read(packWrite);
                    if (rtnPack != null)
                    {
                        nRegVal = packWrite.values[0];
                    }
                }
                else
                {
                    overrideSettings.cmdInfo.AddCommand("Read", packWrite, 1, CellName, NodeProperties.RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI.ToString());
                    return true;
                }

            }
            else
            {
                packWrite.spiCmdWidth = 2;                          // Length of read cmd = 2-byte 
                // The result of this write is not checked. Success is judged only by the later
                // read.
                packWrite.spiCmd = 0xC000 | nNodeNum;               // Assuming software has already established connection (SPI register write from Master)
                packWrite.RegisterByteLength = 1;                   // Address size = 1, 1-byte
                packWrite.address = (byte)nRegAddr;
                packWrite.values = new byte[0];
                packWrite.mode = 0;
                packWrite.parameterName = sParamName;
                if (overrideSettings.bLogCmd == false)
                {
                    base.Write(packWrite); // return true on success
                }
                else
                {
                    overrideSettings.cmdInfo.AddCommand("Write", packWrite, 1, CellName, NodeProperties.RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI.ToString());
                }

                do
                {
                    // check SPI busy
                } while (A2BCheckSpiBusy(null));

                packWrite.spiCmdWidth = 1;                          // Length of read cmd = 1-byte
                packWrite.spiCmd = 0x05;                            // ADSP 2 byte read command. ADSP family read cmd: 0x05
                packWrite.RegisterByteLength = 0;                   // As per ADSP-CM4x read from FIFO, it does not need register address. So, it's clocking 2-byte command and collecting 1 byte response[8].
                packWrite.address = 0x0;                            // 0000, assuming that we read one byte at a time from I2C interface, we do have option to read 2-bytes. It is left to I2C device structure to decide number of register address bytes and repeat value
                packWrite.values = new byte[1];
                packWrite.values[0] = 0;
                packWrite.mode = 0;
                packWrite.parameterName = sParamName;
                if (overrideSettings.bLogCmd == false)
                {
                    rtnPack = Read(packWrite);
                    if (rtnPack != null)
                    {
                        nRegVal = packWrite.values[0];
                    }
                }
                else
                {
                    overrideSettings.cmdInfo.AddCommand("Read", packWrite, 1, CellName, NodeProperties.RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI.ToString());
                    // Logging mode returns true here, as the master path does.
                    return true;
                }
            }
            if (rtnPack == null)
                return false;
            else
                return true;
        }


        /// <summary>
        /// A2BWrite
        /// </summary>
        /// <param name="lclNode">A2B Node</param>
        /// <param name="nRegAddr">Register to write to</param>
        /// <param name="nRegVal">Value to be written to reg.</param>
        /// <param name="CellName">Name of the cell where write operation occured, for logging operation only.</param>
        public Boolean A2BWrite(A2B.NodeProperties.ADI_A2B_NODE lclNode, uint DevAddr, uint nRegAddr, byte nRegVal)
        {
            string sMst = getNodeNameFromID(lclNode.nID, A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            string sSlv = getNodeNameFromID(lclNode.nID, A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
            string CellName;
            if (lclNode.eType == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                CellName = sMst;
            else
                CellName = sSlv;
            string sParamName = A2B.NodeProperties.RALDAREN_A2B_REG_NAME_ADDRESS.a2b_getRegName((int)nRegAddr) + ":" + CellName + "_WRITE";

            currentInterface = a2bInterface;
            if (a2bInterface == A2B.NodeProperties.RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI.ToString())
            {
                if ((nRegAddr & 0x100) != 0)
                {
                    bool bRet = A2BWriteSPI(lclNode.eType, lclNode.nID, 0xE0 /* NODE_ADDR */, 0x1, "NODE_SCRATCH1:" + CellName + "_WRITE", CellName);
                    bRet &= A2BWriteSPI(lclNode.eType, lclNode.nID, nRegAddr, nRegVal, sParamName, CellName);
                    return A2BWriteSPI(lclNode.eType, lclNode.nID, 0xE0 /* NODE_ADDR */, 0x0, "NODE_SCRATCH1:" + CellName + "_WRITE", CellName) && bRet;
                }
                else
                    return A2BWriteSPI(lclNode.eType, lclNode.nID, nRegAddr, nRegVal, sParamName, CellName);
            }
            if ( ( nRegAddr & 0x100 ) != 0) // for register addresses >= 0x100, need to select node 0 as well
            {
                bool bRet = A2BWriteI2C(DevAddr, 0xE0 /* NODE_ADDR */, 0x1, "NODE_SCRATCH1:" + CellName + "_WRITE", CellName);
                bRet &= A2BWriteI2C(DevAddr, nRegAddr, nRegVal, sParamName, CellName);
                return A2BWriteI2C(DevAddr, 0xE0 /* NODE_ADDR */, 0x0, "NODE_SCRATCH1:" + CellName + "_WRITE", CellName) && bRet;
            }
            else
                return A2BWriteI2C(DevAddr, nRegAddr, nRegVal, sParamName, CellName);
        }


        /// <summary>
        /// A2BWriteBroadcast
        /// </summary>
        /// <param name="lclNode">A2B Node</param>
        /// <param name="nRegAddr">Register to write to</param>
        /// <param name="nRegVal">Value to be written to reg.</param>
        /// <param name="CellName">Name of the cell where write operation occured, for logging operation only.</param>
        public Boolean A2BWriteBroadcast(A2B.NodeProperties.ADI_A2B_NODE lclNode, uint DevAddr, uint nRegAddr, byte nRegVal)
        {
            string sMst = getNodeNameFromID(lclNode.nID, A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            string sSlv = getNodeNameFromID(lclNode.nID, A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
            string CellName;
            if (lclNode.eType == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                CellName = sMst;
            else
                CellName = sSlv;
            string sParamName = A2B.NodeProperties.RALDAREN_A2B_REG_NAME_ADDRESS.a2b_getRegName((int)nRegAddr) + ":" + CellName + "_WRITE";
            currentInterface = a2bInterface;
            if (a2bInterface == A2B.NodeProperties.RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI.ToString())
            {
                if ((nRegAddr & 0x100) != 0)
                {
                    bool bRet = A2BWriteSPI(A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, 0x80 /* NODE_ADDR */, 0xE0 /* NODE_ADDR */, 0x1, "NODE_SCRATCH1:" + CellName + "_WRITE", CellName);
                    bRet &= A2BWriteSPI(A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, 0x80 /* NODE_ADDR */, nRegAddr, nRegVal, sParamName, CellName);
                    return A2BWriteSPI(A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, 0x80 /* NODE_ADDR */, 0xE0 /* NODE_ADDR */, 0x0, "NODE_SCRATCH1:" + CellName + "_WRITE", CellName) && bRet;
                }
                else
                    return A2BWriteSPI(A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, 0x80 /* NODE_ADDR */, nRegAddr, nRegVal, sParamName, CellName);
            }

            // DevAddr & 0xFC clears the two low address bits so the write targets the base device
            // address. For example, 0x6B becomes 0x68.
            A2BWriteI2C(DevAddr & 0xFC, 0x01 /* NODE_ADDR */, 0x80, "NODE_SCRATCH0:" + CellName + "_WRITE", CellName);
            if ((nRegAddr & 0x100) != 0)
            {
                bool bRet = A2BWriteI2C(DevAddr, 0xE0 /* NODE_ADDR */, 0x1, "NODE_SCRATCH1:" + CellName + "_WRITE", CellName);
                bRet &= A2BWriteI2C(DevAddr, nRegAddr, nRegVal, sParamName, CellName);
                return A2BWriteI2C(DevAddr, 0xE0 /* NODE_ADDR */, 0x0, "NODE_SCRATCH1:"+ CellName + "_WRITE", CellName) && bRet;
            }
            else
                return A2BWriteI2C(DevAddr, nRegAddr, nRegVal, sParamName, CellName);
        }


        /// <summary>
        /// A2BRead
        /// </summary>
        /// <param name="lclNode">A2B Node</param>
        /// <param name="nRegAddr">Register to read</param>
        /// <param name="nRegVal">Register value read</param>
        public Boolean A2BRead(A2B.NodeProperties.ADI_A2B_NODE lclNode, uint DevAddr, uint nRegAddr, ref byte nRegVal)
        {
            string sMst = getNodeNameFromID(lclNode.nID, A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            string sSlv = getNodeNameFromID(lclNode.nID, A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
            string CellName;
            if (lclNode.eType == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                CellName = sMst;
            else
                CellName = sSlv;
            string sParamName = A2B.NodeProperties.RALDAREN_A2B_REG_NAME_ADDRESS.a2b_getRegName((int)nRegAddr) + ":" + CellName + "_WRITE";
            currentInterface = a2bInterface;
            if (a2bInterface == A2B.NodeProperties.RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI.ToString())
            {
                if ((nRegAddr & 0x100) != 0)
                {
                    bool bRet = A2BWriteSPI(lclNode.eType, lclNode.nID, 0xE0 /* NODE_ADDR */, 0x1, "NODE_SCRATCH1:" + CellName + "_WRITE", CellName);
                    bRet &= A2BReadSPI(lclNode.eType, lclNode.nID, nRegAddr, ref nRegVal, sParamName, CellName);
                    return A2BWriteSPI(lclNode.eType, lclNode.nID, 0xE0 /* NODE_ADDR */, 0x0, "NODE_SCRATCH1:" + CellName + "_WRITE", CellName) && bRet;
                }
                else
                    return A2BReadSPI(lclNode.eType, lclNode.nID, nRegAddr, ref nRegVal, sParamName, CellName);
            }

            if ((nRegAddr & 0x100) != 0)
            {
                bool bRet = A2BWriteI2C(DevAddr, 0xE0 /* NODE_ADDR */, 0x1, "NODE_SCRATCH1:" + CellName + "_WRITE", CellName);
                bRet &= A2BReadI2C(DevAddr, nRegAddr, ref nRegVal, sParamName, CellName);
                return A2BWriteI2C(DevAddr, 0xE0 /* NODE_ADDR */, 0x0, "NODE_SCRATCH1:" + CellName + "_WRITE", CellName) && bRet;
            }
            else
                return A2BReadI2C(DevAddr, nRegAddr, ref nRegVal, sParamName, CellName);
        }


     /// <summary>
        /// A2BCheckSpiBusy
        /// </summary>
        /// <param name="overrideSettings">spi register override for SPI bus used</param>
        /// <param name="method">check using "cmd" or "regRead"</param>
        /// <returns></returns>
        public bool A2BCheckSpiBusy(A2B.NodeProperties.a2bOpOverride overrideSettings = null, string method = "cmd")
        {
            byte spiBusy = 0;
            if (overrideSettings == null)
            {
                overrideSettings = new A2B.NodeProperties.a2bOpOverride(this.bLogCommand, this.commandInfo);
            }
            if (method == "regRead")
            {
                // The status starts as busy so that it still reads busy if the read does not
                // complete. The "cmd" path starts at 0, so a failed read there reports idle.
                spiBusy = 0x01;
                A2BReadSPI(NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0, 0xB1, ref spiBusy, "spiBusyStatus", "Master", overrideSettings);
                if ((spiBusy & 0x01) != 0x01)
                    return false;
                else
                    return true;
            }

            Package packRead = new Package(this, this, null);
            packRead.deviceAddress = 0;
            packRead.spiCmdWidth = 1;               // Length of read cmd = 1-byte
            packRead.spiCmd = 0x004;                // byte width + spiCmd length, final value, ADSP family read cmd: 0x00
            packRead.RegisterByteLength = 0;        // Address size =1, 1-byte
            packRead.address = 0x00;
            packRead.values = new byte[1];
            packRead.values[0] = 0;
            packRead.mode = 0;
            packRead.parameterName = "spiBusyStatus";
            if (overrideSettings.bLogCmd == false)
            {
                if (Read(packRead) != null)
                {
                    spiBusy = packRead.values[0];
                }
            }
            else
            {
                overrideSettings.cmdInfo.AddCommand("Read", packRead, 1, "Master", NodeProperties.RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI.ToString());
            }

            if ((spiBusy & 0x01) != 0x01)
                return false;
            else
                return true;
        }


        /// <summary>
        /// CPRegRead
        /// </summary>
        /// <param name="lclNode">A2B Node</param>
        /// <param name="DevAddr">I2C slave address</param>
        /// <param name="nRegAddr">Register to write to</param>
        /// <param name="nRegVal">Register value</param>
        /// <param name="sParamName">Parameter name for read</param>
        public Boolean CPRegRead(A2B.NodeProperties.ADI_A2B_NODE lclNode, uint DevAddr, uint nRegAddr, ref uint nRegVal, string sParamName)
        {
            // The returned names are discarded, so these calls affect nothing unless
            // getNodeNameFromID has side effects.
            getNodeNameFromID(lclNode.nID, A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            getNodeNameFromID(lclNode.nID, A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
            string CellName;
            if (lclNode.eType == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                CellName = "Master";
            else
                CellName = "Slave";

            currentInterface = a2bInterface;
            if (a2bInterface == A2B.NodeProperties.RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI.ToString())
            {
                return CPReadSPI(lclNode, DevAddr, nRegAddr, ref nRegVal, sParamName, CellName);
            }

            return CPReadI2C(lclNode, DevAddr, nRegAddr, ref nRegVal, sParamName, CellName);
            
        }

        /// <summary>
        /// CPRegWrite
        /// </summary>
        /// <param name="lclNode">A2B Node</param>
        /// <param name="DevAddr">I2C slave address</param>
        /// <param name="nRegAddr">Register to write to</param>
        /// <param name="nRegVal">Register value</param>
        /// <param name="sParamName">Parameter name for write</param>
        public bool CPRegWrite(A2B.NodeProperties.ADI_A2B_NODE lclNode, uint DevAddr, uint nRegAddr, ref uint nRegVal, string sParamName)
        {
            getNodeNameFromID(lclNode.nID, A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            getNodeNameFromID(lclNode.nID, A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
            string CellName;
            if (lclNode.eType == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                CellName = "Master";
            else
                CellName = "Slave";

            currentInterface = a2bInterface;
            if (a2bInterface == A2B.NodeProperties.RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI.ToString())
            {
                return CPWriteSPI(lclNode, DevAddr, nRegAddr, ref nRegVal, sParamName, CellName);
            }

            return CPWriteI2C(lclNode, DevAddr, nRegAddr, ref nRegVal, sParamName, CellName);
        }


        /// <summary>
        /// CPReadI2C
        /// </summary>
        /// <param name="lclNode">A2B Node</param>
        /// <param name="DevAddr">I2C slave address</param>
        /// <param name="nRegAddr">Register to write to</param>
        /// <param name="nRegVal">Register value</param>
        /// <param name="sParamName">Parameter name for read</param>
        /// <param name="sMst">Name of the cell where read operation occured, for logging operation only.</param>
        public bool CPReadI2C(A2B.NodeProperties.ADI_A2B_NODE lclNode, uint nI2CAddress, uint nRegAddr, ref uint nRegVal, string sParamName, string CellName)
        {
            Package packWrite = new Package(this, this, null);
            packWrite.deviceAddress = (int)nI2CAddress;
            packWrite.RegisterByteLength = 2;                 // 1-byte register address is only 
            packWrite.address = nRegAddr;
            packWrite.values = new byte[1];        
            packWrite.parameterName = sParamName;
            // This fixed delay comes before each read and adds 20 ms per call.
            System.Threading.Thread.Sleep(20);
            PackageReturn rtn = Read(packWrite);
            nRegVal = packWrite.values[0];
            if (rtn != null)
            {
                nRegVal = packWrite.values[0];
                return true;
            }
            else
                return false;
        }


        /// <summary>
        /// CPReadSPI
        /// </summary>
        /// <param name="lclNode">A2B Node</param>
        /// <param name="DevAddr">I2C slave address</param>
        /// <param name="nRegAddr">Register to write to</param>
        /// <param name="nRegVal">Register value</param>
        /// <param name="sParamName">Parameter name for read</param>
        /// <param name="sMst">Name of the cell where read operation occured, for logging operation only.</param>
        public bool CPReadSPI(A2B.NodeProperties.ADI_A2B_NODE lclNode, uint nI2CAddress, uint nRegAddr, ref uint nRegVal, string sParamName, string CellName)
        {
            bool bRet = false;
            Package packWrite = new Package(this, this, null);

            if (CellName.Contains("Master"))
            {
                packWrite.deviceAddress = 6;
                packWrite.RegisterByteLength = 2;                   // Address size =2, 1-byte
                // Address bits [9:8] are ORed into the low bits under 0x100. For example, register
                // 0x2A5 gives address 0x102 and data byte 0xA5.
                packWrite.address = 0x100 | ((nRegAddr & 0xFF00) >> 8);  // provide [9:8] of address to SPI_CTL[2:1]
                packWrite.values = new byte[2];
                packWrite.values[0] = (byte)(nRegAddr & 0xff);  // provide [7:0] of address to SPI_BYTE0
                packWrite.values[1] = 0;
                System.Threading.Thread.Sleep(20);
                packWrite.parameterName = sParamName;
                bRet = base.Write(packWrite);
                packWrite.spiCmdWidth = 1;                          // Length of read cmd = 1-byte
                packWrite.spiCmd = 0x00;                            // SPI read command, ADSP family read cmd: 0x00
                packWrite.RegisterByteLength = 2;                   // Register length = 2,
                packWrite.address = 0x200;
                packWrite.values = new byte[1];
                packWrite.values[0] = 0;
                // The result of the setup write in bRet is not returned on the master path. The
                // method returns true only if this read succeeds and otherwise returns false.
                if (Read(packWrite) != null)
                {
                    nRegVal = packWrite.values[0];
                    return true;
                }
                return false;
            }
            else
            {
                // try nI2CAddress as the chip DevAddr
                bRet = CPWritePrep(lclNode, ref nI2CAddress, lclNode.nID);
                packWrite.deviceAddress = 0;
                packWrite.RegisterByteLength = 2;                   // 1-byte register address is only 
                packWrite.address = nRegAddr;
                packWrite.values = new byte[1];
                packWrite.values[0] = 0;
                packWrite.spiCmdWidth = 1;
                packWrite.parameterName = sParamName;
                bRet = A2BPeriRead(packWrite, A2B.NodeProperties.RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C, lclNode.nID);
                nRegVal = packWrite.values[0];
            }
            return bRet;
        }

        /// <summary>
        /// CPWriteI2C
        /// </summary>
        /// <param name="lclNode">A2B Node</param>
        /// <param name="DevAddr">I2Cslave address</param>
        /// <param name="nRegAddr">Register to write to</param>
        /// <param name="nRegVal">Register value</param>
        /// <param name="sParamName">Parameter name for write</param>
        /// <param name="sMst">Name of the cell where read operation occured, for logging operation only.</param>
        public bool CPWriteI2C(A2B.NodeProperties.ADI_A2B_NODE lclNode, uint nI2CAddress, uint nRegAddr, ref uint nRegVal, string sParamName, string CellName) 
        {
            Package packWrite = new Package(this, this, null);
            packWrite.deviceAddress = (int)nI2CAddress;
            packWrite.RegisterByteLength = 2;                  // 1-byte or 2-byte register
            packWrite.address = nRegAddr;
            packWrite.values = new byte[1];
            packWrite.values[0] = (byte)nRegVal;
            packWrite.mode = 0;
            packWrite.parameterName = sParamName;
            return base.Write(packWrite);
        }
    }
}
