/*
 * Copies a master node's register values into an ADI_A2B_MASTER_NCD record and, at the same time,
 * into a string dictionary of readable labels for export. One static method reads the register
 * groups under nNode.oProperties (ID, I2C/I2S, control, pin I/O, interrupt and PRBS). It masks out
 * single bits or fields, stores the number in the matching gView sub-structure and writes a text
 * form under a short key. The work runs in fixed sections: identity and authentication, I2S
 * framing, config and control, pin use for pins 3 to 6, interrupt masks and a set of raw
 * registers. The method touches only its parameters, and the caller gets both outputs back through
 * ref.
 */
using Analog.BaseLib.Cell;
using System;
using System.Collections.Generic;
using Analog.Data;
using System.Drawing.Design;
using System.Xml.Serialization;
using A2B.NodeProperties;


namespace A2B
{
    public partial class a2b_master_cell : BaseCell ,IA2BCell
    {

        /// <summary>
        /// Fills gView and ExportNodeParam from nNode in one pass. Keys are set with the dictionary
        /// indexer, so an existing key is overwritten and a missing one is added. Some keys (int4
        /// to int7, p3val to p6val, intpol) and their matching gView fields are set only on certain
        /// pin paths. On other paths they keep whatever the caller passed in. Hex values are
        /// written as ': ' plus lowercase hex of at least two digits, so 10 becomes ': 0a'.
        /// </summary>
        public static void GetMasterNCD(ref ADI_A2B_MASTER_NCD gView, ADI_A2B_NODE nNode, ref Dictionary<string, string> ExportNodeParam)
        {

            ///*** MASTER NODE SECTION START ***///
            ExportNodeParam["fs"] = "true";
            gView.nNodeID = nNode.nID;
            ExportNodeParam["id"] = ": " + String.Format("{0:x2}", nNode.nID);
            gView.nSrcNodeID = nNode.nA2BSrcNodeID;
            ExportNodeParam["master"] = ": " + String.Format("{0:x2}", nNode.nA2BSrcNodeID);
            gView.ePartNum = nNode.ePartNum;
            // The part number text is formatted from gView.ePartNum after the copy, so both
            // outputs show the same value.
            ExportNodeParam["npn"] = gView.ePartNum.ToString();
            ExportNodeParam["name"] = nNode.NodeName;
            // The four ID registers are cast to byte for gView, but their export strings are
            // formatted from the uncast register values. The two agree as long as each register
            // fits in eight bits.
            gView.sAuthSettings.nVendorID = (byte)nNode.oProperties.nIDRegister.nREG_A2B_VENDOR;
            ExportNodeParam["vendor"] = ": " + String.Format("{0:x2}", nNode.oProperties.nIDRegister.nREG_A2B_VENDOR);
            gView.sAuthSettings.nVersionID = (byte)nNode.oProperties.nIDRegister.nREG_A2B_VERSION;
            ExportNodeParam["version"] = ": " + String.Format("{0:x2}", nNode.oProperties.nIDRegister.nREG_A2B_VERSION);
            gView.sAuthSettings.nProductID = (byte)nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT;
            ExportNodeParam["product"] = ": " + String.Format("{0:x2}", nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT);
            gView.sAuthSettings.nCapability = (byte)nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY;
            ExportNodeParam["capability"] = ": " + String.Format("{0:x2}", nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY);
            // Authentication is stored inverted from bIgnoreNodeAuthentication: not ignoring gives
            // 1 and ignoring gives 0.
            gView.sAuthSettings.bTransceiverAuth = Convert.ToByte(!(nNode.bIgnoreNodeAuthentication));
            // The label text is whatever AD2410.function_EnableDisable returns for that 0 or 1
            // flag.
            ExportNodeParam["auth"] = AD2410.function_EnableDisable(gView.sAuthSettings.bTransceiverAuth);
            
            // Bits 0 to 2 of I2SGCFG hold the TDM mode, so the value ranges from 0 to 7. For
            // example, I2SGCFG 0x13 masks to 3, which exports as TDM12.
            gView.sI2SSettings.nTDMMode = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x07);// tdm mode

