/*
 * Turns a node's settings into text and register values in two directions. The two writers append
 * VMTR or PWM settings to a caller-owned string as C preprocessor #define lines, each under its
 * own C comment and each value printed as a decimal integer. PopulateDemeterRegFromDic goes the
 * other way: it reads string values from a key-value dictionary into the register fields of a node
 * passed by ref, then hands the same dictionary and node to the SPI, crossbar, VMTR, PWM and
 * function-assignment helpers in a fixed order.
 */
using System.Collections.Generic;

namespace A2B.NodeProperties
{
    public static partial class ExportImportUtility
    {
        /// <summary>
        /// Appends to datContent rather than replacing it, so text added earlier by the caller is
        /// kept and the VMTR block follows it.
        /// </summary>
        public static void WriteVmtrSettingsToC(A2B_VMTR_SETTINGS oVmtrSettings, ref string datContent)
        {
            datContent += "/* VMTR Settings */\n";
            datContent += "/* VMTR Enable */\n";
            // The "d" format prints each value as a plain decimal integer inside parentheses, so a
            // value of 1 becomes "(1)" in the generated header.
            datContent += "#define A2B_ENABLE_VMTR \t"
               + "(" + oVmtrSettings.bVEN.ToString("d") + ")\n";
            datContent += "/* Internal VMTR Supply Enabled */\n";
            datContent += "#define A2B_ENABLE_INT_VMTR \t"
                + "(" + oVmtrSettings.bIntEN.ToString("d") + ")\n";
            datContent += "/* Mute if VMTR Reading is lower than this Level */\n";
            datContent += "#define A2B_MAX_STAT_PWR \t"
                + "(" + oVmtrSettings.nMxStat.ToString("d") + ")\n";
            datContent += "/* Mute if VMTR Reading is Higher than this Level */\n";
            datContent += "#define A2B_MIN_STAT_PWR \t"
                + "(" + oVmtrSettings.nMinStat.ToString("d") + ")\n";
            // The VTG0 to VTG6 blocks all have the same layout: a heading, the VMIN and VMAX
            // lines named with the block's number, then a blank line.
            datContent += "/* VTG0 Settings */\n";
            // The voltage ranges in this comment text go into the generated C file as written;
            // nVmin and nVmax are printed as raw numbers and no range is checked here.
            datContent += "/* VTG Minimum Voltage: 000b = 8.2V; 111b = 6.0V */\n";
            datContent += "#define A2B_VTG0_VMIN\t\t "
                + "(" + oVmtrSettings.oVtg0.nVmin.ToString("d") + ")\n";
            datContent += "/* VTG Maximum Voltage: 000b = 8.7V; 111b = 9.8V */\n";
            datContent += "#define A2B_VTG0_VMAX\t\t "
                + "(" + oVmtrSettings.oVtg0.nVmax.ToString("d") + ")\n";
            // The blank line ends the VTG0 block; VTG1 through VTG6 repeat the same four lines
            // with their own number and their own oVtgN field.
            datContent += "\n";
            datContent += "/* VTG1 Settings */\n";
            datContent += "/* VTG Minimum Voltage: 000b = 8.2V; 111b = 6.0V */\n";
            datContent += "#define A2B_VTG1_VMIN\t\t "
                + "(" + oVmtrSettings.oVtg1.nVmin.ToString("d") + ")\n";
            datContent += "/* VTG Maximum Voltage: 000b = 8.7V; 111b = 9.8V */\n";
            datContent += "#define A2B_VTG1_VMAX\t\t "
                + "(" + oVmtrSettings.oVtg1.nVmax.ToString("d") + ")\n";
            datContent += "\n";
            datContent += "/* VTG2 Settings */\n";
            datContent += "/* VTG Minimum Voltage: 000b = 8.2V; 111b = 6.0V */\n";
            datContent += "#define A2B_VTG2_VMIN\t\t "
                + "(" + oVmtrSettings.oVtg2.nVmin.ToString("d") + ")\n";
            datContent += "/* VTG Maximum Voltage: 000b = 8.7V; 111b = 9.8V */\n";
            datContent += "#define A2B_VTG2_VMAX\t\t "
                + "(" + oVmtrSettings.oVtg2.nVmax.ToString("d") + ")\n";
            datContent += "\n";
            datContent += "/* VTG3 Settings */\n";
            datContent += "/* VTG Minimum Voltage: 000b = 8.2V; 111b = 6.0V */\n";
            datContent += "#define A2B_VTG3_VMIN\t\t "
                + "(" + oVmtrSettings.oVtg3.nVmin.ToString("d") + ")\n";
            datContent += "/* VTG Maximum Voltage: 000b = 8.7V; 111b = 9.8V */\n";
            datContent += "#define A2B_VTG3_VMAX\t\t "
                + "(" + oVmtrSettings.oVtg3.nVmax.ToString("d") + ")\n";
            datContent += "\n";
            datContent += "/* VTG4 Settings */\n";
            datContent += "/* VTG Minimum Voltage: 000b = 8.2V; 111b = 6.0V */\n";
            datContent += "#define A2B_VTG4_VMIN\t\t "
                + "(" + oVmtrSettings.oVtg4.nVmin.ToString("d") + ")\n";
            datContent += "/* VTG Maximum Voltage: 000b = 8.7V; 111b = 9.8V */\n";
            datContent += "#define A2B_VTG4_VMAX\t\t "
                + "(" + oVmtrSettings.oVtg4.nVmax.ToString("d") + ")\n";
            datContent += "\n";
            datContent += "/* VTG5 Settings */\n";
            datContent += "/* VTG Minimum Voltage: 000b = 8.2V; 111b = 6.0V */\n";
            datContent += "#define A2B_VTG5_VMIN\t\t "
                + "(" + oVmtrSettings.oVtg5.nVmin.ToString("d") + ")\n";
            datContent += "/* VTG Maximum Voltage: 000b = 8.7V; 111b = 9.8V */\n";
            datContent += "#define A2B_VTG5_VMAX\t\t "
                + "(" + oVmtrSettings.oVtg5.nVmax.ToString("d") + ")\n";
            datContent += "\n";
            datContent += "/* VTG6 Settings */\n";
            datContent += "/* VTG Minimum Voltage: 000b = 8.2V; 111b = 6.0V */\n";
            datContent += "#define A2B_VTG6_VMIN\t\t "
                + "(" + oVmtrSettings.oVtg6.nVmin.ToString("d") + ")\n";
            datContent += "/* VTG Maximum Voltage: 000b = 8.7V; 111b = 9.8V */\n";
            datContent += "#define A2B_VTG6_VMAX\t\t "
                + "(" + oVmtrSettings.oVtg6.nVmax.ToString("d") + ")\n";
            datContent += "\n";
            // Closes the output with #endif, so the generated text only compiles as C if a
            // matching #if, #ifdef or #ifndef comes earlier in the same content.
            datContent += "#endif\n";
        }

