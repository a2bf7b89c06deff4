/*
 * Copies a node's voltage-meter, PWM and pin-function register values into settings structures
 * passed by ref, and records each value in a string dictionary keyed by register or pin name. Each
 * method reads one register group from nNode.oProperties, keeps the low byte, stores it in the
 * matching settings field, then writes the same value as "0x" plus two uppercase hex digits. The
 * dictionary is written through its indexer, so an existing key is overwritten rather than causing
 * an error. The pin method depends on order: the two helper calls fill the pin assignments before
 * its reflection loop reads them back.
 */
using System.Collections.Generic;

namespace A2B.NodeProperties
{
    public static partial class ExportImportUtility
    {
        /// <summary>
        /// Fills the general status and enable bytes, then a max and min byte for each of channels
        /// 0 to 6, with keys numbered to match the register suffix.
        /// </summary>
        public static void PopulateVmtrSettingsToNCD(ADI_A2B_NODE nNode, ref A2B_VMTR_SETTINGS oVmtrSettings, ref Dictionary<string, string> ExportNodeParam)
        {
            // The 0xFF mask keeps only the low eight bits before the byte cast, so a register
            // holding 0x1A5 becomes 0xA5 and is exported as "0xA5". The X2 format pads small
            // values, so 0x5 becomes "0x05".
            oVmtrSettings.bVEN       = (byte)(nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VEN & 0xFF);
            ExportNodeParam["VMTR_VEN"]     = "0x" + string.Format("{0:X2}", oVmtrSettings.bVEN);

            oVmtrSettings.bIntEN     = (byte)(nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_INTEN & 0xFF);
            ExportNodeParam["VMTR_INTEN"]   = "0x" + string.Format("{0:X2}", oVmtrSettings.bIntEN);

            oVmtrSettings.nMxStat    = (byte)(nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_MXSTAT & 0xFF);
            ExportNodeParam["VMTR_MXSTAT"]  = "0x" + string.Format("{0:X2}", oVmtrSettings.nMxStat);

            oVmtrSettings.nMinStat   = (byte)(nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_MNSTAT & 0xFF);
            ExportNodeParam["VMTR_MNSTAT"]  = "0x" + string.Format("{0:X2}", oVmtrSettings.nMinStat);

            // Channels 0 to 6 follow the same pattern: Vmax first, then Vmin, each masked and
            // exported separately.
            oVmtrSettings.oVtg0.nVmax = (byte)(nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMAX0 & 0xFF);
            ExportNodeParam["VMTR_VMAX0"] = "0x" + string.Format("{0:X2}", oVmtrSettings.oVtg0.nVmax);
            oVmtrSettings.oVtg0.nVmin = (byte)(nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMIN0 & 0xFF);
            ExportNodeParam["VMTR_VMIN0"] = "0x" + string.Format("{0:X2}", oVmtrSettings.oVtg0.nVmin);


            oVmtrSettings.oVtg1.nVmax = (byte)(nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMAX1 & 0xFF);
            ExportNodeParam["VMTR_VMAX1"] = "0x" + string.Format("{0:X2}", oVmtrSettings.oVtg1.nVmax);
            oVmtrSettings.oVtg1.nVmin = (byte)(nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMIN1 & 0xFF);
            ExportNodeParam["VMTR_VMIN1"] = "0x" + string.Format("{0:X2}", oVmtrSettings.oVtg1.nVmin);

            oVmtrSettings.oVtg2.nVmax = (byte)(nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMAX2 & 0xFF);
            ExportNodeParam["VMTR_VMAX2"] = "0x" + string.Format("{0:X2}", oVmtrSettings.oVtg2.nVmax);
            oVmtrSettings.oVtg2.nVmin = (byte)(nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMIN2 & 0xFF);
            ExportNodeParam["VMTR_VMIN2"] = "0x" + string.Format("{0:X2}", oVmtrSettings.oVtg2.nVmin);

            oVmtrSettings.oVtg3.nVmax = (byte)(nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMAX3 & 0xFF);
            ExportNodeParam["VMTR_VMAX3"] = "0x" + string.Format("{0:X2}", oVmtrSettings.oVtg3.nVmax);
            oVmtrSettings.oVtg3.nVmin = (byte)(nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMIN3 & 0xFF);
            ExportNodeParam["VMTR_VMIN3"] = "0x" + string.Format("{0:X2}", oVmtrSettings.oVtg3.nVmin);

            oVmtrSettings.oVtg4.nVmax = (byte)(nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMAX4 & 0xFF);
            ExportNodeParam["VMTR_VMAX4"] = "0x" + string.Format("{0:X2}", oVmtrSettings.oVtg4.nVmax);
            oVmtrSettings.oVtg4.nVmin = (byte)(nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMIN4 & 0xFF);
            ExportNodeParam["VMTR_VMIN4"] = "0x" + string.Format("{0:X2}", oVmtrSettings.oVtg4.nVmin);

            oVmtrSettings.oVtg5.nVmax = (byte)(nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMAX5 & 0xFF);
            ExportNodeParam["VMTR_VMAX5"] = "0x" + string.Format("{0:X2}", oVmtrSettings.oVtg5.nVmax);
            oVmtrSettings.oVtg5.nVmin = (byte)(nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMIN5 & 0xFF);
            ExportNodeParam["VMTR_VMIN5"] = "0x" + string.Format("{0:X2}", oVmtrSettings.oVtg5.nVmin);

            oVmtrSettings.oVtg6.nVmax = (byte)(nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMAX6 & 0xFF);
            ExportNodeParam["VMTR_VMAX6"] = "0x" + string.Format("{0:X2}", oVmtrSettings.oVtg6.nVmax);
            oVmtrSettings.oVtg6.nVmin = (byte)(nNode.oProperties.nVmtrRegister.nREG_A2B_VMTR_VMIN6 & 0xFF);
            ExportNodeParam["VMTR_VMIN6"] = "0x" + string.Format("{0:X2}", oVmtrSettings.oVtg6.nVmin);
        }