            // Codes 0 to 6 map to TDM2 through TDM24. The remaining code 7 exports as 'INVALID
            // VALUE!' while gView still holds 7.
            if (gView.sI2SSettings.nTDMMode == 0x00)
                ExportNodeParam["tdmmode"] =  "TDM2";
            else if (gView.sI2SSettings.nTDMMode == 0x01)
                ExportNodeParam["tdmmode"] = "TDM4";
            else if (gView.sI2SSettings.nTDMMode == 0x02)
                ExportNodeParam["tdmmode"] = "TDM8";
            else if (gView.sI2SSettings.nTDMMode == 0x03)
                ExportNodeParam["tdmmode"] = "TDM12";
            else if (gView.sI2SSettings.nTDMMode == 0x04)
                ExportNodeParam["tdmmode"] = "TDM16";
            else if (gView.sI2SSettings.nTDMMode == 0x05)
                ExportNodeParam["tdmmode"] = "TDM20";
            else if (gView.sI2SSettings.nTDMMode == 0x06)
                ExportNodeParam["tdmmode"] = "TDM24";
            else 
                ExportNodeParam["tdmmode"] = "INVALID VALUE!";


            // Masking with 0x10 keeps bit 4 in place, so the stored size is 0 or 16 rather than a
            // 0/1 flag. With I2SGCFG 0x13 it is 16 and 'ch' becomes '16'. When the bit is clear it
            // is 0 and 'ch' becomes '32'.
            gView.sI2SSettings.nTDMChSize = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x10);
            if (gView.sI2SSettings.nTDMChSize == 16)
                ExportNodeParam["ch"] = "16";
            else
                ExportNodeParam["ch"] = "32";

            // Bit 5 of I2SGCFG chooses between the two word-clock sync modes.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x20) == 0)
            {
                gView.sI2SSettings.nSyncMode = 0; // WCLK_Sync_Mode
                ExportNodeParam["sync"] = "WCLK Sync Mode1: Sync pulse | 50% duty cycle";
            }
            else
            {
                // Here the stored value is the bit itself, 0x20, not 1. The polarity and
                // early-sync fields below store 0 or 1 instead.
                gView.sI2SSettings.nSyncMode = 0x20;
                ExportNodeParam["sync"] = "WCLK Sync Mode2: Sync pulse | 1 BCLK";
            }