        /// <summary>
        /// Uses the same append-by-ref pattern as the VMTR writer: eight #define lines, each value
        /// printed in decimal, then a closing #endif.
        /// </summary>
        public static void WritePwmSettingsToC(A2B_PWM_SETTINGS oPwmSettings, ref string datContent)
        {
            datContent += "/* PWM Settings */\n";
            datContent += "/* PWM Configuration */\n";
            datContent += "#define A2B_PWM_CFG \t"
               + "(" + oPwmSettings.nPwmCfg.ToString("d") + ")\n";
            datContent += "/* PWM Clock (NodeClk) frequency Divider */\n";
            datContent += "#define A2B_PWM_FREQ \t"
               + "(" + oPwmSettings.nPwmFreq.ToString("d") + ")\n";
            datContent += "/* PWM Duty Values in Blink Mode */\n";
            datContent += "#define A2B_PWM_BLINK1 \t"
               + "(" + oPwmSettings.nPwmBlink1.ToString("d") + ")\n";
            datContent += "/* PWM Duty Values in Blink Mode */\n";
            datContent += "#define A2B_PWM_BLINK2 \t"
               + "(" + oPwmSettings.nPwmBlink2.ToString("d") + ")\n";
            // The 0-255 range appears only in the C comment text; the code prints whatever
            // nPwm1Val holds.
            datContent += "/* PWM Duty Values 1 (0-255) */\n";
            datContent += "#define A2B_PWM1_VALUE \t"
               + "(" + oPwmSettings.nPwm1Val.ToString("d") + ")\n";
            datContent += "/* PWM Duty Values 2 (0-255) */\n";
            datContent += "#define A2B_PWM2_VALUE \t"
               + "(" + oPwmSettings.nPwm2Val.ToString("d") + ")\n";
            datContent += "/* PWM Duty Values 3 (0-255) */\n";
            datContent += "#define A2B_PWM3_VALUE \t"
               + "(" + oPwmSettings.nPwm3Val.ToString("d") + ")\n";
            datContent += "/* PWM OE Value (0-255) */\n";
            datContent += "#define A2B_PWM_OE_VALUE \t"
               + "(" + oPwmSettings.nPwmOEVal.ToString("d") + ")\n";
            // This #endif needs a matching conditional earlier in datContent, just as the VMTR
            // block does.
            datContent += "#endif\n";
        }

