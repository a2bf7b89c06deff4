/*
 * Holds nine byte masks, one per signal, and turns them into register values by forcing one fixed
 * bit per signal. A mask counts as selected only when it equals exactly 1. The I2S, PDM, clock-out
 * and PDM2 methods each take one register's current value and return it with their bits set or
 * cleared, keeping the other bits. The GPIO method only ever clears bits. After clearAllMasks,
 * every setting method clears its bits and the GPIO method returns its input unchanged.
 */
using System;

namespace A2B.NodeProperties;

[Serializable]
public class GPIOMuxInfo
{
	private byte _Rx0Mask;

	private byte _Rx1Mask;

	private byte _Tx0Mask;

	private byte _Tx1Mask;

	private byte _PDM0Mask;

	private byte _PDM1Mask;

	private byte _ClkOut1Mask;

	private byte _ClkOut2Mask;

	private byte _PDMAltClkMask;

	public byte Rx0Mask
	{
		get
		{
			return _Rx0Mask;
		}
		set
		{
			_Rx0Mask = value;
		}
	}

	public byte Rx1Mask
	{
		get
		{
			return _Rx1Mask;
		}
		set
		{
			_Rx1Mask = value;
		}
	}

	public byte Tx0Mask
	{
		get
		{
			return _Tx0Mask;
		}
		set
		{
			_Tx0Mask = value;
		}
	}

	public byte Tx1Mask
	{
		get
		{
			return _Tx1Mask;
		}
		set
		{
			_Tx1Mask = value;
		}
	}

	public byte PDM0Mask
	{
		get
		{
			return _PDM0Mask;
		}
		set
		{
			_PDM0Mask = value;
		}
	}

	public byte PDM1Mask
	{
		get
		{
			return _PDM1Mask;
		}
		set
		{
			_PDM1Mask = value;
		}
	}

	public byte ClkOut1Mask
	{
		get
		{
			return _ClkOut1Mask;
		}
		set
		{
			_ClkOut1Mask = value;
		}
	}

	public byte ClkOut2Mask
	{
		get
		{
			return _ClkOut2Mask;
		}
		set
		{
			_ClkOut2Mask = value;
		}
	}

	public byte PDMAltClkMask
	{
		get
		{
			return _PDMAltClkMask;
		}
		set
		{
			_PDMAltClkMask = value;
		}
	}

	/// <summary>
	/// Bits used: Rx0 is bit 4 (16), Rx1 is bit 5 (32), Tx0 is bit 0 (1), Tx1 is bit 1 (2). For
	/// example, input 0xFF with only Rx0 selected gives 0xFF, then 0xDF, then 0xDE, and returns
	/// 0xDC.
	/// </summary>
	public byte getI2SMuxValue(byte nI2SCFGRegVal)
	{
		byte muxValue = 0;
		// Only the Rx0 step reads the register argument. The later steps build on muxValue, so the result
		// keeps every other input bit Rx0 passes through. A mask counts as selected only when it
		// equals exactly 1; any other value clears the bit.
		muxValue |= (byte)((Rx0Mask != 1) ? (nI2SCFGRegVal & -17) : (nI2SCFGRegVal |= 16));
		muxValue = (byte)((Rx1Mask != 1) ? (muxValue & -33) : (muxValue | 32));
		muxValue = (byte)((Tx0Mask != 1) ? (muxValue & -2) : (muxValue | 1));
		return (byte)((Tx1Mask != 1) ? (muxValue & -3) : (muxValue | 2));
	}

	/// <summary>
	/// PDM0 drives bit 0 (1) and PDM1 drives bit 2 (4). The rest of the input byte passes through
	/// unchanged.
	/// </summary>
	public byte getPDMMuxValue(byte nPDMCTLRegVal)
	{
		byte muxValue = 0;
		muxValue |= (byte)((PDM0Mask != 1) ? (nPDMCTLRegVal & -2) : (nPDMCTLRegVal |= 1));
		return (byte)((PDM1Mask != 1) ? (muxValue & -5) : (muxValue | 4));
	}

