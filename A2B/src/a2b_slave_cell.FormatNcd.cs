/*
 * Turns one slave node's configuration, held in the nested setting groups of an ADI_A2B_SLAVE_NCD
 * value, into text lines shaped like XML elements and appends them to a caller's list. A single
 * static method walks the groups in a fixed order: identity and authentication, I2S and rate
 * settings, control and slot counts, GPIO pins, PDM, interrupt reporting and register values, then
 * one block per peripheral device. Coded fields become labels through chains of exact comparisons,
 * while counts, IDs and register values are written as numbers. Nothing is kept between calls, and
 * the output depends only on gView. The order of the lines carries meaning, because repeated
 * elements such as output levels and device settings have no enclosing tag of their own.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Analog.BaseLib;
using Analog.BaseLib.Cell;

using Analog.Data;
using System.ComponentModel.Design;
using System.Drawing.Design;
using A2B.NodeProperties;
using System.Windows.Forms.Design;
using Northwoods.Go;
using A2BAnalyzer;
using System.Drawing.Imaging;

namespace A2B
{
	public partial class a2b_slave_cell : BaseCell,IA2BCell
	{
    /// <summary>
    /// Appends gView's settings to data as text lines in a fixed order, after whatever data already
    /// holds; nothing in the list is removed and gView is only read. A null data throws at the
    /// first Add. Each coded field is compared against its known values in turn, and the final else
    /// of each chain catches every other value. As a result, an unexpected number still yields a
    /// line, either a default label or an error comment, instead of stopping the method.
    /// </summary>
    public static void FormatSlaveNCD(ref List<string> data, ref NodeProperties.ADI_A2B_SLAVE_NCD gView)
    {

        // Opening tag of the block; the element lines that follow are each prefixed with two tabs
        // so they sit one level inside it.
        data.Add("	<SlaveNCD>");

        // Numeric fields go through string.Format, so the element text is the value's own ToString
        // result, e.g. a node ID of 3 gives <nNodeID>3</nNodeID>.
        data.Add("\t" + "\t" + string.Format("<nNodeID>{0}</nNodeID>", gView.nNodeID));

        // The source node ID follows the node's own ID, in the same number-as-text form.
        data.Add("\t" + "\t" + string.Format("<nSrcNodeID>{0}</nSrcNodeID>", gView.nSrcNodeID));

        data.Add(gView.ePartNum.ToString());

        //---- nAuthKey ----
        data.Add("\t" + "\t" + string.Format("<nVendorID>{0}</nVendorID>", gView.sAuthSettings.nVendorID));

        // Version, product and capability follow the vendor ID from the same sAuthSettings group,
        // each written as its raw number with no range check.
        data.Add("\t" + "\t" + string.Format("<nVersionID>{0}</nVersionID>", gView.sAuthSettings.nVersionID));

        data.Add("\t" + "\t" + string.Format("<nProductID>{0}</nProductID>", gView.sAuthSettings.nProductID));

        data.Add("\t" + "\t" + string.Format("<nCapability>{0}</nCapability>", gView.sAuthSettings.nCapability));

        // nTDMMode is mapped by exact match: 0 to TDM2, 1 to TDM4 and so on up to 4 for TDM32,
        // with 5 and 6 giving the two TDM64 labels. Any other value, negative or above 6, falls to
        // SingleChannel and is not rejected.
        if (gView.sI2SSettings.nTDMMode == (0))
        {
            data.Add("\t" + "\t" + "<nTDMMode>TDM2</nTDMMode>");
        }
        else if (gView.sI2SSettings.nTDMMode == (1))
        {
            data.Add("\t" + "\t" + "<nTDMMode>TDM4</nTDMMode>");
        }
        else if (gView.sI2SSettings.nTDMMode == (2))
        {
            data.Add("\t" + "\t" + "<nTDMMode>TDM8</nTDMMode>");
        }
        else if (gView.sI2SSettings.nTDMMode == (3))
        {
            data.Add("\t" + "\t" + "<nTDMMode>TDM16</nTDMMode>");
        }
        else if (gView.sI2SSettings.nTDMMode == (4))
        {
            data.Add("\t" + "\t" + "<nTDMMode>TDM32</nTDMMode>");
        }
        else if (gView.sI2SSettings.nTDMMode == (5))
        {
            data.Add("\t" + "\t" + "<nTDMMode>TDM64_A</nTDMMode>");
        }
        else if (gView.sI2SSettings.nTDMMode == (6))
        {
            data.Add("\t" + "\t" + "<nTDMMode>TDM64_B</nTDMMode>");
        }
        else
        {
            data.Add("\t" + "\t" + "<nTDMMode>SingleChannel</nTDMMode>");
        }

        //--- sI2SRateConfig ----
        if (gView.sI2SSettings.sI2SRateConfig.nSamplingRate == (6))
        {
            // Only 6 and 5 have labels of their own; every other nSamplingRate, 0 included, is
            // written as 16k_Or_22k05, so a value of 4 produces the same line as a value of 7.
            data.Add("\t" + "\t" + "<nSamplingRate>96k_Or_88k2</nSamplingRate>");
        }
        else if (gView.sI2SSettings.sI2SRateConfig.nSamplingRate == (5))
        {
            data.Add("\t" + "\t" + "<nSamplingRate>32k_Or_44k1</nSamplingRate>");
        }
        else
        {
            data.Add("\t" + "\t" + "<nSamplingRate>16k_Or_22k05</nSamplingRate>");
        }

        // Channel size is matched on the bit count itself: exactly 16 gives Size_16Bit, and any
        // other value, such as 24 or 0, is written as Size_32Bit.
        if (gView.sI2SSettings.nTDMChSize == (16))
        {
            data.Add("\t" + "\t" + "<nTDMChSize>Size_16Bit</nTDMChSize>");
        }
        else
        {
            data.Add("\t" + "\t" + "<nTDMChSize>Size_32Bit</nTDMChSize>");
        }

        // Zero is the only value labelled FromAnotherSource; 1, 2 or any other nonzero value reads
        // GenerateLocally.
        if (gView.sI2SSettings.nSyncMode == 0)
        {
            data.Add("\t" + "\t" + "<nSyncMode>FromAnotherSource</nSyncMode>");
        }
        else
        {
            data.Add("\t" + "\t" + "<nSyncMode>GenerateLocally</nSyncMode>");
        }

        // The polarity fields here and for the bit clocks below test for 0 and label everything
        // else Invert. The yes/no flags such as bEarlySync test for 1 and label everything else
        // No. A stray value of 2 therefore reads Invert in a polarity field but No in a yes/no
        // flag.
        if (gView.sI2SSettings.nSyncPolarity == (0))
        {
            data.Add("\t" + "\t" + "<nSyncPolarity>Normal</nSyncPolarity>");
        }
        else
        {
            data.Add("\t" + "\t" + "<nSyncPolarity>Invert</nSyncPolarity>");
        }

        if (gView.sI2SSettings.bEarlySync == (1))
        {
            data.Add("\t" + "\t" + "<bEarlySync>Yes</bEarlySync>");
        }
        else
        {
            data.Add("\t" + "\t" + "<bEarlySync>No</bEarlySync>");
        }

        // The sync offset is written as its raw number, with no range check.
        data.Add("\t" + "\t" + string.Format("<nSyncOffset>{0}</nSyncOffset>", gView.sI2SSettings.nSyncOffset));

        if (gView.sI2SSettings.nBclkTxPolarity == (0))
        {
            data.Add("\t" + "\t" + "<nBclkTxPolarity>Normal</nBclkTxPolarity>");
        }
        else
        {
            data.Add("\t" + "\t" + "<nBclkTxPolarity>Invert</nBclkTxPolarity>");
        }

        // Receive-side bit clock polarity is decoded independently of the transmit side, so the
        // two lines can differ.
        if (gView.sI2SSettings.nBclkRxPolarity == (0))
        {
            data.Add("\t" + "\t" + "<nBclkRxPolarity>Normal</nBclkRxPolarity>");
        }
        else
        {
            data.Add("\t" + "\t" + "<nBclkRxPolarity>Invert</nBclkRxPolarity>");
        }

        // The interleave flags test for exactly 1; 0 and any other value give Block.
        if (gView.sI2SSettings.bTXInterleave == (1))
        {
            data.Add("\t" + "\t" + "<bTXInterleave>Interleave</bTXInterleave>");
        }
        else
        {
            data.Add("\t" + "\t" + "<bTXInterleave>Block</bTXInterleave>");
        }

        if (gView.sI2SSettings.bRXInterleave == (1))
        {
            data.Add("\t" + "\t" + "<bRXInterleave>Interleave</bRXInterleave>");
        }
        else
        {
            data.Add("\t" + "\t" + "<bRXInterleave>Block</bRXInterleave>");
        }

        // bReduce comes from the nested sI2SRateConfig, not directly from sI2SSettings like the
        // flags around it.
        if (gView.sI2SSettings.sI2SRateConfig.bReduce == (1))
        {
            data.Add("\t" + "\t" + "<bReduce>Reduce</bReduce>");
        }
        else
        {
            data.Add("\t" + "\t" + "<bReduce>NoReduce</bReduce>");
        }

        // Codec clock rate 0 gives 512xFS; every nonzero value is written as 256xFS.
        if (gView.sI2SSettings.nCodecClkRate == (0))
        {
            data.Add("\t" + "\t" + "<nCodecClkRate>512xFS</nCodecClkRate>");
        }
        else
        {
            data.Add("\t" + "\t" + "<nCodecClkRate>256xFS</nCodecClkRate>");
        }

        // The response cycle and slot counts from sConfigCtrlSettings are written as raw numbers.
        // No sum or limit across the pass-up, pass-down, broadcast and local slot counts is
        // checked here.
        data.Add("\t" + "\t" + string.Format("<nRespCycle>{0}</nRespCycle>", gView.sConfigCtrlSettings.nRespCycle));

        data.Add("\t" + "\t" + string.Format("<nPassUpSlots>{0}</nPassUpSlots>", gView.sConfigCtrlSettings.nPassUpSlots));

        data.Add("\t" + "\t" + string.Format("<nPassDwnSlots>{0}</nPassDwnSlots>", gView.sConfigCtrlSettings.nPassDwnSlots));

        // I2C frequency 0 gives 100K and any nonzero value gives 400K.
        if (gView.sConfigCtrlSettings.nI2CFrequency == (0))
        {
            data.Add("\t" + "\t" + "<nI2CFrequency>100K</nI2CFrequency>");
        }
        else
        {
            data.Add("\t" + "\t" + "<nI2CFrequency>400K</nI2CFrequency>");
        }

        // Super-frame rate is matched against 4 alone: 4 yields 16k, and every other value, 0
        // included, yields 8k.
        if (gView.sConfigCtrlSettings.nSuperFrameRate == (4))
        {
            data.Add("\t" + "\t" + "<nSuperFrameRate>16k</nSuperFrameRate>");
        }
        else
        {
            data.Add("\t" + "\t" + "<nSuperFrameRate>8k</nSuperFrameRate>");
        }

        // Broadcast slots and the local consume and contribute counts follow as raw numbers from
        // the same group.
        data.Add("\t" + "\t" + string.Format("<nBroadCastSlots>{0}</nBroadCastSlots>", gView.sConfigCtrlSettings.nBroadCastSlots));

        data.Add("\t" + "\t" + string.Format("<nLocalDwnSlotsConsume>{0}</nLocalDwnSlotsConsume>", gView.sConfigCtrlSettings.nLocalDwnSlotsConsume));

        data.Add("\t" + "\t" + string.Format("<nLocalUpSlotsContribute>{0}</nLocalUpSlotsContribute>", gView.sConfigCtrlSettings.nLocalUpSlotsContribute));

        // Each GPIO pin writes its usage line first, then the lines that belong to that usage: the
        // enable and polarity lines for Interrupt, a level line for OUTPUT, and nothing more for
        // any other usage. Usage 0 is Interrupt and 1 is OUTPUT for all seven pins.
        if (gView.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage == (0))
        {
            data.Add("\t" + "\t" + "<bGPIO0PinUsage>Interrupt</bGPIO0PinUsage>");
            // The interrupt enable comes from sPinIntConfig, a separate group from the pin-mux
            // usage, and only 1 counts as Enable.
            if (gView.sGPIOSettings.sPinIntConfig.bGPIO0Interrupt == (1))
            {
                data.Add("\t" + "\t" + "<bGPIO0Interrupt>Enable</bGPIO0Interrupt>");
            }
            else
            {
                data.Add("\t" + "\t" + "<bGPIO0Interrupt>Disable</bGPIO0Interrupt>");
            }
            // For GPIO0 the polarity line is written only when the value is 0 or 1; with any other
            // value, this pin's interrupt block ends after its enable line.
            if (gView.sGPIOSettings.sPinIntConfig.bGPIO0IntPolarity == (0))
            {
                data.Add("\t" + "\t" + "<bGPIO0IntPolarity>Normal</bGPIO0IntPolarity>");
            }
            else
		    {
			    if (gView.sGPIOSettings.sPinIntConfig.bGPIO0IntPolarity== (1))
			    {
				   data.Add("\t" + "\t" + "<bGPIO0IntPolarity>Invert</bGPIO0IntPolarity>");
			    }
		    }

		}
		else
		{
		    // Pin 0 has three usages: 0 for Interrupt, 1 for OUTPUT, and any other value for
		    // DISABLE.
		    if (gView.sGPIOSettings.sPinMuxSettings.bGPIO0PinUsage== (1))
		    {
			   data.Add("\t" + "\t" + "<bGPIO0PinUsage>OUTPUT</bGPIO0PinUsage>");
			   // The output level comes from sOutPinVal, and only 1 is High. The level is written
			   // under the shared bOutputLevel tag, which names no pin, so a reader can tie it to
			   // a pin only by its place right after that pin's usage line.
			   if (gView.sGPIOSettings.sOutPinVal.bGPIO0Val == (1))
			   {
				   data.Add("\t" + "\t" + "<bOutputLevel>High</bOutputLevel>");
			   }
			   else
			   {
				   data.Add("\t" + "\t" + "<bOutputLevel>Low</bOutputLevel>");
			   }

			}
			else
		    {
			    data.Add("\t" + "\t" + "<bGPIO0PinUsage>DISABLE</bGPIO0PinUsage>");
            }
		}

        //---- bGPIO1PinUsage ----
        if (gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage == 0)
        {
            data.Add("\t" + "\t" + "<bGPIO1PinUsage>Interrupt</bGPIO1PinUsage>");
            if (gView.sGPIOSettings.sPinIntConfig.bGPIO1Interrupt == 1)
            {
                data.Add("\t" + "\t" + "<bGPIO1Interrupt>Enable</bGPIO1Interrupt>");
            }
            else
            {
                data.Add("\t" + "\t" + "<bGPIO1Interrupt>Disable</bGPIO1Interrupt>");
            }
            // Pin 1 repeats pin 0's interrupt block, except that any nonzero polarity is written
            // as Invert.
            if (gView.sGPIOSettings.sPinIntConfig.bGPIO1IntPolarity == 0)
            {
                data.Add("\t" + "\t" + "<bGPIO1IntPolarity>Normal</bGPIO1IntPolarity>");
            }
            else
            {
                data.Add("\t" + "\t" + "<bGPIO1IntPolarity>Invert</bGPIO1IntPolarity>");
            }
        }
        else
        {
            // Like pin 0, pin 1 has three usages: 1 is OUTPUT and every other nonzero value is
            // DISABLE.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage == 1)
            {
                data.Add("\t" + "\t" + "<bGPIO1PinUsage>OUTPUT</bGPIO1PinUsage>");

                if (gView.sGPIOSettings.sOutPinVal.bGPIO1Val == 1)
                {
                    data.Add("\t" + "\t" + "<bOutputLevel>High</bOutputLevel>");
                }
                else
                {
                    data.Add("\t" + "\t" + "<bOutputLevel>Low</bOutputLevel>");
                }

            }
            else
            {
                data.Add("\t" + "\t" + "<bGPIO1PinUsage>DISABLE</bGPIO1PinUsage>");
            }
        }

        //---- bGPIO2PinUsage ----
        if (gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage == 0)
        {
            // Pins 2 to 6 use the same interrupt block as pin 1.
            data.Add("\t" + "\t" + "<bGPIO2PinUsage>Interrupt</bGPIO2PinUsage>");
            if (gView.sGPIOSettings.sPinIntConfig.bGPIO2Interrupt == 1)
            {
                data.Add("\t" + "\t" + "<bGPIO2Interrupt>Enable</bGPIO2Interrupt>");
            }
            else
            {
                data.Add("\t" + "\t" + "<bGPIO2Interrupt>Disable</bGPIO2Interrupt>");
            }

            if (gView.sGPIOSettings.sPinIntConfig.bGPIO2IntPolarity == 0)
            {
                data.Add("\t" + "\t" + "<bGPIO2IntPolarity>Normal</bGPIO2IntPolarity>");
            }
            else
            {
                data.Add("\t" + "\t" + "<bGPIO2IntPolarity>Invert</bGPIO2IntPolarity>");
            }
        }
        else
        {
            // From pin 2 on, DISABLE needs the exact value 2, and any other value, whether above 2
            // or negative, is written as GPIOFunctionPin. For example, usage 3 on pin 2 gives
            // GPIOFunctionPin.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage == 1)
            {
                data.Add("\t" + "\t" + "<bGPIO2PinUsage>OUTPUT</bGPIO2PinUsage>");

                if (gView.sGPIOSettings.sOutPinVal.bGPIO2Val == 1)
                {
                    data.Add("\t" + "\t" + "<bOutputLevel>High</bOutputLevel>");
                }
                else
                {
                    data.Add("\t" + "\t" + "<bOutputLevel>Low</bOutputLevel>");
                }
            }
            else
				if (gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage == 2)
            {
                data.Add("\t" + "\t" + "<bGPIO2PinUsage>DISABLE</bGPIO2PinUsage>");
            }
            else
            {
                data.Add("\t" + "\t" + "<bGPIO2PinUsage>GPIOFunctionPin</bGPIO2PinUsage>");
            }
        }

        //---- bGPIO3PinUsage ----
        if (gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == 0)
        {
            data.Add("\t" + "\t" + "<bGPIO3PinUsage>Interrupt</bGPIO3PinUsage>");
            if (gView.sGPIOSettings.sPinIntConfig.bGPIO3Interrupt == 1)
            {
                data.Add("\t" + "\t" + "<bGPIO3Interrupt>Enable</bGPIO3Interrupt>");
            }
            else
            {
                data.Add("\t" + "\t" + "<bGPIO3Interrupt>Disable</bGPIO3Interrupt>");
            }

            if (gView.sGPIOSettings.sPinIntConfig.bGPIO3IntPolarity == 0)
            {
                data.Add("\t" + "\t" + "<bGPIO3IntPolarity>Normal</bGPIO3IntPolarity>");
            }
            else
            {
                data.Add("\t" + "\t" + "<bGPIO3IntPolarity>Invert</bGPIO3IntPolarity>");
            }
        }
        else
        {
            // Pin 3 follows pin 2's four-way usage mapping.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == 1)
            {
                data.Add("\t" + "\t" + "<bGPIO3PinUsage>OUTPUT</bGPIO3PinUsage>");

                if (gView.sGPIOSettings.sOutPinVal.bGPIO3Val == 1)
                {
                    data.Add("\t" + "\t" + "<bOutputLevel>High</bOutputLevel>");
                }
                else
                {
                    data.Add("\t" + "\t" + "<bOutputLevel>Low</bOutputLevel>");
                }
            }
            else
				if (gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == 2)
            {
                data.Add("\t" + "\t" + "<bGPIO3PinUsage>DISABLE</bGPIO3PinUsage>");
            }
            else
            {
                data.Add("\t" + "\t" + "<bGPIO3PinUsage>GPIOFunctionPin</bGPIO3PinUsage>");
            }
        }

        //---- bGPIO4PinUsage ---- 
        if (gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == 0)
        {
            data.Add("\t" + "\t" + "<bGPIO4PinUsage>Interrupt</bGPIO4PinUsage>");
            if (gView.sGPIOSettings.sPinIntConfig.bGPIO4Interrupt == 1)
            {
                data.Add("\t" + "\t" + "<bGPIO4Interrupt>Enable</bGPIO4Interrupt>");
            }
            else
            {
                data.Add("\t" + "\t" + "<bGPIO4Interrupt>Disable</bGPIO4Interrupt>");
            }

            if (gView.sGPIOSettings.sPinIntConfig.bGPIO4IntPolarity == 0)
            {
                data.Add("\t" + "\t" + "<bGPIO4IntPolarity>Normal</bGPIO4IntPolarity>");
            }
            else
            {
                data.Add("\t" + "\t" + "<bGPIO4IntPolarity>Invert</bGPIO4IntPolarity>");
            }
        }
        else
        {
            // Pin 4 uses the same mapping as pins 2 and 3.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == 1)
            {
                data.Add("\t" + "\t" + "<bGPIO4PinUsage>OUTPUT</bGPIO4PinUsage>");

                if (gView.sGPIOSettings.sOutPinVal.bGPIO4Val == 1)
                {
                    data.Add("\t" + "\t" + "<bOutputLevel>High</bOutputLevel>");
                }
                else
                {
                    data.Add("\t" + "\t" + "<bOutputLevel>Low</bOutputLevel>");
                }
            }
            else
				if (gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == 2)
            {
                data.Add("\t" + "\t" + "<bGPIO4PinUsage>DISABLE</bGPIO4PinUsage>");
            }
            else
            {
                data.Add("\t" + "\t" + "<bGPIO4PinUsage>GPIOFunctionPin</bGPIO4PinUsage>");
            }
        }

        //----- bGPIO5PinUsage ----
        if (gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 0)
        {
            data.Add("\t" + "\t" + "<bGPIO5PinUsage>Interrupt</bGPIO5PinUsage>");
            if (gView.sGPIOSettings.sPinIntConfig.bGPIO5Interrupt == 1)
            {
                data.Add("\t" + "\t" + "<bGPIO5Interrupt>Enable</bGPIO5Interrupt>");
            }

            else
            {
                data.Add("\t" + "\t" + "<bGPIO5Interrupt>Disable</bGPIO5Interrupt>");
            }

            if (gView.sGPIOSettings.sPinIntConfig.bGPIO5IntPolarity == 0)
            {
                data.Add("\t" + "\t" + "<bGPIO5IntPolarity>Normal</bGPIO5IntPolarity>");
            }
            else
            {
                data.Add("\t" + "\t" + "<bGPIO5IntPolarity>Invert</bGPIO5IntPolarity>");
            }
        }
        else
        {
            // Pin 5 adds a fifth usage: 3 writes FPGAMCLK0RX. Only values of 4 or higher, or
            // negative values, fall to GPIOFunctionPin.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 1)
            {
                data.Add("\t" + "\t" + "<bGPIO5PinUsage>OUTPUT</bGPIO5PinUsage>");

                if (gView.sGPIOSettings.sOutPinVal.bGPIO5Val == 1)
                {
                    data.Add("\t" + "\t" + "<bOutputLevel>High</bOutputLevel>");
                }
                else
                {
                    data.Add("\t" + "\t" + "<bOutputLevel>Low</bOutputLevel>");
                }
            }
            else
				if (gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 2)
            {
                data.Add("\t" + "\t" + "<bGPIO5PinUsage>DISABLE</bGPIO5PinUsage>");
            }
            else
				if (gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage== 3)
            {
                data.Add("\t" + "\t" + "<bGPIO5PinUsage>FPGAMCLK0RX</bGPIO5PinUsage>");
            }
            else
            {
                data.Add("\t" + "\t" + "<bGPIO5PinUsage>GPIOFunctionPin</bGPIO5PinUsage>");
            }
        }

        //---- bGPIO6PinUsage ----
        if (gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 0)
        {
            data.Add("\t" + "\t" + "<bGPIO6PinUsage>Interrupt</bGPIO6PinUsage>");
            if (gView.sGPIOSettings.sPinIntConfig.bGPIO6Interrupt == 1)
            {
                data.Add("\t" + "\t" + "<bGPIO6Interrupt>Enable</bGPIO6Interrupt>");
            }
            else
            {
                data.Add("\t" + "\t" + "<bGPIO6Interrupt>Disable</bGPIO6Interrupt>");
            }

            if (gView.sGPIOSettings.sPinIntConfig.bGPIO6IntPolarity == 0)
            {
                data.Add("\t" + "\t" + "<bGPIO6IntPolarity>Normal</bGPIO6IntPolarity>");
            }
            else
            {
                data.Add("\t" + "\t" + "<bGPIO6IntPolarity>Invert</bGPIO6IntPolarity>");
            }
        }
        else
        {
            // Pin 6 mirrors pin 5, but its usage 3 is labelled FPGAMCLK0TX instead of the RX
            // label.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 1)
            {
                data.Add("\t" + "\t" + "<bGPIO6PinUsage>OUTPUT</bGPIO6PinUsage>");

                if (gView.sGPIOSettings.sOutPinVal.bGPIO6Val == 1)
                {
                    data.Add("\t" + "\t" + "<bOutputLevel>High</bOutputLevel>");
                }
                else
                {
                    data.Add("\t" + "\t" + "<bOutputLevel>Low</bOutputLevel>");
                }
            }
            else
				if (gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 2)
            {
                data.Add("\t" + "\t" + "<bGPIO6PinUsage>DISABLE</bGPIO6PinUsage>");
            }
            else
				if (gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 3)
            {
                data.Add("\t" + "\t" + "<bGPIO6PinUsage>FPGAMCLK0TX</bGPIO6PinUsage>");
            }
            else
            {
                 data.Add("\t" + "\t" + "<bGPIO6PinUsage>GPIOFunctionPin</bGPIO6PinUsage>");
            }
        }

        // Drive strength is a single flag for the whole GPIO group and is written after all seven
        // pins; 1 is Yes and anything else is No.
        if (gView.sGPIOSettings.bHighDriveStrength == 1)
        {
            data.Add("\t" + "\t" + "<bHighDriveStrength>Yes</bHighDriveStrength>");
        }
        else
        {
            data.Add("\t" + "\t" + "<bHighDriveStrength>No</bHighDriveStrength>");
        }

        //---------------- PDMSettings begins ------------

        if (gView.sPDMSettings.nNumSlotsPDM0 == (0))
        {
            // Each of the two PDM slot-count fields maps 0 to TWO and any nonzero value to FOUR.
            data.Add("\t" + "\t" + "<nNumSlotsPDM0>TWO</nNumSlotsPDM0>");
        }
        else
        {
            data.Add("\t" + "\t" + "<nNumSlotsPDM0>FOUR</nNumSlotsPDM0>");
        }

        if (gView.sPDMSettings.nNumSlotsPDM1 == (0))
        {
            data.Add("\t" + "\t" + "<nNumSlotsPDM1>TWO</nNumSlotsPDM1>");
        }
        else
        {
            data.Add("\t" + "\t" + "<nNumSlotsPDM1>FOUR</nNumSlotsPDM1>");
        }

        // bHPFUse and nHPFCutOff are written independently, so the cutoff line appears even when
        // the filter is marked unused.
        if (gView.sPDMSettings.bHPFUse == (1))
        {
            data.Add("\t" + "\t" + "<bHPFUse>Yes</bHPFUse>");
        }
        else
        {
            data.Add("\t" + "\t" + "<bHPFUse>No</bHPFUse>");
        }

        // The cutoff is matched only against 0 and the multiples of 32 up to 160, tested in rising
        // order. For example, 96 fails the tests for 0, 32 and 64, then matches and writes
        // Fcut_238Hz.
        if (gView.sPDMSettings.nHPFCutOff == 0)
        {
            data.Add("\t" + "\t" + "<nHPFCutOff>Fcut_0Hz</nHPFCutOff>");
        }
        else
        {
            if (gView.sPDMSettings.nHPFCutOff == (32))
            {
                data.Add("\t" + "\t" + "<nHPFCutOff>Fcut_503Hz</nHPFCutOff>");
            }
            else
            {
                if (gView.sPDMSettings.nHPFCutOff == (64))
                {
                    data.Add("\t" + "\t" + "<nHPFCutOff>Fcut_144Hz</nHPFCutOff>");
                }
                else
                {
                    if (gView.sPDMSettings.nHPFCutOff == (96))
                    {
                        data.Add("\t" + "\t" + "<nHPFCutOff>Fcut_238Hz</nHPFCutOff>");
                    }
                    else
                    {
                        if (gView.sPDMSettings.nHPFCutOff == (128))
                        {
                            data.Add("\t" + "\t" + "<nHPFCutOff>Fcut_332Hz</nHPFCutOff>");
                        }
                        else
                        {
                            if (gView.sPDMSettings.nHPFCutOff == (160))
                            {
                                data.Add("\t" + "\t" + "<nHPFCutOff>Fcut_428Hz</nHPFCutOff>");
                            }
                            else
                            {
                                // A value between the listed codes, such as 100, or above 160,
                                // writes an XML comment line with no tabs in place of an
                                // nHPFCutOff element. In that case the cutoff element is absent
                                // from this node's output.
                                data.Add("<!-- Error: -->");

                            }
                        }
                    }
                }
            }
        }

        //-------------- PDMSettings Ends ________________

        //-------------- interrupt enable settings begins ---------

        if (gView.sInterruptSettings.bReportHDCNTErr == 1)
        {
            // Each interrupt-report flag writes Enable only for exactly 1; 0 and every other value
            // give Disable.
            data.Add("\t" + "\t" + "<bReportHDCNTErr>Enable</bReportHDCNTErr>");
        }
        else
        {
            data.Add("\t" + "\t" + "<bReportHDCNTErr>Disable</bReportHDCNTErr>");
        }

        if (gView.sInterruptSettings.bReportDDErr == 1)
        {
            data.Add("\t" + "\t" + "<bReportDDErr>Enable</bReportDDErr>");
        }
        else
        {
            data.Add("\t" + "\t" + "<bReportDDErr>Disable</bReportDDErr>");
        }

        if (gView.sInterruptSettings.bReportCRCErr == 1)
        {
            data.Add("\t" + "\t" + "<bReportCRCErr>Enable</bReportCRCErr>");
        }
        else
        {
            data.Add("\t" + "\t" + "<bReportCRCErr>Disable</bReportCRCErr>");
        }

        if (gView.sInterruptSettings.bReportDataParityErr == 1)
        {
            data.Add("\t" + "\t" + "<bReportDataParityErr>Enable</bReportDataParityErr>");
        }
        else
        {
            data.Add("\t" + "\t" + "<bReportDataParityErr>Disable</bReportDataParityErr>");
        }

        if (gView.sInterruptSettings.bReportPwrErr == 1)
        {
            data.Add("\t" + "\t" + "<bReportPwrErr>Enable</bReportPwrErr>");
        }
        else
        {
            data.Add("\t" + "\t" + "<bReportPwrErr>Disable</bReportPwrErr>");
        }

        if (gView.sInterruptSettings.bReportErrCntOverFlow == 1)
        {
            data.Add("\t" + "\t" + "<bReportErrCntOverFlow>Enable</bReportErrCntOverFlow>");
        }
        else
        {
            data.Add("\t" + "\t" + "<bReportErrCntOverFlow>Disable</bReportErrCntOverFlow>");
        }

        if (gView.sInterruptSettings.bReportSRFMissErr == 1)
        {
            data.Add("\t" + "\t" + "<bReportSRFMissErr>Enable</bReportSRFMissErr>");
        }
        else
        {
            data.Add("\t" + "\t" + "<bReportSRFMissErr>Disable</bReportSRFMissErr>");
        }

        // The GPIO report flags come from sInterruptSettings, separately from the per-pin
        // interrupt enable lines written earlier. They are emitted for all seven pins whatever
        // each pin's usage is.
        if (gView.sInterruptSettings.bReportGPIO0 == 1)
        {
            data.Add("\t" + "\t" + "<bReportGPIO0>Enable</bReportGPIO0>");
        }
        else
        {
            data.Add("\t" + "\t" + "<bReportGPIO0>Disable</bReportGPIO0>");
        }

        if (gView.sInterruptSettings.bReportGPIO1 == 1)
        {
            data.Add("\t" + "\t" + "<bReportGPIO1>Enable</bReportGPIO1>");
        }
        else
        {
            data.Add("\t" + "\t" + "<bReportGPIO1>Disable</bReportGPIO1>");
        }

        if (gView.sInterruptSettings.bReportGPIO2 == 1)
        {
            data.Add("\t" + "\t" + "<bReportGPIO2>Enable</bReportGPIO2>");
        }
        else
        {
            data.Add("\t" + "\t" + "<bReportGPIO2>Disable</bReportGPIO2>");
        }

        if (gView.sInterruptSettings.bReportGPIO3 == 1)
        {
            data.Add("\t" + "\t" + "<bReportGPIO3>Enable</bReportGPIO3>");
        }
        else
        {
            data.Add("\t" + "\t" + "<bReportGPIO3>Disable</bReportGPIO3>");
        }

        if (gView.sInterruptSettings.bReportGPIO4 == 1)
        {
            data.Add("\t" + "\t" + "<bReportGPIO4>Enable</bReportGPIO4>");
        }
        else
        {
            data.Add("\t" + "\t" + "<bReportGPIO4>Disable</bReportGPIO4>");
        }

        if (gView.sInterruptSettings.bReportGPIO5 == 1)
        {
            data.Add("\t" + "\t" + "<bReportGPIO5>Enable</bReportGPIO5>");
        }
        else
        {
            data.Add("\t" + "\t" + "<bReportGPIO5>Disable</bReportGPIO5>");
        }

        if (gView.sInterruptSettings.bReportGPIO6 == 1)
        {
            data.Add("\t" + "\t" + "<bReportGPIO6>Enable</bReportGPIO6>");
        }
        else
        {
            data.Add("\t" + "\t" + "<bReportGPIO6>Disable</bReportGPIO6>");

        }
        //-------------- interrupt enable settings ends  ------------------

        //------------ regsetting begins -------------------
        data.Add("\t" + "\t" + string.Format("<nSWCTL>{0}</nSWCTL>", gView.sRegSettings.nSWCTL));

        // The register values in sRegSettings, starting with nSWCTL above, are written as raw
        // numbers in this fixed order, with no mapping or range check.
        data.Add("\t" + "\t" + string.Format("<nTESTMODE>{0}</nTESTMODE>", gView.sRegSettings.nTESTMODE));

        data.Add("\t" + "\t" + string.Format("<nBECCTL>{0}</nBECCTL>", gView.sRegSettings.nBECCTL));

        data.Add("\t" + "\t" + string.Format("<nERRMGMT>{0}</nERRMGMT>", gView.sRegSettings.nERRMGMT));

        data.Add("\t" + "\t" + string.Format("<nPLLCTL>{0}</nPLLCTL>", gView.sRegSettings.nPLLCTL));

        data.Add("\t" + "\t" + string.Format("<nI2STEST>{0}</nI2STEST>", gView.sRegSettings.nI2STEST));

        data.Add("\t" + "\t" + string.Format("<nGENERR>{0}</nGENERR>", gView.sRegSettings.nGENERR));

        data.Add("\t" + "\t" + string.Format("<nRAISE>{0}</nRAISE>", gView.sRegSettings.nRAISE));

        // The device count is written before the device blocks, so a reader knows how many groups
        // follow; each group has the same sequence of lines.
        data.Add("\t" + "\t" + string.Format("<nNumPeriDevice>{0}</nNumPeriDevice>", gView.nNumPeriDevice));

        // The loop relies on nNumPeriDevice: a count of 0 or less writes no device lines, and the
        // code expects apPeriConfig to hold at least that many entries.
        for (int i = 0; i < gView.nNumPeriDevice; i++)
        {
            // Device lines have no index or wrapper tag, so each device's block is marked only by
            // its leading bI2CInterfaceInUse line.
            if (gView.apPeriConfig[i].bI2CInterfaceInUse == (1))
            {
                data.Add("\t" + "\t" + "<bI2CInterfaceInUse>Yes</bI2CInterfaceInUse>");
            }
            else
            {
                data.Add("\t" + "\t" + "<bI2CInterfaceInUse>No</bI2CInterfaceInUse>");
            }

            // The I2C address is written as its raw number whatever bI2CInterfaceInUse says.
            data.Add("\t" + "\t" + string.Format("<nI2Caddr>{0}</nI2Caddr>", gView.apPeriConfig[i].nI2Caddr));

            // Device type codes are tested in the order 0, 1, 3, 4 and then 2; the order makes no
            // difference because each test is an exact match. Any code outside 0 to 4 writes an
            // error comment line with no tabs in place of the eDeviceType element.
            if (gView.apPeriConfig[i].eDeviceType == 0)
            {
                data.Add("\t" + "\t" + "<eDeviceType>NXP_CODEC</eDeviceType>");
            }
            else
				if (gView.apPeriConfig[i].eDeviceType == (1))
            {
                data.Add("\t" + "\t" + "<eDeviceType>XMOS_CTRL</eDeviceType>");
            }
            else
				if (gView.apPeriConfig[i].eDeviceType == (3))
            {
                data.Add("\t" + "\t" + "<eDeviceType>LINEIN</eDeviceType>");
            }
            else
				if (gView.apPeriConfig[i].eDeviceType == 4)
            {
                data.Add("\t" + "\t" + "<eDeviceType>LINEOUT</eDeviceType>");
            }
            else
            {
                if (gView.apPeriConfig[i].eDeviceType == (2))
                {
                    data.Add("\t" + "\t" + "<eDeviceType>RALDAREN_CTRL</eDeviceType>");
                }
                else
                {
                    data.Add("<!--Error Node device Type:-->");
                }
            }


            // Each of the four slot-use flags writes YES only for exactly 1.
            if (gView.apPeriConfig[i].bUseTx0 == 1)
            {
                data.Add("\t" + "\t" + "<bUseTx0>YES</bUseTx0>");
            }
            else
            {
                data.Add("\t" + "\t" + "<bUseTx0>NO</bUseTx0>");
            }

            if (gView.apPeriConfig[i].bUseRx0 == 1)
            {
                data.Add("\t" + "\t" + "<bUseRx0>YES</bUseRx0>");
            }
            else
            {
                data.Add("\t" + "\t" + "<bUseRx0>NO</bUseRx0>");
            }

            if (gView.apPeriConfig[i].bUseTx1 == 1)
            {
                data.Add("\t" + "\t" + "<bUseTx1>YES</bUseTx1>");
            }
            else
            {
                data.Add("\t" + "\t" + "<bUseTx1>NO</bUseTx1>");
            }
            if (gView.apPeriConfig[i].bUseRx1 == 1)
            {
                data.Add("\t" + "\t" + "<bUseRx1>YES</bUseRx1>");
            }
            else
            {
                data.Add("\t" + "\t" + "<bUseRx1>NO</bUseRx1>");
            }

            // Channel numbers for both transmit and both receive slots are written as raw numbers,
            // even when the matching bUse flag is NO.
            data.Add("\t" + "\t" + string.Format("<nChTx0>{0}</nChTx0>", gView.apPeriConfig[i].nChTx0));

            data.Add("\t" + "\t" + string.Format("<nChRx0>{0}</nChRx0>", gView.apPeriConfig[i].nChRx0));

            data.Add("\t" + "\t" + string.Format("<nChTx1>{0}</nChTx1>", gView.apPeriConfig[i].nChTx1));

            data.Add("\t" + "\t" + string.Format("<nChRx1>{0}</nChRx1>", gView.apPeriConfig[i].nChRx1));

            // Discovery is the one flag here tested with != 0, so any nonzero value, not only 1,
            // counts as YES. Only in that case is the device's configuration file name appended,
            // as it stands, on its own line after the flag.
            if (gView.apPeriConfig[i].bPgmDiscovery != 0)
            {
                data.Add("\t" + "\t" + "<bPgmDiscovery>YES</bPgmDiscovery>");

                data.Add(gView.apPeriConfig[i].sPeriConfigFileName);

            }
            else
            {
                // With discovery off, no file name line is added, so device blocks can differ in
                // length by one line.
                data.Add("\t" + "\t" + "<bPgmDiscovery>NO</bPgmDiscovery>");
            }
        }
    }
	}
}