        /// <summary>
        /// Copies the single-byte PWM config, frequency and blink registers, then builds the 16-bit
        /// values from their high and low register pairs.
        /// </summary>
        public static void PopulatePwmSettingsToNCD(ADI_A2B_NODE nNode, ref A2B_PWM_SETTINGS oPwmSettings, ref Dictionary<string, string> ExportNodeParam)
        {
            oPwmSettings.nPwmCfg        = (byte)(nNode.oProperties.nPwmRegister.nREG_A2B_PWMCFG & 0xFF);
            ExportNodeParam["PWMCFG"]   = "0x" + string.Format("{0:X2}", oPwmSettings.nPwmCfg);
            oPwmSettings.nPwmFreq       = (byte)(nNode.oProperties.nPwmRegister.nREG_A2B_PWMFREQ & 0xFF);
            ExportNodeParam["PWMFREQ"]  = "0x" + string.Format("{0:X2}", oPwmSettings.nPwmFreq);
            oPwmSettings.nPwmBlink1     = (byte)(nNode.oProperties.nPwmRegister.nREG_A2B_PWMBLINK1 & 0xFF);
            ExportNodeParam["PWMBLINK1"]= "0x" + string.Format("{0:X2}", oPwmSettings.nPwmBlink1);
            oPwmSettings.nPwmBlink2     = (byte)(nNode.oProperties.nPwmRegister.nREG_A2B_PWMBLINK2 & 0xFF);
            ExportNodeParam["PWMBLINK2"]= "0x" + string.Format("{0:X2}", oPwmSettings.nPwmBlink2);

            // The high byte is shifted left by eight and ORed with the low byte, so VALH 0x12 and
            // VALL 0x34 give 0x1234. The dictionary still receives the two halves as separate
            // entries, not the combined value.
            oPwmSettings.nPwm1Val       = (ushort)(((nNode.oProperties.nPwmRegister.nREG_A2B_PWM1VALH & 0xFF) << 8) | (nNode.oProperties.nPwmRegister.nREG_A2B_PWM1VALL & 0xFF));
            ExportNodeParam["PWM1VALH"] = "0x" + string.Format("{0:X2}", (nNode.oProperties.nPwmRegister.nREG_A2B_PWM1VALH & 0xFF));
            ExportNodeParam["PWM1VALL"] = "0x" + string.Format("{0:X2}", (nNode.oProperties.nPwmRegister.nREG_A2B_PWM1VALL & 0xFF));

            oPwmSettings.nPwm2Val       = (ushort)(((nNode.oProperties.nPwmRegister.nREG_A2B_PWM2VALH & 0xFF) << 8) | (nNode.oProperties.nPwmRegister.nREG_A2B_PWM2VALL & 0xFF));
            ExportNodeParam["PWM2VALH"]= "0x" + string.Format("{0:X2}", (nNode.oProperties.nPwmRegister.nREG_A2B_PWM2VALH & 0xFF));
            ExportNodeParam["PWM2VALL"] = "0x" + string.Format("{0:X2}", (nNode.oProperties.nPwmRegister.nREG_A2B_PWM2VALL & 0xFF));

            oPwmSettings.nPwm3Val       = (ushort)(((nNode.oProperties.nPwmRegister.nREG_A2B_PWM3VALH & 0xFF) << 8) | (nNode.oProperties.nPwmRegister.nREG_A2B_PWM3VALL & 0xFF));
            ExportNodeParam["PWM3VALH"]= "0x" + string.Format("{0:X2}", (nNode.oProperties.nPwmRegister.nREG_A2B_PWM3VALH & 0xFF));
            ExportNodeParam["PWM3VALL"] = "0x" + string.Format("{0:X2}", (nNode.oProperties.nPwmRegister.nREG_A2B_PWM3VALL & 0xFF));

            oPwmSettings.nPwmOEVal      = (ushort)(((nNode.oProperties.nPwmRegister.nREG_A2B_PWMOEVALH & 0xFF) << 8) | (nNode.oProperties.nPwmRegister.nREG_A2B_PWMOEVALL & 0xFF));
            ExportNodeParam["PWMOEVALH"]= "0x" + string.Format("{0:X2}", (nNode.oProperties.nPwmRegister.nREG_A2B_PWMOEVALH & 0xFF));
            ExportNodeParam["PWMOEVALL"] = "0x" + string.Format("{0:X2}", (nNode.oProperties.nPwmRegister.nREG_A2B_PWMOEVALL & 0xFF));
        }

