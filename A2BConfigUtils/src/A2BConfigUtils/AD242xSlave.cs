/*
 * Builds a sub-node's register image from a flat set of string settings. Each value is looked up
 * by key in NodeParams, compared with fixed option strings or parsed as a number, and folded into
 * bit fields of Node. The single override runs one fixed sequence: identity and custom node ID,
 * programming-owner flags, I2S, slot and control registers, pin I/O and pin multiplexing, PDM,
 * interrupt masks, GPIO-over-distance masks, clock outputs, raw register values, and finally the
 * attached peripherals. Several registers (I2SCFG, PDMCTL, CLK1CFG, CLK2CFG) are written by more
 * than one section, so each later section builds on bits an earlier one left, and reordering
 * sections changes the result. A parse that throws ends the method partway, leaving Node partly
 * filled.
 */
using A2B;
using A2B.NodeProperties;
using System;

namespace A2BConfigUtils
{
    /// <summary>
    /// Adds no fields of its own. All of its device-specific behaviour sits in the one override,
    /// which reads settings from NodeParams and the _peripherals list and writes them into Node and
    /// its sub-records.
    /// </summary>
    public class AD242xSlave : A2bSlave
    {
        /// <summary>
        /// Construction adds nothing beyond handing the model to the base constructor, so this
        /// class has no setup of its own to keep in step with the override.
        /// </summary>
        public AD242xSlave(A2BConfigUtils.Model.Node model) : base(model)
        {
        }