	/// <summary>
	/// Forces bit 7 (128). The |= changes only the local copy of the argument, since a byte is
	/// passed by value.
	/// </summary>
	public byte getCLK1MuxValue(byte nCLKOUT1RegVal)
	{
		return (byte)((ClkOut1Mask != 1) ? (nCLKOUT1RegVal & -129) : (nCLKOUT1RegVal |= 128));
	}

	public byte getCLK2MuxValue(byte nCLKOUT2RegVal)
	{
		return (byte)((ClkOut2Mask != 1) ? (nCLKOUT2RegVal & -129) : (nCLKOUT2RegVal |= 128));
	}

	/// <summary>
	/// Same pattern as the clock methods, but on bit 4 (16).
	/// </summary>
	public byte getPDM2MuxValue(byte nPDMCTL2RegVal)
	{
		return (byte)((PDMAltClkMask != 1) ? (nPDMCTL2RegVal & -17) : (nPDMCTL2RegVal |= 16));
	}

	/// <summary>
	/// Each selected signal yields the input with that signal's pin bit cleared, and each
	/// unselected signal yields 0xFF. ANDing them all clears exactly the selected pins. Rx0 and
	/// PDM0 share bit 5, and Rx1 and PDM1 share bit 6. Bit 0 is never touched.
	/// </summary>
	public byte getGPIOMuxValue(byte nGPIORegVal)
	{
		byte tx0Cleared = byte.MaxValue;
		byte tx1Cleared = byte.MaxValue;
		byte rx0Cleared = byte.MaxValue;
		byte rx1Cleared = byte.MaxValue;
		byte pdm0Cleared = byte.MaxValue;
		byte pdm1Cleared = byte.MaxValue;
		byte clkOut1Cleared = byte.MaxValue;
		byte clkOut2Cleared = byte.MaxValue;
		byte pdmAltClkCleared = byte.MaxValue;
		byte pinBitsMask = byte.MaxValue;
		if (Tx0Mask == 1)
		{
			tx0Cleared = (byte)(nGPIORegVal & -9);
		}
		if (Tx1Mask == 1)
		{
			tx1Cleared = (byte)(nGPIORegVal & -17);
		}
		if (Rx0Mask == 1)
		{
			rx0Cleared = (byte)(nGPIORegVal & -33);
		}
		if (Rx1Mask == 1)
		{
			rx1Cleared = (byte)(nGPIORegVal & -65);
		}
		if (PDM0Mask == 1)
		{
			pdm0Cleared = (byte)(nGPIORegVal & -33);
		}
		if (PDM1Mask == 1)
		{
			pdm1Cleared = (byte)(nGPIORegVal & -65);
		}
		if (ClkOut1Mask == 1)
		{
			clkOut1Cleared = (byte)(nGPIORegVal & -3);
		}
		if (ClkOut2Mask == 1)
		{
			clkOut2Cleared = (byte)(nGPIORegVal & -5);
		}
		if (PDMAltClkMask == 1)
		{
			pdmAltClkCleared = (byte)(nGPIORegVal & -129);
		}
		// Example: input 0xFF with Tx0 and ClkOut1 selected gives 0xF7 & 0xFD = 0xF5. With nothing
		// selected the mask stays 0xFF and the input is returned as is.
		pinBitsMask = (byte)(tx0Cleared & tx1Cleared & (rx0Cleared & rx1Cleared) & (pdm0Cleared & pdm1Cleared) & (clkOut1Cleared & clkOut2Cleared) & pdmAltClkCleared);
		return (byte)(nGPIORegVal & pinBitsMask);
	}

	public void clearAllMasks()
	{
		Rx0Mask = 0;
		Rx1Mask = 0;
		Tx0Mask = 0;
		Tx1Mask = 0;
		PDM0Mask = 0;
		PDM1Mask = 0;
		ClkOut1Mask = 0;
		ClkOut2Mask = 0;
		PDMAltClkMask = 0;
	}
}
