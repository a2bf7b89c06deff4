/*
 * Turns one master-node configuration record into readable text by appending one string per
 * setting, in a fixed order, to the caller's list. The single static method reads the record's
 * groups in turn: authentication, I2S, control, GPIO, interrupt, GPIO-over-distance, clock output
 * and raw registers. For each field it either writes the number behind a fixed label prefix or
 * picks a fixed phrase from the field's value. No state is kept between calls, so each call only
 * extends the list it is given and leaves earlier entries in place. The number of entries a call
 * adds depends on the GPIO pin usage values, because pins set to IRQ or GPIO append extra lines
 * for their sub-settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using A2B.NodeProperties;
using Analog.BaseLib;
using Analog.BaseLib.Cell;
using Analog.Data;

namespace A2B
{
	public partial class ad243x_master_cell : ad242x_master_cell
	{
		/// <summary>
		/// The method only appends and never clears, so two calls on one list stack two blocks,
		/// each opened by the dashed separator. data must not be null, or the first Add throws
		/// NullReferenceException. Neither parameter is reassigned, so the caller gets its results
		/// through the list's contents, not through a replaced reference.
		/// </summary>
		public static void FormatMasterNCD(ref List<string> data, ref ADI_A2B_MASTER_NCD gView)
		{
			// The dashed separator is the first entry of every block, so a reader of a list
			// holding several blocks can find where this master's entries begin.
			data.Add("\n            -------------------------");
			// Numeric fields are written as the fixed label prefix followed by the value in its
			// default string form, so node ID 0 becomes the prefix plus "0". The same pattern
			// repeats for the source node, vendor, version, product and capability values.
			data.Add("A2B Node </br> " + $"{gView.nNodeID}");
			data.Add("A2B Node </br> " + $"{gView.nSrcNodeID}");
			// The part number is the only entry in this group written without the label prefix; it
			// uses the value's own ToString result.
			data.Add(gView.ePartNum.ToString());
			data.Add("A2B Node </br> " + $"{gView.sAuthSettings.nVendorID}");
			data.Add("A2B Node </br> " + $"{gView.sAuthSettings.nVersionID}");
			data.Add("A2B Node </br> " + $"{gView.sAuthSettings.nProductID}");
			data.Add("A2B Node </br> " + $"{gView.sAuthSettings.nCapability}");
			// Values 0 to 6 each map to one phrase, so nTDMMode 5 adds "TDM 8 channel". Any other
			// value, including a negative one, falls to the default branch and adds "Unknown".
			// Placing the default label first does not change matching, since a C# switch picks
			// the case by value.
			switch (gView.sI2SSettings.nTDMMode)
			{
				default:
					data.Add("\n            Unknown");
					break;
				case 0:
					data.Add("\n            I2S mode");
					break;
				case 1:
					data.Add("\n            Left justified mode");
					break;
				case 2:
					data.Add("\n            PDM mode");
					break;
				case 3:
					data.Add("\n            TDM 2 channel");
					break;
				case 4:
					data.Add("\n            TDM 4 channel");
					break;
				case 5:
					data.Add("\n            TDM 8 channel");
					break;
				case 6:
					data.Add("\n            TDM 16 channel");
					break;
			}
			// Only a channel size of exactly 16 prints the 16-bit phrase; every other value, such
			// as 24 or 0, prints the 32-bit phrase.
			if (gView.sI2SSettings.nTDMChSize == 16)
			{
				data.Add("\n            16 bit mode");
			}
			else
			{
				data.Add("\n            32 bit mode");
			}
			// The two-way choices from here on test against 0 or 1 only, so any value outside that
			// pair lands in the else branch. A field tested for 0 that holds 2 prints the second
			// phrase, and a flag tested for 1 that holds 2 prints "0".
			if (gView.sI2SSettings.nSyncMode == 0)
			{
				data.Add("\n            Short frame sync");
			}
			else
			{
				data.Add("\n            Long frame sync");
			}
			if (gView.sI2SSettings.nSyncPolarity == 0)
			{
				data.Add("\n            SCLK rising");
			}
			else
			{
				data.Add("\n            SCLK falling");
			}
			// Early sync, the interleave flags and the tri-state flags are printed as the digit
			// strings "1" or "0" rather than as words.
			if (gView.sI2SSettings.bEarlySync == 1)
			{
				data.Add("\n            1");
			}
			else
			{
				data.Add("\n            0");
			}
			// Transmit and receive clock polarity reuse the same pair of phrases as sync polarity,
			// so three of these entries can read identically; their meaning comes only from their
			// position in the list.
			if (gView.sI2SSettings.nBclkTxPolarity == 0)
			{
				data.Add("\n            SCLK rising");
			}
			else
			{
				data.Add("\n            SCLK falling");
			}
			if (gView.sI2SSettings.nBclkRxPolarity == 0)
			{
				data.Add("\n            SCLK rising");
			}
			else
			{
				data.Add("\n            SCLK falling");
			}
			if (gView.sI2SSettings.bTXInterleave == 1)
			{
				data.Add("\n            1");
			}
			else
			{
				data.Add("\n            0");
			}
			if (gView.sI2SSettings.bRXInterleave == 1)
			{
				data.Add("\n            1");
			}
			else
			{
				data.Add("\n            0");
			}
			// Transmit and receive offsets are written as plain numbers behind the label prefix,
			// with no range check, between the interleave and tri-state flags.
			data.Add("A2B Node </br> " + $"{gView.sI2SSettings.nTxOffset}");
			data.Add("A2B Node </br> " + $"{gView.sI2SSettings.nRxOffset}");
			if (gView.sI2SSettings.bTriStateBeforeTx == 1)
			{
				data.Add("\n            1");
			}
			else
			{
				data.Add("\n            0");
			}
			if (gView.sI2SSettings.bTriStateAfterTx == 1)
			{
				data.Add("\n            1");
			}
			else
			{
				data.Add("\n            0");
			}
			// The five rate-config bits each add one of the same two fixed sentences, chosen by
			// whether the bit is 0, so these five entries are told apart only by order.
			if (gView.sI2SSettings.sI2SRateConfig.bRRValidBitLSB == 0)
			{
				data.Add("\n            TXM_I2SRATE[0] is part of SYSCFG for the response frames");
			}
			else
			{
				data.Add("\n            TXM_I2SRATE[0] is not part of SYSCFG for the response frames");
			}
			if (gView.sI2SSettings.sI2SRateConfig.bRRValidBitExtraCh == 0)
			{
				data.Add("\n            TXM_I2SRATE[0] is part of SYSCFG for the response frames");
			}
			else
			{
				data.Add("\n            TXM_I2SRATE[0] is not part of SYSCFG for the response frames");
			}
			if (gView.sI2SSettings.sI2SRateConfig.bRRValidBitExtraBit == 0)
			{
				data.Add("\n            TXM_I2SRATE[0] is part of SYSCFG for the response frames");
			}
			else
			{
				data.Add("\n            TXM_I2SRATE[0] is not part of SYSCFG for the response frames");
			}
			if (gView.sI2SSettings.sI2SRateConfig.bRRStrobe == 0)
			{
				data.Add("\n            TXM_I2SRATE[0] is part of SYSCFG for the response frames");
			}
			else
			{
				data.Add("\n            TXM_I2SRATE[0] is not part of SYSCFG for the response frames");
			}
			if (gView.sI2SSettings.sI2SRateConfig.bRRStrobeDirection == 0)
			{
				data.Add("\n            TXM_I2SRATE[0] is part of SYSCFG for the response frames");
			}
			else
			{
				data.Add("\n            TXM_I2SRATE[0] is not part of SYSCFG for the response frames");
			}
			data.Add("A2B Node </br> " + $"{gView.sConfigCtrlSettings.nRespCycle}");
			// nPLLTimeBase acts as an on/off switch here: zero prints "Disabled" and any non-zero
			// value prints "Enabled".
			if (gView.sConfigCtrlSettings.nPLLTimeBase == 0)
			{
				data.Add("\n            Disabled");
			}
			else
			{
				data.Add("\n            Enabled");
			}
			// A value of 0 prints 256_FS and 1 prints 512_FS; every other value, including 2 or
			// anything larger, prints 1024_FS.
			if (gView.sConfigCtrlSettings.nBCLKRate == 0)
			{
				data.Add("\n            256_FS");
			}
			else if (gView.sConfigCtrlSettings.nBCLKRate == 1)
			{
				data.Add("\n            512_FS");
			}
			else
			{
				data.Add("\n            1024_FS");
			}
			// The pass-up and pass-down slot counts and nDatctrl are printed as stored behind the
			// label prefix, with no decoding or bounds check.
			data.Add("A2B Node </br> " + $"{gView.sConfigCtrlSettings.nPassUpSlots}");
			data.Add("A2B Node </br> " + $"{gView.sConfigCtrlSettings.nPassDwnSlots}");
			// Early I2C acknowledge is printed as "1" only when the field is exactly 1.
			if (gView.sConfigCtrlSettings.bI2CEarlyAck == 1)
			{
				data.Add("\n            1");
			}
			else
			{
				data.Add("\n            0");
			}
			data.Add("A2B Node </br> " + $"{gView.sConfigCtrlSettings.nDatctrl}");
			// Each GPIO pin's entry count depends on its usage. Usage 0 (IRQ) adds three entries:
			// the usage word, the edge mode and the polarity. Usage 1 (GPIO) adds two: the usage
			// word and the output level. Every other usage adds one. With pin 1 in IRQ mode and
			// pin 2 in GPIO mode, these two pins add five entries.
			if (gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage == 0)
			{
				data.Add("\n            IRQ");
				// The interrupt mode prints the both-edges phrase only when the field is 1; any
				// other value prints the rising-edge phrase.
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO1Interrupt == 1)
				{
					data.Add("\n            GPIO rising/falling edge");
				}
				else
				{
					data.Add("\n            GPIO rising edge");
				}
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO1IntPolarity == 0)
				{
					data.Add("\n            SCLK rising");
				}
				else
				{
					data.Add("\n            SCLK falling");
				}
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage == 1)
			{
				data.Add("\n            GPIO");
				if (gView.sGPIOSettings.sOutPinVal.bGPIO1Val == 1)
				{
					data.Add("\n            True / high");
				}
				else
				{
					data.Add("\n            False / low");
				}
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage == 3)
			{
				// For pins 1 and 2, usage 3 is the only extra value named; 2 or anything else
				// prints "Unused".
				data.Add("\n            VBAT");
			}
			else
			{
				data.Add("\n            Unused");
			}
			if (gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage == 0)
			{
				data.Add("\n            IRQ");
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO2Interrupt == 1)
				{
					data.Add("\n            GPIO rising/falling edge");
				}
				else
				{
					data.Add("\n            GPIO rising edge");
				}
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO2IntPolarity == 0)
				{
					data.Add("\n            SCLK rising");
				}
				else
				{
					data.Add("\n            SCLK falling");
				}
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage == 1)
			{
				data.Add("\n            GPIO");
				if (gView.sGPIOSettings.sOutPinVal.bGPIO2Val == 1)
				{
					data.Add("\n            True / high");
				}
				else
				{
					data.Add("\n            False / low");
				}
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage == 3)
			{
				data.Add("\n            VBAT");
			}
			else
			{
				data.Add("\n            Unused");
			}
			// Pins 3 and 4 name value 2 as unused. Every value other than 0, 1 or 2 prints the
			// super-speed phrase, off for pin 3 and on for pin 4.
			if (gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == 0)
			{
				data.Add("\n            IRQ");
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO3Interrupt == 1)
				{
					data.Add("\n            GPIO rising/falling edge");
				}
				else
				{
					data.Add("\n            GPIO rising edge");
				}
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO3IntPolarity == 0)
				{
					data.Add("\n            SCLK rising");
				}
				else
				{
					data.Add("\n            SCLK falling");
				}
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == 1)
			{
				data.Add("\n            GPIO");
				if (gView.sGPIOSettings.sOutPinVal.bGPIO3Val == 1)
				{
					data.Add("\n            True / high");
				}
				else
				{
					data.Add("\n            False / low");
				}
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == 2)
			{
				data.Add("\n            Unused");
			}
			else
			{
				data.Add("\n            Super speed off");
			}
			if (gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == 0)
			{
				data.Add("\n            IRQ");
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO4Interrupt == 1)
				{
					data.Add("\n            GPIO rising/falling edge");
				}
				else
				{
					data.Add("\n            GPIO rising edge");
				}
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO4IntPolarity == 0)
				{
					data.Add("\n            SCLK rising");
				}
				else
				{
					data.Add("\n            SCLK falling");
				}
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == 1)
			{
				data.Add("\n            GPIO");
				if (gView.sGPIOSettings.sOutPinVal.bGPIO4Val == 1)
				{
					data.Add("\n            True / high");
				}
				else
				{
					data.Add("\n            False / low");
				}
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == 2)
			{
				data.Add("\n            Unused");
			}
			else
			{
				data.Add("\n            Super speed On");
			}
			// Pins 5 and 6 add value 3 as Timer, which leaves the super-speed phrase for values of
			// 4 and above.
			if (gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 0)
			{
				data.Add("\n            IRQ");
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO5Interrupt == 1)
				{
					data.Add("\n            GPIO rising/falling edge");
				}
				else
				{
					data.Add("\n            GPIO rising edge");
				}
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO5IntPolarity == 0)
				{
					data.Add("\n            SCLK rising");
				}
				else
				{
					data.Add("\n            SCLK falling");
				}
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 1)
			{
				data.Add("\n            GPIO");
				if (gView.sGPIOSettings.sOutPinVal.bGPIO5Val == 1)
				{
					data.Add("\n            True / high");
				}
				else
				{
					data.Add("\n            False / low");
				}
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 2)
			{
				data.Add("\n            Unused");
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 3)
			{
				data.Add("\n            Timer");
			}
			else
			{
				data.Add("\n            Super speed Off");
			}
			if (gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 0)
			{
				data.Add("\n            IRQ");
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO6Interrupt == 1)
				{
					data.Add("\n            GPIO rising/falling edge");
				}
				else
				{
					data.Add("\n            GPIO rising edge");
				}
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO6IntPolarity == 0)
				{
					data.Add("\n            SCLK rising");
				}
				else
				{
					data.Add("\n            SCLK falling");
				}
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 1)
			{
				data.Add("\n            GPIO");
				if (gView.sGPIOSettings.sOutPinVal.bGPIO6Val == 1)
				{
					data.Add("\n            True / high");
				}
				else
				{
					data.Add("\n            False / low");
				}
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 2)
			{
				data.Add("\n            Unused");
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 3)
			{
				data.Add("\n            Timer");
			}
			else
			{
				data.Add("\n            Super speed Off");
			}
			// Pin 7 has only the IRQ and GPIO cases; any other usage prints "Unused".
			if (gView.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage == 0)
			{
				data.Add("\n            IRQ");
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO7Interrupt == 1)
				{
					data.Add("\n            GPIO rising/falling edge");
				}
				else
				{
					data.Add("\n            GPIO rising edge");
				}
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO7IntPolarity == 0)
				{
					data.Add("\n            SCLK rising");
				}
				else
				{
					data.Add("\n            SCLK falling");
				}
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage == 1)
			{
				data.Add("\n            GPIO");
				if (gView.sGPIOSettings.sOutPinVal.bGPIO7Val == 1)
				{
					data.Add("\n            True / high");
				}
				else
				{
					data.Add("\n            False / low");
				}
			}
			else
			{
				data.Add("\n            Unused");
			}
			// These three pin-wide settings always add exactly one entry each, whatever the pin
			// usages above.
			if (gView.sGPIOSettings.bHighDriveStrength == 1)
			{
				data.Add("\n            True / high");
			}
			else
			{
				data.Add("\n            False / low");
			}
			if (gView.sGPIOSettings.bIRQInv == 0)
			{
				data.Add("\n            SCLK rising");
			}
			else
			{
				data.Add("\n            SCLK falling");
			}
			if (gView.sGPIOSettings.bIRQTriState == 0)
			{
				data.Add("\n            Unused");
			}
			else
			{
				data.Add("\n            Hi-Z");
			}
			// Each of the eighteen interrupt report flags adds one entry using the same two
			// sentences, reported when the flag is exactly 1. The flags are told apart only by
			// their order: HDCNT, DD, CRC, data parity, power, error-count overflow, SRF miss,
			// GPIO 1 to 7, I2C, discovery complete, interrupt-frame CRC, then slave interrupt
			// request.
			if (gView.sInterruptSettings.bReportHDCNTErr == 1)
			{
				data.Add("\n            Flag is reported in the INTSRC register");
			}
			else
			{
				data.Add("\n            Flag is not reported in the INTSRC register");
			}
			if (gView.sInterruptSettings.bReportDDErr == 1)
			{
				data.Add("\n            Flag is reported in the INTSRC register");
			}
			else
			{
				data.Add("\n            Flag is not reported in the INTSRC register");
			}
			if (gView.sInterruptSettings.bReportCRCErr == 1)
			{
				data.Add("\n            Flag is reported in the INTSRC register");
			}
			else
			{
				data.Add("\n            Flag is not reported in the INTSRC register");
			}
			if (gView.sInterruptSettings.bReportDataParityErr == 1)
			{
				data.Add("\n            Flag is reported in the INTSRC register");
			}
			else
			{
				data.Add("\n            Flag is not reported in the INTSRC register");
			}
			if (gView.sInterruptSettings.bReportPwrErr == 1)
			{
				data.Add("\n            Flag is reported in the INTSRC register");
			}
			else
			{
				data.Add("\n            Flag is not reported in the INTSRC register");
			}
			if (gView.sInterruptSettings.bReportErrCntOverFlow == 1)
			{
				data.Add("\n            Flag is reported in the INTSRC register");
			}
			else
			{
				data.Add("\n            Flag is not reported in the INTSRC register");
			}
			if (gView.sInterruptSettings.bReportSRFMissErr == 1)
			{
				data.Add("\n            Flag is reported in the INTSRC register");
			}
			else
			{
				data.Add("\n            Flag is not reported in the INTSRC register");
			}
			if (gView.sInterruptSettings.bReportGPIO1 == 1)
			{
				data.Add("\n            Flag is reported in the INTSRC register");
			}
			else
			{
				data.Add("\n            Flag is not reported in the INTSRC register");
			}
			if (gView.sInterruptSettings.bReportGPIO2 == 1)
			{
				data.Add("\n            Flag is reported in the INTSRC register");
			}
			else
			{
				data.Add("\n            Flag is not reported in the INTSRC register");
			}
			if (gView.sInterruptSettings.bReportGPIO3 == 1)
			{
				data.Add("\n            Flag is reported in the INTSRC register");
			}
			else
			{
				data.Add("\n            Flag is not reported in the INTSRC register");
			}
			if (gView.sInterruptSettings.bReportGPIO4 == 1)
			{
				data.Add("\n            Flag is reported in the INTSRC register");
			}
			else
			{
				data.Add("\n            Flag is not reported in the INTSRC register");
			}
			if (gView.sInterruptSettings.bReportGPIO5 == 1)
			{
				data.Add("\n            Flag is reported in the INTSRC register");
			}
			else
			{
				data.Add("\n            Flag is not reported in the INTSRC register");
			}
			if (gView.sInterruptSettings.bReportGPIO6 == 1)
			{
				data.Add("\n            Flag is reported in the INTSRC register");
			}
			else
			{
				data.Add("\n            Flag is not reported in the INTSRC register");
			}
			if (gView.sInterruptSettings.bReportGPIO7 == 1)
			{
				data.Add("\n            Flag is reported in the INTSRC register");
			}
			else
			{
				data.Add("\n            Flag is not reported in the INTSRC register");
			}
			if (gView.sInterruptSettings.bReportI2CErr == 1)
			{
				data.Add("\n            Flag is reported in the INTSRC register");
			}
			else
			{
				data.Add("\n            Flag is not reported in the INTSRC register");
			}
			if (gView.sInterruptSettings.bDiscComplete == 1)
			{
				data.Add("\n            Flag is reported in the INTSRC register");
			}
			else
			{
				data.Add("\n            Flag is not reported in the INTSRC register");
			}
			if (gView.sInterruptSettings.bIntFrameCRCErr == 1)
			{
				data.Add("\n            Flag is reported in the INTSRC register");
			}
			else
			{
				data.Add("\n            Flag is not reported in the INTSRC register");
			}
			if (gView.sInterruptSettings.bSlaveIntReq == 1)
			{
				data.Add("\n            Flag is reported in the INTSRC register");
			}
			else
			{
				data.Add("\n            Flag is not reported in the INTSRC register");
			}
			// The array has eight slots but only indexes 1 to 7 are filled, so each pin config
			// sits at the index matching its pin number. Slot 0 keeps its default value, and the
			// loop below never reads it.
			A2B_GPIOD_PIN_CONFIG[] array = new A2B_GPIOD_PIN_CONFIG[8];
			array[1] = gView.sGPIODSettings.sGPIOD1Config;
			array[2] = gView.sGPIODSettings.sGPIOD2Config;
			array[3] = gView.sGPIODSettings.sGPIOD3Config;
			array[4] = gView.sGPIODSettings.sGPIOD4Config;
			array[5] = gView.sGPIODSettings.sGPIOD5Config;
			array[6] = gView.sGPIODSettings.sGPIOD6Config;
			array[7] = gView.sGPIODSettings.sGPIOD7Config;
			// Each pin from 1 to 7 adds ten entries: two for distance and signal inversion, plus
			// eight port-mask entries. This section therefore always adds seventy entries,
			// whatever the settings.
			for (int i = 1; i < 8; i++)
			{
				if (array[i].bGPIODistance == 0)
				{
					data.Add("\n            Unused");
				}
				else
				{
					data.Add("\n            Hi-Z");
				}
				if (array[i].bGPIOSignalInv == 0)
				{
					data.Add("\n            Unused");
				}
				else
				{
					data.Add("\n            Hi-Z");
				}
				// abBusPortMask is read at indexes 0 to 7, so it must hold at least eight
				// elements; a shorter array throws IndexOutOfRangeException. Each mask element
				// prints the port1 phrase when it is 0 and the port2 phrase otherwise.
				for (int j = 0; j < 8; j++)
				{
					if (array[i].abBusPortMask[j] == 0)
					{
						data.Add("\n            Bypass mode 1 / port1");
					}
					else
					{
						data.Add("\n            Bypass mode 2 / port2");
					}
				}
			}
			// The pre-divide flag picks one of two range strings; any non-zero value prints the
			// second.
			if (gView.sClkOutSettings.bClk1PreDiv == 0)
			{
				data.Add("\n            Range 0.512 - 12.288 MHz");
			}
			else
			{
				data.Add("\n            Range 24.576 MHz");
			}
			// The divider entry is the computed value 2 × (field + 1), written as a bare number
			// with no leading newline or indent. A bClk1Div of 0 prints "2", and 3 prints "8".
			data.Add((2 * (gView.sClkOutSettings.bClk1Div + 1)).ToString());
			if (gView.sClkOutSettings.bClk1Inv == 0)
			{
				data.Add("\n            0");
			}
			else
			{
				data.Add("\n            1");
			}
			if (gView.sClkOutSettings.bClk2PreDiv == 0)
			{
				data.Add("\n            Range 0.512 - 12.288 MHz");
			}
			else
			{
				data.Add("\n            Range 24.576 MHz");
			}
			// Clock 2 follows the same layout as clock 1: range string, computed divider, then
			// inversion as "0" or "1".
			data.Add((2 * (gView.sClkOutSettings.bClk2Div + 1)).ToString());
			if (gView.sClkOutSettings.bClk2Inv == 0)
			{
				data.Add("\n            0");
			}
			else
			{
				data.Add("\n            1");
			}
			// The nine raw register values close the block, each with the label prefix and no
			// decoding, so they appear exactly as stored in the record.
			data.Add("A2B Node </br> " + $"{gView.sRegSettings.nSWCTL}");
			data.Add("A2B Node </br> " + $"{gView.sRegSettings.nPDMCTL}");
			data.Add("A2B Node </br> " + $"{gView.sRegSettings.nTESTMODE}");
			data.Add("A2B Node </br> " + $"{gView.sRegSettings.nBECCTL}");
			data.Add("A2B Node </br> " + $"{gView.sRegSettings.nERRMGMT}");
			data.Add("A2B Node </br> " + $"{gView.sRegSettings.nI2STEST}");
			data.Add("A2B Node </br> " + $"{gView.sRegSettings.nGENERR}");
			data.Add("A2B Node </br> " + $"{gView.sRegSettings.nRAISE}");
			data.Add("A2B Node </br> " + $"{gView.sRegSettings.nBMMCFG}");
		}
	}
}
