/*
 * Cleans a register value before use by keeping only the bits allowed at its register address, and
 * gives a helper that clears a node's register presence flags when auto-configuration is
 * requested. ApplyMasksToAD242xRegister handles the registers whose allowed bits differ for its
 * part family. It hands most other listed addresses to ApplyMasksToAD241xRegister with debug mode
 * forced off, so both tables share one definition of the common masks. Several registers also pull
 * an out-of-range bit field back into range after masking. All methods are static and keep no
 * state, so they can be called in any order.
 */
using System.Linq;
using System.Windows.Forms;

namespace A2B.NodeProperties
{
    public static partial class GraphUtility
    {
        /// <summary>
        /// Clears the has_ flags of the node's ctrl, i2c/i2s and pin/io register groups only when
        /// nAutoConfig is exactly 1, then returns 0. Any other value, such as 0 or 2, leaves the
        /// node as it was and returns 1. Only the listed flags change; no register value is
        /// written. Because the node comes in by ref, the cleared flags are seen by the caller
        /// after the call.
        /// </summary>
        public static byte adi_a2b_CheckforAutoConfig(ref bdd_Node pBddNode, ushort nAutoConfig)
        {
            // Starts at 1 so that every value other than 1 reports that nothing was cleared.
            byte result = (byte)1;

            if (nAutoConfig == (ushort)1)
            {

                //clean up here
                //ctrl
                pBddNode.ctrlRegs.has_bcdnslots = (byte)0;
                pBddNode.ctrlRegs.has_ldnslots = (byte)0;
                pBddNode.ctrlRegs.has_lupslots = (byte)0;
                //i2c_i2s
                pBddNode.i2cI2sRegs.has_i2ccfg = (byte)0; 
                pBddNode.i2cI2sRegs.has_pllctl = (byte)0; 
                pBddNode.i2cI2sRegs.has_i2sgcfg = (byte)0; 
                pBddNode.i2cI2sRegs.has_i2scfg = (byte)0; 
                pBddNode.i2cI2sRegs.has_i2srate = (byte)0; 
                pBddNode.i2cI2sRegs.has_i2stxoffset = (byte)0;
                pBddNode.i2cI2sRegs.has_i2srxoffset = (byte)0; 
                pBddNode.i2cI2sRegs.has_syncoffset = (byte)0;
                pBddNode.i2cI2sRegs.has_pdmctl = (byte)0; 
                pBddNode.i2cI2sRegs.has_errmgmt = (byte)0; 
                 
                //pin,io
                pBddNode.pinIoRegs.has_gpiodat = (byte)0; 
                pBddNode.pinIoRegs.has_gpiooen = (byte)0;
                pBddNode.pinIoRegs.has_gpioien = (byte)0;
                pBddNode.pinIoRegs.has_pinten = (byte)0;
                pBddNode.pinIoRegs.has_pintinv = (byte)0;
                pBddNode.pinIoRegs.has_pincfg = (byte)0;
                // 0 tells the caller that the flags were reset for auto-configuration.
                result = (byte)0;
            }

            return result;
        }