        /// <summary>
        /// Fills Node in a single pass and returns nothing. Settings are matched by exact key with
        /// ordinal, case-sensitive string equality, so keys and option texts must be spelled and
        /// cased exactly as written here. Integers go through Parse or Convert with default styles,
        /// which means decimal digits only. A FormatException or OverflowException leaves every
        /// field set before the failing line already changed and every later field untouched.
        /// </summary>
        protected override void _updateNode()
        {
            bool returnVal = true;

            // A new properties object is made on every call, so the bit fields below that are only
            // ORed start from that object's initial values rather than from a previous call.
            // oCustomNodeID, oSlvPrgRegSettings and nConnectedTo are not replaced; they are
            // overwritten field by field.
            Node.oProperties = new RALDAREN_A2B_NODE_PROPERTIES();

            // The enum name text of ePartNum drives every device gate below. A part whose name
            // matches none of the tested strings skips the I2S block, the upstream slot masks,
            // PDMCTL2, SWCTL, I2STEST and the tuning registers, but it still gets every ungated
            // section, including the PDM block.
            String Device_Type = Node.ePartNum.ToString();

            /* Adding the id Registers , it will remain same in all the slave devices */
            Node.oProperties.nIDRegister.nREG_A2B_VENDOR  = ushort.Parse(NodeParams["Vendor"]);
            // Each identity value must be plain decimal text from 0 to 65535. ushort.Parse rejects
            // hex such as "0x10" with FormatException and throws OverflowException above 65535,
            // ending the method before the custom node ID is written.
            Node.oProperties.nIDRegister.nREG_A2B_VERSION = ushort.Parse(NodeParams["Version"]);
            Node.oProperties.nIDRegister.nREG_A2B_PRODUCT = ushort.Parse(NodeParams["Product"]);
            
            Node.oProperties.nIDRegister.nREG_A2B_CAPABILITY = ushort.Parse(NodeParams["Capability"]);
            // The text goes through a helper on AD2410, and its result is turned into the flag by
            // Convert.ToBoolean. This runs after the four identity parses, so a bad identity value
            // stops the method before this flag changes.
            Node.oCustomNodeID.bEnableNodeId = System.Convert.ToBoolean(AD2410.function_ReverseEnableDisable(NodeParams["Custom_Node_Id_Authentication"]));
            // byte.Parse limits the memory device address to decimal 0–255. A value such as "300"
            // throws OverflowException.
            Node.oCustomNodeID.nMemDevAddr = byte.Parse(NodeParams["Device_Addr"]);
            // ASCII encoding gives one byte per character and replaces any character outside ASCII
            // with '?'. For example, "Nöde" becomes four bytes with '?' in the second position.
            Node.oCustomNodeID.NodeId = System.Text.Encoding.ASCII.GetBytes(NodeParams["Node_Id"]);
            // The length is taken from the encoded byte array. For ASCII this equals the character
            // count, so "NODE1" gives 5.
            Node.oCustomNodeID.nNodeIdLen = Node.oCustomNodeID.NodeId.Length;
            Node.oCustomNodeID.nMemDevAddrWidth =int.Parse(NodeParams["Read_Mem_Addr_Width"]);
            // uint.Parse accepts decimal 0 to 4294967295. A leading minus on a nonzero value
            // throws OverflowException, and non-numeric text throws FormatException.
            Node.oCustomNodeID.nMemAddr = uint.Parse(NodeParams["Read_Mem_Addr"]);
            // Both read-source flags come from the same setting, so at most one of them becomes
            // true. Any value other than the two constants leaves both false.
            if(NodeParams["Read_Frm"] == "A2B_READ_FROM_MEM")
            {
                Node.oCustomNodeID.bReadFromMem = true;   
            }
            else
            {
                Node.oCustomNodeID.bReadFromMem = false;
            } 
            if(NodeParams["Read_Frm"] == "A2B_READ_FROM_GPIO")
            {
                Node.oCustomNodeID.bReadFromGpio = true;   
            }
            else
            {
                Node.oCustomNodeID.bReadFromGpio = false;
            }

            // Keys GPIO0_Value through GPIO7_Value fill entries 0–7 of aGpioVal through a helper
            // on AD2410. The array is not allocated here, so it must already hold at least eight
            // elements.
            for (int i = 0; i < 8; i++)        
            {
               Node.oCustomNodeID.aGpioVal[i] = AD2410.function_ReverseHighLow(NodeParams["GPIO" + i + "_Value"]);
            }

            // In each of the four pairs below, the exact text "Master" stores 0. Any other text,
            // including a misspelt or lower-case "master", stores 1.
            if(NodeParams["I2SReg_ProgrammedBy"] == "Master") 
            {
                Node.oSlvPrgRegSettings.nI2SReg = 0; // Not Programmed 
            }
            else
            {
                Node.oSlvPrgRegSettings.nI2SReg = 1;  // Programmed;
            }
            if(NodeParams["PinConfigReg_ProgrammedBy"] == "Master") 
            {
                Node.oSlvPrgRegSettings.nPinConfigReg = 0; // Not Programmed 
            }
            else
            {
                Node.oSlvPrgRegSettings.nPinConfigReg = 1;  // Programmed;
            }
            if(NodeParams["RateReg_ProgrammedBy"] == "Master") 
            {
                Node.oSlvPrgRegSettings.nRateReg = 0; // Not Programmed 
            }
            else
            {
                Node.oSlvPrgRegSettings.nRateReg = 1;  // Programmed;
            }
            if(NodeParams["GpioDReg_ProgrammedBy"] == "Master") 
            {
                Node.oSlvPrgRegSettings.nGpioDConfigReg = 0; // Not Programmed 
            }
            else
            {
                Node.oSlvPrgRegSettings.nGpioDConfigReg = 1;  // Programmed;
            }
            

            /* For configuring I2S Registers */            
            if(Device_Type == "RALDAREN_A2B_AD2425" || Device_Type == "RALDAREN_A2B_AD2423" || Device_Type == "RALDAREN_A2B_AD2428")
            {
                /* I2S Master Configuration Register Starts */
                if(NodeParams["TDM_mode"] == "TDM2")
                {
                    // Runs only for the three part strings in the gate. The low three bits of
                    // I2SGCFG carry the TDM code: TDM2→0, TDM4→1, TDM8→2, TDM12→3, TDM16→4,
                    // TDM20→5, TDM24→6, and any unmatched text →7. The codes are ORed rather than
                    // assigned, so they merge with bits the field already holds; TDM2 adds nothing
                    // at all.
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x00;                    
                }
                else if(NodeParams["TDM_mode"] == "TDM4")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x01;                    
                }
                else if(NodeParams["TDM_mode"] == "TDM8")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x02;                    
                }
                else if(NodeParams["TDM_mode"] == "TDM12")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x03;                    
                }
                else if(NodeParams["TDM_mode"] == "TDM16")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x04;                    
                }
                else if(NodeParams["TDM_mode"] == "TDM20")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x05;                    
                }
                else if(NodeParams["TDM_mode"] == "TDM24")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x06;                    
                }
                else
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x07;                    
                }

                // Bit 0x10 is set only for "16-bit". Any other size ORs zero, which leaves the bit
                // as it was instead of clearing it.
                if(NodeParams["TDM_channel_size"] == "16-bit")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (0x10);                    
                }
                else
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (0x00);                    
                }

                if(NodeParams["Sync_Mode"] == "Pulse")
                {
                    // Bit 0x20 is cleared for exactly "Pulse" and set otherwise. ~0x20 is an int,
                    // so the AND yields an int, and the ushort cast is needed to store it back.
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & (~0x20));                        
                }
                else
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (0x20);                    
                }

                if(NodeParams["Sync_polarity"] == "Rising Edge")
                {
                    // Bit 0x80 is cleared only for exactly "Rising Edge". Any other text, such as
                    // "rising edge", sets it.
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & (~0x80));                        
                }
                else
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (0x80);                    
                }

                if(NodeParams["Early_frame_sync_status"] == "Enabled")
                {
                    // Bit 0x40 is set only for exactly "Enabled". Every other value clears it.
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (0x40);                    
                }
                else
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & (~0x40));                        
                }

                if(NodeParams["Serial_Rx_on_DTx1"] == "Enabled")
                {
                    // Bit 0x08 follows the same "Enabled" rule. Worked example: TDM8, "16-bit",
                    // "Pulse", "Rising Edge" and both Enabled options off, on a field starting at
                    // zero, gives 0x02|0x10 = 0x12.
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= (0x08);                    
                }
                else
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & (~0x08));                        
                }

                // The parsed offset is ORed into SYNCOFFSET rather than assigned. From zero, "3"
                // yields 3, but any bits already set in the field stay set.
                Node.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET | ushort.Parse(NodeParams["Sync_Offset_with_Super_frame"]));
                /* I2S Master Configuration Register Ends */

                /* I2S Port Configuration Register Starts */
                if(NodeParams["Transmit_Bit_clock_polarity"] == "Rising Edge")
                {
                    // In I2SCFG, bit 0x08 is the transmit clock polarity and bit 0x80 the receive
                    // clock polarity; each is cleared only for "Rising Edge". The GPIO3–GPIO6
                    // multiplexing further down writes bits 0x01, 0x02, 0x10 and 0x20 of this same
                    // field for every part, so those bits and the ones here must stay apart.
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & (~0x08));                        
                }
                else
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (0x08);                    
                }

                if(NodeParams["Receive_Bit_clock_polarity"] == "Rising Edge")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & (~0x80));                        
                }
                else
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (0x80);                    
                }
                if(NodeParams["TX_interleave_slots"] == "Enabled")
                {
                    // Bit 0x04 is transmit interleave and bit 0x40 is receive interleave. Each is
                    // set only for exactly "Enabled".
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (0x04);                    
                }
                else
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & (~0x04));                        
                }
                if(NodeParams["RX_interleave_slots"] == "Enabled")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (0x40);                    
                }
                else
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & (~0x40));                        
                }
                /* I2S Port Configuration Register Ends */

                /* I2S Port Rate Configuration Register Starts */
                if(NodeParams["I2S_sampling_rate"] == "SFF x 2")
                {
                    // The low three bits of I2SRATE hold the rate code: SFF 0, "SFF / 2" 1, "SFF /
                    // 4" 2, "SFF / RRDIV" 3, "SFF x 2" 5, "SFF x 4" 6. Unmatched text is treated
                    // as SFF and adds nothing.
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x05;                    
                }
                else if(NodeParams["I2S_sampling_rate"] == "SFF x 4")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x06;                
                }
                else if(NodeParams["I2S_sampling_rate"] == "SFF / 2")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x01;                  
                }
                else if(NodeParams["I2S_sampling_rate"] == "SFF / 4")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x02;                  
                }
                else if(NodeParams["I2S_sampling_rate"] == "SFF / RRDIV")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x03;                  
                }
                else
                {
                    /* SFF */
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x00;                  
                }

                if(NodeParams["Reduce_Retransmit"] == "Enabled")
                {
                    // Bit 0x40 is set only for exactly "Enabled".
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x40;                    
                }
                else
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & (~0x40));                        
                }

                if(NodeParams["Reduced_Rate_BCLK"] == "I2SGFG")
                {
                    // Bits 3–5 choose the reduced-rate clock: 0x00, 0x08, 0x10, 0x20, 0x28 (which
                    // equals 0x20|0x08), and 0x30 for any unmatched text. Example from zero: "SFF
                    // / 2", Reduce_Retransmit "Enabled", "SFFx64" and share slot "DISABLED" give
                    // 0x01|0x40|0x20 = 0x61.
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x00;                    
                }
                else if(NodeParams["Reduced_Rate_BCLK"] == "SYNCx2048")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x08;                  
                }
                else if(NodeParams["Reduced_Rate_BCLK"] == "SYNCx4096")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x10;                  
                }
                else if(NodeParams["Reduced_Rate_BCLK"] == "SFFx64")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x20;                  
                }
                else if(NodeParams["Reduced_Rate_BCLK"] == "SFFx128")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x28;                  
                }
                else
                {
                    /*24.576MHz */ 
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= 0x30;                  
                }
                if(NodeParams["Reduced_Rate_Share_Slot"] == "DISABLED")
                {
                    // Only the exact upper-case "DISABLED" clears bit 0x80. "Disabled" or any
                    // other text sets it.
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & (~0x80));                        
                }
                else
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE |= (0x80);                    
                }
                /* I2S Port Rate Configuration Register Ends */


                /* I2S Retransmit Control Register Starts */
                if(NodeParams["LSB"] == "DISABLED")
                {
                    // I2SRRCTL bits: LSB 0x01, Extra_Bit 0x02, Strobe_in_IO1 0x10,
                    // Strobe_Direction 0x20, Extra_Channel 0x40. Each follows the same upper-case
                    // "DISABLED" rule, so any other text enables the bit.
                    Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & (~0x01));                        
                }
                else
                {
                    Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= (0x01);                    
                }
                if(NodeParams["Extra_Bit"] == "DISABLED")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & (~0x02));                        
                }
                else
                {
                    Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= (0x02);                    
                }
                if(NodeParams["Extra_Channel"] == "DISABLED")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & (~0x40));                        
                }
                else
                {
                    Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= (0x40);                    
                }
                if(NodeParams["Strobe_in_IO1"] == "DISABLED")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & (~0x10));                        
                }
                else
                {
                    Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= (0x10);                    
                }
                if(NodeParams["Strobe_Direction"] == "DISABLED")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & (~0x20));                        
                }
                else
                {
                    Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= (0x20);                    
                }
                // Convert.ToUInt16 returns 0 for a null string instead of throwing, unlike the
                // ushort.Parse calls elsewhere. Non-numeric text still throws FormatException. The
                // key is read only for the three gated parts.
                Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRSOFFS = Convert.ToUInt16(NodeParams["Reduced_Rate_Sync_Offset"]);
                /* I2S Retransmit Control Register Ends */
            }

            /* CTL Register starts */
            Node.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = ushort.Parse(NodeParams["Response_cycles"]); 
            // I2CCFG is written for every part. Bit 0x01 is cleared only for exactly "100 kHz" and
            // set for any other frequency text.
            if(NodeParams["I2C_Interface_Frequency"] == "100 kHz")
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & (~0x01));                        
            }
            else
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG |= (0x01);                    
            }
            // Bit 0x04 is cleared only for exactly "48.0 kHz" and set for any other rate text.
            if(NodeParams["Super_Frame_Rate"] == "48.0 kHz")
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & (~0x04));                        
            }
            else
            {
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG |= (0x04);                    
            }
            // Starts at 0 and is filled only inside the following four-part block. For any other
            // part, enabling the downstream consume masks therefore stores LDNSLOTS as exactly
            // 0x80.
            uint nSlotsForAssignmentDwnstrm=0;
            if(Device_Type == "RALDAREN_A2B_AD2425" || Device_Type == "RALDAREN_A2B_AD2422" || Device_Type == "RALDAREN_A2B_AD2428" || Device_Type == "RALDAREN_A2B_AD2427")
            {
                // The pass-up count, pass-down count, downstream offset and slot count are parsed
                // only for these four part strings. For other parts these keys are never read.
                Node.oProperties.nCTLRegister.nREG_A2B_UPSLOTS =  ushort.Parse(NodeParams["Pass_Up_Slots"]);
                Node.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = ushort.Parse(NodeParams["Pass_Down_Slots"]);
                // Parsed as ushort, so the value stays within 0–65535, then widened to uint for
                // the OR in the consume-mask step below.
                nSlotsForAssignmentDwnstrm = ushort.Parse(NodeParams["Slots_for_Dwnstrm_Contribute"]);
                Node.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET = ushort.Parse(NodeParams["Offset_for_Downstream_Contribute"]);

                // Calculating Contribute Upstream Registers..
                ushort [] usUpSlotConfig = new ushort[4];
                // The four upstream masks are copied out of the new properties object, edited in a
                // local array, and written back after the loops.
                usUpSlotConfig[0] =Node.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0;
                usUpSlotConfig[1] =Node.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1;
                usUpSlotConfig[2] =Node.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2;
                usUpSlotConfig[3] =Node.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3;
                // Slot n = j*8 + i maps to mask j, bit i. For example, UpSlot10 gives j=1, i=2,
                // which is bit 0x04 of UPMASK1. All 32 keys UpSlot0–UpSlot31 must exist. Every bit
                // 0–7 is set or cleared explicitly, so the low byte of each mask depends only on
                // these settings.
                for (int j = 0; j < 4;j++)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        
                        // Only exactly "Map" includes the slot. Any other text removes it.
                        if(NodeParams["UpSlot" + ((j*8)+i)] == "Map") 
                        {
                            usUpSlotConfig[j] |=  (ushort)(1 << i);
                        }
                        else
                        {
                            // ~(1 << i) is computed as an int with every higher bit set, so the
                            // ushort cast keeps bits 8–15 as ones. For i=2 the operand is 0xFFFB,
                            // which clears only bit 2.
                            usUpSlotConfig[j] &= (ushort)~(1 << i) ;
                        }
                    }           
                }
                // Results go back in index order, so local entry j becomes UPMASKj.
                Node.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0 = usUpSlotConfig[0];
                Node.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1 = usUpSlotConfig[1];
                Node.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2 = usUpSlotConfig[2];
                Node.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3 = usUpSlotConfig[3];
            }

            // The broadcast count and the local consume count are parsed for every part.
            // Local_Down_Slots_Consume is parsed even when the consume masks replace it, so that
            // key must still hold a valid number.
            Node.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS = ushort.Parse(NodeParams["Broadcast_Slots"]);
            uint nLocalDwnSlotsCnsm = ushort.Parse(NodeParams["Local_Down_Slots_Consume"]);
            
            // From the datasheet, it is found that use DNMASK of values 0 to 32. to select the slot(s) to use.
            if(NodeParams["Use_Consume_Masks_DwnStream"] == "Enabled") 
            {
                // Bit 0x80 marks mask use, and the low bits carry the slot count read earlier. Six
                // slots give 0x80|6 = 0x86.
                Node.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS =  (ushort) (0x80 | nSlotsForAssignmentDwnstrm);                        
            }
            else
            {
                // Without masks, the plain consume count is stored unchanged. For example, "4"
                // gives 0x04.
                Node.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS =  (ushort) (nLocalDwnSlotsCnsm);                    
            }
            //Calculating Consume Downstream Registers..
            ushort [] usDwnSlotConfig = new ushort[4];
            // Same copy-edit-write cycle as the upstream masks, but for every part:
            // DownSlot0–DownSlot31 must all exist whatever the device type. DownSlot17 gives j=2,
            // i=1, which sets bit 0x02 of DNMASK2.
            usDwnSlotConfig[0] = Node.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0;
            usDwnSlotConfig[1] = Node.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1;
            usDwnSlotConfig[2] = Node.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2;
            usDwnSlotConfig[3] = Node.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3;
            for (int j = 0; j < 4;j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    
                    if(NodeParams["DownSlot" + ((j*8)+i)] == "Map") 
                    {
                        usDwnSlotConfig[j] |=  (ushort)(1 << i);
                    }
                    else
                    {
                        usDwnSlotConfig[j] &= (ushort)~(1 << i) ;
                    }
                }           
            }
            Node.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0 = usDwnSlotConfig[0];
            Node.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1= usDwnSlotConfig[1];
            Node.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2 = usDwnSlotConfig[2];
            Node.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3 = usDwnSlotConfig[3];
            // LUPSLOTS and UPOFFSET are parsed for every part, while DNOFFSET above is parsed only
            // for the four gated parts.
            Node.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = ushort.Parse(NodeParams["Local_Up_Slots_Contribute"]);
            Node.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET =  ushort.Parse(NodeParams["Offset_for_Upstream_Contribute"]);
          
            // float.Parse with only AllowDecimalPoint and the current culture accepts no sign, no
            // surrounding spaces and no group separators. "2.5" gives 2.5 under a culture whose
            // decimal separator is '.', but throws FormatException under one that uses ','.
            Node.nAsideCableLen = float.Parse(NodeParams["A_Side_CableLen"],System.Globalization.NumberStyles.AllowDecimalPoint);

            /* PIN IO Configuration Register starts */

            if(NodeParams["GPIO_0_Pin_multiplexing"] == "DISABLE")
            {
                // GPIO pin n uses bit 1<<n in GPIOIEN, GPIOOEN, PINTEN, PINTINV and GPIODAT, so
                // GPIO0 uses 0x1. "DISABLE" clears both the input and output enables.
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN= (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & (~0x1));                        
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN= (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & (~0x1));                        
            }
            else if(NodeParams["GPIO_0_Pin_multiplexing"] == "INPUT")
            {
                // INPUT sets input enable and clears output enable. The pin interrupt is enabled
                // only for exactly "Interrupt Enable", and the inversion bit is cleared only for
                // exactly "Rising Edge", so any other polarity text inverts.
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN|= (0x1);                
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN= (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & (~0x1));                        
                if(NodeParams["GPIO_0_Pin_Interrupt"] == "Interrupt Enable")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (0x1);                   
                }
                else
                {
                   Node.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTEN & (~0x1));                        
                }

                if(NodeParams["GPIO_0_Pin_Polarity"] == "Rising Edge")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV & (~0x1));                        
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (0x1);                    
                }
            }
            else
            {
                // For GPIO0, any value other than DISABLE or INPUT is handled as output: output
                // enable is set and the input-enable bit is left as it was. The data bit is set
                // only for exactly "High".
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (0x1);              
                if(NodeParams["GPIO_0_Pin_Value"] == "High")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (0x1);                 
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT & (~0x1));                        
                }
            }
            if(NodeParams["GPIO_1_Pin_multiplexing"] == "DISABLE")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & (~0x2));                        
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & (~0x2));                        
                // GPIO1 can also be routed to clock output 1 through bit 0x80 of CLK1CFG. Each of
                // the DISABLE, INPUT and OUTPUT branches clears that bit.
                Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & (~0x80));                        
            }
            else if(NodeParams["GPIO_1_Pin_multiplexing"] == "INPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (0x2);                
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & (~0x2));                        
                Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & (~0x80));                        
                if(NodeParams["GPIO_1_Pin_Interrupt"] == "Interrupt Enable")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (0x2);                   
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTEN & (~0x2));                        
                }
                
                if(NodeParams["GPIO_1_Pin_Polarity"] == "Rising Edge")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV & (~0x2));                        
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (0x2);                    
                }
            }
            else if(NodeParams["GPIO_1_Pin_multiplexing"] == "OUTPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (0x2);              
                // The OUTPUT branch clears input enable for bit 0x2 as well as setting output
                // enable.
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & (~0x2));                        
                Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & (~0x80));                        
                if(NodeParams["GPIO_1_Pin_Value"] == "High")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (0x2);                 
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT =  (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT & (~0x2));                        
                }
            }
            else
            {
                // A GPIO1 mode that is none of DISABLE, INPUT or OUTPUT turns off both enables and
                // selects clock output 1. No later step in this method clears CLK1CFG bit 0x80;
                // the clock section only clears 0x20 and 0x40.
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & (~0x2));                        
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & (~0x2));                        
                Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= (0x80);
            }
            
            if(NodeParams["GPIO_2_Pin_multiplexing"] == "DISABLE")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & (~0x4));                        
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & (~0x4));                        
                // GPIO2 mirrors GPIO1, using bit 0x4 for the pin and bit 0x80 of CLK2CFG for clock
                // output 2.
                Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & (~0x80));                        
            }
            else if(NodeParams["GPIO_2_Pin_multiplexing"] == "INPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (0x4);                
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & (~0x4));                        
                Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & (~0x80));                        
                if(NodeParams["GPIO_2_Pin_Interrupt"] == "Interrupt Enable")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (0x4);                   
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTEN & (~0x4));                        
                }

                if(NodeParams["GPIO_2_Pin_Polarity"] == "Rising Edge")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV & (~0x4));                        
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (0x4);                    
                }
            }
            else if(NodeParams["GPIO_2_Pin_multiplexing"] == "OUTPUT")
            {
                // Here only output enable is set; the input-enable bit 0x4 keeps its earlier
                // value.
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (0x4);                
                Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & (~0x80));                        
                if(NodeParams["GPIO_2_Pin_Value"] == "High")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (0x4);                 
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT & (~0x4));                        
                }
            }
            else
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & (~0x4));                        
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & (~0x4));                        
                // The clock section later clears only the low four bits and bits 0x20 and 0x40 of
                // CLK2CFG, so the 0x80 set here survives to the end.
                Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= (0x80);
            }

            if(NodeParams["GPIO_3_Pin_multiplexing"] == "DISABLE")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & (~0x8));                        
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & (~0x8));                        
                // GPIO3's alternate function is I2SCFG bit 0x01. The DISABLE, INPUT and OUTPUT
                // branches each clear that bit.
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG= (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & (~0x01));                        
            }
            else if(NodeParams["GPIO_3_Pin_multiplexing"] == "INPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (0x8);                
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & (~0x8));                        
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG= (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & (~0x01));                        
                if(NodeParams["GPIO_3_Pin_Interrupt"] == "Interrupt Enable")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (0x8);                   
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTEN & (~0x8));                        
                }

                if(NodeParams["GPIO_3_Pin_Polarity"] == "Rising Edge")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV & (~0x8));                        
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (0x8);                    
                }
            }
            else if(NodeParams["GPIO_3_Pin_multiplexing"] == "OUTPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (0x8);                
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & (~0x01));                        
                if(NodeParams["GPIO_3_Pin_Value"] == "High")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (0x8);                 
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT & (~0x8));                        
                }
            }
            else
            {
                // Any other GPIO3 mode sets I2SCFG 0x01 and leaves bit 0x8 of GPIOIEN and GPIOOEN
                // as they were.
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (0x1);
            }

            if(NodeParams["GPIO_4_Pin_multiplexing"] == "DISABLE")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & (~0x10));                        
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & (~0x10));                        
                // GPIO4 follows the GPIO3 pattern, with I2SCFG bit 0x02 as its alternate function
                // and 0x10 as its GPIO bit.
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & (~0x02));                        
            }
            else if(NodeParams["GPIO_4_Pin_multiplexing"] == "INPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (0x10);                
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & (~0x10));                        
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & (~0x02));                        
                if(NodeParams["GPIO_4_Pin_Interrupt"] == "Interrupt Enable")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (0x10);                   
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTEN & (~0x10));                        
                }

                if(NodeParams["GPIO_4_Pin_Polarity"] == "Rising Edge")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV & (~0x10));                        
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (0x10);                    
                }
            }
            else if(NodeParams["GPIO_4_Pin_multiplexing"] == "OUTPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (0x10);                
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & (~0x02));                        
                if(NodeParams["GPIO_4_Pin_Value"] == "High")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (0x10);                 
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT & (~0x10));                        
                }
            }
            else
            {
                // Any other GPIO4 mode sets I2SCFG 0x02 only, leaving the pin's enable bits
                // unchanged.
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (0x2);
            }
            
            if(NodeParams["GPIO_5_Pin_multiplexing"] == "DISABLE")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & (~0x20));                        
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & (~0x20));                        
                // GPIO5 has two alternates: DRX0 through I2SCFG bit 0x10, and PDM through PDMCTL
                // bit 0x01 for any unmatched value. Each GPIO mode clears both bits.
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & (~0x10));                        
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & (~0x01));                        
            }
            else if(NodeParams["GPIO_5_Pin_multiplexing"] == "INPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (0x20);                
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & (~0x20));                        
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & (~0x10));                        
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & (~0x01));                        
                if(NodeParams["GPIO_5_Pin_Interrupt"] == "Interrupt Enable")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (0x20);                   
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTEN & (~0x20));                        
                }

                if(NodeParams["GPIO_5_Pin_Polarity"] == "Rising Edge")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV & (~0x20));                        
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (0x20);                    
                }
            }
            else if(NodeParams["GPIO_5_Pin_multiplexing"] == "OUTPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (0x20);                
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & (~0x10));                        
            Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & (~0x01));                        
                if(NodeParams["GPIO_5_Pin_Value"] == "High")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (0x20);                 
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT =  (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT & (~0x20));                        
                }
            }
            else if(NodeParams["GPIO_5_Pin_multiplexing"] == "DRX0")
            {
                // DRX0 sets I2SCFG 0x10 and turns the PDM bit off. The GPIO enable bits 0x20 keep
                // their earlier values.
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (0x10);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & (~0x01));                        
            }
            else
            {
                // An unmatched value sets only PDMCTL 0x01. The PDM section below ORs further
                // PDMCTL bits and clears only 0x10, so this bit survives.
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= (0x01);
            }
            if(NodeParams["GPIO_6_Pin_multiplexing"] == "DISABLE")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & (~0x40));                        
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & (~0x40));                        
                // GPIO6 follows the GPIO5 pattern: DRX1 through I2SCFG bit 0x20 and PDM through
                // PDMCTL bit 0x04, with GPIO bit 0x40.
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & (~0x20));                        
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL  & (~0x04));                        
            }
            else if(NodeParams["GPIO_6_Pin_multiplexing"] == "INPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (0x40);                
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & (~0x40));                        
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & (~0x20));                        
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & (~0x04));                        
                if(NodeParams["GPIO_6_Pin_Interrupt"] == "Interrupt Enable")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (0x40);                   
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTEN & (~0x40));                        
                }

                if(NodeParams["GPIO_6_Pin_Polarity"] == "Rising Edge")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV & (~0x40));                        
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (0x40);                    
                }
            }
            else if(NodeParams["GPIO_6_Pin_multiplexing"] == "OUTPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= (0x40);                
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & (~0x20));                        
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & (~0x04));                        
                if(NodeParams["GPIO_6_Pin_Value"] == "High")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (0x40);                 
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT =  (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT & (~0x40));                        
                }
            }
            else if(NodeParams["GPIO_6_Pin_multiplexing"] == "DRX1")
            {
                // DRX1 sets I2SCFG 0x20 and clears PDMCTL 0x04, leaving the GPIO enables
                // unchanged.
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= (0x20);
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & (~0x4));                        
            }
            else
            {
                // An unmatched value sets PDMCTL 0x04, which the later PDM section keeps in the
                // same way as 0x01.
                Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL|= (0x4);
            }
            if(NodeParams["GPIO_7_Pin_multiplexing"] == "DISABLE")
            {
                // GPIO7 has no alternate path. A mode other than DISABLE, INPUT or OUTPUT changes
                // no register at all for bit 0x80.
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & (~0x80));                        
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & (~0x80));                        
           }
            else if(NodeParams["GPIO_7_Pin_multiplexing"] == "INPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= (0x80);                
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & (~0x80));                        
                if(NodeParams["GPIO_7_Pin_Interrupt"] == "Interrupt Enable")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN |= (0x80);                   
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTEN & (~0x80));                        
                }

                if(NodeParams["GPIO_7_Pin_Polarity"] == "Rising Edge")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV & (~0x80));                        
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_PINTINV |= (0x80);                    
                }
            }
            else if(NodeParams["GPIO_7_Pin_multiplexing"] == "OUTPUT")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN|= (0x80);                
                if(NodeParams["GPIO_7_Pin_Value"] == "High")
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= (0x80);                 
                }
                else
                {
                    Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT =  (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT & (~0x80));                        
                }
            }
            
            if(NodeParams["Digital_Pin_Drive_Strength"] == "High")
            {
                // PINCFG bits: 0x1 for drive strength exactly "High", 0x10 for IRQ on exactly
                // "Falling Edge", and 0x20 for tristate only when the text is the upper-case
                // "ENABLE". Each bit is cleared otherwise.
                Node.oProperties.nPINIORegister.nREG_A2B_PINCFG|= (0x1);                
            }
            else
            {
                Node.oProperties.nPINIORegister.nREG_A2B_PINCFG= (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINCFG & (~0x1));                        
            }
            if(NodeParams["IRQ_Edge"] == "Falling Edge")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_PINCFG|= (0x10);                
            }
            else
            {
                Node.oProperties.nPINIORegister.nREG_A2B_PINCFG= (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINCFG & (~0x10));                        
            }
            if(NodeParams["IRQ_Tristate"] == "ENABLE")
            {
                Node.oProperties.nPINIORegister.nREG_A2B_PINCFG|= (0x20);                
            }
            else
            {
                Node.oProperties.nPINIORegister.nREG_A2B_PINCFG= (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINCFG & (~0x20));                        
            }

            /* PIN IO Configuration Register ends */
            if(Device_Type != "RALDAREN_A2B_AD2423")
            {
                // The PDM section runs for every part except the one excluded string. Apart from
                // the filter bit it only ORs, so PDMCTL bits 0x01 and 0x04 from the GPIO5/6 step
                // are kept. "1-Slot" adds nothing, and any other text sets 0x02 for PDM0.
                if(NodeParams["Number_of_PDM0_slots"] == "1-Slot")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL|= (0x00);                
                }
                else
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL|= (0x02);                
                }

                // For PDM1, any text other than "1-Slot" sets 0x08.
                if(NodeParams["Number_of_PDM1_slots"] == "1-Slot")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL|= (0x00);                
                }
                else
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL|= (0x08);                
                }

                // The high-pass filter bit 0x10 is the only PDMCTL bit in this section that can
                // also be cleared.
                if(NodeParams["Use_High_Pass_Filter"] == "Enabled")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL|= (0x10);                
                }
                else
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL= (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & (~0x10));                        
                }

                // Rate bits: SFF adds 0, "SFF / 2" adds 0x20, and anything else adds 0x40.
                // Example: two slots on both channels, filter "Enabled", "SFF / 2" and GPIO5
                // routed to PDM give 0x01|0x02|0x08|0x10|0x20 = 0x3B.
                if(NodeParams["PDM_Rate"] == "SFF")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL|= (0x00);                
                }
                else if(NodeParams["PDM_Rate"] == "SFF / 2")
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL|= (0x20);                
                }
                else
                {
                    Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL|= (0x40);                
                }

                // PDMCTL2 is written only for these four part strings, nested inside the PDM
                // check. Each option only ORs: alternate clock inversion 0x20, alternate clock
                // 0x10, PDM0 falling edge first 0x04, PDM1 falling edge first 0x08. An "off" value
                // adds nothing.
                if(Device_Type == "RALDAREN_A2B_AD2428" || Device_Type == "RALDAREN_A2B_AD2427" || Device_Type == "RALDAREN_A2B_AD2426" || Device_Type == "RALDAREN_A2B_AD2420")
                {
                    if(NodeParams["PDM_AltClk_Inv_OnBCLK"] == "Enabled")
                    {
                        Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2|= (0x20);                
                    }
                    else
                    {
                        Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2|= (0x00);                
                    }

                    if(NodeParams["PDM_Alt_Clk"] == "Enabled")
                    {
                        Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2|= (0x10);                
                    }
                    else
                    {
                        Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2|= (0x00);                
                    }

                    if(NodeParams["PDM0_Falling_Edge_First"] == "Enabled")
                    {
                        Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2|= (0x04);                
                    }
                    else
                    {
                        Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2|= (0x00);                
                    }

                    if(NodeParams["PDM1_Falling_Edge_First"] == "Enabled")
                    {
                        Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2|= (0x08);                
                    }
                    else
                    {
                        Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2|= (0x00);                
                    }

                    // Destination codes: bus only 0x00, local TX only 0x01, bus and local TX 0x02.
                    // Unmatched text adds 0x00, the same as bus only.
                    if(NodeParams["PDM_Destination"] == "A2B_BUS_ONLY")
                    {
                        Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2|= (0x00);                
                    }
                    else if(NodeParams["PDM_Destination"] == "A2B_LOCAL_TX_ONLY")
                    {
                        Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2|= (0x01);                
                    }
                    else if(NodeParams["PDM_Destination"] == "A2B_BUS_AND_LOCAL_TX")
                    {
                        Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2|= (0x02);                
                    }
                    else
                    {
                        Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2|= (0x00);                
                    }
                }
            }
            /* INT Configuration Register starts */
            if(NodeParams["Header_count_error"] == "Report")
            {
                // INTMSK0 gets one bit per error source, set for exactly "Report" and cleared
                // otherwise: header count 0x01, decoding 0x02, CRC 0x04, parity 0x08, bus power
                // 0x10, bit-error overflow 0x20, SRF miss 0x40, SRF CRC 0x80. All sources on
                // "Report" except parity gives 0xF7.
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (0x1);                
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0= (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 & (~0x1));                        
            }

            if(NodeParams["Data_decoding_error"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (0x2);                
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0= (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 & (~0x2));                        
            }

            if(NodeParams["Data_CRC_error"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (0x4);                
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0= (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 & (~0x4));                        
            }

            if(NodeParams["Data_parity_error"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (0x8);                
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0= (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 & (~0x8));                        
            }

            if(NodeParams["Data_bus_power_error"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (0x10);                
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0= (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 & (~0x10));                        
            }

            if(NodeParams["Bit_error_count_overflow_error"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (0x20);                
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0= (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 & (~0x20));                        
            }
            if(NodeParams["SRF_miss_error"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (0x40);                
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0= (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 & (~0x40));                        
            }

            if(NodeParams["SRF_CRC_error"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= (0x80);                
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK0= (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 & (~0x80));                        
            }
            if(NodeParams["GPIO_0_Interrupt"] == "Report")
            {
                // INTMSK1 bit 1<<n follows GPIO_n_Interrupt and is separate from the pin-level
                // PINTEN set earlier. "Report" on GPIO_0 and GPIO_3 only gives 0x09.
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (0x1);                
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK1= (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 & (~0x1));                        
            }

            if(NodeParams["GPIO_1_Interrupt"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (0x2);                
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK1= (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 & (~0x2));                        
            }

            if(NodeParams["GPIO_2_Interrupt"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (0x4);                
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK1= (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 & (~0x4));                        
            }

            if(NodeParams["GPIO_3_Interrupt"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (0x8);                
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK1= (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 & (~0x8));                        
            }

            if(NodeParams["GPIO_4_Interrupt"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (0x10);                
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK1= (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 & (~0x10));                        
            }

            if(NodeParams["GPIO_5_Interrupt"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (0x20);                
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK1= (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 & (~0x20));                        
            }
            if(NodeParams["GPIO_6_Interrupt"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (0x40);                
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK1= (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 & (~0x40));                        
            }
            if(NodeParams["GPIO_7_Interrupt"] == "Report")
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= (0x80);                
            }
            else
            {
                Node.oProperties.nINTRegister.nREG_A2B_INTMSK1= (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 & (~0x80));                        
            }

            /* GPIOD configuration Starts */
            uint []nGpioDConfig = new uint[8];
            // The three uint tables hold identical one-hot values, entry n being 1<<n, from 0x01
            // for n=0 up to 0x80 for n=7. They serve only as bit masks in the loop below.
            uint []nGpioDInvConfig = new uint[8];
            uint []nGpioDFlagConfig = new uint[8];
            ushort []nGpioDMskConfig = new ushort[8];

            nGpioDConfig[0] = 1 << 0;
            nGpioDConfig[1] = 1 << 1;
            nGpioDConfig[2] = 1 << 2;
            nGpioDConfig[3] = 1 << 3;
            nGpioDConfig[4] = 1 << 4;
            nGpioDConfig[5] = 1 << 5;
            nGpioDConfig[6] = 1 << 6;
            nGpioDConfig[7] = 1 << 7;

            nGpioDInvConfig[0] = 1 << 0;  
            nGpioDInvConfig[1] = 1 << 1;  
            nGpioDInvConfig[2] = 1 << 2;  
            nGpioDInvConfig[3] = 1 << 3;  
            nGpioDInvConfig[4] = 1 << 4;  
            nGpioDInvConfig[5] = 1 << 5;  
            nGpioDInvConfig[6] = 1 << 6;  
            nGpioDInvConfig[7] = 1 << 7;  

            nGpioDFlagConfig[0] = 1 << 0;
            nGpioDFlagConfig[1] = 1 << 1;
            nGpioDFlagConfig[2] = 1 << 2;
            nGpioDFlagConfig[3] = 1 << 3;
            nGpioDFlagConfig[4] = 1 << 4;
            nGpioDFlagConfig[5] = 1 << 5;
            nGpioDFlagConfig[6] = 1 << 6;
            nGpioDFlagConfig[7] = 1 << 7;

            // The eight per-pin masks are copied from the new properties object, edited flag by
            // flag, and written back after the loop.
            nGpioDMskConfig[0] = Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK;
            nGpioDMskConfig[1] = Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK;
            nGpioDMskConfig[2] = Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK;
            nGpioDMskConfig[3] = Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK;
            nGpioDMskConfig[4] = Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK;
            nGpioDMskConfig[5] = Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK;
            nGpioDMskConfig[6] = Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK;
            nGpioDMskConfig[7] = Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK;

            // For each pin n, GPIOD_n set to exactly "ENABLE" sets GPIODEN bit n, and
            // GPIOD_n_Signal_Invert set to "ENABLE" sets GPIODINV bit n. Any other text clears the
            // bit. These keys use upper-case ENABLE, where the I2S options use "Enabled".
            for (int nLoop=0; nLoop <8 ;nLoop++)
            {
                if(NodeParams["GPIOD_" + nLoop] == "ENABLE")
                {
                    Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN |= (ushort)nGpioDConfig[nLoop];
                }
                else
                {
                    Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN =(ushort)(Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN & (~(ushort)nGpioDConfig[nLoop]));
                }

                if(NodeParams["GPIOD_" + nLoop + "_Signal_Invert"] == "ENABLE")
                {
                    Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV |= (ushort)nGpioDInvConfig[nLoop];
                }
                else
                {
                    Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV =(ushort) (Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV & (~(ushort)nGpioDInvConfig[nLoop]));
                }

                // Key GPIO{n}_Flag{m} set to "Map" puts bit m into mask n. For example,
                // GPIO2_Flag5 gives GPIOD2MSK |= 0x20. All 64 keys must exist, and their prefix is
                // "GPIO", not "GPIOD_".
                for (int nLoop1=0; nLoop1 < 8 ;nLoop1++)
                {
                    if(NodeParams["GPIO" + nLoop + "_Flag" + nLoop1] == "Map")
                    {
                        nGpioDMskConfig[nLoop] |= (ushort)nGpioDFlagConfig[nLoop1];
                    }
                    else
                    {
                        // ~ on the ushort promotes it to int with every high bit set, so the AND
                        // followed by the cast back clears only bit m.
                        nGpioDMskConfig[nLoop] =(ushort) (nGpioDMskConfig[nLoop] & (~(ushort)nGpioDFlagConfig[nLoop1]));
                    }
                }
            }
            Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK =nGpioDMskConfig[0];
            Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK =nGpioDMskConfig[1];
            Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK =nGpioDMskConfig[2];
            Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK =nGpioDMskConfig[3];
            Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK =nGpioDMskConfig[4];
            Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK =nGpioDMskConfig[5];
            Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK =nGpioDMskConfig[6];
            Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK =nGpioDMskConfig[7];
            /* GPIOD configuration Ends */

            /* Clock out Configuration Starts*/
            Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & (~0xF));                        
            // Bit 0x20 of CLK1CFG is set only for exactly "32" and cleared for any other
            // pre-divider text.
            if(NodeParams["Pre_Div_Factor1"] == "32")
            {
                Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG|= (0x20);                
            }
            else
            {
                Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG= (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & (~0x20));                        
            }
            
            // The post-divider code is N/2 - 1 using integer division, ORed into the low bits. "8"
            // gives 3 and "2" gives 0; odd values round down, so "5" gives 1, the same as "4".
            // Convert.ToUInt32 throws FormatException on non-numeric text.
            Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG|= (ushort)((Convert.ToUInt32(NodeParams["Post_Div_Factor1"])/2)-1);

            // Bit 0x40 is set only for exactly "Enabled". Example: pre-divider "32", post-divider
            // "8" and invert "Enabled" give 0x20|0x03|0x40 = 0x63, plus 0x80 if GPIO1 took the
            // clock-out branch.
            if(NodeParams["Clk1_Invert"]=="Enabled")
            {
                Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= (0x40);
            }
            else
            {
                Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG= (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & (~0x40));                        
            }

            // CLK2CFG uses the same layout. Its low four bits were cleared at the start of this
            // clock section, so its divider code is ORed onto zeros.
            if(NodeParams["Pre_Div_Factor2"] == "32")
            {
                Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG|= (0x20);                
            }
            else
            {
                Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG= (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & (~0x20));                        
            }
            
            // Same formula as clock 1: "16" gives 16/2 - 1 = 7.
            Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= (ushort) ((Convert.ToUInt32(NodeParams["Post_Div_Factor2"])/2)-1);

            if(NodeParams["Clk2_Invert"]=="Enabled")
            {
                Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= (0x40);
            }
            else
            {
                Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG= (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & (~0x40));                        
            }
            /* Clock out Configuration Ends*/

            /* SWCTL Register Starts*/
            if(Device_Type == "RALDAREN_A2B_AD2425" || Device_Type == "RALDAREN_A2B_AD2422" || Device_Type == "RALDAREN_A2B_AD2427" || Device_Type == "RALDAREN_A2B_AD2428")
            {
                // Raw register values are parsed as decimal ushort, so "0x01" throws
                // FormatException. SWCTL is read only for these four parts; the TESTMODE, BECCTL,
                // ERRMGMT and PLLCTL values that follow are read for every part.
                Node.oProperties.nCTLRegister.nREG_A2B_SWCTL = ushort.Parse(NodeParams["SWCTL_Register"]);
            }
           /* SWCTL Register Ends*/

           /* TESTMODE Register Starts*/
           Node.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = ushort.Parse(NodeParams["TESTMODE_Register"]);
           /* TESTMODE Register Ends*/

           /* BECCTL Register Starts*/
           Node.oProperties.nINTRegister.nREG_A2B_BECCTL = ushort.Parse(NodeParams["BECCTL_Register"]);
           /* BECCTL Register Ends*/

           /* ERRMGMT Register Starts*/
           Node.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT = ushort.Parse(NodeParams["ERRMGMT_Register"]);
           /* ERRMGMT Register Ends*/

           /* PLLCTL Register Starts*/
           Node.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = ushort.Parse(NodeParams["PLLCTL_Register"]);
           /* PLLCTL Register Ends*/

           /* I2STEST Register Starts*/
            if(Device_Type == "RALDAREN_A2B_AD2425" || Device_Type == "RALDAREN_A2B_AD2423" || Device_Type == "RALDAREN_A2B_AD2428")
            {   
                // Uses the same three-part gate as the I2S block. The GENERR, RAISE, BMMCFG,
                // SUSCFG, MBOX0CTL and MBOX1CTL values after it are read for every part.
                Node.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST = ushort.Parse(NodeParams["I2STEST_Register"]);
            }
           /* I2STEST Register Ends*/

           /* GENERR Register Starts*/
           Node.oProperties.nINTRegister.nREG_A2B_GENERR = ushort.Parse(NodeParams["GENERR_Register"]);
           /* GENERR Register Ends*/

           /* RAISE Register Starts*/
           Node.oProperties.nINTRegister.nREG_A2B_RAISE = ushort.Parse(NodeParams["RAISE_Register"]);
           /* RAISE Register Ends*/

           /* BMMCFG Register Starts*/
           Node.oProperties.nCTLRegister.nREG_AD242X0_BMMCFG = ushort.Parse(NodeParams["BMMCFG_Register"]);
            /* BMMCFG Register Ends*/

           /* SUSCFG Register Starts*/
           Node.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG = ushort.Parse(NodeParams["SUSCFG_Register"]);
           /* SUSCFG Register Ends*/

           /* MBOX0CTL Register Starts*/
           Node.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0CTL = ushort.Parse(NodeParams["MBOX0CTL_Register"]);
           /* MBOX0CTL Register Ends*/

           /* MBOX1CTL Register Starts*/
           Node.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1CTL = ushort.Parse(NodeParams["MBOX1CTL_Register"]);
           /* MBOX1CTL Register Ends*/

           /* TXACTL Register Starts*/
           /* TXBCTL Register Starts*/
            if(Device_Type == "RALDAREN_A2B_AD2428" || Device_Type == "RALDAREN_A2B_AD2427" || Device_Type == "RALDAREN_A2B_AD2426" || Device_Type == "RALDAREN_A2B_AD2420")
            {
                    // The two tuning registers share the four-part gate used for PDMCTL2. For
                    // other parts these keys are never read.
                    Node.oProperties.nTUNINGRegister.nREG_A2B_TXACTL = ushort.Parse(NodeParams["TXACTL_Register"]);
                    Node.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL = ushort.Parse(NodeParams["TXBCTL_Register"]);
            }
           /* TXACTL Register ends*/
           /* TXBCTL Register ends*/

           /* connectedTo details starts*/
            Node.nConnectedToCount = (ushort) _peripherals.Count;
            // The count is taken from _peripherals and cast to ushort. Index i selects both the
            // peripheral and the P{i}_ keys, so the settings for P0, P1 and so on must follow the
            // list order, and nConnectedTo must already hold at least that many entries.
            for (int i = 0; i < Node.nConnectedToCount; i++)
            {
                // Only the name comes from the peripheral object; every other field of the entry
                // comes from NodeParams.
                Node.nConnectedTo[i].sDeviceName = _peripherals[i].Name;
                // Exactly "True" stores 1. Because the comparison is case-sensitive, "true" stores
                // 0.
                if(NodeParams["P" +  i + "_I2C_Interface_in_Use"] == "True") 
                {
                    Node.nConnectedTo[i].bI2CInterfaceInUse = 1;  
                }
                else
                {
                    Node.nConnectedTo[i].bI2CInterfaceInUse = 0;
                }
                // Decimal text only, so an address written as "0x50" throws FormatException and
                // "80" must be used.
                Node.nConnectedTo[i].nI2CAddress = ushort.Parse(NodeParams["P" + i + "_I2C_Address"]);
                byte previousDeviceType= (byte)Node.nConnectedTo[i].eDeviceType;
                // Maps the type text to the enum. Unmatched text, including misspellings, becomes
                // a generic I2C device.
                if(NodeParams["P" + i + "_Device_Type"] == "Source")
                {
                    Node.nConnectedTo[i].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE;                            
                }
                else if(NodeParams["P" + i + "_Device_Type"] == "Sink")
                {
                    Node.nConnectedTo[i].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SINK;                            
                }
                else if(NodeParams["P" + i + "_Device_Type"] == "Unknown")
                {
                    Node.nConnectedTo[i].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_UNKNOWN;                            
                }
                else if(NodeParams["P" + i + "_Device_Type"] == "SourceAndSink")
                {
                    Node.nConnectedTo[i].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE_SINK;                            
                }
                else if(NodeParams["P" + i + "_Device_Type"] == "AudioHost")
                {
                    Node.nConnectedTo[i].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_HOST;                            
                }
                else
                {
                    Node.nConnectedTo[i].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_GENERIC_I2C_DEVICE;                            
                }

                if(returnVal == false)
                {
                    if(previousDeviceType != (byte)Node.nConnectedTo[i].eDeviceType)
                    {
                        string sNodePosition = "";
                        if((Node.nID & 0xFF00) >> 8 == 0)
                        {
                            sNodePosition += "at Slave" + (Node.nID & 0xFF);
                        }
                        else
                        {
                            sNodePosition += "at Branch "+ ((Node.nID & 0xFF) )+" Slave Node "+ ((Node.nID & 0xFF));
                        }
                        exceptions += "Import Error " + sNodePosition+ ": Expected Peripheral of Type - '" +  NodeParams["P" + i + "_Device_Type"] +"' at Position " +  i +"\n";
                        return;
                    }
                }

                // Each pin-use flag is 1 only for exactly "True" and 0 for any other text.
                Node.nConnectedTo[i].bTx0PinInUse = NodeParams["P" + i + "_Tx0_Pin_Use"] == "True" ? (byte)1 :  (byte)0;
                Node.nConnectedTo[i].bRx0PinInUse = NodeParams["P" + i + "_Rx0_Pin_Use"] == "True" ? (byte)1 :  (byte)0;
                Node.nConnectedTo[i].bTx1PinInUse = NodeParams["P" + i + "_Tx1_Pin_Use"] == "True" ? (byte)1 :  (byte)0;
                Node.nConnectedTo[i].bRx1PinInUse = NodeParams["P" + i + "_Rx1_Pin_Use"] == "True" ? (byte)1 :  (byte)0;

                // All four channel counts are parsed for every peripheral, so each key must hold a
                // decimal number even when its pin is unused.
                Node.nConnectedTo[i].nNumLocalTx0Chnls = ushort.Parse(NodeParams["P" + i + "_No_of_Tx0_Channels"]);
                Node.nConnectedTo[i].nNumLocalRx0Chnls = ushort.Parse(NodeParams["P" + i + "_No_of_Rx0_Channels"]);
                Node.nConnectedTo[i].nNumLocalTx1Chnls = ushort.Parse(NodeParams["P" + i + "_No_of_Tx1_Channels"]);
                Node.nConnectedTo[i].nNumLocalRx1Chnls = ushort.Parse(NodeParams["P" + i + "_No_of_Rx1_Channels"]);

                // The conditional mixes int 1 with byte 0 and so yields an int; comparing it with
                // 1 gives true only for exactly "True".
                Node.nConnectedTo[i].bProgDuringDiscovery = (NodeParams["P" + i + "_Program_Discovery"] == "True" ? 1 : (byte)0) == 1;
                // The filename is kept unless the value is exactly "False". A value that is
                // neither "True" nor "False" leaves the discovery flag false but still stores the
                // filename.
                Node.nConnectedTo[i].sProgrammingFile= NodeParams["P" + i + "_Program_Discovery"] == "False" ? "" : NodeParams["P" + i + "_Config_Filename"];
            }
        }
    }
}