            // Bit 7 of I2SGCFG gives sync polarity, and bit 6 (checked next) gives early sync.
            // Both are reduced to 0 or 1.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x80) == 0)
            {
                gView.sI2SSettings.nSyncPolarity = 0;
                ExportNodeParam["syncpol"] = "Low";
            }
            else
            {
                gView.sI2SSettings.nSyncPolarity = 1;
                ExportNodeParam["syncpol"] =  "High";
            }

            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x40) == 0)
            {
                gView.sI2SSettings.bEarlySync = 0;
                ExportNodeParam["earlysync"] = "Disabled";
            }
            else
            {
                gView.sI2SSettings.bEarlySync = 1;
                ExportNodeParam["earlysync"] = "Enabled";
            }

            // I2SCFG bits 3 and 7 give the TX and RX bit-clock polarity, and bits 2 and 6 give the
            // TX and RX interleave flags. Each is reduced to 0 or 1.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x08) == 0)
            {
                gView.sI2SSettings.nBclkTxPolarity = 0;
                ExportNodeParam["tb"] =  "Low";
            }
            else
            {
                gView.sI2SSettings.nBclkTxPolarity = 1;
                ExportNodeParam["tb"] =  "High";
            }

            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x80) == 0)
            {
                gView.sI2SSettings.nBclkRxPolarity = 0;
                ExportNodeParam["rb"] =  "Low";
            }
            else
            {
                gView.sI2SSettings.nBclkRxPolarity = 1;
                ExportNodeParam["rb"] =  "High";
            }

            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x04) == 0)
            {
                gView.sI2SSettings.bTXInterleave = 0;
                ExportNodeParam["tx"] = "Disabled";
            }
            else
            {
                gView.sI2SSettings.bTXInterleave = 1;
                ExportNodeParam["tx"] = "Enabled";
            }

            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x40) == 0)
            {
                gView.sI2SSettings.bRXInterleave = 0;
                ExportNodeParam["rx"] =  "Disabled";
            }
            else
            {
                gView.sI2SSettings.bRXInterleave = 1;
                ExportNodeParam["rx"] =  "Enabled";
            }
           
            // Only the low six bits of I2STXOFFSET hold the offset, so it ranges from 0 to 63.
            // Bits 7 and 6 are read separately below as the tristate-before and tristate-after
            // flags. For example, 0xC5 gives offset ': 05' with both tristate flags enabled.
            gView.sI2SSettings.nTxOffset = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x3F);
            ExportNodeParam["txoffset"] = ": " + String.Format("{0:x2}", gView.sI2SSettings.nTxOffset);
            // The RX offset uses the same six-bit field of I2SRXOFFSET, and the upper bits of that
            // register are not read here.
            gView.sI2SSettings.nRxOffset = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET & 0x3F);
            ExportNodeParam["rxoffset"] = ": " + String.Format("{0:x2}", gView.sI2SSettings.nRxOffset);
            // Bit 7 of I2STXOFFSET sets tristate before transmit and bit 6 sets tristate after.
            // Neither bit changes the offset stored above.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x80) == 0)
            {
                gView.sI2SSettings.bTriStateBeforeTx = 0;
                ExportNodeParam["trisb"] =  "Disabled";
            }
            else
            {
                gView.sI2SSettings.bTriStateBeforeTx = 1;
                ExportNodeParam["trisb"] =  "Enabled";
            }
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & 0x40) == 0)
            {
                gView.sI2SSettings.bTriStateAfterTx = 0;
                ExportNodeParam["trisa"] =  "Disabled";
            }
            else
            {
                gView.sI2SSettings.bTriStateAfterTx = 1;
                ExportNodeParam["trisa"] =  "Enabled";
            }
            ///*** MASTER NODE SECTION END***///

            ///*** CONFIG/CONTROL SECTION START***///
            gView.sConfigCtrlSettings.nSlotFmt = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT);
            ExportNodeParam["slotfmt"] = ": " + String.Format("{0:x2}", gView.sConfigCtrlSettings.nSlotFmt);
            // Slot format, response cycles, up and down slot counts and data control are copied
            // whole with a byte cast. The respcycle, upslot and dnslot strings are formatted from
            // the uncast registers, while slotfmt and datctrl are formatted from the stored byte.
            gView.sConfigCtrlSettings.nRespCycle = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS); 
            ExportNodeParam["respcycle"] = ": " + String.Format("{0:x2}", nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS);

            // PLLCTL is split into two fields. Bit 2, shifted down to 0 or 1, is the time base,
            // and bits 0 and 1 are the bit-clock rate. For example, PLLCTL 0x05 gives time base 1
            // ('Fixed 1024*Fsample') and rate 1 ('48*Fs').
            gView.sConfigCtrlSettings.nPLLTimeBase = (byte)((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0x04) >> 2);
            if (gView.sConfigCtrlSettings.nPLLTimeBase == 0)
            {
                ExportNodeParam["timebase"] = "Legacy Network Discovery";
            }
            else
            {
                ExportNodeParam["timebase"] =  "Fixed 1024*Fsample";
            }
            gView.sConfigCtrlSettings.nBCLKRate = (byte)((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0x03) >> 0); 
            // Rate codes 2 and 3 both fall to the last branch and export '64*Fs', while gView
            // keeps the raw code.
            if (gView.sConfigCtrlSettings.nBCLKRate == 0x00)
            {
                ExportNodeParam["bclkr"] =  "32*Fs";
                
            }
            else if (gView.sConfigCtrlSettings.nBCLKRate == 0x01)
            {
                ExportNodeParam["bclkr"] =  "48*Fs";
                
            }
            else
            {
                ExportNodeParam["bclkr"] =  "64*Fs";
            }

            gView.sConfigCtrlSettings.nPassUpSlots = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS);
            ExportNodeParam["upslot"] = ": " + String.Format("{0:x2}", nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS);
            gView.sConfigCtrlSettings.nPassDwnSlots = (byte)nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS; 
            ExportNodeParam["dnslot"] =  ": " + String.Format("{0:x2}", nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);
            // Bit 1 of I2CCFG is the I2C early-acknowledge flag, stored as 0 or 1.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0x02) != 0)
            {
                
                gView.sConfigCtrlSettings.bI2CEarlyAck = 1;
                ExportNodeParam["earlyack"] = "Enabled";
            }
            else
            {
                gView.sConfigCtrlSettings.bI2CEarlyAck = 0;
                ExportNodeParam["earlyack"] = "Disabled";
            }

            gView.sConfigCtrlSettings.nDatctrl = (byte)nNode.oProperties.nCTLRegister.nREG_A2B_DATCTL;
            ExportNodeParam["datctrl"] = ": " + String.Format("{0:x2}", gView.sConfigCtrlSettings.nDatctrl);
            ///*** CONFIG/CONTROL SECTION END***///
            ///*** SOURCE PIN PORT SECTION STARTS ***///
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x01) == 0)
            {
                // Pin 3 is treated as a GPIO only while I2SCFG bit 0 is clear; otherwise it gets
                // usage code 3. On the GPIO path the GPIOOEN bit (0x08) is tested first, so when
                // both it and the GPIOIEN bit are set, the GPIOOEN branch wins.
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x08) == 0)
                {
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x08) == 0)
                    {
                        // With neither the GPIOOEN nor the GPIOIEN bit set, the usage code is 2.
                        // byte.Parse of the text '2' gives the plain number 2, just as the other
                        // parsed codes in this method give 0, 1, 3 or 4.
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage = byte.Parse(2.ToString());
                        ExportNodeParam["p3use"] = "B_DIS|I_DIS|O_DIS";
                    }
                    else
                    {
                        // When only the GPIOIEN bit is set, the usage code is 0. The pin's PINTEN
                        // interrupt-enable bit and PINTINV polarity bit are read only on this
                        // path.
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage = byte.Parse(0.ToString());
                        ExportNodeParam["p3use"] =  "B_DIS|I_DIS|O_EN";
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x08) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO3Interrupt = 0;
                            ExportNodeParam["int4"] = "DISABLED"; 
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO3Interrupt = 1;
                            ExportNodeParam["int4"] =  "ENABLED"; 
                        }

                        // Each GPIO pin writes its polarity under the single key 'intpol'. When
                        // several of pins 3 to 6 reach this branch, the last one processed sets
                        // the exported text, while gView keeps a separate field for each pin.
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x08) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO3IntPolarity = 0;
                            ExportNodeParam["intpol"] = "Low";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO3IntPolarity = 1;
                            ExportNodeParam["intpol"] =  "High";
                        }
                    }
                }
                else
                {
                    // When the GPIOOEN bit is set, the usage code is 1 and the pin level is taken
                    // from GPIODAT bit 3 into sOutPinVal. The interrupt fields are left untouched
                    // on this path.
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage = byte.Parse(1.ToString());
                    ExportNodeParam["p3use"] =  "B_DIS|I_EN|O_DIS"; 

                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x08) == 0)
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO3Val = 0;
                        ExportNodeParam["p3val"] = "Low";
                    }
                    else
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO3Val = 1;
                        ExportNodeParam["p3val"] =  "High";
                    }
                }
                    
            }
            else // Pin 3 is used as BCLK_TX for PDM configuration
            {
                // Usage code 3 marks the function chosen by I2SCFG bit 0, and no GPIO register is
                // read for the pin in that case.
                gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage = 3;
                ExportNodeParam["p3use"] =  "Clock Tx";
            }


            // Pin 4 follows the same three-way decision as pin 3, using I2SCFG bit 1 and bit 4
            // (0x10) of the pin registers. Its keys are p4use, int5 and p4val.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x02) == 0)
            {
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x10) == 0)
                {
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x10) == 0)
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage = byte.Parse(2.ToString());
                        ExportNodeParam["p4use"] = "B_DIS|I_DIS|O_DIS";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage = byte.Parse(0.ToString());
                        ExportNodeParam["p4use"] =  "B_DIS|I_DIS|O_EN";
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x10) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO4Interrupt = 0;
                            ExportNodeParam["int5"] =  "DISABLED"; 
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO4Interrupt = 1;
                            ExportNodeParam["int5"] =  "ENABLED"; 
                        }

                        // Writes 'intpol' again, replacing any text that pin 3 left there.
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x10) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO4IntPolarity = 0;
                            ExportNodeParam["intpol"] = "Low"; 
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO4IntPolarity = 1;
                            ExportNodeParam["intpol"] =  "High"; 
                        }
                    }
                }
                else
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage = byte.Parse(1.ToString());
                    ExportNodeParam["p4use"] =  "B_DIS|I_EN|O_DIS";

                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x10) == 0)
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO4Val = 0;
                        ExportNodeParam["p4val"] =  "Low";
                    }
                    else
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO4Val = 1;
                        ExportNodeParam["p4val"] =  "High";
                    }
                }
                   
            }
            else // Pin 4 is used as LRCLK_TX for PDM configuration
            {
                // As for pin 3, code 3 means the function chosen by I2SCFG, and no pin register is
                // read.
                gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage = byte.Parse(3.ToString());
                ExportNodeParam["p4use"] =  "LRclk Tx";
            }

            // Pin 5 has one extra level: PDMCTL bit 0 is checked before I2SCFG bit 4. When that
            // PDMCTL bit is set, the pin gets code 4 whatever I2SCFG holds. Otherwise the usual
            // GPIO decision runs on bit 5 (0x20) of the pin registers.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x01) == 0)
            {
                
                if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x10) == 0)
                {
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x20) == 0)
                    {
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x20) == 0)
                        {
                            gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = byte.Parse(2.ToString());
                            ExportNodeParam["p5use"] =  "B_DIS|I_DIS|O_DIS"; 
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = byte.Parse(0.ToString());
                            ExportNodeParam["p5use"] =  "B_DIS|I_DIS|O_EN";
                            
                            if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x20) == 0)
                            {
                                gView.sGPIOSettings.sPinIntConfig.bGPIO5Interrupt = 0;
                                ExportNodeParam["int6"] =  "DISABLED";
                            }
                            else
                            {
                                gView.sGPIOSettings.sPinIntConfig.bGPIO5Interrupt = 1;
                                ExportNodeParam["int6"] =  "ENABLED";
                            }

                            // Replaces any 'intpol' text written by pins 3 and 4.
                            if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x20) == 0)
                            {
                                gView.sGPIOSettings.sPinIntConfig.bGPIO5IntPolarity = 0;
                                ExportNodeParam["intpol"] = "Low";
                            }
                            else
                            {
                                gView.sGPIOSettings.sPinIntConfig.bGPIO5IntPolarity = 1;
                                ExportNodeParam["intpol"] =  "High"; 
                            }
                        }
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = byte.Parse(1.ToString());
                        ExportNodeParam["p5use"] = "B_DIS|I_EN|O_DIS"; 

                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x20) == 0)
                        {
                            gView.sGPIOSettings.sOutPinVal.bGPIO5Val = 0;
                            ExportNodeParam["p5val"] =  "Low";
                        }
                        else
                        {
                            gView.sGPIOSettings.sOutPinVal.bGPIO5Val = 1;
                            ExportNodeParam["p5val"] =  "High";
                        }
                    }
                        
                }
                else // Pin 5 is used as SDATA_RX0 for PDM configuration
                {
                    // Code 3 here comes from I2SCFG bit 4 being set while PDMCTL bit 0 is clear.
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = 3;
                    ExportNodeParam["p5use"] =  "Sdata Rx0"; 
                }

            }
            else // Pin5 is used as PDM Clock for PDM configuration
            {
                // Code 4 is reached only on pins 5 and 6, and only through a PDMCTL bit.
                gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = 4;
                ExportNodeParam["p5use"] =  "PDM Clk";
            }


            // Pin 6 works like pin 5 but uses PDMCTL bit 2, I2SCFG bit 5 and bit 6 (0x40) of the
            // pin registers. For example, PDMCTL 0x04 gives code 4 ('PDM Data1') and skips every
            // other check for this pin.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x04) == 0x00) // pin 6 used for tdm/i2s and type1/type2 pdm microphone type
            {
                if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x20) == 0)
                {
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x40) == 0)
                    {
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x40) == 0)
                        {
                            gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse(2.ToString());
                            ExportNodeParam["p6use"] =  "B_DIS|I_DIS|O_DIS";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse(0.ToString());
                            ExportNodeParam["p6use"] =  "B_DIS|I_DIS|O_EN";
                            if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x40) == 0)
                            {
                                gView.sGPIOSettings.sPinIntConfig.bGPIO6Interrupt = 0;
                                ExportNodeParam["int7"] =  "DISABLED";
                            }
                            else
                            {
                                gView.sGPIOSettings.sPinIntConfig.bGPIO6Interrupt = 1;
                                ExportNodeParam["int7"] =  "ENABLED";
                            }

                            // This is the last write of 'intpol', so its text wins whenever pin 6
                            // takes this path.
                            if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x40) == 0)
                            {
                                gView.sGPIOSettings.sPinIntConfig.bGPIO6IntPolarity = 0;
                                ExportNodeParam["intpol"] =  "Low";
                            }
                            else
                            {
                                gView.sGPIOSettings.sPinIntConfig.bGPIO6IntPolarity = 1;
                                ExportNodeParam["intpol"] =  "High"; 
                            }
                        }
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse(1.ToString());
                        ExportNodeParam["p6use"] = "B_DIS|I_EN|O_DIS"; 

                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x40) == 0)
                        {
                            gView.sGPIOSettings.sOutPinVal.bGPIO6Val = 0;
                            ExportNodeParam["p6val"] =  "Low";
                        }
                        else
                        {
                            gView.sGPIOSettings.sOutPinVal.bGPIO6Val = 1;
                            ExportNodeParam["p6val"] =  "High";
                        }
                    }
                       
                }
                else // PIN6 used as SDATA_RX1 for PDM configuration
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse(3.ToString());
                    ExportNodeParam["p6use"] =  "Sdata Rx1"; 
                }

            }
            else // PIN6 used as PDM_DATA1 for PDM microphone type 2 for PDM configuration
            {
                gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse(4.ToString());
                ExportNodeParam["p6use"] =  "PDM Data1";
            }

            // Bit 0 of PINCFG sets one drive-strength flag, stored as 0 or 1.
            if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0x01) == 0)
            {
                gView.sGPIOSettings.bHighDriveStrength = 0;
                ExportNodeParam["drive"] =  "Low";
            }
            else
            {
                gView.sGPIOSettings.bHighDriveStrength = 1;
                ExportNodeParam["drive"] =  "High";
            }
            ////*** SOURCE PIN PORT SECTION ENDS ***///
            //*** INTERRUPTS MASK SECTION STARTS ***///
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x01) !=0)
            {
                // INTMSK0 bits 0 to 6 each map to one report flag, and bit 7 is not read. A set
                // bit gives 1 and 'Enable'; a clear bit gives 0 and 'Disable'. For example,
                // INTMSK0 0x05 enables only 'ht' and 'crc'.
                gView.sInterruptSettings.bReportHDCNTErr = 1;
                ExportNodeParam["ht"] = "Enable";
            }
            else
            {
                gView.sInterruptSettings.bReportHDCNTErr = 0;
                ExportNodeParam["ht"] = "Disable";
            }
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x02) != 0)
            {
                gView.sInterruptSettings.bReportDDErr = 1;
                ExportNodeParam["dd"] = "Enable";
            }
            else
            {
                gView.sInterruptSettings.bReportDDErr = 0;
                ExportNodeParam["dd"] = "Disable";
            }
                
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x04) !=0)
            {
                gView.sInterruptSettings.bReportCRCErr = 1;
                ExportNodeParam["crc"] = "Enable";
            }
            else
            {
                gView.sInterruptSettings.bReportCRCErr = 0;
                ExportNodeParam["crc"] = "Disable";
            }
                
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x08) !=0)
            {
                gView.sInterruptSettings.bReportDataParityErr = 1;
                ExportNodeParam["pe"] =  "Enable";
            }
            else
            {
                gView.sInterruptSettings.bReportDataParityErr = 0;
                ExportNodeParam["pe"] =  "Disable";
            }
                
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x10) != 0)
            {
                gView.sInterruptSettings.bReportPwrErr = 1;
                ExportNodeParam["pwr"] =  "Enable";
            }
            else
            {
                gView.sInterruptSettings.bReportPwrErr = 0;
                ExportNodeParam["pwr"] =  "Disable";
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x20) != 0)
            {
                gView.sInterruptSettings.bReportErrCntOverFlow = 1;
                ExportNodeParam["ec"] =  "Enable";
            }
            else
            {
                gView.sInterruptSettings.bReportErrCntOverFlow = 0;
                ExportNodeParam["ec"] =  "Disable";
            }
                 
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x40) != 0)
            {
                gView.sInterruptSettings.bReportSRFMissErr = 1;
                ExportNodeParam["smf"] =  "Enable";
            }
            else
            {
                gView.sInterruptSettings.bReportSRFMissErr = 0;
                ExportNodeParam["smf"] =  "Disable";
            }

			// Only bits 3 to 6 of INTMSK1 are read, one for each of GPIO pins 3 to 6, under keys
			// p3 to p6. These flags are set whatever pin usage was chosen above.
			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x08) != 0)
			{
				gView.sInterruptSettings.bReportGPIO3 = 1;
				ExportNodeParam["p3"] =  "Enable";
			}
			else
			{
				gView.sInterruptSettings.bReportGPIO3 = 0;
				ExportNodeParam["p3"] =  "Disable";
			}

			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x10) != 0)
			{
				gView.sInterruptSettings.bReportGPIO4 = 1;
				ExportNodeParam["p4"] =  "Enable";
			}
			else
			{
				gView.sInterruptSettings.bReportGPIO4 = 0;
				ExportNodeParam["p4"] =  "Disable";
			}

			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x20) != 0)
			{
				gView.sInterruptSettings.bReportGPIO5 = 1;
				ExportNodeParam["p5"] =  "Enable";
			}
			else
			{
				gView.sInterruptSettings.bReportGPIO5 = 0;
				ExportNodeParam["p5"] =  "Disable";
			}

			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x40) != 0)
			{
				gView.sInterruptSettings.bReportGPIO6 = 1;
				ExportNodeParam["p6"] =  "Enable";
			}
			else
			{
				gView.sInterruptSettings.bReportGPIO6 = 0;
				ExportNodeParam["p6"] =  "Disable";
			}

			// INTMSK2 bits 0 to 3 give the discovery-done, I2C error, frame CRC and slave request
			// flags, using the same 1/'Enable' and 0/'Disable' scheme.
			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0x02) != 0)
			{
				gView.sInterruptSettings.bReportI2CErr = 1;
				ExportNodeParam["i2cerr"] =  "Enable";
			}
			else
			{
				gView.sInterruptSettings.bReportI2CErr = 0;
				ExportNodeParam["i2cerr"] =  "Disable";
			}

			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0x01) != 0)
			{
				gView.sInterruptSettings.bDiscComplete = 1;
				ExportNodeParam["dscdone"] =  "Enable";
			}
			else
			{
				gView.sInterruptSettings.bDiscComplete = 0;
				ExportNodeParam["dscdone"] =  "Disable";
			}

			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0x04) != 0)
			{
				gView.sInterruptSettings.bIntFrameCRCErr = 1;
				ExportNodeParam["ft"] =  "Enable";
			}
			else
			{
				gView.sInterruptSettings.bIntFrameCRCErr = 0;
				ExportNodeParam["ft"] =  "Disable";
			}

			if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & 0x08) != 0)
			{
				gView.sInterruptSettings.bSlaveIntReq = 1;
				ExportNodeParam["ir"] =  "Enable";
			}
			else
			{
				gView.sInterruptSettings.bSlaveIntReq = 0;
				ExportNodeParam["ir"] =  "Disable";
			}
			///*** INTERRUPTS MASK SECTION ENDS ***///
			///*** MISC UPLOADED SECTION STARTS***///
			gView.sRegSettings.nSWCTL = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL & 0xFF); 
            // The remaining registers are copied whole: each & 0xFF keeps the low eight bits
            // before the byte cast. Each export string is formatted from the stored byte, so the
            // two outputs match.
            ExportNodeParam["sw"] = ": " + String.Format("{0:x2}", gView.sRegSettings.nSWCTL);
            gView.sRegSettings.nPDMCTL = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0xFF); 
            // Masking nPDMCTL with 0xFF again changes nothing, since it already holds a byte.
            ExportNodeParam["pdm"] = ": " + String.Format("{0:x2}", gView.sRegSettings.nPDMCTL & 0xFF);
            gView.sRegSettings.nTESTMODE = (byte)(nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE & 0xFF); 
            ExportNodeParam["testmode"] = ": " + String.Format("{0:x2}", gView.sRegSettings.nTESTMODE);

            // BECCTL, GENERR and RAISE come from the interrupt register group, ERRMGMT and I2STEST
            // from the I2C/I2S group, and TESTMODE from the PRBS group.
            gView.sRegSettings.nBECCTL = (byte)(nNode.oProperties.nINTRegister.nREG_A2B_BECCTL & 0xFF); 
            ExportNodeParam["bec"] = ": " + String.Format("{0:x2}", gView.sRegSettings.nBECCTL);
            gView.sRegSettings.nERRMGMT = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT & 0xFF); 
            ExportNodeParam["errmgmt"] = ": " + String.Format("{0:x2}", gView.sRegSettings.nERRMGMT);
            gView.sRegSettings.nI2STEST = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST & 0xFF); 
            ExportNodeParam["i2stst"] = ": " + String.Format("{0:x2}", gView.sRegSettings.nI2STEST);
            gView.sRegSettings.nGENERR = (byte)(nNode.oProperties.nINTRegister.nREG_A2B_GENERR & 0xFF); 
            ExportNodeParam["generr"] = ": " + String.Format("{0:x2}", gView.sRegSettings.nGENERR);
            gView.sRegSettings.nRAISE = (byte)(nNode.oProperties.nINTRegister.nREG_A2B_RAISE & 0xFF);
            ExportNodeParam["raise"] = ": " + String.Format("{0:x2}", gView.sRegSettings.nRAISE);
            ///*** MISC UPLOADED SECTION ENDS***///
        }
    }

}
