using System;

namespace A2B.NodeProperties;

/// <summary>
/// This is serializable, so the nine mask fields are saved with the node settings.
/// </summary>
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

	public byte getI2SMuxValue(byte nI2SCFGRegVal)
	{
		byte b = 0;
		// Only the Rx0 step reads the register argument. The later steps build on b, so the result
		// keeps every other input bit Rx0 passes through. A mask counts as selected only when it
		// equals exactly 1; any other value clears the bit.
		b |= (byte)((Rx0Mask != 1) ? (nI2SCFGRegVal & -17) : (nI2SCFGRegVal |= 16));
		b = (byte)((Rx1Mask != 1) ? (b & -33) : (b | 32));
		b = (byte)((Tx0Mask != 1) ? (b & -2) : (b | 1));
		return (byte)((Tx1Mask != 1) ? (b & -3) : (b | 2));
	}

	public byte getPDMMuxValue(byte nPDMCTLRegVal)
	{
		byte b = 0;
		// As with the I2S value, only the PDM0 step takes bits from the argument, and PDM1 then
		// sets or clears 0x04 on that result.
		b |= (byte)((PDM0Mask != 1) ? (nPDMCTLRegVal & -2) : (nPDMCTLRegVal |= 1));
		return (byte)((PDM1Mask != 1) ? (b & -5) : (b | 4));
	}

	public byte getCLK1MuxValue(byte nCLKOUT1RegVal)
	{
		byte b = 0;
		// Bit 0x80 follows ClkOut1Mask, and all other input bits pass through unchanged.
		byte b2 = (byte)((ClkOut1Mask != 1) ? (nCLKOUT1RegVal & -129) : (nCLKOUT1RegVal |= 128));
		return (byte)(b | b2);
	}

	public byte getCLK2MuxValue(byte nCLKOUT2RegVal)
	{
		byte b = 0;
		byte b2 = (byte)((ClkOut2Mask != 1) ? (nCLKOUT2RegVal & -129) : (nCLKOUT2RegVal |= 128));
		return (byte)(b | b2);
	}

	public byte getPDM2MuxValue(byte nPDMCTL2RegVal)
	{
		byte b = 0;
		byte b2 = (byte)((PDMAltClkMask != 1) ? (nPDMCTL2RegVal & -17) : (nPDMCTL2RegVal |= 16));
		return (byte)(b | b2);
	}

	/// <summary>
	/// Each selected function clears one pin bit of the input register value; unselected ones stay
	/// at 0xFF, so they change nothing in the AND. Rx0 and PDM0 share bit 0x20, and Rx1 and PDM1
	/// share bit 0x40. With input 0xFF and only Tx0 and ClkOut1 selected, the result is 0xFF &amp;
	/// ~0x08 &amp; ~0x02 = 0xF5.
	/// </summary>
	public byte getGPIOMuxValue(byte nGPIORegVal)
	{
		byte b = byte.MaxValue;
		byte b2 = byte.MaxValue;
		byte b3 = byte.MaxValue;
		byte b4 = byte.MaxValue;
		byte b5 = byte.MaxValue;
		byte b6 = byte.MaxValue;
		byte b7 = byte.MaxValue;
		byte b8 = byte.MaxValue;
		byte b9 = byte.MaxValue;
		byte b10 = byte.MaxValue;
		if (Tx0Mask == 1)
		{
			b = (byte)(nGPIORegVal & -9);
		}
		if (Tx1Mask == 1)
		{
			b2 = (byte)(nGPIORegVal & -17);
		}
		if (Rx0Mask == 1)
		{
			b3 = (byte)(nGPIORegVal & -33);
		}
		if (Rx1Mask == 1)
		{
			b4 = (byte)(nGPIORegVal & -65);
		}
		if (PDM0Mask == 1)
		{
			b5 = (byte)(nGPIORegVal & -33);
		}
		if (PDM1Mask == 1)
		{
			b6 = (byte)(nGPIORegVal & -65);
		}
		if (ClkOut1Mask == 1)
		{
			b7 = (byte)(nGPIORegVal & -3);
		}
		if (ClkOut2Mask == 1)
		{
			b8 = (byte)(nGPIORegVal & -5);
		}
		if (PDMAltClkMask == 1)
		{
			b9 = (byte)(nGPIORegVal & -129);
		}
		b10 = (byte)(b & b2 & (b3 & b4) & (b5 & b6) & (b7 & b8) & b9);
		return (byte)(nGPIORegVal & b10);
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
