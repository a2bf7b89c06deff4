/*
 * Turns one master-node configuration record into readable text lines appended in order to a
 * caller-supplied list. A single static method reads the record's groups in a fixed sequence:
 * identity and authentication, I2S settings, the R44 config control value, GPIO pin usage,
 * interrupt reporting flags, GPIOD pin configuration, clock outputs, and finally raw register
 * values in hex. Most flags choose between two fixed strings, so each adds exactly one line. GPIO
 * pins add one to three lines depending on their usage code, so the total line count varies. Each
 * clock-output divider is written as the bare number 2*(div+1); for example, a div of 3 prints
 * "8".
 */
using A2B.NodeProperties;
using Analog.BaseLib.Cell;
using Analog.Data;
using System;
using System.Collections.Generic;

namespace A2B
{
	#region Master_Node
	/// <summary>
	/// This class encapsulates Methods and Properties of an AD242x Master node
	/// </summary>
	public partial class ad242x_master_cell : a2b_master_cell
	{


		/// <summary>
		/// Appends to data and never clears it, so any earlier entries stay ahead of this output. A
		/// null list throws NullReferenceException at the first Add. gView is passed by ref but
		/// only read here. The output order is exactly the order of the Add calls below, and most
		/// lines carry no index, so a line's position is what identifies it.
		/// </summary>
		public static void FormatMasterNCD(ref List<string> data, ref ADI_A2B_MASTER_NCD gView)
		{
#pragma warning disable CS0168
#pragma warning disable CS0219
            // The section header is the first line this method adds, so it marks where this node's
            // output begins within a shared list.
            data.Add("MASTER NODE SETTINGS");
			// "{0,2:D}" writes a decimal right-aligned in a field of two characters, so 5 becomes
			// " 5" and 12 stays "12". Values wider than two digits print in full.
			data.Add("    Node ID = " + String.Format("{0,2:D}", gView.nNodeID));
			data.Add("    Discovery Source NodeID = " + String.Format("{0,2:D}", gView.nSrcNodeID));
			// The part number goes in as the enum member's name alone, with no label or indent.
			data.Add(gView.ePartNum.ToString());
			// "{0,8:X}" writes uppercase hex padded with spaces rather than zeros to width 8. For
			// example, 0xAD becomes "      AD".
			data.Add("    VendorID = " + String.Format("{0,8:X}", gView.sAuthSettings.nVendorID));
			data.Add("    VersionID = " + String.Format("{0,8:X}", gView.sAuthSettings.nVersionID));
			data.Add("    ProductID = " + String.Format("{0,8:X}", gView.sAuthSettings.nProductID));
			data.Add("    Capability = " + String.Format("{0,1:D}", gView.sAuthSettings.nCapability));
			#region I2S Settings
			// I2S Settings
			switch (gView.sI2SSettings.nTDMMode)
            {
				// Codes 0 through 6 each map to one TDM mode name. Any other code falls to the
				// default text, so this switch always adds exactly one line.
				case 0x0: data.Add("TDM No Data Pin");	break;
				case 0x1:data.Add("TDM2");				break;
				case 0x2: data.Add("TDM4");				break;
				case 0x3:	data.Add("TDM2.5");			break;
				case 0x4:	data.Add("TDM8");			break;
				case 0x5:	data.Add("TDM12.5");		break;
				case 0x6:	data.Add("TDM16");			break;
				default:	data.Add("UNKOWN TDM SETTING");		break;
            }
            // Only the exact value 16 reports 16 bits. Every other value, including 0 or 24, is
            // reported as 32 bits per slot.
            if (gView.sI2SSettings.nTDMChSize == 16)data.Add("16 bits per slot");
			else data.Add("32 bits per slot");
            // Tests against zero, like this one, send every nonzero value to the else text. Tests
            // against 0x1 send every value other than 1, including 2, to the else text.
            if (gView.sI2SSettings.nSyncMode == 0) data.Add("I2S Mode");
			else data.Add("TDM");
            // Each string holds an embedded newline, so this single list entry prints as two
            // lines.
            if (gView.sI2SSettings.nSyncPolarity == 0) data.Add("0->1 transition for ODD (Right) Samples\n1->0 for Even (Left) samples");
			else data.Add("1->0 transition for ODD (Right) Samples\n0->1 for Even (Left) samples");
            // Only the exact value 1 selects the early-sync text.
            if (gView.sI2SSettings.bEarlySync == 0x1) data.Add("Sync Timing is one bit earlier w.r.t. Clock");
			else data.Add("Sync Timing is MSB aligned w.r.t. Clock");
            if (gView.sI2SSettings.bSerialRxOnDTx1 == 0x1) data.Add("Serial Rx Data routed via Serial Tx Pin");
			else data.Add("Serial Rx Data received via Serial RX Pin");
            if (gView.sI2SSettings.nBclkTxPolarity == 0) data.Add("Serial Data Driven out on falling edge of BLCK");
			else data.Add("Serial Data Driven out on raising edge of BLCK");
            if (gView.sI2SSettings.nBclkRxPolarity == 0) data.Add("Serial Data sampled on raising edge of BLCK");
			else data.Add("Serial Data sampled on falling edge of BLCK");
            if (gView.sI2SSettings.bTXInterleave == 0x1) data.Add("Serial Tx Line distributes data on Serial TX Pin1, Pin2, 1, Pin2,...");
			else data.Add("Serial Tx Line distributes data on Serial TX Pin1, 1, Pin2, 2,...");
            if (gView.sI2SSettings.bRXInterleave == 0x1) data.Add("Serial RX Line receives data on Serial RX Pin1, Pin2, 1, Pin2,...");
			else data.Add("Serial RX Line receives data on Serial RX Pin1, 1, Pin2, 2,...");
			// "{0,1:D}" has a width of one, so it adds no padding in practice. An offset of 17
			// prints as "17".
			data.Add("TX Blk Offset = " + String.Format("{0,1:D}", gView.sI2SSettings.nTxOffset));
			data.Add("RX Blk Offset = " + String.Format("{0,1:D}", gView.sI2SSettings.nRxOffset));
            if (gView.sI2SSettings.bTriStateBeforeTx == 0x1) data.Add("Tri-State Drivers 1/2 BLCK before LRCLK assertion");
			else data.Add("No Tri-State Drivers 1/2 BLCK before LRCLK assertion");
            if (gView.sI2SSettings.bTriStateAfterTx == 0x1) data.Add("Tri-State Drivers 1/2 BLCK after last Bit Driven");
			else data.Add("Dont Tri-State Drivers 1/2 BLCK after last Bit Driven");
            // In the rate-config flags, zero selects the mask or disable wording and any nonzero
            // value selects include or enable.
            if (gView.sI2SSettings.sI2SRateConfig.bRRValidBitLSB == 0x0) data.Add("Mask Extended LSBits");
			else data.Add("Include Extended LSBits");
            if (gView.sI2SSettings.sI2SRateConfig.bRRValidBitExtraCh == 0x0) data.Add("Mask ExtraTDM Ch");
			else data.Add("Include ExtraTDM Ch");
            if (gView.sI2SSettings.sI2SRateConfig.bRRValidBitExtraBit == 0x0) data.Add("Mask Extra BLCKS");
			else data.Add("Include Extra BLCKS");
            if (gView.sI2SSettings.sI2SRateConfig.bRRStrobe == 0x0) data.Add("Disable STROBE");
			else data.Add("Enable STROBE");
            if (gView.sI2SSettings.sI2SRateConfig.bRRStrobeDirection == 0x0) data.Add("Strobe once every Sample Rate");
			else data.Add("Strobe once every LRCLK");
			#endregion


			#region R44 Config Control Register
			// "{0,2:X}" pads with a space rather than a zero. For example, 0x3D prints "3D" and 5
			// prints " 5".
			data.Add("R44 Config Control Register (R44) = " + String.Format("{0,2:X}", gView.sConfigCtrlSettings.nRespCycle));
            if (gView.sConfigCtrlSettings.nPLLTimeBase == 0) data.Add("R44 PLL Time Base (R44,Bit[3]) = 24.576MHz Mclk");
			else data.Add("R44 PLL Time Base (R44,Bit[3]) = 49.152MHz Mclk");
            // This is a three-way choice: 0 and 1 have their own texts, and any other value, such
            // as 2 or 7, reports the 12.288MHz rate.
            if (gView.sConfigCtrlSettings.nBCLKRate == 0) data.Add("R44 Bit Clk Rate (R44,Bit[2:0]) = 49.152MHz");
			else if (gView.sConfigCtrlSettings.nBCLKRate == 1) data.Add("R44 Bit Clk Rate (R44,Bit[2:0]) = 24.576MHz");
			else data.Add("R44 Bit Clk Rate (R44,Bit[2:0]) = 12.288MHz");
			// Hex with a width of one prints a flag value of 1 as "1" and a larger value in full.
			data.Add("R44 Pass Slots UP (R44,Bit[1]) = " + String.Format("{0,1:X}", gView.sConfigCtrlSettings.nPassUpSlots));
			data.Add("R44 Pass Slots Down (R44,Bit[0]) = " + String.Format("{0,1:X}", gView.sConfigCtrlSettings.nPassDwnSlots));
            if (gView.sConfigCtrlSettings.bI2CEarlyAck == 0x1) data.Add("I2C Early Acknowledge = Enabled");
			else data.Add("I2C Early Acknowledge = Disabled");
			#endregion

			#region R46 GPIO Settings
			data.Add("R46 GPIO Control (R46) = " + String.Format("{0,2:X}", gView.sConfigCtrlSettings.nDatctrl));
			// GPIO-0
			if (gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage == 0)
			{
				// The GPIO fields numbered 1 to 7 are labelled GPIO-0 to GPIO-6. The IRQ usage
				// (code 0) adds three lines, the output usage (code 1) adds two, and every other
				// usage adds one. For GPIO-0, code 3 means tick output, and any other code, such
				// as 2 or 5, falls through to the power-fault text.
				data.Add("GPIO-0 configured as IRQ pin");
				// The interrupt line alternates by pin: GPIO-0, 2, 4 and 6 are worded with INT2,
				// and GPIO-1, 3 and 5 are worded with INT1.
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO1Interrupt == 0x1) data.Add("GPIO-0 INT2 = Enabled, report GPIO interrupt via INT2");
				else data.Add("GPIO-0 INT2 = disabled, don't report GPIO interrupt via INT2");
				// A polarity of zero is reported as active low, and any nonzero value as active
				// high.
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO1IntPolarity == 0) data.Add("GPIO-0 Interrupt is Active Low");
				else data.Add("GPIO-0 Interrupt is Active High");
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage == 0x1)
			{
				data.Add("GPIO-0 configured as output pin");
				// The output level is reported only when the pin's usage is output. The level
				// field is not read for other usages.
				if (gView.sGPIOSettings.sOutPinVal.bGPIO1Val == 0x1) data.Add("GPIO-0 Output Level = High");
				else data.Add("GPIO-0 Output Level = Low");
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO1PinUsage == 0x3) data.Add("GPIO-0 configured as Master tick Output Pin");
			else data.Add("GPIO-0 configured as A2B Power Fault Pin");
			// GPIO-1
			if (gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage == 0)
			{
				// GPIO-1 follows the GPIO-0 pattern, but code 3 means slave tick output and any
				// other unmatched code gives the power-good text.
				data.Add("GPIO-1 configured as IRQ pin");
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO2Interrupt == 0x1) data.Add("GPIO-1 INT1 = Enabled, report GPIO interrupt via INT1");
				else data.Add("GPIO-1 INT1 = disabled, don't report GPIO interrupt via INT1");
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO2IntPolarity == 0) data.Add("GPIO-1 Interrupt is Active Low");
				else data.Add("GPIO-1 Interrupt is Active High");
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage == 0x1)
			{
				data.Add("GPIO-1 configured as output pin");
				if (gView.sGPIOSettings.sOutPinVal.bGPIO2Val == 0x1) data.Add("GPIO-1 Output Level = High");
				else data.Add("GPIO-1 Output Level = Low");
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO2PinUsage == 0x3) data.Add("GPIO-1 configured as Slave Tick Output Pin");
			else data.Add("GPIO-1 configured as A2B Power Good Pin");
			// GPIO-2
			if (gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == 0)
			{
				// For GPIO-2, the fallback changes: code 2 gives power fault, and any code above 2
				// gives the PD_AD_L output text.
				data.Add("GPIO-2 configured as IRQ pin");
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO3Interrupt == 0x1) data.Add("GPIO-2 INT2 = Enabled, report GPIO interrupt via INT2");
				else data.Add("GPIO-2 INT2 = disabled, don't report GPIO interrupt via INT2");
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO3IntPolarity == 0) data.Add("GPIO-2 Interrupt is Active Low");
				else data.Add("GPIO-2 Interrupt is Active High");
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == 0x1)
			{
				data.Add("GPIO-2 configured as output pin");
				if (gView.sGPIOSettings.sOutPinVal.bGPIO3Val == 0x1) data.Add("GPIO-2 Output Level = High");
				else data.Add("GPIO-2 Output Level = Low");
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == 0x2) data.Add("GPIO-2 configured as A2B Power Fault Pin");
			else data.Add("GPIO-2 configured as PD_AD_L OutputPin");
			// GPIO-3
			if (gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == 0)
			{
				// For GPIO-3, code 2 gives power good, and codes above 2 give the PGOOD_OD_L
				// output text.
				data.Add("GPIO-3 configured as IRQ pin");
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO4Interrupt == 0x1) data.Add("GPIO-3 INT1 = Enabled, report GPIO interrupt via INT1");
				else data.Add("GPIO-3 INT1 = disabled, don't report GPIO interrupt via INT1");
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO4IntPolarity == 0) data.Add("GPIO-3 Interrupt is Active Low");
				else data.Add("GPIO-3 Interrupt is Active High");
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == 0x1)
			{
				data.Add("GPIO-3 configured as output pin");
				if (gView.sGPIOSettings.sOutPinVal.bGPIO4Val == 0x1) data.Add("GPIO-3 Output Level = High");
				else data.Add("GPIO-3 Output Level = Low");
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == 0x2) data.Add("GPIO-3 configured as A2B Power Good Pin");
			else data.Add("GPIO-3 configured as PGOOD_OD_L OutputPin");
			// GPIO-4
			if (gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 0)
			{
				// GPIO-4 has four usage texts besides IRQ and output: code 2 is power fault, code
				// 3 is power good, and anything above 3 is SYSTEM_FAULT_OD_L.
				data.Add("GPIO-4 configured as IRQ pin");
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO5Interrupt == 0x1) data.Add("GPIO-4 INT2 = Enabled, report GPIO interrupt via INT2");
				else data.Add("GPIO-4 INT2 = disabled, don't report GPIO interrupt via INT2");
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO5IntPolarity == 0) data.Add("GPIO-4 Interrupt is Active Low");
				else data.Add("GPIO-4 Interrupt is Active High");
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 0x1)
			{
				data.Add("GPIO-4 configured as output pin");
				if (gView.sGPIOSettings.sOutPinVal.bGPIO5Val == 0x1) data.Add("GPIO-4 Output Level = High");
				else data.Add("GPIO-4 Output Level = Low");
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 0x2) data.Add("GPIO-4 configured as A2B Power Fault Pin");
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 0x3) data.Add("GPIO-4 configured as A2B Power Good Pin");
			else data.Add("GPIO-4 configured as SYSTEM_FAULT_OD_L OutputPin");
			// GPIO-5
			if (gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 0)
			{
				// GPIO-5 maps code 2 to power good and code 3 to SYSTEM_PGOOD_OD_L, and any higher
				// code gives SYSTEM_FAULT_N.
				data.Add("GPIO-5 configured as IRQ pin");
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO6Interrupt == 0x1) data.Add("GPIO-5 INT1 = Enabled, report GPIO interrupt via INT1");
				else data.Add("GPIO-5 INT1 = disabled, don't report GPIO interrupt via INT1");
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO6IntPolarity == 0) data.Add("GPIO-5 Interrupt is Active Low");
				else data.Add("GPIO-5 Interrupt is Active High");
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 0x1)
			{
				data.Add("GPIO-5 configured as output pin");
				if (gView.sGPIOSettings.sOutPinVal.bGPIO6Val == 0x1) data.Add("GPIO-5 Output Level = High");
				else data.Add("GPIO-5 Output Level = Low");
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 0x2) data.Add("GPIO-5 configured as A2B Power Good Pin");
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 0x3) data.Add("GPIO-5 configured as SYSTEM_PGOOD_OD_L OutputPin");
			else data.Add("GPIO-5 configured as SYSTEM_FAULT_N");
			// GPIO-6
			if (gView.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage == 0)
			{
				// GPIO-6 has no code-2 or code-3 cases: every usage other than 0 or 1 reports
				// SYSTEM_PGOOD_N.
				data.Add("GPIO-6 configured as IRQ pin");
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO7Interrupt == 0x1) data.Add("GPIO-6 INT2 = Enabled, report GPIO interrupt via INT2");
				else data.Add("GPIO-6 INT2 = disabled, don't report GPIO interrupt via INT2");
				if (gView.sGPIOSettings.sPinIntConfig.bGPIO7IntPolarity == 0) data.Add("GPIO-6 Interrupt is Active Low");
				else data.Add("GPIO-6 Interrupt is Active High");
			}
			else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO7PinUsage == 0x1)
			{
				data.Add("GPIO-6 configured as output pin");
				if (gView.sGPIOSettings.sOutPinVal.bGPIO7Val == 0x1) data.Add("GPIO-6 Output Level = High");
				else data.Add("GPIO-6 Output Level = Low");
			}
			else data.Add("GPIO-6 configured as SYSTEM_PGOOD_N");

			// These three lines are pin-wide settings that come after all seven per-pin blocks.
			if (gView.sGPIOSettings.bHighDriveStrength == 0x1) data.Add("GPIO Pins are High Drive strength");
			else data.Add("GPIO Pins are Low Drive Strength");
			// A zero inversion flag is reported as an active-low IRQ pin, and any nonzero value as
			// active high.
			if (gView.sGPIOSettings.bIRQInv == 0) data.Add("Master IRQ Pin is Active Low");
			else data.Add("Master IRQ Pin is Active high");
			if (gView.sGPIOSettings.bIRQTriState == 0) data.Add("Master IRQ drives physical level on GPIOs");
			else data.Add("Master IRQ Tri-states GPIOs when asserted");
			#endregion

			#region R47 Interrupt Settings
			// Each of the eighteen interrupt flags in this section adds exactly one line, so this
			// block always contributes eighteen entries, each selected by an exact match with 1.
			if (gView.sInterruptSettings.bReportHDCNTErr == 0x1) data.Add("Report HSCNT unlocked error as IRQ");
			else data.Add("Do not Report HSCNT unlocked error as IRQ");
			if (gView.sInterruptSettings.bReportDDErr == 0x1) data.Add("Report Discovery diagnostic error as IRQ");
			else data.Add("Do not Report Discovery diagnostic error as IRQ");
			if (gView.sInterruptSettings.bReportCRCErr == 0x1) data.Add("Report CRC error as IRQ");
			else data.Add("Do not Report CRC error as IRQ");
			if (gView.sInterruptSettings.bReportDataParityErr == 0x1) data.Add("Report data parity error as IRQ");
			else data.Add("Do not Report data parity error as IRQ");
			if (gView.sInterruptSettings.bReportPwrErr == 0x1) data.Add("Report Power Error as IRQ");
			else data.Add("Do not Report Power error as IRQ");
			if (gView.sInterruptSettings.bReportErrCntOverFlow == 0x1) data.Add("Report Error Counter over flow");
			else data.Add("Do not Report Error Counter over flow");
			if (gView.sInterruptSettings.bReportSRFMissErr == 0x1) data.Add("Report SRF Miss as IRQ");
			else data.Add("Do not Report SRF Miss as IRQ");
			// The GPIO report flags numbered 1 to 7 are labelled GPIO-0 to GPIO-6, following the
			// same offset as the pin blocks above.
			if (gView.sInterruptSettings.bReportGPIO1 == 0x1) data.Add("Report GPIO-0 Interrupt");
			else data.Add("Do not Report GPIO-0 Interrupt");
			if (gView.sInterruptSettings.bReportGPIO2 == 0x1) data.Add("Report GPIO-1 Interrupt");
			else data.Add("Do not Report GPIO-1 Interrupt");
			if (gView.sInterruptSettings.bReportGPIO3 == 0x1) data.Add("Report GPIO-2 Interrupt");
			else data.Add("Do not Report GPIO-2 Interrupt");
			if (gView.sInterruptSettings.bReportGPIO4 == 0x1) data.Add("Report GPIO-3 Interrupt");
			else data.Add("Do not Report GPIO-3 Interrupt");
			if (gView.sInterruptSettings.bReportGPIO5 == 0x1) data.Add("Report GPIO-4 Interrupt");
			else data.Add("Do not Report GPIO-4 Interrupt");
			if (gView.sInterruptSettings.bReportGPIO6 == 0x1) data.Add("Report GPIO-5 Interrupt");
			else data.Add("Do not Report GPIO-5 Interrupt");
			if (gView.sInterruptSettings.bReportGPIO7 == 0x1) data.Add("Report GPIO-6 Interrupt");
			else data.Add("Do not Report GPIO-6 Interrupt");
			if (gView.sInterruptSettings.bReportI2CErr == 0x1) data.Add("Report I2C Transaction Error as IRQ");
			else data.Add("Do not Report I2C Transaction Error as IRQ");
			if (gView.sInterruptSettings.bDiscComplete == 0x1) data.Add("Report Discovery Completion as an IRQ");
			else data.Add("Do not Report Discovery Completion as an IRQ");
			// Frame CRC and null preamble errors share one flag and therefore one line.
			if (gView.sInterruptSettings.bIntFrameCRCErr == 0x1) data.Add("Treat Interrupt Frame CRC error or Null Preamble Errors as IRQs");
			else data.Add("Do not Treat Interrupt Frame CRC error or Null Preamble Errors as IRQs");
			if (gView.sInterruptSettings.bSlaveIntReq == 0x1) data.Add("Check Slave Nodes for Pending Interrupts");
			else data.Add("Do not check Slave Nodes for Pending Interrupts");
			#endregion

			#region GPIOD pin config 

			// Slot 0 holds a default value so that indices 1 to 7 line up with the GPIOD1 to
			// GPIOD7 fields. The loop below starts at 1, so slot 0 is never printed.
			A2B_GPIOD_PIN_CONFIG[] sGPIODSettings = { default(A2B_GPIOD_PIN_CONFIG), gView.sGPIODSettings.sGPIOD1Config, gView.sGPIODSettings.sGPIOD2Config, gView.sGPIODSettings.sGPIOD3Config,
														gView.sGPIODSettings.sGPIOD4Config, gView.sGPIODSettings.sGPIOD5Config, gView.sGPIODSettings.sGPIOD6Config, gView.sGPIODSettings.sGPIOD7Config };
			// Each of the seven pins adds two lines plus eight mask lines, giving seventy lines in
			// total, none naming its pin or mask index. A distance of zero prints REMOTE. For
			// signal inversion, zero prints TRUE and any nonzero value prints FALSE.
			for (int gpiodCount = 1; gpiodCount < sGPIODSettings.Length; gpiodCount++)
			{
				// Distance
				if (sGPIODSettings[gpiodCount].bGPIODistance == 0) data.Add("DISTANCE_B = REMOTE");
				else data.Add("DISTANCE_B = LOCAL");
				// Signal Inversion
				if (sGPIODSettings[gpiodCount].bGPIOSignalInv == 0) data.Add("SIGNAL_INV_B = TRUE");
				else data.Add("SIGNAL_INV_B = FALSE");
				// Bus Port Masking
				for (int gpiodMaskCount = 0; gpiodMaskCount < 8; gpiodMaskCount++)
				{
					// Reads mask indices 0 through 7 on every pin. A mask array with fewer than
					// eight entries throws IndexOutOfRangeException, and a null one throws
					// NullReferenceException. Zero means it cannot source to the master, and any
					// nonzero value means it can.
					if (sGPIODSettings[gpiodCount].abBusPortMask[gpiodMaskCount] == 0) data.Add("Cannot Source to Master");
					else data.Add("Can Source to Master");
				}
			}
			#endregion
			#region Clock outputs config  - Remember, this can be configured only by AD2420 node
			// Clock Out-0 - Pre-Div
			if (gView.sClkOutSettings.bClk1PreDiv == 0x0) data.Add("AD2420 Clock-0 Pre-Div Rate = 49.152MHz");
			else data.Add("AD2420 Clock-0 Pre-Div Rate = 24.576MHz");
			// Clock Out-0 - Additional Div
			data.Add((2*(gView.sClkOutSettings.bClk1Div+1)).ToString());
			// Clock Out-0 - Invert
			if (gView.sClkOutSettings.bClk1Inv == 0) data.Add("AD2420 Clock-0 is Rising Edge Aligned");
			else data.Add("AD2420 Clock-0 is Falling Edge Aligned");
			// Clock Out-1 - Pre-Div
			if (gView.sClkOutSettings.bClk2PreDiv == 0x0) data.Add("AD2420 Clock-1 Pre-Div Rate = 49.152MHz");
			else data.Add("AD2420 Clock-1 Pre-Div Rate = 24.576MHz");
			// Clock Out-1 - Addtional Div
			data.Add((2 * (gView.sClkOutSettings.bClk2Div + 1)).ToString());
			// Clock Out-1 - Invert
			if (gView.sClkOutSettings.bClk2Inv == 0) data.Add("AD2420 Clock-1 is Rising Edge Aligned");
			else data.Add("AD2420 Clock-1 is Falling Edge Aligned");
			#endregion

			#region Debug Registers
			data.Add("SWTCTL = " + String.Format("{0,2:X}", gView.sRegSettings.nSWCTL));
			data.Add("PDMCTL = " + String.Format("{0,2:X}", gView.sRegSettings.nPDMCTL));
			data.Add("TESTMODE = " + String.Format("{0,2:X}", gView.sRegSettings.nTESTMODE));
			data.Add("BECCTL = " + String.Format("{0,2:X}", gView.sRegSettings.nBECCTL));
			data.Add("ERRMGMT = " + String.Format("{0,2:X}", gView.sRegSettings.nERRMGMT));
			data.Add("I2STEST = " + String.Format("{0,2:X}", gView.sRegSettings.nI2STEST));
			data.Add("GENERR = " + String.Format("{0,2:X}", gView.sRegSettings.nGENERR));
			data.Add("RAISE = " + String.Format("{0,2:X}", gView.sRegSettings.nRAISE));
			data.Add("BMMCFG = " + String.Format("{0,2:X}", gView.sRegSettings.nBMMCFG));
			data.Add("PDMCTL2 = " + String.Format("{0,2:X}", gView.sRegSettings.nPDMCTL2));
			data.Add("PLLCTL = " + String.Format("{0,2:X}", gView.sRegSettings.nPLLCTL));
			#endregion
			// These three register lines use the same format but sit after the debug-register
			// region.
			data.Add("TXACTL = " + String.Format("{0,2:X}", gView.sRegSettings.nTXACTL));
			data.Add("TXBCTL = " + String.Format("{0,2:X}", gView.sRegSettings.nTXBCTL));
			// This is the last line the method appends, so the list ends with the CONTROL value.
			data.Add("CONTROL = " + String.Format("{0,2:X}", gView.sRegSettings.nCONTROL));
		}


#pragma warning restore CS0168
#pragma warning restore CS0168
#pragma warning restore CS0219
		#endregion







	}
}
