using System;
using System.Windows.Forms;

using Analog.BaseLib;
using Analog.BaseLib.Channel;
using Analog.BaseLib.IC;

using ADICtrls;
//Messages for errors
using Analog.SStudioScripting;
using static l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto;
using A2B.NodeProperties;

namespace A2B
{
    public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
    {
        /// <summary>
        /// Used to update PLLCTL registers on Chiron for spread spectrum.
        /// </summary>
        private void a2b_ConfigSpreadSpectrum(ref ADI_A2B_NODE pNode)
        {
            // Every write reuses one package, so deviceAddress, address, value and parameterName
            // are all set again before each write or logged command.
            ushort nSlaveID;
            byte aDevAddr;

            Package oPackage = new Package(this, this);
            aDevAddr = (byte)SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this);
            // The discovery address is shifted left one bit to form the 8-bit bus address, e.g.
            // 0x68 becomes 0xD0.
            oPackage.deviceAddress = (byte)(aDevAddr << 1);
            //Set the length of the register write
            oPackage.RegisterByteLength = 1;
            oPackage.values = new byte[1];

            string strNodeID = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);

            /* If current node is Chiron */
            if (pNode.IsChiron())
            {
                /* Grab node data */
                // Extract the PLLCTL value from register map
                oPackage.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL; // Node specific register map should return PLL register value
                oPackage.address = 0x40; // PLLCTL register address
                oPackage.parameterName = swoOEzC5vgZ1LMv5Ine + strNodeID + sY32xeLVVecBSZj63GH;
                oPackage.mode = 0;

                // When logging, the write goes into the command sequence for the boot image and
                // nothing touches the hardware; otherwise it goes to the chip directly.
                if (bLogCommand)
                {
                    /* Add command to the sequence */
                    oPackage.parameterName = V8DvOErrFesADNvCWx4;
                    commandInfo.AddCommand("Write", oPackage, 1, strNodeID, X9TmglT8SBxsZNJ82g3);
                }
                else
                {
                    // A failed hardware write ends the whole routine, so later registers and
                    // slaves are left unprogrammed.
                    if (!Write(oPackage))
                        return;
                }

                /* Make shift change and issue application reset */
                /* Write 0x80 to SS_LOCK_REG at 0x01 on Chiron's address */
                if (pNode.bCommnSpreadSpectSettings)
                {
                    // 0x80 is written to the lock register on the main chip's address in the
                    // common-settings path, instead of a per-slave number.
                    oPackage.values[0] = 0x80;
                    oPackage.address = 0x01;

                    oPackage.parameterName = I7EEm7xJMeqxILjWkeM + strNodeID + sY32xeLVVecBSZj63GH;
                    oPackage.mode = 0;

                    if (bLogCommand)
                    {
                        /* Add command to the sequence */
                        oPackage.parameterName = xtoxHiHA3O7E8raesN;
                        commandInfo.AddCommand("Write", oPackage, 1, strNodeID, X9TmglT8SBxsZNJ82g3);
                    }
                    else
                    {
                        if (!Write(oPackage))
                            return;
                    }

                    /* Reprogram slave */
                    byte bDevAddr = (byte)SetSlaveAddressForDiscovery(ref pNode, A2BGraphNodes, this);

                    oPackage.deviceAddress = (byte)(bDevAddr << 1);
 
                    // Extract the PLLCTL value from register map again
                    oPackage.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL; // Node specific register map should return PLL register value
                    oPackage.address = 0x40; // PLLCTL register address
                    oPackage.parameterName = swoOEzC5vgZ1LMv5Ine + strNodeID + sY32xeLVVecBSZj63GH;
                    oPackage.mode = 0;

                    if (bLogCommand)
                    {
                        /* Add command to the sequence */
                        oPackage.parameterName = V8DvOErrFesADNvCWx4;
                        commandInfo.AddCommand("Write", oPackage, 1, strNodeID, X9TmglT8SBxsZNJ82g3);
                    }
                    else
                    {
                        if (!Write(oPackage))
                            return;
                    }
                }
   
            }

            /* Program Chiron slaves */
            if (!pNode.bCommnSpreadSpectSettings)
            {
                // Slave IDs keep the master's high byte and count up in the low byte, e.g. nID
                // 0x0300 gives 0x0300, 0x0301, 0x0302; the low byte is what gets written to
                // SS_LOCK_REG.
                nSlaveID = (ushort)((pNode.nID) & 0xff00);
                for (int i = 0; i < pNode.nNumSlaveNodesContdToMaster; i++)
                {
                    int nSlaveIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, nSlaveID);
                    // The index is used without checking, so every ID in the counted range must
                    // have a node in the graph.
                    ADI_A2B_NODE cNode = (ADI_A2B_NODE)A2BGraphNodes[nSlaveIndex];

                    if (cNode.bActive == 1)
                    {
                        // Only active, newer-generation slaves are written; all others are
                        // skipped, but the ID still advances for them.
                        if (cNode.IsChiron())
                        {
                            /* Make shift change to Chiron slaves */
                            aDevAddr = (byte)SetMasterAddressForDiscovery(ref cNode, A2BGraphNodes, this);
                            oPackage.deviceAddress = (byte)(aDevAddr << 1);

                            /* Write the slave number to SS_LOCK_REG at 0x01 on Chiron's address */
                            oPackage.values[0] = (byte)(nSlaveID & 0xff);
                            oPackage.address = 0x01;

                            oPackage.parameterName = I7EEm7xJMeqxILjWkeM + strNodeID + sY32xeLVVecBSZj63GH;
                            oPackage.mode = 0;

                            if (bLogCommand)
                            {
                                /* Add command to the sequence */
                                oPackage.parameterName = xtoxHiHA3O7E8raesN;
                                commandInfo.AddCommand("Write", oPackage, 1, strNodeID, X9TmglT8SBxsZNJ82g3);
                            }
                            else
                            {
                                if (!Write(oPackage))
                                    return;
                            }

                            /* Reprogram slave */
                            byte bDevAddr = (byte)SetSlaveAddressForDiscovery(ref cNode, A2BGraphNodes, this);

                            string strSlaveID = getNodeNameFromID(cNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);

                            oPackage.deviceAddress = (byte)(bDevAddr << 1);

                            // Extract the PLLCTL value from register map again
                            oPackage.values[0] = (byte)cNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL; // Node specific register map should return PLL register value
                            oPackage.address = 0x40; // PLLCTL register address
                            oPackage.parameterName = swoOEzC5vgZ1LMv5Ine + strSlaveID + sY32xeLVVecBSZj63GH;
                            oPackage.mode = 0;

                            if (bLogCommand)
                            {
                                /* Add command to the sequence */
                                oPackage.parameterName = V8DvOErrFesADNvCWx4;
                                commandInfo.AddCommand("Write", oPackage, 1, strSlaveID, X9TmglT8SBxsZNJ82g3);
                            }
                            else
                            {
                                if (!Write(oPackage))
                                    return;
                            }
                        }
                    }

                    // Incremented for every slave, active or not, so each slave's ID stays in step
                    // with its position on the chain.
                    nSlaveID++;
                }
            }
        }
    }
} // namespace A2B
