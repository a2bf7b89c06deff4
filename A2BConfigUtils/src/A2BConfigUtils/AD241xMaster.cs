/*
 * Builds the register settings of an A2B master node from its string-valued parameter table. The
 * only method replaces the node's properties object and then fills its ID, I2C/I2S, control, pin
 * I/O, interrupt and test register fields, one parameter at a time. Most settings set or clear one
 * bit with an OR or an AND mask, so each field's result is its starting value plus the changes
 * made here. Fields that take a parsed number replace the whole register value. Order matters only
 * for PDMCTL: the GPIO 5 and 6 choices edit it first, and a later full assignment can replace it.
 */
using A2B.NodeProperties;
using A2BConfigUtils.Model;

namespace A2BConfigUtils
{
    /// <summary>
    /// Master-node variant whose only addition to A2bMaster is the override that turns parameter
    /// strings into register values.
    /// </summary>
    public class AD241xMaster : A2bMaster
    {
        /// <summary>
        /// Hands the node model to the base class; the Node and NodeParams members used in the
        /// override come from there.
        /// </summary>
        public AD241xMaster(Node model) : base(model)
        {
        }

        /// <summary>
        /// Each comparison uses string ==, which is exact and case-sensitive, so any value that
        /// matches no literal (for example "rising edge" in lower case) takes the final else
        /// branch. Each ushort.Parse throws FormatException on non-numeric text and
        /// OverflowException on values outside 0..65535, including negatives. An exception leaves
        /// the new properties object partly filled.
        /// </summary>
        protected override void _updateNode()
        {
            // A new properties object is assigned before any field is written, so no value from an
            // earlier call survives. Bits that are only ORed in start from whatever this
            // constructor gives.
            Node.oProperties = new RALDAREN_A2B_NODE_PROPERTIES();
            // The part number is read once here, as the enum member's name, and is used only near
            // the end to decide whether PDMCTL is replaced outright.
            string part_num = this.Node.ePartNum.ToString();
            // The four ID fields are parsed straight from decimal text and assigned whole, with no
            // range check beyond what ushort allows.
            Node.oProperties.nIDRegister.nREG_A2B_VENDOR = ushort.Parse(this.NodeParams["Vendor"]);
            Node.oProperties.nIDRegister.nREG_A2B_VERSION = ushort.Parse(this.NodeParams["Version"]);
            Node.oProperties.nIDRegister.nREG_A2B_PRODUCT = ushort.Parse(this.NodeParams["Product"]);
            Node.oProperties.nIDRegister.nREG_A2B_CAPABILITY = ushort.Parse(this.NodeParams["Capability"]);
            // The TDM mode fills bits 0-2 of I2SGCFG with 0 through 7, in the order TDM2, TDM4,
            // TDM8, TDM12, TDM16, TDM20, TDM24. For example, "TDM12" ORs in 3. An OR cannot clear
            // bits, so the result is the right code only if these three bits start clear.
            if (this.NodeParams["TDM_mode"] == "TDM2")
            {
                // ORing with 0 leaves the field as it is, so TDM2 keeps the starting value of bits
                // 0-2.
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0;
            }
            else if (this.NodeParams["TDM_mode"] == "TDM4")
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 1;
            }
            else if (this.NodeParams["TDM_mode"] == "TDM8")
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 2;
            }
            else if (this.NodeParams["TDM_mode"] == "TDM12")
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 3;
            }
            else if (this.NodeParams["TDM_mode"] == "TDM16")
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 4;
            }
            else if (this.NodeParams["TDM_mode"] == "TDM20")
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 5;
            }
            else if (this.NodeParams["TDM_mode"] == "TDM24")
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 6;
            }
            else
            {
                // Any text other than the seven listed modes sets all three low bits to 7.
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 7;
            }
            // "16-bit" sets bit 4 (value 16). Any other size adds nothing, so bit 4 keeps its
            // starting value.
            if (this.NodeParams["TDM_channel_size"] == "16-bit")
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 16;
            }
            else
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0;
            }
            // Sync mode, sync polarity and early frame sync each drive one bit: bit 5, bit 7 and
            // bit 6 of I2SGCFG. Each is either cleared with a mask or set with an OR. Starting
            // with these bits clear and choosing TDM16, "16-bit", a non-Pulse mode, a non-rising
            // polarity and early sync "Enabled" gives 4|16|32|128|64 = 244 (0xF4).
            if (this.NodeParams["Sync_Mode"] == "Pulse")
            {
                // The & turns both values into int, and the cast back keeps bits 0-15. Mask 0xffdf
                // has every bit set except bit 5, so only that bit is cleared.
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0xffdf);
            }
            else
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 32;
            }
            if (this.NodeParams["Sync_polarity"] == "Rising Edge")
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0xff7f);
            }
            else
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 128;
            }
            if (this.NodeParams["Early_frame_sync_status"] == "Enabled")
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 64;
            }
            else
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0xffbf);
            }
            // I2SCFG collects bits from several settings that never overlap: bit 3 transmit clock
            // polarity, bit 7 receive clock polarity, bit 2 TX interleave and bit 6 RX interleave.
            // Bits 0, 1, 4 and 5 are left to the GPIO 3-6 sections further down.
            if (this.NodeParams["Transmit_Bit_clock_polarity"] == "Rising Edge")
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xfff7);
            }
            else
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 8;
            }
            if (this.NodeParams["Receive_Bit_clock_polarity"] == "Rising Edge")
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xff7f);
            }
            else
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 128;
            }
            if (this.NodeParams["TX_interleave_slots"] == "Enabled")
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 4;
            }
            else
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xfffb);
            }
            if (this.NodeParams["RX_interleave_slots"] == "Enabled")
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 64;
            }
            else
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xffbf);
            }
            // The offset is masked to its low six bits (0-63) before the OR, so an entry of 70
            // gives 70 & 0x3f = 6. The mask also keeps the offset off bits 6 and 7, which the two
            // tristate settings below use.
            Node.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET |= (ushort)(ushort.Parse(this.NodeParams["Transmit_data_offset_in_TDM"]) & 0x3f);
            Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET |= (ushort)(ushort.Parse(this.NodeParams["Receive_data_offset_in_TDM"]) & 0x3f);
            // Bit 7 of I2STXOFFSET is the tristate-before setting and bit 6 the tristate-after
            // setting. Each is set or cleared on its own, so the offset already ORed into bits 0-5
            // is kept.
            if (this.NodeParams["TxPin_TriState_before_driving_TDM_slots"] == "Enabled")
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET |= 128;
            }
            else
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0xff7f);
            }
            if (this.NodeParams["TxPin_TriState_after_driving_TDM_slots"] == "Enabled")
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET |= 64;
            }
            else
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0xffbf);
            }
            // Response cycles and slot format are parsed and assigned whole, replacing any default
            // in those control fields.
            Node.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = ushort.Parse(this.NodeParams["Response_cycles"]);
            Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = ushort.Parse(this.NodeParams["Slot_Fmt"]);
            // Bit 2 of PLLCTL is cleared for "SYNC" and set for any other time base.
            if (this.NodeParams["PLL_time_base"] == "SYNC")
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0xfffb);
            }
            else
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 4;
            }
            // The BCLK rate is ORed into bits 0-1: "12.288 MHz" adds 0, "24.576 MHz" adds 1 and
            // any other text adds 2. As with the TDM mode, the 12.288 MHz case leaves these bits
            // at their starting value.
            if (this.NodeParams["BCLK_Rate"] == "12.288 MHz")
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0;
            }
            else if (this.NodeParams["BCLK_Rate"] == "24.576 MHz")
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 1;
            }
            else
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 2;
            }
            // The up and down pass-through slot counts are parsed and assigned whole to their
            // control fields.
            Node.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = ushort.Parse(this.NodeParams["Pass_Up_Slots"]);
            Node.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = ushort.Parse(this.NodeParams["Pass_Down_Slots"]);
            // Early acknowledge is bit 1 of I2CCFG; the clear mask 0xfffd keeps every other bit.
            if (this.NodeParams["Early_acknowledge_for_I2C"] == "Enabled")
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG |= 2;
            }
            else
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0xfffd);
            }
            // The data control field is assigned whole from one decimal value, so it holds all of
            // its bits at once.
            Node.oProperties.nCTLRegister.nREG_A2B_DATCTL = ushort.Parse(this.NodeParams["Data_control"]);

            // Each GPIO n section from 3 to 6 uses bit n (value 1 << n) of the GPIOIEN, GPIOOEN,
            // PINTEN, PINTINV and GPIODAT fields. For GPIO 3 that is value 8, cleared with mask
            // 0xfff7. "DISABLE" clears both enables and also clears I2SCFG bit 0, the bit that the
            // non-GPIO choice sets.
            if (this.NodeParams["GPIO_3_Pin_multiplexing"] == "DISABLE")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0xfff7);
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0xfff7);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xfffe);
            }
            else if (this.NodeParams["GPIO_3_Pin_multiplexing"] == "INPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 8;
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0xfff7);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xfffe);
                // Interrupt enable and edge polarity are read only when the pin is an input. For
                // other modes these parameters are ignored and the PINTEN and PINTINV bits keep
                // their starting values.
                if (this.NodeParams["GPIO_3_Pin_Interrupt"] == "Interrupt Enable")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 8;
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0xfff7);
                }

                if (this.NodeParams["GPIO_3_Pin_Polarity"] == "Rising Edge")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0xfff7);
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 8;
                }
            }
            else if (this.NodeParams["GPIO_3_Pin_multiplexing"] == "OUTPUT")
            {
                // As an output the pin sets its output-enable bit and drives GPIODAT bit 3 high
                // only for "High". The input-enable bit is not touched in this branch.
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 8;
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xfffe);
                if (this.NodeParams["GPIO_3_Pin_Value"] == "High")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 8;
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0xfff7);
                }
            }
            else
            {
                // Any GPIO 3 mode other than DISABLE, INPUT or OUTPUT sets I2SCFG bit 0 and leaves
                // the pin I/O bits unchanged.
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 1;
            }

            // The same scheme as GPIO 3, using bit 4 (value 16, clear mask 0xffef) of the pin
            // fields and I2SCFG bit 1 (clear mask 0xfffd) for the non-GPIO choice.
            if (this.NodeParams["GPIO_4_Pin_multiplexing"] == "DISABLE")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0xffef);
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0xffef);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xfffd);
            }
            else if (this.NodeParams["GPIO_4_Pin_multiplexing"] == "INPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 16;
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0xffef);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xfffd);
                if (this.NodeParams["GPIO_4_Pin_Interrupt"] == "Interrupt Enable")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 16;
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0xffef);
                }
                if (this.NodeParams["GPIO_4_Pin_Polarity"] == "Rising Edge")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0xffef);
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 16;
                }
            }
            else if (this.NodeParams["GPIO_4_Pin_multiplexing"] == "OUTPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 16;
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xfffd);
                if (this.NodeParams["GPIO_4_Pin_Value"] == "High")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 16;
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0xffef);
                }
            }
            else
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 2;
            }

            // GPIO 5 uses bit 5 (value 32, mask 0xffdf) of the pin fields. It has two alternative
            // functions: "DRX0" sets I2SCFG bit 4, and any other unmatched text sets PDMCTL bit 0.
            // Each GPIO branch clears both of these, so only one alternative bit can end up set
            // for this pin.
            if (this.NodeParams["GPIO_5_Pin_multiplexing"] == "DISABLE")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0xffdf);
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0xffdf);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xffef);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0xfffe);
            }
            else if (this.NodeParams["GPIO_5_Pin_multiplexing"] == "INPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 32;
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0xffdf);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xffef);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0xfffe);
                if (this.NodeParams["GPIO_5_Pin_Interrupt"] == "Interrupt Enable")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 32;
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0xffdf);
                }
                if (this.NodeParams["GPIO_5_Pin_Polarity"] == "Rising Edge")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0xffdf);
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 32;
                }
            }
            else if (this.NodeParams["GPIO_5_Pin_multiplexing"] == "OUTPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 32;
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xffef);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0xfffe);
                if (this.NodeParams["GPIO_5_Pin_Value"] == "High")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 32;
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0xffdf);
                }
            }
            else if (this.NodeParams["GPIO_5_Pin_multiplexing"] == "DRX0")
            {
                // DRX0 clears PDMCTL bit 0 so that the two alternative functions of this pin are
                // never set together.
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 16;
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0xfffe);
            }
            else
            {
                // This bit can be replaced later when PDMCTL is assigned whole for the matching
                // part number.
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 1;
            }
            // GPIO 6 follows GPIO 5, with bit 6 (value 64, mask 0xffbf) in the pin fields. "DRX1"
            // sets I2SCFG bit 5, and any other unmatched text sets PDMCTL bit 2 (mask 0xfffb).
            if (this.NodeParams["GPIO_6_Pin_multiplexing"] == "DISABLE")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0xffbf);
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0xffbf);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xffdf);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0xfffb);
            }
            else if (this.NodeParams["GPIO_6_Pin_multiplexing"] == "INPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 64;
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0xffbf);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xffdf);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0xfffb);
                if (this.NodeParams["GPIO_6_Pin_Interrupt"] == "Interrupt Enable")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 64;
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0xffbf);
                }

                if (this.NodeParams["GPIO_6_Pin_Polarity"] == "Rising Edge")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0xffbf);
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 64;
                }
            }
            else if (this.NodeParams["GPIO_6_Pin_multiplexing"] == "OUTPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 64;
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0xffdf);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0xfffb);
                if (this.NodeParams["GPIO_6_Pin_Value"] == "High")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 64;
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0xffbf);
                }
            }
            else if (this.NodeParams["GPIO_6_Pin_multiplexing"] == "DRX1") {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 32;
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0xfffb);
            }
            else
            {
                // As with GPIO 5, this PDMCTL bit lasts only if the part-number check near the end
                // does not replace the whole field.
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 4;
            }
            // Drive strength is bit 0 of PINCFG: set only for "High", otherwise cleared.
            if (this.NodeParams["Digital_Pin_Drive_Strength"] == "High")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_PINCFG |= 1;
            }
            else
            {
                Node.oProperties.nPINIORegister.nREG_A2B_PINCFG = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0xfffe);
            }
            // INTMSK0 takes the seven error settings on bits 0 to 6, in the order the blocks
            // appear. Only the exact text "Report" sets a bit; any other value clears it. If all
            // seven are "Report" and bit 7 starts clear, INTMSK0 ends at 127.
            if (this.NodeParams["Header_count_error"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 1;
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0xfffe);
            }
            if (this.NodeParams["Data_decoding_error"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 2;
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0xfffd);
            }
            if (this.NodeParams["Data_CRC_error"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 4;
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0xfffb);
            }
            if (this.NodeParams["Data_parity_error"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 8;
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0xfff7);
            }
            if (this.NodeParams["Data_bus_power_error"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 16;
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0xffef);
            }
            if (this.NodeParams["Bit_error_count_overflow_error"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 32;
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0xffdf);
            }
            if (this.NodeParams["SRF_miss_error"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 64;
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0xffbf);
            }

            // INTMSK1 uses the GPIO number as the bit index, so GPIO 3 to 6 map to values 8, 16,
            // 32 and 64, the same bits as in the pin fields above.
            if (this.NodeParams["GPIO_3_Interrupt"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 8;
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0xfff7);
            }
            if (this.NodeParams["GPIO_4_Interrupt"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 16;
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0xffef);
            }
            if (this.NodeParams["GPIO_5_Interrupt"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 32;
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0xffdf);
            }
            if (this.NodeParams["GPIO_6_Interrupt"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 64;
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0xffbf);
            }
            // INTMSK2 takes four settings that are not in bit order here: discovery completion on
            // bit 0, I2C failure on bit 1, interrupt frame error on bit 2 and slave interrupt
            // request on bit 3.
            if (this.NodeParams["I2C_failure_error"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= 2;
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0xfffd);
            }
            if (this.NodeParams["Discovery_completion"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= 1;
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0xfffe);
            }
            if (this.NodeParams["Interrupt_frame_error"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= 4;
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0xfffb);
            }
            if (this.NodeParams["Slave_Interrupt_Request"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= 8;
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0xfff7);
            }

            // From here each register is assigned whole from a decimal parameter, replacing any
            // bits set earlier in the same field.
            Node.oProperties.nCTLRegister.nREG_A2B_SWCTL = ushort.Parse(this.NodeParams["SWCTL_Register"]);
            // Only for the part whose enum name is "RALDAREN_A2B_AD2410", PDMCTL is replaced
            // whole. This discards the bits 0 and 2 written by the GPIO 5 and 6 sections, so this
            // line must stay after them to take effect. For every other part those bits remain.
            if (part_num == "RALDAREN_A2B_AD2410")
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = ushort.Parse(this.NodeParams["PDMCTL_Register"]);
            // The test-mode, bit-error-count, error-management, I2S-test, error-generation and
            // raise fields are assigned whole. Each needs its parameter to parse as a ushort, so a
            // missing or non-numeric entry stops the method at that line.
            Node.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = ushort.Parse(this.NodeParams["TESTMODE_Register"]);
            Node.oProperties.nINTRegister.nREG_A2B_BECCTL = ushort.Parse(this.NodeParams["BECCTL_Register"]);
            Node.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT = ushort.Parse(this.NodeParams["ERRMGMT_Register"]);
            Node.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST = ushort.Parse(this.NodeParams["I2STEST_Register"]);
            Node.oProperties.nINTRegister.nREG_A2B_GENERR = ushort.Parse(this.NodeParams["GENERR_Register"]);
            Node.oProperties.nINTRegister.nREG_A2B_RAISE = ushort.Parse(this.NodeParams["RAISE_Register"]);
        }
    }
}
