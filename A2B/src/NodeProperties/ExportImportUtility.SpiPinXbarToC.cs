/*
 * Turns SPI settings, a pin-assignment config, and TX and RX crossbar byte lists into C
 * designated-initializer declarations. Each method appends one complete declaration, closed by
 * "};", to the string the caller passes by ref, using CRLF line ends and tab indents. The methods
 * share no state, so the order in which the caller invokes them sets the order of the declarations
 * in the text.
 */
using System.Collections.Generic;
using System.Reflection;

namespace A2B.NodeProperties
{
    public static partial class ExportImportUtility
    {
        /// <summary>
        /// Appends an A2B_SPI_SETTINGS initializer whose numeric members are 8-digit hex. Its two
        /// nested blocks, oSpiIntSettings and oDataTunnelSettings, are built with deeper
        /// indentation.
        /// </summary>
        public static void WriteSpiSettingsToC(A2B_SPI_SETTINGS oSpiSettings, ref string datContent)
        {
            datContent += "A2B_SPI_SETTINGS oSpiSettings = \r\n";
            datContent += "{\r\n";
            datContent += "\t\t";

            // X8 gives eight uppercase hex digits after a 0x prefix, so a value of 5 is written as
            // "0x00000005".
            datContent += $".nSPIMode = 0x{oSpiSettings.nSPIMode.ToString("X8")},\r\n";
            datContent += "\t\t";
            datContent += $".nCPOL = 0x{oSpiSettings.nCPOL.ToString("X8")},\r\n";
            datContent += "\t\t";
            datContent += $".nCPHA = 0x{oSpiSettings.nCPHA.ToString("X8")},\r\n";
            datContent += "\t\t";
            datContent += $".nClkDivFactor = 0x{oSpiSettings.nClkDivFactor.ToString("X8")},\r\n";
            datContent += "\t\t";
            datContent += $".nFDSize = 0x{oSpiSettings.nFDSize.ToString("X8")},\r\n";
            datContent += "\t\t";
            datContent += $".nFDTargetNode = 0x{oSpiSettings.nFDTargetNode.ToString("X8")},\r\n";
            datContent += "\t\t";
            datContent += $".nTargetSSel = 0x{oSpiSettings.nTargetSSel.ToString("X8")},\r\n";
            datContent += "\t\t";
            // Boolean-style members are not hex-formatted; their text is whatever
            // AD2410.function_EnableDisable returns for the value.
            datContent += $".bFDClkStretchEn = {AD2410.function_EnableDisable(oSpiSettings.bFDClkStretchEn)},\r\n";

            datContent += "\t\t";
            // The nested block is written inline, so its closing "}," must come before the next
            // member, or the C braces would not balance.
            datContent += ".oSpiIntSettings = \r\n";
            datContent += "\t\t{\r\n";
            datContent += "\t\t\t\t";
            datContent += $".bFifoUnderflow = {AD2410.function_EnableDisable(oSpiSettings.oSpiIntSettings.bFifoUnderflow)},\r\n";
            datContent += "\t\t\t\t";
            datContent += $".bFifoOverflow = {AD2410.function_EnableDisable(oSpiSettings.oSpiIntSettings.bFifoOverflow)},\r\n";
            datContent += "\t\t\t\t";
            datContent += $".bBadCommand = {AD2410.function_EnableDisable(oSpiSettings.oSpiIntSettings.bBadCommand)},\r\n";
            datContent += "\t\t\t\t";
            datContent += $".bDataTunnel = {AD2410.function_EnableDisable(oSpiSettings.oSpiIntSettings.bDataTunnel)},\r\n";
            datContent += "\t\t\t\t";
            datContent += $".bSpiRemoteI2cAccess = {AD2410.function_EnableDisable(oSpiSettings.oSpiIntSettings.bSpiRemoteI2cAccess)},\r\n";
            datContent += "\t\t\t\t";
            datContent += $".bSpiRemoteRegAccess = {AD2410.function_EnableDisable(oSpiSettings.oSpiIntSettings.bSpiRemoteRegAccess)},\r\n";
            datContent += "\t\t\t\t";
            datContent += $".bSpiDone = {AD2410.function_EnableDisable(oSpiSettings.oSpiIntSettings.bSpiDone)},\r\n";
            datContent += "\t\t},\r\n";

            datContent += "\t\t";
            // The data-tunnel values are read from members directly on oSpiSettings, yet they are
            // written inside a nested oDataTunnelSettings block.
            datContent += ".oDataTunnelSettings = \r\n";
            datContent += "\t\t{\r\n";
            datContent += "\t\t\t\t";
            datContent += $".bDTEnable = 0x{oSpiSettings.bDTEnable.ToString("X8")},\r\n";
            datContent += "\t\t\t\t";
            // eTunnelOwnership and eTunnelPos go through plain ToString with no 0x prefix, so
            // their text is exactly what that conversion yields.
            datContent += $".eTunnelOwnership = {oSpiSettings.eTunnelOwnership},\r\n";
            datContent += "\t\t\t\t";
            datContent += $".eTunnelPos = {oSpiSettings.eTunnelPos},\r\n";
            datContent += "\t\t\t\t";
            datContent += $".nDTDwnstrmSlots = 0x{oSpiSettings.nDTDwnstrmSlots.ToString("X8")},\r\n";
            datContent += "\t\t\t\t";
            datContent += $".nDTDwnstrmOffset = 0x{oSpiSettings.nDTDwnstrmOffset.ToString("X8")},\r\n";
            datContent += "\t\t\t\t";
            datContent += $".nDTUpstrmSlots = 0x{oSpiSettings.nDTUpstrmSlots.ToString("X8")},\r\n";
            datContent += "\t\t\t\t";
            datContent += $".nDTUpstrmOffset = 0x{oSpiSettings.nDTUpstrmOffset.ToString("X8")},\r\n";
            datContent += "\t\t},\r\n";
            datContent += "};\r\n";
        }

