/*
 * Fills a fresh RALDAREN_A2B_NODE_PROPERTIES register image for this master node from the string
 * settings in NodeParams, all inside the override _updateNode. Numeric settings go straight into
 * registers through UInt16.Parse. Choice settings are matched by exact string compare and mostly
 * turn one bit on with OR or off with AND-NOT. Several registers are written from more than one
 * section: I2SCFG by the I2S options and by pins 3 to 6, PDMCTL by pins 5 and 6, and CLK1CFG and
 * CLK2CFG by pins 1 and 2 and by the clock dividers. The order of steps therefore decides the
 * final bits. The closing override block writes whole registers and, for some part numbers,
 * replaces PLLCTL and PDMCTL bits set earlier.
 */
using System;
using System.Linq;
using A2BConfigUtils.Model;
using A2B;
using A2B.NodeProperties;

namespace A2BConfigUtils
{
	/// <summary>
	/// Master-node subclass of A2bMaster whose only added behaviour is the register mapping in
	/// _updateNode. Node and NodeParams are not declared here, so they are inherited from the base
	/// class.
	/// </summary>
	public class AD242xMaster : A2bMaster
	{
		/// <summary>
		/// Passes the model straight to the A2bMaster constructor and sets up no state of its own.
		/// </summary>
		public AD242xMaster(Node model)
			: base(model)
		{
		}

