/*
 * Flattens one slave node's configuration record into a flat list of text lines, one or more per
 * setting, in a fixed order. The order is: identity and authentication values, I2S/TDM framing,
 * rate and reduced-rate options, slot counts and consume masks, GPIO pin usage, PDM, interrupt
 * reporting, GPIOD masks, clock outputs, raw register values and then each peripheral device. The
 * single static method only reads the record and only appends to the caller's list; it shares no
 * other state. Many lines reuse the same tag text for different fields, so a line's meaning comes
 * from its position. Some branches emit a varying number of lines.
 */
using System.Collections.Generic;
using System.ComponentModel;
using A2B;
using Analog.BaseLib.Cell;
using Analog.Data;
using System.Drawing;
using System.Xml.Serialization;
using System;

namespace A2B
{
    /// <summary>
    /// ad242x slave node cell
    /// </summary>
    public partial class ad242x_slave_cell : A2B.a2b_slave_cell
    {
        /// <summary>
        /// Appends to data without clearing it, so these lines follow whatever the caller's list
        /// already holds; a null list throws on the first Add. Numeric fields go through
        /// string.Format("{0:x}"), which writes lowercase hexadecimal with no prefix: 10 gives "a"
        /// and 255 gives "ff". Most flags are compared with one value, and every other value takes
        /// the else branch. So a flag holding 2 counts as set where the test is "== 0" but as unset
        /// where the test is "== 1".
        /// </summary>
        public static void FormatSlaveNCD(ref List<string> data, ref A2B.NodeProperties.ADI_A2B_SLAVE_NCD gView)
        {
            // The header line is written first, so it precedes every setting line appended by this
            // call.
            data.Add("<NCD version = \"0.2\" xmlns=\"http://www.vendor.example/NCD\">");
            // Node ID and then source node ID, each in hex; for example, 12 becomes "c" and 3
            // stays "3".
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.nNodeID));
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.nSrcNodeID));
            // The part number is added as its bare ToString text, with no surrounding tag or
            // indentation.
            data.Add(gView.ePartNum.ToString());
            // The four authentication values follow in a fixed order (vendor, version, product,
            // capability), each in hex.
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sAuthSettings.nVendorID));
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sAuthSettings.nVersionID));
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sAuthSettings.nProductID));
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sAuthSettings.nCapability));
            // TDM mode codes 0 through 6 map to named modes. Any other value, such as 7 or a
            // negative number, falls through to discovery, so this chain always writes exactly one
            // line.
            if (gView.sI2SSettings.nTDMMode == 0)
            {
                data.Add("\t\t\t\t<TDMMode>stereo</TDMMode>");
            }
            else if (gView.sI2SSettings.nTDMMode == 1)
            {
                data.Add("\t\t\t\t<TDMMode>multi-channel</TDMMode>");
            }
            else if (gView.sI2SSettings.nTDMMode == 2)
            {
                data.Add("\t\t\t\t<TDMMode>raw</TDMMode>");
            }
            else if (gView.sI2SSettings.nTDMMode == 3)
            {
                data.Add("\t\t\t\t<TDMMode>tdm4</TDMMode>");
            }
            else if (gView.sI2SSettings.nTDMMode == 4)
            {
                data.Add("\t\t\t\t<TDMMode>tdm8</TDMMode>");
            }
            else if (gView.sI2SSettings.nTDMMode == 5)
            {
                data.Add("\t\t\t\t<TDMMode>tdm12</TDMMode>");
            }
            else if (gView.sI2SSettings.nTDMMode == 6)
            {
                data.Add("\t\t\t\t<TDMMode>tdm16</TDMMode>");
            }
            else
            {
                data.Add("\t\t\t\t<TDMMode>discovery</TDMMode>");
            }
            // Only a channel size of exactly 16 writes 16. Any other value, including 24 or 0,
            // writes 32.
            if (gView.sI2SSettings.nTDMChSize == 16)
            {
                data.Add("\t\t\t\t<TDMChSize>16</TDMChSize>");
            }
            else
            {
                data.Add("\t\t\t\t<TDMChSize>32</TDMChSize>");
            }
            // Sync mode 0 writes the 50percent form; every nonzero value writes pulseMode.
            if (gView.sI2SSettings.nSyncMode == 0)
            {
                data.Add("\t\t\t\t<SyncMode>50percent</SyncMode>");
            }
            else
            {
                data.Add("\t\t\t\t<SyncMode>pulseMode</SyncMode>");
            }
            // This is the first of three SyncPolarity lines in this section; the transmit and
            // receive bit clock polarities below use the same tag and are told apart only by
            // order.
            if (gView.sI2SSettings.nSyncPolarity == 0)
            {
                data.Add("\t\t\t\t<SyncPolarity>normal</SyncPolarity>");
            }
            else
            {
                data.Add("\t\t\t\t<SyncPolarity>inverted</SyncPolarity>");
            }
            // Early sync is written as true only when the flag is exactly 1; a value of 2 writes
            // false.
            if (gView.sI2SSettings.bEarlySync == 1)
            {
                data.Add("\t\t\t\t<syncEarly>true</syncEarly>");
            }
            else
            {
                data.Add("\t\t\t\t<syncEarly>false</syncEarly>");
            }
            // The sync offset is written in hex; for example, an offset of 1 writes "1" and 16
            // writes "10".
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sI2SSettings.nSyncOffset));
            // The transmit bit clock polarity reuses the SyncPolarity text: 0 gives normal and any
            // other value gives inverted.
            if (gView.sI2SSettings.nBclkTxPolarity == 0)
            {
                data.Add("\t\t\t\t<SyncPolarity>normal</SyncPolarity>");
            }
            else
            {
                data.Add("\t\t\t\t<SyncPolarity>inverted</SyncPolarity>");
            }
            // The receive bit clock polarity follows the transmit one, with the same tag and the
            // same 0-versus-nonzero rule.
            if (gView.sI2SSettings.nBclkRxPolarity == 0)
            {
                data.Add("\t\t\t\t<SyncPolarity>normal</SyncPolarity>");
            }
            else
            {
                data.Add("\t\t\t\t<SyncPolarity>inverted</SyncPolarity>");
            }
            // The transmit and then receive interleave flags reuse the syncEarly text and are true
            // only when exactly 1.
            if (gView.sI2SSettings.bTXInterleave == 1)
            {
                data.Add("\t\t\t\t<syncEarly>true</syncEarly>");
            }
            else
            {
                data.Add("\t\t\t\t<syncEarly>false</syncEarly>");
            }
            if (gView.sI2SSettings.bRXInterleave == 1)
            {
                data.Add("\t\t\t\t<syncEarly>true</syncEarly>");
            }
            else
            {
                data.Add("\t\t\t\t<syncEarly>false</syncEarly>");
            }
            // Sampling rate codes are checked in the order 6, 5, 1, 2, 3. Every other code,
            // including 0 and 4, writes SR16K, so one line is always produced.
            if (gView.sI2SSettings.sI2SRateConfig.nSamplingRate == 6)
            {
                data.Add("\t\t\t\t<i2sRateConfig samplingRate=\"SR192K\">");
            }
            else if (gView.sI2SSettings.sI2SRateConfig.nSamplingRate == 5)
            {
                data.Add("\t\t\t\t<i2sRateConfig samplingRate=\"SR96K\">");
            }
            else if (gView.sI2SSettings.sI2SRateConfig.nSamplingRate == 1)
            {
                data.Add("\t\t\t\t<i2sRateConfig samplingRate=\"SR48K\">");
            }
            else if (gView.sI2SSettings.sI2SRateConfig.nSamplingRate == 2)
            {
                data.Add("\t\t\t\t<i2sRateConfig samplingRate=\"SR44K1\">");
            }
            else if (gView.sI2SSettings.sI2SRateConfig.nSamplingRate == 3)
            {
                data.Add("\t\t\t\t<i2sRateConfig samplingRate=\"SR32K\">");
            }
            else
            {
                data.Add("\t\t\t\t<i2sRateConfig samplingRate=\"SR16K\">");
            }
            // The reduce flag uses the syncEarly text and counts as true only when it equals 1.
            if (gView.sI2SSettings.sI2SRateConfig.bReduce == 1)
            {
                data.Add("\t\t\t\t<syncEarly>true</syncEarly>");
            }
            else
            {
                data.Add("\t\t\t\t<syncEarly>false</syncEarly>");
            }
            // Reduced bit clock rate codes 0, 1, 2, 4 and 5 are named explicitly. Code 3 and any
            // value outside these fall to the final branch and write SR32K.
            if (gView.sI2SSettings.sI2SRateConfig.nRBCLKRate == 0)
            {
                data.Add("\t\t\t\t\t<srfRbclkRate rate=\"Full\"></srfRbclkRate>");
            }
            else if (gView.sI2SSettings.sI2SRateConfig.nRBCLKRate == 1)
            {
                data.Add("\t\t\t\t\t<srfRbclkRate rate=\"SR192K\"></srfRbclkRate>");
            }
            else if (gView.sI2SSettings.sI2SRateConfig.nRBCLKRate == 2)
            {
                data.Add("\t\t\t\t\t<srfRbclkRate rate=\"SR96K\"></srfRbclkRate>");
            }
            else if (gView.sI2SSettings.sI2SRateConfig.nRBCLKRate == 4)
            {
                data.Add("\t\t\t\t\t<srfRbclkRate rate=\"SR48K\"></srfRbclkRate>");
            }
            else if (gView.sI2SSettings.sI2SRateConfig.nRBCLKRate == 5)
            {
                data.Add("\t\t\t\t\t<srfRbclkRate rate=\"SR44K1\"></srfRbclkRate>");
            }
            else
            {
                data.Add("\t\t\t\t\t<srfRbclkRate rate=\"SR32K\"></srfRbclkRate>");
            }
            // Shared bus slot and the five reduced-rate flags after it all test "== 0", so any
            // nonzero value writes true. All six reuse the shareBusSlot text and are distinguished
            // only by position.
            if (gView.sI2SSettings.sI2SRateConfig.bShareBusSlot == 0)
            {
                data.Add("\t\t\t\t\t<shareBusSlot>false</shareBusSlot>");
            }
            else
            {
                data.Add("\t\t\t\t\t<shareBusSlot>true</shareBusSlot>");
            }
            // The valid-bit-in-LSB flag is written with the shareBusSlot text.
            if (gView.sI2SSettings.sI2SRateConfig.bRRValidBitLSB == 0)
            {
                data.Add("\t\t\t\t\t<shareBusSlot>false</shareBusSlot>");
            }
            else
            {
                data.Add("\t\t\t\t\t<shareBusSlot>true</shareBusSlot>");
            }
            // The extra-channel valid-bit flag comes next in the same shareBusSlot form.
            if (gView.sI2SSettings.sI2SRateConfig.bRRValidBitExtraCh == 0)
            {
                data.Add("\t\t\t\t\t<shareBusSlot>false</shareBusSlot>");
            }
            else
            {
                data.Add("\t\t\t\t\t<shareBusSlot>true</shareBusSlot>");
            }
            // The extra-bit valid-bit flag follows, again with the shareBusSlot text.
            if (gView.sI2SSettings.sI2SRateConfig.bRRValidBitExtraBit == 0)
            {
                data.Add("\t\t\t\t\t<shareBusSlot>false</shareBusSlot>");
            }
            else
            {
                data.Add("\t\t\t\t\t<shareBusSlot>true</shareBusSlot>");
            }
            // The strobe flag and then the strobe direction flag close the shareBusSlot-tagged
            // run.
            if (gView.sI2SSettings.sI2SRateConfig.bRRStrobe == 0)
            {
                data.Add("\t\t\t\t\t<shareBusSlot>false</shareBusSlot>");
            }
            else
            {
                data.Add("\t\t\t\t\t<shareBusSlot>true</shareBusSlot>");
            }
            if (gView.sI2SSettings.sI2SRateConfig.bRRStrobeDirection == 0)
            {
                data.Add("\t\t\t\t\t<shareBusSlot>false</shareBusSlot>");
            }
            else
            {
                data.Add("\t\t\t\t\t<shareBusSlot>true</shareBusSlot>");
            }
            // The reduced-rate offset is written with plain ToString, so it is decimal rather than
            // hex and has no tag. For example, 10 writes "10" here, whereas the hex fields would
            // write "a".
            data.Add(gView.sI2SSettings.sI2SRateConfig.nRROffset.ToString());
            // The response cycle is written in hex.
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sConfigCtrlSettings.nRespCycle));
            // I2C frequency code 0 writes 400k; every other value writes 125k.
            if (gView.sConfigCtrlSettings.nI2CFrequency == 0)
            {
                data.Add("\t\t\t\t<i2CFrequency>400k</i2CFrequency>");
            }
            else
            {
                data.Add("\t\t\t\t<i2CFrequency>125k</i2CFrequency>");
            }
            // Only code 4 writes SR192K; any other super frame rate code writes SR48K.
            if (gView.sConfigCtrlSettings.nSuperFrameRate == 4)
            {
                data.Add("\t\t\t\t<superFrameRate>SR192K</superFrameRate>");
            }
            else
            {
                data.Add("\t\t\t\t<superFrameRate>SR48K</superFrameRate>");
            }
            // Five slot values follow in hex, in this order: pass-up, pass-down, downstream
            // contribute count, downstream contribute offset, and local upstream consume count.
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sConfigCtrlSettings.nPassUpSlots));
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sConfigCtrlSettings.nPassDwnSlots));
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sConfigCtrlSettings.nSlotsforDwnstrmContribute));
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sConfigCtrlSettings.nOffsetDwnstrmContribute));
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sConfigCtrlSettings.nLocalUpSlotsConsume));
            // Always writes exactly 32 lines, one per entry 0..31 of the upstream consume array.
            // The array must hold at least 32 entries or indexing throws; any entries past index
            // 31 are not written.
            for (int i = 0; i < 32; i++)
            {
                if (gView.sConfigCtrlSettings.anUpstreamConsumeSlots[i] == 0)
                {
                    data.Add("\t\t\t\t<upstreamConsumeSlots>false</upstreamConsumeSlots>");
                }
                else
                {
                    data.Add("\t\t\t\t<upstreamConsumeSlots>true</upstreamConsumeSlots>");
                }
            }
            // Broadcast slot count and local downstream consume count are written in hex, before
            // the downstream mask flag and array.
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sConfigCtrlSettings.nBroadCastSlots));
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sConfigCtrlSettings.nLocalDwnSlotsConsume));
            // The downstream-mask-use flag reuses the syncEarly text: 0 writes false and any
            // nonzero value writes true.
            if (gView.sConfigCtrlSettings.bUseDwnslotConsumeMasks == 0)
            {
                data.Add("\t\t\t\t<syncEarly>false</syncEarly>");
            }
            else
            {
                data.Add("\t\t\t\t<syncEarly>true</syncEarly>");
            }
            // Writes another fixed 32 lines from the downstream consume array, using the same
            // upstreamConsumeSlots text as the upstream loop. The two blocks are separated only by
            // the three lines between them.
            for (int i = 0; i < 32; i++)
            {
                if (gView.sConfigCtrlSettings.anDwnstreamConsumeSlots[i] == 0)
                {
                    data.Add("\t\t\t\t<upstreamConsumeSlots>false</upstreamConsumeSlots>");
                }
                else
                {
                    data.Add("\t\t\t\t<upstreamConsumeSlots>true</upstreamConsumeSlots>");
                }
            }
            // Local upstream contribute count and upstream contribute offset close the slot
            // section, both in hex.
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sConfigCtrlSettings.nLocalUpSlotsContribute));
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sConfigCtrlSettings.nOffsetUpstrmContribute));
            // GPIO0 usage 0 writes the IrqOut line, an interrupt-enable line and a polarity line.
            // Usage 1 writes Output plus the output value, and any other usage writes Tristate.
            // Polarity is written only for 0 or 1, so a polarity of 2 makes this branch two lines
            // long instead of three.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage == 0)
            {
                data.Add("\t\t\t\t<gpio0PinSetting>IrqOut</gpio0PinSetting>");
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO0Interrupt == 1)
                {
                    data.Add("\t\t\t\t<gpio0IntEn>true</gpio0IntEn>");
                }
                else
                {
                    data.Add("\t\t\t\t<gpio0IntEn>false</gpio0IntEn>");
                }
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO0IntPolarity == 0)
                {
                    data.Add("\t\t\t\t<SyncPolarity>normal</SyncPolarity>");
                }
                else if (gView.sGPIOSettings.sPinIntConfig.bGPIO0IntPolarity == 1)
                {
                    data.Add("\t\t\t\t<SyncPolarity>inverted</SyncPolarity>");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage == 1)
            {
                data.Add("\t\t\t\t<gpio0PinSetting>Output</gpio0PinSetting>");
                if (gView.sGPIOSettings.sOutPinVal.bGPIO0Val == 1)
                {
                    data.Add("\t\t\t\t<gpio0OutVal>true</gpio0OutVal>");
                }
                else
                {
                    data.Add("\t\t\t\t<gpio0OutVal>false</gpio0OutVal>");
                }
            }

            else
            {
                data.Add("\t\t\t\t<gpio0PinSetting>Tristate</gpio0PinSetting>");
            }
            // GPIO1 follows the GPIO0 pattern with these differences: polarity uses an else
            // branch, so its IrqOut case is always three lines; usage 3 writes Prob; and every
            // other unmatched value writes Tristate. Apart from the Prob line, the lines keep the
            // gpio0 tag text.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage == 0)
            {
                data.Add("\t\t\t\t<gpio0PinSetting>IrqOut</gpio0PinSetting>");
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO1Interrupt == 1)
                {
                    data.Add("\t\t\t\t<gpio0IntEn>true</gpio0IntEn>");
                }
                else
                {
                    data.Add("\t\t\t\t<gpio0IntEn>false</gpio0IntEn>");
                }
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO1IntPolarity == 0)
                {
                    data.Add("\t\t\t\t<SyncPolarity>normal</SyncPolarity>");
                }
                else
                {
                    data.Add("\t\t\t\t<SyncPolarity>inverted</SyncPolarity>");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage == 1)
            {
                data.Add("\t\t\t\t<gpio0PinSetting>Output</gpio0PinSetting>");
                if (gView.sGPIOSettings.sOutPinVal.bGPIO1Val == 1)
                {
                    data.Add("\t\t\t\t<gpio0OutVal>true</gpio0OutVal>");
                }
                else
                {
                    data.Add("\t\t\t\t<gpio0OutVal>false</gpio0OutVal>");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage == 3)
            {
                data.Add("\t\t\t\t<gpio1PinSetting>Prob</gpio1PinSetting>");
            }
            else
            {
                data.Add("\t\t\t\t<gpio0PinSetting>Tristate</gpio0PinSetting>");
            }
            // GPIO2 maps usage 2 to Tristate and sends every value outside 0 to 2 to Prob. This
            // reverses GPIO1's default, where unmatched values became Tristate.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage == 0)
            {
                data.Add("\t\t\t\t<gpio0PinSetting>IrqOut</gpio0PinSetting>");
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO2Interrupt == 1)
                {
                    data.Add("\t\t\t\t<gpio0IntEn>true</gpio0IntEn>");
                }
                else
                {
                    data.Add("\t\t\t\t<gpio0IntEn>false</gpio0IntEn>");
                }
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO2IntPolarity == 0)
                {
                    data.Add("\t\t\t\t<SyncPolarity>normal</SyncPolarity>");
                }
                else
                {
                    data.Add("\t\t\t\t<SyncPolarity>inverted</SyncPolarity>");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage == 1)
            {
                data.Add("\t\t\t\t<gpio0PinSetting>Output</gpio0PinSetting>");
                if (gView.sGPIOSettings.sOutPinVal.bGPIO2Val == 1)
                {
                    data.Add("\t\t\t\t<gpio0OutVal>true</gpio0OutVal>");
                }
                else
                {
                    data.Add("\t\t\t\t<gpio0OutVal>false</gpio0OutVal>");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage == 2)
            {
                data.Add("\t\t\t\t<gpio0PinSetting>Tristate</gpio0PinSetting>");
            }
            else
            {
                data.Add("\t\t\t\t<gpio1PinSetting>Prob</gpio1PinSetting>");
            }
            // GPIO3 uses the same mapping as GPIO2: 0 is IrqOut with two sub-lines, 1 is Output
            // with a value line, 2 is Tristate, and anything else is Prob.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == 0)
            {
                data.Add("\t\t\t\t<gpio0PinSetting>IrqOut</gpio0PinSetting>");
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO3Interrupt == 1)
                {
                    data.Add("\t\t\t\t<gpio0IntEn>true</gpio0IntEn>");
                }
                else
                {
                    data.Add("\t\t\t\t<gpio0IntEn>false</gpio0IntEn>");
                }
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO3IntPolarity == 0)
                {
                    data.Add("\t\t\t\t<SyncPolarity>normal</SyncPolarity>");
                }
                else
                {
                    data.Add("\t\t\t\t<SyncPolarity>inverted</SyncPolarity>");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == 1)
            {
                data.Add("\t\t\t\t<gpio0PinSetting>Output</gpio0PinSetting>");
                if (gView.sGPIOSettings.sOutPinVal.bGPIO3Val == 1)
                {
                    data.Add("\t\t\t\t<gpio0OutVal>true</gpio0OutVal>");
                }
                else
                {
                    data.Add("\t\t\t\t<gpio0OutVal>false</gpio0OutVal>");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == 2)
            {
                data.Add("\t\t\t\t<gpio0PinSetting>Tristate</gpio0PinSetting>");
            }
            else
            {
                data.Add("\t\t\t\t<gpio3PinSetting>Prob</gpio3PinSetting>");
            }
            // GPIO4 repeats the GPIO2 mapping; only its Prob line carries a pin-specific tag.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == 0)
            {
                data.Add("\t\t\t\t<gpio0PinSetting>IrqOut</gpio0PinSetting>");
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO4Interrupt == 1)
                {
                    data.Add("\t\t\t\t<gpio0IntEn>true</gpio0IntEn>");
                }
                else
                {
                    data.Add("\t\t\t\t<gpio0IntEn>false</gpio0IntEn>");
                }
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO4IntPolarity == 0)
                {
                    data.Add("\t\t\t\t<SyncPolarity>normal</SyncPolarity>");
                }
                else
                {
                    data.Add("\t\t\t\t<SyncPolarity>inverted</SyncPolarity>");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == 1)
            {
                data.Add("\t\t\t\t<gpio0PinSetting>Output</gpio0PinSetting>");
                if (gView.sGPIOSettings.sOutPinVal.bGPIO4Val == 1)
                {
                    data.Add("\t\t\t\t<gpio0OutVal>true</gpio0OutVal>");
                }
                else
                {
                    data.Add("\t\t\t\t<gpio0OutVal>false</gpio0OutVal>");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == 2)
            {
                data.Add("\t\t\t\t<gpio0PinSetting>Tristate</gpio0PinSetting>");
            }
            else
            {
                data.Add("\t\t\t\t<gpio4PinSetting>Prob</gpio4PinSetting>");
            }
            // GPIO5 adds usage 3, an inverted I2S clock option; values of 4 or more write Prob.
            // The IrqOut and Output branches behave as for GPIO2.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 0)
            {
                data.Add("\t\t\t\t<gpio0PinSetting>IrqOut</gpio0PinSetting>");
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO5Interrupt == 1)
                {
                    data.Add("\t\t\t\t<gpio0IntEn>true</gpio0IntEn>");
                }
                else
                {
                    data.Add("\t\t\t\t<gpio0IntEn>false</gpio0IntEn>");
                }
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO5IntPolarity == 0)
                {
                    data.Add("\t\t\t\t<SyncPolarity>normal</SyncPolarity>");
                }
                else
                {
                    data.Add("\t\t\t\t<SyncPolarity>inverted</SyncPolarity>");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 1)
            {
                data.Add("\t\t\t\t<gpio0PinSetting>Output</gpio0PinSetting>");
                if (gView.sGPIOSettings.sOutPinVal.bGPIO5Val == 1)
                {
                    data.Add("\t\t\t\t<gpio0OutVal>true</gpio0OutVal>");
                }
                else
                {
                    data.Add("\t\t\t\t<gpio0OutVal>false</gpio0OutVal>");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 2)
            {
                data.Add("\t\t\t\t<gpio0PinSetting>Tristate</gpio0PinSetting>");
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 3)
            {
                data.Add("\t\t\t\t<gpio5PinSetting>I2sScksInv</gpio5PinSetting>");
            }
            else
            {
                data.Add("\t\t\t\t<gpio5PinSetting>Prob</gpio5PinSetting>");
            }
            // GPIO6 adds usage 3, an inverted I2S word select option; values of 4 or more write
            // Prob.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 0)
            {
                data.Add("\t\t\t\t<gpio0PinSetting>IrqOut</gpio0PinSetting>");
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO6Interrupt == 1)
                {
                    data.Add("\t\t\t\t<gpio0IntEn>true</gpio0IntEn>");
                }
                else
                {
                    data.Add("\t\t\t\t<gpio0IntEn>false</gpio0IntEn>");
                }
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO6IntPolarity == 0)
                {
                    data.Add("\t\t\t\t<SyncPolarity>normal</SyncPolarity>");
                }
                else
                {
                    data.Add("\t\t\t\t<SyncPolarity>inverted</SyncPolarity>");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 1)
            {
                data.Add("\t\t\t\t<gpio0PinSetting>Output</gpio0PinSetting>");
                if (gView.sGPIOSettings.sOutPinVal.bGPIO6Val == 1)
                {
                    data.Add("\t\t\t\t<gpio0OutVal>true</gpio0OutVal>");
                }
                else
                {
                    data.Add("\t\t\t\t<gpio0OutVal>false</gpio0OutVal>");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 2)
            {
                data.Add("\t\t\t\t<gpio0PinSetting>Tristate</gpio0PinSetting>");
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 3)
            {
                data.Add("\t\t\t\t<gpio6PinSetting>I2sWsInv</gpio6PinSetting>");
            }
            else
            {
                data.Add("\t\t\t\t<gpio6PinSetting>Prob</gpio6PinSetting>");
            }
            // GPIO7 matches GPIO0: polarity is written only for 0 or 1, and every usage of 2 or
            // more writes Tristate, so this block can be two, three or one line long.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage == 0)
            {
                data.Add("\t\t\t\t<gpio0PinSetting>IrqOut</gpio0PinSetting>");
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO7Interrupt == 1)
                {
                    data.Add("\t\t\t\t<gpio0IntEn>true</gpio0IntEn>");
                }
                else
                {
                    data.Add("\t\t\t\t<gpio0IntEn>false</gpio0IntEn>");
                }
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO7IntPolarity == 0)
                {
                    data.Add("\t\t\t\t<SyncPolarity>normal</SyncPolarity>");
                }
                else if (gView.sGPIOSettings.sPinIntConfig.bGPIO7IntPolarity == 1)
                {
                    data.Add("\t\t\t\t<SyncPolarity>inverted</SyncPolarity>");
                }
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage == 1)
            {
                data.Add("\t\t\t\t<gpio0PinSetting>Output</gpio0PinSetting>");
                if (gView.sGPIOSettings.sOutPinVal.bGPIO7Val == 1)
                {
                    data.Add("\t\t\t\t<gpio0OutVal>true</gpio0OutVal>");
                }
                else
                {
                    data.Add("\t\t\t\t<gpio0OutVal>false</gpio0OutVal>");
                }
            }
            else
            {
                data.Add("\t\t\t\t<gpio0PinSetting>Tristate</gpio0PinSetting>");
            }
            // High drive strength reuses the gpio0OutVal text and is true only when exactly 1.
            if (gView.sGPIOSettings.bHighDriveStrength == 1)
            {
                data.Add("\t\t\t\t<gpio0OutVal>true</gpio0OutVal>");
            }
            else
            {
                data.Add("\t\t\t\t<gpio0OutVal>false</gpio0OutVal>");
            }
            // IRQ inversion: 0 writes normal and any nonzero value writes inverted, in the
            // SyncPolarity form.
            if (gView.sGPIOSettings.bIRQInv == 0)
            {
                data.Add("\t\t\t\t<SyncPolarity>normal</SyncPolarity>");
            }
            else
            {
                data.Add("\t\t\t\t<SyncPolarity>inverted</SyncPolarity>");
            }
            // An IRQ tristate value of 0 writes the Tristate pin-setting line; any nonzero value
            // writes irqTriState true instead.
            if (gView.sGPIOSettings.bIRQTriState == 0)
            {
                data.Add("\t\t\t\t<gpio0PinSetting>Tristate</gpio0PinSetting>");
            }
            else
            {
                data.Add("\t\t\t\t<irqTriState>true</irqTriState>");
            }
            // PDM0 slot count code 0 writes 4 slots and any other code writes 8. PDM1 below
            // follows the same rule under the same numSlotsPDM0 text.
            if (gView.sPDMSettings.nNumSlotsPDM0 == 0)
            {
                data.Add("\t\t\t\t<numSlotsPDM0 numSlots=\"4\"></numSlotsPDM0>");
            }
            else
            {
                data.Add("\t\t\t\t<numSlotsPDM0 numSlots=\"8\"></numSlotsPDM0>");
            }
            if (gView.sPDMSettings.nNumSlotsPDM1 == 0)
            {
                data.Add("\t\t\t\t<numSlotsPDM0 numSlots=\"4\"></numSlotsPDM0>");
            }
            else
            {
                data.Add("\t\t\t\t<numSlotsPDM0 numSlots=\"8\"></numSlotsPDM0>");
            }
            // The high-pass filter flag reuses the syncEarly text and is true only when exactly 1.
            if (gView.sPDMSettings.bHPFUse == 1)
            {
                data.Add("\t\t\t\t<syncEarly>true</syncEarly>");
            }
            else
            {
                data.Add("\t\t\t\t<syncEarly>false</syncEarly>");
            }
            // PDM rate code 0 writes 768K and 1 writes 1536K; any other value, such as 2 or 7,
            // writes 3072K.
            if (gView.sPDMSettings.nPDMrate == 0)
            {
                data.Add("\t\t\t\t<pdmRate srPrate=\"768K\"></pdmRate>");
            }
            else if (gView.sPDMSettings.nPDMrate == 1)
            {
                data.Add("\t\t\t\t<pdmRate srPrate=\"1536K\"></pdmRate>");
            }
            else
            {
                data.Add("\t\t\t\t<pdmRate srPrate=\"3072K\"></pdmRate>");
            }
            // Sixteen interrupt-report lines follow, all with the reportHDCNTErr text. The order
            // is HDCNT, DD, CRC, data parity, power, error-count overflow, SRF miss, SRF CRC, then
            // GPIO0 to GPIO7. Each counts as true only when exactly 1.
            if (gView.sInterruptSettings.bReportHDCNTErr == 1)
            {
                data.Add("\t\t\t\t<reportHDCNTErr>true</reportHDCNTErr>");
            }
            else
            {
                data.Add("\t\t\t\t<reportHDCNTErr>false</reportHDCNTErr>");
            }
            if (gView.sInterruptSettings.bReportDDErr == 1)
            {
                data.Add("\t\t\t\t<reportHDCNTErr>true</reportHDCNTErr>");
            }
            else
            {
                data.Add("\t\t\t\t<reportHDCNTErr>false</reportHDCNTErr>");
            }
            if (gView.sInterruptSettings.bReportCRCErr == 1)
            {
                data.Add("\t\t\t\t<reportHDCNTErr>true</reportHDCNTErr>");
            }
            else
            {
                data.Add("\t\t\t\t<reportHDCNTErr>false</reportHDCNTErr>");
            }
            if (gView.sInterruptSettings.bReportDataParityErr == 1)
            {
                data.Add("\t\t\t\t<reportHDCNTErr>true</reportHDCNTErr>");
            }
            else
            {
                data.Add("\t\t\t\t<reportHDCNTErr>false</reportHDCNTErr>");
            }
            if (gView.sInterruptSettings.bReportPwrErr == 1)
            {
                data.Add("\t\t\t\t<reportHDCNTErr>true</reportHDCNTErr>");
            }
            else
            {
                data.Add("\t\t\t\t<reportHDCNTErr>false</reportHDCNTErr>");
            }
            if (gView.sInterruptSettings.bReportErrCntOverFlow == 1)
            {
                data.Add("\t\t\t\t<reportHDCNTErr>true</reportHDCNTErr>");
            }
            else
            {
                data.Add("\t\t\t\t<reportHDCNTErr>false</reportHDCNTErr>");
            }
            if (gView.sInterruptSettings.bReportSRFMissErr == 1)
            {
                data.Add("\t\t\t\t<reportHDCNTErr>true</reportHDCNTErr>");
            }
            else
            {
                data.Add("\t\t\t\t<reportHDCNTErr>false</reportHDCNTErr>");
            }
            if (gView.sInterruptSettings.bReportSRFCrcErr == 1)
            {
                data.Add("\t\t\t\t<reportHDCNTErr>true</reportHDCNTErr>");
            }
            else
            {
                data.Add("\t\t\t\t<reportHDCNTErr>false</reportHDCNTErr>");
            }
            // The eight GPIO interrupt-report flags run in pin order 0 to 7 and end the interrupt
            // section.
            if (gView.sInterruptSettings.bReportGPIO0 == 1)
            {
                data.Add("\t\t\t\t<reportHDCNTErr>true</reportHDCNTErr>");
            }
            else
            {
                data.Add("\t\t\t\t<reportHDCNTErr>false</reportHDCNTErr>");
            }
            if (gView.sInterruptSettings.bReportGPIO1 == 1)
            {
                data.Add("\t\t\t\t<reportHDCNTErr>true</reportHDCNTErr>");
            }
            else
            {
                data.Add("\t\t\t\t<reportHDCNTErr>false</reportHDCNTErr>");
            }
            if (gView.sInterruptSettings.bReportGPIO2 == 1)
            {
                data.Add("\t\t\t\t<reportHDCNTErr>true</reportHDCNTErr>");
            }
            else
            {
                data.Add("\t\t\t\t<reportHDCNTErr>false</reportHDCNTErr>");
            }
            if (gView.sInterruptSettings.bReportGPIO3 == 1)
            {
                data.Add("\t\t\t\t<reportHDCNTErr>true</reportHDCNTErr>");
            }
            else
            {
                data.Add("\t\t\t\t<reportHDCNTErr>false</reportHDCNTErr>");
            }
            if (gView.sInterruptSettings.bReportGPIO4 == 1)
            {
                data.Add("\t\t\t\t<reportHDCNTErr>true</reportHDCNTErr>");
            }
            else
            {
                data.Add("\t\t\t\t<reportHDCNTErr>false</reportHDCNTErr>");
            }
            if (gView.sInterruptSettings.bReportGPIO5 == 1)
            {
                data.Add("\t\t\t\t<reportHDCNTErr>true</reportHDCNTErr>");
            }
            else
            {
                data.Add("\t\t\t\t<reportHDCNTErr>false</reportHDCNTErr>");
            }
            if (gView.sInterruptSettings.bReportGPIO6 == 1)
            {
                data.Add("\t\t\t\t<reportHDCNTErr>true</reportHDCNTErr>");
            }
            else
            {
                data.Add("\t\t\t\t<reportHDCNTErr>false</reportHDCNTErr>");
            }
            if (gView.sInterruptSettings.bReportGPIO7 == 1)
            {
                data.Add("\t\t\t\t<reportHDCNTErr>true</reportHDCNTErr>");
            }
            else
            {
                data.Add("\t\t\t\t<reportHDCNTErr>false</reportHDCNTErr>");
            }

            // The eight GPIOD configurations are gathered into an array so that one loop can write
            // them in index order, D0 to D7.
            NodeProperties.A2B_GPIOD_PIN_CONFIG[] gpios = new NodeProperties.A2B_GPIOD_PIN_CONFIG[8];

            gpios[0] = gView.sGPIODSettings.sGPIOD0Config;
            gpios[1] = gView.sGPIODSettings.sGPIOD1Config;
            gpios[2] = gView.sGPIODSettings.sGPIOD2Config;
            gpios[3] = gView.sGPIODSettings.sGPIOD3Config;
            gpios[4] = gView.sGPIODSettings.sGPIOD4Config;
            gpios[5] = gView.sGPIODSettings.sGPIOD5Config;
            gpios[6] = gView.sGPIODSettings.sGPIOD6Config;
            gpios[7] = gView.sGPIODSettings.sGPIOD7Config;

            // Each of the eight pins writes ten lines: a distance flag, an inversion flag and
            // eight bus port mask entries, for 80 lines in total. The two flags test "== 0", so
            // any nonzero value writes the irqTriState true line.
            for (int i = 0; i < 8; i++)
            {
                if (gpios[i].bGPIODistance == 0)
                {
                    data.Add("\t\t\t\t<gpio0PinSetting>Tristate</gpio0PinSetting>");
                }
                else
                {
                    data.Add("\t\t\t\t<irqTriState>true</irqTriState>");
                }
                if (gpios[i].bGPIOSignalInv == 0)
                {
                    data.Add("\t\t\t\t<gpio0PinSetting>Tristate</gpio0PinSetting>");
                }
                else
                {
                    data.Add("\t\t\t\t<irqTriState>true</irqTriState>");
                }
                // Reads exactly eight mask entries per pin, so each abBusPortMask must hold at
                // least eight entries or indexing throws.
                for (int j = 0; j < 8; j++)
                {
                    if (gpios[i].abBusPortMask[j] == 0)
                    {
                        data.Add("\t\t\t\t<upstreamConsumeSlots>false</upstreamConsumeSlots>");
                    }
                    else
                    {
                        data.Add("\t\t\t\t<upstreamConsumeSlots>true</upstreamConsumeSlots>");
                    }
                }
            }
            // Clock 1 pre-divider 0 writes div1; any nonzero value writes div3.
            if (gView.sClkOutSettings.bClk1PreDiv == 0)
            {
                data.Add("\t\t\t\t<clock1PreDiv>div1</clock1PreDiv>");
            }
            else
            {
                data.Add("\t\t\t\t<clock1PreDiv>div3</clock1PreDiv>");
            }
            // Writes the clock 1 divider as a decimal number computed as 2 × (field + 1), with no
            // tag. For example, 0 gives 2, 3 gives 8 and 15 gives 32.
            data.Add((2 * (gView.sClkOutSettings.bClk1Div + 1)).ToString());
            // Clock 1 inversion reuses the syncEarly text: 0 writes false and any nonzero value
            // writes true.
            if (gView.sClkOutSettings.bClk1Inv == 0)
            {
                data.Add("\t\t\t\t<syncEarly>false</syncEarly>");
            }
            else
            {
                data.Add("\t\t\t\t<syncEarly>true</syncEarly>");
            }
            // Clock 2 repeats clock 1's three lines: the pre-divider under the clock1PreDiv text,
            // the divider as 2 × (field + 1), then inversion.
            if (gView.sClkOutSettings.bClk2PreDiv == 0)
            {
                data.Add("\t\t\t\t<clock1PreDiv>div1</clock1PreDiv>");
            }
            else
            {
                data.Add("\t\t\t\t<clock1PreDiv>div3</clock1PreDiv>");
            }
            data.Add((2 * (gView.sClkOutSettings.bClk2Div + 1)).ToString());
            if (gView.sClkOutSettings.bClk2Inv == 0)
            {
                data.Add("\t\t\t\t<syncEarly>false</syncEarly>");
            }
            else
            {
                data.Add("\t\t\t\t<syncEarly>true</syncEarly>");
            }
            // Fourteen register values are written in hex, in this order: SWCTL, TESTMODE, BECCTL,
            // ERRMGMT, PLLCTL, I2STEST, GENERR, RAISE, BMMCFG, SUSCFG, MBOX0CTL, MBOX1CTL, TXACTL,
            // TXBCTL.
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sRegSettings.nSWCTL));
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sRegSettings.nTESTMODE));
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sRegSettings.nBECCTL));
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sRegSettings.nERRMGMT));
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sRegSettings.nPLLCTL));
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sRegSettings.nI2STEST));
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sRegSettings.nGENERR));
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sRegSettings.nRAISE));
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sRegSettings.nBMMCFG));
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sRegSettings.nSUSCFG));
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sRegSettings.nMBOX0CTL));
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sRegSettings.nMBOX1CTL));
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sRegSettings.nTXACTL));
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.sRegSettings.nTXBCTL));
            // The peripheral count is written in hex before the device blocks; for example, a
            // count of 12 writes "c".
            data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.nNumPeriDevice));
            // Loops once per counted device. A count of zero or less writes nothing further, and
            // apPeriConfig must hold at least that many entries or indexing throws. Each device
            // writes twelve lines, or thirteen when its discovery flag is nonzero.
            for (int i = 0; i < gView.nNumPeriDevice; i++)
            {
                // The I2C-in-use flag comes first in each device block and is true only when
                // exactly 1.
                if (gView.apPeriConfig[i].bI2CInterfaceInUse == 1)
                {
                    data.Add("\t\t\t\t<i2cInterfaceInUse>true</i2cInterfaceInUse>");
                }
                else
                {
                    data.Add("\t\t\t\t<i2cInterfaceInUse>false</i2cInterfaceInUse>");
                }
                // The device's I2C address is written in hex; for example, 80 writes "50".
                data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.apPeriConfig[i].nI2Caddr));
                // Device type codes are tested in the order 0, 1, 3, 4, 2. Because the codes are
                // distinct, this order does not change the result, and any other code, such as 5,
                // writes discovery.
                if (gView.apPeriConfig[i].eDeviceType == 0)
                {
                    data.Add("\t\t\t\t<deviceType>SPI-Flash</deviceType>");
                }
                else if (gView.apPeriConfig[i].eDeviceType == 1)
                {
                    data.Add("\t\t\t\t<deviceType>I2C-Sensor</deviceType>");
                }
                else if (gView.apPeriConfig[i].eDeviceType == 3)
                {
                    data.Add("\t\t\t\t<deviceType>SPI-Proto</deviceType>");
                }
                else if (gView.apPeriConfig[i].eDeviceType == 4)
                {
                    data.Add("\t\t\t\t<deviceType>Others</deviceType>");
                }
                else if (gView.apPeriConfig[i].eDeviceType == 2)
                {
                    data.Add("\t\t\t\t<deviceType>I2C-Proto</deviceType>");
                }
                else
                {
                    data.Add("\t\t\t\t<deviceType>discovery</deviceType>");
                }
                // The four transmit and receive use flags (Tx0, Rx0, Tx1, Rx1) reuse the
                // i2cInterfaceInUse text and are true only when exactly 1.
                if (gView.apPeriConfig[i].bUseTx0 == 1)
                {
                    data.Add("\t\t\t\t<i2cInterfaceInUse>true</i2cInterfaceInUse>");
                }
                else
                {
                    data.Add("\t\t\t\t<i2cInterfaceInUse>false</i2cInterfaceInUse>");
                }
                if (gView.apPeriConfig[i].bUseRx0 == 1)
                {
                    data.Add("\t\t\t\t<i2cInterfaceInUse>true</i2cInterfaceInUse>");
                }
                else
                {
                    data.Add("\t\t\t\t<i2cInterfaceInUse>false</i2cInterfaceInUse>");
                }
                if (gView.apPeriConfig[i].bUseTx1 == 1)
                {
                    data.Add("\t\t\t\t<i2cInterfaceInUse>true</i2cInterfaceInUse>");
                }
                else
                {
                    data.Add("\t\t\t\t<i2cInterfaceInUse>false</i2cInterfaceInUse>");
                }
                if (gView.apPeriConfig[i].bUseRx1 == 1)
                {
                    data.Add("\t\t\t\t<i2cInterfaceInUse>true</i2cInterfaceInUse>");
                }
                else
                {
                    data.Add("\t\t\t\t<i2cInterfaceInUse>false</i2cInterfaceInUse>");
                }
                // The four channel values follow in hex in the same Tx0, Rx0, Tx1, Rx1 order as
                // the use flags above.
                data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.apPeriConfig[i].nChTx0));
                data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.apPeriConfig[i].nChRx0));
                data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.apPeriConfig[i].nChTx1));
                data.Add("\t\t\t<node id=\"" + string.Format("{0:x}", gView.apPeriConfig[i].nChRx1));
                // Any nonzero discovery flag writes true followed by the configuration file name
                // as a bare line. Zero writes only false, so the block length differs between
                // devices.
                if (gView.apPeriConfig[i].bPgmDiscovery != 0)
                {
                    data.Add("\t\t\t\t<i2cInterfaceInUse>true</i2cInterfaceInUse>");
                    data.Add(gView.apPeriConfig[i].sPeriConfigFileName);
                }
                else
                {
                    data.Add("\t\t\t\t<i2cInterfaceInUse>false</i2cInterfaceInUse>");
                }
            }
        }
    }
}
