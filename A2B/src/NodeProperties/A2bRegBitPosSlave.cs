/*
 * Adds to A2bRegBitPos most register constants: per register a REG_ address, per field a BITP bit
 * position and BITM mask, named ENUM field values, and a REG_..._RESET value. Both partial
 * declarations form one static class, so names must be unique across them. Each BITM is ones
 * shifted left by BITP, so a field is read as (reg & BITM) >> BITP and written as (reg & ~BITM) |
 * ((v << BITP) & BITM). ENUM values come pre-shifted into their field and are ORed in as they are.
 * All members are const uint, inlined into callers at compile time, so dependent assemblies need
 * rebuilding after a change.
 */
namespace A2B.NodeProperties
{
	public static partial class A2bRegBitPos
	{
		/// <summary>
		/// SLOTFMT packs two matching halves: bits 7 to 4 hold UPFP and the 3-bit UPSIZE, bits 3 to
		/// 0 hold DNFP and the 3-bit DNSIZE, so each UP constant is its DN twin shifted left by
		/// four (0x80 against 0x08, 0x70 against 0x07).
		/// </summary>
		public const uint REG_A2B0_SLOTFMT       	= 0x10;
		/// <summary>
		/// UPFP is one bit, so its En value equals its mask 0x80 and Dis is zero; DNFP at bit 3
		/// follows the same rule with 0x08.
		/// </summary>
		public const uint BITP_A2B_SLOTFMT_UPFP  	= 0x07;
		public const uint BITM_A2B_SLOTFMT_UPFP  	= 0x80;
		public const uint ENUM_A2B_SLOTFMT_UPFP_En  	= 0x80;
		public const uint ENUM_A2B_SLOTFMT_UPFP_Dis  	= 0x00;
		public const uint BITP_A2B_SLOTFMT_UPSIZE	= 0x04;
		public const uint BITM_A2B_SLOTFMT_UPSIZE	= 0x70;
		/// <summary>
		/// UPSIZE values are n &lt;&lt; 4 for n from 0 to 6, and the size in each name is 8 + 4n:
		/// 0x60 is 6 &lt;&lt; 4, giving 8 + 24 = 32. Field value 7 (0x70) has no named constant.
		/// </summary>
		public const uint ENUM_A2B_SLOTFMT_UPSIZE_32	= 0x60;
		public const uint ENUM_A2B_SLOTFMT_UPSIZE_24	= 0x40;
		public const uint ENUM_A2B_SLOTFMT_UPSIZE_12	= 0x10;
		public const uint ENUM_A2B_SLOTFMT_UPSIZE_20	= 0x30;
		public const uint ENUM_A2B_SLOTFMT_UPSIZE_8	= 0x00;
		public const uint ENUM_A2B_SLOTFMT_UPSIZE_16	= 0x20;
		public const uint ENUM_A2B_SLOTFMT_UPSIZE_28	= 0x50;
		public const uint BITP_A2B_SLOTFMT_DNFP  	= 0x03;
		public const uint BITM_A2B_SLOTFMT_DNFP  	= 0x08;
		public const uint ENUM_A2B_SLOTFMT_DNFP_En  	= 0x08;
		public const uint ENUM_A2B_SLOTFMT_DNFP_Dis  	= 0x00;
		public const uint BITP_A2B_SLOTFMT_DNSIZE	= 0x00;
		public const uint BITM_A2B_SLOTFMT_DNSIZE	= 0x07;
		/// <summary>
		/// DNSIZE uses the same n as UPSIZE without the shift, so 0x06 names 32 just as 0x60 does
		/// above; converting one to the other is a shift by four.
		/// </summary>
		public const uint ENUM_A2B_SLOTFMT_DNSIZE_32	= 0x06;
		public const uint ENUM_A2B_SLOTFMT_DNSIZE_24	= 0x04;
		public const uint ENUM_A2B_SLOTFMT_DNSIZE_12	= 0x01;
		public const uint ENUM_A2B_SLOTFMT_DNSIZE_20	= 0x03;
		public const uint ENUM_A2B_SLOTFMT_DNSIZE_8	= 0x00;
		public const uint ENUM_A2B_SLOTFMT_DNSIZE_16	= 0x02;
		public const uint ENUM_A2B_SLOTFMT_DNSIZE_28	= 0x05;
		/// <summary>
		/// Reset 0x00 decodes as both FP flags clear and both sizes at n = 0, the 8 entries.
		/// </summary>
		public const uint REG_A2B0_SLOTFMT_RESET 	= 0x00;
		/// <summary>
		/// DATCTL names only bits 7, 1 and 0, so masking with its three BITM values leaves bits 2
		/// to 6 untouched.
		/// </summary>
		public const uint REG_A2B0_DATCTL        	= 0x11;
		public const uint BITP_A2B_DATCTL_STANDBY	= 0x07;
		public const uint BITM_A2B_DATCTL_STANDBY	= 0x80;
		public const uint ENUM_A2B_DATCTL_STANDBY_En	= 0x80;
		public const uint ENUM_A2B_DATCTL_STANDBY_Dis	= 0x00;
		public const uint BITP_A2B_DATCTL_UPS    	= 0x01;
		public const uint BITM_A2B_DATCTL_UPS    	= 0x02;
		public const uint ENUM_A2B_DATCTL_UPS_En 	= 0x02;
		public const uint ENUM_A2B_DATCTL_UPS_Dis	= 0x00;
		public const uint BITP_A2B_DATCTL_DNS    	= 0x00;
		public const uint BITM_A2B_DATCTL_DNS    	= 0x01;
		public const uint ENUM_A2B_DATCTL_DNS_En 	= 0x01;
		public const uint ENUM_A2B_DATCTL_DNS_Dis	= 0x00;
		public const uint REG_A2B0_DATCTL_RESET  	= 0x00;
		/// <summary>
		/// DNSLOTS, UPSLOTS, BCDNSLOTS, LDNSLOTS and LUPSLOTS each use the low six bits (position
		/// 0, mask 0x3F), so a count ranges 0 to 63; a larger value loses its high bits under the
		/// mask, e.g. 65 &amp; 0x3F is 1.
		/// </summary>
		public const uint REG_A2B0_DNSLOTS       	= 0x0D;
		public const uint BITP_A2B_DNSLOTS_DNSLOTS	= 0x00;
		public const uint BITM_A2B_DNSLOTS_DNSLOTS	= 0x3F;
		public const uint REG_A2B0_DNSLOTS_RESET 	= 0x00;
		public const uint REG_A2B0_UPSLOTS       	= 0x0E;
		public const uint BITP_A2B_UPSLOTS_UPSLOTS	= 0x00;
		public const uint BITM_A2B_UPSLOTS_UPSLOTS	= 0x3F;
		public const uint REG_A2B0_UPSLOTS_RESET 	= 0x00;
		/// <summary>
		/// RESPCYCS has no field constants, so the whole byte is its value; its reset 0x40 is 64.
		/// </summary>
		public const uint REG_A2B0_RESPCYCS      	= 0x0F;
		public const uint REG_A2B0_RESPCYCS_RESET	= 0x40;
		/// <summary>
		/// Addresses 0x0A to 0x0F form one run, BCDNSLOTS, LDNSLOTS, LUPSLOTS, DNSLOTS, UPSLOTS,
		/// RESPCYCS, although they are declared here in another order.
		/// </summary>
		public const uint REG_A2B0_BCDNSLOTS     	= 0x0A;
		public const uint BITP_A2B_BCDNSLOTS_BCDNSLOTS	= 0x00;
		public const uint BITM_A2B_BCDNSLOTS_BCDNSLOTS	= 0x3F;
		public const uint REG_A2B0_BCDNSLOTS_RESET	= 0x00;
		public const uint REG_A2B0_LDNSLOTS      	= 0x0B;
		public const uint BITP_A2B_LDNSLOTS_LDNSLOTS	= 0x00;
		public const uint BITM_A2B_LDNSLOTS_LDNSLOTS	= 0x3F;
		public const uint REG_A2B0_LDNSLOTS_RESET	= 0x00;
		public const uint REG_A2B0_LUPSLOTS      	= 0x0C;
		public const uint BITP_A2B_LUPSLOTS_LUPSLOTS	= 0x00;
		public const uint BITM_A2B_LUPSLOTS_LUPSLOTS	= 0x3F;
		public const uint REG_A2B0_LUPSLOTS_RESET	= 0x00;
		/// <summary>
		/// SWCTL mixes flags at bits 0, 3 and 7 with MODE, a two-bit field at bits 4 and 5 (0x30 =
		/// 3 &lt;&lt; 4) without named values, so MODE 2 is 2 &lt;&lt; 4 = 0x20. NOAUTODISCONNECT
		/// has no ENUM pair; its BITM is also its set value.
		/// </summary>
		public const uint REG_A2B0_SWCTL         	= 0x09;
		public const uint BITP_A2B_SWCTL_MODE    	= 0x04;
		public const uint BITM_A2B_SWCTL_MODE    	= 0x30;
		public const uint BITP_A2B_SWCTL_NOAUTODISCONNECT	= 0x07;
		public const uint BITM_A2B_SWCTL_NOAUTODISCONNECT	= 0x80;
		public const uint BITP_A2B_SWCTL_DIAGMODE	= 0x03;
		public const uint BITM_A2B_SWCTL_DIAGMODE	= 0x08;
		public const uint ENUM_A2B_SWCTL_DIAGMODE_En	= 0x08;
		public const uint ENUM_A2B_SWCTL_DIAGMODE_Dis	= 0x00;
		public const uint BITP_A2B_SWCTL_ENSW    	= 0x00;
		public const uint BITM_A2B_SWCTL_ENSW    	= 0x01;
		public const uint ENUM_A2B_SWCTL_ENSW_En 	= 0x01;
		public const uint ENUM_A2B_SWCTL_ENSW_Dis	= 0x00;
		public const uint REG_A2B0_SWCTL_RESET   	= 0x00;
		/// <summary>
		/// NODEADR holds a four-bit NODE field (0 to 15) in bits 0 to 3 beside PERI at bit 5 and
		/// BRCST at bit 7; bits 4 and 6 are not named. Node 3 with PERI set is 0x20 | 3 = 0x23.
		/// </summary>
		public const uint REG_A2B0_NODEADR       	= 0x01;
		public const uint BITP_A2B_NODEADR_BRCST 	= 0x07;
		public const uint BITM_A2B_NODEADR_BRCST 	= 0x80;
		public const uint ENUM_A2B_NODEADR_BRCST_En	= 0x80;
		public const uint ENUM_A2B_NODEADR_BRCST_Dis	= 0x00;
		public const uint BITP_A2B_NODEADR_PERI  	= 0x05;
		public const uint BITM_A2B_NODEADR_PERI  	= 0x20;
		public const uint ENUM_A2B_NODEADR_PERI_En	= 0x20;
		public const uint ENUM_A2B_NODEADR_PERI_Dis	= 0x00;
		public const uint BITP_A2B_NODEADR_NODE  	= 0x00;
		public const uint BITM_A2B_NODEADR_NODE  	= 0x0F;
		public const uint REG_A2B0_NODEADR_RESET 	= 0x00;
		/// <summary>
		/// Each of the three low CONTROL fields pairs an action value equal to its mask with a
		/// No_Action zero, so the byte 0x02 carries End_Discovery with SOFTRST and NEWSTRCT at
		/// No_Action.
		/// </summary>
		public const uint REG_A2B0_CONTROL       	= 0x12;
		public const uint BITP_A2B_CONTROL_SOFTRST	= 0x02;
		public const uint BITM_A2B_CONTROL_SOFTRST	= 0x04;
		public const uint ENUM_A2B_CONTROL_Reset_PE	= 0x04;
		public const uint ENUM_A2B_CONTROL_SOFTRST_No_Action	= 0x00;
		public const uint BITP_A2B_CONTROL_ENDDSC	= 0x01;
		public const uint BITM_A2B_CONTROL_ENDDSC	= 0x02;
		public const uint ENUM_A2B_CONTROL_End_Discovery	= 0x02;
		public const uint ENUM_A2B_CONTROL_ENDDSC_No_Action	= 0x00;
		public const uint BITP_A2B_CONTROL_NEWSTRCT	= 0x00;
		public const uint BITM_A2B_CONTROL_NEWSTRCT	= 0x01;
		public const uint ENUM_A2B_CONTROL_Start_NS	= 0x01;
		public const uint ENUM_A2B_CONTROL_NEWSTRCT_No_Action	= 0x00;
		/// <summary>
		/// MSTR is bit 7 but has no BITP or BITM pair, so no mask here covers it; combined with
		/// another CONTROL value by OR, 0x80 | 0x01 = 0x81 carries it together with Start_NS.
		/// </summary>
		public const uint ENUM_A2B_CONTROL_MSTR  	= 0x80;
		public const uint REG_A2B0_CONTROL_RESET 	= 0x00;
		public const uint REG_A2B0_DISCVRY       	= 0x13;
		public const uint REG_A2B0_DISCVRY_RESET 	= 0x00;
		/// <summary>
		/// The NODE reset 0x80 has only the LAST bit set, with NUMBER, DISCVD and NLAST at zero.
		/// </summary>
		public const uint REG_A2B0_NODE          	= 0x29;
		public const uint BITP_A2B_NODE_LAST     	= 0x07;
		public const uint BITM_A2B_NODE_LAST     	= 0x80;
		public const uint BITP_A2B_NODE_NLAST    	= 0x06;
		public const uint BITM_A2B_NODE_NLAST    	= 0x40;
		public const uint BITP_A2B_NODE_DISCVD   	= 0x05;
		public const uint BITM_A2B_NODE_DISCVD   	= 0x20;
		public const uint BITP_A2B_NODE_NUMBER   	= 0x00;
		public const uint BITM_A2B_NODE_NUMBER   	= 0x0F;
		public const uint REG_A2B0_NODE_RESET    	= 0x80;
		/// <summary>
		/// DISCSTAT uses the same four-bit node field as NODE in bits 0 to 3, plus DSCACT at bit 7.
		/// </summary>
		public const uint REG_A2B0_DISCSTAT      	= 0x2B;
		public const uint BITP_A2B_DISCSTAT_DSCACT	= 0x07;
		public const uint BITM_A2B_DISCSTAT_DSCACT	= 0x80;
		public const uint BITP_A2B_DISCSTAT_DNODE	= 0x00;
		public const uint BITM_A2B_DISCSTAT_DNODE	= 0x0F;
		public const uint REG_A2B0_DISCSTAT_RESET	= 0x00;
		/// <summary>
		/// FAULT_CODE is three bits at 4 to 6, read as (value &amp; 0x70) &gt;&gt; 4: 0x52 gives
		/// code 5 with FAULT (0x02) set and FIN and FAULT_NLOC clear.
		/// </summary>
		public const uint REG_A2B0_SWSTAT        	= 0x14;
		public const uint BITP_A2B_SWSTAT_FAULT_NLOC	= 0x07;
		public const uint BITM_A2B_SWSTAT_FAULT_NLOC	= 0x80;
		public const uint BITP_A2B_SWSTAT_FAULT_CODE	= 0x04;
		public const uint BITM_A2B_SWSTAT_FAULT_CODE	= 0x70;
		public const uint BITP_A2B_SWSTAT_FAULT  	= 0x01;
		public const uint BITM_A2B_SWSTAT_FAULT  	= 0x02;
		public const uint BITP_A2B_SWSTAT_FIN    	= 0x00;
		public const uint BITM_A2B_SWSTAT_FIN    	= 0x01;
		public const uint REG_A2B0_SWSTAT_RESET  	= 0x00;
		/// <summary>
		/// CHIPADR uses seven bits (mask 0x7F), so the reset 0x50 fits and bit 7 is not named.
		/// </summary>
		public const uint REG_A2B0_CHIP          	= 0x00;
		public const uint BITP_A2B_CHIP_CHIPADR  	= 0x00;
		public const uint BITM_A2B_CHIP_CHIPADR  	= 0x7F;
		public const uint REG_A2B0_CHIP_RESET    	= 0x50;
		/// <summary>
		/// I2CCFG names five single-bit flags at bits 0 to 3 and 7, none with ENUM values, so each
		/// BITM is also the value that sets its flag.
		/// </summary>
		public const uint REG_A2B0_I2CCFG        	= 0x3F;
		public const uint BITP_A2B_I2CCFG_DISI2C 	= 0x07;
		public const uint BITM_A2B_I2CCFG_DISI2C 	= 0x80;
		public const uint BITP_A2B_I2CCFG_FMPLUS 	= 0x03;
		public const uint BITM_A2B_I2CCFG_FMPLUS 	= 0x08;
		public const uint BITP_A2B_I2CCFG_FRAMERATE	= 0x02;
		public const uint BITM_A2B_I2CCFG_FRAMERATE	= 0x04;
		public const uint BITP_A2B_I2CCFG_EACK   	= 0x01;
		public const uint BITM_A2B_I2CCFG_EACK   	= 0x02;
		public const uint BITP_A2B_I2CCFG_DATARATE	= 0x00;
		public const uint BITM_A2B_I2CCFG_DATARATE	= 0x01;
		public const uint REG_A2B0_I2CCFG_RESET  	= 0x00;
		/// <summary>
		/// BCLKSEL is a flag at bit 2; BCLKDIV below is two bits whose values 0, 1 and 2 name 8x,
		/// 4x and 2x, so a larger field value names a smaller multiplier, and value 3 has no
		/// constant.
		/// </summary>
		public const uint REG_A2B0_PLLCTL        	= 0x40;
		public const uint BITP_A2B_PLLCTL_BCLKSEL	= 0x02;
		public const uint BITM_A2B_PLLCTL_BCLKSEL	= 0x04;
		public const uint ENUM_A2B_PLLCTL_BCLKSEL_En	= 0x04;
		public const uint ENUM_A2B_PLLCTL_BCLKSEL_Dis	= 0x00;
		public const uint BITP_A2B_PLLCTL_BCLKDIV	= 0x00;
		public const uint BITM_A2B_PLLCTL_BCLKDIV	= 0x03;
		public const uint ENUM_A2B_PLLCTL_BCLKDIV_4x	= 0x01;
		public const uint ENUM_A2B_PLLCTL_BCLKDIV_8x	= 0x00;
		public const uint ENUM_A2B_PLLCTL_BCLKDIV_2x	= 0x02;
		public const uint REG_A2B0_PLLCTL_RESET  	= 0x00;
		/// <summary>
		/// I2SGCFG names all eight bits: INV, EARLY and ALT at 7, 6 and 5, TDMSS and RXONDTX1 at 4
		/// and 3, and the three-bit TDMMODE at 0 to 2.
		/// </summary>
		public const uint REG_A2B0_I2SGCFG       	= 0x41;
		public const uint BITP_A2B_I2SGCFG_INV   	= 0x07;
		public const uint BITM_A2B_I2SGCFG_INV   	= 0x80;
		public const uint ENUM_A2B_I2SGCFG_INV_En	= 0x80;
		public const uint ENUM_A2B_I2SGCFG_INV_Dis	= 0x00;
		public const uint BITP_A2B_I2SGCFG_EARLY 	= 0x06;
		public const uint BITM_A2B_I2SGCFG_EARLY 	= 0x40;
		public const uint ENUM_A2B_I2SGCFG_EARLY_En	= 0x40;
		public const uint ENUM_A2B_I2SGCFG_EARLY_Dis	= 0x00;
		public const uint BITP_A2B_I2SGCFG_ALT   	= 0x05;
		public const uint BITM_A2B_I2SGCFG_ALT   	= 0x20;
		public const uint ENUM_A2B_I2SGCFG_ALT_En	= 0x20;
		public const uint ENUM_A2B_I2SGCFG_ALT_Dis	= 0x00;
		/// <summary>
		/// TDMSS set means 16_Bit and clear means 32_Bit, so the reset 0x00 selects 32_Bit.
		/// </summary>
		public const uint BITP_A2B_I2SGCFG_TDMSS 	= 0x04;
		public const uint BITM_A2B_I2SGCFG_TDMSS 	= 0x10;
		public const uint ENUM_A2B_I2SGCFG_16_Bit	= 0x10;
		public const uint ENUM_A2B_I2SGCFG_32_Bit	= 0x00;
		public const uint BITP_A2B_I2SGCFG_RXONDTX1	= 0x03;
		public const uint BITM_A2B_I2SGCFG_RXONDTX1	= 0x08;
		/// <summary>
		/// TDMMODE values 0 to 7 name 2, 4, 8, 12, 16, 20, 24 and 32, with no single formula:
		/// values 2 to 6 step by four from 8, and 7 jumps to 32, so values are taken from these
		/// names rather than computed.
		/// </summary>
		public const uint BITP_A2B_I2SGCFG_TDMMODE	= 0x00;
		public const uint BITM_A2B_I2SGCFG_TDMMODE	= 0x07;
		public const uint ENUM_A2B_I2SGCFG_TDM24 	= 0x06;
		public const uint ENUM_A2B_I2SGCFG_TDM16 	= 0x04;
		public const uint ENUM_A2B_I2SGCFG_TDM4  	= 0x01;
		public const uint ENUM_A2B_I2SGCFG_TDM12 	= 0x03;
		public const uint ENUM_A2B_I2SGCFG_TDM2  	= 0x00;
		public const uint ENUM_A2B_I2SGCFG_TDM32 	= 0x07;
		public const uint ENUM_A2B_I2SGCFG_TDM8  	= 0x02;
		public const uint ENUM_A2B_I2SGCFG_TDM20 	= 0x05;
		public const uint REG_A2B0_I2SGCFG_RESET 	= 0x00;
		/// <summary>
		/// I2SCFG mirrors its RX flags in bits 4 to 7 onto TX flags in bits 0 to 3: each RX
		/// constant is the matching TX constant shifted left by four, e.g. RX1EN 0x20 and TX1EN
		/// 0x02, so enabling both channel-0 flags is 0x10 | 0x01 = 0x11.
		/// </summary>
		public const uint REG_A2B0_I2SCFG        	= 0x42;
		public const uint BITP_A2B_I2SCFG_RXBCLKINV	= 0x07;
		public const uint BITM_A2B_I2SCFG_RXBCLKINV	= 0x80;
		public const uint ENUM_A2B_I2SCFG_RXBCLKINV_En	= 0x80;
		public const uint ENUM_A2B_I2SCFG_RXBCLKINV_Dis	= 0x00;
		public const uint BITP_A2B_I2SCFG_RX2PINTL	= 0x06;
		public const uint BITM_A2B_I2SCFG_RX2PINTL	= 0x40;
		public const uint ENUM_A2B_I2SCFG_RX2PINTL_En	= 0x40;
		public const uint ENUM_A2B_I2SCFG_RX2PINTL_Dis	= 0x00;
		public const uint BITP_A2B_I2SCFG_RX1EN  	= 0x05;
		public const uint BITM_A2B_I2SCFG_RX1EN  	= 0x20;
		public const uint ENUM_A2B_I2SCFG_RX1EN_En	= 0x20;
		public const uint ENUM_A2B_I2SCFG_RX1EN_Dis	= 0x00;
		public const uint BITP_A2B_I2SCFG_RX0EN  	= 0x04;
		public const uint BITM_A2B_I2SCFG_RX0EN  	= 0x10;
		public const uint ENUM_A2B_I2SCFG_RX0EN_En	= 0x10;
		public const uint ENUM_A2B_I2SCFG_RX0EN_Dis	= 0x00;
		public const uint BITP_A2B_I2SCFG_TXBCLKINV	= 0x03;
		public const uint BITM_A2B_I2SCFG_TXBCLKINV	= 0x08;
		public const uint ENUM_A2B_I2SCFG_TXBCLKINV_En	= 0x08;
		public const uint ENUM_A2B_I2SCFG_TXBCLKINV_Dis	= 0x00;
		public const uint BITP_A2B_I2SCFG_TX2PINTL	= 0x02;
		public const uint BITM_A2B_I2SCFG_TX2PINTL	= 0x04;
		public const uint ENUM_A2B_I2SCFG_TX2PINTL_En	= 0x04;
		public const uint ENUM_A2B_I2SCFG_TX2PINTL_Dis	= 0x00;
		public const uint BITP_A2B_I2SCFG_TX1EN  	= 0x01;
		public const uint BITM_A2B_I2SCFG_TX1EN  	= 0x02;
		public const uint ENUM_A2B_I2SCFG_TX1EN_En	= 0x02;
		public const uint ENUM_A2B_I2SCFG_TX1EN_Dis	= 0x00;
		public const uint BITP_A2B_I2SCFG_TX0EN  	= 0x00;
		public const uint BITM_A2B_I2SCFG_TX0EN  	= 0x01;
		public const uint ENUM_A2B_I2SCFG_TX0EN_En	= 0x01;
		public const uint ENUM_A2B_I2SCFG_TX0EN_Dis	= 0x00;
		public const uint REG_A2B0_I2SCFG_RESET  	= 0x00;
		/// <summary>
		/// I2SRATE packs REDUCE at bit 6, the two-bit FRAMES at bits 4 and 5, and the three-bit
		/// I2SRATE field at bits 0 to 2, whose values 0, 5 and 6 are the only ones named; bits 3
		/// and 7 are unnamed.
		/// </summary>
		public const uint REG_A2B0_I2SRATE       	= 0x43;
		public const uint BITP_A2B_I2SRATE_REDUCE	= 0x06;
		public const uint BITM_A2B_I2SRATE_REDUCE	= 0x40;
		public const uint ENUM_A2B_I2SRATE_Reduce_En	= 0x40;
		public const uint ENUM_A2B_I2SRATE_Reduce_Dis	= 0x00;
		public const uint BITP_A2B_I2SRATE_FRAMES	= 0x04;
		public const uint BITM_A2B_I2SRATE_FRAMES	= 0x30;
		/// <summary>
		/// Frames_En is field value 1 (1 &lt;&lt; 4); the mask 0x30 also admits 2 and 3, which have
		/// no constants here.
		/// </summary>
		public const uint ENUM_A2B_I2SRATE_Frames_En	= 0x10;
		public const uint ENUM_A2B_I2SRATE_Frames_Dis	= 0x00;
		public const uint BITP_A2B_I2SRATE_I2SRATE	= 0x00;
		public const uint BITM_A2B_I2SRATE_I2SRATE	= 0x07;
		public const uint ENUM_A2B_I2SRATE_QUAD_SFF	= 0x06;
		public const uint ENUM_A2B_I2SRATE_1x_SFF	= 0x00;
		public const uint ENUM_A2B_I2SRATE_DBL_SFF	= 0x05;
		public const uint REG_A2B0_I2SRATE_RESET 	= 0x00;
		/// <summary>
		/// TXOFFSET is six bits, so the named 0x00, 0x01, 0x3E and 0x3F are the 0, 1, 62 and 63 in
		/// their names, the two ends of 0 to 63; TSBEFORE and TSAFTER are flags above it at bits 7
		/// and 6.
		/// </summary>
		public const uint REG_A2B0_I2STXOFFSET   	= 0x44;
		public const uint BITP_A2B_I2STXOFFSET_TSBEFORE	= 0x07;
		public const uint BITM_A2B_I2STXOFFSET_TSBEFORE	= 0x80;
		public const uint ENUM_A2B_I2STXOFFSET_TSBEFORE_EN	= 0x80;
		public const uint ENUM_A2B_I2STXOFFSET_TSBEFORE_DIS	= 0x00;
		public const uint BITP_A2B_I2STXOFFSET_TSAFTER	= 0x06;
		public const uint BITM_A2B_I2STXOFFSET_TSAFTER	= 0x40;
		public const uint ENUM_A2B_I2STXOFFSET_TSAFTER_EN	= 0x40;
		public const uint ENUM_A2B_I2STXOFFSET_TSAFTER_DIS	= 0x00;
		public const uint BITP_A2B_I2STXOFFSET_TXOFFSET	= 0x00;
		public const uint BITM_A2B_I2STXOFFSET_TXOFFSET	= 0x3F;
		public const uint ENUM_A2B_I2STXOFFSET_TXOFFSET_01	= 0x01;
		public const uint ENUM_A2B_I2STXOFFSET_TXOFFSET_63	= 0x3F;
		public const uint ENUM_A2B_I2STXOFFSET_TXOFFSET_00	= 0x00;
		public const uint ENUM_A2B_I2STXOFFSET_TXOFFSET_62	= 0x3E;
		public const uint REG_A2B0_I2STXOFFSET_RESET	= 0x00;
		/// <summary>
		/// RXOFFSET has the same six-bit range as TXOFFSET, but only its zero value is named.
		/// </summary>
		public const uint REG_A2B0_I2SRXOFFSET   	= 0x45;
		public const uint BITP_A2B_I2SRXOFFSET_RXOFFSET	= 0x00;
		public const uint BITM_A2B_I2SRXOFFSET_RXOFFSET	= 0x3F;
		public const uint ENUM_A2B_I2SRXOFFSET_Zero	= 0x00;
		public const uint REG_A2B0_I2SRXOFFSET_RESET	= 0x00;
		/// <summary>
		/// SYNCOFFSET has no field constants, so the whole byte is its value.
		/// </summary>
		public const uint REG_A2B0_SYNCOFFSET    	= 0x46;
		public const uint REG_A2B0_SYNCOFFSET_RESET	= 0x00;
		/// <summary>
		/// HPFCUTOFF and PDMRATE both start at bit 5 but their masks differ, 0xE0 for three bits
		/// and 0x60 for two, so they share bits 5 and 6. The ENUM_A2B_PDMCTL values are n &lt;&lt;
		/// 5 for n from 0 to 6; 0x80, 0xA0 and 0xC0 have bit 7 set, so they lie only within the
		/// 0xE0 mask.
		/// </summary>
		public const uint REG_A2B0_PDMCTL        	= 0x47;
		public const uint BITP_A2B_PDMCTL_HPFCUTOFF	= 0x05;
		public const uint BITP_A2B_PDMCTL_PDMRATE	= 0x05;
		public const uint BITM_A2B_PDMCTL_HPFCUTOFF	= 0xE0;
		public const uint BITM_A2B_PDMCTL_PDMRATE	= 0x60;
		public const uint ENUM_A2B_PDMCTL_0_93   	= 0xC0;
		public const uint ENUM_A2B_PDMCTL_3_73   	= 0x80;
		public const uint ENUM_A2B_PDMCTL_29_8   	= 0x20;
		public const uint ENUM_A2B_PDMCTL_7_46   	= 0x60;
		public const uint ENUM_A2B_PDMCTL_59_9   	= 0x00;
		public const uint ENUM_A2B_PDMCTL_14_9   	= 0x40;
		public const uint ENUM_A2B_PDMCTL_1_86   	= 0xA0;
		/// <summary>
		/// HPFEN at bit 4 lies below the bits 5 to 7 used by the values above, so ORing a cutoff
		/// value never changes it.
		/// </summary>
		public const uint BITP_A2B_PDMCTL_HPFEN  	= 0x04;
		public const uint BITM_A2B_PDMCTL_HPFEN  	= 0x10;
		public const uint ENUM_A2B_PDMCTL_HPFEN_En	= 0x10;
		public const uint ENUM_A2B_PDMCTL_HPFEN_Dis	= 0x00;
		/// <summary>
		/// PDM1SLOTS and PDM1EN sit two bits above PDM0SLOTS and PDM0EN with the same pattern, so
		/// both SLOTS_2 values with both En values give 0x08 | 0x04 | 0x02 | 0x01 = 0x0F.
		/// </summary>
		public const uint BITP_A2B_PDMCTL_PDM1SLOTS	= 0x03;
		public const uint BITM_A2B_PDMCTL_PDM1SLOTS	= 0x08;
		public const uint ENUM_A2B_PDMCTL_PDM1SLOTS_2	= 0x08;
		public const uint ENUM_A2B_PDMCTL_PDM1SLOTS_1	= 0x00;
		public const uint BITP_A2B_PDMCTL_PDM1EN 	= 0x02;
		public const uint BITM_A2B_PDMCTL_PDM1EN 	= 0x04;
		public const uint ENUM_A2B_PDMCTL_PDM1EN_En	= 0x04;
		public const uint ENUM_A2B_PDMCTL_PDM1EN_Dis	= 0x00;
		public const uint BITP_A2B_PDMCTL_PDM0SLOTS	= 0x01;
		public const uint BITM_A2B_PDMCTL_PDM0SLOTS	= 0x02;
		public const uint ENUM_A2B_PDMCTL_PDM0SLOTS_2	= 0x02;
		public const uint ENUM_A2B_PDMCTL_PDM0SLOTS_1	= 0x00;
		public const uint BITP_A2B_PDMCTL_PDM0EN 	= 0x00;
		public const uint BITM_A2B_PDMCTL_PDM0EN 	= 0x01;
		public const uint ENUM_A2B_PDMCTL_PDM0EN_En	= 0x01;
		public const uint ENUM_A2B_PDMCTL_PDM0EN_Dis	= 0x00;
		public const uint REG_A2B0_PDMCTL_RESET  	= 0x00;
		/// <summary>
		/// ERRMGMT names three flags at bits 0 to 2 with no ENUM values.
		/// </summary>
		public const uint REG_A2B0_ERRMGMT       	= 0x48;
		public const uint BITP_A2B_ERRMGMT_ERRSLOT	= 0x02;
		public const uint BITM_A2B_ERRMGMT_ERRSLOT	= 0x04;
		public const uint BITP_A2B_ERRMGMT_ERRSIG	= 0x01;
		public const uint BITM_A2B_ERRMGMT_ERRSIG	= 0x02;
		public const uint BITP_A2B_ERRMGMT_ERRLSB	= 0x00;
		public const uint BITM_A2B_ERRMGMT_ERRLSB	= 0x01;
		public const uint REG_A2B0_ERRMGMT_RESET 	= 0x00;
		/// <summary>
		/// I2STEST names four flags at bits 0 to 3 with no ENUM values; each BITM is also its set
		/// value.
		/// </summary>
		public const uint REG_A2B0_I2STEST       	= 0x53;
		public const uint BITP_A2B_I2STEST_SELRX1	= 0x03;
		public const uint BITM_A2B_I2STEST_SELRX1	= 0x08;
		public const uint BITP_A2B_I2STEST_RX2LOOPBK	= 0x02;
		public const uint BITM_A2B_I2STEST_RX2LOOPBK	= 0x04;
		public const uint BITP_A2B_I2STEST_LOOPBK2TX	= 0x01;
		public const uint BITM_A2B_I2STEST_LOOPBK2TX	= 0x02;
		public const uint BITP_A2B_I2STEST_PATTRN2TX	= 0x00;
		public const uint BITM_A2B_I2STEST_PATTRN2TX	= 0x01;
		public const uint REG_A2B0_I2STEST_RESET 	= 0x00;
		/// <summary>
		/// VENDOR, PRODUCT and VERSION at 0x02 to 0x04 have reset values but no field constants, so
		/// each is a whole byte.
		/// </summary>
		public const uint REG_A2B0_VENDOR        	= 0x02;
		public const uint REG_A2B0_VENDOR_RESET  	= 0xAD;
		public const uint REG_A2B0_PRODUCT       	= 0x03;
		public const uint REG_A2B0_PRODUCT_RESET 	= 0x10;
		public const uint REG_A2B0_VERSION       	= 0x04;
		public const uint REG_A2B0_VERSION_RESET 	= 0x10;
		/// <summary>
		/// The CAPABILITY reset 0x01 has only I2CAVAIL set, with SPIAVAIL and MINFO clear.
		/// </summary>
		public const uint REG_A2B0_CAPABILITY    	= 0x05;
		public const uint BITP_A2B_CAPABILITY_MINFO	= 0x07;
		public const uint BITM_A2B_CAPABILITY_MINFO	= 0x80;
		public const uint BITP_A2B_CAPABILITY_SPIAVAIL	= 0x01;
		public const uint BITM_A2B_CAPABILITY_SPIAVAIL	= 0x02;
		public const uint BITP_A2B_CAPABILITY_I2CAVAIL	= 0x00;
		public const uint BITM_A2B_CAPABILITY_I2CAVAIL	= 0x01;
		public const uint REG_A2B0_CAPABILITY_RESET	= 0x01;
		/// <summary>
		/// IRQ_High equals the bit-0 mask and IRQ_Low is zero.
		/// </summary>
		public const uint REG_A2B0_INTSTAT       	= 0x15;
		public const uint BITP_A2B_INTSTAT_IRQ   	= 0x00;
		public const uint BITM_A2B_INTSTAT_IRQ   	= 0x01;
		public const uint ENUM_A2B_INTSTAT_IRQ_High	= 0x01;
		public const uint ENUM_A2B_INTSTAT_IRQ_Low	= 0x00;
		public const uint REG_A2B0_INTSTAT_RESET 	= 0x00;
		/// <summary>
		/// INODE in bits 0 to 3 has the same 0 to 15 range as NODEADR's NODE field, beside MSTINT
		/// at bit 7 and SLVINT at bit 6; reading 0x43 gives SLVINT set and INODE 3.
		/// </summary>
		public const uint REG_A2B0_INTSRC        	= 0x16;
		public const uint BITP_A2B_INTSRC_MSTINT 	= 0x07;
		public const uint BITM_A2B_INTSRC_MSTINT 	= 0x80;
		public const uint BITP_A2B_INTSRC_SLVINT 	= 0x06;
		public const uint BITM_A2B_INTSRC_SLVINT 	= 0x40;
		public const uint BITP_A2B_INTSRC_INODE  	= 0x00;
		public const uint BITM_A2B_INTSRC_INODE  	= 0x0F;
		public const uint REG_A2B0_INTSRC_RESET  	= 0x00;
		public const uint REG_A2B0_INTTYPE       	= 0x17;
		public const uint REG_A2B0_INTTYPE_RESET 	= 0x00;
		/// <summary>
		/// HDCNTERR, DDERR, CRCERR and DPERR at bits 0 to 3 line up with the BECCTL enable bits and
		/// GENERR bits of matching names, so the same position indexes all three registers; INTPND0
		/// then uses bits 4 to 6 for PWRERR, BECOVF and SRFERR, where BECCTL and GENERR use bit 4
		/// for ICRC.
		/// </summary>
		public const uint REG_A2B0_INTPND0       	= 0x18;
		public const uint BITP_A2B_INTPND0_SRFERR	= 0x06;
		public const uint BITM_A2B_INTPND0_SRFERR	= 0x40;
		public const uint BITP_A2B_INTPND0_BECOVF	= 0x05;
		public const uint BITM_A2B_INTPND0_BECOVF	= 0x20;
		public const uint BITP_A2B_INTPND0_PWRERR	= 0x04;
		public const uint BITM_A2B_INTPND0_PWRERR	= 0x10;
		public const uint BITP_A2B_INTPND0_DPERR 	= 0x03;
		public const uint BITM_A2B_INTPND0_DPERR 	= 0x08;
		public const uint BITP_A2B_INTPND0_CRCERR	= 0x02;
		public const uint BITM_A2B_INTPND0_CRCERR	= 0x04;
		public const uint BITP_A2B_INTPND0_DDERR 	= 0x01;
		public const uint BITM_A2B_INTPND0_DDERR 	= 0x02;
		public const uint BITP_A2B_INTPND0_HDCNTERR	= 0x00;
		public const uint BITM_A2B_INTPND0_HDCNTERR	= 0x01;
		public const uint REG_A2B0_INTPND0_RESET 	= 0x00;
		/// <summary>
		/// INTPND1 gives IO pin n its bit n for n from 0 to 6, the layout of every GPIO and PINT
		/// register below, so IO3 is 1 &lt;&lt; 3 = 0x08 in each of them; bit 7 is never named in
		/// these registers.
		/// </summary>
		public const uint REG_A2B0_INTPND1       	= 0x19;
		public const uint BITP_A2B_INTPND1_IO6PND	= 0x06;
		public const uint BITM_A2B_INTPND1_IO6PND	= 0x40;
		public const uint BITP_A2B_INTPND1_IO5PND	= 0x05;
		public const uint BITM_A2B_INTPND1_IO5PND	= 0x20;
		public const uint BITP_A2B_INTPND1_IO4PND	= 0x04;
		public const uint BITM_A2B_INTPND1_IO4PND	= 0x10;
		public const uint BITP_A2B_INTPND1_IO3PND	= 0x03;
		public const uint BITM_A2B_INTPND1_IO3PND	= 0x08;
		public const uint BITP_A2B_INTPND1_IO2PND	= 0x02;
		public const uint BITM_A2B_INTPND1_IO2PND	= 0x04;
		public const uint BITP_A2B_INTPND1_IO1PND	= 0x01;
		public const uint BITM_A2B_INTPND1_IO1PND	= 0x02;
		public const uint BITP_A2B_INTPND1_IO0PND	= 0x00;
		public const uint BITM_A2B_INTPND1_IO0PND	= 0x01;
		public const uint REG_A2B0_INTPND1_RESET 	= 0x00;
		/// <summary>
		/// INTPND2 names four flags at bits 0 to 3, SLVIRQ being the highest.
		/// </summary>
		public const uint REG_A2B0_INTPND2       	= 0x1A;
		public const uint BITP_A2B_INTPND2_SLVIRQ	= 0x03;
		public const uint BITM_A2B_INTPND2_SLVIRQ	= 0x08;
		public const uint BITP_A2B_INTPND2_ICRCERR	= 0x02;
		public const uint BITM_A2B_INTPND2_ICRCERR	= 0x04;
		public const uint BITP_A2B_INTPND2_I2CERR	= 0x01;
		public const uint BITM_A2B_INTPND2_I2CERR	= 0x02;
		public const uint BITP_A2B_INTPND2_DSCDONE	= 0x00;
		public const uint BITM_A2B_INTPND2_DSCDONE	= 0x01;
		public const uint REG_A2B0_INTPND2_RESET 	= 0x00;
		/// <summary>
		/// INTMSK0 to INTMSK2 sit at 0x1B to 0x1D, each three addresses after INTPND0 to INTPND2,
		/// and have no field constants here.
		/// </summary>
		public const uint REG_A2B0_INTMSK0       	= 0x1B;
		public const uint REG_A2B0_INTMSK0_RESET 	= 0x00;
		public const uint REG_A2B0_INTMSK1       	= 0x1C;
		public const uint REG_A2B0_INTMSK1_RESET 	= 0x00;
		public const uint REG_A2B0_INTMSK2       	= 0x1D;
		public const uint REG_A2B0_INTMSK2_RESET 	= 0x00;
		/// <summary>
		/// THRESHLD values are n &lt;&lt; 5 for n from 0 to 7, and the number in each name is 2 to
		/// the power n + 1: 0x60 is 3 &lt;&lt; 5, giving 2^4 = 16, and 0xE0 is 7 &lt;&lt; 5, giving
		/// 256.
		/// </summary>
		public const uint REG_A2B0_BECCTL        	= 0x1E;
		public const uint BITP_A2B_BECCTL_THRESHLD	= 0x05;
		public const uint BITM_A2B_BECCTL_THRESHLD	= 0xE0;
		public const uint ENUM_A2B_BECCTL_THRESHLD_128	= 0xC0;
		public const uint ENUM_A2B_BECCTL_THRESHLD_32	= 0x80;
		public const uint ENUM_A2B_BECCTL_THRESHLD_4	= 0x20;
		public const uint ENUM_A2B_BECCTL_THRESHLD_16	= 0x60;
		public const uint ENUM_A2B_BECCTL_THRESHLD_2	= 0x00;
		public const uint ENUM_A2B_BECCTL_THRESHLD_256	= 0xE0;
		public const uint ENUM_A2B_BECCTL_THRESHLD_8	= 0x40;
		public const uint ENUM_A2B_BECCTL_THRESHLD_64	= 0xA0;
		/// <summary>
		/// The five enable flags below THRESHLD fill bits 0 to 4, each En value equal to its mask,
		/// so enabling all five is 0x1F.
		/// </summary>
		public const uint BITP_A2B_BECCTL_ENICRC 	= 0x04;
		public const uint BITM_A2B_BECCTL_ENICRC 	= 0x10;
		public const uint ENUM_A2B_BECCTL_ENICRC_En	= 0x10;
		public const uint ENUM_A2B_BECCTL_ENICRC_Dis	= 0x00;
		public const uint BITP_A2B_BECCTL_ENDP   	= 0x03;
		public const uint BITM_A2B_BECCTL_ENDP   	= 0x08;
		public const uint ENUM_A2B_BECCTL_ENDP_En	= 0x08;
		public const uint ENUM_A2B_BECCTL_ENDP_Dis	= 0x00;
		public const uint BITP_A2B_BECCTL_ENCRC  	= 0x02;
		public const uint BITM_A2B_BECCTL_ENCRC  	= 0x04;
		public const uint ENUM_A2B_BECCTL_ENCRC_En	= 0x04;
		public const uint ENUM_A2B_BECCTL_ENCRC_Dis	= 0x00;
		public const uint BITP_A2B_BECCTL_ENDD   	= 0x01;
		public const uint BITM_A2B_BECCTL_ENDD   	= 0x02;
		public const uint ENUM_A2B_BECCTL_ENDD_En	= 0x02;
		public const uint ENUM_A2B_BECCTL_ENDD_Dis	= 0x00;
		public const uint BITP_A2B_BECCTL_ENHDCNT	= 0x00;
		public const uint BITM_A2B_BECCTL_ENHDCNT	= 0x01;
		public const uint ENUM_A2B_BECCTL_ENHDCNT_En	= 0x01;
		public const uint ENUM_A2B_BECCTL_ENHDCNT_Dis	= 0x00;
		public const uint REG_A2B0_BECCTL_RESET  	= 0x00;
		public const uint REG_A2B0_BECNT         	= 0x1F;
		public const uint REG_A2B0_BECNT_RESET   	= 0x00;
		public const uint REG_A2B0_TESTMODE      	= 0x20;
		public const uint BITP_A2B_TESTMODE_PRBSN2N	= 0x02;
		public const uint BITM_A2B_TESTMODE_PRBSN2N	= 0x04;
		public const uint BITP_A2B_TESTMODE_PRBSDN	= 0x01;
		public const uint BITM_A2B_TESTMODE_PRBSDN	= 0x02;
		public const uint BITP_A2B_TESTMODE_PRBSUP	= 0x00;
		public const uint BITM_A2B_TESTMODE_PRBSUP	= 0x01;
		public const uint REG_A2B0_TESTMODE_RESET	= 0x00;
		/// <summary>
		/// ERRCNT0 to ERRCNT3 take consecutive addresses, so ERRCNTn is 0x21 + n; none has field
		/// constants.
		/// </summary>
		public const uint REG_A2B0_ERRCNT0       	= 0x21;
		public const uint REG_A2B0_ERRCNT0_RESET 	= 0x00;
		public const uint REG_A2B0_ERRCNT1       	= 0x22;
		public const uint REG_A2B0_ERRCNT1_RESET 	= 0x00;
		public const uint REG_A2B0_ERRCNT2       	= 0x23;
		public const uint REG_A2B0_ERRCNT2_RESET 	= 0x00;
		public const uint REG_A2B0_ERRCNT3       	= 0x24;
		public const uint REG_A2B0_ERRCNT3_RESET 	= 0x00;
		/// <summary>
		/// CCLKEN and CCLKRATE use bits 0 and 1, while the CLKOUT values step by 0x10 through bits
		/// 4 to 6, where no BITM here reaches. With n = value &gt;&gt; 4, each name's divider is 16
		/// &lt;&lt; (n - 1): 0x10 names 16, 0x40 names 128 and 0x70 names 1024, and n = 0 is
		/// USE_CCLKRATE.
		/// </summary>
		public const uint REG_A2B0_CLKCFG        	= 0x49;
		public const uint BITP_A2B_CLKCFG_CCLKRATE	= 0x01;
		public const uint BITM_A2B_CLKCFG_CCLKRATE	= 0x02;
		public const uint ENUM_A2B_CLKCFG_CLKOUT_DIV512	= 0x60;
		public const uint ENUM_A2B_CLKCFG_CLKOUT_DIV128	= 0x40;
		public const uint ENUM_A2B_CLKCFG_CLKOUT_DIV16	= 0x10;
		public const uint ENUM_A2B_CLKCFG_CLKOUT_DIV64	= 0x30;
		public const uint ENUM_A2B_CLKCFG_USE_CCLKRATE	= 0x00;
		public const uint ENUM_A2B_CLKCFG_CLKOUT_DIV1024	= 0x70;
		public const uint ENUM_A2B_CLKCFG_CLKOUT_DIV32	= 0x20;
		public const uint ENUM_A2B_CLKCFG_CLKOUT_DIV256	= 0x50;
		public const uint BITP_A2B_CLKCFG_CCLKEN 	= 0x00;
		public const uint BITM_A2B_CLKCFG_CCLKEN 	= 0x01;
		public const uint REG_A2B0_CLKCFG_RESET  	= 0x00;
		/// <summary>
		/// Each GPIODAT High value equals the pin's mask and Low is zero, so a pin's level is
		/// (value &amp; mask) != 0.
		/// </summary>
		public const uint REG_A2B0_GPIODAT       	= 0x4A;
		public const uint BITP_A2B_GPIODAT_IO6DAT	= 0x06;
		public const uint BITM_A2B_GPIODAT_IO6DAT	= 0x40;
		public const uint ENUM_A2B_GPIODAT_IO6_High	= 0x40;
		public const uint ENUM_A2B_GPIODAT_IO6_Low	= 0x00;
		public const uint BITP_A2B_GPIODAT_IO5DAT	= 0x05;
		public const uint BITM_A2B_GPIODAT_IO5DAT	= 0x20;
		public const uint ENUM_A2B_GPIODAT_IO5_High	= 0x20;
		public const uint ENUM_A2B_GPIODAT_IO5_Low	= 0x00;
		public const uint BITP_A2B_GPIODAT_IO4DAT	= 0x04;
		public const uint BITM_A2B_GPIODAT_IO4DAT	= 0x10;
		public const uint ENUM_A2B_GPIODAT_IO4_High	= 0x10;
		public const uint ENUM_A2B_GPIODAT_IO4_Low	= 0x00;
		public const uint BITP_A2B_GPIODAT_IO3DAT	= 0x03;
		public const uint BITM_A2B_GPIODAT_IO3DAT	= 0x08;
		public const uint ENUM_A2B_GPIODAT_IO3_High	= 0x08;
		public const uint ENUM_A2B_GPIODAT_IO3_Low	= 0x00;
		public const uint BITP_A2B_GPIODAT_IO2DAT	= 0x02;
		public const uint BITM_A2B_GPIODAT_IO2DAT	= 0x04;
		public const uint ENUM_A2B_GPIODAT_IO2_High	= 0x04;
		public const uint ENUM_A2B_GPIODAT_IO2_Low	= 0x00;
		public const uint BITP_A2B_GPIODAT_IO1DAT	= 0x01;
		public const uint BITM_A2B_GPIODAT_IO1DAT	= 0x02;
		public const uint ENUM_A2B_GPIODAT_IO1_High	= 0x02;
		public const uint ENUM_A2B_GPIODAT_IO1_Low	= 0x00;
		public const uint BITP_A2B_GPIODAT_IO0DAT	= 0x00;
		public const uint BITM_A2B_GPIODAT_IO0DAT	= 0x01;
		public const uint ENUM_A2B_GPIODAT_IO0_High	= 0x01;
		public const uint ENUM_A2B_GPIODAT_IO0_Low	= 0x00;
		public const uint REG_A2B0_GPIODAT_RESET 	= 0x00;
		/// <summary>
		/// By the constant names, GPIODATSET pairs each IO bit with Set and a zero No_Action, so
		/// 0x05 written here names Set for IO0 and IO2 and No_Action for the other five.
		/// </summary>
		public const uint REG_A2B0_GPIODATSET    	= 0x4B;
		public const uint BITP_A2B_GPIODATSET_IO6DSET	= 0x06;
		public const uint BITM_A2B_GPIODATSET_IO6DSET	= 0x40;
		public const uint ENUM_A2B_GPIODATSET_IO6_Set	= 0x40;
		public const uint ENUM_A2B_GPIODATSET_IO6_No_Action	= 0x00;
		public const uint BITP_A2B_GPIODATSET_IO5DSET	= 0x05;
		public const uint BITM_A2B_GPIODATSET_IO5DSET	= 0x20;
		public const uint ENUM_A2B_GPIODATSET_IO5_Set	= 0x20;
		public const uint ENUM_A2B_GPIODATSET_IO5_No_Action	= 0x00;
		public const uint BITP_A2B_GPIODATSET_IO4DSET	= 0x04;
		public const uint BITM_A2B_GPIODATSET_IO4DSET	= 0x10;
		public const uint ENUM_A2B_GPIODATSET_IO4_Set	= 0x10;
		public const uint ENUM_A2B_GPIODATSET_IO4_No_Action	= 0x00;
		public const uint BITP_A2B_GPIODATSET_IO3DSET	= 0x03;
		public const uint BITM_A2B_GPIODATSET_IO3DSET	= 0x08;
		public const uint ENUM_A2B_GPIODATSET_IO3_Set	= 0x08;
		public const uint ENUM_A2B_GPIODATSET_IO3_No_Action	= 0x00;
		public const uint BITP_A2B_GPIODATSET_IO2DSET	= 0x02;
		public const uint BITM_A2B_GPIODATSET_IO2DSET	= 0x04;
		public const uint ENUM_A2B_GPIODATSET_IO2_Set	= 0x04;
		public const uint ENUM_A2B_GPIODATSET_IO2_No_Action	= 0x00;
		public const uint BITP_A2B_GPIODATSET_IO1DSET	= 0x01;
		public const uint BITM_A2B_GPIODATSET_IO1DSET	= 0x02;
		public const uint ENUM_A2B_GPIODATSET_IO1_Set	= 0x02;
		public const uint ENUM_A2B_GPIODATSET_IO1_No_Action	= 0x00;
		public const uint BITP_A2B_GPIODATSET_IO0DSET	= 0x00;
		public const uint BITM_A2B_GPIODATSET_IO0DSET	= 0x01;
		public const uint ENUM_A2B_GPIODATSET_IO0_Set	= 0x01;
		public const uint ENUM_A2B_GPIODATSET_IO0_No_Action	= 0x00;
		public const uint REG_A2B0_GPIODATSET_RESET	= 0x00;
		/// <summary>
		/// GPIODATCLR uses the same bit per pin as GPIODATSET with Clear in place of Set, so one
		/// byte sent to both names opposite actions on the same pins.
		/// </summary>
		public const uint REG_A2B0_GPIODATCLR    	= 0x4C;
		public const uint BITP_A2B_GPIODATCLR_IO6DCLR	= 0x06;
		public const uint BITM_A2B_GPIODATCLR_IO6DCLR	= 0x40;
		public const uint ENUM_A2B_GPIODATCLR_IO6_Clear	= 0x40;
		public const uint ENUM_A2B_GPIODATCLR_IO6_No_Action	= 0x00;
		public const uint BITP_A2B_GPIODATCLR_IO5DCLR	= 0x05;
		public const uint BITM_A2B_GPIODATCLR_IO5DCLR	= 0x20;
		public const uint ENUM_A2B_GPIODATCLR_IO5_Clear	= 0x20;
		public const uint ENUM_A2B_GPIODATCLR_IO5_No_Action	= 0x00;
		public const uint BITP_A2B_GPIODATCLR_IO4DCLR	= 0x04;
		public const uint BITM_A2B_GPIODATCLR_IO4DCLR	= 0x10;
		public const uint ENUM_A2B_GPIODATCLR_IO4_Clear	= 0x10;
		public const uint ENUM_A2B_GPIODATCLR_IO4_No_Action	= 0x00;
		public const uint BITP_A2B_GPIODATCLR_IO3DCLR	= 0x03;
		public const uint BITM_A2B_GPIODATCLR_IO3DCLR	= 0x08;
		public const uint ENUM_A2B_GPIODATCLR_IO3_Clear	= 0x08;
		public const uint ENUM_A2B_GPIODATCLR_IO3_No_Action	= 0x00;
		public const uint BITP_A2B_GPIODATCLR_IO2DCLR	= 0x02;
		public const uint BITM_A2B_GPIODATCLR_IO2DCLR	= 0x04;
		public const uint ENUM_A2B_GPIODATCLR_IO2_Clear	= 0x04;
		public const uint ENUM_A2B_GPIODATCLR_IO2_No_Action	= 0x00;
		public const uint BITP_A2B_GPIODATCLR_IO1DCLR	= 0x01;
		public const uint BITM_A2B_GPIODATCLR_IO1DCLR	= 0x02;
		public const uint ENUM_A2B_GPIODATCLR_IO1_Clear	= 0x02;
		public const uint ENUM_A2B_GPIODATCLR_IO1_No_Action	= 0x00;
		public const uint BITP_A2B_GPIODATCLR_IO0DCLR	= 0x00;
		public const uint BITM_A2B_GPIODATCLR_IO0DCLR	= 0x01;
		public const uint ENUM_A2B_GPIODATCLR_IO0_Clear	= 0x01;
		public const uint ENUM_A2B_GPIODATCLR_IO0_No_Action	= 0x00;
		public const uint REG_A2B0_GPIODATCLR_RESET	= 0x00;
		/// <summary>
		/// GPIOOEN gives each pin an En value equal to its mask, so enabling IO0 to IO6 together is
		/// 0x7F.
		/// </summary>
		public const uint REG_A2B0_GPIOOEN       	= 0x4D;
		public const uint BITP_A2B_GPIOOEN_IO6OEN	= 0x06;
		public const uint BITM_A2B_GPIOOEN_IO6OEN	= 0x40;
		public const uint ENUM_A2B_GPIOOEN_IO6_En	= 0x40;
		public const uint ENUM_A2B_GPIOOEN_IO6_Dis	= 0x00;
		public const uint BITP_A2B_GPIOOEN_IO5OEN	= 0x05;
		public const uint BITM_A2B_GPIOOEN_IO5OEN	= 0x20;
		public const uint ENUM_A2B_GPIOOEN_IO5_En	= 0x20;
		public const uint ENUM_A2B_GPIOOEN_IO5_Dis	= 0x00;
		public const uint BITP_A2B_GPIOOEN_IO4OEN	= 0x04;
		public const uint BITM_A2B_GPIOOEN_IO4OEN	= 0x10;
		public const uint ENUM_A2B_GPIOOEN_IO4_En	= 0x10;
		public const uint ENUM_A2B_GPIOOEN_IO4_Dis	= 0x00;
		public const uint BITP_A2B_GPIOOEN_IO3OEN	= 0x03;
		public const uint BITM_A2B_GPIOOEN_IO3OEN	= 0x08;
		public const uint ENUM_A2B_GPIOOEN_IO3_En	= 0x08;
		public const uint ENUM_A2B_GPIOOEN_IO3_Dis	= 0x00;
		public const uint BITP_A2B_GPIOOEN_IO2OEN	= 0x02;
		public const uint BITM_A2B_GPIOOEN_IO2OEN	= 0x04;
		public const uint ENUM_A2B_GPIOOEN_IO2_En	= 0x04;
		public const uint ENUM_A2B_GPIOOEN_IO2_Dis	= 0x00;
		public const uint BITP_A2B_GPIOOEN_IO1OEN	= 0x01;
		public const uint BITM_A2B_GPIOOEN_IO1OEN	= 0x02;
		public const uint ENUM_A2B_GPIOOEN_IO1_En	= 0x02;
		public const uint ENUM_A2B_GPIOOEN_IO1_Dis	= 0x00;
		public const uint BITP_A2B_GPIOOEN_IO0OEN	= 0x00;
		public const uint BITM_A2B_GPIOOEN_IO0OEN	= 0x01;
		public const uint ENUM_A2B_GPIOOEN_IO0_En	= 0x01;
		public const uint ENUM_A2B_GPIOOEN_IO0_Dis	= 0x00;
		public const uint REG_A2B0_GPIOOEN_RESET 	= 0x00;
		/// <summary>
		/// GPIOIEN repeats the GPIOOEN layout at 0x4E; IO5 and IO6 enabled is 0x20 | 0x40 = 0x60.
		/// </summary>
		public const uint REG_A2B0_GPIOIEN       	= 0x4E;
		public const uint BITP_A2B_GPIOIEN_IO6IEN	= 0x06;
		public const uint BITM_A2B_GPIOIEN_IO6IEN	= 0x40;
		public const uint ENUM_A2B_GPIOIEN_IO6_En	= 0x40;
		public const uint ENUM_A2B_GPIOIEN_IO6_Dis	= 0x00;
		public const uint BITP_A2B_GPIOIEN_IO5IEN	= 0x05;
		public const uint BITM_A2B_GPIOIEN_IO5IEN	= 0x20;
		public const uint ENUM_A2B_GPIOIEN_IO5_En	= 0x20;
		public const uint ENUM_A2B_GPIOIEN_IO5_Dis	= 0x00;
		public const uint BITP_A2B_GPIOIEN_IO4IEN	= 0x04;
		public const uint BITM_A2B_GPIOIEN_IO4IEN	= 0x10;
		public const uint ENUM_A2B_GPIOIEN_IO4_En	= 0x10;
		public const uint ENUM_A2B_GPIOIEN_IO4_Dis	= 0x00;
		public const uint BITP_A2B_GPIOIEN_IO3IEN	= 0x03;
		public const uint BITM_A2B_GPIOIEN_IO3IEN	= 0x08;
		public const uint ENUM_A2B_GPIOIEN_IO3_En	= 0x08;
		public const uint ENUM_A2B_GPIOIEN_IO3_Dis	= 0x00;
		public const uint BITP_A2B_GPIOIEN_IO2IEN	= 0x02;
		public const uint BITM_A2B_GPIOIEN_IO2IEN	= 0x04;
		public const uint ENUM_A2B_GPIOIEN_IO2_En	= 0x04;
		public const uint ENUM_A2B_GPIOIEN_IO2_Dis	= 0x00;
		public const uint BITP_A2B_GPIOIEN_IO1IEN	= 0x01;
		public const uint BITM_A2B_GPIOIEN_IO1IEN	= 0x02;
		public const uint ENUM_A2B_GPIOIEN_IO1_En	= 0x02;
		public const uint ENUM_A2B_GPIOIEN_IO1_Dis	= 0x00;
		public const uint BITP_A2B_GPIOIEN_IO0IEN	= 0x00;
		public const uint BITM_A2B_GPIOIEN_IO0IEN	= 0x01;
		public const uint ENUM_A2B_GPIOIEN_IO0_En	= 0x01;
		public const uint ENUM_A2B_GPIOIEN_IO0_Dis	= 0x00;
		public const uint REG_A2B0_GPIOIEN_RESET 	= 0x00;
		/// <summary>
		/// GPIOIN has masks but no ENUM values, so a pin is tested as (value &amp;
		/// BITM_A2B_GPIOIN_IO4IN) != 0 for IO4.
		/// </summary>
		public const uint REG_A2B0_GPIOIN        	= 0x4F;
		public const uint BITP_A2B_GPIOIN_IO6IN  	= 0x06;
		public const uint BITM_A2B_GPIOIN_IO6IN  	= 0x40;
		public const uint BITP_A2B_GPIOIN_IO5IN  	= 0x05;
		public const uint BITM_A2B_GPIOIN_IO5IN  	= 0x20;
		public const uint BITP_A2B_GPIOIN_IO4IN  	= 0x04;
		public const uint BITM_A2B_GPIOIN_IO4IN  	= 0x10;
		public const uint BITP_A2B_GPIOIN_IO3IN  	= 0x03;
		public const uint BITM_A2B_GPIOIN_IO3IN  	= 0x08;
		public const uint BITP_A2B_GPIOIN_IO2IN  	= 0x02;
		public const uint BITM_A2B_GPIOIN_IO2IN  	= 0x04;
		public const uint BITP_A2B_GPIOIN_IO1IN  	= 0x01;
		public const uint BITM_A2B_GPIOIN_IO1IN  	= 0x02;
		public const uint BITP_A2B_GPIOIN_IO0IN  	= 0x00;
		public const uint BITM_A2B_GPIOIN_IO0IN  	= 0x01;
		public const uint REG_A2B0_GPIOIN_RESET  	= 0x00;
		/// <summary>
		/// PINTEN follows the same per-pin bit layout, En equal to each mask and Dis zero.
		/// </summary>
		public const uint REG_A2B0_PINTEN        	= 0x50;
		public const uint BITP_A2B_PINTEN_IO6IE  	= 0x06;
		public const uint BITM_A2B_PINTEN_IO6IE  	= 0x40;
		public const uint ENUM_A2B_PINTEN_IO6_En 	= 0x40;
		public const uint ENUM_A2B_PINTEN_IO6_Dis	= 0x00;
		public const uint BITP_A2B_PINTEN_IO5IE  	= 0x05;
		public const uint BITM_A2B_PINTEN_IO5IE  	= 0x20;
		public const uint ENUM_A2B_PINTEN_IO5_En 	= 0x20;
		public const uint ENUM_A2B_PINTEN_IO5_Dis	= 0x00;
		public const uint BITP_A2B_PINTEN_IO4IE  	= 0x04;
		public const uint BITM_A2B_PINTEN_IO4IE  	= 0x10;
		public const uint ENUM_A2B_PINTEN_IO4_En 	= 0x10;
		public const uint ENUM_A2B_PINTEN_IO4_Dis	= 0x00;
		public const uint BITP_A2B_PINTEN_IO3IE  	= 0x03;
		public const uint BITM_A2B_PINTEN_IO3IE  	= 0x08;
		public const uint ENUM_A2B_PINTEN_IO3_En 	= 0x08;
		public const uint ENUM_A2B_PINTEN_IO3_Dis	= 0x00;
		public const uint BITP_A2B_PINTEN_IO2IE  	= 0x02;
		public const uint BITM_A2B_PINTEN_IO2IE  	= 0x04;
		public const uint ENUM_A2B_PINTEN_IO2_En 	= 0x04;
		public const uint ENUM_A2B_PINTEN_IO2_Dis	= 0x00;
		public const uint BITP_A2B_PINTEN_IO1IE  	= 0x01;
		public const uint BITM_A2B_PINTEN_IO1IE  	= 0x02;
		public const uint ENUM_A2B_PINTEN_IO1_En 	= 0x02;
		public const uint ENUM_A2B_PINTEN_IO1_Dis	= 0x00;
		public const uint BITP_A2B_PINTEN_IO0IE  	= 0x00;
		public const uint BITM_A2B_PINTEN_IO0IE  	= 0x01;
		public const uint ENUM_A2B_PINTEN_IO0_En 	= 0x01;
		public const uint ENUM_A2B_PINTEN_IO0_Dis	= 0x00;
		public const uint REG_A2B0_PINTEN_RESET  	= 0x00;
		/// <summary>
		/// PINTINV repeats that layout again at 0x51, the address just before PINCFG at 0x52.
		/// </summary>
		public const uint REG_A2B0_PINTINV       	= 0x51;
		public const uint BITP_A2B_PINTINV_IO6INV	= 0x06;
		public const uint BITM_A2B_PINTINV_IO6INV	= 0x40;
		public const uint ENUM_A2B_PINTINV_IO6_En	= 0x40;
		public const uint ENUM_A2B_PINTINV_IO6_Dis	= 0x00;
		public const uint BITP_A2B_PINTINV_IO5INV	= 0x05;
		public const uint BITM_A2B_PINTINV_IO5INV	= 0x20;
		public const uint ENUM_A2B_PINTINV_IO5_En	= 0x20;
		public const uint ENUM_A2B_PINTINV_IO5_Dis	= 0x00;
		public const uint BITP_A2B_PINTINV_IO4INV	= 0x04;
		public const uint BITM_A2B_PINTINV_IO4INV	= 0x10;
		public const uint ENUM_A2B_PINTINV_IO4_En	= 0x10;
		public const uint ENUM_A2B_PINTINV_IO4_Dis	= 0x00;
		public const uint BITP_A2B_PINTINV_IO3INV	= 0x03;
		public const uint BITM_A2B_PINTINV_IO3INV	= 0x08;
		public const uint ENUM_A2B_PINTINV_IO3_En	= 0x08;
		public const uint ENUM_A2B_PINTINV_IO3_Dis	= 0x00;
		public const uint BITP_A2B_PINTINV_IO2INV	= 0x02;
		public const uint BITM_A2B_PINTINV_IO2INV	= 0x04;
		public const uint ENUM_A2B_PINTINV_IO2_En	= 0x04;
		public const uint ENUM_A2B_PINTINV_IO2_Dis	= 0x00;
		public const uint BITP_A2B_PINTINV_IO1INV	= 0x01;
		public const uint BITM_A2B_PINTINV_IO1INV	= 0x02;
		public const uint ENUM_A2B_PINTINV_IO1_En	= 0x02;
		public const uint ENUM_A2B_PINTINV_IO1_Dis	= 0x00;
		public const uint BITP_A2B_PINTINV_IO0INV	= 0x00;
		public const uint BITM_A2B_PINTINV_IO0INV	= 0x01;
		public const uint ENUM_A2B_PINTINV_IO0_En	= 0x01;
		public const uint ENUM_A2B_PINTINV_IO0_Dis	= 0x00;
		public const uint REG_A2B0_PINTINV_RESET 	= 0x00;
		/// <summary>
		/// RAISE has no field constants, so the whole byte is its value.
		/// </summary>
		public const uint REG_A2B0_RAISE         	= 0x54;
		public const uint REG_A2B0_RAISE_RESET   	= 0x00;
		/// <summary>
		/// GENERR names five flags at bits 0 to 4, in the same order as the BECCTL enables, with no
		/// ENUM values.
		/// </summary>
		public const uint REG_A2B0_GENERR        	= 0x55;
		public const uint BITP_A2B_GENERR_GENICRCERR	= 0x04;
		public const uint BITM_A2B_GENERR_GENICRCERR	= 0x10;
		public const uint BITP_A2B_GENERR_GENDPERR	= 0x03;
		public const uint BITM_A2B_GENERR_GENDPERR	= 0x08;
		public const uint BITP_A2B_GENERR_GENCRCERR	= 0x02;
		public const uint BITM_A2B_GENERR_GENCRCERR	= 0x04;
		public const uint BITP_A2B_GENERR_GENDDERR	= 0x01;
		public const uint BITM_A2B_GENERR_GENDDERR	= 0x02;
		public const uint BITP_A2B_GENERR_GENHCERR	= 0x00;
		public const uint BITM_A2B_GENERR_GENHCERR	= 0x01;
		public const uint REG_A2B0_GENERR_RESET  	= 0x00;
		// Reset values of the registers the node model starts from (GraphProperties).
		public const uint REG_A2B0_SEED0_RESET	= 0x79;
		/// <summary>
		/// These reset values have no REG_ address constants in either part of the class, so they
		/// pair with their registers only by name.
		/// </summary>
		public const uint REG_A2B0_SEED1_RESET	= 0x00;
		public const uint REG_A2B0_SEED2_RESET	= 0x00;
		public const uint REG_A2B0_SEED3_RESET	= 0x00;
		/// <summary>
		/// Every reset from VREGCTL down to BSDSTAT is zero, so only SEED0 among this group starts
		/// nonzero.
		/// </summary>
		public const uint REG_A2B0_VREGCTL_RESET	= 0x00;
		public const uint REG_A2B0_TXACTL_RESET	= 0x00;
		public const uint REG_A2B0_RXACTL_RESET	= 0x00;
		public const uint REG_A2B0_TXBCTL_RESET	= 0x00;
		public const uint REG_A2B0_RXBCTL_RESET	= 0x00;
		public const uint REG_A2B0_TXCTL_RESET	= 0x00;
		public const uint REG_A2B0_RXCTL_RESET	= 0x00;
		public const uint REG_A2B0_TRANSTAT_RESET	= 0x00;
		public const uint REG_A2B0_NSCURCNT_RESET	= 0x00;
		public const uint REG_A2B0_SWSTAT2_RESET	= 0x00;
		public const uint REG_A2B0_SWSTAT3_RESET	= 0x00;
		public const uint REG_A2B0_BSDSTAT_RESET	= 0x00;

	}
}