        /// <summary>
        /// Writes each public field of the config through reflection, so fields added to the type
        /// are picked up without changing this method.
        /// </summary>
        public static void WritePinAssignConfigToC(A2B_PIN_ASSIGN_CONFIG oPinAssignSettings, ref string datContent)
        {
            datContent += "A2B_PIN_ASSIGN_CONFIG oPinAssignConfig = \r\n";
            datContent += "{\r\n";

            // GetFields does not promise declaration order. Member order in the output follows
            // what reflection returns, which the named ".field =" initializers tolerate in C.
            FieldInfo[] aoFields = oPinAssignSettings.GetType().GetFields();
            foreach (FieldInfo oInfo in aoFields)
            {
                object oFieldVal = oInfo.GetValue(oPinAssignSettings);

                // Only A2B_PIN_ASSIGNMENT and byte values produce output. A field of any other
                // type, or one holding null, is silently skipped.
                if (oFieldVal is A2B_PIN_ASSIGNMENT)
                {
                    // A pin assignment becomes a nested block holding its eFunc and eIoMapping,
                    // each written through ToString.
                    datContent += $"\t\t.{oInfo.Name} = \r\n";
                    A2B_PIN_ASSIGNMENT oPins = (A2B_PIN_ASSIGNMENT)oFieldVal;
                    datContent += "\t\t{\r\n";
                    datContent += "\t\t\t\t";

                    datContent += $".eFunc = {oPins.eFunc},\r\n";
                    datContent += "\t\t\t\t";
                    datContent += $".eIoMapping = {oPins.eIoMapping},\r\n";
                    datContent += "\t\t},\r\n";
                }
                else if (oFieldVal is byte)
                {
                    byte un8 = (byte)oFieldVal;
                    datContent += "\t\t";
                    datContent += $".{oInfo.Name} = ";
                    // X2 writes a byte as two hex digits after a 0x prefix, so 10 becomes "0x0A".
                    datContent += $"0x{un8.ToString("X2")},\r\n";
                }
            }

            // The closing brace is written even when no field matched, giving an empty
            // initializer.
            datContent += "};\r\n";
        }

        /// <summary>
        /// Writes exactly 32 entries whatever the list holds. A list shorter than 32 throws
        /// ArgumentOutOfRangeException at the first missing index, and entries past 31 are ignored.
        /// </summary>
        public static void WriteTxXbarSettingsToC(List<byte> anTxXbarSettings, ref string datContent)
        {
            // The C array length comes from the A2B_NUMTXSLOTXBARS macro, while the entry count is
            // fixed by the loop below.
            datContent += "uint8_t nTxXbarSettings[A2B_NUMTXSLOTXBARS] =\r\n";
            datContent += "{\r\n";
            for (int i = 0; i < 32; i++)
            {
                datContent += $"\t\t";
                // The trailing //i comment records each entry's slot index, so entry 3 holding
                // 0x1F is written as "0x1F, //3".
                datContent += $"0x{anTxXbarSettings[i].ToString("X2")}, //{i}\r\n";
            }
            datContent += "};\r\n";
        }

        /// <summary>
        /// Same layout as the TX writer but with 8 entries, so the list needs at least 8 bytes.
        /// Entry 7 holding 2 is written as "0x02, //7".
        /// </summary>
        public static void WriteRxXbarSettingsToC(List<byte> anRxXbarSettings, ref string datContent)
        {
            datContent += "uint8_t nRxXbarSettings[A2B_NUMRXSLOTXBARS] =\r\n";
            datContent += "{\r\n";
            for (int j = 0; j < 8; j++)
            {
                datContent += $"\t\t";
                datContent += $"0x{anRxXbarSettings[j].ToString("X2")}, //{j}\r\n";
            }
            // Each entry, the last included, ends with a comma, which C accepts before the closing
            // brace.
            datContent += "};\r\n";
        }
    }
}
