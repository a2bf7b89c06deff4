/*
 * Runs the per-node step that follows a discovery check. It can temporarily raise the
 * response-cycle setting on the master and upstream slaves, writes the node's switch-control
 * register, then runs authentication and records the outcome in the node's bActive field. Register
 * writes go out as one-byte Package objects, either sent through base.Write or, when bLogCommand
 * is set, recorded in commandInfo instead of sent. A slave is reached by first writing its ID into
 * the master's register 0x01 and then addressing the slave's own I2C address. A bitwise CRC-8
 * helper ends the file.
 */
using System.Windows.Forms;
using System.Threading;
using System.Xml.Serialization;

using Analog.BaseLib.IC;
using Analog.BaseLib.Channel;
using ADICtrls;

using A2B.NodeProperties;
using static Communications.ROMGenerate;

namespace A2B
{
    public partial class AD2410 : BaseIC, IProgramableIC, Analog.SStudioScripting.IA2BScripted
    {
        /// <summary>
        /// Returns true only when the discovery check and the authentication check both pass, and
        /// then sets pNodeDiscover.bActive to 1. If discovery fails, nothing is written and bActive
        /// is left as it was.
        /// </summary>
        private bool AddCommand(ref ADI_A2B_NODE pNodeDiscover, ref ADI_A2B_NODE pNodeConfigure, ref ADI_A2B_NODE pNodeMaster)
        {
            bool bResult = false;
            if (CheckNodeDiscovery(ref pNodeDiscover, gDiscTimeOut))
            {
                // The response-cycle sequence runs only when the target enables it, the configured
                // node asks for it, a master node is given, and the discovered node is a slave.
                if ((GraphUtility.getTargetPropertiesObj(A2BGraphNodes).bEnXtalkFix) && (pNodeConfigure.IsXTalkFixApply()))
                {
                    if (pNodeMaster != null)
                    {
                        if (pNodeDiscover.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                        {
                            // The low byte of the node ID is used as the slave's position. For
                            // example, nID 0x0103 gives 3.
                            int nSlaveCount = pNodeDiscover.nID & 0x00FF;
                            // Skips the first slave and the last one or two. With five slaves
                            // connected to the master, only counts 1, 2 and 3 pass.
                            if ((nSlaveCount > 0) && (nSlaveCount < pNodeMaster.nNumSlaveNodesContdToMaster - 1))
                            {
                                // Step one: the master and every slave up to this one get their
                                // configured RESPCYCS value plus one. After the CONTROL write, the
                                // same registers are restored to the plain configured values.
                                byte nMasterCycles = (byte)(pNodeMaster.oProperties.nCTLRegister.nREG_A2B_RESPCYCS + 1);
                                // Everything below, including the restore, runs only if this first
                                // master write succeeds.
                                if (WriteToA2BMasterReg(pNodeMaster.oProperties.nMasterI2CAddress, pNodeMaster.NodeName, Global.REG2_BECTL, 15, nMasterCycles))
                                {
                                    for (int nIndex = 0; nIndex <= nSlaveCount; nIndex++)
                                    {
                                        // Slave addresses are the master ID plus the loop index,
                                        // masked to 8 bits. For a master nID of 0x0100 and a slave
                                        // count of 2, the loop visits addresses 0, 1 and 2.
                                        ushort nCurSlaveAddr = (ushort)((pNodeMaster.nID + nIndex) & 0x00FF);
                                        int nSlaveNodeIndex = (byte)A2B.NodeProperties.GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, nCurSlaveAddr);
                                        ADI_A2B_NODE pNode = (ADI_A2B_NODE)A2BGraphNodes[nSlaveNodeIndex];
                                        byte nSlaveCycles = (byte)(pNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS + 1);
                                        // Graph entries that are not slaves are looked up but
                                        // skipped, so only slaves receive a BECTL write.
                                        if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                                        {
                                            WriteToA2BSlaveReg(pNodeMaster.oProperties.nMasterI2CAddress, pNodeMaster.NodeName, pNode.NodeName,
                                                nCurSlaveAddr, Global.REG2_BECTL, 15, nSlaveCycles);
                                        }
                                    }

                                    // Writes the master's configured CONTROL value with bit 0
                                    // forced on. A 1 ms sleep follows, before the next write or
                                    // log entry.
                                    WriteToA2BMasterReg(pNodeMaster.oProperties.nMasterI2CAddress, pNodeMaster.NodeName, Global.REG2_CONTROL, 18, (byte)(pNodeMaster.oProperties.nCTLRegister.nREG_A2B_CONTROL | 1));
                                    Thread.Sleep(1);
                                    // This package is not sent. It only records a "Control_SD"
                                    // entry in the command log when logging is on.
                                    Package pkg = new Package(this, this, null);
                                    pkg.values = new byte[1];
                                    pkg.values[0] = 1;
                                    pkg.address = 0x00;

                                    if (bLogCommand)
                                    {
                                        pkg.parameterName = "Control_SD";
                                        commandInfo.AddCommand("Write", pkg, 1, pNodeMaster.NodeName);
                                    }

                                    //reverse settings
                                    nMasterCycles = (byte)(pNodeMaster.oProperties.nCTLRegister.nREG_A2B_RESPCYCS);
                                    // Restores the master's own RESPCYCS value before restoring
                                    // the slaves in the same order as before. The second CONTROL
                                    // write then repeats the first one.
                                    WriteToA2BMasterReg(pNodeMaster.oProperties.nMasterI2CAddress, pNodeMaster.NodeName, Global.REG2_BECTL, 15, nMasterCycles);
                                    for (int nIndex = 0; nIndex <= nSlaveCount; nIndex++)
                                    {
                                        ushort nCurSlaveAddr = (ushort)((pNodeMaster.nID + nIndex) & 0x00FF);
                                        int nSlaveNodeIndex = (byte)A2B.NodeProperties.GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, nCurSlaveAddr);
                                        ADI_A2B_NODE pNode = (ADI_A2B_NODE)A2BGraphNodes[nSlaveNodeIndex];
                                        byte nSlaveCycles = (byte)(pNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS);
                                        if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                                        {
                                            WriteToA2BSlaveReg(pNodeMaster.oProperties.nMasterI2CAddress, pNodeMaster.NodeName, pNode.NodeName,
                                                nCurSlaveAddr, Global.REG2_BECTL, 15, nSlaveCycles);
                                        }
                                    }

                                    WriteToA2BMasterReg(pNodeMaster.oProperties.nMasterI2CAddress, pNodeMaster.NodeName, Global.REG2_CONTROL, 18, (byte)(pNodeMaster.oProperties.nCTLRegister.nREG_A2B_CONTROL | 1));
                                    Thread.Sleep(1);
                                    pkg.values = new byte[1];
                                    pkg.values[0] = 1;
                                    pkg.address = 0x00;

                                    if (bLogCommand)
                                    {
                                        pkg.parameterName = "Control_SD";
                                        commandInfo.AddCommand("Write", pkg, 1, pNodeMaster.NodeName);
                                    }
                                }
                            }
                        }
                    }
                }
                // The switch-control write is skipped only when line-fault diagnostics are enabled
                // and commands are being sent rather than logged.
                if ((!tLineFaultDbParams.bEnableLineFaultDiag) || bLogCommand)
                {
                    // Clears bits 4 and 5 of the configured SWCTL value and then sets bit 5. For
                    // example, 0x31 becomes 0x21 and 0x11 becomes 0x21.
                    byte swCtrl = (byte)((pNodeConfigure.oProperties.nCTLRegister.nREG_A2B_SWCTL & (~0x30)) | 0x20);
                    //configure power mode for current node
                    ConfigNodePowerMode(ref pNodeConfigure, swCtrl);
                }
                bResult = CheckAuthentication(ref pNodeDiscover);
                // On failure the high byte of bActive is set to 0xFF and the low byte is kept.
                if (!bResult)
                    pNodeDiscover.bActive |= (0xFF00);
            }
            if (bResult)
                pNodeDiscover.bActive = 1;
            return bResult;
        }
        /// <summary>
        /// Writes nSwitchVal to register 0x09 of either the master or a slave, depending on the
        /// node type. The package is reused, so every field is reassigned before each write.
        /// </summary>
        private void ConfigNodePowerMode(ref ADI_A2B_NODE pNode, byte nSwitchVal)
        {
            Package pkg = new Package(this, this, null);
            // The returned address is a 7-bit I2C address. Shifting it left by one gives the 8-bit
            // form stored in deviceAddress.
            ushort nMasterAddr = SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this);
            string strMasterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            string strSlaveName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

