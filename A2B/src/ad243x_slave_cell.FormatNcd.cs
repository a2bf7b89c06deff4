/*
 * Turns one slave node's configuration structure into an ordered list of text entries by appending
 * to a list supplied by the caller. A single static method walks the structure section by section:
 * identity and authentication values, I2S/TDM and rate settings, control and slot settings, GPIO
 * pin usage, PDM, interrupt report flags, GPIOD masks, clock outputs, raw register values and then
 * each peripheral. Numeric fields are mostly written as labelled values. Coded fields go through
 * if/else chains to fixed tokens, with a catch-all token for codes that are not listed. Many
 * tokens repeat, so an entry's meaning comes from its position, and any change to order or entry
 * count shifts every entry after it. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using Analog.BaseLib;
using Analog.Data;
using System.ComponentModel;
using A2B.NodeProperties;


namespace A2B 
{
    #region RALDAREN_A2B_AD243x_Slave_cell

    public partial class ad243x_slave_cell : ad242x_slave_cell
    {
	
        #region Functions
        /// <summary>
        /// Appends the whole slave configuration to data in one pass and never reads back, clears
        /// or returns anything. Entries already in the list stay ahead of the separator this method
        /// adds, and calling it twice for one node writes the block twice. data must be non-null,
        /// or the first Add throws. The number of entries is not fixed: a GPIO pin adds one to
        /// three entries depending on its usage code, and each peripheral adds twelve or thirteen.
        /// A reader has to follow the same branches to stay aligned.
        /// </summary>
        public static void FormatSlaveNCD(ref List<String> data, ref A2B.NodeProperties.ADI_A2B_SLAVE_NCD gView)
        {
            // The dashed separator opens this node's block, ahead of the identity values.
            data.Add("#----------------------------------------------------------------------\n");

            // string.Format with "{0}" gives the value's ToString text, so a nodeID of 3 becomes
            // the padded label followed by "=3". These label=value entries have no trailing
            // newline, unlike the token entries further down.
            data.Add("nodeID            =" + string.Format("{0}", gView.nNodeID));

            data.Add("srcNodeId         =" + string.Format("{0}", gView.nSrcNodeID));

            // The part number goes in as its ToString text alone, with no label, so only its
            // position after srcNodeId identifies it.
            data.Add(gView.ePartNum.ToString());

            // The four authentication values use the same padded label=value form and close the
            // fixed head of the block.
            data.Add("vendorID          =" + string.Format("{0}", gView.sAuthSettings.nVendorID));

            data.Add("versionID         =" + string.Format("{0}", gView.sAuthSettings.nVersionID));

            data.Add("productID         =" + string.Format("{0}", gView.sAuthSettings.nProductID));

            data.Add("capability        =" + string.Format("{0}", gView.sAuthSettings.nCapability));


            // TDM mode codes 0 to 6 each select their own token. Any other value, including a
            // negative one, falls through to TDM16mode1, so exactly one entry is always added
            // here.
            if (gView.sI2SSettings.nTDMMode == 0)
            {
                data.Add("I2S4mode\n");
            }
            else if (gView.sI2SSettings.nTDMMode == 1)
            {
                data.Add("I2S2x4mode\n");
            }
            else if (gView.sI2SSettings.nTDMMode == 2)
            {
                data.Add("I2S2x16mode\n");
            }
            else if (gView.sI2SSettings.nTDMMode == 3)
            {
                data.Add("TDM4mode\n");
            }
            else if (gView.sI2SSettings.nTDMMode == 4)
            {
                data.Add("TDM8mode\n");
            }
            else if (gView.sI2SSettings.nTDMMode == 5)
            {
                data.Add("TDM12mode\n");
            }
            else if (gView.sI2SSettings.nTDMMode == 6)
            {
                data.Add("TDM16mode\n");
            }
            else
                data.Add("TDM16mode1\n");

            // Only a channel size of exactly 16 gives the 16-bit token; 24, 32 or any other value
            // is written as 24 bits.
            if (gView.sI2SSettings.nTDMChSize == 16)
            {
                data.Add("I2S_16bits	\n");
            }
            else
            {
                data.Add("I2S_24bits	\n");
            }

            // Sync mode 0 is written as a stereo I2S slave, and every nonzero mode collapses to
            // the single TDM_Mode token.
            if (gView.sI2SSettings.nSyncMode == 0)
            {
                data.Add("I2SSlave_Stereo\n");
            }
            else
            {
                data.Add("TDM_Mode\n");
            }

            // Polarity 0 maps to the falling-edge token, and any other value maps to rising edge.
            if (gView.sI2SSettings.nSyncPolarity == 0)
            {
                data.Add("SyncFalling_Edge\n");
            }
            else
            {
                data.Add("SyncRising_Edge\n");
            }

            // Only a value of exactly 1 counts as early sync; 0 and any other value give the
            // delayed token.
            if (gView.sI2SSettings.bEarlySync == 1)
            {
                data.Add("SyncEdgeEarly\n");
            }
            else
            {
                data.Add("SyncEdgeDelayed\n");
            }

            // The sync offset is written as a labelled number. For example, an offset of 1 gives
            // the label, two tabs and "=1".
            data.Add("I2SEdgeOffset		=" + string.Format("{0}", gView.sI2SSettings.nSyncOffset));

            // Transmit and receive bit-clock polarities are written as two separate entries, and
            // for each one 0 means falling edge.
            if (gView.sI2SSettings.nBclkTxPolarity == 0)
            {
                data.Add("TXEdgeFalling		\n");
            }
            else
            {
                data.Add("TXEdgeRising		\n");
            }

            if (gView.sI2SSettings.nBclkRxPolarity == 0)
            {
                data.Add("RXEdgeFalling		\n");
            }
            else
            {
                data.Add("RXEdgeRising		\n");
            }

            // Both interleave flags test for exactly 1, and any other value writes the off token.
            if (gView.sI2SSettings.bTXInterleave == 1)
            {
                data.Add("I2SinTXon		\n");
            }
            else
            {
                data.Add("I2SinTXoff		\n");
            }

            if (gView.sI2SSettings.bRXInterleave == 1)
            {
                data.Add("I2SinRXon		\n");
            }
            else
            {
                data.Add("I2SinRXoff		\n");
            }

            // Sampling-rate codes are not in rate order: 6 is 8 kHz, 5 is 16 kHz, 1 is 32 kHz, 2
            // is 44.1 kHz and 3 is 48 kHz. Every other code, including 0 and 4, is written as 96
            // kHz, so the output cannot tell an unlisted code from a 96 kHz setting.
            if (gView.sI2SSettings.sI2SRateConfig.nSamplingRate == 6)
            {
                data.Add("I2SRate_8kHz\n");
            }
            else if (gView.sI2SSettings.sI2SRateConfig.nSamplingRate == 5)
            {
                data.Add("I2SRate_16kHz\n");
            }
            else if (gView.sI2SSettings.sI2SRateConfig.nSamplingRate == 1)
            {
                data.Add("I2SRate_32kHz\n");
            }
            else if (gView.sI2SSettings.sI2SRateConfig.nSamplingRate == 2)
            {
                data.Add("I2SRate_44_1kHz\n");
            }
            else if (gView.sI2SSettings.sI2SRateConfig.nSamplingRate == 3)
            {
                data.Add("I2SRate_48kHz\n");
            }
            else
                data.Add("I2SRate_96kHz\n");

            // A reduce flag of exactly 1 writes the half-rate token; anything else writes full
            // rate.
            if (gView.sI2SSettings.sI2SRateConfig.bReduce == 1)
            {
                data.Add("I2SHalf		\n");
            }
            else
            {
                data.Add("I2SFull		\n");
            }


            // RBCLK rate codes skip 3. Codes 0 to 2 give x64, x128 and x256, 4 gives x384 and 5
            // gives x512, while 3 and every unlisted code fall to x32.
            if (gView.sI2SSettings.sI2SRateConfig.nRBCLKRate == 0)
            {
                data.Add("PLL_Multi_x64\n");
            }
            else if (gView.sI2SSettings.sI2SRateConfig.nRBCLKRate == 1)
            {
                data.Add("PLL_Multi_x128\n");
            }
            else if (gView.sI2SSettings.sI2SRateConfig.nRBCLKRate == 2)
            {
                data.Add("PLL_Multi_x256\n");
            }
            else if (gView.sI2SSettings.sI2SRateConfig.nRBCLKRate == 4)
            {
                data.Add("PLL_Multi_x384\n");
            }
            else if (gView.sI2SSettings.sI2SRateConfig.nRBCLKRate == 5)
            {
                data.Add("PLL_Multi_x512\n");
            }
            else
                data.Add("PLL_Multi_x32\n");

            // Share-bus-slot treats 0 as disabled and any nonzero value as enabled.
            if (gView.sI2SSettings.sI2SRateConfig.bShareBusSlot == 0)
            {
                data.Add("ShareBusSlotDisable		\n");
            }
            else
            {
                data.Add("ShareBusSlotEnable		\n");
            }

            // For the three valid-bit flags, a value of 0 writes the ON token and any nonzero
            // value writes the OFF token.
            if (gView.sI2SSettings.sI2SRateConfig.bRRValidBitLSB == 0)
            {
                data.Add("RR_ValidBitLSBON		\n");
            }
            else
            {
                data.Add("RR_ValidBitLSBOFF		\n");
            }

            if (gView.sI2SSettings.sI2SRateConfig.bRRValidBitExtraCh == 0)
            {
                data.Add("RR_ValidBitExtraChON		\n");
            }
            else
            {
                data.Add("RR_ValidBitExtraChOFF		\n");
            }

            if (gView.sI2SSettings.sI2SRateConfig.bRRValidBitExtraBit == 0)
            {
                data.Add("RR_ValidBitExtraBitON		\n");
            }
            else
            {
                data.Add("RR_ValidBitExtraBitOFF		\n");
            }

            // Strobe enable and strobe direction follow: 0 means off and output respectively, and
            // nonzero means on and input.
            if (gView.sI2SSettings.sI2SRateConfig.bRRStrobe == 0)
            {
                data.Add("RR_Strobe_off		\n");
            }
            else
            {
                data.Add("RR_Strobe_on		\n");
            }

            if (gView.sI2SSettings.sI2SRateConfig.bRRStrobeDirection == 0)
            {
                data.Add("RR_Strobe_output		\n");
            }
            else
            {
                data.Add("RR_Strobe_input		\n");
            }

            // The RR offset is added as a bare number with no label, so like the part number it is
            // identified only by position.
            data.Add(gView.sI2SSettings.sI2SRateConfig.nRROffset.ToString());

            // Within the control settings only respCycles uses the label=value form. The slot
            // counts below use a prefix of "#", tab, name, tab instead.
            data.Add("respCycles	=" + string.Format("{0}", gView.sConfigCtrlSettings.nRespCycle));


            // I2C frequency 0 is written as standard mode, and any other value as fast mode.
            if (gView.sConfigCtrlSettings.nI2CFrequency == 0)
            {
                data.Add("I2C_Standard	\n");
            }
            else
            {
                data.Add("I2C_Fast	\n");
            }

            // Only super frame rate code 4 selects the 16/8k token; every other code, including 0,
            // gives 32/16k.
            if (gView.sConfigCtrlSettings.nSuperFrameRate == 4)
            {
                data.Add("SuperFrameRate16_8k	\n");
            }
            else
            {
                data.Add("SuperFrameRate32_16k	\n");
            }

            // Slot counts are joined by string concatenation, which turns the number into its
            // ToString text. A pass-up count of 2 becomes "#", tab, passUpSlots, tab, "2".
            data.Add("#	passUpSlots	" + gView.sConfigCtrlSettings.nPassUpSlots);

            data.Add("#	passDwnSlots	" + gView.sConfigCtrlSettings.nPassDwnSlots);

            data.Add("#	downstreamContribution	" + gView.sConfigCtrlSettings.nSlotsforDwnstrmContribute);

            data.Add("#	downstreamContributionoffset	" + gView.sConfigCtrlSettings.nOffsetDwnstrmContribute);

            data.Add("#	localUpstreamSlots	" + gView.sConfigCtrlSettings.nLocalUpSlotsConsume);

            // The upstream consume mask is written as exactly 32 yes/no entries, one for each slot
            // index from 0 to 31, and any nonzero element counts as yes. The array must hold at
            // least 32 elements. Otherwise indexing throws partway, after the earlier entries have
            // already been appended to data.
            for (int i = 0; i < 32; i++)
            {
                if (gView.sConfigCtrlSettings.anUpstreamConsumeSlots[i] == 0)
                {
                    data.Add("#NodeSlot_No	\n");
                }
                else
                {
                    data.Add("#NodeSlot_Yes	\n");
                }
            }
            // The broadcast and local downstream slot counts sit between the two 32-entry masks.
            data.Add("#	broadcastSlots	" + gView.sConfigCtrlSettings.nBroadCastSlots);

            data.Add("#	localDwnsreamSlots	" + gView.sConfigCtrlSettings.nLocalDwnSlotsConsume);

            // The mask-use flag adds one token between the local downstream count and the
            // downstream mask. 0 writes the Use token and any nonzero value writes the DoNotUse
            // token.
            if (gView.sConfigCtrlSettings.bUseDwnslotConsumeMasks == 0)
            {
                data.Add("UseDwnslotConsumptionMasks		\n");
            }
            else
            {
                data.Add("DoNotUseDwnslotConsumptionMasks		\n");
            }

            // This uses the same 32-entry layout as the upstream mask but reads the downstream
            // consume array, and it has the same length requirement.
            for (int i = 0; i < 32; i++)
            {
                if (gView.sConfigCtrlSettings.anDwnstreamConsumeSlots[i] == 0)
                {
                    data.Add("#NodeSlot_No	\n");
                }
                else
                {
                    data.Add("#NodeSlot_Yes	\n");
                }
            }

            // The upstream contribution count and offset close the control section, ahead of the
            // GPIO pins.
            data.Add("#	localUpstreamContribution	" + gView.sConfigCtrlSettings.nLocalUpSlotsContribute);

            data.Add("#	upstreamContributionOffset	" + gView.sConfigCtrlSettings.nOffsetUpstrmContribute);

            // Each GPIO pin block is chosen by its usage code. Usage 0 writes PIN_GPIO, then an
            // interrupt token and a polarity token. Usage 1 writes PIN_GPIO_IN, then one level
            // token. Codes that are not listed write PIN_ERROR alone.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage == 0)
            {
                data.Add("PIN_GPIO	\n");
                // Interrupt enable tests for exactly 1. PIN_GPIO_INTR is also the text the
                // polarity step writes for a polarity of 1, so these two entries are told apart
                // only by their order.
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO0Interrupt == 1)
                {
                    data.Add("PIN_GPIO_INTR	\n");
                }
                else
                {
                    data.Add("PIN_GPIO_No_INTR	\n");
                }

                // This polarity check has no final else. A polarity other than 0 or 1 adds no
                // entry, so the pin then contributes two entries instead of three.
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO0IntPolarity == 0)
                {
                    data.Add("PIN_GPIO_INTF	\n");
                }
                else if (gView.sGPIOSettings.sPinIntConfig.bGPIO0IntPolarity == 1)
                {
                    data.Add("PIN_GPIO_INTR	\n");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage == 1)
            {
                // Usage 1 writes PIN_GPIO_IN and then one level token taken from the sOutPinVal
                // field for this pin.
                data.Add("PIN_GPIO_IN	\n");
                if (gView.sGPIOSettings.sOutPinVal.bGPIO0Val == 1)
                {
                    data.Add("PIN_GPIO_LOW	\n");
                }
                else
                {
                    data.Add("PIN_GPIO_HIGH	\n");
                }
            }
            else
            {
                // GPIO0 has no extra function code, so every usage code other than 0 or 1 is
                // written as PIN_ERROR.
                data.Add("PIN_ERROR	\n");
            }


            // GPIO1 repeats the pattern, but its polarity check ends in else, so usage 0 always
            // yields three entries. Usage 3 writes PIN_CLOCK, and usage 2 falls into PIN_ERROR.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage == 0)
            {
                data.Add("PIN_GPIO	\n");
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO1Interrupt == 1)
                {
                    data.Add("PIN_GPIO_INTR	\n");
                }
                else
                {
                    data.Add("PIN_GPIO_No_INTR	\n");
                }

                if (gView.sGPIOSettings.sPinIntConfig.bGPIO1IntPolarity == 0)
                {
                    data.Add("PIN_GPIO_INTF	\n");
                }
                else
                {
                    data.Add("PIN_GPIO_INTR	\n");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage == 1)
            {
                data.Add("PIN_GPIO_IN	\n");
                if (gView.sGPIOSettings.sOutPinVal.bGPIO1Val == 1)
                {
                    data.Add("PIN_GPIO_LOW	\n");
                }
                else
                {
                    data.Add("PIN_GPIO_HIGH	\n");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage == 3)
            {
                data.Add("PIN_CLOCK	\n");
            }
            else
            {
                data.Add("PIN_ERROR	\n");
            }

            // GPIO2 adds usage 2 as PIN_ACTTOGGLE, and its usage 3 falls into PIN_ERROR.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage == 0)
            {
                data.Add("PIN_GPIO	\n");
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO2Interrupt == 1)
                {
                    data.Add("PIN_GPIO_INTR	\n");
                }
                else
                {
                    data.Add("PIN_GPIO_No_INTR	\n");
                }

                if (gView.sGPIOSettings.sPinIntConfig.bGPIO2IntPolarity == 0)
                {
                    data.Add("PIN_GPIO_INTF	\n");
                }
                else
                {
                    data.Add("PIN_GPIO_INTR	\n");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage == 1)
            {
                data.Add("PIN_GPIO_IN	\n");
                if (gView.sGPIOSettings.sOutPinVal.bGPIO2Val == 1)
                {
                    data.Add("PIN_GPIO_LOW	\n");
                }
                else
                {
                    data.Add("PIN_GPIO_HIGH	\n");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage == 2)
            {
                data.Add("PIN_ACTTOGGLE	\n");
            }
            else
            {
                data.Add("PIN_ERROR	\n");
            }

            // GPIO3 maps usage 2 to PIN_ERR_INTF, and other unlisted codes to PIN_ERROR.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == 0)
            {
                data.Add("PIN_GPIO	\n");
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO3Interrupt == 1)
                {
                    data.Add("PIN_GPIO_INTR	\n");
                }
                else
                {
                    data.Add("PIN_GPIO_No_INTR	\n");
                }

                if (gView.sGPIOSettings.sPinIntConfig.bGPIO3IntPolarity == 0)
                {
                    data.Add("PIN_GPIO_INTF	\n");
                }
                else
                {
                    data.Add("PIN_GPIO_INTR	\n");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == 1)
            {
                data.Add("PIN_GPIO_IN	\n");
                if (gView.sGPIOSettings.sOutPinVal.bGPIO3Val == 1)
                {
                    data.Add("PIN_GPIO_LOW	\n");
                }
                else
                {
                    data.Add("PIN_GPIO_HIGH	\n");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == 2)
            {
                data.Add("PIN_ERR_INTF	\n");
            }
            else
            {
                data.Add("PIN_ERROR	\n");
            }

            // GPIO4 maps usage 2 to PIN_SDEERR, and other unlisted codes to PIN_ERROR.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == 0)
            {
                data.Add("PIN_GPIO	\n");
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO4Interrupt == 1)
                {
                    data.Add("PIN_GPIO_INTR	\n");
                }
                else
                {
                    data.Add("PIN_GPIO_No_INTR	\n");
                }

                if (gView.sGPIOSettings.sPinIntConfig.bGPIO4IntPolarity == 0)
                {
                    data.Add("PIN_GPIO_INTF	\n");
                }
                else
                {
                    data.Add("PIN_GPIO_INTR	\n");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == 1)
            {
                data.Add("PIN_GPIO_IN	\n");
                if (gView.sGPIOSettings.sOutPinVal.bGPIO4Val == 1)
                {
                    data.Add("PIN_GPIO_LOW	\n");
                }
                else
                {
                    data.Add("PIN_GPIO_HIGH	\n");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == 2)
            {
                data.Add("PIN_SDEERR	\n");
            }
            else
            {
                data.Add("PIN_ERROR	\n");
            }

            // For GPIO5, usage 2 writes PIN_ERROR, the same text as unlisted codes, and usage 3
            // writes PIN_PWR_INTF.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 0)
            {
                data.Add("PIN_GPIO	\n");
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO5Interrupt == 1)
                {
                    data.Add("PIN_GPIO_INTR	\n");
                }
                else
                {
                    data.Add("PIN_GPIO_No_INTR	\n");
                }

                if (gView.sGPIOSettings.sPinIntConfig.bGPIO5IntPolarity == 0)
                {
                    data.Add("PIN_GPIO_INTF	\n");
                }
                else
                {
                    data.Add("PIN_GPIO_INTR	\n");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 1)
            {
                data.Add("PIN_GPIO_IN	\n");
                if (gView.sGPIOSettings.sOutPinVal.bGPIO5Val == 1)
                {
                    data.Add("PIN_GPIO_LOW	\n");
                }
                else
                {
                    data.Add("PIN_GPIO_HIGH	\n");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 2)
            {
                data.Add("PIN_ERROR	\n");
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 3)
            {
                data.Add("PIN_PWR_INTF	\n");
            }
            else
            {
                data.Add("PIN_ERROR	\n");
            }

            // GPIO6 has the same shape as GPIO5, but its usage 3 writes PIN_ERR_INTF, the token
            // GPIO3 uses for usage 2.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 0)
            {
                data.Add("PIN_GPIO	\n");
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO6Interrupt == 1)
                {
                    data.Add("PIN_GPIO_INTR	\n");
                }
                else
                {
                    data.Add("PIN_GPIO_No_INTR	\n");
                }

                if (gView.sGPIOSettings.sPinIntConfig.bGPIO6IntPolarity == 0)
                {
                    data.Add("PIN_GPIO_INTF	\n");
                }
                else
                {
                    data.Add("PIN_GPIO_INTR	\n");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 1)
            {
                data.Add("PIN_GPIO_IN	\n");
                if (gView.sGPIOSettings.sOutPinVal.bGPIO6Val == 1)
                {
                    data.Add("PIN_GPIO_LOW	\n");
                }
                else
                {
                    data.Add("PIN_GPIO_HIGH	\n");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 2)
            {
                data.Add("PIN_ERROR	\n");
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 3)
            {
                data.Add("PIN_ERR_INTF	\n");
            }
            else
            {
                data.Add("PIN_ERROR	\n");
            }

            // GPIO7 accepts only usage 0 and 1. Like GPIO0, it adds no polarity entry when the
            // polarity is neither 0 nor 1.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage == 0)
            {
                data.Add("PIN_GPIO	\n");
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO7Interrupt == 1)
                {
                    data.Add("PIN_GPIO_INTR	\n");
                }
                else
                {
                    data.Add("PIN_GPIO_No_INTR	\n");
                }

                if (gView.sGPIOSettings.sPinIntConfig.bGPIO7IntPolarity == 0)
                {
                    data.Add("PIN_GPIO_INTF	\n");
                }
                else if (gView.sGPIOSettings.sPinIntConfig.bGPIO7IntPolarity == 1)
                {
                    data.Add("PIN_GPIO_INTR	\n");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage == 1)
            {
                data.Add("PIN_GPIO_IN	\n");
                if (gView.sGPIOSettings.sOutPinVal.bGPIO7Val == 1)
                {
                    data.Add("PIN_GPIO_LOW	\n");
                }
                else
                {
                    data.Add("PIN_GPIO_HIGH	\n");
                }
            }
            else
            {
                data.Add("PIN_ERROR	\n");
            }

            // The three pin-wide settings after the eight pins reuse GPIO token texts rather than
            // having their own. Drive strength 1 writes PIN_GPIO_LOW. IRQ inversion 0 writes
            // PIN_GPIO_INTR. IRQ tri-state 0 writes PIN_GPIO_HIGH, and any other value writes
            // PIN_GPIO_TRIST.
            if (gView.sGPIOSettings.bHighDriveStrength == 1)
            {
                data.Add("PIN_GPIO_LOW	\n");
            }
            else
            {
                data.Add("PIN_GPIO_HIGH	\n");
            }

            if (gView.sGPIOSettings.bIRQInv == 0)
            {
                data.Add("PIN_GPIO_INTR	\n");
            }
            else
            {
                data.Add("PIN_GPIO_INTF	\n");
            }

            if (gView.sGPIOSettings.bIRQTriState == 0)
            {
                data.Add("PIN_GPIO_HIGH	\n");
            }
            else
            {
                data.Add("PIN_GPIO_TRIST	\n");
            }

            // PDM slot counts are reduced to two choices: 0 writes the 4-byte token and any
            // nonzero count writes the 8-byte token.
            if (gView.sPDMSettings.nNumSlotsPDM0 == 0)
            {
                data.Add("PDM0_4_Bytes	\n");
            }
            else
            {
                data.Add("PDM0_8_Bytes	\n");
            }

            if (gView.sPDMSettings.nNumSlotsPDM1 == 0)
            {
                data.Add("PDM1_4_Bytes	\n");
            }
            else
            {
                data.Add("PDM1_8_Bytes	\n");
            }

            // A flag value of exactly 1 writes the ON token, and any other value writes OFF.
            if (gView.sPDMSettings.bHPFUse == 1)
            {
                data.Add("PDM_LPF_ON	\n");
            }
            else
            {
                data.Add("PDM_LPF_OFF	\n");
            }

            // PDM rate 0 is written as 128FS and 1 as 64FS. Rate 2 or any other value is written
            // as the half-64FS token.
            if (gView.sPDMSettings.nPDMrate == 0)
            {
                data.Add("PDM_Rate_128FS	\n");
            }
            else if (gView.sPDMSettings.nPDMrate == 1)
            {
                data.Add("PDM_Rate_64FS	\n");
            }
            else
            {
                data.Add("PDM_Rate_Half64FS	\n");
            }


            // Sixteen interrupt report flags follow in a fixed order: eight error sources, then
            // GPIO0 to GPIO7. Each writes one of the same two token texts, with 1 giving
            // ErrorMaskDisable and anything else ErrorMaskEnable. So the flag an entry belongs to
            // is known only from its place in this run.
            if (gView.sInterruptSettings.bReportHDCNTErr == 1)
            {
                data.Add("ErrorMaskDisable	\n");
            }
            else
            {
                data.Add("ErrorMaskEnable	\n");
            }

            if (gView.sInterruptSettings.bReportDDErr == 1)
            {
                data.Add("ErrorMaskDisable	\n");
            }
            else
            {
                data.Add("ErrorMaskEnable	\n");
            }

            if (gView.sInterruptSettings.bReportCRCErr == 1)
            {
                data.Add("ErrorMaskDisable	\n");
            }
            else
            {
                data.Add("ErrorMaskEnable	\n");
            }

            if (gView.sInterruptSettings.bReportDataParityErr == 1)
            {
                data.Add("ErrorMaskDisable	\n");
            }
            else
            {
                data.Add("ErrorMaskEnable	\n");
            }

            if (gView.sInterruptSettings.bReportPwrErr == 1)
            {
                data.Add("ErrorMaskDisable	\n");
            }
            else
            {
                data.Add("ErrorMaskEnable	\n");
            }

            if (gView.sInterruptSettings.bReportErrCntOverFlow == 1)
            {
                data.Add("ErrorMaskDisable	\n");
            }
            else
            {
                data.Add("ErrorMaskEnable	\n");
            }

            if (gView.sInterruptSettings.bReportSRFMissErr == 1)
            {
                data.Add("ErrorMaskDisable	\n");
            }
            else
            {
                data.Add("ErrorMaskEnable	\n");
            }

            if (gView.sInterruptSettings.bReportSRFCrcErr == 1)
            {
                data.Add("ErrorMaskDisable	\n");
            }
            else
            {
                data.Add("ErrorMaskEnable	\n");
            }

            // The GPIO report flags start here and run in pin order from 0 to 7.
            if (gView.sInterruptSettings.bReportGPIO0 == 1)
            {
                data.Add("ErrorMaskDisable	\n");
            }
            else
            {
                data.Add("ErrorMaskEnable	\n");
            }

            if (gView.sInterruptSettings.bReportGPIO1 == 1)
            {
                data.Add("ErrorMaskDisable	\n");
            }
            else
            {
                data.Add("ErrorMaskEnable	\n");
            }

            if (gView.sInterruptSettings.bReportGPIO2 == 1)
            {
                data.Add("ErrorMaskDisable	\n");
            }
            else
            {
                data.Add("ErrorMaskEnable	\n");
            }

            if (gView.sInterruptSettings.bReportGPIO3 == 1)
            {
                data.Add("ErrorMaskDisable	\n");
            }
            else
            {
                data.Add("ErrorMaskEnable	\n");
            }

            if (gView.sInterruptSettings.bReportGPIO4 == 1)
            {
                data.Add("ErrorMaskDisable	\n");
            }
            else
            {
                data.Add("ErrorMaskEnable	\n");
            }

            if (gView.sInterruptSettings.bReportGPIO5 == 1)
            {
                data.Add("ErrorMaskDisable	\n");
            }
            else
            {
                data.Add("ErrorMaskEnable	\n");
            }

            if (gView.sInterruptSettings.bReportGPIO6 == 1)
            {
                data.Add("ErrorMaskDisable	\n");
            }
            else
            {
                data.Add("ErrorMaskEnable	\n");
            }

            if (gView.sInterruptSettings.bReportGPIO7 == 1)
            {
                data.Add("ErrorMaskDisable	\n");
            }
            else
            {
                data.Add("ErrorMaskEnable	\n");
            }

            // The eight GPIOD pin configurations are gathered into an array in order D0 to D7 so
            // that one loop can write them. The loop only reads from this array.
            A2B_GPIOD_PIN_CONFIG[] temp1 = new A2B_GPIOD_PIN_CONFIG[8] { gView.sGPIODSettings.sGPIOD0Config, gView.sGPIODSettings.sGPIOD1Config, gView.sGPIODSettings.sGPIOD2Config, gView.sGPIODSettings.sGPIOD3Config, 
                gView.sGPIODSettings.sGPIOD4Config, gView.sGPIODSettings.sGPIOD5Config, gView.sGPIODSettings.sGPIOD6Config, gView.sGPIODSettings.sGPIOD7Config };

            // Each pin writes two flag tokens and then eight bus-port mask entries, which is ten
            // entries per pin and eighty in all. Both flags use PIN_GPIO_HIGH for 0 and
            // PIN_GPIO_TRIST for nonzero, so distance and inversion are told apart only by order.
            for (int i = 0; i < 8; i++)
            {
                if (temp1[i].bGPIODistance == 0)
                {
                    data.Add("PIN_GPIO_HIGH	\n");
                }
                else
                {
                    data.Add("PIN_GPIO_TRIST	\n");
                }

                if (temp1[i].bGPIOSignalInv == 0)
                {
                    data.Add("PIN_GPIO_HIGH	\n");
                }
                else
                {
                    data.Add("PIN_GPIO_TRIST	\n");
                }

                // The mask is read at indices 0 to 7, so each abBusPortMask must have at least
                // eight elements. Any nonzero element counts as yes.
                for (int j = 0; j < 8; j++)
                {
                    if (temp1[i].abBusPortMask[j] == 0)
                    {
                        data.Add("#NodeSlot_No	\n");
                    }
                    else
                    {
                        data.Add("#NodeSlot_Yes	\n");
                    }
                }
            }

            // Each of the two clock outputs writes three entries: a pre-divider token, the divided
            // value and an inversion token.
            if (gView.sClkOutSettings.bClk1PreDiv == 0)
            {
                data.Add("PLLDiv1	\n");
            }
            else
            {
                data.Add("PLLDiv2	\n");
            }

            // The divider is written as the resulting factor, 2 × (field + 1), rather than the raw
            // field. A field of 0 gives 2 and a field of 3 gives 8. The result is a bare number
            // with no label.
            data.Add((2 * (gView.sClkOutSettings.bClk1Div + 1)).ToString());

            if (gView.sClkOutSettings.bClk1Inv == 0)
            {
                data.Add("ClkNonInvert	\n");
            }
            else
            {
                data.Add("ClkInvert	\n");
            }

            // Clock output 2 repeats the same three entries using its own fields.
            if (gView.sClkOutSettings.bClk2PreDiv == 0)
            {
                data.Add("PLLDiv1	\n");
            }
            else
            {
                data.Add("PLLDiv2	\n");
            }

            data.Add((2 * (gView.sClkOutSettings.bClk2Div + 1)).ToString());

            if (gView.sClkOutSettings.bClk2Inv == 0)
            {
                data.Add("ClkNonInvert	\n");
            }
            else
            {
                data.Add("ClkInvert	\n");
            }

            // Fourteen raw register values follow as "#NAME", tab, value. Each is written as the
            // stored number with no mapping or range check.
            data.Add("#OVERRIDESDMD5	" + gView.sRegSettings.nSWCTL);

            data.Add("#TESTMODE	" + gView.sRegSettings.nTESTMODE);

            data.Add("#BECCTL	" + gView.sRegSettings.nBECCTL);

            data.Add("#ERRMGMT	" + gView.sRegSettings.nERRMGMT);

            data.Add("#PLLCTL	" + gView.sRegSettings.nPLLCTL);

            data.Add("#I2STEST	" + gView.sRegSettings.nI2STEST);

            data.Add("#GENERR	" + gView.sRegSettings.nGENERR);

            data.Add("#RAISE	" + gView.sRegSettings.nRAISE);

            data.Add("#BMMCFG	" + gView.sRegSettings.nBMMCFG);

            data.Add("#SUSCFG	" + gView.sRegSettings.nSUSCFG);

            data.Add("#MBOX0CTL	" + gView.sRegSettings.nMBOX0CTL);

            data.Add("#MBOX1CTL	" + gView.sRegSettings.nMBOX1CTL);

            data.Add("#TXACTL	" + gView.sRegSettings.nTXACTL);

            data.Add("#TXBCTL	" + gView.sRegSettings.nTXBCTL);

            // The peripheral count is written ahead of the peripheral blocks, and the loop below
            // uses the same value to decide how many blocks to write.
            data.Add("#NUMPERIDEVICES	" + gView.nNumPeriDevice);

            // The loop runs nNumPeriDevice times over apPeriConfig, so the array must have at
            // least that many elements. Otherwise indexing throws after the earlier peripherals
            // were appended. A count of 0 or less writes no peripheral blocks.
            for (int i = 0; i < gView.nNumPeriDevice; i++)
            {
                // Each peripheral writes twelve entries, plus a thirteenth when programming is on.
                // They are an active flag, its I2C address, a type token, four channel-use flags,
                // four channel numbers and a programming token, with the file name last when
                // present.
                if (gView.apPeriConfig[i].bI2CInterfaceInUse == 1)
                {
                    data.Add("Peri_Active	\n");
                }
                else
                {
                    data.Add("Peri_Inactive	\n");
                }

                data.Add("#ADDR	" + gView.apPeriConfig[i].nI2Caddr);

                // Device types are tested out of numeric order: 0 is custom, 1 EEPROM, 2 smart
                // antenna, 3 microphone and 4 resolver. Any other value, such as 5 or -1, is
                // written as the amplifier token.
                if (gView.apPeriConfig[i].eDeviceType == 0)
                {
                    data.Add("PERIPHERAL_TYPE_CUSTOM	\n");
                }
                else if (gView.apPeriConfig[i].eDeviceType == 1)
                {
                    data.Add("PERIPHERAL_TYPE_EEPROM	\n");
                }
                else if (gView.apPeriConfig[i].eDeviceType == 3)
                {
                    data.Add("PERIPHERAL_TYPE_MICROPHONE	\n");
                }
                else if (gView.apPeriConfig[i].eDeviceType == 4)
                {
                    data.Add("PERIPHERAL_TYPE_RESOLVER	\n");
                }
                else if (gView.apPeriConfig[i].eDeviceType == 2)
                {
                    data.Add("PERIPHERAL_TYPE_SMARTANTENNA	\n");
                }
                else
                {
                    data.Add("PERIPHERAL_TYPE_AMPLIFIER	\n");
                }

                // Each channel-use flag counts only when it is exactly 1, and any other value
                // writes the DoNotUse token.
                if (gView.apPeriConfig[i].bUseTx0 == 1)
                {
                    data.Add("UseTx0Channel	\n");
                }
                else
                {
                    data.Add("DoNotUseTx0Channel	\n");
                }

                if (gView.apPeriConfig[i].bUseRx0 == 1)
                {
                    data.Add("UseRx0Channel	\n");
                }
                else
                {
                    data.Add("DoNotUseRx0Channel	\n");
                }

                if (gView.apPeriConfig[i].bUseTx1 == 1)
                {
                    data.Add("UseTx1Channel	\n");
                }
                else
                {
                    data.Add("DoNotUseTx1Channel	\n");
                }

                if (gView.apPeriConfig[i].bUseRx1 == 1)
                {
                    data.Add("UseRx1Channel	\n");
                }
                else
                {
                    data.Add("DoNotUseRx1Channel	\n");
                }

                // The four channel numbers are written as "#NAME", tab, value whether or not the
                // matching use flag is set.
                data.Add("#Tx0CHANNEL	" + gView.apPeriConfig[i].nChTx0);

                data.Add("#RX0CHANNEL	" + gView.apPeriConfig[i].nChRx0);

                data.Add("#TX1CHANNEL	" + gView.apPeriConfig[i].nChTx1);

                data.Add("#RX1CHANNEL	" + gView.apPeriConfig[i].nChRx1);

                // Any nonzero bPgmDiscovery turns programming on. Only in that case is the
                // configuration file name appended, right after Peri_Program.
                if (gView.apPeriConfig[i].bPgmDiscovery != 0)
                {
                    data.Add("Peri_Program	\n");
                    // The name is added as a bare entry with no label or newline. A null name is
                    // stored as a null element, since List<string> accepts null.
                    data.Add(gView.apPeriConfig[i].sPeriConfigFileName);
                }
                else
                {
                    data.Add("Peri_NoProgram	\n");
                }
            }
        }
        #endregion
    }
    #endregion
}