        /// <summary>
        /// Every key read here must exist in ExportNodeParam, or the indexer throws
        /// KeyNotFoundException partway through and leaves the node partly updated. Because nNode
        /// is passed by ref, the changes, including those made by the helper calls, are seen by the
        /// caller.
        /// </summary>
        public static void PopulateDemeterRegFromDic(Dictionary<string, string> ExportNodeParam, ref ADI_A2B_NODE nNode)
        {
            // A2B_I2SGCFG Register
            if (ExportNodeParam["A2B_I2S/TDM"] == "TDM")
            {
                // The value "TDM" writes 0 into this field of I2SGCFG, and every other string, not
                // only "I2S", writes 1. The same 8u and 3u arguments are used in both branches, so
                // only the written value differs.
                ADI_A2B_REG_UTILITY.SetRegField(
                            ref nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG,
                            0x00, 8u, 3u);
            }
            else
            {
                // I2S mode
                ADI_A2B_REG_UTILITY.SetRegField(
                            ref nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG,
                            0x01, 8u, 3u);
            }
                
            // A2B_TUNING Register
            nNode.oProperties.nTUNINGRegister.nREG_A2B_TXCTL
                = ushort.Parse(ExportNodeParam["A2B_TXCTL"].Substring(2),
                                System.Globalization.NumberStyles.HexNumber);
            
            // A2B_CTL Register
            nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL2
                = ushort.Parse(ExportNodeParam["A2B_SWCTL2"].Substring(2),
                            System.Globalization.NumberStyles.HexNumber);

            // Each register string loses its first two characters before hex parsing, so "0x1A"
            // becomes "1A" and gives 26. A string shorter than two characters throws, and a value
            // above FFFF overflows ushort.
            nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL3
                = ushort.Parse(ExportNodeParam["A2B_SWCTL3"].Substring(2),
                System.Globalization.NumberStyles.HexNumber);

            nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL5
                = ushort.Parse(ExportNodeParam["A2B_SWCTL5"].Substring(2),
                System.Globalization.NumberStyles.HexNumber);

            nNode.oProperties.nCTLRegister.nREG_A2B_CONTROL
                = ushort.Parse(ExportNodeParam["A2B_CONTROL"].Substring(2),
                            System.Globalization.NumberStyles.HexNumber);

            // SPI registers are filled for every part number except AD2431 and AD2432; for those
            // two parts the SPI fields keep their earlier values.
            if (nNode.ePartNum != RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2431 &&
                nNode.ePartNum != RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2432)
                PopulateSpiRegFromDic(ExportNodeParam, ref nNode);

            // These helpers run in a fixed order on the same node and dictionary after the core
            // registers have been set.
            PopulateCrossbarRegFromDic(ExportNodeParam, ref nNode);

            PopulateVmtrRegFromDic(ExportNodeParam, ref nNode);

            PopulatePwmRegFromDic(ExportNodeParam, ref nNode);

            PopulateFuncAssignFromDic(ExportNodeParam, ref nNode);

            // The PDM clock setting is read and applied only for slave nodes; for other node types
            // the A2B_PDMClkFreq key is not read at all.
            if (nNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
            {
                // Only these four exact strings are matched, and any other value leaves PDMCTL2
                // unchanged. Each case ORs bits into the register: 512 kHz sets 0x80, 768 kHz sets
                // 0xC0, 2048 kHz sets 0x40, and 1024 kHz adds nothing.
                switch (ExportNodeParam["A2B_PDMClkFreq"])
                {
                    case "512 kHz":
                        {
                            // OR keeps the bits already in PDMCTL2, so the final value depends on
                            // what the register held before. For example, 0x05 becomes 0x85.
                            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= (byte)128;
                            break;
                        }
                    case "768 kHz":
                        {
                            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= (byte)192;
                            break;
                        }
                    case "1024 kHz":
                        {
                            // ORing with 0 leaves the register as it was, so 1024 kHz is
                            // represented by leaving both of these bits as they were.
                            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= (byte)0; ;
                            break;
                        }
                    case "2048 kHz":
                        {
                            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= (byte)64;
                            break;
                        }
                }
            }
        }
    }
}
