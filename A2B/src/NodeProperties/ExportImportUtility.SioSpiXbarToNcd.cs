/*
 * Converts a node's stored register values into export form. One result goes into typed settings
 * passed by reference, and the other goes into a string dictionary keyed by parameter name.
 * PopulateFuncAssignSio decides what each of five SIO pins does, working from the SPI, pin, I2S
 * and PDM settings. It makes several passes that overwrite one another, so the last pass to touch
 * a pin decides its function. The SPI/data-tunnel method and the two crossbar methods each read
 * their own register group and emit matching string values. The crossbar methods find register
 * fields by reflection and use names taken from the node's address map.
 */
using System;
using System.Collections.Generic;
using A2B.HelperClasses;
using System.Reflection;
using System.Runtime.CompilerServices;

// Defines utility class used while exporting Node Configurations
namespace A2B.NodeProperties
{
    // A2B.Constants (the node windows' holder) would hide this one inside namespace A2B.
    using Constants = A2B.HelperClasses.Constants;

    public static partial class ExportImportUtility
    {       
        /// <summary>
        /// Starts by marking all five pins as GPIO, then overlays SPI select, PDM, I2S receive and
        /// I2S transmit functions in that order. A pin set by a later pass loses whatever an
        /// earlier pass gave it. Pins are reached through reflection by field position, so the code
        /// expects GetFields to return the pin fields in oSio0..oSio4 order.
        /// </summary>
        public static void PopulateFuncAssignSio(ADI_A2B_NODE nNode, ref A2B_PIN_ASSIGN_CONFIG oPinAssignConfig)
        {
            //initializations
            bool SPI_en = Convert.ToBoolean(ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nSpiRegister.nREG_A2B_SPIPINCFG, 0x00000020, 32));
            // Two-bit field from bits 6-7 of PINCFG, giving a value from 0 to 3.
            int pinsForGpio = ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG, 0x000000C0, 6);
            // Field values 0 and 1 both end up passing 1 to FindIOMapFromPinNum below, and 2
            // passes 2, because of this decrement and the later +1.
            if(pinsForGpio >= 1)
            {
                pinsForGpio = pinsForGpio - 1;
            }
            int i2s_tdm_pin_count = ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, 0x00000007, 0);
            // A raw field value of 7 is counted as two transmit pins. Any other value is used as
            // the count, and 0 means no transmit pins.
            i2s_tdm_pin_count = (i2s_tdm_pin_count == 0x7)? 2 : i2s_tdm_pin_count;
            int i2s_tdm_rx_pin_count = ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, 0x00000070, 4);
            // The receive count comes from bits 4-6 of the same I2SCFG register and follows the
            // same rule: 7 counts as 2.
            i2s_tdm_rx_pin_count = (i2s_tdm_rx_pin_count == 0x7)? 2 : i2s_tdm_rx_pin_count;


            ushort PDMIN_en = ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL, 0x00000001, 0);
            ushort PDM_Count = ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL, 0x00000004, 2);
            // Each term is a single bit (PDMCTL bit 0 and bit 2), so pdmCount is 0, 1 or 2.
            int pdmCount = PDM_Count + PDMIN_en;

            // Field array used to read and write pins by index. Each entry is read, changed and
            // written back with SetValue.
            FieldInfo[] ppi_fields = oPinAssignConfig.GetType().GetFields();
            //Drive all the pins as GPIO by default:
            for (int cIndex = 0; cIndex < 5; cIndex++)
            {
                A2B_PIN_ASSIGNMENT line = (A2B_PIN_ASSIGNMENT)ppi_fields[cIndex].GetValue(oPinAssignConfig);
                line.eFunc = A2B_PIN_FUNCTION.FUNC_GPIO;
                // The I/O mapping comes from the pin's own number and the GPIO field value
                // adjusted above.
                line.eIoMapping = FindIOMapFromPinNum(line.nPinNum, pinsForGpio + 1);
                ppi_fields[cIndex].SetValue(oPinAssignConfig, line);             
            }
            
            //serial port
            if (SPI_en)
            {
                // SS1 on oSio2 only lasts if none of the later PDM or I2S passes reaches index 2.
                oPinAssignConfig.oSio2.eFunc = A2B_PIN_FUNCTION.FUNC_SS1;
                oPinAssignConfig.oSio2.eIoMapping = A2B_PIN_IO_MAPPING.NA;
            }

            


            // Running suffix for FUNC_I2Sn names. The receive pins are numbered from 0 in the
            // order they are assigned.
            int iForString = 0;

            // Covers the case where PDMCTL bit 2 is set and bit 0 is clear. PDM1 then goes on
            // oSio1, and I2S receive starts on oSio0 rather than after the PDM pins.
            if (PDM_Count == 1 && pdmCount == 1)
            {
                oPinAssignConfig.oSio1.eFunc = A2B_PIN_FUNCTION.FUNC_PDM1;
                oPinAssignConfig.oSio1.eIoMapping = A2B_PIN_IO_MAPPING.NA;
                if (i2s_tdm_rx_pin_count > 0)
                {
                    oPinAssignConfig.oSio0.eFunc = GetFuncEnumFromName("FUNC_I2S" + iForString++);
                    oPinAssignConfig.oSio0.eIoMapping = A2B_PIN_IO_MAPPING.NA;
                }
                // The rest of the receive pins start at index 2, after oSio0 and oSio1. For
                // example, a receive count of 3 gives oSio0 FUNC_I2S0, index 2 FUNC_I2S1 and index
                // 3 FUNC_I2S2.
                for (int cIndex = 0; cIndex < (i2s_tdm_rx_pin_count - 1); cIndex++)
                {
                    A2B_PIN_ASSIGNMENT line = (A2B_PIN_ASSIGNMENT)ppi_fields[cIndex+2].GetValue(oPinAssignConfig); ;
                    line.eFunc = GetFuncEnumFromName("FUNC_I2S" + iForString++);
                    line.eIoMapping = A2B_PIN_IO_MAPPING.NA;
                    ppi_fields[cIndex+2].SetValue(oPinAssignConfig, line);
                }
            }
            else
            {
                // PDM functions fill the lowest indexes first. pdmCount 2 gives index 0 FUNC_PDM0
                // and index 1 FUNC_PDM1, and pdmCount 0 skips this loop.
                for (int cIndex = 0; cIndex < pdmCount; cIndex++)
                {
                    A2B_PIN_ASSIGNMENT line = (A2B_PIN_ASSIGNMENT)ppi_fields[cIndex].GetValue(oPinAssignConfig);
                    line.eFunc = GetFuncEnumFromName("FUNC_PDM" + cIndex);
                    line.eIoMapping = A2B_PIN_IO_MAPPING.NA;
                    ppi_fields[cIndex].SetValue(oPinAssignConfig, line);
                }
                // Receive pins follow directly after the PDM pins. For example, pdmCount 1 with a
                // receive count of 2 gives index 1 FUNC_I2S0 and index 2 FUNC_I2S1.
                for (int cIndex = pdmCount; cIndex < (pdmCount + i2s_tdm_rx_pin_count); cIndex++)
                {
                    A2B_PIN_ASSIGNMENT line = (A2B_PIN_ASSIGNMENT)ppi_fields[cIndex].GetValue(oPinAssignConfig); ;
                    line.eFunc = GetFuncEnumFromName("FUNC_I2S" + iForString++);
                    line.eIoMapping = A2B_PIN_IO_MAPPING.NA;
                    ppi_fields[cIndex].SetValue(oPinAssignConfig, line);
                }

            }
            // Transmit pins restart the I2S numbering at 0, separate from the receive numbering.
            iForString = 0;
            // Transmit pins fill from the top index down. A count of 2 sets index 4 to FUNC_I2S0
            // and index 3 to FUNC_I2S1, overwriting anything assigned to them earlier.
            for (int cIndex = 4; cIndex > (4 - i2s_tdm_pin_count); cIndex--)
            {
                A2B_PIN_ASSIGNMENT line = (A2B_PIN_ASSIGNMENT)ppi_fields[cIndex].GetValue(oPinAssignConfig);
                line.eFunc = GetFuncEnumFromName("FUNC_I2S" + iForString++);
                line.eIoMapping = A2B_PIN_IO_MAPPING.NA;
                ppi_fields[cIndex].SetValue(oPinAssignConfig, line);
            }
        }

        /// <summary>
        /// Reads SPI configuration, SPI interrupt mask and data-tunnel registers. Each field goes
        /// into oSpiSettings and also into ExportNodeParam as display text. The dictionary indexer
        /// replaces any earlier value under the same key.
        /// </summary>
        public static void PopulateSpiSettingsToNCD(ADI_A2B_NODE nNode, ref A2B_SPI_SETTINGS oSpiSettings, ref Dictionary<string, string> ExportNodeParam)
        {
            oSpiSettings.nSPIMode = (byte)ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nSpiRegister.nREG_A2B_SPICFG, 0x00000003, 0);
            // SPICFG bits 0-1. Only 0 and 1 name a duplex mode, and both 2 and 3 are exported as
            // "Disabled".
            switch (oSpiSettings.nSPIMode)
            {
                case 0: ExportNodeParam["SPIMode"] = "Full Duplex";
                    break;
                case 1: ExportNodeParam["SPIMode"] = "Half Duplex";
                    break;
                default: ExportNodeParam["SPIMode"] = "Disabled";
                    break;
            }
            oSpiSettings.nCPOL = (byte)ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nSpiRegister.nREG_A2B_SPICFG, 0x00000010, 4);
            ExportNodeParam["SPIMode_SPIPolarity"] = (oSpiSettings.nCPOL == 0x0) ? "CPOL0" : "CPOL1";
            oSpiSettings.nCPHA = (byte)ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nSpiRegister.nREG_A2B_SPICFG, 0x00000008, 3);
            ExportNodeParam["SPIMode_SPIClkPhase"] = (oSpiSettings.nCPHA == 0x0) ? "CPHA0" : "CPHA1";
            oSpiSettings.nClkDivFactor = (byte)ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nSpiRegister.nREG_A2B_SPICKDIV, 0x0000003F, 0);
            // Numeric fields are exported as "0x" followed by the value formatted with
            // Constants.X2Format.
            ExportNodeParam["SPIMode_SPIClkDivFactor"] = "0x" + string.Format(Constants.X2Format, oSpiSettings.nClkDivFactor);
            oSpiSettings.nFDSlaveSel = (byte)ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nSpiRegister.nREG_A2B_SPICFG, 0x000000C0, 6);
            ExportNodeParam["FDSlaveSelectMask"] = "0x" + string.Format(Constants.X2Format, oSpiSettings.nFDSlaveSel);
            // The whole SPIFDSIZE register is used here rather than a masked field, cut down to
            // its low byte.
            oSpiSettings.nFDSize = (byte)nNode.oProperties.nSpiRegister.nREG_A2B_SPIFDSIZE;
            ExportNodeParam["FDSIZE"] = "0x" + string.Format(Constants.X2Format, oSpiSettings.nFDSize);
            oSpiSettings.nFDTargetNode = (byte)ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nSpiRegister.nREG_A2B_SPIFDTARG, 0x0000000F, 0);
            ExportNodeParam["FDTargetNode"] = "0x" + string.Format(Constants.X2Format, oSpiSettings.nFDTargetNode);
            // The target select mask is bits 6-7 of SPIFDTARG, and the target node number is the
            // low four bits read just above.
            oSpiSettings.nTargetSSel = (byte)ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nSpiRegister.nREG_A2B_SPIFDTARG, 0x000000C0, 6);
            ExportNodeParam["TargetSelectMask"] = "0x" + string.Format(Constants.X2Format, oSpiSettings.nTargetSSel);

            oSpiSettings.bFDClkStretchEn = (byte)ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nSpiRegister.nREG_A2B_SPICFG, 0x00000020, 5);

            // SPICFG bit 5. Any nonzero value is exported as "Enabled".
            if (oSpiSettings.bFDClkStretchEn == 0x0)
            {
                ExportNodeParam["FDClockstretchEn"] = "Disabled";
            }
            else
            {
                ExportNodeParam["FDClockstretchEn"] = "Enabled";
            }

            // The seven SPI interrupt enables are bits 6 down to 0 of SPIMSK, and each is exported
            // as Enabled or Disabled.
            oSpiSettings.oSpiIntSettings.bFifoUnderflow = (byte)ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nSpiRegister.nREG_A2B_SPIMSK, 0x00000040, 6);
            ExportNodeParam["SPIInt_FIFOUnderflowError"] = (oSpiSettings.oSpiIntSettings.bFifoUnderflow == 0x0) ? "Disabled" : "Enabled";

            oSpiSettings.oSpiIntSettings.bFifoOverflow = (byte)ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nSpiRegister.nREG_A2B_SPIMSK, 0x00000020, 5);
            ExportNodeParam["SPIInt_FIFOOverflowError"] = (oSpiSettings.oSpiIntSettings.bFifoOverflow == 0x0) ? "Disabled" : "Enabled";

            oSpiSettings.oSpiIntSettings.bBadCommand = (byte)ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nSpiRegister.nREG_A2B_SPIMSK, 0x00000010, 4);
            ExportNodeParam["SPIInt_BadCommandError"] = (oSpiSettings.oSpiIntSettings.bBadCommand == 0x0) ? "Disabled" : "Enabled";

            oSpiSettings.oSpiIntSettings.bDataTunnel = (byte)ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nSpiRegister.nREG_A2B_SPIMSK, 0x00000008, 3);
            ExportNodeParam["SPIInt_DataTunnelErrors"] = (oSpiSettings.oSpiIntSettings.bDataTunnel == 0x0) ? "Disabled" : "Enabled";

            oSpiSettings.oSpiIntSettings.bSpiRemoteI2cAccess = (byte)ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nSpiRegister.nREG_A2B_SPIMSK, 0x00000004, 2);
            ExportNodeParam["SPIInt_RemoteI2CAccess"] = (oSpiSettings.oSpiIntSettings.bSpiRemoteI2cAccess == 0x0) ? "Disabled" : "Enabled";

            oSpiSettings.oSpiIntSettings.bSpiRemoteRegAccess = (byte)ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nSpiRegister.nREG_A2B_SPIMSK, 0x00000002, 1);
            ExportNodeParam["SPIInt_RemoteRegAccess"] = (oSpiSettings.oSpiIntSettings.bSpiRemoteRegAccess == 0x0) ? "Disabled" : "Enabled";

            oSpiSettings.oSpiIntSettings.bSpiDone = (byte)ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nSpiRegister.nREG_A2B_SPIMSK, 0x00000001, 0);
            ExportNodeParam["SPIInt_SPITransDone"] = (oSpiSettings.oSpiIntSettings.bSpiDone == 0x0) ? "Disabled" : "Enabled";

            oSpiSettings.bDTEnable = (byte)ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nDataTunlRegister.nREG_A2B_DTCFG, 0x00000001, 0);

            if (oSpiSettings.bDTEnable == 0x0)
            {
                ExportNodeParam["DataTunnelingEn"] = "Disabled";
            }
            else
            {
                ExportNodeParam["DataTunnelingEn"] = "Enabled";
            }
            // SPICFG bit 2 picks the tunnel role: 1 means owner ("Originator"), and 0 means
            // responder.
            if (ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nSpiRegister.nREG_A2B_SPICFG, 0x00000004, 2) == 0x1)
            {
                oSpiSettings.eTunnelOwnership = A2B_DT_OWNERSHIP.DT_OWNER;
                ExportNodeParam["TunnelOwnership"] = "Originator";
            }
            else
            {
                oSpiSettings.eTunnelOwnership = A2B_DT_OWNERSHIP.DT_RESPONDER;
                ExportNodeParam["TunnelOwnership"] = "Responder";
            }
            // DTCFG bit 1 is checked before bit 2, so if both are set the node is reported as
            // first node.
            if (ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nDataTunlRegister.nREG_A2B_DTCFG, 0x00000002, 1) == 0x1)
            {
                oSpiSettings.eTunnelPos = A2B_DT_POS.DT_POS_FIRST;
                ExportNodeParam["TunnelPosition"] = "First Node";
            }
            else if (ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nDataTunlRegister.nREG_A2B_DTCFG, 0x00000004, 2) == 0x1)
            {
                oSpiSettings.eTunnelPos = A2B_DT_POS.DT_POS_LAST;
                ExportNodeParam["TunnelPosition"] = "Last Node";
            }
            else
            {
                // With neither position bit set, the enum value is DT_POS_MIDDLE, but the exported
                // text is "None".
                oSpiSettings.eTunnelPos = A2B_DT_POS.DT_POS_MIDDLE;
                ExportNodeParam["TunnelPosition"] = "None";
            }

            // DTSLOTS holds downstream slots in its low nibble and upstream slots in its high
            // nibble. Each offset below is the low five bits of its own register.
            oSpiSettings.nDTDwnstrmSlots = (byte)ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nDataTunlRegister.nREG_A2B_DTSLOTS, 0x0000000F, 0);
            ExportNodeParam["TunnelDownstreamSlots"] = "0x" + string.Format(Constants.X2Format, oSpiSettings.nDTDwnstrmSlots);
            oSpiSettings.nDTUpstrmSlots = (byte)ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nDataTunlRegister.nREG_A2B_DTSLOTS, 0x000000F0, 4);
            ExportNodeParam["TunnelUpstreamSlots"] = "0x" + string.Format(Constants.X2Format, oSpiSettings.nDTUpstrmSlots);
            oSpiSettings.nDTDwnstrmOffset = (byte)ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nDataTunlRegister.nREG_A2B_DTDNOFFS, 0x0000001F, 0);
            ExportNodeParam["TunnelDownstreamOffset"] = "0x" + string.Format(Constants.X2Format, oSpiSettings.nDTDwnstrmOffset);
            oSpiSettings.nDTUpstrmOffset = (byte)ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nDataTunlRegister.nREG_A2B_DTUPOFFS, 0x0000001F, 0);
            ExportNodeParam["TunnelUpstreamOffset"] = "0x" + string.Format(Constants.X2Format, oSpiSettings.nDTUpstrmOffset);

        }

        /// <summary>
        /// Appends one byte for each of the 32 transmit crossbar registers at addresses 0xC0 to
        /// 0xDF, in address order. Entries are added to whatever the list already holds, and the
        /// dictionary keys run from TDMTransmitCrossbarSettings0 to TDMTransmitCrossbarSettings31.
        /// </summary>
        public static void PopulateTxXbarSettingsToNCD(ADI_A2B_NODE nNode, ref List<byte> anTxXbarSettings, ref Dictionary<string, string> ExportNodeParam)
        {
            uint nAddr = 0xC0;
            for (uint nOffSet = 0; nOffSet < 0x20; nOffSet++)
            {
                // The address map supplies each register's name, and the "m_" prefix turns it into
                // the field name on the register object. If no field has that name, GetField
                // returns null and the following call throws.
                string a2bNodeString = "m_" + nNode.aA2BAddrRegValMap[nAddr + nOffSet].sRegName;
                var val = nNode.oProperties.nTxXbarRegister.GetType().GetField(a2bNodeString).GetValue(nNode.oProperties.nTxXbarRegister);
                // Unboxing with (ushort) needs the field to be exactly ushort. Only the low byte
                // is kept, in both the list and the dictionary string.
                anTxXbarSettings.Add((byte)((ushort)val & 0xFF));
                ExportNodeParam["TDMTransmitCrossbarSettings" + nOffSet] = "0x" + string.Format(Constants.X2Format, (ushort)(ushort)val & 0xFF);
            }
        }


        /// <summary>
        /// Same scheme as the transmit version, covering eight receive crossbar registers from 0xB8
        /// to 0xBF and using keys TDMReceiverCrossbarSettings0 to TDMReceiverCrossbarSettings7.
        /// </summary>
        public static void PopulateRxXbarSettingsToNCD(ADI_A2B_NODE nNode, ref List<byte> anRxXbarSettings, ref Dictionary<string, string> ExportNodeParam)
        {
            uint nAddr = 0XB8;
            for (uint nOffSet = 0; nOffSet < 0x08; nOffSet++)
            {
                string a2bNodeString = "m_" + nNode.aA2BAddrRegValMap[nAddr + nOffSet].sRegName;
                var val = nNode.oProperties.nRxXbarRegister.GetType().GetField(a2bNodeString).GetValue(nNode.oProperties.nRxXbarRegister);
                // Only the low byte of each register value is kept, and bytes are appended after
                // any existing list contents.
                anRxXbarSettings.Add((byte)((ushort)val & 0xFF));
                ExportNodeParam["TDMReceiverCrossbarSettings" + nOffSet] = "0x" + string.Format(Constants.X2Format, (ushort)(ushort)val & 0xFF);
            }
        }

    }
}
