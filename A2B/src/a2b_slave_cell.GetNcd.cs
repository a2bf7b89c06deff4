/*
 * Copies one A2B slave node's settings and register values into two outputs at once: a typed view
 * object that the caller passes by reference, and a string dictionary of export parameters keyed
 * by fixed names. A single static method runs straight through the sections in turn: identity,
 * authentication, I2S, control slots, cable length, GPIO pin multiplexing, PDM, interrupt masks,
 * raw registers and the attached peripheral list. Most fields come from testing single bits of a
 * register group in nNode.oProperties, and most export values are either fixed label strings or
 * "0x"-prefixed hex text. The two outputs are the only state the method touches.
 */
using System;
using System.Collections.Generic;
using Analog.BaseLib.Cell;
using A2B.NodeProperties;


namespace A2B
{
    public partial class a2b_slave_cell : BaseCell, IA2BCell
    {
        /// <summary>
        /// Because gView is passed by ref, fields assigned here reach the caller's variable. Export
        /// entries are written with the dictionary indexer, so a key that already exists is
        /// overwritten instead of throwing. Keys belonging to a branch that is not taken are
        /// neither written nor removed. nNode, its oProperties register groups and nConnectedTo
        /// must be non-null, and nConnectedTo needs at least nConnectedToCount entries. Nothing is
        /// returned.
        /// </summary>
        public static void GetSlaveNCD(ref ADI_A2B_SLAVE_NCD gView, ADI_A2B_NODE nNode,
                                            ref Dictionary<string, string> ExportNodeParam)
        {
            ExportNodeParam["NODE_NCD_TYPE_T"] = "A2B_SLAVE_NODE_T";

            gView.nNodeID = nNode.nID;
            // Every "0x" value in this method uses the {0:X} format, which gives uppercase hex
            // with no zero padding. For example, an ID of 10 is exported as "0xA" and an ID of 255
            // as "0xFF".
            ExportNodeParam["PHY_NODE_ID"] = "0x" + string.Format("{0:X}", nNode.nID);

            gView.nSrcNodeID = nNode.nA2BSrcNodeID;
            ExportNodeParam["SRC_NODE_ID"] = "0x" + string.Format("{0:X}", nNode.nA2BSrcNodeID);

            gView.ePartNum = nNode.ePartNum;
            // The export text is taken from the value just stored in the view, so the view and the
            // dictionary agree.
            ExportNodeParam["NODE_PARTNO"] = gView.ePartNum.ToString();

            ExportNodeParam["NODE_NAME"] = nNode.NodeName;

            // The auto-config flag goes only into the view and gets no export key, while NODE_NAME
            // above goes only into the export.
            gView.bEnableAutoConfig = nNode.bEnableAutoConfig;

            gView.bLocalPowered = nNode.bLocalPowered;

            // Any value above zero exports as "1", so a stored 2 also gives "1". The view keeps
            // the raw value unchanged.
            ExportNodeParam["NODE_IS_PWRED"] = (gView.bLocalPowered > 0 ? "1" : "0");

            // The cast keeps only the low 8 bits in the default unchecked context. Because the
            // export formats the stored byte, both outputs see the same value: a register value of
            // 0x1AD becomes 0xAD and is exported as "0xAD".
            gView.sAuthSettings.nVendorID = (byte)(nNode.oProperties.nIDRegister.nREG_A2B_VENDOR);
            ExportNodeParam["AUTH_VENDID"] = "0x" + string.Format("{0:X}", gView.sAuthSettings.nVendorID);

            gView.sAuthSettings.nVersionID = (byte)(nNode.oProperties.nIDRegister.nREG_A2B_VERSION);
            ExportNodeParam["AUTH_VERSID"] = "0x" + string.Format("{0:X}", gView.sAuthSettings.nVersionID);

            gView.sAuthSettings.nProductID = (byte)(nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT);
            ExportNodeParam["AUTH_PRODID"] = "0x" + string.Format("{0:X}", gView.sAuthSettings.nProductID);

            gView.sAuthSettings.nCapability = (byte)(nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY);
            ExportNodeParam["AUTH_CAPABILITY"] = "0x" + string.Format("{0:X}", gView.sAuthSettings.nCapability);

            // The transceiver auth flag is stored inverted. An ignored authentication gives 0, and
            // bTransceiverAuth is 1 only when authentication is not ignored. bAnalyzerNode is
            // 1 when the analyze option is on.
            gView.sAuthSettings.bTransceiverAuth = Convert.ToByte(!(nNode.bIgnoreNodeAuthentication));
            ExportNodeParam["AUTH_TRANSAUTHEN"] = AD2410.function_EnableDisable(gView.sAuthSettings.bTransceiverAuth);

            gView.sAuthSettings.bAnalyzerNode = Convert.ToByte(nNode.bEnableAnalyzeNode);
            ExportNodeParam["AUTH_ANALYZERNODE"] = AD2410.function_EnableDisable(gView.sAuthSettings.bAnalyzerNode);

            // The low three bits of I2SGCFG select the TDM mode. Codes 0 to 6 map in order to
            // TDM2, TDM4, TDM8, TDM12, TDM16, TDM20 and TDM24. The mask limits the code to 0–7, so
            // 7 is the only value that reaches the INVALID branch. For example, I2SGCFG 0x23 gives
            // 3, which maps to TDM12. The view keeps the raw 3-bit code.
            gView.sI2SSettings.nTDMMode = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x07);
            if (gView.sI2SSettings.nTDMMode == 0)
            {
                ExportNodeParam["I2S_TDMMODE"] = "TDM_MODE_TDM2";
            }
            else if (gView.sI2SSettings.nTDMMode == 1)
            {
                ExportNodeParam["I2S_TDMMODE"] = "TDM_MODE_TDM4";
            }
            else if (gView.sI2SSettings.nTDMMode == 2)
            {
                ExportNodeParam["I2S_TDMMODE"] = "TDM_MODE_TDM8";
            }
            else if (gView.sI2SSettings.nTDMMode == 3)
            {
                ExportNodeParam["I2S_TDMMODE"] = "TDM_MODE_TDM12";
            }
            else if (gView.sI2SSettings.nTDMMode == 4)
            {
                ExportNodeParam["I2S_TDMMODE"] = "TDM_MODE_TDM16";
            }
            else if (gView.sI2SSettings.nTDMMode == 5)
            {
                ExportNodeParam["I2S_TDMMODE"] = "TDM_MODE_TDM20";
            }
            else if (gView.sI2SSettings.nTDMMode == 6)
            {
                ExportNodeParam["I2S_TDMMODE"] = "TDM_MODE_TDM24";
            }
            else
            {
                ExportNodeParam["I2S_TDMMODE"] = "TDM_MODE_INVALID";
            }

