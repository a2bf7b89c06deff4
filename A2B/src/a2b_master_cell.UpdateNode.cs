/*
 * Turns a dictionary of exported text settings for the master node into register values on a newly
 * created properties object for that node. One static method reads each setting by key. Hex-string
 * settings become whole 16-bit register values. Option strings are compared against fixed texts to
 * set or clear single bits or small codes. Several registers are built up over many separate
 * steps, so step order matters, above all for the PDM control register, which can be overwritten
 * whole at the end. A missing key or a malformed hex string throws partway through and leaves the
 * node with a partly filled properties object.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Analog.BaseLib.Cell;
using Analog.Data;
using System.Security.Cryptography;

namespace A2B
{
    public partial class a2b_master_cell : BaseCell, IA2BCell
    {

        /// <summary>
        /// Fills nNode.oProperties from ExportNodeParam and returns 1; that is the only return, so
        /// a failure shows up only as an exception. Every key is read with the dictionary indexer,
        /// so a missing key throws KeyNotFoundException. Hex settings drop their first two
        /// characters before parsing, for example "0x1A" becomes "1A", which is 26. A string of two
        /// characters or fewer, non-hex digits, or a value above FFFF throws. nNode is passed by
        /// ref, so the caller sees the properties object assigned to it.
        /// </summary>
        public static int UpdateMasterNode(Dictionary<string, string> ExportNodeParam,ref A2B.NodeProperties.ADI_A2B_NODE nNode)
        {
            // Replaces any earlier properties object, so values from a previous call are not
            // carried over. Any bit that the method only ORs or ANDs, or never touches, keeps
            // whatever value this new object starts with.
            nNode.oProperties = new A2B.NodeProperties.RALDAREN_A2B_NODE_PROPERTIES();


            // String form of the part number, used only at the end to decide whether the PDM
            // control register is taken whole from the nPDMCtrl setting.
            String PartNumber = nNode.ePartNum.ToString();

            //regVal_0A00 - nREG_A2B_VENDOR
            nNode.oProperties.nIDRegister.nREG_A2B_VENDOR = UInt16.Parse(ExportNodeParam["mnVendor"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            //regVal_0900 - nREG_A2B_VERSION
            nNode.oProperties.nIDRegister.nREG_A2B_VERSION = UInt16.Parse(ExportNodeParam["mnVerRev"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            //regVal_0500 - nREG_A2B_PRODUCT
            nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = UInt16.Parse(ExportNodeParam["mnProduct"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            //regVal_0800 - nREG_A2B_CAPABILITY
            nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY = UInt16.Parse(ExportNodeParam["mnCapability"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            //nI2CI2SRegister
            //regVal_0507 - nREG_A2B_I2SGCFG
            if (ExportNodeParam["nI2SMode"] == "Standard")
            {
                // The I2S mode goes into the low three bits as a code from 0 to 7, one per option
                // in the order listed. ORing 0 leaves the field as constructed. Because every
                // branch ORs rather than assigns, the field equals the code only when those three
                // bits start clear.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x0000;
            }
            else if (ExportNodeParam["nI2SMode"] == "Left-Justified")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x0001;
            }
            else if (ExportNodeParam["nI2SMode"] == "I2S-TDM")
            {
                // "I2S-TDM" gives code 2, so bit 1 is set and bits 0 and 2 are left as they were.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x0002;
            }
            else if (ExportNodeParam["nI2SMode"] == "Right-Justified 16-bit")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x0003;
            }
            else if (ExportNodeParam["nI2SMode"] == "Right-Justified 18-bit")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x0004;
            }
            else if (ExportNodeParam["nI2SMode"] == "Right-Justified 20-bit")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x0005;
            }
            else if (ExportNodeParam["nI2SMode"] == "Right-Justified 24-bit")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x0006;
            }
            else
            {
                // Catch-all: any text not matched exactly above, including a different spelling or
                // case of a listed option, becomes code 7, with all three low bits set.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x0007;
            }

            if (ExportNodeParam["nTX0Mode"] == "Normal")
            {
                // Bit 4 (0x0010) is set only for "Normal". The other branch ORs zero, so it never
                // clears a bit 4 that was already set.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x0010;
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x0000;
            }

            //regVal_0507 - nREG_A2B_I2SGCFG
            if (ExportNodeParam["nRX0Mode"] == "Stereo")
            {
                // For bit 5, "Stereo" ANDs with 0xFFDF (every bit but 0x0020) to clear it, and any
                // other value sets it.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= 0xFFDF;
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x0020;
            }

            //regVal_0507 - nREG_A2B_I2SGCFG
            if (ExportNodeParam["nRX0LR"] == "Right")
            {
                // The nRX0LR setting drives bits 7 and 6 of this register in opposite directions.
                // "Right" leaves bit 7 clear and bit 6 set; anything else leaves bit 7 set and bit
                // 6 clear. After both blocks, exactly one of the two bits is set.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= 0xFF7F;
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x0080;
            }

            //regVal_0507 - nREG_A2B_I2SGCFG
            if (ExportNodeParam["nRX0LR"] == "Right")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x0040;
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= 0xFFBF;
            }

            //regVal_0585 - nREG_A2B_I2SCFG
            if (ExportNodeParam["nRX0LR"] == "Right")
            {
                // The same nRX0LR setting also drives bit 3 (0x0008) of the I2S config register:
                // cleared for "Right", set otherwise.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFFF7;
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x0008;
            }

            //regVal_0583 - nREG_A2B_I2SCFG
            if (ExportNodeParam["nTX1LR"] == "Right")
            {
                // nTX1LR drives two opposite bits of the I2S config register. "Right" clears bit 7
                // and sets bit 2; any other value sets bit 7 and clears bit 2.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFF7F;
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x0080;
            }

            //regVal_0585 - nREG_A2B_I2SCFG
            if (ExportNodeParam["nTX1LR"] == "Right")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x0004;
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFFFB;
            }

            //regVal_0584 - nREG_A2B_I2SCFG
            if (ExportNodeParam["nRX1LR"] == "Right")
            {
                // nRX1LR "Right" sets bit 6 (0x0040) of the I2S config register, and other values
                // clear it.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x0040;
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFFBF;
            }

            //regVal_050A - nREG_A2B_I2STXOFFSET
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET |= (UInt16)(UInt16.Parse(ExportNodeParam["nTX0SlotOffset"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier) & 0x3F);
            //regVal_050B - nREG_A2B_I2SRXOFFSET
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET |= (UInt16)(UInt16.Parse(ExportNodeParam["nRX0SlotOffset"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier) & 0x3F);

            //regVal_050A - nREG_A2B_I2STXOFFSET
            if (ExportNodeParam["nTX0EXTSYNC"] == "Normal")
            {
                // Bit 7 lies above the six-bit slot offset ORed in just before, which is masked
                // with 0x3F. For example, text "0x45" keeps only 0x05, so the offset cannot reach
                // bits 6 or 7, which the two sync flags use. The offset is ORed, so it combines
                // with any offset bits already present.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET |= 0x0080;
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET &= 0xFF7F;
            }

            //regVal_050A - nREG_A2B_I2STXOFFSET
            if (ExportNodeParam["nRX0EXTSYNC"] == "Normal")
            {
                // The second sync flag uses bit 6 (0x0040) of the same TX offset field, also
                // outside the 0x3F offset mask.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET |= 0x0040;
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET &= 0xFFBF;
            }

            //nCTLRegister
            //regVal_0407 - nREG_A2B_RESPCYCS
            nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = UInt16.Parse(ExportNodeParam["nCTLRespCyc"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            //regVal_0408 - nREG_A2B_SLOTFMT
            nNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = UInt16.Parse(ExportNodeParam["nSlotFormat"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            //regVal_0502 - nREG_A2B_PLLCTL
            if (ExportNodeParam["FS_DEMODE_SEL"] == "2x FS")
            {
                // Bit 2 of PLL control is cleared for "2x FS" and set otherwise. It is separate
                // from the sample-rate code ORed into bits 0 and 1 next, so the two settings don't
                // overlap.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL &= 0xFFFB;
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x0004;
            }

            //regVal_0502 - nREG_A2B_PLLCTL
            if (ExportNodeParam["nSampleRate"] == "512 kHz")
            {
                // The sample rate becomes code 0, 1 or 2 in bits 0 and 1. As with the I2S mode,
                // ORing keeps bits already set, so code 0 adds nothing.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x0000;
            }
            else if (ExportNodeParam["nSampleRate"] == "768 kHz")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x0001;
            }
            else
            {
                // Any text other than the two listed rates gives code 2, with bit 1 set.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x0002;
            }

            //regVal_0405 - nREG_A2B_UPSLOTS
            nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = UInt16.Parse(ExportNodeParam["nCTLUpSlots"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            //regVal_0406 - nREG_A2B_DNSLOTS
            nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = UInt16.Parse(ExportNodeParam["nCTLDownSlots"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            //regVal_0502 - nREG_A2B_I2CCFG
            if (ExportNodeParam["nSampleRateMultiplierI2C"] == "2x FS")
            {
                // Bit 1 (0x0002) of the I2C config register is set only for "2x FS" and cleared
                // for every other value.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG |= 0x0002;
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG &= 0xFFFD;
            }

            //regVal_0409 - nREG_A2B_DATCTL
            nNode.oProperties.nCTLRegister.nREG_A2B_DATCTL = UInt16.Parse(ExportNodeParam["nCTLDataCtrl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            //nPINIORegister
            //regVal_0589 - nREG_A2B_GPIOIEN
            if (ExportNodeParam["nGP3PinCtrl"] == "Disabled")
            {
                // Each of GP3 to GP6 owns one bit in the input-enable, output-enable,
                // interrupt-enable, interrupt-invert and data registers: GP3 bit 3 (0x0008), GP4
                // bit 4, GP5 bit 5 and GP6 bit 6. "Disabled" clears both enables and the pin's I2S
                // config bit, which is bit 0 here.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFFF7;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFFF7;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFFFE;
            }
            else if (ExportNodeParam["nGP3PinCtrl"] == "Input")
            {
                // Input sets the input enable and clears the output enable and the I2S config bit.
                // Interrupt enable and polarity are written only in this branch, so other modes
                // keep whatever interrupt bits the object started with.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x0008;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFFF7;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFFFE;
                //regVal_058E - nREG_A2B_PINTEN
                if (ExportNodeParam["nGP3Interrupt"] == "Enabled")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x0008;
                }
                else
                {
                    // Any value other than "Enabled" clears this pin's interrupt-enable bit.
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xFFF7;
                }

                //regVal_058F - nREG_A2B_PINTINV
                if (ExportNodeParam["nGP3InterruptPolarity"] == "Low")
                {
                    // Polarity "Low" clears the invert bit; any other text sets it.
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 0xFFF7;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x0008;
                }
            }
            else if (ExportNodeParam["nGP3PinCtrl"] == "Output")
            {
                // Output sets the output enable but does not touch the input-enable bit. The data
                // bit is then chosen from nGP3PinLevel.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x0008;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFFFE;

                //regVal_058B - nREG_A2B_GPIODAT
                if (ExportNodeParam["nGP3PinLevel"] == "Low")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x0008;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xFFF7;
                }
            }
            else
            {
                // For any text other than the three modes above, only I2S config bit 0 is set, and
                // the GPIO enable bits keep their current values.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x0001;
            }

            //regVal_0589 - nREG_A2B_GPIOIEN
            if (ExportNodeParam["nGP4PinCtrl"] == "Disabled")
            {
                // GP4 follows the GP3 pattern with bit 0x0010 (mask 0xFFEF) in the GPIO registers
                // and I2S config bit 1 (0x0002).
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFFEF;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFFEF;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFFFD;
            }
            else if (ExportNodeParam["nGP4PinCtrl"] == "Input")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x0010;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFFEF;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFFFD;
                //regVal_058E - nREG_A2B_PINTEN
                if (ExportNodeParam["nGP4Interrupt"] == "Enabled")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x0010;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xFFEF;
                }

                //regVal_058F - nREG_A2B_PINTINV
                if (ExportNodeParam["nGP4InterruptPolarity"] == "Low")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 0xFFEF;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x0010;
                }
            }
            else if (ExportNodeParam["nGP4PinCtrl"] == "Output")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x0010;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFFFD;

                //regVal_058B - nREG_A2B_GPIODAT
                if (ExportNodeParam["nGP4PinLevel"] == "Low")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x0010;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xFFEF;
                }
            }
            else
            {
                // For an unmatched GP4 mode, only I2S config bit 1 is set, and the GPIO bits are
                // left as they were.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x0002;
            }

            //regVal_0589 - nREG_A2B_GPIOIEN
            if (ExportNodeParam["nGP5PinCtrl"] == "Disabled")
            {
                // GP5 adds PDM control bit 0 to the pattern. Disabled, Input and Output each clear
                // both I2S config bit 4 (0x0010) and PDM bit 0.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFFDF;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFFDF;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFFEF;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFFFE;
            }
            else if (ExportNodeParam["nGP5PinCtrl"] == "Input")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x0020;
                // The input enable is set while the output enable is cleared, so the pin is never
                // left enabled both ways by this branch.
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFFDF;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFFEF;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFFFE;
                //regVal_058E - nREG_A2B_PINTEN
                if (ExportNodeParam["nGP5Interrupt"] == "Enabled")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x0020;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xFFDF;
                }

                //regVal_058F - nREG_A2B_PINTINV
                if (ExportNodeParam["nGP5InterruptPolarity"] == "Low")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 0xFFDF;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x0020;
                }
            }
            else if (ExportNodeParam["nGP5PinCtrl"] == "Output")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x0020;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFFEF;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFFFE;

                //regVal_058B - nREG_A2B_GPIODAT
                if (ExportNodeParam["nGP5PinLevel"] == "Low")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x0020;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xFFDF;
                }
            }
            else if (ExportNodeParam["nGP5PinCtrl"] == "PDM Clock")
            {
                // "PDM Clock" sets I2S config bit 4 and clears PDM bit 0. The final else instead
                // sets PDM bit 0 and leaves I2S config bit 4 unchanged, so GP5 has five distinct
                // outcomes.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x0010;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFFFE;
            }
            else
            {
                // This PDM bit, like GP6's bit 2 below, is kept only when the part-number check at
                // the end does not replace the whole PDM control register.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x0001;
            }

            //regVal_0589 - nREG_A2B_GPIOIEN
            if (ExportNodeParam["nGP6PinCtrl"] == "Disabled")
            {
                // GP6 repeats the GP5 pattern with GPIO bit 6 (0x0040), I2S config bit 5 (0x0020)
                // and PDM control bit 2 (0x0004, cleared with mask 0xFFFB).
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= 0xFFBF;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFFBF;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFFDF;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFFFB;
            }
            else if (ExportNodeParam["nGP6PinCtrl"] == "Input")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x0040;
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= 0xFFBF;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFFDF;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFFFB;
                //regVal_058E - nREG_A2B_PINTEN
                if (ExportNodeParam["nGP6Interrupt"] == "Enabled")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x0040;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= 0xFFBF;
                }

                //regVal_058F - nREG_A2B_PINTINV
                if (ExportNodeParam["nGP6InterruptPolarity"] == "Low")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= 0xFFBF;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x0040;
                }
            }
            else if (ExportNodeParam["nGP6PinCtrl"] == "Output")
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x0040;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xFFDF;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFFFB;

                //regVal_058B - nREG_A2B_GPIODAT
                if (ExportNodeParam["nGP6PinLevel"] == "Low")
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x0040;
                }
                else
                {
                    nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= 0xFFBF;
                }
            }
            else if (ExportNodeParam["nGP6PinCtrl"] == "PDM Clock")
            {
                // "PDM Clock" for GP6 sets I2S config bit 5 and clears PDM bit 2. Any unmatched
                // text falls to the next branch, which sets PDM bit 2 instead.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x0020;
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFFFB;
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x0004;
            }

            //regVal_058A - nREG_A2B_PINCFG
            if (ExportNodeParam["nGP7"] == "Output (TDMA)")
            {
                // Only the exact text "Output (TDMA)" sets PINCFG bit 0; every other value clears
                // it.
                nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG |= 0x0001;
            }
            else
            {
                nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG &= 0xFFFE;
            }

            //regVal_0311 - nREG_A2B_INTMSK0
            if (ExportNodeParam["mINTMSK0_0"] == "Enabled")
            {
                // Each interrupt-mask key names its register and bit, so mINTMSK0_3 controls bit 3
                // (0x0008) of mask 0. "Enabled" sets the bit and anything else clears it, so each
                // bit that has a key ends up fully decided by that key. Bits without a key keep
                // the value the new object started with.
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x0001;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 0xFFFE;
            }

            //regVal_0311 - nREG_A2B_INTMSK0
            if (ExportNodeParam["mINTMSK0_1"] == "Enabled")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x0002;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 0xFFFD;
            }

            //regVal_0311 - nREG_A2B_INTMSK0
            if (ExportNodeParam["mINTMSK0_2"] == "Enabled")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x0004;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 0xFFFB;
            }

            //regVal_0311 - nREG_A2B_INTMSK0
            if (ExportNodeParam["mINTMSK0_3"] == "Enabled")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x0008;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 0xFFF7;
            }

            //regVal_0311 - nREG_A2B_INTMSK0
            if (ExportNodeParam["mINTMSK0_4"] == "Enabled")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x0010;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 0xFFEF;
            }

            //regVal_0311 - nREG_A2B_INTMSK0
            if (ExportNodeParam["mINTMSK0_5"] == "Enabled")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x0020;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 0xFFDF;
            }

            //regVal_0311 - nREG_A2B_INTMSK0
            if (ExportNodeParam["mINTMSK0_6"] == "Enabled")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x0040;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 0xFFBF;
            }

            //regVal_0312 - nREG_A2B_INTMSK1
            if (ExportNodeParam["mINTMSK1_3"] == "Enabled")
            {
                // Mask 1 has keys only for bits 3 to 6, so its bits 0 to 2 come from the object as
                // constructed.
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x0008;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= 0xFFF7;
            }

            //regVal_0312 - nREG_A2B_INTMSK1
            if (ExportNodeParam["mINTMSK1_4"] == "Enabled")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x0010;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= 0xFFEF;
            }

            //regVal_0312 - nREG_A2B_INTMSK1
            if (ExportNodeParam["mINTMSK1_5"] == "Enabled")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x0020;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= 0xFFDF;
            }

            //regVal_0312 - nREG_A2B_INTMSK1
            if (ExportNodeParam["mINTMSK1_6"] == "Enabled")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x0040;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= 0xFFBF;
            }

            //regVal_0313 - nREG_A2B_INTMSK2
            if (ExportNodeParam["mINTMSK2_1"] == "Enabled")
            {
                // Mask 2 handles bit 1 before bit 0. Each step touches a different bit, so the
                // order does not change the result.
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= 0x0002;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= 0xFFFD;
            }

            //regVal_0313 - nREG_A2B_INTMSK2
            if (ExportNodeParam["mINTMSK2_0"] == "Enabled")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= 0x0001;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= 0xFFFE;
            }

            //regVal_0313 - nREG_A2B_INTMSK2
            if (ExportNodeParam["mINTMSK2_2"] == "Enabled")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= 0x0004;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= 0xFFFB;
            }

            //regVal_0313 - nREG_A2B_INTMSK2
            if (ExportNodeParam["mINTMSK2_3"] == "Enabled")
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= 0x0008;
            }
            else
            {
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= 0xFFF7;
            }

            //nREG_A2B_SWCTL
            nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL = UInt16.Parse(ExportNodeParam["nCTLOptions"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            //nREG_A2B_PDMCTL
            if (PartNumber == "8428")
            {
                // For the part string "8428", the whole PDM control register is assigned from
                // nPDMCtrl, discarding bits 0 and 2 set or cleared by the GP5 and GP6 blocks. For
                // other parts those bits are kept and nPDMCtrl is never read, so that key may be
                // absent only in that case.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = UInt16.Parse(ExportNodeParam["nPDMCtrl"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }

            //nREG_A2B_TESTMODE
            nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = UInt16.Parse(ExportNodeParam["nTestMode"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            //nREG_A2B_BECCTL
            nNode.oProperties.nINTRegister.nREG_A2B_BECCTL = UInt16.Parse(ExportNodeParam["mBECCTL"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            //regVal_050E - nREG_A2B_ERRMGMT
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT = UInt16.Parse(ExportNodeParam["nERRMGMT"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            //regVal_050F - nREG_A2B_I2STEST
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST = UInt16.Parse(ExportNodeParam["nI2STEST"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            //regVal_0391 - nREG_A2B_GENERR
            nNode.oProperties.nINTRegister.nREG_A2B_GENERR = UInt16.Parse(ExportNodeParam["nGENERR"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            //nREG_A2B_RAISE
            nNode.oProperties.nINTRegister.nREG_A2B_RAISE = UInt16.Parse(ExportNodeParam["RAISE"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

            // Fixed success value. The caller cannot tell from it which settings were applied; any
            // failure has already thrown.
            return (1);
        }

    }

}
