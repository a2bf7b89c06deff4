/*
 * Turns a flat dictionary of exported settings into register values on a master node's properties
 * object. Keys are field names and values are either display texts or "0x"-prefixed hex numbers.
 * UpdateMasterNode first creates a new properties object, then works through the settings in
 * groups: ID registers, custom node ID, I2S/TDM, control, pin I/O, interrupt masks,
 * GPIO-over-distance masks and clock outputs. Most bits are set with |= or cleared with &= ~mask
 * one at a time, so several settings can share one register, and the order of the groups decides
 * which write wins when two touch the same bits. A few registers are assigned whole at the end,
 * and for the listed part numbers these replace bits built earlier.
 */
namespace A2B
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Xml.Serialization;

	using Analog.BaseLib.Cell;
	using Analog.Data;
	using Analog.Logging;
	using System.Xml.XPath;
	using System.Security;
	using System.Text;

	public partial class ad242x_master_cell : a2b_master_cell
	{
		/// <summary>
		/// Fills nNode in place through ref and returns 1 whether or not every setting was applied,
		/// so the return value alone does not show success. If an exception occurs, fields written
		/// before the failing key keep their new values. Fields after it keep whatever the new
		/// properties object started with.
		/// </summary>
		public static int UpdateMasterNode(Dictionary<string, string> ExportNodeParam, ref A2B.NodeProperties.ADI_A2B_NODE nNode)
		{
			// Replaces any earlier properties, so every |= and &= below works from the initial
			// state of this fresh object rather than from values left by a previous import.
			nNode.oProperties = new A2B.NodeProperties.RALDAREN_A2B_NODE_PROPERTIES();
			try
			{
				// The part number as text, compared near the end to choose which extra registers
				// are loaded whole.
				string part = nNode.ePartNum.ToString();

				// Export ID Read Registers
				nNode.oProperties.nIDRegister.nREG_A2B_VENDOR = UInt16.Parse(ExportNodeParam["nREG_A2B_VENDOR"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
				// Each hex field carries a two-character prefix, which Substring(2) strips before
				// parsing with AllowHexSpecifier; for example "0x1F" becomes "1F" and parses to
				// 31. A value shorter than two characters, a missing key or non-hex text throws,
				// and any of these ends in the catch below.
				nNode.oProperties.nIDRegister.nREG_A2B_VERSION = UInt16.Parse(ExportNodeParam["nREG_A2B_VERSION"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
				nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = UInt16.Parse(ExportNodeParam["nREG_A2B_PRODUCT"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
				nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY = UInt16.Parse(ExportNodeParam["nREG_A2B_CAPABILITY"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

				// Export Node ID Feature Registers
				nNode.bIgnoreNodeAuthentication = !Convert.ToBoolean(AD2410.function_ReverseEnableDisable(ExportNodeParam["bIgnoreNodeAuthentication"]));
				// Unlike the authentication flag above, this result is not negated, so two keys
				// read through the same helper end up with opposite senses.
				nNode.oCustomNodeID.bEnableNodeId = Convert.ToBoolean(AD2410.function_ReverseEnableDisable(ExportNodeParam["bEnableCustomNodeId"]));
				// The memory device address is parsed as a byte, so a hex value above 0xFF throws
				// OverflowException and lands in the catch.
				nNode.oCustomNodeID.nMemDevAddr = byte.Parse(ExportNodeParam["nMemDevAddr"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
				// Decides how the nNodeId text becomes bytes. When the flag is true each character
				// is taken as an ASCII byte; otherwise the text goes through StringToByteArray.
				nNode.oCustomNodeID.bStringNodeId = Convert.ToBoolean(AD2410.function_CustIDFormat(ExportNodeParam["bStringNodeId"]));
				if (nNode.oCustomNodeID.bStringNodeId == true)
				{
					nNode.oCustomNodeID.NodeId = Encoding.ASCII.GetBytes(ExportNodeParam["nNodeId"]);
				}
				else
				{
					nNode.oCustomNodeID.NodeId = zaltemex42xnodeproperties_win.StringToByteArray(ExportNodeParam["nNodeId"]);
				}
				// The ID length is read from its own key and is not derived from the number of
				// bytes stored in NodeId just above.
				nNode.oCustomNodeID.nNodeIdLen = int.Parse(ExportNodeParam["nNodeIdLen"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
				nNode.oCustomNodeID.nMemDevAddrWidth = int.Parse(ExportNodeParam["nMemDevAddrWidth"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
				nNode.oCustomNodeID.nMemAddr = UInt32.Parse(ExportNodeParam["nMemAddr"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
				nNode.oCustomNodeID.nMaxTimeOut = int.Parse(ExportNodeParam["nMaxTimeOut"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
				nNode.oCustomNodeID.nRetryCnt = int.Parse(ExportNodeParam["nRetryCnt"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
				// All three read-source flags come from this one key. At most one becomes true,
				// and any text other than "Memory", "GPIOs" or "Mailbox" leaves all three false.
				if (ExportNodeParam["nReadingFrom"] == "Memory")
				{
					nNode.oCustomNodeID.bReadFromMem = true;
				}
				else
				{
					nNode.oCustomNodeID.bReadFromMem = false;
				}
				if (ExportNodeParam["nReadingFrom"] == "GPIOs")
				{
					nNode.oCustomNodeID.bReadFromGpio = true;
				}
				else
				{
					nNode.oCustomNodeID.bReadFromGpio = false;
				}
				// All eight group values are read whatever source was chosen, so every key from
				// bReadingFromGpioGroup0Value to bReadingFromGpioGroup7Value must exist, or the
				// lookup throws.
				for (int grp = 0; grp < 8; grp++)
				{
					nNode.oCustomNodeID.aGpioVal[grp] = AD2410.function_ReverseHighLow(ExportNodeParam["bReadingFromGpioGroup" + grp + "Value"]);
				}
				if (ExportNodeParam["nReadingFrom"] == "Mailbox")
				{
					nNode.oCustomNodeID.bReadFromMailbox = true;
				}
				else
				{
					nNode.oCustomNodeID.bReadFromMailbox = false;
				}

				// Export I2C/I2S/TDM Registers
				if (ExportNodeParam["nI2SGpio1"] == "Output BCLK")
				{
					// OR-ing 0x00 sets no bit, so code 0 is simply whatever the low bits already
					// hold.
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x00;
				}
				else if (ExportNodeParam["nI2SGpio1"] == "Input BCLK")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x01;
				}
				else if (ExportNodeParam["nI2SGpio1"] == "Output WCLK")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x02;
				}
				else if (ExportNodeParam["nI2SGpio1"] == "Input WCLK")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x03;
				}
				else if (ExportNodeParam["nI2SGpio1"] == "Output DATA0")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x04;
				}
				else if (ExportNodeParam["nI2SGpio1"] == "Input DATA0")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x05;
				}
				else if (ExportNodeParam["nI2SGpio1"] == "Output DATA1")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x06;
				}
				else
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x07;
				}
				// Bit 0x10 is set for "High"; the else branch ORs zero and therefore never clears
				// it.
				if (ExportNodeParam["nI2SGpio1Drive"] == "High")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x10;
				}
				else
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x00;
				}
				// This bit has inverted sense: "Enable" clears 0x20 and any other text sets it.
				if (ExportNodeParam["nI2SGpio2"] == "Enable")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((UInt16)~0x20);
				}
				else
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x20;
				}
				// Only the exact text "Disable" clears 0x80; any other text, including an empty
				// one, sets it.
				if (ExportNodeParam["nI2SGpio3"] == "Disable")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((UInt16)~0x80);
				}
				else
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x80;
				}
				// The text "Drive Low" for nI2SGpio0 sets bit 0x40; anything else clears it.
				if (ExportNodeParam["nI2SGpio0"] == "Drive Low")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x40;
				}
				else
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((UInt16)~0x40);
				}
				// Reads the same key as the chain above. The text "Drive Low" therefore gives code
				// 0x07 there and bit 0x08 here, while every other choice clears 0x08.
				if (ExportNodeParam["nI2SGpio1"] == "Drive Low")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x08;
				}
				else
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= unchecked((UInt16)~0x08);
				}
				// Each of the four data-delay flags maps to one I2SCFG bit: TX data1 0x08, RX
				// data1 0x80, TX data0 0x04, RX data0 0x40. "Enable" sets the bit and any other
				// text clears it.
				if (ExportNodeParam["nI2SDataDelay_TransmitData1"] == "Enable")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x08;
				}
				else
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x08);
				}
				if (ExportNodeParam["nI2SDataDelay_ReceiveData1"] == "Enable")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x80;
				}
				else
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x80);
				}
				if (ExportNodeParam["nI2SDataDelay_TransmitData0"] == "Enable")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x04;
				}
				else
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x04);
				}
				if (ExportNodeParam["nI2SDataDelay_ReceiveData0"] == "Enable")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x40;
				}
				else
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x40);
				}
				// Slot offsets are masked to the low six bits before OR-ing, which leaves bits 6
				// and 7 of the offset registers free for the flags below. For example "0x45" gives
				// 0x45 & 0x3F = 0x05.
				nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET |= (UInt16)((UInt16.Parse(ExportNodeParam["nDataSlotOffset_TransmitData1"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier)) & (0x3F));
				nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET |= (UInt16)((UInt16.Parse(ExportNodeParam["nDataSlotOffset_ReceiveData1"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier)) & (0x3F));
				// Bit 7 of the TX offset register is set only for the text "Second"; any other
				// text clears it.
				if (ExportNodeParam["nDataSlotSelect_Data1"] == "Second")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET |= 0x80;
				}
				else
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET &= unchecked((UInt16)~0x80);
				}
				// Bit 6 of the TX offset register is cleared only for "First" and set for any
				// other text.
				if (ExportNodeParam["nNumOfSlots"] == "First")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET &= unchecked((UInt16)~0x40);
				}
				else
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET |= 0x40;
				}

				// Each mode key clears its I2SRRCTL bit for "Master" and sets it otherwise: I2S
				// 0x01, sample rate 0x02, TDM8 0x10, TDM16 0x20, TDM4 0x40.
				if (ExportNodeParam["nI2SMode_I2S"] == "Master")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL &= unchecked((UInt16)~0x01);
				}
				else
				{
					nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= 0x01;
				}
				if (ExportNodeParam["nI2SMode_TDM4"] == "Master")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL &= unchecked((UInt16)~0x40);
				}
				else
				{
					nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= 0x40;
				}
				if (ExportNodeParam["nI2SMode_SampleRate"] == "Master")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL &= unchecked((UInt16)~0x02);
				}
				else
				{
					nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= 0x02;
				}
				if (ExportNodeParam["nI2SMode_TDM8"] == "Master")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL &= unchecked((UInt16)~0x10);
				}
				else
				{
					nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= 0x10;
				}
				if (ExportNodeParam["nI2SMode_TDM16"] == "Master")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL &= unchecked((UInt16)~0x20);
				}
				else
				{
					nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL |= 0x20;
				}

				// Export Control Registers
				nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = UInt16.Parse(ExportNodeParam["nREG_A2B_RESPCYCS"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
				// Control registers given in hex are assigned whole, replacing the field rather
				// than merging bits into it.
				nNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = UInt16.Parse(ExportNodeParam["nREG_A2B_SLOTFMT"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
				// Link discovery has inverted sense in PLLCTL bit 0x04: "Enable" clears the bit
				// and anything else sets it.
				if (ExportNodeParam["bLinkDiscoveryMode"] == "Enable")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL &= unchecked((UInt16)~0x04);
				}
				else
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x04;
				}
				// The PLL lock choice is matched by exact text to codes 0 and 1 in the low two
				// bits, and any other text gives 2. Only OR is used, so earlier bits stay. For the
				// two parts matched at the end, PLLCTL is later assigned whole, which replaces
				// these bits.
				if (ExportNodeParam["bPllLock_PLLCTL"] == "536871424kHz / 4096")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x00;
				}
				else if (ExportNodeParam["bPllLock_PLLCTL"] == "536860672kHz / 4095")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x01;
				}
				else
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x02;
				}
				nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = UInt16.Parse(ExportNodeParam["nREG_A2B_UPSLOTS"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
				nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = UInt16.Parse(ExportNodeParam["nREG_A2B_DNSLOTS"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
				// I2CCFG bit 0x02 follows the receive-enable key: "Enable" sets it and anything
				// else clears it.
				if (ExportNodeParam["bReceiveEnable_I2CRCVEN"] == "Enable")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG |= 0x02;
				}
				else
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG &= unchecked((UInt16)~0x02);
				}
				nNode.oProperties.nCTLRegister.nREG_A2B_DATCTL = UInt16.Parse(ExportNodeParam["nREG_A2B_DATCTL"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

				// Export PINIO Registers
				if (ExportNodeParam["nGPIO1"] == "NONE")
				{
					// GPIO n uses bit 1 << n in GPIOIEN, GPIOOEN, PINTEN, PINTINV and GPIODAT, so
					// GPIO1 is 0x02. For "NONE", both direction bits and the CLK1CFG 0x80 bit are
					// cleared.
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)~0x02);
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x02);
					nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG &= unchecked((UInt16)~0x80);
				}
				else if (ExportNodeParam["nGPIO1"] == "Input GPIO")
				{
					// Input sets the input bit and clears the output bit and CLK1CFG 0x80.
					// Interrupt enable and polarity are read only in this branch, so in other
					// modes PINTEN and PINTINV keep their prior bits.
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x02;
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x02);
					nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG &= unchecked((UInt16)~0x80);
					if (ExportNodeParam["nGPIO1Intr"] == "Enable")
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x02;
					}
					else
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)~0x02);
					}
					// Trigger text "Low" clears the PINTINV bit; any other text sets it.
					if (ExportNodeParam["nGPIO1IntrTrig"] == "Low")
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)~0x02);
					}
					else
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x02;
					}
				}
				else if (ExportNodeParam["nGPIO1"] == "Output GPIO")
				{
					// Output sets the output-enable bit and clears the input and clock bits.
					// GPIODAT is driven high only for the text "High".
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x02;
					nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG &= unchecked((UInt16)~0x80);
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)~0x02);
					if (ExportNodeParam["nGPIO1Output"] == "High")
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x02;
					}
					else
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)~0x02);
					}
				}
				else
				{
					// Any text other than the three above is treated as the clock-output use: both
					// GPIO direction bits are cleared and CLK1CFG 0x80 is set.
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)~0x02);
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x02);
					nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= 0x80;
				}

				// GPIO2 follows GPIO1 with bit 0x04 and CLK2CFG 0x80. Its output branch leaves the
				// GPIOIEN bit as it was, and its last branch sets only the CLK2CFG bit.
				if (ExportNodeParam["nGPIO2"] == "NONE")
				{
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)~0x04);
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x04);
					nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= unchecked((UInt16)~0x80);
				}
				else if (ExportNodeParam["nGPIO2"] == "Input GPIO")
				{
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x04;
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x04);
					nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= unchecked((UInt16)~0x80);
					if (ExportNodeParam["nGPIO2Intr"] == "Enable")
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x04;
					}
					else
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)~0x04);
					}
					if (ExportNodeParam["nGPIO2IntrTrig"] == "Low")
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)~0x04);
					}
					else
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x04;
					}
				}
				else if (ExportNodeParam["nGPIO2"] == "Output GPIO")
				{
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x04;
					nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= unchecked((UInt16)~0x80);
					if (ExportNodeParam["nGPIO2Output"] == "High")
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x04;
					}
					else
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)~0x04);
					}
				}
				else
				{
					nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= 0x80;
				}

				// GPIO3 uses bit 0x08 and shares the pin with I2SCFG bit 0x01. That bit is set
				// only when the text is none of "NONE", "Input GPIO" or "Output GPIO".
				if (ExportNodeParam["nGPIO3"] == "NONE")
				{
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)~0x08);
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x08);
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x01);
				}
				else if (ExportNodeParam["nGPIO3"] == "Input GPIO")
				{
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x08;
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x08);
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x01);
					if (ExportNodeParam["nGPIO3Intr"] == "Enable")
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x08;
					}
					else
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)~0x08);
					}
					if (ExportNodeParam["nGPIO3IntrTrig"] == "Low")
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)~0x08);
					}
					else
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x08;
					}
				}
				else if (ExportNodeParam["nGPIO3"] == "Output GPIO")
				{
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x08;
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x01);
					if (ExportNodeParam["nGPIO3Output"] == "High")
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x08;
					}
					else
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)~0x08);
					}
				}
				else
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x01;
				}

				// GPIO4 uses bit 0x10, paired with I2SCFG bit 0x02, in the same pattern as GPIO3.
				if (ExportNodeParam["nGPIO4"] == "NONE")
				{
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)~0x10);
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x10);
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x02);
				}
				else if (ExportNodeParam["nGPIO4"] == "Input GPIO")
				{
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x10;
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x10);
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x02);
					if (ExportNodeParam["nGPIO4Intr"] == "Enable")
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x10;
					}
					else
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)~0x10);
					}
					if (ExportNodeParam["nGPIO4IntrTrig"] == "Low")
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)~0x10);
					}
					else
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x10;
					}
				}
				else if (ExportNodeParam["nGPIO4"] == "Output GPIO")
				{
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x10;
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x02);
					if (ExportNodeParam["nGPIO4Output"] == "High")
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x10;
					}
					else
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)~0x10);
					}
				}
				else
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x02;
				}

				// GPIO5 has two other uses: "--> PDM0DAT" sets I2SCFG 0x10, and any remaining text
				// sets PDMCTL 0x01. For the three parts listed at the end, PDMCTL is later
				// assigned whole, which replaces the PDMCTL bits written here.
				if (ExportNodeParam["nGPIO5"] == "NONE")
				{
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)~0x20);
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x20);
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x10);
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)~0x01);
				}
				else if (ExportNodeParam["nGPIO5"] == "Input GPIO")
				{
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x20;
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x20);
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x10);
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)~0x01);
					if (ExportNodeParam["nGPIO5Intr"] == "Enable")
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x20;
					}
					else
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)~0x20);
					}
					if (ExportNodeParam["nGPIO5IntrTrig"] == "Low")
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)~0x20);
					}
					else
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x20;
					}
				}
				else if (ExportNodeParam["nGPIO5"] == "Output GPIO")
				{
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x20;
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x10);
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)~0x01);
					if (ExportNodeParam["nGPIO5Output"] == "High")
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x20;
					}
					else
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)~0x20);
					}
				}
				else if (ExportNodeParam["nGPIO5"] == "--> PDM0DAT")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x10;
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)~0x01);
				}
				else
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x01;
				}

				// GPIO6 mirrors GPIO5 with bit 0x40, I2SCFG 0x20 and PDMCTL 0x04, and its data
				// choice is "--> PDM1DAT".
				if (ExportNodeParam["nGPIO6"] == "NONE")
				{
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)~0x40);
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x40);
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x20);
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)~0x04);
				}
				else if (ExportNodeParam["nGPIO6"] == "Input GPIO")
				{
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x40;
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x40);
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x20);
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)~0x04);
					if (ExportNodeParam["nGPIO6Intr"] == "Enable")
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x40;
					}
					else
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)~0x40);
					}
					if (ExportNodeParam["nGPIO6IntrTrig"] == "Low")
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)~0x40);
					}
					else
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x40;
					}
				}
				else if (ExportNodeParam["nGPIO6"] == "Output GPIO")
				{
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x40;
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= unchecked((UInt16)~0x20);
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)~0x04);
					if (ExportNodeParam["nGPIO6Output"] == "High")
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x40;
					}
					else
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)~0x40);
					}
				}
				else if (ExportNodeParam["nGPIO6"] == "--> PDM1DAT")
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x20;
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= unchecked((UInt16)~0x04);
				}
				else
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x04;
				}
				
				// GPIO7 has no other pin use, so any text other than "NONE" or "Input GPIO" is
				// handled as output.
				if (ExportNodeParam["nGPIO7"] == "NONE")
				{
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN &= unchecked((UInt16)~0x80);
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x80);
				}
				else if (ExportNodeParam["nGPIO7"] == "Input GPIO")
				{
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN |= 0x80;
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN &= unchecked((UInt16)~0x80);
					if (ExportNodeParam["nGPIO7Intr"] == "Enable")
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN |= 0x80;
					}
					else
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN &= unchecked((UInt16)~0x80);
					}
					if (ExportNodeParam["nGPIO7IntrTrig"] == "Low")
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV &= unchecked((UInt16)~0x80);
					}
					else
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV |= 0x80;
					}
				}
				else
				{
					nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN |= 0x80;
					if (ExportNodeParam["nGPIO7Output"] == "High")
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT |= 0x80;
					}
					else
					{
						nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT &= unchecked((UInt16)~0x80);
					}
				}

				// PINCFG bits: BCLK "Float" sets 0x01, IRQ "Pull-Down" sets 0x10 and PDMCLK
				// "Pull-Down" sets 0x20. Any other text clears the matching bit.
				if (ExportNodeParam["nBCLKPullUpDown"] == "Float")
				{
					nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG |= 0x01;
				}
				else
				{
					nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG &= unchecked((UInt16)~0x01);
				}
				if (ExportNodeParam["nIRQPullUpDown"] == "Pull-Down")
				{
					nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG |= 0x10;
				}
				else
				{
					nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG &= unchecked((UInt16)~0x10);
				}
				if (ExportNodeParam["nPDMCLKPullUpDown"] == "Pull-Down")
				{
					nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG |= 0x20;
				}
				else
				{
					nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG &= unchecked((UInt16)~0x20);
				}

				// Export INT Registers
				if (ExportNodeParam["bBECOStatus"] == "Enable")
				{
					// Interrupt masks: each "Enable" sets its bit and anything else clears it.
					// INTMSK0 takes bits 0x01 to 0x40 from the seven BECO keys, and bit 0x80 is
					// not touched.
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x01;
				}
				else
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)~0x01);
				}
				if (ExportNodeParam["bBECOPAttern"] == "Enable")
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x02;
				}
				else
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)~0x02);
				}
				if (ExportNodeParam["bBECOSync"] == "Enable")
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x04;
				}
				else
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)~0x04);
				}
				if (ExportNodeParam["bBECOCommStatus"] == "Enable")
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x08;
				}
				else
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)~0x08);
				}
				if (ExportNodeParam["bBECOTuneAcpt"] == "Enable")
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x10;
				}
				else
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)~0x10);
				}
				if (ExportNodeParam["bBECOPeerNodeDet"] == "Enable")
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x20;
				}
				else
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)~0x20);
				}
				if (ExportNodeParam["bBECOSwitchSt"] == "Enable")
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x40;
				}
				else
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= unchecked((UInt16)~0x40);
				}
				// INTMSK1 uses bits 0x02 through 0x80 from the seven GENErr keys; bit 0x01 is left
				// as it was.
				if (ExportNodeParam["bGENErrAM"] == "Enable")
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x02;
				}
				else
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)~0x02);
				}
				if (ExportNodeParam["bGENErrFS"] == "Enable")
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x04;
				}
				else
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)~0x04);
				}
				if (ExportNodeParam["bGENErrI2S"] == "Enable")
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x08;
				}
				else
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)~0x08);
				}
				if (ExportNodeParam["bGENErrPDM"] == "Enable")
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x10;
				}
				else
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)~0x10);
				}
				if (ExportNodeParam["bGENErrCP"] == "Enable")
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x20;
				}
				else
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)~0x20);
				}
				if (ExportNodeParam["bGENErrSWITCH"] == "Enable")
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x40;
				}
				else
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)~0x40);
				}
				if (ExportNodeParam["bGENErrPRTCL"] == "Enable")
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 |= 0x80;
				}
				else
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 &= unchecked((UInt16)~0x80);
				}
				// INTMSK2 takes bits 0x01 to 0x08. The keys are read out of bit order, which does
				// not matter because each one writes a distinct bit.
				if (ExportNodeParam["bERRAM"] == "Enable")
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= 0x02;
				}
				else
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= unchecked((UInt16)~0x02);
				}
				if (ExportNodeParam["bBECO_LINTYPE"] == "Enable")
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= 0x01;
				}
				else
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= unchecked((UInt16)~0x01);
				}
				if (ExportNodeParam["bGENErrLD"] == "Enable")
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= 0x04;
				}
				else
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= unchecked((UInt16)~0x04);
				}
				if (ExportNodeParam["bERRSD"] == "Enable")
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= 0x08;
				}
				else
				{
					nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 &= unchecked((UInt16)~0x08);
				}

				//Export GPIOD Ping Registers
				uint[] pEn = new uint[7] { 0x02, 0x04, 0x08, 0x10, 0x20, 0x40, 0x80 };
				// pEn and pInv map GPIO 1 to 7 onto bit 1 << i at index i - 1, so GPIO3 is pEn[2]
				// = 0x08. The ping array maps source GPIO 0 to 7 onto bit 1 << h.
				uint[] pInv = new uint[7] { 0x02, 0x04, 0x08, 0x10, 0x20, 0x40, 0x80 };
				uint[] ping = new uint[8] { 0x01, 0x02, 0x04, 0x08, 0x10, 0x20, 0x40, 0x80 };
				// Working copies of the seven mask registers, which let the loop index them by
				// number. They are written back only after the loop, so an exception inside it
				// leaves the stored masks unchanged.
				UInt16[] ping_reg = new UInt16[7];

				ping_reg[0] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK;
				ping_reg[1] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK;
				ping_reg[2] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK;
				ping_reg[3] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK;
				ping_reg[4] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK;
				ping_reg[5] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK;
				ping_reg[6] = nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK;

				// For each GPIO from 1 to 7, sets or clears its enable and invert bits and builds
				// its mask from eight keys. For example, with i = 3 and h = 5, "Enable" under
				// "bEnableGPIOD3__GPIO5" sets 0x20 in ping_reg[2], which becomes GPIOD3MSK.
				for (int i = 1; i < 8; i++)
				{
					if (ExportNodeParam["bGPIOD" + i] == "Enable")
					{
						nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN |= (UInt16)pEn[i - 1];
					}
					else
					{
						// pEn holds uint values, so ~ is computed at run time as a uint and the
						// cast keeps the low 16 bits: 0x08 gives 0xFFF7. The constant masks
						// elsewhere need unchecked because a constant like ~0x08 is the negative
						// int -9.
						nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN &= (UInt16)~pEn[i - 1];
					}
					if (ExportNodeParam["bGPIOD" + i + "Invert"] == "Enable")
					{
						nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV |= (UInt16)pInv[i - 1];
					}
					else
					{
						nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV &= (UInt16)~pInv[i - 1];
					}
					// All eight keys for h = 0 to 7 must exist for each GPIO, 56 keys in all, or
					// the lookup throws.
					for (int h = 0; h < 8; h++)
					{
						if (ExportNodeParam["bEnableGPIOD" + i + "__GPIO" + h] == "Enable")
						{
							{
								ping_reg[i - 1] |= (UInt16)ping[h];
							}
						}
						else
						{
							{
								ping_reg[i - 1] &= (UInt16)~ping[h];
							}
						}
					}

				}
				// Writes the edited copies back into the GPIOD mask registers in the same order
				// they were read.
				nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK = ping_reg[0];
				nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK = ping_reg[1];
				nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK = ping_reg[2];
				nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK = ping_reg[3];
				nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK = ping_reg[4];
				nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK = ping_reg[5];
				nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK = ping_reg[6];

				// Bit 0x20 is set for the text "1". The else branch ORs zero and so leaves an
				// already set bit in place, whereas the CLK2CFG step below clears it.
				if (ExportNodeParam["CLK1CFG__CLK2PD"] == "1")
				{
					nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= 0x20;
				}
				else
				{
					nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= 0x00;
				}
				// The rate text is parsed as a decimal number, halved, reduced by one and ORed
				// into the low bits. For example "8" gives 8 / 2 - 1 = 3, and integer division
				// rounds an odd value down, so "9" also gives 3.
				nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= (UInt16)((uint)Convert.ToUInt32(ExportNodeParam["CLK1CFG__CLK2RT"]) / 2 - 1);
				// The frequency-selection key sets CLK1CFG bit 0x40 on "Enable" and clears it
				// otherwise.
				if (ExportNodeParam["FreqSelection_CLK1CFG"] == "Enable")
				{
					nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG |= 0x40;
				}
				else
				{
					nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG &= unchecked((UInt16)~0x40);
				}

				// CLK2CFG repeats the CLK1CFG steps with its own keys, but clears bit 0x20 when
				// the power-down text is not "1".
				if (ExportNodeParam["CLK2CFG__CLK2PD"] == "1")
				{
					nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= 0x20;
				}
				else
				{
					nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= unchecked((UInt16)~0x20);
				}
				nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= (UInt16)((uint)Convert.ToUInt32(ExportNodeParam["CLK2CFG__CLK2RT"]) / 2 - 1);
				if (ExportNodeParam["FreqSelection_CLK2CFG"] == "Enable")
				{
					nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= 0x40;
				}
				else
				{
					nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG &= unchecked((UInt16)~0x40);
				}
				//Export with Values

				nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL = UInt16.Parse(ExportNodeParam["nREG_A2B_SWCTL"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
				// From here, registers given in hex are assigned whole. PDMCTL is loaded only for
				// these three part texts, replacing the GPIO5 and GPIO6 bits set earlier; other
				// parts keep those bits.
				if ((part == "A2BM24250CCPZ-AS-R7") || (part == "A2BM24252CCPZ-AS-R7") || (part == "A2BM24252ACCPZ-AS-R7"))
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = UInt16.Parse(ExportNodeParam["nREG_A2B_PDMCTL"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
				}
				// These six registers are assigned whole for every part, so nothing earlier in the
				// method survives in them.
				nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = UInt16.Parse(ExportNodeParam["nREG_A2B_TESTMODE"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
				nNode.oProperties.nINTRegister.nREG_A2B_BECCTL = UInt16.Parse(ExportNodeParam["nREG_A2B_BECCTL"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
				nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT = UInt16.Parse(ExportNodeParam["nREG_A2B_ERRMGMT"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
				nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST = UInt16.Parse(ExportNodeParam["nREG_A2B_I2STEST"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
				nNode.oProperties.nINTRegister.nREG_A2B_GENERR = UInt16.Parse(ExportNodeParam["nREG_A2B_GENERR"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
				nNode.oProperties.nINTRegister.nREG_A2B_RAISE = UInt16.Parse(ExportNodeParam["nREG_A2B_RAISE"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
				nNode.oProperties.nCTLRegister.nREG_AD242X0_BMMCFG = UInt16.Parse(ExportNodeParam["nREG_AD242X0_BMMCFG"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);

				// Only the two listed part texts load PDMCTL2, PLLCTL, TXACTL, TXBCTL and CONTROL.
				// The PLLCTL value here replaces the link-discovery and PLL-lock bits built above.
				if ((part == "A2BM24252CCPZ-AS-R7") || (part == "A2BM24252ACCPZ-AS-R7"))
				{
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 = UInt16.Parse(ExportNodeParam["nREG_A2B_PDMCTL2"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
					nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = UInt16.Parse(ExportNodeParam["nREG_A2B_PLLCTL"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
					nNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL = UInt16.Parse(ExportNodeParam["nREG_A2B_TXACTL"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
					nNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL = UInt16.Parse(ExportNodeParam["nREG_A2B_TXBCTL"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
					nNode.oProperties.nCTLRegister.nREG_A2B_CONTROL = UInt16.Parse(ExportNodeParam["nREG_A2B_CONTROL"].Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);	
				}
				// Reached only when every key was found and every number parsed.
				return 1;

			}
			catch
			{
				// The same message is shown for any exception, whether from a missing key, a short
				// or null value or bad number text, and the method then also returns 1.
				SigmaMessageBox.Show("Can't find 242x Nodes.xml file!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			return 1;
		}
	}
}
