/*
 * Copies one slave node's exported settings, given as text values, into an A2B graph node's
 * registers, custom node-ID settings, programming flags and attached-peripheral list. The single
 * static method runs straight through: it replaces oProperties, parses or compares each value in a
 * fixed order, and ends by passing the same table and node to
 * ExportImportUtility.PopulateDemeterRegFromDic. oCustomNodeID, oSlvPrgRegSettings and
 * nConnectedTo are edited in place, so fields not written here keep their earlier values.
 * Registers such as I2SCFG, PDMCTL, CLK1CFG and CLK2CFG are written by several steps, so step
 * order decides their final bits. An exception part way leaves the node with a partly filled
 * properties object.
 */
namespace A2B
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Slave node cell
    /// </summary>
    public partial class ad243x_slave_cell : ad242x_slave_cell
    {
        /// <summary>
        /// Public static method to write slave register settings to a2b.graph nodes given the dictionary and Node element
        /// </summary>
        /// <param name="ExportNodeParam"> the export node param dictionary</param>
        /// <param name="nNode">the node element</param>
        /// <param name="isNewImport">check whether this is a new import need to overwrite in case the graph has slave node in duplicate</param>
        public static void WriteSlaveToGraphNodes(Dictionary<string, string> ExportNodeParam, ref A2B.NodeProperties.ADI_A2B_NODE nNode, bool isNewImport)
        {
            // The node gets a new properties object before anything is read, so every register
            // below starts from whatever that constructor sets plus this import. Most single-bit
            // steps both set and clear their bit, so the result does not depend on that start
            // value. Steps that only OR a field in, such as the drive strength, the rates and the
            // PDM fields, build on the constructor's value.
            nNode.oProperties = new A2B.NodeProperties.RALDAREN_A2B_NODE_PROPERTIES(); 
            // The part-number text is kept so the generation check can gate the bits that exist
            // only on the 242x series.
            string sNodeType = nNode.ePartNum.ToString();
            // Hex values in the table carry a two-character prefix such as "0x". Substring(2)
            // drops it, because AllowHexSpecifier accepts bare hex digits only. For example,
            // "0x00AD" parses to 173. A missing key throws KeyNotFoundException, and a value
            // shorter than two characters throws before parsing.
            nNode.oProperties.nIDRegister.nREG_A2B_VENDOR = System.UInt16.Parse(ExportNodeParam["RegID_VENDOR"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // The version, product and capability IDs use the same prefix-stripped hex parse as
            // the vendor ID above. UInt16.Parse accepts at most 0xFFFF, so a value such as 0x10000
            // throws OverflowException. A value that is only the prefix leaves an empty string,
            // which throws FormatException.
            nNode.oProperties.nIDRegister.nREG_A2B_VERSION = System.UInt16.Parse(ExportNodeParam["RegID_VERSION"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = System.UInt16.Parse(ExportNodeParam["RegID_PRODUCT"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY = System.UInt16.Parse(ExportNodeParam["RegID_CAPABILITY"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            //node address
            nNode.bIgnoreNodeAuthentication = !Convert.ToBoolean(AD2410.function_ReverseEnableDisable(ExportNodeParam["NodeAddrCheckBox"]));
            // The checkbox text goes through the shared enable/disable helper before it becomes a
            // flag, so the table's wording is not compared here directly.
            nNode.oCustomNodeID.bEnableNodeId = Convert.ToBoolean(AD2410.function_ReverseEnableDisable(ExportNodeParam["CustIDCheckBox"]));
            // The memory device address must fit in a byte, so a value above 0xFF makes Byte.Parse
            // throw OverflowException.
            nNode.oCustomNodeID.nMemDevAddr = System.Byte.Parse(ExportNodeParam["MemAddr"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // The format combo decides how Custnodeid is read below: as ASCII text or as a hex
            // byte string.
            nNode.oCustomNodeID.bStringNodeId = Convert.ToBoolean(AD2410.function_CustIDFormat(ExportNodeParam["CustomIDComboxBox"]));
            // Which branch runs depends only on the format flag set just above, not on the ID
            // source chosen further down. In the string branch each character becomes one ASCII
            // byte, so "AB" gives 0x41 0x42, and Encoding.ASCII turns any character outside ASCII
            // into '?' (0x3F). The other branch passes the same text to
            // zaltemex42xnodeproperties_win.StringToByteArray.
            if (nNode.oCustomNodeID.bStringNodeId)
                nNode.oCustomNodeID.NodeId = Encoding.ASCII.GetBytes(ExportNodeParam["Custnodeid"]); 
            else
                nNode.oCustomNodeID.NodeId = zaltemex42xnodeproperties_win.StringToByteArray(ExportNodeParam["Custnodeid"]);            
            // The length is parsed separately and is never checked against the byte count of
            // NodeId.
            nNode.oCustomNodeID.nNodeIdLen = int.Parse(ExportNodeParam["CustLen"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier); 
            // The address width, timeout and retry count are read as hex too, so a retry count of
            // "0x10" is 16, not 10. With AllowHexSpecifier, int.Parse reads eight hex digits as a
            // two's-complement bit pattern, so "0xFFFFFFFF" gives -1 rather than throwing. A value
            // that needs more than eight significant hex digits throws OverflowException.
            nNode.oCustomNodeID.nMemDevAddrWidth = int.Parse(ExportNodeParam["AddrWidth"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // nMemAddr is a uint, so the same digits "0xFFFFFFFF" give 4294967295 here instead of
            // -1.
            nNode.oCustomNodeID.nMemAddr = uint.Parse(ExportNodeParam["RegCustMemAddr"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oCustomNodeID.nMaxTimeOut = int.Parse(ExportNodeParam["clkTimeout"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oCustomNodeID.nRetryCnt = int.Parse(ExportNodeParam["retryCnt"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // The source combo is compared with three exact strings. At most one of bReadFromMem,
            // bReadFromGpio and bReadFromMailbox ends up true, and any other text leaves all three
            // false.
            if (ExportNodeParam["CustomIDCombox"] == "EEPROM")
            {
                // bReadFromMem is written on both branches, so an earlier value held by the reused
                // oCustomNodeID never survives this step.
                nNode.oCustomNodeID.bReadFromMem = true;
            }
            else
            {
                nNode.oCustomNodeID.bReadFromMem = false;
            }
            // This GPIO test and the mailbox test after the loop each read only the combo text.
            // Splitting them around the loop therefore does not change the result.
            if (ExportNodeParam["CustomIDCombox"] == "GPIO")
            {
                nNode.oCustomNodeID.bReadFromGpio = true;
            }
            else
            {
                nNode.oCustomNodeID.bReadFromGpio = false;
            }

            // Exactly eight keys, gpio0ComboBox to gpio7ComboBox, must exist. These levels are
            // read whatever the ID source is.
            for (int i = 0; i < 8; i++)
            {
                // Each combo's text is converted by AD2410.function_ReverseHighLow and stored at
                // the index that matches its digit, so gpio3ComboBox fills aGpioVal[3]. The loop
                // writes into aGpioVal without creating it, so it must already hold at least eight
                // entries.
                nNode.oCustomNodeID.aGpioVal[i] = AD2410.function_ReverseHighLow(ExportNodeParam["gpio" + i + "ComboBox"]);
            }

            if (ExportNodeParam["CustomIDCombox"] == "MAILBOX")
            {
                nNode.oCustomNodeID.bReadFromMailbox = true;
            }
            else
            {
                nNode.oCustomNodeID.bReadFromMailbox = false;
            }
           

            //programming mask
            if (ExportNodeParam["I2S GCFG"] == "No")
            {
                // The four programming-mask flags on oSlvPrgRegSettings are 0 only for the exact
                // text "No". "Yes", an empty string or any other text gives 1. oSlvPrgRegSettings
                // is not replaced at the start, but each flag is written on both branches, so
                // nothing earlier carries over.
                nNode.oSlvPrgRegSettings.nI2SReg = 0;
            }
            else
            {
                nNode.oSlvPrgRegSettings.nI2SReg = 1;
            }
            if (ExportNodeParam["Pin Config"] == "No")
            {
                nNode.oSlvPrgRegSettings.nPinConfigReg = 0;
            }
            else
            {
                nNode.oSlvPrgRegSettings.nPinConfigReg = 1;
            }
            if (ExportNodeParam["I2S Rate"] == "No")
            {
                nNode.oSlvPrgRegSettings.nRateReg = 0;
            }
            else
            {
                nNode.oSlvPrgRegSettings.nRateReg = 1;
            }
            if (ExportNodeParam["GPIOD_CFG"] == "No")
            {
                nNode.oSlvPrgRegSettings.nGpioDConfigReg = 0;
            }
            else
            {
                nNode.oSlvPrgRegSettings.nGpioDConfigReg = 1;
            }
            //I2S register
            //REG_A2B_I2SGCFG;
            if (ExportNodeParam["drive_strength"] == "1.0x")
            {
                // Drive strength is a three-bit code at bits 0–2, picked by exact label: 1.0x is
                // 0, 0.5x is 1, 0.75x is 2, 1.25x is 3, 1.5x is 4, 1.75x is 5 and 2.0x is 6.
                // Because the code is ORed, the 1.0x branch adds nothing. With a zero start, 1.5x
                // leaves the field at 4. With a start of 1 in that field, the same label would
                // give 5.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (0x0 << 0);
            }
            else if (ExportNodeParam["drive_strength"] == "0.5x")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (0x1 << 0);
            }
            else if (ExportNodeParam["drive_strength"] == "0.75x")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (0x2 << 0);
            }
            else if (ExportNodeParam["drive_strength"] == "1.25x")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (0x3 << 0);
            }
            else if (ExportNodeParam["drive_strength"] == "1.5x")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (0x4 << 0);
            }
            else if (ExportNodeParam["drive_strength"] == "1.75x")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (0x5 << 0);
            }
            else if (ExportNodeParam["drive_strength"] == "2.0x")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (0x6 << 0);
            }
            else
            {
                // The fallback code 7 sets all three field bits, so it wins over any bits the
                // start value may hold.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (ushort)(0x7 << 0);
            }
            //I2S enable
            if (ExportNodeParam["I2S_Enable"] == "Enable")
            {
                // Bit 4 is set only for the exact text "Enable". "Enabled", which several other
                // keys in this table use, does not match here.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (1 << 4);
            }
            else
            {
                // ORing zero leaves bit 4 as it was, so "disabled" relies on the start value
                // having bit 4 clear.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (0 << 4);
            }
            //I2S Parity
            //PARC = 1<<5 , PARTST = 1<<6
            if (ExportNodeParam["ParityOption"] == "Odd")
            {
                // The unchecked cast is needed because ~(1 << 5) is the negative int constant -33,
                // and a constant expression cannot be converted to UInt16 without it. The cast
                // yields 0xFFDF, and ANDing with it clears bit 5 alone. The same pattern clears
                // single bits throughout this method. Odd parity clears bit 5, and any other text
                // sets it.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((UInt16)(~(1 << 5)));
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (1 << 5);
            }
            //Data Invalid
            //DATAVALIDINV = 1<<7
            if (ExportNodeParam["Data Word Valid Bit Select"] == "High")
            {
                // A valid bit that is "High" clears bit 7. "Low" or any other text sets it, so the
                // bit is on whenever the valid level is anything but high.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((UInt16)(~(1 << 7)));
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (1 << 7);
            }
            //Parity Timeout
            //PARTST = 1<<6
            if (ExportNodeParam["ParityTimeout"] == "High")
            {
                // The sense here is the reverse of the parity and data-valid steps: "High" sets
                // bit 6, and any other text clears it.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (1 << 6);
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((UInt16)~(1 << 6));
            }
            // The clock-mode bit 3 is only touched for 242x-series parts. On other parts it keeps
            // the value from the start value and the drive-strength step.
            if (A2B.NodeProperties.GraphUtility.GetGenFromPartString(sNodeType) == A2B.NodeProperties.RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES)
            {
                //Clk Mode 
                if (ExportNodeParam["dll_clk1_48k_1x"] == "48kHz")
                {
                    // "48kHz" sets bit 3, and any other text clears it, so on 242x-series parts
                    // the table fully decides this bit.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (0x1 << 3);
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((UInt16)(unchecked(~(0x1 << 3))));
                }
            }
            // Sync
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET |= System.UInt16.Parse(ExportNodeParam["SyncOffset"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            //REG_A2B_I2SCFG
            if (ExportNodeParam["UPARATE"] == "8.192MHz/Sample")
            {
                // Bit 3 of I2SCFG is cleared by "8.192MHz/Sample" and set by any other text.
                // I2SCFG gains more bits later: bits 2 and 6 just below, and bits 0, 1, 4 and 5
                // cleared by the TX3 to TX6 steps.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &=  unchecked((UInt16)(~(1 << 3)));
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (1 << 3);
            }
            if (ExportNodeParam["UPESRC"] == "External Sample Clock")
            {
                // "External Sample Clock" clears bit 7, and any other text sets it.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(1 << 7)));
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (1 << 7);
            }
            // The crystal bit 2 and the RX2PINTL bit 6 exist only in this branch. The same
            // generation test is repeated rather than merged with the one above.
            if (A2B.NodeProperties.GraphUtility.GetGenFromPartString(sNodeType) == A2B.NodeProperties.RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES)
            {
                // The crystal label "24.576MHz/25.088MHz MCLK" sets bit 2, and anything else
                // clears it. On other part generations, bit 2 keeps its start value.
                if (ExportNodeParam["Xtal"] == "24.576MHz/25.088MHz MCLK")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (0x1 << 2);
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(0x1 << 2)));
                }
                // "Enabled" sets bit 6, and any other text, including "Enable", clears it.
                if (ExportNodeParam["RX2PINTL"] == "Enabled")
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (0x1 << 6);
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(0x1 << 6)));
                }
            }
            //I2S Rate
            switch (ExportNodeParam["I2S Fs Bclk Rate"])
            {
                // The clock code in bits 0–2 of I2SRATE comes from exact labels: 12.288 MHz gives
                // 5, 24.576 MHz gives 6, 49.152 MHz gives 1, 98.304 MHz gives 2 and 196.608 MHz
                // gives 3. The first two labels end in "Audio clock" in lower case and the rest in
                // "Audio Clock", and the table text must match that casing. Each code is ORed onto
                // the start value.
                case "12.288 MHz/Audio clock":
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 5;
                    break;
                case "24.576 MHz/Audio clock":
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 6;
                    break;
                case "49.152 MHz/Audio Clock":
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 1;
                    break;
                case "98.304 MHz/Audio Clock":
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 2;
                    break;
                case "196.608 MHz/Audio Clock":
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 3;
                    break;
                default:
                    // An unmatched clock label ORs zero, so bits 0–2 keep the constructor's value
                    // rather than being forced to 0.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0;
                    break;
            }
            //Clock Rate and Frame Width Validation Override
            if (ExportNodeParam["CLKVALIDOVERRIDE"] == "Normal")
            {
                // "Normal" sets bit 6, and any other text clears it, so this bit does not depend
                // on the start value.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= (1 << 6);
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE &= unchecked((UInt16)(~(1 << 6)));
            }
            //I2S I2S FS Rate
            switch (ExportNodeParam["I2S Sample Rate"])
            {
                // The sample-rate labels carry leading spaces that must match exactly: "  8 kHz"
                // has two, the others one, and " 44.1kHz" has no space before kHz. The codes go to
                // bits 3–5: 8 kHz is 0, 32 kHz is 0x08, 44.1 kHz is 0x10, 88.2 kHz is 0x20 and 96
                // kHz is 0x28. Worked example on a zero start: 12.288 MHz (5), override "Normal"
                // (0x40) and 96 kHz (0x28) give 0x6D.
                case "  8 kHz/Audio Sample":
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0;
                    break;
                case " 32 kHz/Audio Sample":
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= (0x1<<3);
                    break;
                case " 44.1kHz/Audio Sample":
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= (0x2<<3);
                    break;
                case " 88.2 kHz/Audio Sample":
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= (0x4<<3);
                    break;
                case " 96 kHz/Audio Sample":
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= (0x5<<3);
                    break;
                default:
                    // Any label not listed falls here and ORs 0x30. That includes "8 kHz" written
                    // with one leading space instead of two.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= (0x6<<3);
                    break;
            }
            // Hibernation Mode Disable
            if (ExportNodeParam["Hibernation Mode Disable"] == "Enable")
            {
                // The label is inverted relative to the bit: "Enable" clears bit 7, and any other
                // text sets it. With the example above and "Disable" here, I2SRATE reads 0xED.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE &= unchecked((UInt16)(~(1 << 7)));
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= (1 << 7);
            }
            //extended
            if (ExportNodeParam["I2S_Extended_Rx"] == "16")
            {
                // I2SRRCTL is built from five single-bit flags, each set or cleared on both
                // branches, so none of them depends on the start value. A width of "16" clears bit
                // 0, and any other width text sets it.
                nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL &= unchecked((UInt16)(~(1 << 0))); //16 bits.
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= (1 << 0); 
            }
                 
            if (ExportNodeParam["I2S_LSB_FIRST_Rx"] == "MSB")
            {
                // "MSB" clears bit 1, and "LSB" or any other text sets it.
                nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL &= unchecked((UInt16)(~(1 << 1))); 
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= (1 << 1); 
            }
            //I2S Word Parity Check
            if (ExportNodeParam["I2S_Parity_Rx"] == "Disable")
            {
                // The word parity check is bit 6, the secondary data parity check bit 4 and the
                // termination flag bit 5. "Disable", or "Normal" for termination, clears the bit,
                // and any other text sets it.
                nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL &= unchecked((UInt16)(~(1 << 6)));
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= (1 << 6);
            }
            //- Secondary Data Word Parity Check
            if (ExportNodeParam["I2S_Parity_Rx2"] == "Disable")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL &= unchecked((UInt16)(~(1 << 4))); //SDPAR
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= (1 << 4);
            }

            //Secondary Data Pin DTERM
            if (ExportNodeParam["I2S_Termination_Rx"] == "Normal")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL &= unchecked((UInt16)(~(1 << 5)));

            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= (1 << 5);
            }
            // Unlike most fields, this offset is a plain decimal string with no prefix, parsed by
            // Convert.ToUInt16. "0x10" here would throw FormatException.
            nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRSOFFS = System.Convert.ToUInt16(ExportNodeParam["I2S_Sync_Offset"]);
            // RESPCYCS is assigned whole rather than ORed, so the constructor's value does not
            // matter here.
            nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = System.UInt16.Parse(ExportNodeParam["RegResponseCycles"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // "Fast mode" clears bit 0 and any other text sets it.
            if (ExportNodeParam["I2Cfs_clk_rate"] == "Fast mode")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG &= unchecked((UInt16)(~(1 << 0)));  
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG |= (1 << 0);
            }
            // addr_filter_dis
            // bit set - overwrite slave address
            // bit unset - derive from node discovery
            if (ExportNodeParam["address_filter_dis"] == "Enabled")
            {
                // The label is inverted relative to the bit: "Enabled" clears bit 2, and any other
                // text sets it.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG &= unchecked((UInt16)(~(1 << 2)));
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG |= (1 << 2);
            }
            // The up-slot count is kept apart so the broadcast-mask branch below can combine it
            // with 0x80.
            int nUPSLOTSVal = 0;
            //Slot Format 
            nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = System.UInt16.Parse(ExportNodeParam["RegUpSlots"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // UPSLOTS and DNSLOTS are assigned whole, so "0x08" stores 8 whatever the start value
            // was.
            nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = System.UInt16.Parse(ExportNodeParam["RegDnSlots"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);            
            // UpSlotCount goes only into the local nUPSLOTSVal. It reaches a register only through
            // LDNSLOTS, and only when the broadcast up mask is enabled.
            nUPSLOTSVal=System.UInt16.Parse(ExportNodeParam["UpSlotCount"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // DNOFFSET takes DownSlotFormatSelect whole. The matching UPOFFSET is set from
            // UpSlotFormatSelect after the second mask loop.
            nNode.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET = System.UInt16.Parse(ExportNodeParam["DownSlotFormatSelect"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // The copies start from the current UPMASK registers. The loop rewrites bits 0–7 of
            // each, and any higher bits of the start value are carried through unchanged. The
            // table names these "Dn" but they are stored into the UPMASK registers.
            UInt16[] uiDnSlotFormatMask = new UInt16[4];
            uiDnSlotFormatMask[0] = nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0;
            uiDnSlotFormatMask[1] = nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1;
            uiDnSlotFormatMask[2] = nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2;
            uiDnSlotFormatMask[3] = nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3;
            // The outer index picks the register and the inner one the bit. The 32 keys therefore
            // fill UPMASK0 bits 0–7 first, then UPMASK1, and so on to UPMASK3.
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    // The key index runs 0–31 as i*8+j. For example, RegDnFormatMask19 is i=2,
                    // j=3, which is bit 3 of UPMASK2. All 32 keys must exist, and only the exact
                    // text "1" sets a bit.
                    if (ExportNodeParam["RegDnFormatMask" + (i * 8 + j)] == "1")
                    {
                        uiDnSlotFormatMask[i] |= (UInt16)(0x1 << (int)j);
                    }
                    else
                    {
                        // Applying ~ to the shifted UInt16 promotes it to int, so for j = 3 the
                        // mask is the int -9. The left side of & is a promoted UInt16 and never
                        // negative, so the result fits 16 bits and the outer cast keeps every bit.
                        // No unchecked is needed because the operand is not a constant.
                        uiDnSlotFormatMask[i] = (UInt16)(uiDnSlotFormatMask[i] & ~((UInt16)(0x1 << (int)j)));
                    }
                }
            }
            // The copies are written back after the loop. Without these lines the edited masks
            // would be lost, because UInt16 values are copied into the array.
            nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0 = uiDnSlotFormatMask[0];
            nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1 = uiDnSlotFormatMask[1];
            nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2 = uiDnSlotFormatMask[2];
            nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3 = uiDnSlotFormatMask[3];
            // The broadcast down count is assigned whole. The broadcast up count on the next line
            // goes into a local and reaches LDNSLOTS only when the up mask is not enabled.
            nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS = System.UInt16.Parse(ExportNodeParam["BroadcastDownSlotCount"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            int nUBCDNSLOTS = System.UInt16.Parse(ExportNodeParam["BroadcastUpSlotCount"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // With the broadcast up mask enabled, LDNSLOTS becomes bit 7 plus the up-slot count: a
            // count of 4 gives 0x84. Otherwise it takes the broadcast up count on its own with bit
            // 7 clear, unless that count is 0x80 or more.
            if (ExportNodeParam["Broadcast Up Mask"] == "Enable")
            {
                // The OR is done in int before the cast, so every bit of nUPSLOTSVal survives. For
                // example, 0x104 gives 0x184.
                nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = (UInt16)(0x80 | nUPSLOTSVal);
            }
            else
            {
                nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = (UInt16)nUBCDNSLOTS;
            }
            // This mirrors the loop above: keys named "Up" fill the DNMASK registers, and bits
            // above 7 are kept.
            UInt16[] uiUpSlotFormatMask = new UInt16[4];
            uiUpSlotFormatMask[0] = nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0;
            uiUpSlotFormatMask[1] = nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1;
            uiUpSlotFormatMask[2] = nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2;
            uiUpSlotFormatMask[3] = nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3;
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    // The key index is again i*8+j. RegUpFormatMask9 is i = 1, j = 1, which sets
                    // or clears bit 1 of DNMASK1, and all 32 keys must exist.
                    if (ExportNodeParam["RegUpFormatMask" + (i * 8 + j)] == "1")
                    {
                        uiUpSlotFormatMask[i] |= (UInt16)(0x1 << (int)j);
                    }
                    else
                    {
                        uiUpSlotFormatMask[i] = (UInt16)(uiUpSlotFormatMask[i] & ~((UInt16)(0x1 << (int)j)));
                    }
                }
            }
            // The DNMASK copies are written back just like the UPMASK copies. The "Up" loop edits
            // only these copies and never touches UPMASK.
            nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0 = uiUpSlotFormatMask[0];
            nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1 = uiUpSlotFormatMask[1];
            nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2 = uiUpSlotFormatMask[2];
            nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3 = uiUpSlotFormatMask[3];
            // LUPSLOTS and UPOFFSET are assigned whole, like the other slot values.
            nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = System.UInt16.Parse(ExportNodeParam["LoopbackUpSlots"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET = System.UInt16.Parse(ExportNodeParam["UpSlotFormatSelect"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            //cable len
            nNode.nAsideCableLen = float.Parse(ExportNodeParam["TxCbFtAside"], System.Globalization.NumberStyles.AllowDecimalPoint);
            // Each TXn switch sets the GPIO enables for pin n at bit n. An unrecognized or empty
            // value matches no case and leaves all of that pin's bits as they were.
            switch (ExportNodeParam["TX0"])
            {
                case "HighZ":
                    // HighZ clears both enables for pin 0. GPIODAT bit 0 is also left as it was.
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)(~(1 << 0)));
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(1 << 0)));
                    break;
                case "Input":
                    // Input sets the input enable and clears the output enable, so this branch
                    // never leaves both set for pin 0.
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (1 << 0);
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(1 << 0)));
                    // Interrupt enable and polarity are only written in Input mode. In HighZ and
                    // Output modes PINTEN and PINTINV keep their earlier value for this pin.
                    if (ExportNodeParam["IRQ_r_tx0"] == "On")
                    {
                        // Only the exact text "On" enables the interrupt. "Off" or an empty string
                        // clears bit 0.
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (1 << 0);
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)(~(1 << 0)));
                    }
                    // "Normal" clears the invert bit, and any other text sets it.
                    if (ExportNodeParam["tx0_rx0_inout_polarity"] == "Normal")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)(~(1 << 0)));
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (1 << 0);
                    }
                    break;
                case "Output":
                    // Output mode sets the output enable but never clears input-enable bit 0,
                    // unlike TX1.
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (1 << 0);
                    // Only "HIGH" in capitals sets the output level. "High", the form other keys
                    // in this table use, clears it.
                    if (ExportNodeParam["tx0w_rx0r"] == "HIGH")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (1 << 0);
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)(~(1 << 0)));
                    }
                    break;
            }
            // Every TX1 mode also clears bit 7 of CLK1CFG. The clock-configuration step further
            // down ORs other bits into CLK1CFG but never sets bit 7, so it stays clear.
            switch (ExportNodeParam["TX1"])
            {
                case "HighZ":
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)(~(1 << 1)));
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(1 << 1)));
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG &= unchecked((UInt16)(~(1 << 7)));
                    break;
                case "Input":
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (1 << 1);
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(1 << 1)));
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG &= unchecked((UInt16)(~(1 << 7)));
                    // Pin 1 reads IRQ_rx1 for its interrupt, and the toggle keys for polarity and
                    // level, instead of the IRQ_r_txN pattern used by the other pins. These keys
                    // are read only in the mode that uses them, so they may be absent from the
                    // table otherwise.
                    if (ExportNodeParam["IRQ_rx1"] == "On")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (1 << 1);
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)(~(1 << 1)));
                    }
                    if (ExportNodeParam["tx1_rx1_toggle_polarity"] == "Normal")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)(~(1 << 1)));
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (1 << 1);
                    }
                    break;
                case "Output":
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (1 << 1);
                    // Output for pin 1 also clears its input enable, so IEN bit 1 and OEN bit 1
                    // are never both set after this branch.
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)(~(1 << 1)));
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG &= unchecked((UInt16)(~(1 << 7)));
                    if (ExportNodeParam["tx1_rx1_toggle_value"] == "HIGH")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (1 << 1);
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)(~(1 << 1)));
                    }
                    break;
            }
            // Every TX2 mode clears bit 7 of CLK2CFG in the same way for pin 2.
            switch (ExportNodeParam["TX2"])
            {
                case "HighZ":
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)(~(1 << 2)));
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(1 << 2)));
                    // The clock step further down clears bits 0–3 of CLK2CFG and writes bits 5 and
                    // 6, so it leaves this cleared bit 7 alone.
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= unchecked((UInt16)(~(1 << 7)));
                    break;
                case "Input":
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (1 << 2);
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(1 << 2)));
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= unchecked((UInt16)(~(1 << 7)));
                    // Pin 2 uses IRQ_r_tx2 and the sclko polarity and value keys. Like the other
                    // pins, each key is read only in the mode that uses it.
                    if (ExportNodeParam["IRQ_r_tx2"] == "On")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (1 << 2);
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)(~(1 << 2)));
                    }
                    if (ExportNodeParam["tx2_rx2_sclko_polarity"] == "Normal")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)(~(1 << 2)));
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (1 << 2);
                    }
                    break;
                case "Output":
                    // Output for pin 2 sets the output enable but, like pin 0, leaves input-enable
                    // bit 2 as it was.
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (1 << 2);
                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= unchecked((UInt16)(~(1 << 7)));
                    if (ExportNodeParam["tx2_rx2_sclko_value"] == "HIGH")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (1 << 2);
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)(~(1 << 2)));
                    }
                    break;
            }
            // Every TX3 mode clears bit 0 of I2SCFG, and every TX4 mode clears bit 1.
            switch (ExportNodeParam["TX3"])
            {
                case "HighZ":
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)(~(1 << 3)));
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(1 << 3)));
                    // Earlier steps wrote I2SCFG bits 2, 3, 6 and 7. TX3 to TX6 clear bits 0, 1, 4
                    // and 5, and nothing later writes I2SCFG, so these clears are final. An
                    // unmatched TX value leaves its bit at the start value.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(1 << 0)));
                    break;
                case "Input":
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (1 << 3);
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(1 << 3)));
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(1 << 0)));
                    if (ExportNodeParam["IRQ_r_tx3"] == "On")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (1 << 3);
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)(~(1 << 3)));
                    }
                    if (ExportNodeParam["tx3_pulse_polarity"] == "Normal")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)(~(1 << 3)));
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (1 << 3);
                    }
                    break;
                case "Output":
                    // As with pins 0 and 2, Output for pins 3 to 7 sets the output enable without
                    // clearing the input enable.
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (1 << 3);
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(1 << 0)));
                    if (ExportNodeParam["tx3_pulse_value"] == "HIGH")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (1 << 3);
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)(~(1 << 3)));
                    }
                    break;
            }
            switch (ExportNodeParam["TX4"])
            {
                case "HighZ":
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)(~(1 << 4)));
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(1 << 4)));
                    // Pin 4 clears I2SCFG bit 1 in every mode, one bit above pin 3.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(1 << 1)));
                    break;
                case "Input":
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (1 << 4);
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(1 << 4)));
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(1 << 1)));
                    if (ExportNodeParam["IRQ_r_tx4"] == "On")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (1 << 4);
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)(~(1 << 4)));
                    }
                    if (ExportNodeParam["tx4_pulse_polarity"] == "Normal")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)(~(1 << 4)));
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (1 << 4);
                    }
                    break;
                case "Output":
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (1 << 4);
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(1 << 1)));
                    if (ExportNodeParam["tx4_pulse_value"] == "HIGH")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (1 << 4);
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)(~(1 << 4)));
                    }
                    break;
            }
            // Every TX5 and TX6 mode clears one I2SCFG bit and one PDMCTL bit, so these pins are
            // taken away from their I2S and PDM use whenever a mode is chosen.
            switch (ExportNodeParam["TX5"])
            {
                case "HighZ":
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)(~(1 << 5)));
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(1 << 5)));
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(1 << 4)));
                    // TX5 clears PDMCTL bit 0 and TX6 clears bit 2. The PDM step below writes only
                    // bits 1 and 3–6 of PDMCTL, so these two clears are final whenever a mode
                    // matches.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)(~(1 << 0)));
                    break;
                case "Input":
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (1 << 5);
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(1 << 5)));
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(1 << 4)));
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)(~(1 << 0)));
                    if (ExportNodeParam["IRQ_r_tx5"] == "On")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (1 << 5);
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)(~(1 << 5)));
                    }
                    if (ExportNodeParam["tx5_pulse_polarity"] == "Normal")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)(~(1 << 5)));
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (1 << 5);
                    }
                    break;
                case "Output":
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (1 << 5);
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(1 << 4)));
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)(~(1 << 0)));
                    if (ExportNodeParam["tx5_pulse_value"] == "HIGH")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (1 << 5);
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)(~(1 << 5)));
                    }
                    break;
            }
            switch (ExportNodeParam["TX6"])
            {
                case "HighZ":
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)(~(1 << 6)));
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(1 << 6)));
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(1 << 5)));
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)(~(1 << 2)));
                    break;
                case "Input":
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (1 << 6);
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(1 << 6)));
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(1 << 5)));
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)(~(1 << 2)));
                    if (ExportNodeParam["IRQ_r_tx6"] == "On")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (1 << 6);
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)(~(1 << 6)));
                    }
                    if (ExportNodeParam["tx6_pulse_polarity"] == "Normal")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)(~(1 << 6)));
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (1 << 6);
                    }
                    break;
                case "Output":
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (1 << 6);
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)(~(1 << 5)));
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)(~(1 << 2)));
                    if (ExportNodeParam["tx6_pulse_value"] == "HIGH")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (1 << 6);
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)(~(1 << 6)));
                    }
                    break;
            }
            switch (ExportNodeParam["TX7"])
            {
                // Pin 7 has no extra register bit. Its modes change at most GPIOIEN, GPIOOEN,
                // PINTEN, PINTINV and GPIODAT at bit 7.
                case "HighZ":
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)(~(1 << 7)));
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(1 << 7)));
                    break;
                case "Input":
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (1 << 7);
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)(~(1 << 7)));
                    // IRQ_r_tx7 and tx7_pulse_polarity are read only in Input mode, and
                    // tx7_pulse_value only in Output mode.
                    if (ExportNodeParam["IRQ_r_tx7"] == "On")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (1 << 7);
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)(~(1 << 7)));
                    }
                    if (ExportNodeParam["tx7_pulse_polarity"] == "Normal")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)(~(1 << 7)));
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (1 << 7);
                    }
                    break;
                case "Output":
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (1 << 7);
                    if (ExportNodeParam["tx7_pulse_value"] == "HIGH")
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (1 << 7);
                    }
                    else
                    {
                        nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)(~(1 << 7)));
                    }
                    break;
            }
            //pin conf
            switch (ExportNodeParam["sel_pulse_ab"])
            {
                // Bit 0 of PINCFG is set only for "Event Trigger and Err Beacon". Any other text,
                // including an empty one, takes the default and clears it.
                case "Event Trigger and Err Beacon":
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG |= (1 << 0);
                    break;
                default:
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG &= unchecked((UInt16)(~(1 << 0)));
                    break;
            }
            // PDE_1 drives bit 4 and PUE_1 drives bit 5. Each is set for "Enabled" and cleared
            // otherwise, and nothing here prevents both from being set together.
            if (ExportNodeParam["PDE_1"] == "Enabled")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG |= (1 << 4);
            }
            else
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG &= unchecked((UInt16)(~(1 << 4)));
            }
            if (ExportNodeParam["PUE_1"] == "Enabled")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG |= (1 << 5);
            }
            else
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG &= unchecked((UInt16)(~(1 << 5)));
            }
            //4of8 MSB
            if (ExportNodeParam["MSB_nof4_dat3"] == "Allowed")
            {
                // "Allowed" ORs zero and so leaves bit 1 at its start value, while any other text
                // sets it. LSB_nof4_dat2 below does the same for bit 3.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (0 << 1);
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (1 << 1);
            }
            if (ExportNodeParam["LSB_nof4_dat2"] == "Allowed")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (0 << 3);
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (1 << 3);
            }
            //GCLKP
            if (ExportNodeParam["StereoCh"] == "GCLKP")
            {
                // "GCLKP" sets bit 4, and any other text clears it. This is the only PDMCTL bit in
                // the PDM step that is written on both branches.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (1 << 4);
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)(~(1 << 4)));
            }
            // The clock-frequency field at bits 5–6 is only ORed. 2.048 MHz adds nothing, 4.096
            // MHz adds 0x20, and any other text adds 0x40.
            switch (ExportNodeParam["CLOCKFREQ"])
            {
                case "2.048 MHz":
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (0 << 5);
                    break;
                case "4.096 MHz":
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (1 << 5);
                    break;
                default:
                    // Worked example on a zero start: with TX5 and TX6 both chosen, both 4-of-8
                    // flags "Allowed", "GCLKP" and "4.096 MHz", PDMCTL ends at 0x30.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (2 << 5);
                    break;
            }
            //FREQ
            if (ExportNodeParam["DCICLK2xrate"] == "Disabled")
            {
                // The PDMCTL2 flags are inverted and OR-only: "Disabled" sets the bit, and any
                // other text ORs zero. An enabled setting therefore relies on the start value
                // having that bit clear. DCICLK2xrate is bit 5, MCLKODIV bit 4, DIVIDE_3 bit 2 and
                // DIVIDE_3_5 bit 3.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= (1 << 5);
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= (0 << 5);
            }
            if (ExportNodeParam["MCLKODIV"] == "Disabled")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= (1 << 4);
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= (0 << 4);
            }
            if (ExportNodeParam["DIVIDE_3"] == "Disabled")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= (1 << 2);
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= (0 << 2);
            }
            if (ExportNodeParam["DIVIDE_3_5"] == "Disabled")
            {
                // Worked example on a zero start: with all four flags "Disabled" and DATASLEW
                // "TXENCLK 4.096MHz", PDMCTL2 ends at 0x3D. That is 0x20, 0x10, 0x04 and 0x08 from
                // the flags plus 1 from the slew field.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= (1 << 3);
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= (0 << 3);
            }
            // The slew field at bits 0–1 is 0 for 8.192 MHz and for any unmatched text, 1 for
            // 4.096 MHz and 2 for 2.048 MHz.
            switch (ExportNodeParam["DATASLEW"])
            {
                case "TXENCLK 8.192MHz":
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= (0 << 0);
                    break;
                case "TXENCLK 4.096MHz":
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= (1 << 0);
                    break;
                case "TXENCLK 2.048MHz":
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= (2 << 0);
                    break;
                default:
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 |= (0 << 0);
                    break;
            }
            //interrupt
            if (ExportNodeParam["msk_sw_dat_r"] == "Enable")
            {
                // Each interrupt mask key maps to one bit: "Enable" sets it, and any other text
                // clears it. Bits 0–7 of INTMSK0 are therefore decided entirely by the table, and
                // only higher bits keep the constructor's value. For example, enabling only
                // msk_on_off_evnt and msk_cbl_par_err gives 0x90 in bits 0–7.
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (1 << 0);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)~(1 << 0));
            }
            if (ExportNodeParam["msk_sw_clk_r"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (1 << 1);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)~(1 << 1));
            }
            if (ExportNodeParam["msk_tdm4_dat_r"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (1 << 2);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)~(1 << 2));
            }
            if (ExportNodeParam["msk_tdm4_clk_r"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (1 << 3);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)~(1 << 3));
            }
            if (ExportNodeParam["msk_on_off_evnt"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (1 << 4);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)~(1 << 4));
            }
            if (ExportNodeParam["msk_tdm2_dat_r"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (1 << 5);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)~(1 << 5));
            }
            if (ExportNodeParam["msk_tdm2_clk_r"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (1 << 6);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)~(1 << 6));
            }
            if (ExportNodeParam["msk_cbl_par_err"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (1 << 7);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)~(1 << 7));
            }
            if (ExportNodeParam["msk_gpio_int0"] == "Enable")
            {
                // INTMSK1 follows the same rule for its own eight keys, from msk_gpio_int0 at bit
                // 0 to msk_gpio_int1 at bit 7.
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (1 << 0);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)~(1 << 0));
            }
            if (ExportNodeParam["msk_cbl_pre_err"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (1 << 1);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)~(1 << 1));
            }
            if (ExportNodeParam["msk_cmd_timeout_err"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (1 << 2);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)~(1 << 2));
            }
            if (ExportNodeParam["msk_whb_prty"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (1 << 3);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)~(1 << 3));
            }
            if (ExportNodeParam["msk_sa_prty"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (1 << 4);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)~(1 << 4));
            }
            if (ExportNodeParam["msk_whb_pdu_prty"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (1 << 5);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)~(1 << 5));
            }
            if (ExportNodeParam["msk_dda_ovr"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (1 << 6);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)~(1 << 6));
            }
            if (ExportNodeParam["msk_gpio_int1"] == "Enable")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (1 << 7);
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)~(1 << 7));
            }
            //GPIOD
            UInt32[] uiGpDensity1 = new UInt32[8];
            UInt32[] uiGpInv1 = new UInt32[8];
            UInt32[] uiGpMask1 = new UInt32[8];
            UInt16[] uiGpMask = new UInt16[8];

            // Each of the three UInt32 tables holds the single-bit weight 1 << n at index n, so
            // index 5 is 0x20. They supply the bit for pin n, or for mask bit j, in the loop
            // below.
            uiGpDensity1[0] = 0x1;
            uiGpDensity1[1] = 0x2;
            uiGpDensity1[2] = 0x4;
            uiGpDensity1[3] = 0x8;
            uiGpDensity1[4] = 0x10;
            uiGpDensity1[5] = 0x20;
            uiGpDensity1[6] = 0x40;
            uiGpDensity1[7] = 0x80;
            uiGpInv1[0] = 0x1;
            uiGpInv1[1] = 0x2;
            uiGpInv1[2] = 0x4;
            uiGpInv1[3] = 0x8;
            uiGpInv1[4] = 0x10;
            uiGpInv1[5] = 0x20;
            uiGpInv1[6] = 0x40;
            uiGpInv1[7] = 0x80;

            uiGpMask1[0] = 0x1;
            uiGpMask1[1] = 0x2;
            uiGpMask1[2] = 0x4;
            uiGpMask1[3] = 0x8;
            uiGpMask1[4] = 0x10;
            uiGpMask1[5] = 0x20;
            uiGpMask1[6] = 0x40;
            uiGpMask1[7] = 0x80;

            // The mask copies start from the current GPIOD mask registers. Bits 0–7 are rewritten
            // from the table and higher bits are kept.
            uiGpMask[0] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK;//GPIOD0MSK
            uiGpMask[1] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK;
            uiGpMask[2] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK;
            uiGpMask[3] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK;
            uiGpMask[4] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK;
            uiGpMask[5] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK;
            uiGpMask[6] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK;
            uiGpMask[7] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK;

            // Each pass handles one GPIOD pin i. Its enable bit and invert bit change in place on
            // GPIODEN and GPIODINV, and its eight mask keys edit the copy uiGpMask[i].
            for (int i = 0; i < 8; i++)
            {
                // gpiopins0 to gpiopins7 and their _invert variants must all exist. "Enabled" sets
                // the pin's bit and anything else clears it.
                if (ExportNodeParam["gpiopins" + i] == "Enabled")
                {
                    nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN |= (UInt16)uiGpDensity1[i];
                }
                else
                {
                    // The left side of & is a promoted UInt16 and never negative, so the cast back
                    // to UInt16 keeps every other bit.
                    nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN = (UInt16)(nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN & ~((UInt16)uiGpDensity1[i]));
                }
                // The invert key appends "_invert" to the pin key, so pin 4 reads
                // gpiopins4_invert.
                if (ExportNodeParam["gpiopins" + i + "_invert"] == "Enabled")
                {
                    nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV |= (UInt16)uiGpInv1[i];
                }
                else
                {
                    nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV = (UInt16)(nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV & ~((UInt16)uiGpInv1[i]));
                }
                for (int j = 0; j < 8; j++)
                {
                    // The key gpio{i}Mask{j} sets bit j of the mask for GPIOD pin i. For example,
                    // gpio2Mask5 is bit 5 of GPIOD2MSK.
                    if (ExportNodeParam["gpio" + i + "Mask" + j] == "1")
                    {
                        // Only the exact text "1" sets the bit. "0", "true" or an empty string
                        // clears it.
                        uiGpMask[i] |= (UInt16)uiGpMask1[j];
                    }
                    else
                    {
                        uiGpMask[i] = (UInt16)(uiGpMask[i] & ~((UInt16)uiGpMask1[j]));
                    }
                }
            }

            //REG_AD242X0_GPIOD0MSK
            nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK = uiGpMask[0];
            // These write-backs are required because the loop edited array copies, not the
            // registers.
            nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK = uiGpMask[1];
            nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK = uiGpMask[2];
            nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK = uiGpMask[3];
            nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK = uiGpMask[4];
            nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK = uiGpMask[5];
            nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK = uiGpMask[6];
            nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK = uiGpMask[7];

            //Clk 2 config
            nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= unchecked((UInt16)(~(0xF)));
            // The "Clock2" keys are applied to CLK1CFG and the "Clock1" keys to CLK2CFG below.
            // Keep the pairing as it stands when editing.
            if (ExportNodeParam["Clock2_Dir"] == "Output")
            {
                // Bit 5 of CLK1CFG is set for "Output" and cleared for anything else.
                nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= (1 << 5);
            }
            else
            {
                nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG &= unchecked((UInt16)(~(1 << 5)));
            }

            //clk divider
            nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= (UInt16)((System.Convert.ToUInt32(ExportNodeParam["Clock1_dir_divider"]) / 2) - 1);

            //clk edge
            if (ExportNodeParam["sel_dll_clk1_edge"] == "Falling")
            {
                // The divider just above is read as a decimal string and becomes value / 2 - 1
                // with integer division, so 8 gives 3 and 5 gives 1. Non-numeric text throws
                // FormatException. The result is ORed into CLK1CFG, whose low bits were not
                // cleared first, so any bits already set there stay set.
                nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= (1 << 6);
            }
            else
            {
                nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG &= unchecked((UInt16)(~(1 << 6)));
            }

            //Clk 1 config
            if (ExportNodeParam["Clock1_Dir"] == "Output")
            {
                // Bit 5 sets the direction and bit 6 the edge for this clock, which mirrors the
                // block above.
                nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= (1 << 5);
            }
            else
            {
                // Any text other than "Output" clears CLK2CFG bit 5, which the earlier clear of
                // bits 0–3 did not reach.
                nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= unchecked((UInt16)(~(1 << 5)));
            }
            //clk divider
            nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= (UInt16)((System.Convert.ToUInt32(ExportNodeParam["Clock2_Dir_divider"])/2) - 1);
           
            //clk edge
            if (ExportNodeParam["sel_dll_clk2_edge"] == "Falling")
            {
                // The divider just above lands in CLK2CFG bits 0–3, which the clock step cleared
                // first. A divider of 32 gives 15 and fills the field, while 34 gives 16 and
                // reaches bit 4.
                nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= (1 << 6);
            }
            else
            {
                nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= unchecked((UInt16)(~(1 << 6)));
            }
            // Whole-register values are assigned here, not ORed, so these registers take exactly
            // the table values.
            nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL = System.UInt16.Parse(ExportNodeParam["RegSwitchControl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // A non-hex character after the two-character prefix, as in "0xZZ", throws
            // FormatException. The import then stops part way, with every register above already
            // changed.
            nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = System.UInt16.Parse(ExportNodeParam["RegTestModeControl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            //interrupt
            nNode.oProperties.nINTRegister.nREG_A2B_BECCTL = System.UInt16.Parse(ExportNodeParam["RegBusErrorControl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT = System.UInt16.Parse(ExportNodeParam["I2SERRORMANAGEMENT"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // DisableExtPLL is read as a full hex register value into PLLCTL, not compared with
            // text like the flags above.
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = System.UInt16.Parse(ExportNodeParam["DisableExtPLL"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST = System.UInt16.Parse(ExportNodeParam["I2STESTMODECONTROL"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nINTRegister.nREG_A2B_GENERR = System.UInt16.Parse(ExportNodeParam["General Error"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nINTRegister.nREG_A2B_RAISE = System.UInt16.Parse(ExportNodeParam["Raise"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nCTLRegister.nREG_AD242X0_BMMCFG = System.UInt16.Parse(ExportNodeParam["BMMCFG"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG = System.UInt16.Parse(ExportNodeParam["RegSusConfig"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0CTL = System.UInt16.Parse(ExportNodeParam["RegMBOX0Ctl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1CTL = System.UInt16.Parse(ExportNodeParam["RegMBOX1Ctl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // No other step in this method writes CONTROL, so the table value stands as parsed.
            nNode.oProperties.nCTLRegister.nREG_A2B_CONTROL = System.UInt16.Parse(ExportNodeParam["ControlSetting"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            //number of connected node            
            UInt16 nTimerCtl=System.UInt16.Parse(ExportNodeParam["nTimerCtl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            // The count of attached peripherals comes from the nTimerCtl key. The loop then needs
            // NodeCon0… keys for every index below it, and nConnectedTo must hold that many
            // entries.
            nNode.nConnectedToCount = nTimerCtl;
            // nConnectedToCount takes the full parsed value. A value of 0x0 skips the loop and
            // leaves every nConnectedTo entry untouched, and entries at or above the count are
            // never written.
            for (int i = 0; i < nNode.nConnectedToCount; i++)
            {
                // I2C is checked first and SPI only when the I2C type does not match. The SPI
                // branch also marks the interface in use and stores its start value in
                // nI2CAddress.
                if (ExportNodeParam["NodeCon" + i + "GUIANType"] == "I2C")
                {
                    // bI2CInterfaceInUse is stored as the number 1 or 0, not as a bool.
                    nNode.nConnectedTo[i].bI2CInterfaceInUse = 1;
                    nNode.nConnectedTo[i].ePeriDevInterface = NodeProperties.RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C;
                    nNode.nConnectedTo[i].nI2CAddress = System.UInt16.Parse(ExportNodeParam["NodeCon" + i + "GUII2CAddress"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                }
                else if (ExportNodeParam["NodeCon" + i + "GUISPIType"] == "SPI")
                {
                    nNode.nConnectedTo[i].bI2CInterfaceInUse = 1;
                    nNode.nConnectedTo[i].ePeriDevInterface = NodeProperties.RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI;
                    // The GUISPIType key is read only when the I2C test fails, so an I2C entry may
                    // lack it. The GUISPIStart key is read only in this branch.
                    nNode.nConnectedTo[i].nI2CAddress = System.UInt16.Parse(ExportNodeParam["NodeCon" + i + "GUISPIStart"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                }
                else
                {
                    // With neither interface, the in-use flag and address are zeroed and
                    // ePeriDevInterface keeps its previous value.
                    nNode.nConnectedTo[i].bI2CInterfaceInUse = 0;
                    nNode.nConnectedTo[i].nI2CAddress = 0;
                }
                //connected node type
                if (ExportNodeParam["NodeCon" + i + "GUIDeviceType"] == "A2B Audio Source")
                {
                    // The device-type text is compared again in each else-if. The five labels are
                    // distinct, so at most one can match, and the first exact match wins.
                    nNode.nConnectedTo[i].eDeviceType = NodeProperties.RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE;
                }
                else if (ExportNodeParam["NodeCon" + i + "GUIDeviceType"] == "A2B Audio Sink")
                {
                    nNode.nConnectedTo[i].eDeviceType = NodeProperties.RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SINK;
                }
                else if (ExportNodeParam["NodeCon" + i + "GUIDeviceType"] == "A2B Audio Unknown")
                {
                    nNode.nConnectedTo[i].eDeviceType = NodeProperties.RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_UNKNOWN;
                }
                else if (ExportNodeParam["NodeCon" + i + "GUIDeviceType"] == "A2B Audio Source and Sink")
                {
                    nNode.nConnectedTo[i].eDeviceType = NodeProperties.RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE_SINK;
                }
                else if (ExportNodeParam["NodeCon" + i + "GUIDeviceType"] == "A2B Audio Host")
                {
                    nNode.nConnectedTo[i].eDeviceType = NodeProperties.RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_HOST;
                }
                else
                {
                    // Any device-type text not listed above, including an empty string, becomes a
                    // generic I2C device.
                    nNode.nConnectedTo[i].eDeviceType = NodeProperties.RALDAREN_A2B_DEVICE_TYPE.A2B_GENERIC_I2C_DEVICE;
                }
                //connected node pin config
                nNode.nConnectedTo[i].bTx0PinInUse = (byte)(ExportNodeParam["NodeCon" + i + "TX0"] == "Enabled" ? 1 : 0);
                // Each pin flag is the byte 1 only for "Enabled" and 0 for anything else. All four
                // keys are read for every entry, whatever its interface.
                nNode.nConnectedTo[i].bRx0PinInUse = (byte)(ExportNodeParam["NodeCon" + i + "RX0"] == "Enabled" ? 1 : 0);
                nNode.nConnectedTo[i].bTx1PinInUse = (byte)(ExportNodeParam["NodeCon" + i + "TX1"] == "Enabled" ? 1 : 0);
                nNode.nConnectedTo[i].bRx1PinInUse = (byte)(ExportNodeParam["NodeCon" + i + "RX1"] == "Enabled" ? 1 : 0);
                //num of tdm ch
                nNode.nConnectedTo[i].nNumLocalTx0Chnls = System.UInt16.Parse(ExportNodeParam["NodeCon" + i + "NumTx0Ch"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                // The channel counts are hex with a prefix, so "0x0A" gives 10 channels. All four
                // keys are required for every entry, even one with no interface.
                nNode.nConnectedTo[i].nNumLocalRx0Chnls = System.UInt16.Parse(ExportNodeParam["NodeCon" + i + "NumRx0Ch"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.nConnectedTo[i].nNumLocalTx1Chnls = System.UInt16.Parse(ExportNodeParam["NodeCon" + i + "NumTx1Ch"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                nNode.nConnectedTo[i].nNumLocalRx1Chnls = System.UInt16.Parse(ExportNodeParam["NodeCon" + i + "NumRx1Ch"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                //programming
                nNode.nConnectedTo[i].bProgDuringDiscovery = ((ExportNodeParam["NodeCon" + i + "Prog"] == "Enabled") ? (byte)1 : (byte)0) > 0;
                //program file
                nNode.nConnectedTo[i].sProgrammingFile = ExportNodeParam["NodeCon" + i + "Prog"] == ("Disabled") ? "" : ExportNodeParam["NodeCon" + i + "ProgFile"];
            }
            //Demeter Control registers 
            A2B.NodeProperties.ExportImportUtility.PopulateDemeterRegFromDic(ExportNodeParam, ref nNode);
        }


    }
}