        /// <summary>
        /// a2bInterface is passed only to the non-SIO helper.
        /// </summary>
        public static void PopulateFuncAssignToNCD(ADI_A2B_NODE nNode, ref A2B_PIN_ASSIGN_CONFIG oPinAssignSettings, ref Dictionary<string, string> ExportNodeParam, string a2bInterface)
        {
            // The mask 0xC0 with shift 6 selects bits 7 and 6 of PINCFG, so the field can only
            // take the values 0 to 3.
            byte nPIN_INTER_MODE        = (byte)ADI_A2B_REG_UTILITY.GetRegfield(nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG, (byte)0xC0, 6);

            PopulateFuncAssignNonSio(nNode, ref oPinAssignSettings, a2bInterface);
            PopulateFuncAssignSio(nNode, ref oPinAssignSettings);

            // This is assigned after both helpers run, so the mode read here is the value the
            // struct holds on return.
            oPinAssignSettings.nGpioMode = nPIN_INTER_MODE;
            // Only 0, 2 and 3 are mapped. A value of 1 writes no PIN_INTERRUPT_CTRL entry, which
            // leaves any earlier entry unchanged or the key absent.
            switch (nPIN_INTER_MODE)
            {
                case (byte)0: ExportNodeParam["PIN_INTERRUPT_CTRL"] = "GPIO block with active low and edge triggered interrupt signalling"; break;
                case (byte)2: ExportNodeParam["PIN_INTERRUPT_CTRL"] = "GPIO block with active high and level triggered interrupt signalling"; break;
                case (byte)3: ExportNodeParam["PIN_INTERRUPT_CTRL"] = "4 SIGNAL symmetrical GPIO mode"; break;
            }

            // GetFields with no binding flags returns only public fields. Only fields whose value
            // is an A2B_PIN_ASSIGNMENT are exported; other fields, such as nGpioMode, are skipped.
            foreach (var item in oPinAssignSettings.GetType().GetFields())
            {
                // GetValue returns each field's current value, which reflects what the helper
                // calls above assigned.
                var val = item.GetValue(oPinAssignSettings);

                if (val is A2B_PIN_ASSIGNMENT)
                {
                    A2B_PIN_ASSIGNMENT pinAssignment = (A2B_PIN_ASSIGNMENT)val;

                    // The key is built from the pin name, so two assignments with the same nPinNum
                    // write to the same keys. The one reached later in the loop wins, and
                    // reflection does not guarantee field order.
                    ExportNodeParam[GetPinNameFromIndex(pinAssignment.nPinNum) + "_FUNC"] = GetNameFromFuncEnum(pinAssignment.eFunc);
                    // The IO mapping is exported with its enum ToString, so the text is the member
                    // name, or the number when the value matches no named member.
                    ExportNodeParam[GetPinNameFromIndex(pinAssignment.nPinNum) + "_IO_MAPPING"] = pinAssignment.eIoMapping.ToString();
                }
            }
        }
    }
}