            // Only rate codes 0, 5 and 6 in the low three bits of I2SRATE are recognised. For
            // codes 1–4 and 7, neither nSamplingRate nor the I2S_SAMPRATE key is written, so they
            // keep whatever the caller's objects already held. For example, I2SRATE 0x45 gives
            // code 5, which is 96000, and its 0x40 bit also sets bReduce further down.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07) == 0)
            {
                gView.sI2SSettings.sI2SRateConfig.nSamplingRate = 0;
                ExportNodeParam["I2S_SAMPRATE"] = "SAMPLING_RATE_192000";
            }
            else if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07) == 5)
            {
                gView.sI2SSettings.sI2SRateConfig.nSamplingRate = 5;
                ExportNodeParam["I2S_SAMPRATE"] = "SAMPLING_RATE_96000";
            }
            else if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07) == 6)
            {
                gView.sI2SSettings.sI2SRateConfig.nSamplingRate = 6;
                ExportNodeParam["I2S_SAMPRATE"] = "SAMPLING_RATE_48000";
            }

            // Masking with 0x10 leaves either 0 or 16, so comparing with 16 tests that one bit.
            // The view stores 16, not 1, when the bit is set. For example, I2SGCFG 0x13 gives
            // 16TCLK, while 0x03 gives 32TCLK.
            gView.sI2SSettings.nTDMChSize = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x10);
            if (gView.sI2SSettings.nTDMChSize == 16)
            {
                ExportNodeParam["I2S_TDMCHSIZE"] = "TDM_CHLEN_16TCLK";
            }
            else
            {
                ExportNodeParam["I2S_TDMCHSIZE"] = "TDM_CHLEN_32TCLK";
            }

            // The view stores the bit value 0x20 itself rather than 1, unlike the polarity and
            // early-sync fields below, which store 0 or 1. Anything that reads nSyncMode has to
            // expect either 0 or 0x20.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x20) == 0)
            {
                gView.sI2SSettings.nSyncMode = 0;
                ExportNodeParam["I2S_SYNCMODE"] = "I2S_SYNCMODE_TO_POR";
            }
            else
            {
                gView.sI2SSettings.nSyncMode = 0x20;
                ExportNodeParam["I2S_SYNCMODE"] = "I2S_SYNCMODE_TO_ETDM";
            }

            // Bit 7 of I2SGCFG selects the sync polarity and is stored as 0 or 1. Each of these
            // I2SGCFG tests reads its own bit, so their order does not change the result.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x80) == 0)
            {
                gView.sI2SSettings.nSyncPolarity = 0;
                ExportNodeParam["I2S_SYNCPOLARITY"] = "SYNC_LEFT_ON_RISING";
            }
            else
            {
                gView.sI2SSettings.nSyncPolarity = 1;
                ExportNodeParam["I2S_SYNCPOLARITY"] = "SYNC_LEFT_ON_FALLING";
            }

            // Bit 6 of I2SGCFG controls early sync and is stored as 0 or 1.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x40) == 0)
            {
                gView.sI2SSettings.bEarlySync = 0;
                ExportNodeParam["I2S_EARLYSYNC"] = "I2S_SYNC_EARLY_DISABLED";
            }
            else
            {
                gView.sI2SSettings.bEarlySync = 1;
                ExportNodeParam["I2S_EARLYSYNC"] = "I2S_SYNC_EARLY_ENABLED";
            }

            // The view gets the byte cast of the offset, while the export text is formatted from
            // the register value itself. The two match as long as the register holds a value up to
            // 0xFF.
            gView.sI2SSettings.nSyncOffset = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET);
            ExportNodeParam["I2S_SYNCOFFSET"] = "0x" + string.Format("{0:X}", nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET);

            // In I2SCFG, bit 0x08 selects the transmit BCLK edge, 0x80 the receive edge, 0x04
            // transmit interleave and 0x40 receive interleave. Its lower bits 0x01, 0x02, 0x10 and
            // 0x20 are read again further down to claim GPIO3 to GPIO6 for I2S functions.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x08) == 0)
            {
                gView.sI2SSettings.nBclkTxPolarity = 0;
                ExportNodeParam["I2S_BCLKTOUT"] = "SYNC_LEFT_ON_RISING";
            }
            else
            {
                gView.sI2SSettings.nBclkTxPolarity = 1;
                ExportNodeParam["I2S_BCLKTOUT"] = "SYNC_LEFT_ON_FALLING";
            }

            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x80) == 0)
            {
                gView.sI2SSettings.nBclkRxPolarity = 0;
                ExportNodeParam["I2S_BCLKRIN"] = "SYNC_LEFT_ON_RISING";
            }
            else
            {
                gView.sI2SSettings.nBclkRxPolarity = 1;
                ExportNodeParam["I2S_BCLKRIN"] = "SYNC_LEFT_ON_FALLING";
            }

            // Interleave settings are stored as 0 or 1 in the view. Transmit interleave is bit 2
            // and receive interleave is bit 6.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x04) == 0)
            {
                gView.sI2SSettings.bTXInterleave = 0;
                ExportNodeParam["I2S_TXINTERLEAVE"] = "I2S_SYNC_EARLY_DISABLED";
            }
            else
            {
                gView.sI2SSettings.bTXInterleave = 1;
                ExportNodeParam["I2S_TXINTERLEAVE"] = "I2S_SYNC_EARLY_ENABLED";
            }

            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x40) == 0)
            {
                gView.sI2SSettings.bRXInterleave = 0;
                ExportNodeParam["I2S_RXINTERLEAVE"] = "I2S_SYNC_EARLY_DISABLED";
            }
            else
            {
                gView.sI2SSettings.bRXInterleave = 1;
                ExportNodeParam["I2S_RXINTERLEAVE"] = "I2S_SYNC_EARLY_ENABLED";
            }

            // Bit 6 of I2SRATE is read independently of the three rate-code bits tested earlier,
            // so rate reduction can be on for any rate code, including the ones left unrecognised
            // above.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x40) == 0)
            {
                gView.sI2SSettings.sI2SRateConfig.bReduce = 0;
                ExportNodeParam["I2S_RATEREDUCE"] = "I2S_SYNC_EARLY_DISABLED";
            }
            else
            {
                gView.sI2SSettings.sI2SRateConfig.bReduce = 1;
                ExportNodeParam["I2S_RATEREDUCE"] = "I2S_SYNC_EARLY_ENABLED";
            }

            // Bit 1 of CLKCFG selects the codec clock rate. Bit 0 of the same register decides
            // later whether GPIO2 is taken over as a clock pin.
            if ((nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG & 0x02) == 0)
            {
                gView.sI2SSettings.nCodecClkRate = 0;
                ExportNodeParam["I2S_CODECLKRATE"] = "I2S_CODECLKRATE_512FS";
            }
            else
            {
                gView.sI2SSettings.nCodecClkRate = 1;
                ExportNodeParam["I2S_CODECLKRATE"] = "I2S_CODECLKRATE_1024FS";
            }

            // The slot and response-cycle counts are cast to bytes for the view, and the export
            // formats the source register value in hex. For example, 32 upstream slots are
            // exported as "0x20".
            gView.sConfigCtrlSettings.nRespCycle = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS);
            ExportNodeParam["CTRL_RESPCYC"] = "0x" + string.Format("{0:X}", nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS);

            gView.sConfigCtrlSettings.nPassUpSlots = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS);
            ExportNodeParam["CTRL_PASSUPSLOTS"] = "0x" + string.Format("{0:X}", nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS);

            gView.sConfigCtrlSettings.nPassDwnSlots = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);
            ExportNodeParam["CTRL_PASSDNSLOTS"] = "0x" + string.Format("{0:X}", nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);

            // I2CCFG bit 0 chooses the I2C frequency, stored as 0 or 1, and bit 2 chooses the
            // superframe rate.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0x01) == 0)
            {
                gView.sConfigCtrlSettings.nI2CFrequency = 0;
                ExportNodeParam["CTRL_I2CFREQ"] = "100 Kbps";
            }
            else
            {
                gView.sConfigCtrlSettings.nI2CFrequency = 1;
                ExportNodeParam["CTRL_I2CFREQ"] = "400 Kbps";
            }

            // As with nSyncMode, nSuperFrameRate stores the tested bit value, so it holds either 0
            // or 0x04 rather than 0 or 1.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & 0x04) == 0)
            {
                gView.sConfigCtrlSettings.nSuperFrameRate = 0;
                ExportNodeParam["CTRL_SUPFRAMERATE"] = "4 Muxed Transactions";
            }
            else
            {
                gView.sConfigCtrlSettings.nSuperFrameRate = 0x04;
                ExportNodeParam["CTRL_SUPFRAMERATE"] = "8 Muxed Transactions";
            }

            gView.sConfigCtrlSettings.nBroadCastSlots = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS);
            ExportNodeParam["CTRL_BROADCASTSLOTS"] = "0x" + string.Format("{0:X}", nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS);

            gView.sConfigCtrlSettings.nLocalDwnSlotsConsume = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS);
            ExportNodeParam["CTRL_LOCALDNSLOTS"] = "0x" + string.Format("{0:X}", nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS);

            gView.sConfigCtrlSettings.nLocalUpSlotsContribute = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS);
            ExportNodeParam["CTRL_LOCALUPSLOTS"] = "0x" + string.Format("{0:X}", nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS);

            gView.nAsideCableLen = (byte)(nNode.nAsideCableLen);
            ExportNodeParam["NODE_ASIDE_CABLE_LEN"] = string.Format("{0} /* length of the cable in decimeters */", nNode.nAsideCableLen);

            // Each GPIO pin n is decoded from bit n of GPIOOEN, GPIOIEN, PINTEN, PINTINV and
            // GPIODAT. Output enable is tested first, so a pin whose output and input enable bits
            // are both set is reported as an output. Pin usage codes are 0 for input, 1 for output
            // and 2 for tri-state. For example, with GPIOOEN 0x00, GPIOIEN 0x01 and PINTEN 0x01,
            // GPIO0 becomes an input with its interrupt enabled.
            if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x01) == 0)
            {
                // When neither enable bit is set, the pin is tri-state. Its interrupt and
                // output-value fields and keys are not touched, so they keep whatever values they
                // held before the call.
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x01) == 0)
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage = byte.Parse((0x02).ToString());
                    ExportNodeParam["GPIO0USAGE"] = "PINUSE_TRI";
                }
                else
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage = byte.Parse((0x00).ToString());
                    ExportNodeParam["GPIO0USAGE"] = "PINUSE_INPUT";

                    // Interrupt enable and interrupt polarity are read only for pins configured as
                    // inputs. The same PINTEN and PINTINV bit positions are ignored for output and
                    // tri-state pins.
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x01) == 0)
                    {
                        gView.sGPIOSettings.sPinIntConfig.bGPIO0Interrupt = 0;
                        ExportNodeParam["INT0ENABLE"] = "NO_INTERRUPT";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinIntConfig.bGPIO0Interrupt = 1;
                        ExportNodeParam["INT0ENABLE"] = "YES_INTERRUPT";
                    }

                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x01) == 0)
                    {
                        gView.sGPIOSettings.sPinIntConfig.bGPIO0IntPolarity = 0;
                        ExportNodeParam["INT0POLARITY"] = "SYNC_LEFT_ON_RISING";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinIntConfig.bGPIO0IntPolarity = 1;
                        ExportNodeParam["INT0POLARITY"] = "SYNC_LEFT_ON_FALLING";
                    }
                }
            }
            else
            {
                gView.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage = byte.Parse((0x01).ToString());
                ExportNodeParam["GPIO0USAGE"] = "PINUSE_OUTPUT";

                // The output level comes from the pin's GPIODAT bit and is read only when the pin
                // is an output.
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x01) == 0)
                {
                    gView.sGPIOSettings.sOutPinVal.bGPIO0Val = 0;
                    ExportNodeParam["OUT0VALUE"] = "OUT_LOW";
                }
                else
                {
                    gView.sGPIOSettings.sOutPinVal.bGPIO0Val = 1;
                    ExportNodeParam["OUT0VALUE"] = "OUT_HIGH";
                }
            }

            // GPIO1 follows the same decoding as GPIO0, using bit 1 (mask 0x02) of every register.
            if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x02) == 0)
            {
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x02) == 0)
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage = byte.Parse((0x02).ToString());
                    ExportNodeParam["GPIO1USAGE"] = "PINUSE_TRI";
                }
                else
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage = byte.Parse((0x00).ToString());
                    ExportNodeParam["GPIO1USAGE"] = "PINUSE_INPUT";

                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x02) == 0)
                    {
                        gView.sGPIOSettings.sPinIntConfig.bGPIO1Interrupt = 0;
                        ExportNodeParam["INT1ENABLE"] = "NO_INTERRUPT";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinIntConfig.bGPIO1Interrupt = 1;
                        ExportNodeParam["INT1ENABLE"] = "YES_INTERRUPT";
                    }

                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x02) == 0)
                    {
                        gView.sGPIOSettings.sPinIntConfig.bGPIO1IntPolarity = 0;
                        ExportNodeParam["INT1POLARITY"] = "SYNC_LEFT_ON_RISING";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinIntConfig.bGPIO1IntPolarity = 1;
                        ExportNodeParam["INT1POLARITY"] = "SYNC_LEFT_ON_FALLING";
                    }
                }
            }
            else
            {
                gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage = byte.Parse((0x01).ToString());
                ExportNodeParam["GPIO1USAGE"] = "PINUSE_OUTPUT";

                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x02) == 0)
                {
                    gView.sGPIOSettings.sOutPinVal.bGPIO1Val = 0;
                    ExportNodeParam["OUT1VALUE"] = "OUT_LOW";
                }
                else
                {
                    gView.sGPIOSettings.sOutPinVal.bGPIO1Val = 1;
                    ExportNodeParam["OUT1VALUE"] = "OUT_HIGH";
                }
            }

            // Before the normal GPIO decoding, GPIO2 checks CLKCFG bit 0. When that bit is set,
            // the pin takes usage code 3 whatever its GPIOOEN and GPIOIEN bits say. When it is
            // clear, the standard pattern runs with mask 0x04.
            if ((nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG & 0x01) == 0)
            {
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x04) == 0)
                {
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x04) == 0)
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage = byte.Parse((0x02).ToString());
                        ExportNodeParam["GPIO2USAGE"] = "PINUSE_TRI";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage = byte.Parse((0x00).ToString());
                        ExportNodeParam["GPIO2USAGE"] = "PINUSE_INPUT";

                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x04) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO2Interrupt = 0;
                            ExportNodeParam["INT2ENABLE"] = "NO_INTERRUPT";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO2Interrupt = 1;
                            ExportNodeParam["INT2ENABLE"] = "YES_INTERRUPT";
                        }

                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x04) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO2IntPolarity = 0;
                            ExportNodeParam["INT2POLARITY"] = "SYNC_LEFT_ON_RISING";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO2IntPolarity = 1;
                            ExportNodeParam["INT2POLARITY"] = "SYNC_LEFT_ON_FALLING";
                        }
                    }
                }
                else
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage = byte.Parse((0x01).ToString());
                    ExportNodeParam["GPIO2USAGE"] = "PINUSE_OUTPUT";

                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x04) == 0)
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO2Val = 0;
                        ExportNodeParam["OUT2VALUE"] = "OUT_LOW";
                    }
                    else
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO2Val = 1;
                        ExportNodeParam["OUT2VALUE"] = "OUT_HIGH";
                    }
                }
            }
            else
            {
                // Here the code is assigned as a literal instead of through byte.Parse. It is the
                // same value 3 that the other pins use for their alternate function.
                gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage = (0x03);
                ExportNodeParam["GPIO2USAGE"] = "PINUSE_RCLK";
            }

            // GPIO3 is claimed by I2SCFG bit 0 with usage code 3. Otherwise it is decoded as a
            // normal GPIO with mask 0x08.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x01) == 0)
            {
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x08) == 0)
                {
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x08) == 0)
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage = byte.Parse((0x02).ToString());
                        ExportNodeParam["GPIO3USAGE"] = "PINUSE_TRI";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage = byte.Parse((0x00).ToString());
                        ExportNodeParam["GPIO3USAGE"] = "PINUSE_INPUT";

                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x08) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO3Interrupt = 0;
                            ExportNodeParam["INT3ENABLE"] = "NO_INTERRUPT";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO3Interrupt = 1;
                            ExportNodeParam["INT3ENABLE"] = "YES_INTERRUPT";
                        }

                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x08) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO3IntPolarity = 0;
                            ExportNodeParam["INT3POLARITY"] = "SYNC_LEFT_ON_RISING";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO3IntPolarity = 1;
                            ExportNodeParam["INT3POLARITY"] = "SYNC_LEFT_ON_FALLING";
                        }
                    }
                }
                else
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage = byte.Parse((0x01).ToString());
                    ExportNodeParam["GPIO3USAGE"] = "PINUSE_OUTPUT";

                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x08) == 0)
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO3Val = 0;
                        ExportNodeParam["OUT3VALUE"] = "OUT_LOW";
                    }
                    else
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO3Val = 1;
                        ExportNodeParam["OUT3VALUE"] = "OUT_HIGH";
                    }
                }
            }
            else
            {
                gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage = (0x03);
                ExportNodeParam["GPIO3USAGE"] = "PINUSE_RBCLK";
            }

            // GPIO4 is claimed by I2SCFG bit 1 with usage code 3. Otherwise it is decoded as a
            // normal GPIO with mask 0x10.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x02) == 0)
            {
                if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x10) == 0)
                {
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x10) == 0)
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage = byte.Parse((0x02).ToString());
                        ExportNodeParam["GPIO4USAGE"] = "PINUSE_TRI";
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage = byte.Parse((0x00).ToString());
                        ExportNodeParam["GPIO4USAGE"] = "PINUSE_INPUT";

                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x10) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO4Interrupt = 0;
                            ExportNodeParam["INT4ENABLE"] = "NO_INTERRUPT";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO4Interrupt = 1;
                            ExportNodeParam["INT4ENABLE"] = "YES_INTERRUPT";
                        }

                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x10) == 0)
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO4IntPolarity = 0;
                            ExportNodeParam["INT4POLARITY"] = "SYNC_LEFT_ON_RISING";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinIntConfig.bGPIO4IntPolarity = 1;
                            ExportNodeParam["INT4POLARITY"] = "SYNC_LEFT_ON_FALLING";
                        }
                    }
                }
                else
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage = byte.Parse((0x01).ToString());
                    ExportNodeParam["GPIO4USAGE"] = "PINUSE_OUTPUT";

                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x10) == 0)
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO4Val = 0;
                        ExportNodeParam["OUT4VALUE"] = "OUT_LOW";
                    }
                    else
                    {
                        gView.sGPIOSettings.sOutPinVal.bGPIO4Val = 1;
                        ExportNodeParam["OUT4VALUE"] = "OUT_HIGH";
                    }
                }
            }
            else
            {
                gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage = byte.Parse((0x03).ToString());
                ExportNodeParam["GPIO4USAGE"] = "PINUSE_TDM";
            }

            // GPIO5 has two levels of priority. PDMCTL bit 0 is tested first and gives usage code
            // 4. Next, I2SCFG bit 4 gives code 3. Only when both are clear is the pin decoded as a
            // GPIO with mask 0x20. For example, with PDMCTL 0x01 and I2SCFG 0x10, the PDM setting
            // wins and the code is 4.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x01) == 0)
            {
                if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x10) == 0)
                {
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x20) == 0)
                    {
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x20) == 0)
                        {
                            gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = byte.Parse((0x02).ToString());
                            ExportNodeParam["GPIO5USAGE"] = "PINUSE_TRI";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = byte.Parse((0x00).ToString());
                            ExportNodeParam["GPIO5USAGE"] = "PINUSE_INPUT";

                            if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x20) == 0)
                            {
                                gView.sGPIOSettings.sPinIntConfig.bGPIO5Interrupt = 0;
                                ExportNodeParam["INT5ENABLE"] = "NO_INTERRUPT";
                            }
                            else
                            {
                                gView.sGPIOSettings.sPinIntConfig.bGPIO5Interrupt = 1;
                                ExportNodeParam["INT5ENABLE"] = "YES_INTERRUPT";
                            }

                            if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x20) == 0)
                            {
                                gView.sGPIOSettings.sPinIntConfig.bGPIO5IntPolarity = 0;
                                ExportNodeParam["INT5POLARITY"] = "SYNC_LEFT_ON_RISING";
                            }
                            else
                            {
                                gView.sGPIOSettings.sPinIntConfig.bGPIO5IntPolarity = 1;
                                ExportNodeParam["INT5POLARITY"] = "SYNC_LEFT_ON_FALLING";
                            }
                        }
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = byte.Parse((0x01).ToString());
                        ExportNodeParam["GPIO5USAGE"] = "PINUSE_OUTPUT";

                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x20) == 0)
                        {
                            gView.sGPIOSettings.sOutPinVal.bGPIO5Val = 0;
                            ExportNodeParam["OUT5VALUE"] = "OUT_LOW";
                        }
                        else
                        {
                            gView.sGPIOSettings.sOutPinVal.bGPIO5Val = 1;
                            ExportNodeParam["OUT5VALUE"] = "OUT_HIGH";
                        }
                    }
                }
                else
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = byte.Parse((0x03).ToString());
                    ExportNodeParam["GPIO5USAGE"] = "PINUSE_MRCLK";
                }
            }
            else
            {
                gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage = byte.Parse((0x04).ToString());
                ExportNodeParam["GPIO5USAGE"] = "PINUSE_DATA0";
            }

            // GPIO6 uses the same two-level priority as GPIO5: PDMCTL bit 2 gives code 4, then
            // I2SCFG bit 5 gives code 3, and otherwise the pin is decoded as a GPIO with mask
            // 0x40.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x04) == 0)
            {
                if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x20) == 0)
                {
                    if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & 0x40) == 0)
                    {
                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & 0x40) == 0)
                        {
                            gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse((0x02).ToString());
                            ExportNodeParam["GPIO6USAGE"] = "PINUSE_TRI";
                        }
                        else
                        {
                            gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse((0x00).ToString());
                            ExportNodeParam["GPIO6USAGE"] = "PINUSE_INPUT";

                            if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN & 0x40) == 0)
                            {
                                gView.sGPIOSettings.sPinIntConfig.bGPIO6Interrupt = 0;
                                ExportNodeParam["INT6ENABLE"] = "NO_INTERRUPT";
                            }
                            else
                            {
                                gView.sGPIOSettings.sPinIntConfig.bGPIO6Interrupt = 1;
                                ExportNodeParam["INT6ENABLE"] = "YES_INTERRUPT";
                            }

                            if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV & 0x40) == 0)
                            {
                                gView.sGPIOSettings.sPinIntConfig.bGPIO6IntPolarity = 0;
                                ExportNodeParam["INT6POLARITY"] = "SYNC_LEFT_ON_RISING";
                            }
                            else
                            {
                                gView.sGPIOSettings.sPinIntConfig.bGPIO6IntPolarity = 1;
                                ExportNodeParam["INT6POLARITY"] = "SYNC_LEFT_ON_FALLING";
                            }
                        }
                    }
                    else
                    {
                        gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse((0x01).ToString());
                        ExportNodeParam["GPIO6USAGE"] = "PINUSE_OUTPUT";

                        if ((nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT & 0x40) == 0)
                        {
                            gView.sGPIOSettings.sOutPinVal.bGPIO6Val = 0;
                            ExportNodeParam["OUT6VALUE"] = "OUT_LOW";
                        }
                        else
                        {
                            gView.sGPIOSettings.sOutPinVal.bGPIO6Val = 1;
                            ExportNodeParam["OUT6VALUE"] = "OUT_HIGH";
                        }
                    }
                }
                else
                {
                    gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse((0x03).ToString());
                    ExportNodeParam["GPIO6USAGE"] = "PINUSE_MDAT";
                }
            }
            else
            {
                gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage = byte.Parse((0x04).ToString());
                ExportNodeParam["GPIO6USAGE"] = "PINUSE_DATA1";
            }

            // PINCFG bit 0 sets bHighDriveStrength to 0 or 1 for the GPIO pins as a group.
            if ((nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG & 0x01) == 0)
            {
                gView.sGPIOSettings.bHighDriveStrength = 0;
                ExportNodeParam["GPIO_HIGHDRIVE"] = "OUT_LOW";
            }
            else
            {
                gView.sGPIOSettings.bHighDriveStrength = 1;
                ExportNodeParam["GPIO_HIGHDRIVE"] = "OUT_HIGH";
            }

            // PDMCTL bits 0x01 and 0x04 were already used above for GPIO5 and GPIO6. Here 0x02 and
            // 0x08 give the slot counts, 0x10 the high-pass filter and 0xE0 the cutoff. The view
            // stores the masked value, so nNumSlotsPDM0 is 0 or 0x02 and nNumSlotsPDM1 is 0 or
            // 0x08.
            gView.sPDMSettings.nNumSlotsPDM0 = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x02);
            if (gView.sPDMSettings.nNumSlotsPDM0 == 0)
            {
                ExportNodeParam["PDM_NUMSLOTSPDM0"] = "PDM_TWO_TDMSLOT";
            }
            else
            {
                ExportNodeParam["PDM_NUMSLOTSPDM0"] = "PDM_FOUR_TDMSLOT";
            }

            gView.sPDMSettings.nNumSlotsPDM1 = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x08);
            if (gView.sPDMSettings.nNumSlotsPDM1 == 0)
            {
                ExportNodeParam["PDM_NUMSLOTSPDM1"] = "PDM_TWO_TDMSLOT";
            }
            else
            {
                ExportNodeParam["PDM_NUMSLOTSPDM1"] = "PDM_FOUR_TDMSLOT";
            }

            // The high-pass filter enable is stored as 0 or 1, unlike the slot-count fields just
            // above, which keep the raw masked bit.
            if ((nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x10) != 0)
            {
                gView.sPDMSettings.bHPFUse = 1;
                ExportNodeParam["PDM_ENABLEHPF"] = "I2S_SYNC_EARLY_ENABLED";
            }
            else
            {
                gView.sPDMSettings.bHPFUse = 0;
                ExportNodeParam["PDM_ENABLEHPF"] = "I2S_SYNC_EARLY_DISABLED";
            }

            // The cutoff comes from the top three bits, and six of the eight possible codes have
            // names. The masked values 0xC0 and 0xE0 fall through to INVALID. For example, PDMCTL
            // 0x55 masks to 0x40, which gives 90Hz. The same value also turns on the filter
            // through bit 0x10 and claims GPIO6 and GPIO5 for PDM through bits 0x04 and 0x01.
            gView.sPDMSettings.nHPFCutOff = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0xE0);
            if (gView.sPDMSettings.nHPFCutOff == 0x00)
            {
                ExportNodeParam["PDM_HPFCUTOFF"] = "HPF_CUTOFF_3Hz";
            }
            else if (gView.sPDMSettings.nHPFCutOff == 0x20)
            {
                ExportNodeParam["PDM_HPFCUTOFF"] = "HPF_CUTOFF_20Hz";
            }
            else if (gView.sPDMSettings.nHPFCutOff == 0x40)
            {
                ExportNodeParam["PDM_HPFCUTOFF"] = "HPF_CUTOFF_90Hz";
            }
            else if (gView.sPDMSettings.nHPFCutOff == 0x60)
            {
                ExportNodeParam["PDM_HPFCUTOFF"] = "HPF_CUTOFF_414Hz";
            }
            else if (gView.sPDMSettings.nHPFCutOff == 0x80)
            {
                ExportNodeParam["PDM_HPFCUTOFF"] = "HPF_CUTOFF_898Hz";
            }
            else if (gView.sPDMSettings.nHPFCutOff == 0xA0)
            {
                ExportNodeParam["PDM_HPFCUTOFF"] = "HPF_CUTOFF_1926Hz";
            }
            else
            {
                ExportNodeParam["PDM_HPFCUTOFF"] = "HPF_CUTOFF_INVALID";
            }

            // Bits 0 to 6 of INTMSK0 each set one error-report flag to 0 or 1, and bit 7 is not
            // read. Each test is independent, so reordering them changes nothing. The key name
            // identifies which error the value belongs to.
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x01) != 0)
            {
                gView.sInterruptSettings.bReportHDCNTErr = (byte)1;
                ExportNodeParam["INTREPORT_HDCNTERR"] = "YESD_HDCNTERR";
            }
            else
            {
                gView.sInterruptSettings.bReportHDCNTErr = 0;
                ExportNodeParam["INTREPORT_HDCNTERR"] = "NO_HDCNTERR";
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x02) != 0)
            {
                gView.sInterruptSettings.bReportDDErr = (byte)1;
                ExportNodeParam["INTREPORT_DDERR"] = "YESD_HDCNTERR";
            }
            else
            {
                gView.sInterruptSettings.bReportDDErr = 0;
                ExportNodeParam["INTREPORT_DDERR"] = "NO_HDCNTERR";
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x04) != 0)
            {
                gView.sInterruptSettings.bReportCRCErr = (byte)1;
                ExportNodeParam["INTREPORT_CRCERR"] = "YESD_HDCNTERR";
            }
            else
            {
                gView.sInterruptSettings.bReportCRCErr = 0;
                ExportNodeParam["INTREPORT_CRCERR"] = "NO_HDCNTERR";
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x08) != 0)
            {
                gView.sInterruptSettings.bReportDataParityErr = (byte)1;
                ExportNodeParam["INTREPORT_DATPARERR"] = "YESD_HDCNTERR";
            }
            else
            {
                gView.sInterruptSettings.bReportDataParityErr = 0;
                ExportNodeParam["INTREPORT_DATPARERR"] = "NO_HDCNTERR";
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x10) != 0)
            {
                gView.sInterruptSettings.bReportPwrErr = (byte)1;
                ExportNodeParam["INTREPORT_PWRERR"] = "YESD_HDCNTERR";
            }
            else
            {
                gView.sInterruptSettings.bReportPwrErr = 0;
                ExportNodeParam["INTREPORT_PWRERR"] = "NO_HDCNTERR";
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x20) != 0)
            {
                gView.sInterruptSettings.bReportErrCntOverFlow = (byte)1;
                ExportNodeParam["INTREPORT_ERRCOFLOW"] = "YESD_HDCNTERR";
            }
            else
            {
                gView.sInterruptSettings.bReportErrCntOverFlow = 0;
                ExportNodeParam["INTREPORT_ERRCOFLOW"] = "NO_HDCNTERR";
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 & 0x40) != 0)
            {
                gView.sInterruptSettings.bReportSRFMissErr = (byte)1;
                ExportNodeParam["INTREPORT_SRFMISSERR"] = "YESD_HDCNTERR";
            }
            else
            {
                gView.sInterruptSettings.bReportSRFMissErr = 0;
                ExportNodeParam["INTREPORT_SRFMISSERR"] = "NO_HDCNTERR";
            }

            // Bits 0 to 6 of INTMSK1 map to the report flags for GPIO0 to GPIO6, with the pin
            // index equal to the bit position. For example, INTMSK1 0x05 reports GPIO0 and GPIO2.
            // These flags are set regardless of how the pins were multiplexed above.
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x01) != 0)
            {
                gView.sInterruptSettings.bReportGPIO0 = (byte)1;
                ExportNodeParam["INTREPORT_GPIO0"] = "YESD_HDCNTERR";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO0 = 0;
                ExportNodeParam["INTREPORT_GPIO0"] = "NO_HDCNTERR";
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x02) != 0)
            {
                gView.sInterruptSettings.bReportGPIO1 = (byte)1;
                ExportNodeParam["INTREPORT_GPIO1"] = "YESD_HDCNTERR";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO1 = 0;
                ExportNodeParam["INTREPORT_GPIO1"] = "NO_HDCNTERR";
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x04) != 0)
            {
                gView.sInterruptSettings.bReportGPIO2 = (byte)1;
                ExportNodeParam["INTREPORT_GPIO2"] = "YESD_HDCNTERR";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO2 = 0;
                ExportNodeParam["INTREPORT_GPIO2"] = "NO_HDCNTERR";
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x08) != 0)
            {
                gView.sInterruptSettings.bReportGPIO3 = (byte)1;
                ExportNodeParam["INTREPORT_GPIO3"] = "YESD_HDCNTERR";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO3 = 0;
                ExportNodeParam["INTREPORT_GPIO3"] = "NO_HDCNTERR";
            }

            // The literal 0x010 has the same value as 0x10, which is bit 4 for GPIO4.
            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x010) != 0)
            {
                gView.sInterruptSettings.bReportGPIO4 = (byte)1;
                ExportNodeParam["INTREPORT_GPIO4"] = "YESD_HDCNTERR";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO4 = 0;
                ExportNodeParam["INTREPORT_GPIO4"] = "NO_HDCNTERR";
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x20) != 0)
            {
                gView.sInterruptSettings.bReportGPIO5 = (byte)1;
                ExportNodeParam["INTREPORT_GPIO5"] = "YESD_HDCNTERR";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO5 = 0;
                ExportNodeParam["INTREPORT_GPIO5"] = "NO_HDCNTERR";
            }

            if ((nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 & 0x40) != 0)
            {
                gView.sInterruptSettings.bReportGPIO6 = (byte)1;
                ExportNodeParam["INTREPORT_GPIO6"] = "YESD_HDCNTERR";
            }
            else
            {
                gView.sInterruptSettings.bReportGPIO6 = 0;
                ExportNodeParam["INTREPORT_GPIO6"] = "NO_HDCNTERR";
            }

            // The raw registers are masked with 0xFF before both the cast and the formatting, so
            // the view and the export always hold the same low byte. A value of 0x1F3 becomes 0xF3
            // and is exported as "0xF3".
            gView.sRegSettings.nSWCTL = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL & 0xFF);
            ExportNodeParam["REGVAL_SWCTL"] = "0x" + string.Format("{0:X}", (nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL & 0xFF));

            gView.sRegSettings.nTESTMODE = (byte)(nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE & 0xFF);
            ExportNodeParam["REGVAL_TESTMODE"] = "0x" + string.Format("{0:X}", (nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE & 0xFF));

            gView.sRegSettings.nBECCTL = (byte)(nNode.oProperties.nINTRegister.nREG_A2B_BECCTL & 0xFF);
            ExportNodeParam["REGVAL_BECCTL"] = "0x" + string.Format("{0:X}", (nNode.oProperties.nINTRegister.nREG_A2B_BECCTL & 0xFF));

            gView.sRegSettings.nERRMGMT = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT & 0xFF);
            ExportNodeParam["REGVAL_ERRMGMT"] = "0x" + string.Format("{0:X}", (nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT & 0xFF));

            gView.sRegSettings.nPLLCTL = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0xFF);
            ExportNodeParam["REGVAL_PLLCTL"] = "0x" + string.Format("{0:X}", (nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0xFF));

            gView.sRegSettings.nI2STEST = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST & 0xFF);
            ExportNodeParam["REGVAL_I2STEST"] = "0x" + string.Format("{0:X}", (nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST & 0xFF));

            gView.sRegSettings.nGENERR = (byte)(nNode.oProperties.nINTRegister.nREG_A2B_GENERR & 0xFF);
            ExportNodeParam["REGVAL_GENERR"] = "0x" + string.Format("{0:X}", (nNode.oProperties.nINTRegister.nREG_A2B_GENERR & 0xFF));

            gView.sRegSettings.nRAISE = (byte)(nNode.oProperties.nINTRegister.nREG_A2B_RAISE & 0xFF);
            ExportNodeParam["REGVAL_RAISE"] = "0x" + string.Format("{0:X}", (nNode.oProperties.nINTRegister.nREG_A2B_RAISE & 0xFF));

            // A new 16-entry array replaces whatever array the view held, and every slot is given
            // a new object so the loop below can assign fields without null checks. Entries past
            // the connected count keep the values given by their constructor.
            gView.apPeriConfig = new A2B_PERIPHERAL_DEVICE_CONFIG[16];
            for (int nIdx = 0; nIdx < 16; nIdx++)
                gView.apPeriConfig[nIdx] = new A2B_PERIPHERAL_DEVICE_CONFIG();

            // The count is cast to a byte for the view but formatted from the source value for the
            // export. The loop below indexes the 16-entry array, so a count above 16 throws
            // IndexOutOfRangeException at index 16, after entries 0 to 15 have already been
            // written.
            gView.nNumPeriDevice = (byte)nNode.nConnectedToCount;
            ExportNodeParam["NODE_NCONNUM"] = "0x" + string.Format("{0:X}", nNode.nConnectedToCount);

            // Per-device keys are built by joining the prefix, the index and a suffix. Device 2,
            // for example, gets keys such as "PERICONFIG2_SCRIPT" and "PERICONFIG2_CHRX0".
            for (int devidx = 0; devidx < nNode.nConnectedToCount; devidx++)
            {
                // With a programming file, the file name and the discovery flag are copied into
                // the view and both keys are exported. Without one, the discovery flag is forced
                // to 0, no _SCRIPT key is written and the file name keeps its value from the
                // constructor.
                if (nNode.nConnectedTo[devidx].sProgrammingFile != "")
                {
                    gView.apPeriConfig[devidx].sPeriConfigFileName = nNode.nConnectedTo[devidx].sProgrammingFile;
                    gView.apPeriConfig[devidx].bPgmDiscovery = (nNode.nConnectedTo[devidx].bProgDuringDiscovery == true) ? (byte)1 : (byte)0;
                    ExportNodeParam["PERICONFIG" + devidx + "_PROGDURDISCOVERY"] = (nNode.nConnectedTo[devidx].bProgDuringDiscovery == true) ? "1" : "0";
                    ExportNodeParam["PERICONFIG" + devidx + "_SCRIPT"] = gView.apPeriConfig[devidx].sPeriConfigFileName;
                }
                else
                {
                    gView.apPeriConfig[devidx].bPgmDiscovery = 0;
                    ExportNodeParam["PERICONFIG" + devidx + "_PROGDURDISCOVERY"] = "0";
                }

                // The device type is stored as a byte even when it is not recognised. The checks
                // run in the order 0, 1, 3, 4, 2, and any other code, such as 5, exports
                // DEVICE_TYPE_INVALID.
                gView.apPeriConfig[devidx].eDeviceType = (byte)nNode.nConnectedTo[devidx].eDeviceType;
                if (gView.apPeriConfig[devidx].eDeviceType == 0)
                    ExportNodeParam["PERICONFIG" + devidx + "_DEVICETYPE"] = "DEVICE_TYPE_I2C";
                else if (gView.apPeriConfig[devidx].eDeviceType == 1)
                    ExportNodeParam["PERICONFIG" + devidx + "_DEVICETYPE"] = "DEVICE_TYPE_TDM";
                else if (gView.apPeriConfig[devidx].eDeviceType == 3)
                    ExportNodeParam["PERICONFIG" + devidx + "_DEVICETYPE"] = "DEVICE_TYPE_I2STDM";
                else if (gView.apPeriConfig[devidx].eDeviceType == 4)
                    ExportNodeParam["PERICONFIG" + devidx + "_DEVICETYPE"] = "DEVICE_TYPE_PDM";
                else if (gView.apPeriConfig[devidx].eDeviceType == 2)
                    ExportNodeParam["PERICONFIG" + devidx + "_DEVICETYPE"] = "DEVICE_TYPE_CUSTOM";
                else
                    ExportNodeParam["PERICONFIG" + devidx + "_DEVICETYPE"] = "DEVICE_TYPE_INVALID";

                // The I2C address is cast to a byte for the view, while the hex export formats the
                // source value.
                gView.apPeriConfig[devidx].nI2Caddr = (byte)nNode.nConnectedTo[devidx].nI2CAddress;
                ExportNodeParam["PERICONFIG" + devidx + "_I2CADDRESS"] = "0x" + string.Format("{0:X}", nNode.nConnectedTo[devidx].nI2CAddress);

                // A flag exports "1" only when it equals exactly 1. Every other value, including
                // 2, exports "0", while the view keeps the raw value.
                gView.apPeriConfig[devidx].bI2CInterfaceInUse = nNode.nConnectedTo[devidx].bI2CInterfaceInUse;
                if (gView.apPeriConfig[devidx].bI2CInterfaceInUse == 1)
                    ExportNodeParam["PERICONFIG" + devidx + "_USEI2CINTERFACE"] = "1";
                else
                    ExportNodeParam["PERICONFIG" + devidx + "_USEI2CINTERFACE"] = "0";

                // The four channel counts are cast to bytes for the view and exported in hex from
                // the source fields. For example, 8 receive channels give "0x8".
                gView.apPeriConfig[devidx].nChRx0 = (byte)nNode.nConnectedTo[devidx].nNumLocalRx0Chnls;
                ExportNodeParam["PERICONFIG" + devidx + "_CHRX0"] = "0x" + string.Format("{0:X}", nNode.nConnectedTo[devidx].nNumLocalRx0Chnls);

                gView.apPeriConfig[devidx].nChRx1 = (byte)nNode.nConnectedTo[devidx].nNumLocalRx1Chnls;
                ExportNodeParam["PERICONFIG" + devidx + "_CHRX1"] = "0x" + string.Format("{0:X}", nNode.nConnectedTo[devidx].nNumLocalRx1Chnls);

                gView.apPeriConfig[devidx].nChTx0 = (byte)nNode.nConnectedTo[devidx].nNumLocalTx0Chnls;
                ExportNodeParam["PERICONFIG" + devidx + "_CHTX0"] = "0x" + string.Format("{0:X}", nNode.nConnectedTo[devidx].nNumLocalTx0Chnls);

                gView.apPeriConfig[devidx].nChTx1 = (byte)nNode.nConnectedTo[devidx].nNumLocalTx1Chnls;
                ExportNodeParam["PERICONFIG" + devidx + "_CHTX1"] = "0x" + string.Format("{0:X}", nNode.nConnectedTo[devidx].nNumLocalTx1Chnls);

                // The four pin-use flags follow the same rule as the I2C interface flag: "1" is
                // exported only for a value of exactly 1, and the raw value is kept in the view.
                gView.apPeriConfig[devidx].bUseRx0 = nNode.nConnectedTo[devidx].bRx0PinInUse;
                if (gView.apPeriConfig[devidx].bUseRx0 == 1)
                    ExportNodeParam["PERICONFIG" + devidx + "_USERX0PIN"] = "1";
                else
                    ExportNodeParam["PERICONFIG" + devidx + "_USERX0PIN"] = "0";

                gView.apPeriConfig[devidx].bUseRx1 = nNode.nConnectedTo[devidx].bRx1PinInUse;
                if (gView.apPeriConfig[devidx].bUseRx1 == 1)
                    ExportNodeParam["PERICONFIG" + devidx + "_USERX1PIN"] = "1";
                else
                    ExportNodeParam["PERICONFIG" + devidx + "_USERX1PIN"] = "0";

                gView.apPeriConfig[devidx].bUseTx0 = nNode.nConnectedTo[devidx].bTx0PinInUse;
                if (gView.apPeriConfig[devidx].bUseTx0 == 1)
                    ExportNodeParam["PERICONFIG" + devidx + "_USETX0PIN"] = "1";
                else
                    ExportNodeParam["PERICONFIG" + devidx + "_USETX0PIN"] = "0";

                gView.apPeriConfig[devidx].bUseTx1 = nNode.nConnectedTo[devidx].bTx1PinInUse;
                if (gView.apPeriConfig[devidx].bUseTx1 == 1)
                    ExportNodeParam["PERICONFIG" + devidx + "_USETX1PIN"] = "1";
                else
                    ExportNodeParam["PERICONFIG" + devidx + "_USETX1PIN"] = "0";
            }
        }
    }
}