		/// <summary>
		/// Constructs a A2B.NodeProperties.RALDAREN_A2B_NODE_PROPERTIES structure from the model
		/// </summary>
		protected override void _updateNode()
		{
			// Starts from a new properties object on each call. Any bit not touched below keeps
			// whatever the RALDAREN_A2B_NODE_PROPERTIES constructor gives it. The OR and AND-NOT
			// steps that follow build on that starting value rather than clearing whole registers
			// first.
			Node.oProperties = new RALDAREN_A2B_NODE_PROPERTIES();

			// The enum name of the part, such as "RALDAREN_A2B_AD2428", is kept as a string only
			// to gate the per-part override writes at the end. Those comparisons are exact, so any
			// other enum name skips those writes.
			string partModel = Node.ePartNum.ToString();

			//NodeParams is the dictionary mapping strings to parameter values

			//CORE REGISTER INITIALIZATION CODE
			Node.oProperties.nIDRegister.nREG_A2B_VENDOR = UInt16.Parse(NodeParams["Vendor"]);
			// These identity values are parsed with UInt16.Parse, which accepts only decimal
			// digits (with optional sign and surrounding white space) in the range 0 to 65535. A
			// hex string or a value above 65535 throws, which stops the update part way and leaves
			// oProperties only partly filled.
			Node.oProperties.nIDRegister.nREG_A2B_VERSION = UInt16.Parse(NodeParams["Version"]);
			Node.oProperties.nIDRegister.nREG_A2B_PRODUCT = UInt16.Parse(NodeParams["Product"]);
			Node.oProperties.nIDRegister.nREG_A2B_CAPABILITY = UInt16.Parse(NodeParams["Capability"]);
			// The raw setting string goes through AD2410.function_ReverseEnableDisable before
			// Convert.ToBoolean, so the flag follows that helper's mapping and not the text
			// itself.
			Node.oCustomNodeID.bEnableNodeId = Convert.ToBoolean(AD2410.function_ReverseEnableDisable(NodeParams["Custom_Node_Id_Authentication"]));
			// Byte.Parse limits the memory device address to 0 to 255 in decimal; a larger or
			// non-numeric value throws.
			Node.oCustomNodeID.nMemDevAddr = Byte.Parse(NodeParams["Device_Addr"]);
			// Encoding.ASCII yields one byte per character and turns any non-ASCII character into
			// '?'. The length stored on the next line therefore equals the string's character
			// count.
			Node.oCustomNodeID.NodeId = System.Text.Encoding.ASCII.GetBytes(NodeParams["Node_Id"]);
			Node.oCustomNodeID.nNodeIdLen = Node.oCustomNodeID.NodeId.Length;
			// Width and address are parsed whatever Read_Frm says, so they are stored even when
			// the ID is read from GPIO rather than from memory.
			Node.oCustomNodeID.nMemDevAddrWidth = Int32.Parse(NodeParams["Read_Mem_Addr_Width"]);
			Node.oCustomNodeID.nMemAddr = UInt32.Parse(NodeParams["Read_Mem_Addr"]);

			// Read_Frm is tested twice against exact strings. At most one of bReadFromMem and
			// bReadFromGpio becomes true. Any other value, including a different letter case,
			// leaves both false.
			if (NodeParams["Read_Frm"] == "A2B_READ_FROM_MEM")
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

			// Copies GPIO0_Value through GPIO7_Value into aGpioVal[0] through aGpioVal[7] in
			// order. The array is not allocated here, so it must already hold at least eight
			// entries or the loop throws IndexOutOfRangeException. Each helper result must also
			// fit in a byte for Convert.ToByte.
			for (int i = 0; i < 8; i++)
			{
				Node.oCustomNodeID.aGpioVal[i] = Convert.ToByte(AD2410.function_ReverseHighLow(NodeParams["GPIO" + i + "_Value"]));
			}

			//I2SGCFG CODE
			if (NodeParams["TDM_mode"] == "TDM2")
			{
				//Bits 0-2 are: TDM Type = 2
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG | 0x0000);
			}
			else if (NodeParams["TDM_mode"] == "TDM4")
			{
				//Bits 0-2 are: TDM Type = 4
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG | 0x0001);
			}
			else if (NodeParams["TDM_mode"] == "TDM8")
			{
				//Bits 0-2 are: TDM Type = 8
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG | 0x0002);
			}
			else if (NodeParams["TDM_mode"] == "TDM12")
			{
				//Bits 0-2 are: TDM Type = 12
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG | 0x0003);
			}
			else if (NodeParams["TDM_mode"] == "TDM16")
			{
				//Bits 0-2 are: TDM Type = 16
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG | 0x0004);
			}
			else if (NodeParams["TDM_mode"] == "TDM20")
			{
				//Bits 0-2 are: TDM Type = 20
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG | 0x0005);
			}
			else if (NodeParams["TDM_mode"] == "TDM24")
			{
				//Bits 0-2 are: TDM Type = 24
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG | 0x0006);
			}
			else
			{
				//Bits 0-2 are: TDM Type = 32
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG | 0x0007);
			}

			// The TDM_mode chain above puts a 3-bit code in bits 0-2 by OR: TDM2 adds 0, TDM4 adds
			// 1, TDM8 adds 2, and so on up to TDM24, which adds 6. Any unmatched string, not only
			// "TDM32", adds 7. Because OR only sets bits, TDM2 relies on bits 0-2 already being
			// clear. Bit 4 here likewise is only ever set: the 32-bit branch ORs 0 and leaves the
			// bit as it was.
			if (NodeParams["TDM_channel_size"] == "16-bit")
			{
				//Bit 4 is: TDM Channel Size = 16-bit
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG | 0x0010);
			}
			else
			{
				//Bit 4 is: TDM Channel Size = 32-bit
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG | 0x0000);
			}

			// From here on, each option either ORs its bit in or clears it with AND-NOT. The mask
			// unchecked((ushort)~0x0020) is 0xFFDF. Applying ~ to the int constant gives a
			// negative number, so the unchecked cast is needed to compile, and ANDing with the
			// result clears only bit 5. Any string other than "Pulse" sets bit 5.
			if (NodeParams["Sync_Mode"] == "Pulse")
			{
				//Bit 5 is: Sync Mode = "pulse"
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & unchecked((ushort)~0x0020));
			}
			else
			{
				//Bit 5 is: Sync Mode = "Active High"
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG | 0x0020);
			}

			// Bit 7 of I2SGCFG is cleared only for the exact text "Rising Edge"; any other text,
			// not just "Falling Edge", sets it.
			if (NodeParams["Sync_polarity"] == "Rising Edge")
			{
				//Bit 7 is: Sync Polarity = "Rising Edge"
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & unchecked((ushort)~0x0080));
			}
			else
			{
				//Bit 7 is: Sync Polarity = "Falling Edge"
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG | 0x0080);
			}
			// Option values use different spellings per key ("Enabled", "ENABLE", "DISABLED",
			// "Report"), and every compare is case-sensitive. A value with the wrong spelling
			// silently takes the else branch instead of raising an error.
			if (NodeParams["Early_frame_sync_status"] == "Enabled")
			{
				//Bit 6 is: Early frame sync = enabled
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG | 0x0040);
			}
			else
			{
				//Bit 6 is: Early frame sync = disabled
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & unchecked((ushort)~0x0040));
			}

			// Bit 3 of I2SGCFG. As with the other flags in this register, a mismatched string
			// clears the bit rather than failing.
			if (NodeParams["Serial_Rx_on_DTx1"] == "Enabled")
			{
				//Bit 3 is: Serial Rx on DTx1 = enabled
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG | 0x0008);
			}
			else
			{
				//Bit 3 is: Serial Rx on DTx1 = disabled
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & unchecked((ushort)~0x0008));
			}

			// This group sets I2SCFG bits 2, 3, 6 and 7, while bits 0, 1, 4 and 5 of the same
			// register are set later by the pin 3 to 6 multiplexing. The two groups therefore
			// never change each other's bits.
			if (NodeParams["Transmit_Bit_clock_polarity"] == "Rising Edge")
			{
				//Set bit 3 of I2S Configuration to 0 to enable Tx polarity
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & unchecked((ushort)~0x0008));
			}
			else
			{
				//Set bit 3 of I2S Configuration to 1 to enable Tx polarity
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG | 0x0008);
			}

			// Rx clock polarity sits in bit 7, four places above the Tx polarity bit 3. The
			// interleave flags below follow the same Tx/Rx pairing in bits 2 and 6.
			if (NodeParams["Receive_Bit_clock_polarity"] == "Rising Edge")
			{
				//Set bit 7 to 0 for Rx polarity = Rising
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & unchecked((ushort)~0x0080));
			}
			else
			{
				//Set bit 7 to 1 for Rx polarity = Falling
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG | 0x0080);
			}

			// Tx interleave is bit 2 (0x0004). It is set for "Enabled" and cleared for any other
			// string.
			if (NodeParams["TX_interleave_slots"] == "Enabled")
			{
				//Set bit 2 to 1 for tx interleave slots enable
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG | 0x0004);
			}
			else
			{
				//Set bit 2 to 0 for tx interleave slots disable
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & unchecked((ushort)~0x0004));
			}

			if (NodeParams["RX_interleave_slots"] == "Enabled")
			{
				//Set bit 6 to 1 for rx interleave slots enable
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG | 0x0040);
			}
			else
			{
				//Set bit 6 to 0 for rx interleave slots disable
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & unchecked((ushort)~0x0040));
			}

			//TDMCTL CODE
			Node.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET | (ushort.Parse(NodeParams["Transmit_data_offset_in_TDM"]) & 0x003f));
			// Both offsets are parsed as decimal and masked to their low 6 bits before the OR, so
			// only 0 to 63 survive intact; for example, 70 gives 70 & 0x3F = 6. The mask also
			// guarantees the offset cannot reach bits 6 and 7 of I2STXOFFSET, which the tri-state
			// flags below use.
			Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET | (ushort.Parse(NodeParams["Receive_data_offset_in_TDM"]) & 0x003f));

			// Bit 7 (0x0080) of I2STXOFFSET is the tri-state-before-driving flag.
			if (NodeParams["TxPin_TriState_before_driving_TDM_slots"] == "Enabled")
			{
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET | 0x0080);
			}
			else
			{
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & unchecked((ushort)~0x0080));
			}

			// Bit 6 (0x0040) is the tri-state-after flag. Together with the 6-bit offset, it fills
			// the low byte of I2STXOFFSET.
			if (NodeParams["TxPin_TriState_after_driving_TDM_slots"] == "Enabled")
			{
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET | 0x0040);
			}
			else
			{
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET & unchecked((ushort)~0x0040));
			}

			//I2SRRCTL CODE
			if (NodeParams["LSB"] == "DISABLED")
			{
				//Set bit 0 to 0 for LSB disable
				Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & unchecked((ushort)~0x0001));
			}
			else
			{
				//Set bit 0 to 1 for LSB enable
				Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL | 0x0001);
			}

			// The I2SRRCTL group tests against "DISABLED", so its sense is the reverse of the I2S
			// options: only that exact text clears the bit, and any other value, including an
			// unexpected one, sets it.
			if (NodeParams["Extra_Channel"] == "DISABLED")
			{
				//Set bit 6 to 0 for extra channel disable
				Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & unchecked((ushort)~0x0040));
			}
			else
			{
				//Set bit 6 to 1 for extra channel enable
				Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL | 0x0040);
			}

			// Bit 1 of I2SRRCTL. This group uses bits 0, 1, 4, 5 and 6 and never touches bits 2, 3
			// and 7.
			if (NodeParams["Extra_Bit"] == "DISABLED")
			{
				//Set bit 1 to 0 for extra bit disable
				Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & unchecked((ushort)~0x0002));
			}
			else
			{
				//Set bit 1 to 1 for extra bit enable
				Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL | 0x0002);
			}

			// Bit 4 (0x0010) follows the same rule: it is set for anything but "DISABLED".
			if (NodeParams["Strobe_in_IO1"] == "DISABLED")
			{
				//Set bit 4 to 0 for Strobe in Io1 disable
				Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & unchecked((ushort)~0x0010));
			}
			else
			{
				//Set bit 4 to 1 for strobe in Io1 enable
				Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL | 0x0010);
			}

			// Bit 5 (0x0020) completes the group. Each option owns a distinct bit, so these five
			// if/else blocks could run in any order with the same result.
			if (NodeParams["Strobe_Direction"] == "DISABLED")
			{
				//Set bit 5 to 0 for strobe direction take same disable
				Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL & unchecked((ushort)~0x0020));
			}
			else
			{
				//Set bit 5 to 1 for strobe direction transmitter enable
				Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL | 0x0020);
			}

			//CTL CODE
			Node.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = UInt16.Parse(NodeParams["Response_cycles"]);
			// Response cycles and slot format are whole-register writes from decimal strings,
			// unlike the bit-by-bit registers around them, so they replace any prior value.
			Node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = UInt16.Parse(NodeParams["Slot_Fmt"]);

			//PLLCTL CODE
			if (NodeParams["PLL_time_base"] == "SYNC")
			{
				//Bit 2 is PLL Time Base = Sync
				Node.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & unchecked((ushort)~0x0004));
			}
			else
			{
				//Bit 2 is PLL Time Base = Internal
				Node.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL | 0x0004);
			}

			// PLLCTL bits 0-1 hold a 2-bit rate code set by OR: "12.288 MHz" adds 0, "24.576 MHz"
			// adds 1, and any other string adds 2. Bit 2 was set just above for any time base
			// other than "SYNC". For AD2428 and AD2429 parts, the whole PLLCTL is replaced at the
			// end from PLLCTL_Register, so these bits only survive for other parts.
			if (NodeParams["BCLK_Rate"] == "12.288 MHz")
			{
				//Bit 0 - 1 is BCLK_Rate = 12.288 MHz
				Node.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL | 0x0000);
			}
			else if (NodeParams["BCLK_Rate"] == "24.576 MHz")
			{
				//Bit 0 - 1 is BCLK_Rate = 24.576 MHz
				Node.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL | 0x0001);
			}
			else
			{
				//Bit 0 - 1 is BCLK_Rate = 49.152 MHz
				Node.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL | 0x0002);
			}

			// Both slot counts are whole-register writes; the parse accepts any decimal from 0 to
			// 65535.
			Node.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = UInt16.Parse(NodeParams["Pass_Up_Slots"]);
			Node.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = UInt16.Parse(NodeParams["Pass_Down_Slots"]);

			//I2CCFG CODE

			if (NodeParams["Early_acknowledge_for_I2C"] == "Enabled")
			{
				// Bit 1 (0x0002) is the only I2CCFG bit this method changes.
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG | 0x0002);
			}
			else
			{
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG & unchecked((ushort)~0x0002));
			}

			//DATCTL CODE

			Node.oProperties.nCTLRegister.nREG_A2B_DATCTL = UInt16.Parse(NodeParams["Data_control"]);

			//PINTEN, PINTINV CODE
			if (NodeParams["GPIO_1_Pin_multiplexing"] == "DISABLE")
			{
				//disable GPIO on pin 1
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & unchecked((ushort)~0x0002));
				// Each pin n uses the mask 1 << n in GPIOIEN, GPIOOEN, PINTEN, PINTINV and
				// GPIODAT, so pin 1 uses 0x0002. DISABLE clears both input and output enable.
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & unchecked((ushort)~0x0002));
				// Clearing bit 7 of CLK1CFG takes the pin off clock output. Only the default
				// branch below sets that bit.
				Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & unchecked((ushort)~0x0080));
			}
			else if (NodeParams["GPIO_1_Pin_multiplexing"] == "INPUT")
			{
				// Both INPUT sub-branches enable input and disable output and clock. They differ
				// only in PINTEN bit 1, which is set for the exact text "Interrupt Enable" and
				// cleared otherwise.
				if (NodeParams["GPIO_1_Pin_Interrupt"] == "Interrupt Enable")
				{
					Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN | 0x0002);
					Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & unchecked((ushort)~0x0002));
					Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & unchecked((ushort)~0x0080));

					//Pint en for gpio 1 enable
					Node.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTEN | 0x0002);
				}
				else
				{
					Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN | 0x0002);
					Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & unchecked((ushort)~0x0002));
					Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & unchecked((ushort)~0x0080));

					//Pint en for gpio 1 disable
					Node.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTEN & unchecked((ushort)~0x0002));
				}

				// PINTINV bit 1 is cleared for "Rising Edge" and set for any other text. It is
				// written only when the pin is an input, so other modes leave it at its starting
				// value.
				if (NodeParams["GPIO_1_Pin_Polarity"] == "Rising Edge")
				{
					//Pint inv for GPIO 1 to 0 for polarity
					Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV & unchecked((ushort)~0x0002));
				}
				else
				{
					//Pint inv for GPIO 1 to 1 for polarity
					Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV | 0x0002);
				}
			}
			else if (NodeParams["GPIO_1_Pin_multiplexing"] == "OUTPUT")
			{
				// As an output, the pin drives GPIODAT bit 1. Input enable and the CLK1CFG clock
				// bit are cleared here so the pin is set only for output.
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & unchecked((ushort)~0x0002));
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN | 0x0002);
				Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & unchecked((ushort)~0x0080));

				// GPIODAT bit 1 is set only for the exact text "High"; anything else drives it
				// low.
				if (NodeParams["GPIO_1_Pin_Value"] == "High")
				{
					Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT | 0x0002);
				}
				else
				{
					Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT & unchecked((ushort)~0x0002));
				}
			}
			else //Clock
			{
				//default behavior: Disable all the pinmux config and make the pin a clock (CLK1CFG)
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & unchecked((ushort)~0x0002));
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & unchecked((ushort)~0x0002));
				// Any unmatched multiplexing string, not only a clock choice, reaches this branch.
				// Bit 7 set here is not cleared by the divider and invert steps that later add
				// bits to CLK1CFG.
				Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG | 0x0080);
			}

			//GPIO 2
			if (NodeParams["GPIO_2_Pin_multiplexing"] == "DISABLE")
			{
				//disable GPIO on pin 2
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & unchecked((ushort)~0x0004));
				// Pin 2 follows the pin 1 pattern with mask 0x0004, and its clock select is bit 7
				// of CLK2CFG.
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & unchecked((ushort)~0x0004));
				Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & unchecked((ushort)~0x0080));
			}
			else if (NodeParams["GPIO_2_Pin_multiplexing"] == "INPUT")
			{
				if (NodeParams["GPIO_2_Pin_Interrupt"] == "Interrupt Enable")
				{
					Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN | 0x0004);
					Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & unchecked((ushort)~0x0004));
					Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & unchecked((ushort)~0x0080));

					//Pint en for gpio 2 enable
					Node.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTEN | 0x0004);
				}
				else
				{
					Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN | 0x0004);
					Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & unchecked((ushort)~0x0004));
					Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & unchecked((ushort)~0x0080));

					Node.oProperties.nPINIORegister.nREG_A2B_CLKCFG = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_CLKCFG & unchecked((ushort)~0x0004));
				}

				// PINTINV bit 2 is cleared for "Rising Edge" and set otherwise, again only in
				// input mode.
				if (NodeParams["GPIO_2_Pin_Polarity"] == "Rising Edge")
				{
					//Pint inv for GPIO 2 to 0 for polarity
					Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV & unchecked((ushort)~0x0004));
				}
				else
				{
					//Pint inv for GPIO 2 to 1 for polarity
					Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV | 0x0004);
				}

			}
			else if (NodeParams["GPIO_2_Pin_multiplexing"] == "OUTPUT")
			{
				// In output mode this branch sets output enable and clears the CLK2CFG clock bit.
				// GPIOIEN bit 2 keeps whatever the earlier state left in it.
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN | 0x0004);
				Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & unchecked((ushort)~0x0080));

				if (NodeParams["GPIO_2_Pin_Value"] == "High")
				{
					Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT | 0x0004);
				}
				else
				{
					Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT & unchecked((ushort)~0x0004));
				}
			}
			else //Clock
			{
				//default behavior: make the pin a clock (CLK2CFG)
				Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG | 0x0080);
			}

			//GPIO 3
			if (NodeParams["GPIO_3_Pin_multiplexing"] == "DISABLE")
			{
				//Disable GPIO and I2S on pin 3
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & unchecked((ushort)~0x0008));
				// Pin 3 shares I2SCFG bit 0 (0x0001). The DISABLE, INPUT and OUTPUT branches clear
				// that bit, and only the final default branch sets it, so the bit is set only when
				// the pin is given no GPIO mode.
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & unchecked((ushort)~0x0008));
				//I2S device disable
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & unchecked((ushort)~0x0001));
			}
			else if (NodeParams["GPIO_3_Pin_multiplexing"] == "INPUT")
			{
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN | 0x0008);
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & unchecked((ushort)~0x0008));
				//I2S device should be disabled
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & unchecked((ushort)~0x0001));

				// For pins 3 to 7, the input and output enables are written once, before the
				// interrupt test, instead of in each sub-branch as for pins 1 and 2. The resulting
				// bits are the same.
				if (NodeParams["GPIO_3_Pin_Interrupt"] == "Interrupt Enable")
				{
					//pint en for gpio 3 enable
					Node.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTEN | 0x0008);
				}
				else
				{
					//Pint en for gpio 3 disable
					Node.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTEN & unchecked((ushort)~0x0008));
				}

				if (NodeParams["GPIO_3_Pin_Polarity"] == "Rising Edge")
				{
					//Pint inv for GPIO 3 to 0 for polarity
					Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV & unchecked((ushort)~0x0008));
				}
				else
				{
					//Pint inv for GPIO 3 to 1 for polarity
					Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV | 0x0008);
				}
			}
			else if (NodeParams["GPIO_3_Pin_multiplexing"] == "OUTPUT")
			{
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN | 0x0008);
				//I2S device should be disabled
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & unchecked((ushort)~0x0001));

				// For pin 3, the output level is GPIODAT bit 3 (0x0008).
				if (NodeParams["GPIO_3_Pin_Value"] == "High")
				{
					Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT | 0x0008);
				}
				else
				{
					Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT & unchecked((ushort)~0x0008));
				}
			}
			else //I2S
			{
				//I2S device
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG | 0x0001);
			}

			//GPIO 4
			if (NodeParams["GPIO_4_Pin_multiplexing"] == "DISABLE")
			{
				//Disable GPIO and I2S on pin 4
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & unchecked((ushort)~0x0010));
				// Pin 4 mirrors pin 3, using GPIO mask 0x0010 and I2SCFG bit 1 (0x0002) as its
				// shared serial-data function.
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & unchecked((ushort)~0x0010));
				//I2S device disable
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & unchecked((ushort)~0x0002));
			}
			else if (NodeParams["GPIO_4_Pin_multiplexing"] == "INPUT")
			{
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN | 0x0010);
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & unchecked((ushort)~0x0010));
				//I2S device should be disabled
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & unchecked((ushort)~0x0002));

				if (NodeParams["GPIO_4_Pin_Interrupt"] == "Interrupt Enable")
				{
					//pint en for gpio 4 enable
					Node.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTEN | 0x0010);
				}
				else
				{
					//Pint en for gpio 4 disable
					Node.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTEN & unchecked((ushort)~0x0010));
				}

				if (NodeParams["GPIO_4_Pin_Polarity"] == "Rising Edge")
				{
					//Pint inv for GPIO 4 to 0 for polarity
					Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV & unchecked((ushort)~0x0010));
				}
				else
				{
					//Pint inv for GPIO 4 to 1 for polarity
					Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV | 0x0010);
				}
			}
			else if (NodeParams["GPIO_4_Pin_multiplexing"] == "OUTPUT")
			{
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN | 0x0010);
				//I2S device should be disabled
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & unchecked((ushort)~0x0002));

				if (NodeParams["GPIO_4_Pin_Value"] == "High")
				{
					Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT | 0x0010);
				}
				else
				{
					Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT & unchecked((ushort)~0x0010));
				}
			}
			else //Serial Data Output
			{
				//Serial device
				//I2S device
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG | 0x0002);
			}

			//GPIO 5
			if (NodeParams["GPIO_5_Pin_multiplexing"] == "DISABLE")
			{
				// Pin 5 has five branches: DISABLE, INPUT and OUTPUT use GPIO mask 0x0020, "DRX0"
				// uses I2SCFG bit 4 (0x0010), and the default branch sets PDMCTL bit 0. Every
				// branch except the default clears PDMCTL bit 0, so that bit is set only there.
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & unchecked((ushort)~0x0020));
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & unchecked((ushort)~0x0020));
				//I2S device disable
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & unchecked((ushort)~0x0010));
				//PDM device disable
				Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & unchecked((ushort)~0x0001));
			}
			else if (NodeParams["GPIO_5_Pin_multiplexing"] == "INPUT")
			{
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN | 0x0020);
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & unchecked((ushort)~0x0020));
				//I2S device should be disabled
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & unchecked((ushort)~0x0010));
				// PDMCTL is written whole at the end for AD2425, AD2428 and AD2429 parts, which
				// replaces the bits chosen here for pins 5 and 6.
				Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & unchecked((ushort)~0x0001));

				if (NodeParams["GPIO_5_Pin_Interrupt"] == "Interrupt Enable")
				{
					//pint en for gpio 5 enable
					Node.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTEN | 0x0020);
				}
				else
				{
					//Pint en for gpio 5 disable
					Node.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTEN & unchecked((ushort)~0x0020));
				}

				if (NodeParams["GPIO_5_Pin_Polarity"] == "Rising Edge")
				{
					//Pint inv for GPIO 5 to 0 for polarity
					Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV & unchecked((ushort)~0x0020));
				}
				else
				{
					//Pint inv for GPIO 5 to 1 for polarity
					Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV | 0x0020);
				}
			}
			else if (NodeParams["GPIO_5_Pin_multiplexing"] == "OUTPUT")
			{
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN | 0x0020);
				//I2S device should be disabled
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & unchecked((ushort)~0x0010));
				//PDM device disable
				Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & unchecked((ushort)~0x0001));
				if (NodeParams["GPIO_5_Pin_Value"] == "High")
				{
					Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT | 0x0020);
				}
				else
				{
					Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT & unchecked((ushort)~0x0020));
				}
			}
			else if (NodeParams["GPIO_5_Pin_multiplexing"] == "DRX0")
			{
				// DRX0 sets I2SCFG bit 4 but does not touch GPIOIEN or GPIOOEN, so those keep
				// their values from earlier steps.
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG | 0x0010);
				//PDM device disable
				Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & unchecked((ushort)~0x0001));
			}
			else //PDM BCLK OUT
			{
				//PDM device
				Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL | 0x0001);
			}

			//GPIO 6
			if (NodeParams["GPIO_6_Pin_multiplexing"] == "DISABLE")
			{
				//GPIO disable on pin 6
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & unchecked((ushort)~0x0040));
				// Pin 6 mirrors pin 5, using GPIO mask 0x0040, "DRX1" in I2SCFG bit 5 (0x0020),
				// and PDMCTL bit 2 (0x0004) for the default branch.
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & unchecked((ushort)~0x0040));
				//I2S device disable
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & unchecked((ushort)~0x0020));
				//PDM device disable
				Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & unchecked((ushort)~0x0004));
			}
			else if (NodeParams["GPIO_6_Pin_multiplexing"] == "INPUT")
			{
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN | 0x0040);
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & unchecked((ushort)~0x0040));
				//I2S device should be disabled
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & unchecked((ushort)~0x0020));
				Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & unchecked((ushort)~0x0004));

				if (NodeParams["GPIO_6_Pin_Interrupt"] == "Interrupt Enable")
				{
					//pint en for gpio 6 enable
					Node.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTEN | 0x0040);
				}
				else
				{
					//Pint en for gpio 6 disable
					Node.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTEN & unchecked((ushort)~0x0040));
				}

				if (NodeParams["GPIO_6_Pin_Polarity"] == "Rising Edge")
				{
					//Pint inv for GPIO 6 to 0 for polarity
					Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV & unchecked((ushort)~0x0040));
				}
				else
				{
					//Pint inv for GPIO 6 to 1 for polarity
					Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV | 0x0040);
				}
			}
			else if (NodeParams["GPIO_6_Pin_multiplexing"] == "OUTPUT")
			{
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN | 0x0040);
				//I2S device should be disabled
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & unchecked((ushort)~0x0020));
				Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & unchecked((ushort)~0x0004));

				if (NodeParams["GPIO_6_Pin_Value"] == "High")
				{
					Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT | 0x0040);
				}
				else
				{
					Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT & unchecked((ushort)~0x0040));
				}
			}
			else if (NodeParams["GPIO_6_Pin_multiplexing"] == "DRX1")
			{
				Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG | 0x0020);
				//PDM device disable
				Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & unchecked((ushort)~0x0004));
			}
			else //PDM CLKIN
			{
				//PDM device
				Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = (ushort)(Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL | 0x0004);
			}

			//GPIO 7

			if (NodeParams["GPIO_7_Pin_multiplexing"] == "DISABLE")
			{
				// Pin 7 has no shared function, so any string other than "DISABLE" or "INPUT"
				// falls to the output branch.
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN & unchecked((ushort)~0x0080));
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & unchecked((ushort)~0x0080));
			}
			else if (NodeParams["GPIO_7_Pin_multiplexing"] == "INPUT")
			{
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOIEN | 0x0080);
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN & unchecked((ushort)~0x0080));

				if (NodeParams["GPIO_7_Pin_Interrupt"] == "Interrupt Enable")
				{
					//pint en for gpio 7 enable
					Node.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTEN | 0x0080);
				}
				else
				{
					//Pint en for gpio 7 disable
					Node.oProperties.nPINIORegister.nREG_A2B_PINTEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTEN & unchecked((ushort)~0x0080));
				}

				// PINTINV bit 7 (0x0080) is the highest pin bit. Pins 1 to 7 thus use bits 1 to 7,
				// and bit 0 of these GPIO registers is never written by this method.
				if (NodeParams["GPIO_7_Pin_Polarity"] == "Rising Edge")
				{
					//Pint inv for GPIO 7 (IRQ) to 0 for polarity
					Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV & unchecked((ushort)~0x0080));
				}
				else
				{
					//Pint inv for GPIO 7 (IRQ) to 1 for polarity
					Node.oProperties.nPINIORegister.nREG_A2B_PINTINV = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINTINV | 0x0080);
				}
			}
			else // "OUTPUT"
			{
				// The output branch only sets output enable and level; GPIOIEN bit 7 keeps its
				// earlier value.
				Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIOOEN | 0x0080);

				if (NodeParams["GPIO_7_Pin_Value"] == "High")
				{
					Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT | 0x0080);
				}
				else
				{
					Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_GPIODAT & unchecked((ushort)~0x0080));
				}
			}

			//PINCFG CODE

			//Drive Strength
			if (NodeParams["Digital_Pin_Drive_Strength"] == "High")
			{
				//Bit 0 for Pin Drive Strength
				Node.oProperties.nPINIORegister.nREG_A2B_PINCFG = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINCFG | 0x0001);
			}
			else
			{
				//Bit 0 for Pin Drive Strength
				Node.oProperties.nPINIORegister.nREG_A2B_PINCFG = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINCFG & unchecked((ushort)~0x0001));
			}

			//IRQ EDGE PIN CODE
			if (NodeParams["IRQ_Edge"] == "ENABLE")
			{
				//Bit 4 for IRQ EDGE
				Node.oProperties.nPINIORegister.nREG_A2B_PINCFG = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINCFG | 0x0010);
			}
			else
			{
				//Bit 4 for IRQ EDGE
				Node.oProperties.nPINIORegister.nREG_A2B_PINCFG = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINCFG & unchecked((ushort)~0x0010));
			}

			//IRQ Tristate PIN CODE
			if (NodeParams["IRQ_Tristate"] == "ENABLE")
			{
				//Bit 5 for IRQ tristate
				Node.oProperties.nPINIORegister.nREG_A2B_PINCFG = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINCFG | 0x0020);
			}
			else
			{
				//Bit 5 for IRQ tristate
				Node.oProperties.nPINIORegister.nREG_A2B_PINCFG = (ushort)(Node.oProperties.nPINIORegister.nREG_A2B_PINCFG & unchecked((ushort)~0x0020));
			}

			//INTMSK0
			if (NodeParams["Header_count_error"] == "Report")
			{
				//Bit 0 Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 | 0x0001);
			}
			else
			{
				//Bit 0 don't Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 & unchecked((ushort)~0x0001));
			}

			// INTMSK0 takes one flag per bit, covering bits 0 to 6. Only the exact text "Report"
			// sets a bit, and every other value clears it.
			if (NodeParams["Data_decoding_error"] == "Report")
			{
				//Bit 1 Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 | 0x0002);
			}
			else
			{
				//Bit 1 don't Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 & unchecked((ushort)~0x0002));
			}

			if (NodeParams["Data_CRC_error"] == "Report")
			{
				//Bit 2 Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 | 0x0004);
			}
			else
			{
				//Bit 2 don't Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 & unchecked((ushort)~0x0004));
			}

			if (NodeParams["Data_parity_error"] == "Report")
			{
				//Bit 3 Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 | 0x0008);
			}
			else
			{
				//Bit 3 don't Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 & unchecked((ushort)~0x0008));
			}

			if (NodeParams["Data_bus_power_error"] == "Report")
			{
				//Bit 4 Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 | 0x0010);
			}
			else
			{
				//Bit 4 don't Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 & unchecked((ushort)~0x0010));
			}

			if (NodeParams["Bit_error_count_overflow_error"] == "Report")
			{
				//Bit 5 Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 | 0x0020);
			}
			else
			{
				//Bit 5 don't Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 & unchecked((ushort)~0x0020));
			}

			// This is the last INTMSK0 flag, so bit 7 of INTMSK0 is never written here.
			if (NodeParams["SRF_miss_error"] == "Report")
			{
				//Bit 6 Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 | 0x0040);
			}
			else
			{
				//Bit 6 don't Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK0 & unchecked((ushort)~0x0040));
			}

			//INTMSK1
			if (NodeParams["GPIO_1_Interrupt"] == "Report")
			{
				//Bit 1 Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 | 0x0002);
			}
			else
			{
				//Bit 1 don't Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 & unchecked((ushort)~0x0002));
			}

			// INTMSK1 uses bits 1 to 7 for GPIO 1 to 7, the same 1 << n layout as the pin
			// registers, and bit 0 is left untouched.
			if (NodeParams["GPIO_2_Interrupt"] == "Report")
			{
				//Bit 2 Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 | 0x0004);
			}
			else
			{
				//Bit 2 don't Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 & unchecked((ushort)~0x0004));
			}

			if (NodeParams["GPIO_3_Interrupt"] == "Report")
			{
				//Bit 3 Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 | 0x0008);
			}
			else
			{
				//Bit 3 don't Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 & unchecked((ushort)~0x0008));
			}

			if (NodeParams["GPIO_4_Interrupt"] == "Report")
			{
				//Bit 4 Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 | 0x0010);
			}
			else
			{
				//Bit 4 don't Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 & unchecked((ushort)~0x0010));
			}

			if (NodeParams["GPIO_5_Interrupt"] == "Report")
			{
				//Bit 5 Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 | 0x0020);
			}
			else
			{
				//Bit 5 don't Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 & unchecked((ushort)~0x0020));
			}

			if (NodeParams["GPIO_6_Interrupt"] == "Report")
			{
				//Bit 6 Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 | 0x0040);
			}
			else
			{
				//Bit 6 don't Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 & unchecked((ushort)~0x0040));
			}

			if (NodeParams["GPIO_7_Interrupt"] == "Report")
			{
				//Bit 7 Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 | 0x0080);
			}
			else
			{
				//Bit 7 don't Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK1 & unchecked((ushort)~0x0080));
			}

			//INTMSK2
			if (NodeParams["I2C_failure_error"] == "Report")
			{
				//Bit 1 Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 | 0x0002);
			}
			else
			{
				//Bit 1 don't Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 & unchecked((ushort)~0x0002));
			}

			// In INTMSK2, the I2C failure flag (bit 1) is written before discovery completion (bit
			// 0). The order does not matter because each step changes only its own bit. Bits 4 and
			// above are left as they were.
			if (NodeParams["Discovery_completion"] == "Report")
			{
				//Bit 0 Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 | 0x0001);
			}
			else
			{
				//Bit 0 don't Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 & unchecked((ushort)~0x0001));
			}

			if (NodeParams["Interrupt_frame_error"] == "Report")
			{
				//Bit 2 Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 | 0x0004);
			}
			else
			{
				//Bit 2 don't Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 & unchecked((ushort)~0x0004));
			}

			if (NodeParams["Slave_Interrupt_Request"] == "Report")
			{
				//Bit 3 Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 | 0x0008);
			}
			else
			{
				//Bit 3 don't Report
				Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 = (ushort)(Node.oProperties.nINTRegister.nREG_A2B_INTMSK2 & unchecked((ushort)~0x0008));
			}
			//GPIOD1MSK
			UInt32[] gpiod_en_mask = new UInt32[7];
			// Mask tables for the GPIOD section. The enable and invert tables map GPIOD n (n = 1
			// to 7) to bit n, stored at index n - 1.
			UInt32[] gpiod_inv_mask = new UInt32[7];
			// The flag table maps flag j to bit j. It needs eight entries because the inner loop
			// indexes jj from 0 to 7.
			UInt32[] gpiod_flag_mask = new UInt32[8];
			// Working copies of the seven GPIODnMSK registers. They are ushort values, so changes
			// made in the loop reach the registers only through the write-back after it.
			UInt16[] nGPIODMaskRegs = new UInt16[7];

			gpiod_en_mask[0] = 0x0002; //'0000 0010'
			gpiod_en_mask[1] = 0x0004; //'0000 0100'
			gpiod_en_mask[2] = 0x0008; //'0000 1000'
			gpiod_en_mask[3] = 0x0010; //'0001 0000'
			gpiod_en_mask[4] = 0x0020; //'0010 0000'
			gpiod_en_mask[5] = 0x0040; //'0100 0000'
			gpiod_en_mask[6] = 0x0080; //'1000 0000'

			// The invert table holds the same bit for each index as the enable table.
			gpiod_inv_mask[0] = 0x0002; //'0000 0010' inv mask                                              
			gpiod_inv_mask[1] = 0x0004; //'0000 0100' inv mask                          
			gpiod_inv_mask[2] = 0x0008; //'0000 1000' inv mask                              
			gpiod_inv_mask[3] = 0x0010; //'0001 0000' inv mask                              
			gpiod_inv_mask[4] = 0x0020; //'0010 0000' inv mask                              
			gpiod_inv_mask[5] = 0x0040; //'0100 0000' inv mask                              
			gpiod_inv_mask[6] = 0x0080; //'1000 0000' inv mask	

			gpiod_flag_mask[0] = 0x0001; //0000 0001                                   
			gpiod_flag_mask[1] = 0x0002; //0000 0010                                   
			gpiod_flag_mask[2] = 0x0004; //'0000 0100 '                                
			gpiod_flag_mask[3] = 0x0008; //'0000 1000 '                                
			gpiod_flag_mask[4] = 0x0010; //'0001 0000 '                                
			gpiod_flag_mask[5] = 0x0020; //'0010 0000 '                                
			gpiod_flag_mask[6] = 0x0040; //'0100 0000 '                                
			gpiod_flag_mask[7] = 0x0080; //'1000 0000 '       

			// Seeded from the current register values so bits 8 to 15 keep their value. The inner
			// loop rewrites every bit from 0 to 7.
			nGPIODMaskRegs[0] = Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK;
			nGPIODMaskRegs[1] = Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK;
			nGPIODMaskRegs[2] = Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK;
			nGPIODMaskRegs[3] = Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK;
			nGPIODMaskRegs[4] = Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK;
			nGPIODMaskRegs[5] = Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK;
			nGPIODMaskRegs[6] = Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK;

			// ii runs from 1 to 7 to match the key names "GPIOD_1" to "GPIOD_7", while array
			// indexes are ii - 1. For example, ii = 3 reads "GPIOD_3" and uses gpiod_en_mask[2] =
			// 0x0008.
			for (int ii = 1; ii < 8; ii++)
			{
				if (NodeParams["GPIOD_" + ii.ToString()] == "ENABLE")
				{
					Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN = (ushort)(Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN | gpiod_en_mask[ii - 1]);
				}
				else
				{
					// Applying ~ to a UInt32 mask gives a 32-bit value, such as 0xFFFFFFF7 for bit
					// 3. The AND promotes the register to uint, and the result always fits in 16
					// bits. The ushort cast therefore needs no unchecked, and only the target bit
					// is cleared.
					Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN = (ushort)(Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN & ~gpiod_en_mask[ii - 1]);
				}

				// The invert flag reads the key "GPIOD_n_Signal_Invert" and, like enable, accepts
				// only the exact text "ENABLE".
				if (NodeParams["GPIOD_" + ii.ToString() + "_Signal_Invert"] == "ENABLE")
				{
					Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV = (ushort)(Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV | gpiod_inv_mask[ii - 1]);
				}
				else
				{
					Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV = (ushort)(Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV & ~gpiod_inv_mask[ii - 1]);
				}

				// For each GPIOD n, flags 0 to 7 are read from the keys "GPIOn_Flag0" to
				// "GPIOn_Flag7". A flag set to "Map" sets bit j of that GPIODnMSK copy; any other
				// value clears it.
				for (int jj = 0; jj < 8; jj++)
				{
					if (NodeParams["GPIO" + ii + "_Flag" + jj] == "Map")
					{
						// For example, "GPIO3_Flag2" = "Map" ORs 0x0004 into nGPIODMaskRegs[2],
						// the GPIOD3MSK copy.
						nGPIODMaskRegs[ii - 1] = (ushort)(nGPIODMaskRegs[ii - 1] | gpiod_flag_mask[jj]);
					}
					else
					{
						nGPIODMaskRegs[ii - 1] = (ushort)(nGPIODMaskRegs[ii - 1] & ~gpiod_flag_mask[jj]);
					}
				}
			}
			// Write-back of the working copies. Without it the flag mapping above would be lost,
			// because the array elements are value copies.
			Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK = nGPIODMaskRegs[0];
			Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK = nGPIODMaskRegs[1];
			Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK = nGPIODMaskRegs[2];
			Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK = nGPIODMaskRegs[3];
			Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK = nGPIODMaskRegs[4];
			Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK = nGPIODMaskRegs[5];
			Node.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK = nGPIODMaskRegs[6];


			//CLKCFG1 CODE
			if (NodeParams["Pre_Div_Factor1"] == "32")
			{
				// CLK1CFG may already hold bit 7 from the pin 1 multiplexing. Bit 5 is set here
				// only for a pre-divider of exactly "32".
				Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG | 0x0020);
			}
			else
			{
				// Any other pre-divider value ORs 0, which leaves bit 5 as the earlier steps left
				// it.
				Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG | 0x0000);
			}

			// The post-divider is stored as N / 2 - 1 in the low bits, using integer division: 8
			// gives 3, 2 gives 0, and an odd 5 gives 1. The value is ORed in, so it adds to the
			// bits already present. Convert.ToUInt32 throws on non-numeric text.
			Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG | ((Convert.ToUInt32(NodeParams["Post_Div_Factor1"]) / 2) - 1));
			// Bit 6 (0x0040) is the clock-invert flag. It is set for "Enabled" and cleared for any
			// other text.
			if (NodeParams["Clk1_Invert"] == "Enabled")
			{
				Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG | 0x0040);
			}
			else
			{
				Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG & unchecked((ushort)~0x0040));
			}


			//CLKCFG2 CODE
			//Bit 5 set pre div factor 
			if (NodeParams["Pre_Div_Factor2"] == "32")
			{
				Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG | 0x0020);
			}
			else
			{
				// For CLK2CFG, any value other than "32" clears bit 5.
				Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & unchecked((ushort)~0x0020));
			}

			// Uses the same N / 2 - 1 encoding as clock 1; for example, Post_Div_Factor2 = "16"
			// gives 7.
			Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG | ((Convert.ToUInt32(NodeParams["Post_Div_Factor2"]) / 2) - 1));
			if (NodeParams["Clk2_Invert"] == "Enabled")
			{
				Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG | 0x0040);
			}
			else
			{
				Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = (ushort)(Node.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG & unchecked((ushort)~0x0040));
			}

			//Manual Override registers

			Node.oProperties.nCTLRegister.nREG_A2B_SWCTL = UInt16.Parse(NodeParams["SWCTL_Register"]);

			// AD2425, AD2428 and AD2429 take PDMCTL whole from PDMCTL_Register, so for these parts
			// the pin 5 and pin 6 PDM bits set above are overwritten. Other parts keep the bits
			// from the pin multiplexing.
			if (partModel == "RALDAREN_A2B_AD2425" || partModel == "RALDAREN_A2B_AD2428" || partModel == "RALDAREN_A2B_AD2429")
			{
				Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = UInt16.Parse(NodeParams["PDMCTL_Register"]);
			}

			// The override registers from here to the end are plain assignments from decimal
			// strings. Each throws on bad text, like the identity fields at the top.
			Node.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = UInt16.Parse(NodeParams["TESTMODE_Register"]);
			Node.oProperties.nINTRegister.nREG_A2B_BECCTL = UInt16.Parse(NodeParams["BECCTL_Register"]);

			Node.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT = UInt16.Parse(NodeParams["ERRMGMT_Register"]);
			Node.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST = UInt16.Parse(NodeParams["I2STEST_Register"]);
			Node.oProperties.nINTRegister.nREG_A2B_GENERR = UInt16.Parse(NodeParams["GENERR_Register"]);
			Node.oProperties.nINTRegister.nREG_A2B_RAISE = UInt16.Parse(NodeParams["RAISE_Register"]);
			
			// BMMCFG is written for every part number.
			Node.oProperties.nCTLRegister.nREG_AD242X0_BMMCFG = UInt16.Parse(NodeParams["BMMCFG_Register"]);

			// Only AD2428 and AD2429 get these five registers. For them, PLLCTL is replaced here,
			// which discards the time-base and BCLK-rate bits chosen earlier. This block must
			// therefore stay after the PLLCTL section for the override to take effect.
			if (partModel == "RALDAREN_A2B_AD2428" || partModel == "RALDAREN_A2B_AD2429")
			{
				Node.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 = UInt16.Parse(NodeParams["PDMCTL2_Register"]);
				Node.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = UInt16.Parse(NodeParams["PLLCTL_Register"]);
				Node.oProperties.nTUNINGRegister.nREG_A2B_TXACTL = UInt16.Parse(NodeParams["TXACTL_Register"]);
				Node.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL = UInt16.Parse(NodeParams["TXBCTL_Register"]);
				Node.oProperties.nCTLRegister.nREG_A2B_CONTROL = UInt16.Parse(NodeParams["CONTROL_Register"]);
			}
		}
	}
}