        /// <summary>
        /// Maps one register address to its allowed bits: the switch picks a mask for the address,
        /// ANDs it with nRegValue and, for a few registers, pulls an out-of-range bit field back
        /// into range. inDebugMode widens the masks of MSTRSLAVE, SWCTL, GPIODAT, MASKQ0, VERSION1
        /// and BECLIM. eNodeType selects a different mask for a master in I2SRXOFFS, ERRMGMT and
        /// ERRCNT, and decides whether PINCFG is masked at all. Most results fit in 8 bits;
        /// SLOTFORMAT and CFGIND keep the low 16 bits of the int instead.
        /// </summary>
        public static ushort ApplyMasksToAD241xRegister(uint nRegAddress, int nRegValue, RALDAREN_A2B_PART_NUM_TYPE ePartType, RALDAREN_A2B_NODE_TYPE eNodeType, bool inDebugMode)
        {
            // Default of the low 8 bits. It is also the final result for PINCFG on a non-master,
            // because that case assigns nothing for other node types.
            ushort result = (ushort)(nRegValue & 0xFF);

            switch (nRegAddress)
            {

                case (uint)REG_INDEX.MSTADVERT:  //0x00:
                    // Keeps bits 0-6, so 0xFF becomes 0x7F.
                    result = (ushort)(nRegValue & 0x7F);
                    break;
                case (uint)REG_INDEX.CONTROL:    //0x01:  
                    // 0xAF keeps bits 0-3, 5 and 7 and clears bits 4 and 6, so 0x50 becomes 0x00
                    // and 0xFF becomes 0xAF.
                    result = (ushort)(nRegValue & 0xAF);
                    break;
                case (uint)REG_INDEX.INTSTAT:    //0x02:   
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.INTMSK0:    //0x03:  
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.BUSSTAT0:    //0x04:   
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.BUSSTAT1:    //0x05: 
                    // Only bit 0 survives.
                    result = (ushort)(nRegValue & 0x01);
                    break;
                case (uint)REG_INDEX.MSTRSLAVE:    //0x09:
                    // Debug mode passes all 8 bits. Otherwise only bits 3-5 (0x38) survive, so
                    // 0xFF becomes 0x38.
                    if (inDebugMode)
                    {
                        result = (ushort)(nRegValue & 0xFF);
                    }
                    else
                    {
                        result = (ushort)(nRegValue & 0x38);
                    }
                    break;
                case (uint)REG_INDEX.SYNCOFFSET:   //0x0A:
                    // Masks to 6 bits (0-63) and then clamps to 32. For example, 0x2A (42) becomes
                    // 32, while 0x5F masks to 0x1F (31) and is kept.
                    result = (ushort)(nRegValue & 0x3F);
                    if (result > 32)
                    {
                        result = 32;
                    }
                    break;
                case (uint)REG_INDEX.LDNSLOTS:    //0x0B:
                    // This register and the next three share a 6-bit mask, which limits each to
                    // 0-63.
                    result = (ushort)(nRegValue & 0x3F);
                    break;
                case (uint)REG_INDEX.LUPSLOTS:   //0x0C:
                    result = (ushort)(nRegValue & 0x3F);
                    break;
                case (uint)REG_INDEX.BCDNSLOTS:   //0x0D:
                    result = (ushort)(nRegValue & 0x3F);
                    break;
                case (uint)REG_INDEX.RESPCYCS:    //0x0E:
                    result = (ushort)(nRegValue & 0x3F);
                    break;
                case (uint)REG_INDEX.SLOTFORMAT:    //0x0F:
                    // No mask here: the cast keeps the low 16 bits of the int, so 0x1234 stays
                    // 0x1234 and is not cut to a byte as other registers are. The AD242x table
                    // sends this register here, so it gets the same result.
                    result = (ushort)(nRegValue);
                    break;
                case (uint)REG_INDEX.I2CCFG:    //0x10:
                    result = (ushort)(nRegValue & 0xFF);
                    // The 3-bit field in bits 0-2 is capped at 6 by clearing bit 0 when the field
                    // reads 7, so 0x07 becomes 0x06.
                    if ((result & 0x07) > 0x06)
                        result = (ushort)(result & 0xfe);// Check if < 100KHz
                    // The same cap applies to the 3-bit field in bits 4-6. For 0x70 the field is
                    // 7; clearing bit 4 leaves 0x60, which is field value 6.
                    if (((result & 0x70) >> 4) > 0x06)
                        result = (ushort)(result & 0xef);// Check if < 100KHz
                    break;
                case (uint)REG_INDEX.SWCTL:    //0x11:
                    // Debug mode also keeps bit 6 (0xC3). Otherwise only bits 0, 1 and 7 (0x83)
                    // survive.
                    if (inDebugMode)
                    {
                        result = (ushort)(nRegValue & 0xC3);
                    }
                    else
                    {
                        result = (ushort)(nRegValue & 0x83);
                    }
                    break;
                case (uint)REG_INDEX.CLKCFG:    //0x12:
                    // 0xB keeps bits 0, 1 and 3.
                    result = (ushort)(nRegValue & 0xB);
                    break;
                case (uint)REG_INDEX.DISCVRY:   //0x13:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.I2SGCFG:    //0x14:
                    // 0xF3 clears bits 2 and 3.
                    result = (ushort)(nRegValue & 0xF3);
                    break;
                case (uint)REG_INDEX.I2SCFG:    //0x15:
                    result = (ushort)(nRegValue & 0x01);
                    break;
                case (uint)REG_INDEX.I2SRATE:    //0x16:
                    // The two masks together equal 0xCF, which clears bits 4 and 5, so 0x3F
                    // becomes 0x0F.
                    result = (ushort)(nRegValue & 0xFF & 0xCF); //includes DSD, DXD rates
                    break;
                case (uint)REG_INDEX.DATCTL:     //0x17:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.I2STXOFFS:     //0x18:
                    // Keeps bits 0-6.
                    result = (ushort)(nRegValue & 0x7F);
                    break;
                case (uint)REG_INDEX.I2SRXOFFS:    //0x19:
                    // A master loses bit 0 as well as bit 7 (0x7E); other node types keep bits
                    // 0-6. ERRMGMT below uses the same rule.
                    if (eNodeType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        result = (ushort)(nRegValue & 0x7E);
                    }
                    else
                    {
                        result = (ushort)(nRegValue & 0x7F);
                    }
                    break;
                case (uint)REG_INDEX.PDMCTL:    //0x1A:
                    // Keeps the low nibble.
                    result = (ushort)(nRegValue & 0x0F);
                    break;
                case (uint)REG_INDEX.PDMCOEF:    //0x1B:
                    result = (ushort)(nRegValue & 0x7F);
                    break;
                case (uint)REG_INDEX.ERRMGMT:    //0x1C:
                    if (eNodeType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        result = (ushort)(nRegValue & 0x7E);
                    }
                    else
                    {
                        result = (ushort)(nRegValue & 0x7f);
                    }
                    break;
                case (uint)REG_INDEX.PLLCTL:    //0x1D:
                    result = (ushort)(nRegValue & 0x0F);
                    break;
                case (uint)REG_INDEX.SRFCPLINE:    //0x1E:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.SRFCP:    //0x1F:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.GPIODAT:    //0x20:
                    // Debug mode keeps bits 0-2 and 4-6 (0x77). Otherwise only bits 0-2 survive.
                    if (inDebugMode)
                    {
                        result = (ushort)(nRegValue & 0x77);
                    }
                    else
                    {
                        result = (ushort)(nRegValue & 0x07);
                    }
                    break;
                case (uint)REG_INDEX.GPIODIR:    //0x21:
                    // Most registers from here to RXTSCAL6 keep all 8 bits. The exceptions are
                    // PINTINV0, PINTEN1, PINCFG, TDMCTL0-2 and RXTSCAL1.
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.GPIODIEN:    //0x22:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.INTPEND0:    //0x23:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.INTMSK1:    //0x24:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.INTTYPE0:   //0x25:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.INTTYPE1:    //0x26:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.INTTYPE2:   //0x27:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.PINTEN0:    //0x28:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.PINTINV0:    //0x29:
                    // Clears bit 4 only.
                    result = (ushort)(nRegValue & 0xEF);
                    break;
                case (uint)REG_INDEX.PINTEN1:    //0x2A:
                    // 0xCC keeps bits 2, 3, 6 and 7.
                    result = (ushort)(nRegValue & 0xCC);
                    break;
                case (uint)REG_INDEX.PINCFG:    //0x2B:
                    // Only a master is masked, to bits 0-3 and 7. For any other node type, result
                    // keeps the low 8 bits set before the switch.
                    if (eNodeType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        result = (ushort)(nRegValue & 0x8F);
                    }
                    break;
                case (uint)REG_INDEX.TDMCTL0:    //0x2C:
                    // TDMCTL0 keeps bits 0-2, and TDMCTL1 below keeps only bit 0.
                    result = (ushort)(nRegValue & 0x07);
                    break;
                case (uint)REG_INDEX.TDMCTL1:    //0x2D:
                    result = (ushort)(nRegValue & 0x01);
                    break;
                case (uint)REG_INDEX.TDMCTL2:    //0x2E:
                    // 0xBF clears bit 6 only. RXTSCAL1 below uses the same mask.
                    result = (ushort)(nRegValue & 0xBF);
                    break;
                case (uint)REG_INDEX.RXTSCAL0:   //0x2F:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.RXTSCAL1:   //0x30:
                    result = (ushort)(nRegValue & 0xBF);
                    break;
                case (uint)REG_INDEX.RXTSCAL2:    //0x31:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.RXTSCAL3:    //0x32:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.RXTSCAL4:        //0x33:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.RXTSCAL5:   //0x34:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.RXTSCAL6:    //0x35:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                // Addresses 0x36-0x3B have no REG_INDEX name here and are matched by number. Each
                // keeps 8 bits except 0x3A.
                case 0x36:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x37:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x38:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x39:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x3A:
                    // 0x3A is the one numbered address in this table limited to 6 bits.
                    result = (ushort)(nRegValue & 0x3F);
                    break;
                case 0x3B:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.ERRCNT:   //0x3F:
                    // A master keeps only bit 1, and any other node type keeps only bits 0 and 2,
                    // so the two results never share a bit.
                    if (eNodeType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        result = (ushort)(nRegValue & 0x02);
                    }
                    else
                    {
                        result = (ushort)(nRegValue & 0x05);
                    }
                    break;
                case (uint)REG_INDEX.MASKQ0:    //0x40:
                    // Debug mode keeps bits 0-2, 4 and 7 (0x97). Otherwise only bits 0-2 survive.
                    if (inDebugMode)
                    {
                        result = (ushort)(nRegValue & 0x97);
                    }
                    else
                    {
                        result = (ushort)(nRegValue & 0x07);
                    }
                    // The 2-bit field in bits 0-1 is capped at 2 by clearing bit 0 when the field
                    // reads 3, so 0x07 becomes 0x06.
                    if ((result & 0x03) > 0x02)
                        result = (ushort)(result & 0xfe); // Check if > 2
                    break;
                case (uint)REG_INDEX.MASK1R:   //0x41:
                    // Clears bit 3 only.
                    result = (ushort)(nRegValue & 0xF7);
                    break;
                case (uint)REG_INDEX.MASK2R:    //0x42:   
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.DUTYCYC:   //0x43:
                    // Mask 0x77 keeps bits 0-2 and 4-6. The 2-bit field in bits 4-5 is capped at 2
                    // by clearing bit 4 when it reads 3, so 0x33 becomes 0x23.
                    result = (ushort)(nRegValue & 0x77);
                    if (((result & 0x30) >> 4) > 0x02)
                        result = (ushort)(result & 0xef); // Check if 50%
                    // Only the low-field values 0, 5 and 6 pass. Any other value in bits 0-2 is
                    // cleared to 0 while the upper bits stay, so 0x23 becomes 0x20 and 0x25 is
                    // kept.
                    switch (result & 0x07)
                    {
                        case 0x0:
                        case 0x5: // To prevent Not A NUmber vaues
                        case 0x6:
                            break;
                        default:
                            result = (ushort)(result & 0xF8); // Default to 95%
                            break;
                    }
                    break;
                case (uint)REG_INDEX.TSLOT1:    //0x44:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.TSLOT2:   //0x45:
                    // 6-bit mask, giving a range of 0-63.
                    result = (ushort)(nRegValue & 0x3F);
                    break;
                case (uint)REG_INDEX.TSLOT3:    //0x46:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.TSLOT4:    //0x47:
                    result = (ushort)(nRegValue & 0xFF);
                    // The 3-bit field in bits 5-7 is capped at 6: 0xE0 (field 7) loses bit 5 and
                    // becomes 0xC0 (field 6).
                    if (((result & 0xE0) >> 5) > 0x06)
                        result = (ushort)(result & 0xdf);// Check if > 6
                    break;
                case (uint)REG_INDEX.VERSION0:    //0x48:
                    // Keeps bits 0-2 only.
                    result = (ushort)(nRegValue & 0x07);
                    break;
                case (uint)REG_INDEX.VERSION1:    //0x49:
                    // Debug mode keeps bits 0, 1 and 4-6 (0x73). Otherwise only bits 0 and 1
                    // survive.
                    if (inDebugMode)
                    {
                        result = (ushort)(nRegValue & 0x73);
                    }
                    else
                    {
                        result = (ushort)(nRegValue & 0x03);
                    }
                    break;
                case (uint)REG_INDEX.VERSION2:    //0x4A:
                    result = (ushort)(nRegValue & 0x7F);
                    break;
                // NODEADR and the following registers through 0x51 all keep bits 0-6, so any value
                // of 0x80 or more loses its top bit.
                case (uint)REG_INDEX.NODEADR:    //0x4B:
                    result = (ushort)(nRegValue & 0x7F);
                    break;
                case (uint)REG_INDEX.PHYRSVD:    //0x4C:
                    result = (ushort)(nRegValue & 0x7F);
                    break;
                case (uint)REG_INDEX.PHYADDR:    //0x4D:
                    result = (ushort)(nRegValue & 0x7F);
                    break;
                case (uint)REG_INDEX.BSM:    //0x4E:
                    result = (ushort)(nRegValue & 0x7F);
                    break;
                case (uint)REG_INDEX.NSM:    //0x4F:
                    result = (ushort)(nRegValue & 0x7F);
                    break;
                case (uint)REG_INDEX.SD:    //0x50:
                    result = (ushort)(nRegValue & 0x7F);
                    break;
                case (uint)REG_INDEX.TD:    //0x51:
                    result = (ushort)(nRegValue & 0x7F);
                    break;
                case (uint)REG_INDEX.BECLIM:    //0x52:
                    // Debug mode keeps bits 0-2. Otherwise bit 0 alone survives.
                    if (inDebugMode)
                    {
                        result = (ushort)(nRegValue & 0x07);
                    }
                    else
                    {
                        result = (ushort)(nRegValue & 0x01);
                    }
                    break;
                case (uint)REG_INDEX.NTU:    //0x53:
                    result = (ushort)(nRegValue & 0x0F);
                    break;
                case (uint)REG_INDEX.CFGIND:    //0x54:
                    // Like SLOTFORMAT, there is no mask, and the low 16 bits of the int are kept.
                    result = (ushort)(nRegValue);
                    break;
                case (uint)REG_INDEX.OVRDCTL:    //0x55:
                    // Keeps bits 0-4.
                    result = (ushort)(nRegValue & 0x1F);
                    break;
                case (uint)REG_INDEX.SRFC30H:    //0xF0:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.SRFC31H:    //0xF1:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.SRFC32H:    //0xF2:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                default:
                    // Any address with no case here keeps the low 8 bits.
                    result = (ushort)(nRegValue & 0xFF);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Applies the AD242x masks for one register address. Where the AD242x rule equals the
        /// AD241x one, the case forwards to ApplyMasksToAD241xRegister with the same part and node
        /// type and inDebugMode fixed to false. Other cases mask here, some depending on whether
        /// ePartNum is one of the listed parts. Addresses with no case here, such as INTTYPE0-2,
        /// PINTEN0, PINTEN1, TDMCTL0, TDMCTL1, RXTSCAL0, RXTSCAL2-6, VERSION1 and 0x36-0x3B, get
        /// the default low-8-bit mask instead of the AD241x rule.
        /// </summary>
        public static ushort ApplyMasksToAD242xRegister(uint nRegAddress, int nRegValue, RALDAREN_A2B_PART_NUM_TYPE ePartNum, RALDAREN_A2B_NODE_TYPE eNodeType)
        {
            // Starts at 0. MASKQ0 returns this value for a part outside its list, because that
            // case assigns nothing else.
            ushort result = 0;
            // Holds the bit fields pulled out in the DUTYCYC and 0x56 cases.
            int n;
            // Fixed at false, so every forwarded call uses the non-debug masks of the AD241x
            // table.
            const bool inDebugMode = false;
            switch (nRegAddress)
            {
                // Check Registers
                case (uint)REG_INDEX.MSTADVERT:  //0x00:
                    // A forwarded case passes its own address, so the matching AD241x case decides
                    // the result.
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.MSTADVERT, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.CONTROL:    //0x01:  
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.CONTROL, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.INTSTAT:    //0x02:   
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.INTSTAT, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.INTMSK0:    //0x03:                   
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.INTMSK0, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.BUSSTAT0:    //0x04:
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.BUSSTAT0, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.BUSSTAT1:    //0x05: 
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.BUSSTAT1, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.MSTRSLAVE:    //0x09:
                    // The five listed parts keep bits 3-6 (0x78), so 0xFF becomes 0x78. Other
                    // parts get the AD241x non-debug mask 0x38, which drops bit 6.
                    if ((ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428) ||  //all maximum channels
                        (ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2426) ||
                        (ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429) ||
                        (ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2420) ||
                        (ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427))
                    {
                        result = (ushort)(nRegValue & 0x78);  //allow 4-bit transmit/receive channel count
                    }
                    else
                    {
                        result = ApplyMasksToAD241xRegister((uint)REG_INDEX.MSTRSLAVE, nRegValue, ePartNum, eNodeType, inDebugMode);
                    }
                    break;
                case (uint)REG_INDEX.SYNCOFFSET:   //0x0A:
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.SYNCOFFSET, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.LDNSLOTS:    //0x0B:
                    // Keeps bit 7 as well as the AD241x 6-bit field, so 0xFF becomes 0xBF where
                    // the AD241x table would give 0x3F.
                    result = (ushort)(nRegValue & 0xBF);  //from b to c
                    break;
                case (uint)REG_INDEX.LUPSLOTS:   //0x0C:               
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.LUPSLOTS, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.BCDNSLOTS:   //0x0D:                  
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.BCDNSLOTS, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.RESPCYCS:    //0x0E:                  
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.RESPCYCS, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.SLOTFORMAT:    //0x0F:                 
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.SLOTFORMAT, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.I2CCFG:    //0x10:
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.I2CCFG, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.SWCTL:    //0x11:
                    // Keeps bits 0, 1, 5 and 7 for every part and ignores debug mode, unlike the
                    // AD241x case.
                    result = (ushort)(nRegValue & 0xA3);   //remove bit 5 (enable_busdev) and bit 6          
                    break;
                case (uint)REG_INDEX.CLKCFG:    //0x12:                  
                    // The listed parts keep only bits 3 and 4 (0x18); other parts keep bits 0-2
                    // and 7 (0x87). Neither branch uses the AD241x mask 0xB.
                    if ((ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428) ||
                        (ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2426) ||
                        (ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429) ||
                        (ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2420) ||
                        (ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427))
                    {
                        result = (ushort)(nRegValue & 0x18);
                    }
                    else
                    {
                        result = (ushort)(nRegValue & 0x87);
                    }
                    break;
                case (uint)REG_INDEX.DISCVRY:   //0x13:   
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.DISCVRY, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.I2SGCFG:    //0x14:
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.I2SGCFG, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.I2SCFG:    //0x15: 
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.I2SCFG, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.I2SRATE:    //0x16: 
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.I2SRATE, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.DATCTL:     //0x17:
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.DATCTL, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.I2STXOFFS:     //0x18:
                    result = (ushort)(nRegValue & 0xFF);  //from 7f to ff
                    break;
                case (uint)REG_INDEX.I2SRXOFFS:    //0x19:
                    // A master loses bit 0 (0xFE), and other node types keep all 8 bits. ERRMGMT
                    // below follows the same pattern.
                    if (eNodeType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        result = (ushort)(nRegValue & 0xFE);
                    }
                    else
                    {
                        result = (ushort)(nRegValue & 0xFF); // from 7f to ff
                    }
                    break;
                case (uint)REG_INDEX.PDMCTL:    //0x1A:
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.PDMCTL, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.PDMCOEF:    //0x1B:                  
                    // Keeps all 8 bits here, where the AD241x table keeps 7.
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.ERRMGMT:    //0x1C:
                    if (eNodeType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        result = (ushort)(nRegValue & 0xFE);
                    }
                    else
                    {
                        result = (ushort)(nRegValue & 0xFF);
                    }
                    break;
                case (uint)REG_INDEX.PLLCTL:    //0x1D:
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.PLLCTL, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.SRFCPLINE:    //0x1E:
                    result = (ushort)(nRegValue & 0xFF);   //from 7f to ff        
                    break;
                case (uint)REG_INDEX.SRFCP:    //0x1F:
                    result = (ushort)(nRegValue & 0xFF);   //from 7f to ff   
                    break;
                case (uint)REG_INDEX.GPIODAT:    //0x20:             
                    // The listed parts keep bits 0-2, 4 and 5 (0x37). Other parts fall back to the
                    // AD241x non-debug mask 0x07.
                    if ((ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428) ||
                        (ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2426) ||
                        (ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429) ||
                        (ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2420) ||
                        (ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427))
                    {
                        result = (ushort)(nRegValue & 0x37);
                    }
                    else
                    {
                        result = ApplyMasksToAD241xRegister((uint)REG_INDEX.GPIODAT, nRegValue, ePartNum, eNodeType, inDebugMode);
                    }
                    break;
                case (uint)REG_INDEX.GPIODIR:    //0x21:                  
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.GPIODIR, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.GPIODIEN:    //0x22:                  
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.GPIODIEN, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.INTPEND0:    //0x23:                  
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.INTPEND0, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.INTMSK1:    //0x24:                 
                    // The byte cast keeps the low 8 bits, which gives the same result as masking
                    // with 0xFF.
                    result = (byte)nRegValue;   // No masks        
                    break;
                case (uint)REG_INDEX.PINTINV0:    //0x29:                 
                    result = (ushort)(nRegValue & 0xEF);  // masks bit 4        
                    break;
                case (uint)REG_INDEX.PINCFG:    //0x2B:
                    // Forwarded, so the master-only masking of the AD241x table applies unchanged.
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.PINCFG, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.TDMCTL2:    //0x2E:                
                    // TDMCTL2 and RXTSCAL1 both keep bits 0, 1 and 7 here, fewer than the AD241x
                    // mask 0xBF.
                    result = (ushort)(nRegValue & 0x83);
                    break;
                case (uint)REG_INDEX.RXTSCAL1:   //0x30:                 
                    result = (ushort)(nRegValue & 0x83);
                    break;
                // Address 0x3E has no name here and keeps 8 bits.
                case 0x3E:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                // Same masks as the AD241x table, written out here instead of forwarded.
                case (uint)REG_INDEX.ERRCNT:   //0x3F:
                    if (eNodeType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        result = (ushort)(nRegValue & 0x02);
                    }
                    else
                    {
                        result = (ushort)(nRegValue & 0x05);
                    }
                    break;
                case (uint)REG_INDEX.MASKQ0:    //0x40:
                    // The five listed parts keep bits 0, 1, 3, 6 and 7 (0xCB). Any other part gets
                    // 0, because this case leaves result at its starting value and does not
                    // forward.
                    if ((ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428) ||
                        (ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2426) ||
                        (ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2420) ||
                        (ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429) ||
                        (ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427))
                    {
                        result = (ushort)(nRegValue & 0xCB);
                    }
                    break;
                case (uint)REG_INDEX.MASK1R:   //0x41:
                    // Four parts keep all 8 bits. Every other part, including AD2420, gets the
                    // AD241x mask 0xF7, which clears bit 3.
                    if ((ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428) ||
                        (ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429) ||
                        (ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2426) ||
                        (ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427))
                    {
                        result = (ushort)(nRegValue & 0xFF);
                    }
                    else
                    {
                        result = ApplyMasksToAD241xRegister((uint)REG_INDEX.MASK1R, nRegValue, ePartNum, eNodeType, inDebugMode);
                    }
                    break;
                case (uint)REG_INDEX.MASK2R:    //0x42:   
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.MASK2R, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.DUTYCYC:   //0x43:
                    result = (ushort)(nRegValue & 0xFF);
                    // n is the 3-bit field in bits 3-5. Values 3 and 7 lose bit 3 and become 2 and
                    // 6, while 0-2 and 4-6 pass unchanged.
                    n = (result & 0x38) >> 3;
                    if ((n > 6) || (n == 3))
                        result = (ushort)(result & 0xF7);
                    // The low 3-bit field is then cleared to 0 if it is 4 or 7. For example, 0x3F
                    // gives n = 7 and becomes 0x37, and its low field 7 then clears it to 0x30.
                    n = result & 0x07;
                    if ((n == 4) || (n == 7))
                        result = (ushort)(result & 0xF8);
                    break;
                case (uint)REG_INDEX.TSLOT1:    //0x44:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.TSLOT2:   //0x45:
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.TSLOT2, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.TSLOT3:    //0x46:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.TSLOT4:    //0x47:
                    // Masks to 7 bits. When the 2-bit field in bits 5-6 reads 3, ANDing with 0x4F
                    // clears bits 4 and 5, so 0x7F becomes 0x4F and the field drops to 2.
                    result = (ushort)(nRegValue & 0x7F);
                    if (((result & 0x60) >> 5) > 0x02)
                        result = (ushort)(result & 0x4F);// Check if > 2
                    break;
                case (uint)REG_INDEX.VERSION0:    //0x48:          
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.VERSION0, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.VERSION2:    //0x4A:                  
                    // VERSION2 and the registers from 0x4B through 0x51 keep all 8 bits here,
                    // where the AD241x table keeps 7.
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.NODEADR:    //0x4B:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.PHYRSVD:    //0x4C:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.PHYADDR:    //0x4D:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.BSM:    //0x4E:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.NSM:    //0x4F:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.SD:    //0x50:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.TD:    //0x51:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.BECLIM:    //0x52:
                    // Keeps bits 0-2, 4 and 5, whatever the debug setting.
                    result = (ushort)(nRegValue & 0x37);
                    break;
                case (uint)REG_INDEX.NTU:    //0x53:
                    // Keeps bits 0-4, one bit more than the AD241x mask.
                    result = (ushort)(nRegValue & 0x1F);
                    break;
                case (uint)REG_INDEX.CFGIND:    //0x54:
                    // No mask: the low 16 bits of the int are kept, as in the AD241x table.
                    result = (ushort)(nRegValue);
                    break;
                case (uint)REG_INDEX.OVRDCTL:    //0x55:
                    // Forwarded, so the AD241x 5-bit mask applies.
                    result = ApplyMasksToAD241xRegister((uint)REG_INDEX.OVRDCTL, nRegValue, ePartNum, eNodeType, inDebugMode);
                    break;
                case (uint)REG_INDEX.SRFC30H:    //0xF0:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.SRFC31H:    //0xF1:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case (uint)REG_INDEX.SRFC32H:    //0xF2:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x56:
                    // Keeps bit 7 and the 6-bit field in bits 0-5.
                    result = (ushort)(nRegValue & 0xBF);
                    // If the field is not one of 1, 2, 4, 8, 12, 16, 20, 24, 28 or 32, only bits 7
                    // and 0 survive. So 0x85 (field 5) becomes 0x81, 0x03 becomes 0x01, and 0x88
                    // is kept. A field of 0 is also outside the set, but the mask leaves it at 0.
                    n = result & 0x3F;
                    if ((n != 1) && (n != 2) && (n != 4) && (n != 8) && (n != 12) &&
                        (n != 16) && (n != 20) && (n != 24) && (n != 28) && (n != 32))
                        result = (ushort)(result & 0x81);
                    break;
                case 0x57:
                    // Addresses 0x57-0x5D, 0x60-0x69, 0x80-0x8A and 0x90-0x9B are matched by
                    // number. Each case only applies its mask and has no range check.
                    result = (ushort)(nRegValue & 0x73);
                    break;
                case 0x58:
                    result = (ushort)(nRegValue & 0x03);
                    break;
                case 0x59:
                    result = (ushort)(nRegValue & 0xEF);
                    break;
                case 0x5A:
                    result = (ushort)(nRegValue & 0xEF);
                    break;
                case 0x5B:
                    result = (ushort)(nRegValue & 0x07);
                    break;
                case 0x5C:
                    result = (ushort)(nRegValue & 0x37);
                    break;
                case 0x5D:
                    result = (ushort)(nRegValue & 0x3F);
                    break;
                case 0x60:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x61:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x62:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x63:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x64:
                    result = (ushort)(nRegValue & 0x1F);
                    break;
                case 0x65:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x66:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x67:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x68:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x69:
                    result = (ushort)(nRegValue & 0x1F);
                    break;
                case 0x80:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x81:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x82:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x83:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x84:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x85:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x86:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x87:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x88:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x89:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x8A:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x90:
                    // 0x90 and 0x96 keep bits 0-5, and 0x91 and 0x97 keep bits 0, 1, 4 and 5. The
                    // other addresses in each group keep 8 bits.
                    result = (ushort)(nRegValue & 0x3F);
                    break;
                case 0x91:
                    result = (ushort)(nRegValue & 0x33);
                    break;
                case 0x92:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x93:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x94:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x95:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x96:
                    result = (ushort)(nRegValue & 0x3F);
                    break;
                case 0x97:
                    result = (ushort)(nRegValue & 0x33);
                    break;
                case 0x98:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x99:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x9A:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                case 0x9B:
                    result = (ushort)(nRegValue & 0xFF);
                    break;
                default:
                    // Addresses with no case here keep the low 8 bits and are never passed to the
                    // AD241x table.
                    result = (ushort)(nRegValue & 0xFF);
                    break;
            }
            return result;
        }
    }

 
}