            pkg.RegisterByteLength = 1;
            pkg.values = new byte[1];

            if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                pkg.deviceAddress = nMasterAddr << 1;

                pkg.values[0] = nSwitchVal;
                pkg.address = 0x09;
                pkg.parameterName = "SWCTL-" + strMasterName + "-Write";
                pkg.mode = 0;

                // When logging is on, nothing reaches the device. The package is only appended to
                // commandInfo under a fixed parameter name.
                if (!bLogCommand)
                    base.Write(pkg);
                else
                {
                    pkg.parameterName = "Master_SWCTL";
                    commandInfo.AddCommand("Write", pkg, 1, strMasterName);
                }
            }
            else // Slave
            {
                pkg.deviceAddress = nMasterAddr << 1;
                // Writes the slave's ID into the master's register 0x01 first, so the
                // slave-address write that follows goes to this slave.
                pkg.values[0] = (byte)pNode.nID;
                pkg.address = 0x01;
                pkg.parameterName = "DNADDR-" + strMasterName + "-Write";
                pkg.mode = 0;
                if (!bLogCommand)
                {
                    // If the ID write fails, the method stops and the slave's switch register is
                    // not written.
                    if (base.Write(pkg) != true)
                        return;
                }
                else
                {
                    pkg.parameterName = "Slave_ID";
                    commandInfo.AddCommand("Write", pkg, 1, strMasterName);
                }
                // The slave address is fetched only after the ID has been written to the master.
                ushort nSlaveAddr = SetSlaveAddressForDiscovery(ref pNode, A2BGraphNodes, this);
                pkg.deviceAddress = nSlaveAddr << 1;
                pkg.values[0] = nSwitchVal;
                pkg.address = 0x09;
                pkg.parameterName = "SWCTL-" + strSlaveName + "-Write";
                pkg.mode = 0;
                if (!bLogCommand)
                    base.Write(pkg);
                else
                {
                    pkg.parameterName = "Master_SWCTL";
                    commandInfo.AddCommand("Write", pkg, 1, strSlaveName);
                }
            }
        }
        /// <summary>
        /// Writes Amsctl0 to register 0xA0 and then Amsctl1 to 0xA1 on the master or on the slave.
        /// A failed 0xA0 write stops the method, but the result of the 0xA1 write is not checked.
        /// </summary>
        private void ConfigNodeAMSSettings(ref ADI_A2B_NODE pNode, byte Amsctl0, byte Amsctl1, bool bNodeAddress = false)
        {
            Package pkg = new Package(this, this, null);
            ushort nMasterAddr = SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this);
            string strMasterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            string strSlaveName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

            pkg.RegisterByteLength = 1;
            pkg.values = new byte[1];

            if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                pkg.deviceAddress = nMasterAddr << 1;

                pkg.values[0] = Amsctl0;
                pkg.address = 0xA0;
                pkg.parameterName = "AMSCTL-0-" + strMasterName + "-Write";
                pkg.mode = 0;
                if (!bLogCommand)
                {
                    if (!base.Write(pkg))
                        return;
                }
                else
                {
                    pkg.parameterName = "Master_AMSCTL0";
                    commandInfo.AddCommand("Write", pkg, 1, strMasterName);
                }

                pkg.values[0] = Amsctl1;
                pkg.address = 0xA1;
                pkg.parameterName = "AMSCTL-1-" + strMasterName + "-Write";
                pkg.mode = 0;
                if (!bLogCommand)
                    base.Write(pkg);
                else
                {
                    pkg.parameterName = "Master_AMSCTL1";
                    commandInfo.AddCommand("Write", pkg, 1, strMasterName);
                }
            }
            else // Slave
            {
                pkg.deviceAddress = nMasterAddr << 1;
                // The master's register 0x01 is set to this slave's ID only when bNodeAddress is
                // true. Otherwise the caller must already have selected the slave.
                if (bNodeAddress)
                {
                    pkg.values[0] = (byte)pNode.nID;
                    pkg.address = 0x01;
                    pkg.parameterName = "DNADDR-" + strMasterName + "-Write";
                    pkg.mode = 0;
                    if (!bLogCommand)
                    {
                        if (base.Write(pkg) != true)
                            return;
                    }
                    else
                    {
                        pkg.parameterName = "Slave_ID";
                        commandInfo.AddCommand("Write", pkg, 1, strMasterName);
                    }
                }

                ushort nSlaveAddr = SetSlaveAddressForDiscovery(ref pNode, A2BGraphNodes, this);
                pkg.deviceAddress = nSlaveAddr << 1;
                pkg.values[0] = Amsctl0;
                pkg.address = 0xA0;
                pkg.parameterName = "AMSCTL-0-" + strSlaveName + "-Write";
                pkg.mode = 0;
                if (!bLogCommand)
                {
                    if (!base.Write(pkg))
                        return;
                }
                else
                {
                    pkg.parameterName = "Master_AMSCTL0";
                    commandInfo.AddCommand("Write", pkg, 1, strSlaveName);
                }

                pkg.values[0] = Amsctl1;
                pkg.address = 0xA1;
                pkg.parameterName = "AMSCTL-1-" + strSlaveName + "-Write";
                pkg.mode = 0;
                if (!bLogCommand)
                    base.Write(pkg);
                else
                {
                    pkg.parameterName = "Master_AMSCTL1";
                    commandInfo.AddCommand("Write", pkg, 1, strSlaveName);
                }
            }
        }

        /// <summary>
        /// Feeds the low 8 bits of nData, most significant bit first, into an 8-bit CRC and returns
        /// the updated value. To cover a byte sequence, chain calls by passing each result back in
        /// as nCRCIn. For example, CalculateCRC8(0, 0x01) returns 0x07.
        /// </summary>
        private int CalculateCRC8(int nCRCIn, int nData)
        {
            int nCRC = nCRCIn, nInvert = 0;

            for (int nBitCount = 0; nBitCount < 8; nBitCount++)
            {
                int nShift = 7 - nBitCount;
                // The feedback bit is the CRC's top bit XORed with the next data bit, taken from
                // bit 7 down to bit 0.
                nInvert = ((((nCRC & 0x80) >> 7) ^ ((nData >> nShift) & 1)));
                // Spreads the feedback bit over bits 0 to 2, so nInvert is either 0 or 0x07. 0x07
                // is the polynomial x^8 + x^2 + x + 1 without its top term.
                nInvert = nInvert | (nInvert << 1) | (nInvert << 2);
                // Shifts left, drops anything above bit 7, and applies the polynomial when the
                // feedback bit was 1.
                nCRC = ((nCRC << 1) & 0xFF) ^ nInvert;
            }

            return nCRC;
        }
    }
}
