/*
 * Turns a slave node's text settings from NodeParams into numeric register fields on a new
 * properties object for the node. The one override rebuilds Node.oProperties and fills it in a
 * fixed order: identity, then I2S and codec clock settings for some parts, then slot counts, I2C,
 * GPIO pin multiplexing, pin drive, PDM, interrupt masks and whole-register values, and last one
 * record per attached peripheral. I2SCFG, PDMCTL and CLKCFG are each written by more than one
 * group, but each group writes different bits, so later groups keep the bits set by earlier ones.
 * Part-number checks skip settings a part does not take, and text that matches no listed choice
 * takes the last branch of its chain.
 */
using System;
using A2BConfigUtils.Model;

namespace A2BConfigUtils
{
    /// <summary>
    /// Slave node type whose only behaviour beyond A2bSlave is the mapping from NodeParams strings
    /// to register fields in _updateNode.
    /// </summary>
    public class AD241xSlave : A2bSlave
    {
        /// <summary>
        /// Passes the model straight to the base constructor and adds nothing of its own.
        /// </summary>
        public AD241xSlave(Node model) : base(model) { }

        /// <summary>
        /// Every choice is matched by exact, case-sensitive string equality, so "enabled" or "high"
        /// takes the else branch of its test. Numeric text goes through UInt16.Parse, which throws
        /// FormatException on non-integer text such as "0x10" and OverflowException outside
        /// 0..65535 (for example "-1" or "70000"). Because oProperties has already been replaced by
        /// then, a throw leaves the node holding a partly filled object.
        /// </summary>
        protected override void _updateNode()
        {
            // A new object is built on each call, so bits set by an earlier call do not carry
            // over. Every |= and &= below works on this object's initial values and on what
            // earlier steps of this method wrote.
            Node.oProperties = new A2B.NodeProperties.RALDAREN_A2B_NODE_PROPERTIES();
            // The part checks below compare the enum's name as text, so ePartNum must render as a
            // name such as "RALDAREN_A2B_AD2410" for a check to match.
            string PartNumber = Node.ePartNum.ToString();
            // The four identity fields are read for every part and assigned whole. Each must be
            // plain decimal text in 0..65535.
            Node.oProperties.nIDRegister.nREG_A2B_VENDOR = UInt16.Parse(NodeParams["Vendor"]);
            Node.oProperties.nIDRegister.nREG_A2B_VERSION = UInt16.Parse(NodeParams["Version"]);
            Node.oProperties.nIDRegister.nREG_A2B_PRODUCT = UInt16.Parse(NodeParams["Product"]);
            Node.oProperties.nIDRegister.nREG_A2B_CAPABILITY = UInt16.Parse(NodeParams["Capability"]);
            // Configure I2S register
            if (PartNumber == "RALDAREN_A2B_AD2410" || PartNumber == "RALDAREN_A2B_AD2403")
            {
                // The TDM mode is a 3-bit code in the low bits of I2SGCFG: TDM2 gives 0, TDM4 1,
                // TDM8 2, TDM12 3, TDM16 4, TDM20 5, TDM24 6, and any other text 7. The code is
                // ORed in, so the field holds exactly that code only when those bits start clear.
                // TDM2's OR with 0x00 leaves them as they are.
                if (NodeParams["TDM_mode"] == "TDM2")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x00;
                }
                else if (NodeParams["TDM_mode"] == "TDM4")
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x01;
                }
                else if (NodeParams["TDM_mode"] == "TDM8")
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x02;
                }
                else if (NodeParams["TDM_mode"] == "TDM12")
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x3;
                }
                else if (NodeParams["TDM_mode"] == "TDM16")
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x04;
                }
                else if (NodeParams["TDM_mode"] == "TDM20")
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x05;
                }
                else if (NodeParams["TDM_mode"] == "TDM24")
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x06;
                }
                else
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x07;
                }
                // The rate choice ORs a code into I2SRATE. "SFF x 1" leaves the bits unchanged,
                // "SFF x 2" adds 0x05, and any other text adds 0x06.
                if (NodeParams["I2S_sampling_rate"] == "SFF x 1")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x00;
                }
                else if(NodeParams["I2S_sampling_rate"] == "SFF x 2")
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x05;
                }
                else
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x06;
                }
                // "16-bit" sets I2SGCFG bit 4 (0x10), and any other size leaves that bit as it
                // was. Example from a zero register: TDM8, 16-bit, Pulse, Rising Edge and early
                // frame sync Enabled give 0x02 | 0x10 | 0x40 = 0x52.
                if (NodeParams["TDM_channel_size"] == "16-bit")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x10;
                }
                else
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x00;
                }

                // Sync mode, sync polarity and early frame sync each own one I2SGCFG bit (0x20,
                // 0x80 and 0x40). Each bit is explicitly cleared or set, so these three end up
                // defined whatever the new object held.
                if (NodeParams["Sync_Mode"] == "Pulse")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((ushort)~0x20);
                }
                else
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x20;
                }

                if (NodeParams["Sync_polarity"] == "Rising Edge")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((ushort)~0x80);
                }
                else
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x80;
                }

                if (NodeParams["Early_frame_sync_status"] == "Enabled")
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x40;
                }
                else
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((ushort)~0x40);
                }

                // The offset is ORed in rather than assigned. The field therefore ends up as the
                // parsed number combined with any bits the new object already had.
                Node.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET |= UInt16.Parse(NodeParams["Sync_Offset_with_Super_frame"]);


                // The transmit and receive clock polarities and the two interleave flags use
                // I2SCFG bits 0x08, 0x80, 0x04 and 0x40. The GPIO3 to GPIO6 branches further down
                // use bits 0x01, 0x02, 0x10 and 0x20 of the same register, so neither group
                // overwrites the other.
                if (NodeParams["Transmit_Bit_clock_polarity"] == "Rising Edge")
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~0x08);

                }
                else
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x08;
                }
                if (NodeParams["Receive_Bit_clock_polarity"] == "Rising Edge")
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~0x80);

                }
                else
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x80;
                }
                if (NodeParams["TX_interleave_slots"] == "Enabled")
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x04;
                }
                else
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~0x04);
                }
                if (NodeParams["RX_interleave_slots"] == "Enabled")
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x40;
                }
                else
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((ushort)~0x40);
                }

                // Reduce retransmit owns I2SRATE bit 0x40, which lies above the rate code written
                // earlier, so the two settings combine without interfering.
                if (NodeParams["Reduce_Retransmit"] == "Enabled")
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x40;
                }
                else
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE &= unchecked((ushort)~0x40);
                }
                // Only the exact text "12.288 MHz" leaves CLKCFG bit 1 untouched, and every other
                // rate sets 0x02. The GPIO2 branch later writes bit 0 of the same register, and
                // its INPUT branch clears bit 2.
                if (NodeParams["Codec_clock_rate"] == "12.288 MHz")
                {

                    Node.oProperties.nPINIORegister.nREG_A2B_CLKCFG |= 0x00;
                }
                else
                {

                    Node.oProperties.nPINIORegister.nREG_A2B_CLKCFG |= 0x02;
                }
            }

            // configure control register
            Node.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = UInt16.Parse(NodeParams["Response_cycles"]);
            // Pass-up and pass-down slot counts are read only for AD2410 and AD2402. For other
            // parts these keys are never looked up, and the fields keep the new object's initial
            // values.
            if (PartNumber == "RALDAREN_A2B_AD2410" || PartNumber == "RALDAREN_A2B_AD2402")
            {
                Node.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = UInt16.Parse(NodeParams["Pass_Up_Slots"]);

                Node.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = UInt16.Parse(NodeParams["Pass_Down_Slots"]);

            }

            // Configure I2C register
            if (NodeParams["I2C_Interface_Frequency"] == "100 kHz")
            {

                // Exactly "100 kHz" clears I2CCFG bit 0, and any other text sets it. This bit and
                // the super frame rate bit below are written for every part, outside the I2S part
                // check.
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG &= unchecked((ushort)~0x01);
            }
            else
            {

                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG |= 0x01;
            }

            if (NodeParams["Super_Frame_Rate"] == "48.0 kHz")
            {

                // Exactly "48.0 kHz" clears I2CCFG bit 2 (0x04), and any other text sets it.
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG &= unchecked((ushort)~0x04);
            }
            else
            {

                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG |= 0x04;
            }

            // Broadcast and local slot counts are assigned whole for every part, replacing
            // whatever the field held.
            Node.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS = UInt16.Parse(NodeParams["Broadcast_Slots"]);

            Node.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = UInt16.Parse(NodeParams["Local_Down_Slots"]);

            Node.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = UInt16.Parse(NodeParams["Local_Up_Slots"]);

            // The parse allows only AllowDecimalPoint, so the text may hold digits and the current
            // culture's decimal separator but no sign, spaces, exponent or group separator. With
            // '.' as the separator, "12.5" gives 12.5, while "-3" or " 4" throws FormatException.
            Node.nAsideCableLen = float.Parse(NodeParams["A_Side_CableLen"], System.Globalization.NumberStyles.AllowDecimalPoint);

            // configure for GPIO0 register
            if (NodeParams["GPIO_0_Pin_multiplexing"] == "DISABLE")
            {
                // GPIO n uses bit 1<<n in GPIOIEN, GPIOOEN, PINTEN, PINTINV and GPIODAT, so GPIO0
                // is bit 0x01. DISABLE clears both the input and output enables and leaves the
                // interrupt and data bits as they were.
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)~0x01);
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x01);
            }
            else if (NodeParams["GPIO_0_Pin_multiplexing"] == "INPUT")
            {
                // INPUT sets the input enable, clears the output enable, then sets the pin's
                // interrupt enable and its inversion bit. For the inversion bit, "Rising Edge"
                // clears PINTINV and any other text sets it.
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x01;
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x01);

                if (NodeParams["GPIO_0_Pin_Interrupt"] == "Interrupt Enable")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x01;
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)~0x01);
                }

                if (NodeParams["GPIO_0_Pin_Polarity"] == "Rising Edge")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)~0x01);
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x01;
                }
            }
            else
            {
                // Any multiplexing text other than DISABLE or INPUT is handled as output. The
                // output enable is set, and GPIODAT carries the level: "High" sets the bit and any
                // other text clears it. GPIOIEN, PINTEN and PINTINV are not touched in this
                // branch.
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x01;

                if (NodeParams["GPIO_0_Pin_Value"] == "High")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x01;

                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)~0x01);
                }
            }


            // configure for GPIO1 register
            if (NodeParams["GPIO_1_Pin_multiplexing"] == "DISABLE")
            {
                // GPIO1 follows the same three-way pattern as GPIO0, on bit 0x02.
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)~0x02);
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x02);
            }
            else if (NodeParams["GPIO_1_Pin_multiplexing"] == "INPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x02;
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x02);

                if (NodeParams["GPIO_1_Pin_Interrupt"] == "Interrupt Enable")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x02;
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)~0x02);
                }

                if (NodeParams["GPIO_1_Pin_Polarity"] == "Rising Edge")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)~0x02);
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x02;
                }
            }
            else
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x02;

                if (NodeParams["GPIO_1_Pin_Value"] == "High")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x02;

                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)~0x02);
                }
            }

            // configure for GPIO2 register
            if (NodeParams["GPIO_2_Pin_multiplexing"] == "DISABLE")
            {
                // GPIO2 (bit 0x04) has a fourth choice. DISABLE, INPUT and OUTPUT each clear
                // CLKCFG bit 0. Any other text sets CLKCFG bit 0 and writes none of the GPIO
                // enable or data bits.
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)~0x04);
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x04);
                Node.oProperties.nPINIORegister.nREG_A2B_CLKCFG &= unchecked((UInt16)~0x01);
            }
            else if (NodeParams["GPIO_2_Pin_multiplexing"] == "INPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x04;
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x04);
                Node.oProperties.nPINIORegister.nREG_A2B_CLKCFG &= unchecked((UInt16)~0x01);

                if (NodeParams["GPIO_2_Pin_Interrupt"] == "Interrupt Enable")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x04;
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_CLKCFG &= unchecked((UInt16)~0x04);
                }

                if (NodeParams["GPIO_2_Pin_Polarity"] == "Rising Edge")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)~0x04);
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x04;
                }
            }
            else if (NodeParams["GPIO_2_Pin_multiplexing"] == "OUTPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x04;
                Node.oProperties.nPINIORegister.nREG_A2B_CLKCFG &= unchecked((UInt16)~0x01);

                if (NodeParams["GPIO_2_Pin_Value"] == "High")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x04;

                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)~0x04);
                }
            }
            else
            {
                Node.oProperties.nPINIORegister.nREG_A2B_CLKCFG |= 0x01;
            }

            // configure for GPIO3 register
            if (NodeParams["GPIO_3_Pin_multiplexing"] == "DISABLE")
            {
                // GPIO3 (bit 0x08) uses GPIO2's four-way scheme, with I2SCFG bit 0 (0x01) as its
                // non-GPIO choice. The GPIO branches clear that bit, and the final else sets it.
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)~0x08);
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x08);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x01);
            }
            else if (NodeParams["GPIO_3_Pin_multiplexing"] == "INPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x08;
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x08);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x01);

                if (NodeParams["GPIO_3_Pin_Interrupt"] == "Interrupt Enable")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x08;
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)~0x08);
                }

                if (NodeParams["GPIO_3_Pin_Polarity"] == "Rising Edge")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)~0x08);
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x08;
                }
            }
            else if (NodeParams["GPIO_3_Pin_multiplexing"] == "OUTPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x08;
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x01);

                if (NodeParams["GPIO_3_Pin_Value"] == "High")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x08;

                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)~0x08);
                }
            }
            else
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x01;
            }


            // configure for GPIO4 register
            if (NodeParams["GPIO_4_Pin_multiplexing"] == "DISABLE")
            {
                // GPIO4 (bit 0x10) repeats the same scheme, with I2SCFG bit 1 (0x02) as its
                // non-GPIO bit.
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)~0x10);
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x10);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x02);
            }
            else if (NodeParams["GPIO_4_Pin_multiplexing"] == "INPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x10;
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x10);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x02);


                if (NodeParams["GPIO_4_Pin_Interrupt"] == "Interrupt Enable")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x10;
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)~0x10);
                }

                if (NodeParams["GPIO_4_Pin_Polarity"] == "Rising Edge")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)~0x10);
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x10;
                }
            }
            else if (NodeParams["GPIO_4_Pin_multiplexing"] == "OUTPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x10;
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x02);

                if (NodeParams["GPIO_4_Pin_Value"] == "High")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x10;

                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)~0x10);
                }
            }
            else
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x02;
            }



            // configure for GPIO5 register
            if (NodeParams["GPIO_5_Pin_multiplexing"] == "DISABLE")
            {
                // GPIO5 (bit 0x20) has two non-GPIO choices, each with its own bit: "DRX0" sets
                // I2SCFG 0x10, and any other unmatched text sets PDMCTL bit 0. The DISABLE, INPUT
                // and OUTPUT branches clear both of those bits.
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)~0x20);
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x20);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x10);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)~0x01);
            }
            else if (NodeParams["GPIO_5_Pin_multiplexing"] == "INPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x20;
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x20);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x10);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)~0x01);

                if (NodeParams["GPIO_5_Pin_Interrupt"] == "Interrupt Enable")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x20;
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)~0x20);
                }

                if (NodeParams["GPIO_5_Pin_Polarity"] == "Rising Edge")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)~0x20);
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x20;
                }
            }
            else if (NodeParams["GPIO_5_Pin_multiplexing"] == "OUTPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x20;
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x10);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)~0x01);


                if (NodeParams["GPIO_5_Pin_Value"] == "High")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x20;

                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)~0x20);
                }
            }
            else if (NodeParams["GPIO_5_Pin_multiplexing"] == "DRX0")
            {
                // DRX0 clears PDMCTL bit 0 but leaves the GPIO enable, interrupt and data bits for
                // this pin as they were.
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x10;
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)~0x01);
            }
            else
            {
                // PDMCTL bit 0 set here survives the PDM block below, which writes only bits 0x02,
                // 0x08, 0x10 and the 0x20 to 0xC0 field. For AD2403 that block is skipped
                // entirely.
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x01;
            }

            // configure for GPIO6 register
            if (NodeParams["GPIO_6_Pin_multiplexing"] == "DISABLE")
            {
                // GPIO6 mirrors GPIO5 on bit 0x40. "DRX1" sets I2SCFG 0x20, and the unmatched
                // fallback sets PDMCTL bit 2 (0x04).
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)~0x40);
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x40);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x20);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)~0x04);
            }
            else if (NodeParams["GPIO_6_Pin_multiplexing"] == "INPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x40;
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x40);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x20);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)~0x04);

                if (NodeParams["GPIO_6_Pin_Interrupt"] == "Interrupt Enable")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x40;
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)~0x40);
                }

                if (NodeParams["GPIO_6_Pin_Polarity"] == "Rising Edge")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)~0x40);
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x40;
                }
            }
            else if (NodeParams["GPIO_6_Pin_multiplexing"] == "OUTPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x40;
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x20);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)~0x04);


                if (NodeParams["GPIO_6_Pin_Value"] == "High")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x40;

                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)~0x40);
                }
            }
            else if (NodeParams["GPIO_6_Pin_multiplexing"] == "DRX1")
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x20;
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)~0x04);
            }
            else
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x04;
            }

            // configure for PINCFG register
            if (NodeParams["Digital_Pin_Drive_Strength"] == "High")
            {

                // Only the exact text "High" sets PINCFG bit 0, and any other text clears it.
                Node.oProperties.nPINIORegister.nREG_A2B_PINCFG |= 0x01;
            }
            else
            {

                Node.oProperties.nPINIORegister.nREG_A2B_PINCFG &= unchecked((UInt16)~0x01);
            }

            // configure for PDMCTL register
            if (PartNumber != "RALDAREN_A2B_AD2403")
            {
                // The PDM settings are skipped for AD2403, so that part's PDMCTL keeps only what
                // the GPIO5 and GPIO6 branches wrote. "1-Slot" leaves bit 1 (PDM0) or bit 3 (PDM1)
                // as it was, and any other count sets it.
                if (NodeParams["Number_of_PDM0_slots"] == "1-Slot")
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x00;
                }
                else
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x02;
                }

                if (NodeParams["Number_of_PDM1_slots"] == "1-Slot")
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x00;
                }
                else
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x08;
                }
                // The high-pass enable owns PDMCTL bit 4 (0x10) and is explicitly set or cleared.
                if (NodeParams["Use_High_Pass_Filter"] == "Enabled")
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x10;
                }
                else
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)~0x10);
                }
                // The cut-off is a 3-bit code in bits 5 to 7: 59.9 Hz gives 0, 29.8 Hz 1 (0x20),
                // 14.9 Hz 2 (0x40), 7.46 Hz 3 (0x60), 3.73 Hz 4 (0x80), 1.86 Hz 5 (0xA0), and any
                // other text 6 (0xC0). It is ORed in, so "7.46 Hz" on a clear field gives 0x60,
                // which is binary 011 shifted left by five.
                if (NodeParams["High_Pass_Filter_Cut_Off"] == "59.9 Hz")
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x00;
                }
                else if (NodeParams["High_Pass_Filter_Cut_Off"] == "29.8 Hz")
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x20;
                }
                else if (NodeParams["High_Pass_Filter_Cut_Off"] == "14.9 Hz")
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x40;
                }
                else if (NodeParams["High_Pass_Filter_Cut_Off"] == "7.46 Hz")
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x60;
                }
                else if (NodeParams["High_Pass_Filter_Cut_Off"] == "3.73 Hz")
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x80;
                }
                else if (NodeParams["High_Pass_Filter_Cut_Off"] == "1.86 Hz")
                {

                    Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0xA0;
                }
                else {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0xC0;
                }
            }


            //Configure INTMSK0 register 
            {
                // Each of the seven error flags owns one INTMSK0 bit, from 0x01 up to 0x40. A bit
                // is set for exactly "Report" and cleared otherwise, so NodeParams fully decides
                // bits 0 to 6. Reporting only Data_CRC_error and SRF_miss_error gives 0x44 in
                // those bits.
                if (NodeParams["Header_count_error"] == "Report")
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x01;
                }
                else
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)~0x01);
                }
                if (NodeParams["Data_decoding_error"] == "Report")
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x02;
                }
                else
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)~0x02);
                }
                if (NodeParams["Data_CRC_error"] == "Report")
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x04;
                }
                else
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)~0x04);
                }
                if (NodeParams["Data_parity_error"] == "Report")
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x08;
                }
                else
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)~0x08);
                }
                if (NodeParams["Data_bus_power_error"] == "Report")
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x10;
                }
                else
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)~0x10);
                }
                if (NodeParams["Bit_error_count_overflow_error"] == "Report")
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x20;
                }
                else
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)~0x20);
                }
                if (NodeParams["SRF_miss_error"] == "Report")
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x40;
                }
                else
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)~0x40);
                }
            }

            //Configure INTMSK1 register
            {
                // GPIO_n_Interrupt maps to INTMSK1 bit 1<<n. This is read for every pin whatever
                // its multiplexing choice, and it is kept apart from the per-pin PINTEN bits set
                // in the GPIO section.
                if (NodeParams["GPIO_0_Interrupt"] == "Report")
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x01;
                }
                else
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)~0x01);
                }
                if (NodeParams["GPIO_1_Interrupt"] == "Report")
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x02;
                }
                else
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)~0x02);
                }
                if (NodeParams["GPIO_2_Interrupt"] == "Report")
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x04;
                }
                else
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)~0x04);
                }
                if (NodeParams["GPIO_3_Interrupt"] == "Report")
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x08;
                }
                else
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)~0x08);
                }
                if (NodeParams["GPIO_4_Interrupt"] == "Report")
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x10;
                }
                else
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)~0x10);
                }
                if (NodeParams["GPIO_5_Interrupt"] == "Report")
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x20;
                }
                else
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)~0x20);
                }
                if (NodeParams["GPIO_6_Interrupt"] == "Report")
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x40;
                }
                else
                {

                    Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)~0x40);
                }
            }
            // SWCTL is read only for AD2410 and AD2402, the same parts that take pass-up and
            // pass-down slots.
            if (PartNumber == "RALDAREN_A2B_AD2410" || PartNumber == "RALDAREN_A2B_AD2402")
            {
                // SWCTL and the register values after it are assigned rather than ORed, so each
                // parsed number replaces its field outright.
                Node.oProperties.nCTLRegister.nREG_A2B_SWCTL = UInt16.Parse(NodeParams["SWCTL_Register"]);

            }
            // TESTMODE, BECCTL, ERRMGMT and PLLCTL are read for every part, each from plain
            // decimal text in 0..65535.
            Node.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = UInt16.Parse(NodeParams["TESTMODE_Register"]);

            Node.oProperties.nINTRegister.nREG_A2B_BECCTL = UInt16.Parse(NodeParams["BECCTL_Register"]);


            Node.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT = UInt16.Parse(NodeParams["ERRMGMT_Register"]);


            Node.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = UInt16.Parse(NodeParams["PLLCTL_Register"]);

            if (PartNumber == "RALDAREN_A2B_AD2410" || PartNumber == "RALDAREN_A2B_AD2403")
            {
                // I2STEST is read only for AD2410 and AD2403, the parts that get the I2S block at
                // the top.
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST = UInt16.Parse(NodeParams["I2STEST_Register"]);

            }

            // GENERR and RAISE are read for every part and assigned whole.
            Node.oProperties.nINTRegister.nREG_A2B_GENERR = UInt16.Parse(NodeParams["GENERR_Register"]);

            Node.oProperties.nINTRegister.nREG_A2B_RAISE = UInt16.Parse(NodeParams["RAISE_Register"]);

            // The count comes from _peripherals, and the loop then reads one set of P{i}_ keys
            // from NodeParams for each index from 0 to count minus one. nConnectedTo must accept
            // every such index.
            Node.nConnectedToCount = (ushort)_peripherals.Count;

            for (int i = 0; i < this.Node.nConnectedToCount; i++)
            {
                {
                    // Configure I2C settings
                    {
                        // Keys are built from the loop index, so peripheral 0 reads
                        // "P0_I2C_interface_status", "P0_I2C_Address" and so on. The in-use flag
                        // is stored as a byte, and it is 1 only for exactly "True".
                        if (NodeParams[$"P{i}_I2C_interface_status"] == "True")
                        {

                            Node.nConnectedTo[i].bI2CInterfaceInUse = 1;
                        }
                        else
                        {

                            Node.nConnectedTo[i].bI2CInterfaceInUse = 0;
                        }
                        // The address is parsed as decimal, so an address written as "0x50" throws
                        // FormatException.
                        Node.nConnectedTo[i].nI2CAddress = UInt16.Parse(NodeParams[$"P{i}_I2C_Address"]);

                        // Device type text maps onto the enum. Any text that matches none of the
                        // five names, including an empty string, falls to A2B_GENERIC_I2C_DEVICE.
                        if (NodeParams[$"P{i}_Device_Type"] == "Source")
                        {

                            Node.nConnectedTo[i].eDeviceType = A2B.NodeProperties.RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE;
                        }
                        else if (NodeParams[$"P{i}_Device_Type"] == "Sink")
                        {

                            Node.nConnectedTo[i].eDeviceType = A2B.NodeProperties.RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SINK;
                        }
                        else if (NodeParams[$"P{i}_Device_Type"] == "Unknown")
                        {

                            Node.nConnectedTo[i].eDeviceType = A2B.NodeProperties.RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_UNKNOWN;
                        }
                        else if (NodeParams[$"P{i}_Device_Type"] == "SourceAndSink")
                        {

                            Node.nConnectedTo[i].eDeviceType = A2B.NodeProperties.RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE_SINK;
                        }
                        else if (NodeParams[$"P{i}_Device_Type"] == "AudioHost")
                        {

                            Node.nConnectedTo[i].eDeviceType = A2B.NodeProperties.RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_HOST;
                        }
                        else
                        {

                            Node.nConnectedTo[i].eDeviceType = A2B.NodeProperties.RALDAREN_A2B_DEVICE_TYPE.A2B_GENERIC_I2C_DEVICE;
                        }
                        // Each pin-use flag is stored as byte 1 only for exactly "True", and as 0
                        // for any other text.
                        Node.nConnectedTo[i].bTx0PinInUse = NodeParams[$"P{i}_Tx0_Pin_Use"] == "True" ? (byte)1 : (byte)0;

                        Node.nConnectedTo[i].bRx0PinInUse = NodeParams[$"P{i}_Rx0_Pin_Use"] == "True" ? (byte)1 : (byte)0;

                        Node.nConnectedTo[i].bTx1PinInUse = NodeParams[$"P{i}_Tx1_Pin_Use"] == "True" ? (byte)1 : (byte)0;

                        Node.nConnectedTo[i].bRx1PinInUse = NodeParams[$"P{i}_Rx1_Pin_Use"] == "True" ? (byte)1 : (byte)0;

                        // Channel counts are parsed as decimal 0..65535 for all four pins, whether
                        // or not the matching pin-use flag is set.
                        Node.nConnectedTo[i].nNumLocalTx0Chnls = UInt16.Parse(NodeParams[$"P{i}_No_of_Tx0_Channels"]);

                        Node.nConnectedTo[i].nNumLocalRx0Chnls = UInt16.Parse(NodeParams[$"P{i}_No_of_Rx0_Channels"]);

                        Node.nConnectedTo[i].nNumLocalTx1Chnls = UInt16.Parse(NodeParams[$"P{i}_No_of_Tx1_Channels"]);

                        Node.nConnectedTo[i].nNumLocalRx1Chnls = UInt16.Parse(NodeParams[$"P{i}_No_of_Rx1_Channels"]);

                        // The flag is true only for exactly "True".
                        Node.nConnectedTo[i].bProgDuringDiscovery = NodeParams[$"P{i}_Enable_Program_During_Discovery"] == "True" ? true : false;

                        // The path is emptied only when the flag text is exactly "False". For any
                        // other text, the P{i}_Config_XML_File entry is read and stored, so that
                        // key has to be present whenever the flag is not "False".
                        Node.nConnectedTo[i].sProgrammingFile = NodeParams[$"P{i}_Enable_Program_During_Discovery"] == "False" ? "" : NodeParams[$"P{i}_Config_XML_File"];
                    }
                }
            }
        }
    }
}
