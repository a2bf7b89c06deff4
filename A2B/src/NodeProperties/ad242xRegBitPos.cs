namespace A2B.NodeProperties
{
    /// <summary>
    /// Holds the chip's bit layout as plain constants, grouped by register. BITP is a field's
    /// lowest bit and BITL its width in bits. BITM is the field mask, equal to ((1 &lt;&lt; BITL) -
    /// 1) &lt;&lt; BITP. ENUM values are already shifted into place, so a maintainer ORs them into
    /// the register value directly and never shifts them again by BITP. Every mask fits in the low
    /// byte, since these registers are eight bits wide. The constants are uint, so ~BITM sets all
    /// upper 24 bits and must be narrowed to a byte before the result is written back.
    /// </summary>
    public static class ad242xRegBitPos
    {

        // Bit position definitions for the A2B_DATCTL register

        public const uint BITP_A2B_DATCTL_ENDSNIFF = 5U;               /*  End Packet Sniff Enable                                             */
        /// <summary>
        /// The mask equals 1 &lt;&lt; 5, matching the position above. Keep the two in step if
        /// either one changes.
        /// </summary>
        public const uint BITM_A2B_DATCTL_ENDSNIFF = 0x00000020U;          /* BITM - End Packet Sniff Enable                                   */
        /// <summary>
        /// This value equals the mask, so ORing it sets the bit. The _DIS value of zero cannot
        /// clear the bit by ORing; clear it with value &amp; ~BITM instead.
        /// </summary>
        public const uint ENUM_A2B_DATCTL_ENDSNIFF_EN = 0x00000020U;       /* END_SNIFF: Enable                                                */
        public const uint ENUM_A2B_DATCTL_ENDSNIFF_DIS = 0U;       /* END_SNIFF: Disable                                               */

        //Additions adding for ad242x in(A2B-3968)

        //Bit position<< BITP >> and mask<< BITM >> definitions for each register

        // Bit position definitions for the AD242X_PDMCTL register

        public const uint BITP_AD242X_PDMCTL_PDMRATE = 5U;                /* PDM RATE 00 -> RATE_2 01 -> RATE_4 10 -> RATE_5 11 -> Reserved  */
        /// <summary>
        /// This is a two-bit field at bits 5 and 6, so the mask is 0x3 &lt;&lt; 5 = 0x60. To read
        /// it, use (reg &amp; 0x60) &gt;&gt; 5. For example, reg 0x40 gives field 2.
        /// </summary>
        public const uint BITM_AD242X_PDMCTL_PDMRATE = 0x00000060U;        /* BITM - PDM RATE 00 -> RATE_2 01 -> RATE_4 10 -> RATE_5 11 -> Reserved  */

        // Bit position definitions for the AD242X_LDNSLOTS register
        public const uint BITM_AD242X_LDNSLOTS_DNMASKEN = 0x00000080U;     /* BITM - Local Down Mask Enable                                    */
        /// <summary>
        /// This position matches the mask above, since 1 &lt;&lt; 7 = 0x80.
        /// </summary>
        public const uint BITP_AD242X_LDNSLOTS_DNMASKEN = 7U;

        // Bit position definitions for the AD242X_I2SRATE register
        public const uint BITM_AD242X_I2SRATE_BCLKRATE = 0x00000038U;
        /// <summary>
        /// SHARE has a mask but no position constant here. Its bit is 7, the single set bit of
        /// 0x80.
        /// </summary>
        public const uint BITM_AD242X_I2SRATE_SHARE = 0x00000080U;
        /// <summary>
        /// BCLKRATE spans bits 3 to 5, because 0x38 &gt;&gt; 3 = 0x7. That makes it a three-bit
        /// field holding 0 to 7.
        /// </summary>
        public const uint BITP_AD242X_I2SRATE_BCLKRATE = 3U;

        // Bit position definitions for the AD242X_PINTEN register - Update

        public const uint BITM_AD242X_PINTEN_IO7IE = 0x00000080U; /* BITM - GPIO Pin 7 Input Enable                                   */
        /// <summary>
        /// This value is the same as the IO7IE mask, so ORing it enables pin 7 and leaves the other
        /// pins alone.
        /// </summary>
        public const uint ENUM_AD242X_PINTEN_IO7_EN = 0x00000080U;  /* IO7IE: Enable                                                    */

        // Bit position definitions for the AD242X_PINTINV register - Update

        public const uint BITM_AD242X_PINTINV_IO7INV = 0x00000080U;        /* BITM - GPIO Interrupt Pin 7 Input Invert                         */
        /// <summary>
        /// This value equals the invert mask. Setting it inverts the interrupt sense for pin 7
        /// only.
        /// </summary>
        public const uint ENUM_AD242X_PINTINV_IO7_EN = 0x00000080U;

        // Bit position definitions for the AD242X_GPIODAT register - Update

        public const uint BITM_AD242X_GPIODAT_IO7DAT = 0x00000080U;        /* BITM - GPIO Pin 7 I/O Data                                       */

        /// <summary>
        /// High is the mask value. Low is zero, so clearing the bit needs an AND with the
        /// complement of the mask.
        /// </summary>
        public const uint ENUM_AD242X_GPIODAT_IO7_HIGH = 0x00000080U;      /* IO7DAT: High                                                     */

        // Bit position definitions for the AD242X_GPIOIEN register

        public const uint BITM_AD242X_GPIOIEN_IO7IEN = 0x00000080U;        /* BITM - GPIO Pin 7 Input Enable                                   */

        // Bit position definitions for the AD242X_INTPND0 register

        public const uint BITM_AD242X_INTPND0_SRFCRCERR = 0x00000080U;     /* BITM - Super Frame CRC Error                                     */

        // Bit Pos defines for the AD242X_GPIOOEN register

        public const uint BITP_AD242X_GPIOOEN_IO7OEN = 7U;                /* BITP - GPIO Pin 7 Output Enable                                  */

        /// <summary>
        /// This mask agrees with position 7 above.
        /// </summary>
        public const uint BITM_AD242X_GPIOOEN_IO7OEN = 0x00000080U;        /* BITM - GPIO Pin 7 Output Enable                                  */

        // Bit mask defines for the AD242X_PINCFG register

        public const uint BITM_AD242X_PINCFG_IRQTS = 0x00000020U;              /* IRQ Pin Tri-State Enable                                         */
        /// <summary>
        /// IRQTS and IRQINV are adjacent single bits, 5 and 4. A write that changes one of them
        /// must preserve the other, by read-modify-write under its own mask.
        /// </summary>
        public const uint BITM_AD242X_PINCFG_IRQINV = 0x00000010U;             /* IRQ Pin Invert for level IRQ                                     */
        /// <summary>
        /// This position pairs with the 0x20 mask above.
        /// </summary>
        public const uint BITP_AD242X_PINCFG_IRQTS = 5U;
        /// <summary>
        /// This position pairs with the 0x10 mask above.
        /// </summary>
        public const uint BITP_AD242X_PINCFG_IRQINV = 4U;
        /// <summary>
        /// This enable value equals the IRQTS mask.
        /// </summary>
        public const uint ENUM_AD242X_PINCFG_IRQTS_EN = 0x00000020U;

        /// <summary>
        /// This enable value equals the IRQINV mask.
        /// </summary>
        public const uint ENUM_AD242X_PINCFG_IRQINV_EN = 0x00000010U;

        /// <summary>
        /// This position is declared ahead of the INTPND1 heading below. It is the 0x80 bit of that
        /// register.
        /// </summary>
        public const uint BITP_AD242X_INTPND1_IO7PND = 7U;

        // Bit mask defines for the AD242X_INTPND1 register

        public const uint BITM_AD242X_INTPND1_IO7PND = 0x00000080U;

        // Bit mask defines for the AD242X_PINTEN register

        public const uint BITM_AD242X_PINTEN_IO1IE = 0x00000002U;

        // Bit pos defines for the AD242X_CLK1CFG register

        public const uint BITP_AD242X_CLK1CFG_CLK1EN = 7U;
        /// <summary>
        /// The CLK1CFG layout is EN at bit 7, INV at bit 6, PDIV at bit 5, and DIV in bits 0 to 3.
        /// Bit 4 is not covered by any constant here.
        /// </summary>
        public const uint BITP_AD242X_CLK1CFG_CLK1INV = 6U;
        /// <summary>
        /// PDIV chooses between the two named pre-divide settings, _2 at zero and _32 at 0x20.
        /// </summary>
        public const uint BITP_AD242X_CLK1CFG_CLK1PDIV = 5U;
        /// <summary>
        /// DIV starts at bit 0, so a divider field value needs no shift. It must still be masked
        /// with 0x0F.
        /// </summary>
        public const uint BITP_AD242X_CLK1CFG_CLK1DIV = 0U;

        // Bit length defines for the AD242X_CLK1CFG register
        public const uint BITL_AD242X_CLK1CFG_CLK1DIV = 4U;
        /// <summary>
        /// The single-bit widths below, together with the four-bit DIV width, account for bits 0 to
        /// 3 and 5 to 7.
        /// </summary>
        public const uint BITL_AD242X_CLK1CFG_CLK1EN = 1U;
        /// <summary>
        /// INV is one bit wide at position 6.
        /// </summary>
        public const uint BITL_AD242X_CLK1CFG_CLK1INV = 1U;
        /// <summary>
        /// PDIV is one bit wide at position 5.
        /// </summary>
        public const uint BITL_AD242X_CLK1CFG_CLK1PDIV = 1U;

        // Bit mask defines for the AD242X_CLK1CFG register

        public const uint BITM_AD242X_CLK1CFG_CLK1EN = 0x00000080U;
        /// <summary>
        /// 0x40 = 1 &lt;&lt; 6, which agrees with BITP_AD242X_CLK1CFG_CLK1INV.
        /// </summary>
        public const uint BITM_AD242X_CLK1CFG_CLK1INV = 0x00000040U;
        /// <summary>
        /// 0x20 = 1 &lt;&lt; 5, which agrees with BITP_AD242X_CLK1CFG_CLK1PDIV.
        /// </summary>
        public const uint BITM_AD242X_CLK1CFG_CLK1PDIV = 0x00000020U;
        /// <summary>
        /// 0x0F = (1 &lt;&lt; 4) - 1, which agrees with the DIV width of 4 at position 0. DIV field
        /// values therefore range from 0 to 15.
        /// </summary>
        public const uint BITM_AD242X_CLK1CFG_CLK1DIV = 0x0000000FU;

        // Enumerated Values for the AD242X_CLK1CFG register

        public const uint ENUM_AD242X_CLK1CFG_CLK1EN_DIS = 0U;
        /// <summary>
        /// A full byte can be built by ORing the enum values with the divider field. For example,
        /// EN | INV_DIS | PDIV_32 | 3 gives 0x80 | 0 | 0x20 | 3 = 0xA3.
        /// </summary>
        public const uint ENUM_AD242X_CLK1CFG_CLK1EN_EN = 0x00000080U;
        /// <summary>
        /// Disable is zero and leaves the bit untouched when ORed. Clear the bit through its mask
        /// instead.
        /// </summary>
        public const uint ENUM_AD242X_CLK1CFG_CLK1INV_DIS = 0U;
        /// <summary>
        /// This enable value equals the INV mask.
        /// </summary>
        public const uint ENUM_AD242X_CLK1CFG_CLK1INV_EN = 0x00000040U;
        /// <summary>
        /// The _2 setting is the field value zero, so it is also what a cleared PDIV bit reads as.
        /// </summary>
        public const uint ENUM_AD242X_CLK1CFG_CLK1PDIV_2 = 0U;
        /// <summary>
        /// The _32 setting is the PDIV mask itself.
        /// </summary>
        public const uint ENUM_AD242X_CLK1CFG_CLK1PDIV_32 = 0x00000020U;


        // Bit pos defines for the AD242X_CLK2CFG register

        public const uint BITP_AD242X_CLK2CFG_CLK2EN = 7U;
        /// <summary>
        /// CLK2CFG mirrors CLK1CFG bit for bit, so the same helper code can serve both registers
        /// with only the constant names changed.
        /// </summary>
        public const uint BITP_AD242X_CLK2CFG_CLK2INV = 6U;
        /// <summary>
        /// INV sits at bit 6, as it does in CLK1CFG.
        /// </summary>
        public const uint BITP_AD242X_CLK2CFG_CLK2PDIV = 5U;
        /// <summary>
        /// DIV sits at bits 0 to 3, as it does in CLK1CFG.
        /// </summary>
        public const uint BITP_AD242X_CLK2CFG_CLK2DIV = 0U;

        // Bit length defines for the AD242X_CLK2CFG register
        public const uint BITL_AD242X_CLK2CFG_CLK2DIV = 4U;
        /// <summary>
        /// The widths match those of CLK1CFG.
        /// </summary>
        public const uint BITL_AD242X_CLK2CFG_CLK2EN = 1U;
        /// <summary>
        /// INV is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_CLK2CFG_CLK2INV = 1U;
        /// <summary>
        /// PDIV is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_CLK2CFG_CLK2PDIV = 1U;

        // Bit mask defines for the AD242X_CLK2CFG register

        public const uint BITM_AD242X_CLK2CFG_CLK2EN = 0x00000080U;
        /// <summary>
        /// 0x40 = 1 &lt;&lt; 6.
        /// </summary>
        public const uint BITM_AD242X_CLK2CFG_CLK2INV = 0x00000040U;
        /// <summary>
        /// 0x20 = 1 &lt;&lt; 5.
        /// </summary>
        public const uint BITM_AD242X_CLK2CFG_CLK2PDIV = 0x00000020U;
        /// <summary>
        /// This is a four-bit divider mask, so field values range from 0 to 15.
        /// </summary>
        public const uint BITM_AD242X_CLK2CFG_CLK2DIV = 0x0000000FU;

        // Enumerated Values for the AD242X_CLK2CFG register

        public const uint ENUM_AD242X_CLK2CFG_CLK2EN_DIS = 0U;
        /// <summary>
        /// Enable is the mask value. The matching _DIS value of zero cannot clear the bit by ORing.
        /// </summary>
        public const uint ENUM_AD242X_CLK2CFG_CLK2EN_EN = 0x00000080U;
        /// <summary>
        /// Disable is zero, so clear the bit by masking rather than by ORing this value.
        /// </summary>
        public const uint ENUM_AD242X_CLK2CFG_CLK2INV_DIS = 0U;
        /// <summary>
        /// This enable value equals the INV mask.
        /// </summary>
        public const uint ENUM_AD242X_CLK2CFG_CLK2INV_EN = 0x00000040U;
        /// <summary>
        /// The _2 setting is the zero field value.
        /// </summary>
        public const uint ENUM_AD242X_CLK2CFG_CLK2PDIV_2 = 0U;
        /// <summary>
        /// The _32 setting is the PDIV mask value.
        /// </summary>
        public const uint ENUM_AD242X_CLK2CFG_CLK2PDIV_32 = 0x00000020U;

        // Bit position definitions for the AD242X_I2SRRCTL register

        public const uint BITP_AD242X_I2SRRCTL_ENCHAN = 6U;
        /// <summary>
        /// I2SRRCTL has no constants for bits 2, 3 or 7. Its defined fields sit at 0, 1, 4, 5 and
        /// 6.
        /// </summary>
        public const uint BITP_AD242X_I2SRRCTL_STRBDIR = 5U;
        /// <summary>
        /// ENSTRB at bit 4 is separate from STRBDIR at bit 5. The two are set independently.
        /// </summary>
        public const uint BITP_AD242X_I2SRRCTL_ENSTRB = 4U;
        /// <summary>
        /// ENXBIT is bit 1, directly above ENVLSB at bit 0.
        /// </summary>
        public const uint BITP_AD242X_I2SRRCTL_ENXBIT = 1U;
        /// <summary>
        /// ENVLSB is the lowest bit, so its mask is 0x01.
        /// </summary>
        public const uint BITP_AD242X_I2SRRCTL_ENVLSB = 0U;

        // Bit length definitions for the AD242X_I2SRRCTL register
        public const uint BITL_AD242X_I2SRRCTL_ENCHAN = 1U;
        /// <summary>
        /// Every I2SRRCTL field is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_I2SRRCTL_ENSTRB = 1U;
        /// <summary>
        /// ENVLSB is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_I2SRRCTL_ENVLSB = 1U;
        /// <summary>
        /// ENXBIT is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_I2SRRCTL_ENXBIT = 1U;
        /// <summary>
        /// STRBDIR is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_I2SRRCTL_STRBDIR = 1U;

        // Bit mask definitions for the AD242X_I2SRRCTL register

        public const uint BITM_AD242X_I2SRRCTL_ENCHAN = 0x00000040U;
        /// <summary>
        /// 0x20 = 1 &lt;&lt; 5.
        /// </summary>
        public const uint BITM_AD242X_I2SRRCTL_STRBDIR = 0x00000020U;
        /// <summary>
        /// 0x10 = 1 &lt;&lt; 4.
        /// </summary>
        public const uint BITM_AD242X_I2SRRCTL_ENSTRB = 0x00000010U;
        /// <summary>
        /// 0x02 = 1 &lt;&lt; 1.
        /// </summary>
        public const uint BITM_AD242X_I2SRRCTL_ENXBIT = 0x00000002U;
        /// <summary>
        /// 0x01 = 1 &lt;&lt; 0.
        /// </summary>
        public const uint BITM_AD242X_I2SRRCTL_ENVLSB = 0x00000001U;

        // Bit position definitions for the AD242X_I2SRRSOFFS register

        public const uint BITP_AD242X_I2SRRSOFFS_RRSOFFSET = 0U;

        // Bit length definitions for the AD242X_I2SRRSOFFS register
        public const uint BITL_AD242X_I2SRRSOFFS_RRSOFFSET = 2U;

        // Bit mask definitions for the AD242X_I2SRRSOFFS register

        public const uint BITM_AD242X_I2SRRSOFFS_RRSOFFSET = 0x00000003U;

        // Bit position definitions for the AD242X_SUSCFG register

        public const uint BITP_AD242X_SUSCFG_SUSDIS = 5U;             /* Global Sustain Disable                                          */
        /// <summary>
        /// SUSOE at bit 4 has no comment of its own. Its mask is 0x10.
        /// </summary>
        public const uint BITP_AD242X_SUSCFG_SUSOE = 4U;
        /// <summary>
        /// SUSSEL occupies bits 0 to 2, so it holds 0 to 7.
        /// </summary>
        public const uint BITP_AD242X_SUSCFG_SUSSEL = 0U;             /* Sustain Interrupt Select                                        */

        // Bit length definitions for the AD242X_SUSCFG register
        public const uint BITL_AD242X_SUSCFG_SUSSEL = 3U;
        /// <summary>
        /// SUSDIS is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_SUSCFG_SUSDIS = 1U;
        /// <summary>
        /// SUSOE is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_SUSCFG_SUSOE = 1U;

        // Bit mask definitions for the AD242X_SUSCFG register

        public const uint BITM_AD242X_SUSCFG_SUSDIS = 0x00000020U;        /* BITM - SUSDIS - Global Sustain Disable                           */

        /// <summary>
        /// 0x10 = 1 &lt;&lt; 4, which agrees with BITP_AD242X_SUSCFG_SUSOE.
        /// </summary>
        public const uint BITM_AD242X_SUSCFG_SUSOE = 0x00000010U;

        /// <summary>
        /// 0x07 = (1 &lt;&lt; 3) - 1, which agrees with a three-bit width at position 0.
        /// </summary>
        public const uint BITM_AD242X_SUSCFG_SUSSEL = 0x00000007U;        /* BITM - SUSSEL - Sustain Interrupt Select                         */

        // Enumerated Values for the bit fields for A2B_SUSCFG

        public const uint ENUM_AD242X_SUSCFG_SUSDIS_DIS = 0U;        /* Global Sustain Disable                                      */
        /// <summary>
        /// As the constant names give it, the zero value is _DIS and 0x20 is _EN. The comments on
        /// these two lines describe the bit's effect in the opposite sense, so go by the names and
        /// values when building a register value.
        /// </summary>
        public const uint ENUM_AD242X_SUSCFG_SUSDIS_EN = 0x00000020U;        /* Global Sustain Enable                                       */
        /// <summary>
        /// SUSOE off is zero and needs masking to clear.
        /// </summary>
        public const uint ENUM_AD242X_SUSCFG_SUSOE_DIS = 0U;
        /// <summary>
        /// SUSOE on is the mask value.
        /// </summary>
        public const uint ENUM_AD242X_SUSCFG_SUSOE_EN = 0x00000010U;

        // Bit position definitions for the AD242X_UPMASK0 register

        public const uint BITP_AD242X_UPMASK0_RXUPSLOT07 = 7U;
        /// <summary>
        /// Slot masks number the slots consecutively across four registers. Slot n lives in
        /// register n / 8 at bit n % 8. For example, slot 19 is in UPMASK2 at bit 3, with mask
        /// 0x08.
        /// </summary>
        public const uint BITP_AD242X_UPMASK0_RXUPSLOT06 = 6U;
        /// <summary>
        /// Each RXUPSLOT bit is at the slot number modulo 8.
        /// </summary>
        public const uint BITP_AD242X_UPMASK0_RXUPSLOT05 = 5U;
        /// <summary>
        /// Bit 5 holds slot 5 here, slot 13 in UPMASK1, and so on.
        /// </summary>
        public const uint BITP_AD242X_UPMASK0_RXUPSLOT04 = 4U;
        /// <summary>
        /// Bit 4 holds slot 4.
        /// </summary>
        public const uint BITP_AD242X_UPMASK0_RXUPSLOT03 = 3U;
        /// <summary>
        /// Bit 3 holds slot 3.
        /// </summary>
        public const uint BITP_AD242X_UPMASK0_RXUPSLOT02 = 2U;
        /// <summary>
        /// Bit 2 holds slot 2.
        /// </summary>
        public const uint BITP_AD242X_UPMASK0_RXUPSLOT01 = 1U;
        /// <summary>
        /// Slot 0 is bit 0 of UPMASK0, the lowest slot of the 32.
        /// </summary>
        public const uint BITP_AD242X_UPMASK0_RXUPSLOT00 = 0U;

        // Bit length definitions for the AD242X_UPMASK0 register
        public const uint BITL_AD242X_UPMASK0_RXUPSLOT00 = 1U;
        /// <summary>
        /// Every slot flag is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_UPMASK0_RXUPSLOT01 = 1U;
        /// <summary>
        /// This slot flag is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_UPMASK0_RXUPSLOT02 = 1U;
        /// <summary>
        /// This slot flag is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_UPMASK0_RXUPSLOT03 = 1U;
        /// <summary>
        /// This slot flag is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_UPMASK0_RXUPSLOT04 = 1U;
        /// <summary>
        /// This slot flag is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_UPMASK0_RXUPSLOT05 = 1U;
        /// <summary>
        /// This slot flag is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_UPMASK0_RXUPSLOT06 = 1U;
        /// <summary>
        /// This slot flag is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_UPMASK0_RXUPSLOT07 = 1U;

        // Bit mask definitions for the AD242X_UPMASK0 register

        public const uint BITM_AD242X_UPMASK0_RXUPSLOT07 = 0x00000080U;
        /// <summary>
        /// Each slot mask is 1 &lt;&lt; (slot % 8).
        /// </summary>
        public const uint BITM_AD242X_UPMASK0_RXUPSLOT06 = 0x00000040U;
        /// <summary>
        /// 0x20 = 1 &lt;&lt; 5.
        /// </summary>
        public const uint BITM_AD242X_UPMASK0_RXUPSLOT05 = 0x00000020U;
        /// <summary>
        /// 0x10 = 1 &lt;&lt; 4.
        /// </summary>
        public const uint BITM_AD242X_UPMASK0_RXUPSLOT04 = 0x00000010U;
        /// <summary>
        /// 0x08 = 1 &lt;&lt; 3.
        /// </summary>
        public const uint BITM_AD242X_UPMASK0_RXUPSLOT03 = 0x00000008U;
        /// <summary>
        /// 0x04 = 1 &lt;&lt; 2.
        /// </summary>
        public const uint BITM_AD242X_UPMASK0_RXUPSLOT02 = 0x00000004U;
        /// <summary>
        /// 0x02 = 1 &lt;&lt; 1.
        /// </summary>
        public const uint BITM_AD242X_UPMASK0_RXUPSLOT01 = 0x00000002U;
        /// <summary>
        /// 0x01 = 1 &lt;&lt; 0.
        /// </summary>
        public const uint BITM_AD242X_UPMASK0_RXUPSLOT00 = 0x00000001U;

        // Enumerated Values for the AD242X_UPMASK0 register

        public const uint ENUM_AD242X_UPMASK0_RXUPSLOT07_DIS = 0U;
        /// <summary>
        /// The _EN values repeat the masks. ORing all eight gives 0xFF, which enables every slot in
        /// this register.
        /// </summary>
        public const uint ENUM_AD242X_UPMASK0_RXUPSLOT07_EN = 0x00000080U;
        /// <summary>
        /// The _DIS values are all zero and do nothing when ORed.
        /// </summary>
        public const uint ENUM_AD242X_UPMASK0_RXUPSLOT06_DIS = 0U;
        /// <summary>
        /// Slot 6 enabled is 0x40.
        /// </summary>
        public const uint ENUM_AD242X_UPMASK0_RXUPSLOT06_EN = 0x00000040U;
        /// <summary>
        /// This disable value is zero.
        /// </summary>
        public const uint ENUM_AD242X_UPMASK0_RXUPSLOT05_DIS = 0U;
        /// <summary>
        /// Slot 5 enabled is 0x20.
        /// </summary>
        public const uint ENUM_AD242X_UPMASK0_RXUPSLOT05_EN = 0x00000020U;
        /// <summary>
        /// This disable value is zero.
        /// </summary>
        public const uint ENUM_AD242X_UPMASK0_RXUPSLOT04_DIS = 0U;
        /// <summary>
        /// Slot 4 enabled is 0x10.
        /// </summary>
        public const uint ENUM_AD242X_UPMASK0_RXUPSLOT04_EN = 0x00000010U;
        /// <summary>
        /// This disable value is zero.
        /// </summary>
        public const uint ENUM_AD242X_UPMASK0_RXUPSLOT03_DIS = 0U;
        /// <summary>
        /// Slot 3 enabled is 0x08.
        /// </summary>
        public const uint ENUM_AD242X_UPMASK0_RXUPSLOT03_EN = 0x00000008U;
        /// <summary>
        /// This disable value is zero.
        /// </summary>
        public const uint ENUM_AD242X_UPMASK0_RXUPSLOT02_DIS = 0U;
        /// <summary>
        /// Slot 2 enabled is 0x04.
        /// </summary>
        public const uint ENUM_AD242X_UPMASK0_RXUPSLOT02_EN = 0x00000004U;
        /// <summary>
        /// This disable value is zero.
        /// </summary>
        public const uint ENUM_AD242X_UPMASK0_RXUPSLOT01_DIS = 0U;
        /// <summary>
        /// Slot 1 enabled is 0x02.
        /// </summary>
        public const uint ENUM_AD242X_UPMASK0_RXUPSLOT01_EN = 0x00000002U;
        /// <summary>
        /// This disable value is zero.
        /// </summary>
        public const uint ENUM_AD242X_UPMASK0_RXUPSLOT00_DIS = 0U;
        /// <summary>
        /// Slot 0 enabled is 0x01.
        /// </summary>
        public const uint ENUM_AD242X_UPMASK0_RXUPSLOT00_EN = 0x00000001U;

        // Bit position definitions for the AD242X_UPMASK1 register

        public const uint BITP_AD242X_UPMASK1_RXUPSLOT15 = 7U;
        /// <summary>
        /// UPMASK1 covers slots 8 to 15. Slot s is at bit s - 8.
        /// </summary>
        public const uint BITP_AD242X_UPMASK1_RXUPSLOT14 = 6U;
        /// <summary>
        /// Slot 13 is at bit 5.
        /// </summary>
        public const uint BITP_AD242X_UPMASK1_RXUPSLOT13 = 5U;
        /// <summary>
        /// Slot 12 is at bit 4.
        /// </summary>
        public const uint BITP_AD242X_UPMASK1_RXUPSLOT12 = 4U;
        /// <summary>
        /// Slot 11 is at bit 3.
        /// </summary>
        public const uint BITP_AD242X_UPMASK1_RXUPSLOT11 = 3U;
        /// <summary>
        /// Slot 10 is at bit 2.
        /// </summary>
        public const uint BITP_AD242X_UPMASK1_RXUPSLOT10 = 2U;
        /// <summary>
        /// Slot 9 is at bit 1.
        /// </summary>
        public const uint BITP_AD242X_UPMASK1_RXUPSLOT09 = 1U;
        /// <summary>
        /// Slot 8 is at bit 0.
        /// </summary>
        public const uint BITP_AD242X_UPMASK1_RXUPSLOT08 = 0U;

        // Bit length definitions for the AD242X_UPMASK1 register
        public const uint BITL_AD242X_UPMASK1_RXUPSLOT08 = 1U;
        /// <summary>
        /// This slot flag is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_UPMASK1_RXUPSLOT09 = 1U;
        /// <summary>
        /// This slot flag is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_UPMASK1_RXUPSLOT10 = 1U;
        /// <summary>
        /// This slot flag is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_UPMASK1_RXUPSLOT11 = 1U;
        /// <summary>
        /// This slot flag is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_UPMASK1_RXUPSLOT12 = 1U;
        /// <summary>
        /// This slot flag is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_UPMASK1_RXUPSLOT13 = 1U;
        /// <summary>
        /// This slot flag is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_UPMASK1_RXUPSLOT14 = 1U;
        /// <summary>
        /// This slot flag is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_UPMASK1_RXUPSLOT15 = 1U;

        // Bit mask definitions for the AD242X_UPMASK1 register

        public const uint BITM_AD242X_UPMASK1_RXUPSLOT15 = 0x00000080U;
        /// <summary>
        /// 0x40 is slot 14.
        /// </summary>
        public const uint BITM_AD242X_UPMASK1_RXUPSLOT14 = 0x00000040U;
        /// <summary>
        /// 0x20 is slot 13.
        /// </summary>
        public const uint BITM_AD242X_UPMASK1_RXUPSLOT13 = 0x00000020U;
        /// <summary>
        /// 0x10 is slot 12.
        /// </summary>
        public const uint BITM_AD242X_UPMASK1_RXUPSLOT12 = 0x00000010U;
        /// <summary>
        /// 0x08 is slot 11.
        /// </summary>
        public const uint BITM_AD242X_UPMASK1_RXUPSLOT11 = 0x00000008U;
        /// <summary>
        /// 0x04 is slot 10.
        /// </summary>
        public const uint BITM_AD242X_UPMASK1_RXUPSLOT10 = 0x00000004U;
        /// <summary>
        /// 0x02 is slot 9.
        /// </summary>
        public const uint BITM_AD242X_UPMASK1_RXUPSLOT09 = 0x00000002U;
        /// <summary>
        /// 0x01 is slot 8.
        /// </summary>
        public const uint BITM_AD242X_UPMASK1_RXUPSLOT08 = 0x00000001U;

        // Enumerated Values for the AD242X_UPMASK1 register

        public const uint ENUM_AD242X_UPMASK1_RXUPSLOT15_DIS = 0U;
        /// <summary>
        /// The enable values equal the masks, and the disable values are zero.
        /// </summary>
        public const uint ENUM_AD242X_UPMASK1_RXUPSLOT15_EN = 0x00000080U;
        public const uint ENUM_AD242X_UPMASK1_RXUPSLOT14_DIS = 0U;
        public const uint ENUM_AD242X_UPMASK1_RXUPSLOT14_EN = 0x00000040U;
        public const uint ENUM_AD242X_UPMASK1_RXUPSLOT13_DIS = 0U;
        public const uint ENUM_AD242X_UPMASK1_RXUPSLOT13_EN = 0x00000020U;
        public const uint ENUM_AD242X_UPMASK1_RXUPSLOT12_DIS = 0U;
        public const uint ENUM_AD242X_UPMASK1_RXUPSLOT12_EN = 0x00000010U;
        public const uint ENUM_AD242X_UPMASK1_RXUPSLOT11_DIS = 0U;
        public const uint ENUM_AD242X_UPMASK1_RXUPSLOT11_EN = 0x00000008U;
        public const uint ENUM_AD242X_UPMASK1_RXUPSLOT10_DIS = 0U;
        public const uint ENUM_AD242X_UPMASK1_RXUPSLOT10_EN = 0x00000004U;
        public const uint ENUM_AD242X_UPMASK1_RXUPSLOT09_DIS = 0U;
        public const uint ENUM_AD242X_UPMASK1_RXUPSLOT09_EN = 0x00000002U;
        public const uint ENUM_AD242X_UPMASK1_RXUPSLOT08_DIS = 0U;
        public const uint ENUM_AD242X_UPMASK1_RXUPSLOT08_EN = 0x00000001U;

        // Bit position definitions for the AD242X_UPMASK2 register

        public const uint BITP_AD242X_UPMASK2_RXUPSLOT23 = 7U;
        /// <summary>
        /// UPMASK2 covers slots 16 to 23. Slot s is at bit s - 16.
        /// </summary>
        public const uint BITP_AD242X_UPMASK2_RXUPSLOT22 = 6U;
        public const uint BITP_AD242X_UPMASK2_RXUPSLOT21 = 5U;
        public const uint BITP_AD242X_UPMASK2_RXUPSLOT20 = 4U;
        public const uint BITP_AD242X_UPMASK2_RXUPSLOT19 = 3U;
        public const uint BITP_AD242X_UPMASK2_RXUPSLOT18 = 2U;
        public const uint BITP_AD242X_UPMASK2_RXUPSLOT17 = 1U;
        public const uint BITP_AD242X_UPMASK2_RXUPSLOT16 = 0U;

        // Bit length definitions for the AD242X_UPMASK2 register
        public const uint BITL_AD242X_UPMASK2_RXUPSLOT16 = 1U;
        public const uint BITL_AD242X_UPMASK2_RXUPSLOT17 = 1U;
        public const uint BITL_AD242X_UPMASK2_RXUPSLOT18 = 1U;
        public const uint BITL_AD242X_UPMASK2_RXUPSLOT19 = 1U;
        public const uint BITL_AD242X_UPMASK2_RXUPSLOT20 = 1U;
        public const uint BITL_AD242X_UPMASK2_RXUPSLOT21 = 1U;
        public const uint BITL_AD242X_UPMASK2_RXUPSLOT22 = 1U;
        public const uint BITL_AD242X_UPMASK2_RXUPSLOT23 = 1U;

        // Bit mask definitions for the AD242X_UPMASK2 register

        public const uint BITM_AD242X_UPMASK2_RXUPSLOT23 = 0x00000080U;
        public const uint BITM_AD242X_UPMASK2_RXUPSLOT22 = 0x00000040U;
        public const uint BITM_AD242X_UPMASK2_RXUPSLOT21 = 0x00000020U;
        public const uint BITM_AD242X_UPMASK2_RXUPSLOT20 = 0x00000010U;
        public const uint BITM_AD242X_UPMASK2_RXUPSLOT19 = 0x00000008U;
        public const uint BITM_AD242X_UPMASK2_RXUPSLOT18 = 0x00000004U;
        public const uint BITM_AD242X_UPMASK2_RXUPSLOT17 = 0x00000002U;
        public const uint BITM_AD242X_UPMASK2_RXUPSLOT16 = 0x00000001U;

        // Enumerated Values for the AD242X_UPMASK2 register

        public const uint ENUM_AD242X_UPMASK2_RXUPSLOT23_DIS = 0U;
        /// <summary>
        /// The enable values equal the masks, and the disable values are zero.
        /// </summary>
        public const uint ENUM_AD242X_UPMASK2_RXUPSLOT23_EN = 0x00000080U;
        public const uint ENUM_AD242X_UPMASK2_RXUPSLOT22_DIS = 0U;
        public const uint ENUM_AD242X_UPMASK2_RXUPSLOT22_EN = 0x00000040U;
        public const uint ENUM_AD242X_UPMASK2_RXUPSLOT21_DIS = 0U;
        public const uint ENUM_AD242X_UPMASK2_RXUPSLOT21_EN = 0x00000020U;
        public const uint ENUM_AD242X_UPMASK2_RXUPSLOT20_DIS = 0U;
        public const uint ENUM_AD242X_UPMASK2_RXUPSLOT20_EN = 0x00000010U;
        public const uint ENUM_AD242X_UPMASK2_RXUPSLOT19_DIS = 0U;
        public const uint ENUM_AD242X_UPMASK2_RXUPSLOT19_EN = 0x00000008U;
        public const uint ENUM_AD242X_UPMASK2_RXUPSLOT18_DIS = 0U;
        public const uint ENUM_AD242X_UPMASK2_RXUPSLOT18_EN = 0x00000004U;
        public const uint ENUM_AD242X_UPMASK2_RXUPSLOT17_DIS = 0U;
        public const uint ENUM_AD242X_UPMASK2_RXUPSLOT17_EN = 0x00000002U;
        public const uint ENUM_AD242X_UPMASK2_RXUPSLOT16_DIS = 0U;
        public const uint ENUM_AD242X_UPMASK2_RXUPSLOT16_EN = 0x00000001U;

        // Bit position definitions for the AD242X_UPMASK3 register

        public const uint BITP_AD242X_UPMASK3_RXUPSLOT31 = 7U;
        /// <summary>
        /// UPMASK3 covers slots 24 to 31. Slot s is at bit s - 24. These four registers together
        /// give 32 upstream slots.
        /// </summary>
        public const uint BITP_AD242X_UPMASK3_RXUPSLOT30 = 6U;
        public const uint BITP_AD242X_UPMASK3_RXUPSLOT29 = 5U;
        public const uint BITP_AD242X_UPMASK3_RXUPSLOT28 = 4U;
        public const uint BITP_AD242X_UPMASK3_RXUPSLOT27 = 3U;
        public const uint BITP_AD242X_UPMASK3_RXUPSLOT26 = 2U;
        public const uint BITP_AD242X_UPMASK3_RXUPSLOT25 = 1U;
        public const uint BITP_AD242X_UPMASK3_RXUPSLOT24 = 0U;

        // Bit length definitions for the AD242X_UPMASK3 register
        public const uint BITL_AD242X_UPMASK3_RXUPSLOT24 = 1U;
        public const uint BITL_AD242X_UPMASK3_RXUPSLOT25 = 1U;
        public const uint BITL_AD242X_UPMASK3_RXUPSLOT26 = 1U;
        public const uint BITL_AD242X_UPMASK3_RXUPSLOT27 = 1U;
        public const uint BITL_AD242X_UPMASK3_RXUPSLOT28 = 1U;
        public const uint BITL_AD242X_UPMASK3_RXUPSLOT29 = 1U;
        public const uint BITL_AD242X_UPMASK3_RXUPSLOT30 = 1U;
        public const uint BITL_AD242X_UPMASK3_RXUPSLOT31 = 1U;

        // Bit mask definitions for the AD242X_UPMASK3 register

        public const uint BITM_AD242X_UPMASK3_RXUPSLOT31 = 0x00000080U;
        public const uint BITM_AD242X_UPMASK3_RXUPSLOT30 = 0x00000040U;
        public const uint BITM_AD242X_UPMASK3_RXUPSLOT29 = 0x00000020U;
        public const uint BITM_AD242X_UPMASK3_RXUPSLOT28 = 0x00000010U;
        public const uint BITM_AD242X_UPMASK3_RXUPSLOT27 = 0x00000008U;
        public const uint BITM_AD242X_UPMASK3_RXUPSLOT26 = 0x00000004U;
        public const uint BITM_AD242X_UPMASK3_RXUPSLOT25 = 0x00000002U;
        public const uint BITM_AD242X_UPMASK3_RXUPSLOT24 = 0x00000001U;

        // Enumerated Values for the AD242X_UPMASK3 register

        public const uint ENUM_AD242X_UPMASK3_RXUPSLOT31_DIS = 0U;
        /// <summary>
        /// The enable values equal the masks, and the disable values are zero.
        /// </summary>
        public const uint ENUM_AD242X_UPMASK3_RXUPSLOT31_EN = 0x00000080U;
        public const uint ENUM_AD242X_UPMASK3_RXUPSLOT30_DIS = 0U;
        public const uint ENUM_AD242X_UPMASK3_RXUPSLOT30_EN = 0x00000040U;
        public const uint ENUM_AD242X_UPMASK3_RXUPSLOT29_DIS = 0U;
        public const uint ENUM_AD242X_UPMASK3_RXUPSLOT29_EN = 0x00000020U;
        public const uint ENUM_AD242X_UPMASK3_RXUPSLOT28_DIS = 0U;
        public const uint ENUM_AD242X_UPMASK3_RXUPSLOT28_EN = 0x00000010U;
        public const uint ENUM_AD242X_UPMASK3_RXUPSLOT27_DIS = 0U;
        public const uint ENUM_AD242X_UPMASK3_RXUPSLOT27_EN = 0x00000008U;
        public const uint ENUM_AD242X_UPMASK3_RXUPSLOT26_DIS = 0U;
        public const uint ENUM_AD242X_UPMASK3_RXUPSLOT26_EN = 0x00000004U;
        public const uint ENUM_AD242X_UPMASK3_RXUPSLOT25_DIS = 0U;
        public const uint ENUM_AD242X_UPMASK3_RXUPSLOT25_EN = 0x00000002U;
        public const uint ENUM_AD242X_UPMASK3_RXUPSLOT24_DIS = 0U;
        public const uint ENUM_AD242X_UPMASK3_RXUPSLOT24_EN = 0x00000001U;

        // Bit position definitions for the AD242X_UPOFFSET register

        public const uint BITP_AD242X_UPOFFSET_UPOFFSET = 0U;

        // Bit length definitions for the AD242X_UPOFFSET register
        public const uint BITL_AD242X_UPOFFSET_UPOFFSET = 5U;

        // Bit mask definitions for the AD242X_UPOFFSET register

        public const uint BITM_AD242X_UPOFFSET_UPOFFSET = 0x0000001FU;

        // Bit position definitions for the AD242X_DNMASK0 register

        public const uint BITP_AD242X_DNMASK0_RXDNSLOT07 = 7U;
        /// <summary>
        /// DNMASK0 to DNMASK3 use the same layout as UPMASK0 to UPMASK3. Downstream slot n is in
        /// DNMASK(n / 8) at bit n % 8. For example, slot 26 is in DNMASK3 at mask 0x04.
        /// </summary>
        public const uint BITP_AD242X_DNMASK0_RXDNSLOT06 = 6U;
        public const uint BITP_AD242X_DNMASK0_RXDNSLOT05 = 5U;
        public const uint BITP_AD242X_DNMASK0_RXDNSLOT04 = 4U;
        public const uint BITP_AD242X_DNMASK0_RXDNSLOT03 = 3U;
        public const uint BITP_AD242X_DNMASK0_RXDNSLOT02 = 2U;
        public const uint BITP_AD242X_DNMASK0_RXDNSLOT01 = 1U;
        public const uint BITP_AD242X_DNMASK0_RXDNSLOT00 = 0U;

        // Bit length definitions for the AD242X_DNMASK0 register
        public const uint BITL_AD242X_DNMASK0_RXDNSLOT00 = 1U;
        public const uint BITL_AD242X_DNMASK0_RXDNSLOT01 = 1U;
        public const uint BITL_AD242X_DNMASK0_RXDNSLOT02 = 1U;
        public const uint BITL_AD242X_DNMASK0_RXDNSLOT03 = 1U;
        public const uint BITL_AD242X_DNMASK0_RXDNSLOT04 = 1U;
        public const uint BITL_AD242X_DNMASK0_RXDNSLOT05 = 1U;
        public const uint BITL_AD242X_DNMASK0_RXDNSLOT06 = 1U;
        public const uint BITL_AD242X_DNMASK0_RXDNSLOT07 = 1U;

        // Bit mask definitions for the AD242X_DNMASK0 register

        public const uint BITM_AD242X_DNMASK0_RXDNSLOT07 = 0x00000080U;
        /// <summary>
        /// Each slot mask is 1 &lt;&lt; (slot % 8).
        /// </summary>
        public const uint BITM_AD242X_DNMASK0_RXDNSLOT06 = 0x00000040U;
        public const uint BITM_AD242X_DNMASK0_RXDNSLOT05 = 0x00000020U;
        public const uint BITM_AD242X_DNMASK0_RXDNSLOT04 = 0x00000010U;
        public const uint BITM_AD242X_DNMASK0_RXDNSLOT03 = 0x00000008U;
        public const uint BITM_AD242X_DNMASK0_RXDNSLOT02 = 0x00000004U;
        public const uint BITM_AD242X_DNMASK0_RXDNSLOT01 = 0x00000002U;
        public const uint BITM_AD242X_DNMASK0_RXDNSLOT00 = 0x00000001U;

        // Enumerated Values for the AD242X_DNMASK0 register

        public const uint ENUM_AD242X_DNMASK0_RXDNSLOT07_DIS = 0U;
        /// <summary>
        /// The enable values equal the masks, and the disable values are zero.
        /// </summary>
        public const uint ENUM_AD242X_DNMASK0_RXDNSLOT07_EN = 0x00000080U;
        public const uint ENUM_AD242X_DNMASK0_RXDNSLOT06_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK0_RXDNSLOT06_EN = 0x00000040U;
        public const uint ENUM_AD242X_DNMASK0_RXDNSLOT05_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK0_RXDNSLOT05_EN = 0x00000020U;
        public const uint ENUM_AD242X_DNMASK0_RXDNSLOT04_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK0_RXDNSLOT04_EN = 0x00000010U;
        public const uint ENUM_AD242X_DNMASK0_RXDNSLOT03_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK0_RXDNSLOT03_EN = 0x00000008U;
        public const uint ENUM_AD242X_DNMASK0_RXDNSLOT02_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK0_RXDNSLOT02_EN = 0x00000004U;
        public const uint ENUM_AD242X_DNMASK0_RXDNSLOT01_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK0_RXDNSLOT01_EN = 0x00000002U;
        public const uint ENUM_AD242X_DNMASK0_RXDNSLOT00_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK0_RXDNSLOT00_EN = 0x00000001U;

        // Bit position definitions for the AD242X_DNMASK1 register

        public const uint BITP_AD242X_DNMASK1_RXDNSLOT15 = 7U;
        /// <summary>
        /// DNMASK1 covers slots 8 to 15.
        /// </summary>
        public const uint BITP_AD242X_DNMASK1_RXDNSLOT14 = 6U;
        public const uint BITP_AD242X_DNMASK1_RXDNSLOT13 = 5U;
        public const uint BITP_AD242X_DNMASK1_RXDNSLOT12 = 4U;
        public const uint BITP_AD242X_DNMASK1_RXDNSLOT11 = 3U;
        public const uint BITP_AD242X_DNMASK1_RXDNSLOT10 = 2U;
        public const uint BITP_AD242X_DNMASK1_RXDNSLOT09 = 1U;
        public const uint BITP_AD242X_DNMASK1_RXDNSLOT08 = 0U;

        // Bit length definitions for the AD242X_DNMASK1 register
        public const uint BITL_AD242X_DNMASK1_RXDNSLOT08 = 1U;
        public const uint BITL_AD242X_DNMASK1_RXDNSLOT09 = 1U;
        public const uint BITL_AD242X_DNMASK1_RXDNSLOT10 = 1U;
        public const uint BITL_AD242X_DNMASK1_RXDNSLOT11 = 1U;
        public const uint BITL_AD242X_DNMASK1_RXDNSLOT12 = 1U;
        public const uint BITL_AD242X_DNMASK1_RXDNSLOT13 = 1U;
        public const uint BITL_AD242X_DNMASK1_RXDNSLOT14 = 1U;
        public const uint BITL_AD242X_DNMASK1_RXDNSLOT15 = 1U;

        // Bit mask definitions for the AD242X_DNMASK1 register

        public const uint BITM_AD242X_DNMASK1_RXDNSLOT15 = 0x00000080U;
        public const uint BITM_AD242X_DNMASK1_RXDNSLOT14 = 0x00000040U;
        public const uint BITM_AD242X_DNMASK1_RXDNSLOT13 = 0x00000020U;
        public const uint BITM_AD242X_DNMASK1_RXDNSLOT12 = 0x00000010U;
        public const uint BITM_AD242X_DNMASK1_RXDNSLOT11 = 0x00000008U;
        public const uint BITM_AD242X_DNMASK1_RXDNSLOT10 = 0x00000004U;
        public const uint BITM_AD242X_DNMASK1_RXDNSLOT09 = 0x00000002U;
        public const uint BITM_AD242X_DNMASK1_RXDNSLOT08 = 0x00000001U;

        // Enumerated Values for the AD242X_DNMASK1 register

        public const uint ENUM_AD242X_DNMASK1_RXDNSLOT15_DIS = 0U;
        /// <summary>
        /// The enable values equal the masks, and the disable values are zero.
        /// </summary>
        public const uint ENUM_AD242X_DNMASK1_RXDNSLOT15_EN = 0x00000080U;
        public const uint ENUM_AD242X_DNMASK1_RXDNSLOT14_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK1_RXDNSLOT14_EN = 0x00000040U;
        public const uint ENUM_AD242X_DNMASK1_RXDNSLOT13_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK1_RXDNSLOT13_EN = 0x00000020U;
        public const uint ENUM_AD242X_DNMASK1_RXDNSLOT12_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK1_RXDNSLOT12_EN = 0x00000010U;
        public const uint ENUM_AD242X_DNMASK1_RXDNSLOT11_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK1_RXDNSLOT11_EN = 0x00000008U;
        public const uint ENUM_AD242X_DNMASK1_RXDNSLOT10_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK1_RXDNSLOT10_EN = 0x00000004U;
        public const uint ENUM_AD242X_DNMASK1_RXDNSLOT09_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK1_RXDNSLOT09_EN = 0x00000002U;
        public const uint ENUM_AD242X_DNMASK1_RXDNSLOT08_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK1_RXDNSLOT08_EN = 0x00000001U;

        // Bit position definitions for the AD242X_DNMASK2 register

        public const uint BITP_AD242X_DNMASK2_RXDNSLOT23 = 7U;
        /// <summary>
        /// DNMASK2 covers slots 16 to 23.
        /// </summary>
        public const uint BITP_AD242X_DNMASK2_RXDNSLOT22 = 6U;
        public const uint BITP_AD242X_DNMASK2_RXDNSLOT21 = 5U;
        public const uint BITP_AD242X_DNMASK2_RXDNSLOT20 = 4U;
        public const uint BITP_AD242X_DNMASK2_RXDNSLOT19 = 3U;
        public const uint BITP_AD242X_DNMASK2_RXDNSLOT18 = 2U;
        public const uint BITP_AD242X_DNMASK2_RXDNSLOT17 = 1U;
        public const uint BITP_AD242X_DNMASK2_RXDNSLOT16 = 0U;

        // Bit length definitions for the AD242X_DNMASK2 register
        public const uint BITL_AD242X_DNMASK2_RXDNSLOT16 = 1U;
        public const uint BITL_AD242X_DNMASK2_RXDNSLOT17 = 1U;
        public const uint BITL_AD242X_DNMASK2_RXDNSLOT18 = 1U;
        public const uint BITL_AD242X_DNMASK2_RXDNSLOT19 = 1U;
        public const uint BITL_AD242X_DNMASK2_RXDNSLOT20 = 1U;
        public const uint BITL_AD242X_DNMASK2_RXDNSLOT21 = 1U;
        public const uint BITL_AD242X_DNMASK2_RXDNSLOT22 = 1U;
        public const uint BITL_AD242X_DNMASK2_RXDNSLOT23 = 1U;

        // Bit mask definitions for the AD242X_DNMASK2 register

        public const uint BITM_AD242X_DNMASK2_RXDNSLOT23 = 0x00000080U;
        public const uint BITM_AD242X_DNMASK2_RXDNSLOT22 = 0x00000040U;
        public const uint BITM_AD242X_DNMASK2_RXDNSLOT21 = 0x00000020U;
        public const uint BITM_AD242X_DNMASK2_RXDNSLOT20 = 0x00000010U;
        public const uint BITM_AD242X_DNMASK2_RXDNSLOT19 = 0x00000008U;
        public const uint BITM_AD242X_DNMASK2_RXDNSLOT18 = 0x00000004U;
        public const uint BITM_AD242X_DNMASK2_RXDNSLOT17 = 0x00000002U;
        public const uint BITM_AD242X_DNMASK2_RXDNSLOT16 = 0x00000001U;

        // Enumerated Values for the AD242X_DNMASK2 register

        public const uint ENUM_AD242X_DNMASK2_RXDNSLOT23_DIS = 0U;
        /// <summary>
        /// The enable values equal the masks, and the disable values are zero.
        /// </summary>
        public const uint ENUM_AD242X_DNMASK2_RXDNSLOT23_EN = 0x00000080U;
        public const uint ENUM_AD242X_DNMASK2_RXDNSLOT22_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK2_RXDNSLOT22_EN = 0x00000040U;
        public const uint ENUM_AD242X_DNMASK2_RXDNSLOT21_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK2_RXDNSLOT21_EN = 0x00000020U;
        public const uint ENUM_AD242X_DNMASK2_RXDNSLOT20_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK2_RXDNSLOT20_EN = 0x00000010U;
        public const uint ENUM_AD242X_DNMASK2_RXDNSLOT19_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK2_RXDNSLOT19_EN = 0x00000008U;
        public const uint ENUM_AD242X_DNMASK2_RXDNSLOT18_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK2_RXDNSLOT18_EN = 0x00000004U;
        public const uint ENUM_AD242X_DNMASK2_RXDNSLOT17_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK2_RXDNSLOT17_EN = 0x00000002U;
        public const uint ENUM_AD242X_DNMASK2_RXDNSLOT16_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK2_RXDNSLOT16_EN = 0x00000001U;

        // Bit position definitions for the AD242X_DNMASK3 register

        public const uint BITP_AD242X_DNMASK3_RXDNSLOT31 = 7U;
        /// <summary>
        /// DNMASK3 covers slots 24 to 31.
        /// </summary>
        public const uint BITP_AD242X_DNMASK3_RXDNSLOT30 = 6U;
        public const uint BITP_AD242X_DNMASK3_RXDNSLOT29 = 5U;
        public const uint BITP_AD242X_DNMASK3_RXDNSLOT28 = 4U;
        public const uint BITP_AD242X_DNMASK3_RXDNSLOT27 = 3U;
        public const uint BITP_AD242X_DNMASK3_RXDNSLOT26 = 2U;
        public const uint BITP_AD242X_DNMASK3_RXDNSLOT25 = 1U;
        public const uint BITP_AD242X_DNMASK3_RXDNSLOT24 = 0U;

        // Bit length definitions for the AD242X_DNMASK3 register
        public const uint BITL_AD242X_DNMASK3_RXDNSLOT24 = 1U;
        public const uint BITL_AD242X_DNMASK3_RXDNSLOT25 = 1U;
        public const uint BITL_AD242X_DNMASK3_RXDNSLOT26 = 1U;
        public const uint BITL_AD242X_DNMASK3_RXDNSLOT27 = 1U;
        public const uint BITL_AD242X_DNMASK3_RXDNSLOT28 = 1U;
        public const uint BITL_AD242X_DNMASK3_RXDNSLOT29 = 1U;
        public const uint BITL_AD242X_DNMASK3_RXDNSLOT30 = 1U;
        public const uint BITL_AD242X_DNMASK3_RXDNSLOT31 = 1U;

        // Bit mask definitions for the AD242X_DNMASK3 register

        public const uint BITM_AD242X_DNMASK3_RXDNSLOT31 = 0x00000080U;
        public const uint BITM_AD242X_DNMASK3_RXDNSLOT30 = 0x00000040U;
        public const uint BITM_AD242X_DNMASK3_RXDNSLOT29 = 0x00000020U;
        public const uint BITM_AD242X_DNMASK3_RXDNSLOT28 = 0x00000010U;
        public const uint BITM_AD242X_DNMASK3_RXDNSLOT27 = 0x00000008U;
        public const uint BITM_AD242X_DNMASK3_RXDNSLOT26 = 0x00000004U;
        public const uint BITM_AD242X_DNMASK3_RXDNSLOT25 = 0x00000002U;
        public const uint BITM_AD242X_DNMASK3_RXDNSLOT24 = 0x00000001U;

        // Enumerated Values for the AD242X_DNMASK3 register

        public const uint ENUM_AD242X_DNMASK3_RXDNSLOT31_DIS = 0U;
        /// <summary>
        /// The enable values equal the masks, and the disable values are zero.
        /// </summary>
        public const uint ENUM_AD242X_DNMASK3_RXDNSLOT31_EN = 0x00000080U;
        public const uint ENUM_AD242X_DNMASK3_RXDNSLOT30_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK3_RXDNSLOT30_EN = 0x00000040U;
        public const uint ENUM_AD242X_DNMASK3_RXDNSLOT29_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK3_RXDNSLOT29_EN = 0x00000020U;
        public const uint ENUM_AD242X_DNMASK3_RXDNSLOT28_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK3_RXDNSLOT28_EN = 0x00000010U;
        public const uint ENUM_AD242X_DNMASK3_RXDNSLOT27_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK3_RXDNSLOT27_EN = 0x00000008U;
        public const uint ENUM_AD242X_DNMASK3_RXDNSLOT26_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK3_RXDNSLOT26_EN = 0x00000004U;
        public const uint ENUM_AD242X_DNMASK3_RXDNSLOT25_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK3_RXDNSLOT25_EN = 0x00000002U;
        public const uint ENUM_AD242X_DNMASK3_RXDNSLOT24_DIS = 0U;
        public const uint ENUM_AD242X_DNMASK3_RXDNSLOT24_EN = 0x00000001U;

        // Bit position definitions for the AD242X_DNOFFSET register

        public const uint BITP_AD242X_DNOFFSET_DNOFFSET = 0U;

        // Bit length definitions for the AD242X_DNOFFSET register
        public const uint BITL_AD242X_DNOFFSET_DNOFFSET = 5U;

        // Bit mask definitions for the AD242X_DNOFFSET register

        public const uint BITM_AD242X_DNOFFSET_DNOFFSET = 0x0000001FU;

        //end of new definitions added(A2B-3968)

        public const uint BITP_AD242X_GPIODEN_IOD7EN = 7U;
        /// <summary>
        /// GPIODEN has one enable bit per pin. Pin k is at bit k.
        /// </summary>
        public const uint BITP_AD242X_GPIODEN_IOD6EN = 6U;
        /// <summary>
        /// Pin 5 is at bit 5.
        /// </summary>
        public const uint BITP_AD242X_GPIODEN_IOD5EN = 5U;
        /// <summary>
        /// Pin 4 is at bit 4.
        /// </summary>
        public const uint BITP_AD242X_GPIODEN_IOD4EN = 4U;
        /// <summary>
        /// Pin 3 is at bit 3.
        /// </summary>
        public const uint BITP_AD242X_GPIODEN_IOD3EN = 3U;
        /// <summary>
        /// Pin 2 is at bit 2.
        /// </summary>
        public const uint BITP_AD242X_GPIODEN_IOD2EN = 2U;
        /// <summary>
        /// Pin 1 is at bit 1.
        /// </summary>
        public const uint BITP_AD242X_GPIODEN_IOD1EN = 1U;
        /// <summary>
        /// Pin 0 is at bit 0.
        /// </summary>
        public const uint BITP_AD242X_GPIODEN_IOD0EN = 0U;

        /// <summary>
        /// Each pin enable is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_GPIODEN_IOD0EN = 1U;
        /// <summary>
        /// This pin enable is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_GPIODEN_IOD1EN = 1U;
        /// <summary>
        /// This pin enable is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_GPIODEN_IOD2EN = 1U;
        /// <summary>
        /// This pin enable is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_GPIODEN_IOD3EN = 1U;
        /// <summary>
        /// This pin enable is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_GPIODEN_IOD4EN = 1U;
        /// <summary>
        /// This pin enable is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_GPIODEN_IOD5EN = 1U;
        /// <summary>
        /// This pin enable is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_GPIODEN_IOD6EN = 1U;
        /// <summary>
        /// This pin enable is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_GPIODEN_IOD7EN = 1U;

        /// <summary>
        /// Each pin mask is 1 &lt;&lt; k. Pin 7 gives 0x80.
        /// </summary>
        public const uint BITM_AD242X_GPIODEN_IOD7EN = 0x00000080U;
        /// <summary>
        /// 0x40 is pin 6.
        /// </summary>
        public const uint BITM_AD242X_GPIODEN_IOD6EN = 0x00000040U;
        /// <summary>
        /// 0x20 is pin 5.
        /// </summary>
        public const uint BITM_AD242X_GPIODEN_IOD5EN = 0x00000020U;
        /// <summary>
        /// 0x10 is pin 4.
        /// </summary>
        public const uint BITM_AD242X_GPIODEN_IOD4EN = 0x00000010U;
        /// <summary>
        /// 0x08 is pin 3.
        /// </summary>
        public const uint BITM_AD242X_GPIODEN_IOD3EN = 0x00000008U;
        /// <summary>
        /// 0x04 is pin 2.
        /// </summary>
        public const uint BITM_AD242X_GPIODEN_IOD2EN = 0x00000004U;
        /// <summary>
        /// 0x02 is pin 1.
        /// </summary>
        public const uint BITM_AD242X_GPIODEN_IOD1EN = 0x00000002U;
        /// <summary>
        /// 0x01 is pin 0.
        /// </summary>
        public const uint BITM_AD242X_GPIODEN_IOD0EN = 0x00000001U;

        /// <summary>
        /// The disable values are zero. Clear a pin by masking rather than by ORing.
        /// </summary>
        public const uint ENUM_AD242X_GPIODEN_IOD7EN_DIS = 0U;
        /// <summary>
        /// The enable values equal the pin masks.
        /// </summary>
        public const uint ENUM_AD242X_GPIODEN_IOD7EN_EN = 0x00000080U;
        /// <summary>
        /// This disable value is zero.
        /// </summary>
        public const uint ENUM_AD242X_GPIODEN_IOD6EN_DIS = 0U;
        /// <summary>
        /// Pin 6 enabled is 0x40.
        /// </summary>
        public const uint ENUM_AD242X_GPIODEN_IOD6EN_EN = 0x00000040U;
        /// <summary>
        /// This disable value is zero.
        /// </summary>
        public const uint ENUM_AD242X_GPIODEN_IOD5EN_DIS = 0U;
        /// <summary>
        /// Pin 5 enabled is 0x20.
        /// </summary>
        public const uint ENUM_AD242X_GPIODEN_IOD5EN_EN = 0x00000020U;
        /// <summary>
        /// This disable value is zero.
        /// </summary>
        public const uint ENUM_AD242X_GPIODEN_IOD4EN_DIS = 0U;
        /// <summary>
        /// Pin 4 enabled is 0x10.
        /// </summary>
        public const uint ENUM_AD242X_GPIODEN_IOD4EN_EN = 0x00000010U;
        /// <summary>
        /// This disable value is zero.
        /// </summary>
        public const uint ENUM_AD242X_GPIODEN_IOD3EN_DIS = 0U;
        /// <summary>
        /// Pin 3 enabled is 0x08.
        /// </summary>
        public const uint ENUM_AD242X_GPIODEN_IOD3EN_EN = 0x00000008U;
        /// <summary>
        /// This disable value is zero.
        /// </summary>
        public const uint ENUM_AD242X_GPIODEN_IOD2EN_DIS = 0U;
        /// <summary>
        /// Pin 2 enabled is 0x04.
        /// </summary>
        public const uint ENUM_AD242X_GPIODEN_IOD2EN_EN = 0x00000004U;
        /// <summary>
        /// This disable value is zero.
        /// </summary>
        public const uint ENUM_AD242X_GPIODEN_IOD1EN_DIS = 0U;
        /// <summary>
        /// Pin 1 enabled is 0x02.
        /// </summary>
        public const uint ENUM_AD242X_GPIODEN_IOD1EN_EN = 0x00000002U;
        /// <summary>
        /// This disable value is zero.
        /// </summary>
        public const uint ENUM_AD242X_GPIODEN_IOD0EN_DIS = 0U;
        /// <summary>
        /// Pin 0 enabled is 0x01.
        /// </summary>
        public const uint ENUM_AD242X_GPIODEN_IOD0EN_EN = 0x00000001U;

        // Bit position definitions for the AD242X_GPIOD0MSK register

        public const uint BITP_AD242X_GPIOD0MSK_IOD0MSK = 0U;

        // Bit length definitions for the AD242X_GPIOD0MSK register
        public const uint BITL_AD242X_GPIOD0MSK_IOD0MSK = 8U;

        // Bit mask definitions for the AD242X_GPIOD0MSK register

        public const uint BITM_AD242X_GPIOD0MSK_IOD0MSK = 0x000000FFU;

        // Bit position definitions for the AD242X_GPIOD1MSK register

        public const uint BITP_AD242X_GPIOD1MSK_IOD1MSK = 0U;

        // Bit length definitions for the AD242X_GPIOD1MSK register
        public const uint BITL_AD242X_GPIOD1MSK_IOD1MSK = 8U;

        // Bit mask definitions for the AD242X_GPIOD1MSK register

        public const uint BITM_AD242X_GPIOD1MSK_IOD1MSK = 0x000000FFU;

        // Bit position definitions for the AD242X_GPIOD2MSK register

        public const uint BITP_AD242X_GPIOD2MSK_IOD2MSK = 0U;

        // Bit length definitions for the AD242X_GPIOD2MSK register
        public const uint BITL_AD242X_GPIOD2MSK_IOD2MSK = 8U;

        // Bit mask definitions for the AD242X_GPIOD2MSK register

        public const uint BITM_AD242X_GPIOD2MSK_IOD2MSK = 0x000000FFU;

        // Bit position definitions for the AD242X_GPIOD3MSK register

        public const uint BITP_AD242X_GPIOD3MSK_IOD3MSK = 0U;

        // Bit length definitions for the AD242X_GPIOD3MSK register
        public const uint BITL_AD242X_GPIOD3MSK_IOD3MSK = 8U;

        // Bit mask definitions for the AD242X_GPIOD3MSK register

        public const uint BITM_AD242X_GPIOD3MSK_IOD3MSK = 0x000000FFU;

        // Bit position definitions for the AD242X_GPIOD4MSK register

        public const uint BITP_AD242X_GPIOD4MSK_IOD4MSK = 0U;

        // Bit length definitions for the AD242X_GPIOD4MSK register
        public const uint BITL_AD242X_GPIOD4MSK_IOD4MSK = 8U;

        // Bit mask definitions for the AD242X_GPIOD4MSK register

        public const uint BITM_AD242X_GPIOD4MSK_IOD4MSK = 0x000000FFU;

        // Bit position definitions for the AD242X_GPIOD5MSK register

        public const uint BITP_AD242X_GPIOD5MSK_IOD5MSK = 0U;

        // Bit length definitions for the AD242X_GPIOD5MSK register
        public const uint BITL_AD242X_GPIOD5MSK_IOD5MSK = 8U;

        // Bit mask definitions for the AD242X_GPIOD5MSK register

        public const uint BITM_AD242X_GPIOD5MSK_IOD5MSK = 0x000000FFU;

        // Bit position definitions for the AD242X_GPIOD6MSK register

        public const uint BITP_AD242X_GPIOD6MSK_IOD6MSK = 0U;

        // Bit length definitions for the AD242X_GPIOD6MSK register
        public const uint BITL_AD242X_GPIOD6MSK_IOD6MSK = 8U;

        // Bit mask definitions for the AD242X_GPIOD6MSK register

        public const uint BITM_AD242X_GPIOD6MSK_IOD6MSK = 0x000000FFU;

        // Bit position definitions for the AD242X_GPIOD7MSK register

        public const uint BITP_AD242X_GPIOD7MSK_IOD7MSK = 0U;

        // Bit length definitions for the AD242X_GPIOD7MSK register
        public const uint BITL_AD242X_GPIOD7MSK_IOD7MSK = 8U;

        // Bit mask definitions for the AD242X_GPIOD7MSK register

        public const uint BITM_AD242X_GPIOD7MSK_IOD7MSK = 0x000000FFU;

        // Bit position definitions for the AD242X_GPIODDAT register

        public const uint BITP_AD242X_GPIODDAT_IOD7DAT = 7U;
        /// <summary>
        /// GPIODDAT places pin k at bit k, the same layout as GPIODEN.
        /// </summary>
        public const uint BITP_AD242X_GPIODDAT_IOD6DAT = 6U;
        public const uint BITP_AD242X_GPIODDAT_IOD5DAT = 5U;
        public const uint BITP_AD242X_GPIODDAT_IOD4DAT = 4U;
        public const uint BITP_AD242X_GPIODDAT_IOD3DAT = 3U;
        public const uint BITP_AD242X_GPIODDAT_IOD2DAT = 2U;
        public const uint BITP_AD242X_GPIODDAT_IOD1DAT = 1U;
        public const uint BITP_AD242X_GPIODDAT_IOD0DAT = 0U;

        // Bit length definitions for the AD242X_GPIODDAT register
        public const uint BITL_AD242X_GPIODDAT_IOD0DAT = 1U;
        /// <summary>
        /// Each data bit is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_GPIODDAT_IOD1DAT = 1U;
        public const uint BITL_AD242X_GPIODDAT_IOD2DAT = 1U;
        public const uint BITL_AD242X_GPIODDAT_IOD3DAT = 1U;
        public const uint BITL_AD242X_GPIODDAT_IOD4DAT = 1U;
        public const uint BITL_AD242X_GPIODDAT_IOD5DAT = 1U;
        public const uint BITL_AD242X_GPIODDAT_IOD6DAT = 1U;
        public const uint BITL_AD242X_GPIODDAT_IOD7DAT = 1U;

        // Bit mask definitions for the AD242X_GPIODDAT register

        public const uint BITM_AD242X_GPIODDAT_IOD7DAT = 0x00000080U;
        /// <summary>
        /// Each data mask is 1 &lt;&lt; pin.
        /// </summary>
        public const uint BITM_AD242X_GPIODDAT_IOD6DAT = 0x00000040U;
        public const uint BITM_AD242X_GPIODDAT_IOD5DAT = 0x00000020U;
        public const uint BITM_AD242X_GPIODDAT_IOD4DAT = 0x00000010U;
        public const uint BITM_AD242X_GPIODDAT_IOD3DAT = 0x00000008U;
        public const uint BITM_AD242X_GPIODDAT_IOD2DAT = 0x00000004U;
        public const uint BITM_AD242X_GPIODDAT_IOD1DAT = 0x00000002U;
        public const uint BITM_AD242X_GPIODDAT_IOD0DAT = 0x00000001U;

        // Bit position definitions for the AD242X_GPIODINV register

        public const uint BITP_AD242X_GPIODINV_IOD7INV = 7U;
        /// <summary>
        /// GPIODINV places pin k at bit k, the same layout as GPIODEN.
        /// </summary>
        public const uint BITP_AD242X_GPIODINV_IOD6INV = 6U;
        public const uint BITP_AD242X_GPIODINV_IOD5INV = 5U;
        public const uint BITP_AD242X_GPIODINV_IOD4INV = 4U;
        public const uint BITP_AD242X_GPIODINV_IOD3INV = 3U;
        public const uint BITP_AD242X_GPIODINV_IOD2INV = 2U;
        public const uint BITP_AD242X_GPIODINV_IOD1INV = 1U;
        public const uint BITP_AD242X_GPIODINV_IOD0INV = 0U;

        // Bit length definitions for the AD242X_GPIODINV register
        public const uint BITL_AD242X_GPIODINV_IOD0INV = 1U;
        /// <summary>
        /// Each invert bit is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_GPIODINV_IOD1INV = 1U;
        public const uint BITL_AD242X_GPIODINV_IOD2INV = 1U;
        public const uint BITL_AD242X_GPIODINV_IOD3INV = 1U;
        public const uint BITL_AD242X_GPIODINV_IOD4INV = 1U;
        public const uint BITL_AD242X_GPIODINV_IOD5INV = 1U;
        public const uint BITL_AD242X_GPIODINV_IOD6INV = 1U;
        public const uint BITL_AD242X_GPIODINV_IOD7INV = 1U;

        // Bit mask definitions for the AD242X_GPIODINV register

        public const uint BITM_AD242X_GPIODINV_IOD7INV = 0x00000080U;
        /// <summary>
        /// Each invert mask is 1 &lt;&lt; pin.
        /// </summary>
        public const uint BITM_AD242X_GPIODINV_IOD6INV = 0x00000040U;
        public const uint BITM_AD242X_GPIODINV_IOD5INV = 0x00000020U;
        public const uint BITM_AD242X_GPIODINV_IOD4INV = 0x00000010U;
        public const uint BITM_AD242X_GPIODINV_IOD3INV = 0x00000008U;
        public const uint BITM_AD242X_GPIODINV_IOD2INV = 0x00000004U;
        public const uint BITM_AD242X_GPIODINV_IOD1INV = 0x00000002U;
        public const uint BITM_AD242X_GPIODINV_IOD0INV = 0x00000001U;

        // Bit position definitions for the AD242X_MBOX0CTL register

        public const uint BITP_AD242X_MBOX0CTL_MB0LEN = 4U;
        /// <summary>
        /// MBOX0CTL layout is LEN in bits 4 and 5, then FIEN, EIEN, DIR and EN in bits 3 down to 0.
        /// </summary>
        public const uint BITP_AD242X_MBOX0CTL_MB0FIEN = 3U;
        /// <summary>
        /// EIEN is at bit 2, directly below FIEN at bit 3.
        /// </summary>
        public const uint BITP_AD242X_MBOX0CTL_MB0EIEN = 2U;
        /// <summary>
        /// DIR is at bit 1. Zero means RX and 0x02 means TX.
        /// </summary>
        public const uint BITP_AD242X_MBOX0CTL_MB0DIR = 1U;
        /// <summary>
        /// EN is bit 0.
        /// </summary>
        public const uint BITP_AD242X_MBOX0CTL_MB0EN = 0U;

        // Bit length definitions for the AD242X_MBOX0CTL register
        public const uint BITL_AD242X_MBOX0CTL_MB0LEN = 2U;
        /// <summary>
        /// DIR is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_MBOX0CTL_MB0DIR = 1U;
        /// <summary>
        /// EIEN is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_MBOX0CTL_MB0EIEN = 1U;
        /// <summary>
        /// EN is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_MBOX0CTL_MB0EN = 1U;
        /// <summary>
        /// FIEN is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_MBOX0CTL_MB0FIEN = 1U;

        // Bit mask definitions for the AD242X_MBOX0CTL register

        public const uint BITM_AD242X_MBOX0CTL_MB0LEN = 0x00000030U;
        /// <summary>
        /// 0x08 = 1 &lt;&lt; 3.
        /// </summary>
        public const uint BITM_AD242X_MBOX0CTL_MB0FIEN = 0x00000008U;
        /// <summary>
        /// 0x04 = 1 &lt;&lt; 2.
        /// </summary>
        public const uint BITM_AD242X_MBOX0CTL_MB0EIEN = 0x00000004U;
        /// <summary>
        /// 0x02 = 1 &lt;&lt; 1.
        /// </summary>
        public const uint BITM_AD242X_MBOX0CTL_MB0DIR = 0x00000002U;
        /// <summary>
        /// 0x01 = 1 &lt;&lt; 0.
        /// </summary>
        public const uint BITM_AD242X_MBOX0CTL_MB0EN = 0x00000001U;

        // Enumerated Values for the AD242X_MBOX0CTL register

        public const uint ENUM_AD242X_MBOX0CTL_MB0LEN_1 = 0U;
        /// <summary>
        /// The LEN field stores the length minus one, shifted left by 4. For example, a length of 2
        /// gives 1 &lt;&lt; 4 = 0x10, and a length of 1 is zero. To decode, use ((reg &amp; 0x30)
        /// &gt;&gt; 4) + 1.
        /// </summary>
        public const uint ENUM_AD242X_MBOX0CTL_MB0LEN_2 = 0x00000010U;
        /// <summary>
        /// A length of 3 gives 2 &lt;&lt; 4 = 0x20.
        /// </summary>
        public const uint ENUM_AD242X_MBOX0CTL_MB0LEN_3 = 0x00000020U;
        /// <summary>
        /// A length of 4 gives 3 &lt;&lt; 4 = 0x30, which fills the whole mask.
        /// </summary>
        public const uint ENUM_AD242X_MBOX0CTL_MB0LEN_4 = 0x00000030U;
        /// <summary>
        /// The interrupt disable values are zero.
        /// </summary>
        public const uint ENUM_AD242X_MBOX0CTL_MB0FIEN_DIS = 0U;
        /// <summary>
        /// The FIEN enable value equals its mask.
        /// </summary>
        public const uint ENUM_AD242X_MBOX0CTL_MB0FIEN_EN = 0x00000008U;
        /// <summary>
        /// This disable value is zero.
        /// </summary>
        public const uint ENUM_AD242X_MBOX0CTL_MB0EIEN_DIS = 0U;
        /// <summary>
        /// The EIEN enable value equals its mask.
        /// </summary>
        public const uint ENUM_AD242X_MBOX0CTL_MB0EIEN_EN = 0x00000004U;
        /// <summary>
        /// RX is the zero value, so a cleared DIR bit reads as RX.
        /// </summary>
        public const uint ENUM_AD242X_MBOX0CTL_MB0DIR_RX = 0U;
        /// <summary>
        /// TX is the DIR mask value.
        /// </summary>
        public const uint ENUM_AD242X_MBOX0CTL_MB0DIR_TX = 0x00000002U;
        /// <summary>
        /// This disable value is zero.
        /// </summary>
        public const uint ENUM_AD242X_MBOX0CTL_MB0EN_DIS = 0U;
        /// <summary>
        /// The enable value is bit 0.
        /// </summary>
        public const uint ENUM_AD242X_MBOX0CTL_MB0EN_EN = 0x00000001U;

        // Bit position definitions for the AD242X_MBOX0STAT register

        public const uint BITP_AD242X_MBOX0STAT_MB0EIRQ = 5U;
        /// <summary>
        /// MBOX0STAT layout is EIRQ at bit 5, FIRQ at bit 4, EMPTY at bit 1 and FULL at bit 0. Bits
        /// 2 and 3 have no constants here.
        /// </summary>
        public const uint BITP_AD242X_MBOX0STAT_MB0FIRQ = 4U;
        /// <summary>
        /// EMPTY is at bit 1.
        /// </summary>
        public const uint BITP_AD242X_MBOX0STAT_MB0EMPTY = 1U;
        /// <summary>
        /// FULL is at bit 0.
        /// </summary>
        public const uint BITP_AD242X_MBOX0STAT_MB0FULL = 0U;

        // Bit length definitions for the AD242X_MBOX0STAT register
        public const uint BITL_AD242X_MBOX0STAT_MB0EIRQ = 1U;
        /// <summary>
        /// Each status flag is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_MBOX0STAT_MB0EMPTY = 1U;
        /// <summary>
        /// This status flag is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_MBOX0STAT_MB0FIRQ = 1U;
        /// <summary>
        /// This status flag is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_MBOX0STAT_MB0FULL = 1U;

        // Bit mask definitions for the AD242X_MBOX0STAT register

        public const uint BITM_AD242X_MBOX0STAT_MB0EIRQ = 0x00000020U;
        /// <summary>
        /// 0x10 = 1 &lt;&lt; 4.
        /// </summary>
        public const uint BITM_AD242X_MBOX0STAT_MB0FIRQ = 0x00000010U;
        /// <summary>
        /// 0x02 = 1 &lt;&lt; 1.
        /// </summary>
        public const uint BITM_AD242X_MBOX0STAT_MB0EMPTY = 0x00000002U;
        /// <summary>
        /// 0x01 = 1 &lt;&lt; 0.
        /// </summary>
        public const uint BITM_AD242X_MBOX0STAT_MB0FULL = 0x00000001U;

        // Enumerated Values for the AD242X_MBOX0STAT register

        public const uint ENUM_AD242X_MBOX0STAT_MB0EIRQ_LO = 0U;
        /// <summary>
        /// The HI values equal the masks, so a test such as (reg &amp; BITM) == ENUM_..._HI checks
        /// whether the flag is set.
        /// </summary>
        public const uint ENUM_AD242X_MBOX0STAT_MB0EIRQ_HI = 0x00000020U;
        /// <summary>
        /// The LO values are zero.
        /// </summary>
        public const uint ENUM_AD242X_MBOX0STAT_MB0FIRQ_LO = 0U;
        /// <summary>
        /// FIRQ HI is 0x10.
        /// </summary>
        public const uint ENUM_AD242X_MBOX0STAT_MB0FIRQ_HI = 0x00000010U;
        /// <summary>
        /// This LO value is zero.
        /// </summary>
        public const uint ENUM_AD242X_MBOX0STAT_MB0EMPTY_LO = 0U;
        /// <summary>
        /// EMPTY HI is 0x02.
        /// </summary>
        public const uint ENUM_AD242X_MBOX0STAT_MB0EMPTY_HI = 0x00000002U;
        /// <summary>
        /// This LO value is zero.
        /// </summary>
        public const uint ENUM_AD242X_MBOX0STAT_MB0FULL_LO = 0U;
        /// <summary>
        /// FULL HI is 0x01.
        /// </summary>
        public const uint ENUM_AD242X_MBOX0STAT_MB0FULL_HI = 0x00000001U;

        // Bit position definitions for the AD242X_MBOX0B0 register

        public const uint BITP_AD242X_MBOX0B0_MBOX0 = 0U;

        // Bit length definitions for the AD242X_MBOX0B0 register
        public const uint BITL_AD242X_MBOX0B0_MBOX0 = 8U;

        // Bit mask definitions for the AD242X_MBOX0B0 register

        public const uint BITM_AD242X_MBOX0B0_MBOX0 = 0x000000FFU;

        // Bit position definitions for the AD242X_MBOX0B1 register

        public const uint BITP_AD242X_MBOX0B1_MBOX0 = 0U;

        // Bit length definitions for the AD242X_MBOX0B1 register
        public const uint BITL_AD242X_MBOX0B1_MBOX0 = 8U;

        // Bit mask definitions for the AD242X_MBOX0B1 register

        public const uint BITM_AD242X_MBOX0B1_MBOX0 = 0x000000FFU;

        // Bit position definitions for the AD242X_MBOX0B2 register

        public const uint BITP_AD242X_MBOX0B2_MBOX0 = 0U;

        // Bit length definitions for the AD242X_MBOX0B2 register
        public const uint BITL_AD242X_MBOX0B2_MBOX0 = 8U;

        // Bit mask definitions for the AD242X_MBOX0B2 register

        public const uint BITM_AD242X_MBOX0B2_MBOX0 = 0x000000FFU;

        // Bit position definitions for the AD242X_MBOX0B3 register

        public const uint BITP_AD242X_MBOX0B3_MBOX0 = 0U;

        // Bit length definitions for the AD242X_MBOX0B3 register
        public const uint BITL_AD242X_MBOX0B3_MBOX0 = 8U;

        // Bit mask definitions for the AD242X_MBOX0B3 register

        public const uint BITM_AD242X_MBOX0B3_MBOX0 = 0x000000FFU;

        // Bit position definitions for the AD242X_MBOX1CTL register

        public const uint BITP_AD242X_MBOX1CTL_MB1LEN = 4U;
        /// <summary>
        /// MBOX1CTL has the same layout as MBOX0CTL.
        /// </summary>
        public const uint BITP_AD242X_MBOX1CTL_MB1FIEN = 3U;
        /// <summary>
        /// EIEN is at bit 2.
        /// </summary>
        public const uint BITP_AD242X_MBOX1CTL_MB1EIEN = 2U;
        /// <summary>
        /// DIR is at bit 1.
        /// </summary>
        public const uint BITP_AD242X_MBOX1CTL_MB1DIR = 1U;
        /// <summary>
        /// EN is at bit 0.
        /// </summary>
        public const uint BITP_AD242X_MBOX1CTL_MB1EN = 0U;

        // Bit length definitions for the AD242X_MBOX1CTL register
        public const uint BITL_AD242X_MBOX1CTL_MB1LEN = 2U;
        /// <summary>
        /// DIR is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_MBOX1CTL_MB1DIR = 1U;
        /// <summary>
        /// EIEN is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_MBOX1CTL_MB1EIEN = 1U;
        /// <summary>
        /// EN is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_MBOX1CTL_MB1EN = 1U;
        /// <summary>
        /// FIEN is one bit wide.
        /// </summary>
        public const uint BITL_AD242X_MBOX1CTL_MB1FIEN = 1U;

        // Bit mask definitions for the AD242X_MBOX1CTL register

        public const uint BITM_AD242X_MBOX1CTL_MB1LEN = 0x00000030U;
        /// <summary>
        /// 0x08 = 1 &lt;&lt; 3.
        /// </summary>
        public const uint BITM_AD242X_MBOX1CTL_MB1FIEN = 0x00000008U;
        /// <summary>
        /// 0x04 = 1 &lt;&lt; 2.
        /// </summary>
        public const uint BITM_AD242X_MBOX1CTL_MB1EIEN = 0x00000004U;
        /// <summary>
        /// 0x02 = 1 &lt;&lt; 1.
        /// </summary>
        public const uint BITM_AD242X_MBOX1CTL_MB1DIR = 0x00000002U;
        /// <summary>
        /// 0x01 = 1 &lt;&lt; 0.
        /// </summary>
        public const uint BITM_AD242X_MBOX1CTL_MB1EN = 0x00000001U;

        // Enumerated Values for the AD242X_MBOX1CTL register

        public const uint ENUM_AD242X_MBOX1CTL_MB1LEN_1 = 0U;
        /// <summary>
        /// As with mailbox 0, the LEN field stores the length minus one, shifted left by 4.
        /// </summary>
        public const uint ENUM_AD242X_MBOX1CTL_MB1LEN_2 = 0x00000010U;
        /// <summary>
        /// A length of 3 gives 0x20.
        /// </summary>
        public const uint ENUM_AD242X_MBOX1CTL_MB1LEN_3 = 0x00000020U;
        /// <summary>
        /// A length of 4 gives 0x30.
        /// </summary>
        public const uint ENUM_AD242X_MBOX1CTL_MB1LEN_4 = 0x00000030U;
        /// <summary>
        /// This disable value is zero.
        /// </summary>
        public const uint ENUM_AD242X_MBOX1CTL_MB1FIEN_DIS = 0U;
        /// <summary>
        /// The FIEN enable value is 0x08.
        /// </summary>
        public const uint ENUM_AD242X_MBOX1CTL_MB1FIEN_EN = 0x00000008U;
        /// <summary>
        /// This disable value is zero.
        /// </summary>
        public const uint ENUM_AD242X_MBOX1CTL_MB1EIEN_DIS = 0U;
        /// <summary>
        /// The EIEN enable value is 0x04.
        /// </summary>
        public const uint ENUM_AD242X_MBOX1CTL_MB1EIEN_EN = 0x00000004U;
        /// <summary>
        /// RX is zero.
        /// </summary>
        public const uint ENUM_AD242X_MBOX1CTL_MB1DIR_RX = 0U;
        /// <summary>
        /// TX is 0x02.
        /// </summary>
        public const uint ENUM_AD242X_MBOX1CTL_MB1DIR_TX = 0x00000002U;
        /// <summary>
        /// This disable value is zero.
        /// </summary>
        public const uint ENUM_AD242X_MBOX1CTL_MB1EN_DIS = 0U;
        /// <summary>
        /// The enable value is 0x01.
        /// </summary>
        public const uint ENUM_AD242X_MBOX1CTL_MB1EN_EN = 0x00000001U;

        // Bit position definitions for the AD242X_MBOX1B1 register

        public const uint BITP_AD242X_MBOX1B1_MBOX1 = 0U;

        // Bit length definitions for the AD242X_MBOX1B1 register
        public const uint BITL_AD242X_MBOX1B1_MBOX1 = 8U;

        // Bit mask definitions for the AD242X_MBOX1B1 register

        public const uint BITM_AD242X_MBOX1B1_MBOX1 = 0x000000FFU;

        // Bit position definitions for the AD242X_MBOX1B2 register

        public const uint BITP_AD242X_MBOX1B2_MBOX1 = 0U;

        // Bit length definitions for the AD242X_MBOX1B2 register
        public const uint BITL_AD242X_MBOX1B2_MBOX1 = 8U;

        // Bit mask definitions for the AD242X_MBOX1B2 register

        public const uint BITM_AD242X_MBOX1B2_MBOX1 = 0x000000FFU;

        // Bit position definitions for the AD242X_MBOX1B3 register

        public const uint BITP_AD242X_MBOX1B3_MBOX1 = 0U;

        // Bit length definitions for the AD242X_MBOX1B3 register
        public const uint BITL_AD242X_MBOX1B3_MBOX1 = 8U;

        // Bit mask definitions for the AD242X_MBOX1B3 register

        public const uint BITM_AD242X_MBOX1B3_MBOX1 = 0x000000FFU;

        // Bit position definitions for the AD242X_I2SRRATE register

        public const uint BITP_AD242X_I2SRRATE_RBUS = 7U;
        /// <summary>
        /// RRDIV starts at bit 0, so the RRDIV enum values below are plain divider numbers and need
        /// no shift.
        /// </summary>
        public const uint BITP_AD242X_I2SRRATE_RRDIV = 0U;

        // Bit length definitions for the AD242X_I2SRRATE register
        public const uint BITL_AD242X_I2SRRATE_RRDIV = 6U;
        /// <summary>
        /// RBUS is one bit wide, at bit 7.
        /// </summary>
        public const uint BITL_AD242X_I2SRRATE_RBUS = 1U;

        // Bit mask definitions for the AD242X_I2SRRATE register

        public const uint BITM_AD242X_I2SRRATE_RBUS = 0x00000080U;
        /// <summary>
        /// RRDIV is six bits wide, since 0x3F = (1 &lt;&lt; 6) - 1. All the named divisors up to 32
        /// fit, and bit 6 is not part of the field.
        /// </summary>
        public const uint BITM_AD242X_I2SRRATE_RRDIV = 0x0000003FU;

        // Enumerated Values for the AD242X_I2SRRATE register

        public const uint ENUM_AD242X_I2SRRATE_RBUS_DIS = 0U;
        /// <summary>
        /// This value equals the RBUS mask. Combine it with a divider value, for example RBUS_EN |
        /// RRDIV_4 = 0x84.
        /// </summary>
        public const uint ENUM_AD242X_I2SRRATE_RBUS_EN = 0x00000080U;
        /// <summary>
        /// Each divisor's name matches its raw field value.
        /// </summary>
        public const uint ENUM_AD242X_I2SRRATE_RRDIV_1 = 1U;
        /// <summary>
        /// The raw field value is 2.
        /// </summary>
        public const uint ENUM_AD242X_I2SRRATE_RRDIV_2 = 2U;
        /// <summary>
        /// The raw field value is 4.
        /// </summary>
        public const uint ENUM_AD242X_I2SRRATE_RRDIV_4 = 4U;
        /// <summary>
        /// The raw field value is 8.
        /// </summary>
        public const uint ENUM_AD242X_I2SRRATE_RRDIV_8 = 8U;
        /// <summary>
        /// From here on the named divisors step by 4.
        /// </summary>
        public const uint ENUM_AD242X_I2SRRATE_RRDIV_12 = 12U;
        /// <summary>
        /// The raw field value is 16.
        /// </summary>
        public const uint ENUM_AD242X_I2SRRATE_RRDIV_16 = 16U;
        /// <summary>
        /// The raw field value is 20.
        /// </summary>
        public const uint ENUM_AD242X_I2SRRATE_RRDIV_20 = 20U;
        /// <summary>
        /// The raw field value is 24.
        /// </summary>
        public const uint ENUM_AD242X_I2SRRATE_RRDIV_24 = 24U;
        /// <summary>
        /// The raw field value is 28.
        /// </summary>
        public const uint ENUM_AD242X_I2SRRATE_RRDIV_28 = 28U;
        /// <summary>
        /// 32 is the largest named divisor and lies within the 0x3F mask.
        /// </summary>
        public const uint ENUM_AD242X_I2SRRATE_RRDIV_32 = 32U;


        /// <summary>
        /// SSMODE is two bits wide, at bits 6 and 7.
        /// </summary>
        public const uint BITP_A2B_PLLCTL_SSMODE = 6U;                /* Spread Spectrum mode                                             */
        /// <summary>
        /// The SSDEPTH position of 3 pairs with the single-bit mask 0x08.
        /// </summary>
        public const uint BITP_A2B_PLLCTL_SSDEPTH = 3U;               /* Spread Spectrum Depth                                            */
        /// <summary>
        /// SSFREQ is two bits wide, at bits 0 and 1.
        /// </summary>
        public const uint BITP_A2B_PLLCTL_SSFREQ = 0U;                /* Spread Spectrum Frequency                                        */

        /// <summary>
        /// 0xC0 = 0x3 &lt;&lt; 6.
        /// </summary>
        public const uint BITM_A2B_PLLCTL_SSMODE = 0x000000C0U;            /* BITM - Spread Spectrum mode                                      */
        /// <summary>
        /// SSDEPTH is a single bit, 1 &lt;&lt; 3, so it has only the LO and HI settings.
        /// </summary>
        public const uint BITM_A2B_PLLCTL_SSDEPTH = 0x00000008U;           /* BITM - Spread Spectrum Depth                                     */
        /// <summary>
        /// 0x03 = 0x3 &lt;&lt; 0.
        /// </summary>
        public const uint BITM_A2B_PLLCTL_SSFREQ = 0x00000003U;            /* BITM - Spread Spectrum Frequency                                 */

        /// <summary>
        /// The SSMODE enums are the field values 0 to 3 shifted left by 6.
        /// </summary>
        public const uint ENUM_A2B_PLLCTL_SSMODE_0 = 0x00000000U;          /* Disable spread spectrum                                         */
        /// <summary>
        /// Mode 1 &lt;&lt; 6 = 0x40.
        /// </summary>
        public const uint ENUM_A2B_PLLCTL_SSMODE_1 = 0x00000040U;          /* Center spread spectrum                                          */
        /// <summary>
        /// Mode 2 &lt;&lt; 6 = 0x80.
        /// </summary>
        public const uint ENUM_A2B_PLLCTL_SSMODE_2 = 0x00000080U;          /* Down spread spectrum                                            */
        /// <summary>
        /// Mode 3 &lt;&lt; 6 fills the mask.
        /// </summary>
        public const uint ENUM_A2B_PLLCTL_SSMODE_3 = 0x000000C0U;          /* Reserved (see End of NOTE)                                      */
        /// <summary>
        /// LO is the zero value, so a cleared bit reads as LO.
        /// </summary>
        public const uint ENUM_A2B_PLLCTL_SSDEPTH_LO = 0x00000000U;        /* Low Spread Spectrum Depth                                       */
        /// <summary>
        /// HI equals the SSDEPTH mask.
        /// </summary>
        public const uint ENUM_A2B_PLLCTL_SSDEPTH_HI = 0x00000008U;        /* High Spread Spectrum Depth                                      */
        /// <summary>
        /// The SSFREQ enums are unshifted field values 0 to 3, because the field starts at bit 0.
        /// </summary>
        public const uint ENUM_A2B_PLLCTL_SSFREQ_4X = 0x00000000U;         /* 14.125 MHz                                                      */
        /// <summary>
        /// The field value is 1.
        /// </summary>
        public const uint ENUM_A2B_PLLCTL_SSFREQ_5X = 0x00000001U;         /* 17.656 MHz                                                      */
        /// <summary>
        /// The field value is 2.
        /// </summary>
        public const uint ENUM_A2B_PLLCTL_SSFREQ_6X = 0x00000002U;         /* 21.188 MHz                                                      */
        /// <summary>
        /// The field value is 3, which fills the 0x03 mask.
        /// </summary>
        public const uint ENUM_A2B_PLLCTL_SSFREQ_7X = 0x00000003U;         /* 24.719 MHz                                                      */


        // Bit position definitions for the A2B_PDMCTL2 register

        public const uint BITP_A2B_PDMCTL2_PDMINVCLK = 5U;            /* Inverted PDM Clock Enable                                       */
        /// <summary>
        /// ALTCLK is bit 4, mask 0x10.
        /// </summary>
        public const uint BITP_A2B_PDMCTL2_PDMALTCLK = 4U;            /* Alternate PDM Clock Enable                                      */
        /// <summary>
        /// Bit 3 has mask 0x08.
        /// </summary>
        public const uint BITP_A2B_PDMCTL2_PDM1FFRST = 3U;            /* PDM1 line FIFO FF Reset                                         */
        /// <summary>
        /// Bit 2 has mask 0x04.
        /// </summary>
        public const uint BITP_A2B_PDMCTL2_PDM0FFRST = 2U;            /* PDM0 line FIFO FF Reset                                         */
        /// <summary>
        /// DESTHI and DESTLO together form the two-bit PDMDEST field.
        /// </summary>
        public const uint BITP_A2B_PDMCTL2_PDMDESTHI = 1U;            /* PDM destination control bit 1                                   */
        /// <summary>
        /// DESTLO is the low bit of PDMDEST.
        /// </summary>
        public const uint BITP_A2B_PDMCTL2_PDMDESTLO = 0U;            /* PDM destination control bit 0                                   */

        // Bit mask definitions for the A2B_PDMCTL2 register

        public const uint BITM_A2B_PDMCTL2_INVCLKEN = 0x00000020U;         /* Inverted PDM Clock                                              */
        /// <summary>
        /// 0x10 = 1 &lt;&lt; 4.
        /// </summary>
        public const uint BITM_A2B_PDMCTL2_ALTCLKEN = 0x00000010U;         /* Alternate PDM Clock Enable                                      */
        /// <summary>
        /// 0x08 = 1 &lt;&lt; 3.
        /// </summary>
        public const uint BITM_A2B_PDMCTL2_PDM1POLARITY_FALLING = 0x00000008U;/* PDM1 line capture polarity                                      */
        /// <summary>
        /// 0x04 = 1 &lt;&lt; 2.
        /// </summary>
        public const uint BITM_A2B_PDMCTL2_PDM0POLARITY_FALLING = 0x00000004U;/* PDM0 line capture polarity                                      */
        /// <summary>
        /// PDMDEST spans bits 0 and 1, so it holds field values 0 to 3.
        /// </summary>
        public const uint BITM_A2B_PDMCTL2_PDMDEST = 0x00000003U;          /* PDM destination control bits                                     */

        // Enumerated Values for the A2B_PDMCTL2 register

        public const uint ENUM_A2B_PDMCTL2_INVCLKEN = 0x00000020U;         /* Enable                                                          */
        /// <summary>
        /// The disable values are zero.
        /// </summary>
        public const uint ENUM_A2B_PDMCTL2_INVCLKDIS = 0x00000000U;         /* Disable                                                         */
        /// <summary>
        /// The ALTCLK enable value equals its mask.
        /// </summary>
        public const uint ENUM_A2B_PDMCTL2_ALTCLKEN = 0x00000010U;         /* Enable                                                          */
        /// <summary>
        /// This disable value is zero.
        /// </summary>
        public const uint ENUM_A2B_PDMCTL2_ALTCLKDIS = 0x00000000U;         /* Disable                                                         */
        /// <summary>
        /// Falling edge is the bit set. Rising edge is zero.
        /// </summary>
        public const uint ENUM_A2B_PDMCTL2_PDM1POLARITY_FALLING_EN = 0x00000008U;/* Falling Edge                                             */
        /// <summary>
        /// Rising edge is the zero value.
        /// </summary>
        public const uint ENUM_A2B_PDMCTL2_PDM1POLARITY_FALLING_DIS = 0x00000000U;/* Rising Edge                                             */
        /// <summary>
        /// Falling edge for PDM0 is 0x04.
        /// </summary>
        public const uint ENUM_A2B_PDMCTL2_PDM0POLARITY_FALLING_EN = 0x00000004U;/* Falling Edge                                             */
        /// <summary>
        /// Rising edge is the zero value.
        /// </summary>
        public const uint ENUM_A2B_PDMCTL2_PDM0POLARITY_FALLING_DIS = 0x00000000U;/* Rising Edge                                              */
        /// <summary>
        /// The PDMDEST values are unshifted, because the field starts at bit 0. Only values 0 to 2
        /// are named here.
        /// </summary>
        public const uint ENUM_A2B_PDMCTL2_PDMDEST_BUS_ONLY = 0x00000000U; /* A2B bus, only                                          */
        /// <summary>
        /// The field value is 1.
        /// </summary>
        public const uint ENUM_A2B_PDMCTL2_PDMDEST_LOCAL_TX_ONLY = 0x00000001U;/* Local channel I2S/TDM transmitter, only                         */
        /// <summary>
        /// The field value is 2.
        /// </summary>
        public const uint ENUM_A2B_PDMCTL2_PDMDEST_BUS_AND_LOCAL_TX = 0x00000002U;/* A2B bus and local channel I2S/TDM transmitter                */

        /// <summary>
        /// These two values are bit masks taken from a register that has no other constants in this
        /// class.
        /// </summary>
        public const uint A2B_ENUM_CONTROL_XCVRBINV = 0x00000010U; /* XcvrB Interface Invert                                           */
        /// <summary>
        /// The SWBYP value is 1 &lt;&lt; 3.
        /// </summary>
        public const uint A2B_ENUM_CONTROL_SWBYP = 0x00000008U;    /* Switcher Bypass                                                  */

        // Reset values of the AD242x registers the node model starts from (GraphProperties).
        public const uint REG_AD242X0_UPOFFSET_RESET	= 0x00;
        public const uint REG_AD242X0_DNOFFSET_RESET	= 0x00;
        public const uint REG_AD242X0_BMMCFG_RESET	= 0x00;
        public const uint REG_AD242X0_SWCTL2_RESET	= 0x00;
        public const uint REG_AD242X0_SWCTL3_RESET	= 0x00;
        public const uint REG_AD242X0_SWCTL5_RESET	= 0x00;
        public const uint REG_AD242X0_SWCTL6_RESET	= 0x00;
        public const uint REG_AD242X0_LINTTYPE_RESET	= 0x00;
        public const uint REG_AD242X0_GPIODEN_RESET	= 0x00;
        public const uint REG_AD242X0_GPIOD0MSK_RESET	= 0x00;
        public const uint REG_AD242X0_GPIOD1MSK_RESET	= 0x00;
        public const uint REG_AD242X0_GPIOD2MSK_RESET	= 0x00;
        public const uint REG_AD242X0_GPIOD3MSK_RESET	= 0x00;
        public const uint REG_AD242X0_GPIOD4MSK_RESET	= 0x00;
        public const uint REG_AD242X0_GPIOD5MSK_RESET	= 0x00;
        public const uint REG_AD242X0_GPIOD6MSK_RESET	= 0x00;
        public const uint REG_AD242X0_GPIOD7MSK_RESET	= 0x00;
        public const uint REG_AD242X0_GPIODDAT_RESET	= 0x00;
        public const uint REG_AD242X0_GPIODINV_RESET	= 0x00;
        public const uint REG_AD242X0_MBOX0CTL_RESET	= 0x00;
        public const uint REG_AD242X0_MBOX0STAT_RESET	= 0x00;
        public const uint REG_AD242X0_MBOX0B0_RESET	= 0x00;
        public const uint REG_AD242X0_MBOX0B1_RESET	= 0x00;
        public const uint REG_AD242X0_MBOX0B2_RESET	= 0x00;
        public const uint REG_AD242X0_MBOX0B3_RESET	= 0x00;
        public const uint REG_AD242X0_MBOX1CTL_RESET	= 0x00;
        public const uint REG_AD242X0_MBOX1STAT_RESET	= 0x00;
        public const uint REG_AD242X0_MBOX1B0_RESET	= 0x00;
        public const uint REG_AD242X0_MBOX1B1_RESET	= 0x00;
        public const uint REG_AD242X0_MBOX1B2_RESET	= 0x00;
        public const uint REG_AD242X0_MBOX1B3_RESET	= 0x00;
        public const uint REG_AD242X0_SUSCFG_RESET	= 0x00;
        public const uint REG_AD242X0_I2SRRSOFFS_RESET	= 0x00;
        public const uint REG_AD242X0_I2SRRCTL_RESET	= 0x00;
        public const uint REG_AD242X0_I2SRRATE_RESET	= 0x01;
        public const uint REG_AD242X0_PDMCTL2_RESET	= 0x00;
    }
}
