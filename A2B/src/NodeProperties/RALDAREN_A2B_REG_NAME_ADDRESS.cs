/*
 * Translates between integer register addresses and register name strings, in both directions,
 * using one static table that is built once when the class is first used and never changed
 * afterwards. a2b_getRegName looks a name up by address in constant time and returns "ERROR" for
 * any address not in the table. a2b_getRegAddr goes the other way by scanning every entry and
 * comparing names, returning -1 when nothing matches. Because no entry's name is "ERROR", an
 * unknown address passed through a2b_getRegName and then a2b_getRegAddr comes back as -1. For
 * example, 0x06 gives "ERROR", which then gives -1.
 */
using System.Collections.Generic;
using System.Linq;

namespace A2B.NodeProperties
{
    /// <summary>
    /// Holds only static members, so callers use it as a lookup service and never create instances;
    /// nothing here depends on the order of calls.
    /// </summary>
    public class RALDAREN_A2B_REG_NAME_ADDRESS
    {
        /// <summary>
        /// Maps each address to its name; keys run from 0x00 up to 0x1E0, so they do not fit in a
        /// single byte. The entries are not in ascending order, which does not affect lookups by
        /// key. Some ranges are left out, such as 0x06 to 0x08 and 0x104 to 0x107. The collection
        /// initializer calls Add for each entry, so a repeated key would throw when the class is
        /// first initialized. Some names are built from the hex address itself, such as "REG_0x54"
        /// for 0x54.
        /// </summary>
        private static Dictionary<int, string> dictionary = new Dictionary<int, string> 
        {
            { 0x00, "CONTROL" },
            { 0x01, "CONTROL2" },
            { 0x02, "CONFIG" },
            { 0x03, "TDM16SLOT" },
            { 0x04, "SYNCCTL0" },
            { 0x05, "SYNCCTL1" },
            { 0x09, "SWCTL" },
            { 0x0A, "HWCTL"},
            { 0x0B, "I2SGCFG" },
            { 0x0C, "I2SCFG" },
            { 0x0D, "OPMODECTL" },
            { 0x0E, "PDMCTL"},
            { 0x0F, "PASSTHRUCTL" },
            { 0x10, "AUXCTL"},
            { 0x11, "UARTCTL" },
            { 0x12, "I2CCFG" },
            { 0x13, "GPEDCFG" },
            { 0x14, "INTTYPE" },
            { 0x15, "I2CADDRx" },
            { 0x16, "CLKCFG" },
            { 0x17, "MBOXxCTL" },
            { 0x18, "NODEADRx" },
            { 0x19, "PDDETECTTHR" },
            { 0x1A, "GENCTL" },
            { 0x1B, "I2CGENADDR" },
            { 0x1C, "VERCTL" },
            { 0x1D, "BCDNSLOTS" },
            { 0x1E, "UARTGENCFG" },
            { 0x1F, "SPIGENCFG" },
            { 0x20, "SPICTL" },
            { 0x21, "SPIPINCFG" },
            { 0x22, "SPISSCFG" },
            { 0x23, "MISCCTL2" },
            { 0x24, "NODEARBIT" },
            { 0x25, "HCCTL" },
            { 0x26, "STANDBYCTL" },
            { 0x27, "ARBTIMEOUT" },
            { 0x28, "HOPCTL" },
            { 0x29, "SOURCEADDRx" },
            { 0x2A, "DESTADDRx" },
            { 0x2B, "READLENx" },
            { 0x2C, "WRITELENx" },
            { 0x2D, "I2CGENADDR1" },
            { 0x2E, "DESTBLANKINGCTL" },
            { 0x2F, "DESTBLANKINGPER" },
            { 0x30, "DESTBLANKINGDUR" },
            { 0x31, "DESTBLANKINGENL" },
            { 0x32, "DESTBLANKINGENH" },
            { 0x33, "UARTBAUDH" },
            { 0x34, "UARTBAUDL" },
            { 0x35, "UARTGENBAUDH" },
            { 0x36, "UARTGENBAUDL" },
            { 0x37, "INTPND0" },
            { 0x38, "INTPND1" },
            { 0x39, "INTSRC0" },
            { 0x3A, "INTSRC1" },
            { 0x3B, "INTSRC2" },
            { 0x3F, "INTPND22" },
            { 0x40, "INTSRC4" },
            { 0x41, "INTPND44" },
            { 0x42, "INTSRC5" },  
            { 0x43, "INTPND66" },
            { 0x44, "INTSRC6" },
            { 0x45, "INTPND88" },
            { 0x46, "INTSRC7" },
            { 0x47, "INTPND110" },
            { 0x48, "INTSRC8" },
            { 0x49, "INTPND132" },
            { 0x4A, "INTSRC9" },
            { 0x4B, "INTPND154" },
            { 0x4C, "INTSRC10" },
            { 0x4D, "INTSRC11" },
            { 0x4E, "INTSRC12" },
            { 0x4F, "INTSRC13" },
            { 0x50, "MBOX0CTL" },
            { 0x51, "MBOX1CTL" },
            { 0x52, "MBOX0STAT" },
            { 0x53, "MBOX1STAT" },
            { 0x54, "REG_0x54" },
            { 0x55, "REG_0x55" },
            { 0xF0, "EFUSEADDR" },
            { 0xF1, "EFUSEDATAIN" },
            { 0xF2, "EFUSEDATAOUT" },
            { 0x3E, "REG_0x3E" },
            { 0x56, "GPIODAT" },
            { 0x57, "GPIOIEN" },
            { 0x58, "GPIODIR" },
            { 0x59, "GPIOOEN" },
            { 0x5A, "GPIOPOL" },
            { 0x5C, "REG_0x5C" },
            { 0x5B, "GPIOTRIG" },
            { 0x60, "SUPPCTL" },
            { 0x61, "REG_0x61" },
            { 0x62, "PWRSAVE" },
            { 0x63, "DISCKGADC" },
            { 0x64, "NEWNODEADDRx" },
            { 0x65, "VERSIONx"},
            { 0x66, "REG_0x66" },
            { 0x67, "REG_0x67" },
            { 0x68, "REG_0x68" },
            { 0x69, "REG_0x69" },
            { 0x80, "REG_0x80" },
            { 0x81, "REG_0x81" },
            { 0x82, "REG_0x82" },
            { 0x83, "REG_0x83" },
            { 0x84, "REG_0x84" },
            { 0x85, "REG_0x85" },
            { 0x86, "REG_0x86" },
            { 0x87, "REG_0x87" },
            { 0x88, "REG_0x88" },
            { 0x89, "REG_0x89" },
            { 0x8A, "REG_0x8A" },
            { 0x90, "REG_0x90" },
            { 0x91, "REG_0x91" },
            { 0x92, "REG_0x92" },
            { 0x93, "REG_0x93" },
            { 0x94, "REG_0x94" },
            { 0x95, "REG_0x95" },
            { 0x96, "REG_0x96" },
            { 0x97, "REG_0x97" },
            { 0x98, "REG_0x98" },
            { 0x99, "REG_0x99" },
            { 0x9A, "REG_0x9A" },
            { 0x9B, "REG_0x9B" },
            { 0x70, "LINKERR" },
            { 0x71, "DAISYCHAINERR" },
            { 0x72, "INTTYPEx" },
            { 0x73, "SATCURDETLOWERTHR" },
            { 0x74, "SATCURDETHIGHERTHR" },
            { 0x75, "PDMISENSELOWERTHR" },
            { 0x76, "PDMISENSEHIGHERTHR" },
            { 0x77, "CABLEDIAGSIG" },
            { 0x78, "CABLEDIAGCC" },
            { 0x79, "CABLEDIAGCD" },
            { 0xF3, "EFUSEMASK" },
            { 0xF4, "REG_0xF4" },
            { 0x5D, "REG_0x5D" },
            { 0x6A, "REG_0x6A" },
            { 0x6B, "REG_0x6B" },
            { 0x6C, "REG_0x6C" },
            { 0x6D, "REG_0x6D" },
            { 0x6E, "GENERR" },
            { 0x6F, "RESET" },
            { 0x5E, "REG_0x5E" },
            { 0x7C, "ARBTIMEOUTSTAT" },
            { 0x7D, "DESTBLANKINGSTAT" },
            { 0x7E, "SPIRBUFF" },
            { 0x7F, "REG_0x7F" },
            { 0x8C, "REG_0x8C" },
            { 0x8D, "REG_0x8D" },
            { 0x8E, "REG_0x8E" },
            { 0x8F, "REG_0x8F" },
            { 0xA0, "REG_0xA0" },
            { 0xA1, "REG_0xA1" },
            { 0xA2, "REG_0xA2" },
            { 0xA3, "REG_0xA3" },
            { 0xA4, "REG_0xA4" },
            { 0xA5, "REG_0xA5" },
            { 0xA6, "REG_0xA6" },
            { 0xAF, "REG_0xAF" },
            { 0xB0, "REG_0xB0" },
            { 0xB1, "REG_0xB1" },
            { 0xB2, "REG_0xB2" },
            { 0xB3, "REG_0xB3" },
            { 0xB4, "REG_0xB4" },
            { 0xB5, "REG_0xB5" },
            { 0xB6, "REG_0xB6" },
            { 0xB7, "REG_0xB7" },
            { 0xB8, "REG_0xB8" },
            { 0xB9, "REG_0xB9" },
            { 0xBA, "REG_0xBA" },
            { 0xBB, "REG_0xBB" },
            { 0xBC, "REG_0xBC" },
            { 0xBD, "REG_0xBD" },
            { 0xBE, "REG_0xBE" },
            { 0xBF, "REG_0xBF" },
            { 0xC0, "REG_0xC0" },
            { 0xC1, "REG_0xC1" },
            { 0xC2, "REG_0xC2" },
            { 0xC3, "REG_0xC3" },
            { 0xC4, "REG_0xC4" },
            { 0xC5, "REG_0xC5" },
            { 0xC6, "REG_0xC6" },
            { 0xC7, "REG_0xC7" },
            { 0xC8, "REG_0xC8" },
            { 0xC9, "REG_0xC9" },
            { 0xCA, "REG_0xCA" },
            { 0xCB, "REG_0xCB" },
            { 0xCC, "REG_0xCC" },
            { 0xCD, "REG_0xCD" },
            { 0xCE, "REG_0xCE" },
            { 0xCF, "REG_0xCF" },
            { 0xD0, "REG_0xD0" },
            { 0xD1, "REG_0xD1" },
            { 0xD2, "REG_0xD2" },
            { 0xD3, "REG_0xD3" },
            { 0xD4, "REG_0xD4" },
            { 0xD5, "REG_0xD5" },
            { 0xD6, "REG_0xD6" },
            { 0xD7, "REG_0xD7" },
            { 0xD8, "REG_0xD8" },
            { 0xD9, "REG_0xD9" },
            { 0xDA, "REG_0xDA" },
            { 0xDB, "REG_0xDB" },
            { 0xDC, "REG_0xDC" },
            { 0xDD, "REG_0xDD" },
            { 0xDE, "REG_0xDE" },
            { 0xDF, "REG_0xDF" },
            { 0xE0, "REG_0xE0" },
            { 0x100, "RESERVED1" },
            { 0x101, "RESERVED2" },
            { 0x102, "RESERVED3" },
            { 0x103, "RESERVED4" },
            { 0x108, "RESERVED9" },
            { 0x109, "RESERVED10" },
            { 0x10A, "RESERVED11" },
            { 0x10B, "RESERVED12" },
            { 0x10F, "RESERVED16" },
            { 0x120, "MISCSTAT" },
            { 0x121, "PDM0_COEFF_0" },
            { 0x122, "PDM0_COEFF_1" },
            { 0x123, "PDM0_COEFF_2" },
            { 0x124, "PDM0_COEFF_3" },
            { 0x125, "PDM0_COEFF_4" },
            { 0x126, "PDM0_COEFF_5" },
            { 0x127, "PDM0_COEFF_6" },
            { 0x128, "PDM0_COEFF_7" },
            { 0x129, "PDM0_COEFF_8" },
            { 0x12A, "PDM0_COEFF_9" },
            { 0x12B, "PDM0_COEFF_10" },
            { 0x12C, "PDM0_COEFF_11" },
            { 0x12D, "PDM0_COEFF_12" },
            { 0x12E, "PDM0_COEFF_13" },
            { 0x12F, "PDM0_COEFF_14" },
            { 0x130, "PDM0_COEFF_15" },
            { 0x131, "PDM0_COEFF_16" },
            { 0x132, "PDM0_COEFF_17" },
            { 0x133, "PDM0_COEFF_18" },
            { 0x134, "PDM0_COEFF_19" },
            { 0x135, "PDM0_COEFF_20" },
            { 0x136, "PDM0_COEFF_21" },
            { 0x137, "PDM0_COEFF_22" },
            { 0x140, "PDM1_COEFF_0" },
            { 0x141, "PDM1_COEFF_1" },
            { 0x142, "PDM1_COEFF_2" },
            { 0x143, "PDM1_COEFF_3" },
            { 0x148, "PDM1_COEFF_8" },
            { 0x149, "PDM1_COEFF_9" },
            { 0x14A, "PDM1_COEFF_10" },
            { 0x14B, "PDM1_COEFF_11" },
            { 0x14C, "PDM1_COEFF_12" },
            { 0x14D, "PDM1_COEFF_13" },
            { 0x14E, "PDM1_COEFF_14" },
            { 0x14F, "PDM1_COEFF_15" },
            { 0x1E0, "UARTPIN" }
        };
        /// <summary>
        /// Returns the name stored for nReg, or "ERROR" when nReg has no entry; it never returns
        /// null. For example, 0x16 gives "CLKCFG", 0x1E0 gives "UARTPIN", and 0x3C gives "ERROR"
        /// because 0x3C has no entry.
        /// </summary>
        public static string a2b_getRegName(int nReg)
        {
            // Every path below assigns name before it is returned, so this starting value never
            // reaches the caller.
            string name = null;
            // Any exception raised inside the try block is caught and reported as "ERROR", the
            // same result as a missing key. A caller therefore cannot tell a failed lookup from an
            // address that has no entry.
            try
            {
                // Checking the key first keeps the indexer from throwing KeyNotFoundException for
                // addresses that have no entry. It costs a second hash lookup when the key is
                // present.
                if (dictionary.ContainsKey(nReg))
                {
                    // The stored value is already a string, so calling ToString gives the same
                    // text that is held in the table.
                    name = dictionary[nReg].ToString();
                }
                else
                {
                    // "ERROR" is a plain return value and is not an exception. Callers that need
                    // to detect a miss must compare the result against this exact text.
                    name = "ERROR";
                }
            }
            catch
            {
                // This returns the same text as the missing-key branch, so both failure cases look
                // identical to the caller.
                name = "ERROR";
            }
            // This is the single exit point, so both the found and not-found results leave the
            // method here.
            return name;
        }
        /// <summary>
        /// Returns the address whose stored name matches, or -1 when the name is null or not found.
        /// </summary>
        public static int a2b_getRegAddr(string name)
        {
            // A null name skips the scan entirely and falls through to return -1. Without this
            // check, the comparison would simply never match, so the result would be the same but
            // the whole table would be walked for nothing.
            if (name != null)
            {
                // Walks every entry in the dictionary's enumeration order, which makes the lookup
                // linear in the size of the table. Only the stored value is trimmed; the argument
                // is not, so " CONFIG" with a leading space finds nothing. The comparison is
                // ordinal and case-sensitive, so "config" returns -1 while "CONFIG" returns 0x02.
                // If two entries shared a name, the first one reached during enumeration would
                // win. DefaultIfEmpty(-1) ensures that First has one element to take, so an empty
                // match gives -1 instead of throwing.
                return dictionary.Where(x => x.Value.Trim() == name).Select(x => x.Key).DefaultIfEmpty(-1).First();
            }
            // This is the same -1 that the scan yields when no name matches, so callers cannot
            // tell a null argument apart from an unknown name.
            return -1;
        }
    }
}
