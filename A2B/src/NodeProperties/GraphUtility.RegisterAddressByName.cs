/*
 * Translates a register name into its numeric register address and narrows the caller's read and
 * write permissions for that register. The single static method is a table lookup. Callers pass in
 * flags already set to their intended defaults, and the method only ever sets them to false, never
 * to true. A name found in the table returns its address and may clear the write flag. A name not
 * found returns 0xFF and clears both flags. Matching is exact and case-sensitive, so names must be
 * spelled exactly as the case labels.
 */
using System.Media;
using System.Windows.Forms;
using System.Xml.Serialization;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Northwoods.Go;

namespace A2B.NodeProperties
{
    public static partial class GraphUtility
    {


        /// <summary>
        /// Returns the address for sRegisterName. Both flags are passed by ref and only ever
        /// assigned false here, so their values after the call combine the caller's input with this
        /// table. For example, calling with bWriteEn = true, bReadEn = true and "VENDORID" returns
        /// 0x14 with bWriteEn false and bReadEn still true. A flag passed in as false always comes
        /// back false, whatever the name.
        /// </summary>
        public static uint getRegAddressByName(string sRegisterName, ref bool bWriteEn, ref bool bReadEn)
        {
            // Every branch, including default, assigns this before break, which lets the compiler
            // accept the unconditional return at the end.
            uint a;
            // A null name matches no case label and so falls to default, the same as an unknown
            // name.
            switch (sRegisterName)
            {

                // Cases with no flag assignment leave both flags exactly as the caller passed
                // them.
                case "I2CSLVADDR": { a = 0x00; break; }
                case "BROADCASTSLAVEADDR": { a = 0x01; break; }
                // Setting bWriteEn false marks the register as not writable through this lookup.
                // bReadEn is left untouched, so such a register still reads as readable if the
                // caller passed true.
                case "CONTROL": { a = 0x02; bWriteEn = false; break; }
                case "I2SRATIO": { a = 0x03; bWriteEn = false; break; }
                // Mixed-case label. Because string switch comparison is case-sensitive,
                // "POWERMODE" or "powermode" falls to default and returns 0xFF with both flags
                // cleared.
                case "PowerMode": { a = 0x04; bWriteEn = false; break; }
                case "SWCTL": { a = 0x05; bWriteEn = false; break; }
                case "DNCFG": { a = 0x09; break; }
                case "DNSLOTS": { a = 0x0A; break; }
                case "DNTPSTAMP0": { a = 0x0B; break; }
                case "DNTPSTAMP1": { a = 0x0C; break; }
                case "SWCFG": { a = 0x0D; break; }
                case "DISCSTAT": { a = 0x0E; break; }
                case "DISCCNT": { a = 0x0F; break; }
                case "I2SGCFG": { a = 0x10; break; }
                case "I2SCFG": { a = 0x11; break; }
                case "ERRMGMT": { a = 0x12; break; }
                case "INTSRC": { a = 0x13; break; }
                case "VENDORID": { a = 0x14; bWriteEn = false; break; }
                case "PRODUCTID0": { a = 0x15; bWriteEn = false; break; }
                case "PRODUCTID1": { a = 0x16; bWriteEn = false; break; }
                // USERID0 is the only one of the four USERID entries that clears the write flag.
                // USERID1 to USERID3 keep whatever the caller passed.
                case "USERID0": { a = 0x17; bWriteEn = false; break; }
                case "USERID1": { a = 0x18; break; }
                case "USERID2": { a = 0x19; break; }
                case "USERID3": { a = 0x1A; break; }
                case "UPSLOTS": { a = 0x1B; break; }
                case "UPTPSTAMP0": { a = 0x1C; break; }
                case "UPTPSTAMP1": { a = 0x1D; break; }
                case "FRAMECNT": { a = 0x1E; break; }
                case "INTTYPE": { a = 0x1F; break; }
                case "UPCFG": { a = 0x20; break; }
                case "PDMCTL0": { a = 0x21; bWriteEn = false; break; }
                case "PDMCTL1": { a = 0x22; bWriteEn = false; break; }
                case "PDMRATIO": { a = 0x23; bWriteEn = false; break; }
                case "PDMBCLKDLY": { a = 0x24; bWriteEn = false; break; }
                case "INTDRV": { a = 0x25; break; }
                case "PDMCTL2": { a = 0x26; break; }
                case "FW0SIZE": { a = 0x27; break; }
                case "FW1SIZE": { a = 0x28; break; }
                case "FW0LOAD": { a = 0x29; bWriteEn = false; break; }
                case "FW1LOAD": { a = 0x2A; bWriteEn = false; break; }
                case "SPERRMSK": { a = 0x2B; bWriteEn = false; break; }
                case "ADDR16": { a = 0x2C; bWriteEn = false; break; }
                case "ADDR17": { a = 0x2D; break; }
                case "ADDR18": { a = 0x2E; break; }
                case "ADDR19": { a = 0x2F; break; }
                case "ADDR21": { a = 0x30; break; }
                case "ADDR22": { a = 0x31; break; }
                case "CONCFG": { a = 0x32; bWriteEn = false; break; }
                case "CLKCFG": { a = 0x33; bWriteEn = false; break; }
                case "BLOCKSTRT": { a = 0x34; bWriteEn = false; break; }
                case "GPIODAT": { a = 0x35; bWriteEn = false; break; }
                case "GPIOOEN": { a = 0x36; bWriteEn = false; break; }
                case "ADDR23": { a = 0x37; bWriteEn = false; break; }
                case "ADDR24": { a = 0x38; bWriteEn = false; break; }
                case "ADDR26": { a = 0x39; bWriteEn = false; break; }
                case "ADDR27": { a = 0x3A; break; }
                case "ADDR28": { a = 0x3B; bWriteEn = false; break; }
                // The addresses are not contiguous: no name here returns 0x3C or 0x3D, so those
                // values are never produced by this lookup.
                case "ADDR29": { a = 0x3E; break; }
                case "ADDR30": { a = 0x3F; break; }
                case "SRNTO": { a = 0x40; break; }
                case "SSTTO": { a = 0x41; break; }
                case "DCCCTL": { a = 0x42; break; }
                case "REMSTAT": { a = 0x43; break; }
                case "PCMMASK0": { a = 0x44; break; }
                case "PCMMASK1": { a = 0x45; break; }
                case "PCMMASK2": { a = 0x46; break; }
                case "PCMMASK3": { a = 0x47; break; }
                case "ADDR31": { a = 0x48; break; }
                case "ADDR43": { a = 0x4A; break; }
                case "ADDR44": { a = 0x4B; break; }
                case "ADDR45": { a = 0x4C; break; }
                case "ADDR46": { a = 0x4D; break; }
                case "ADDR47": { a = 0x4E; break; }
                case "ADDR60": { a = 0x4F; bWriteEn = false; break; }
                case "SYSINTMSK": { a = 0x50; break; }
                case "PDMMASK0": { a = 0x51; break; }
                case "PDMMASK1": { a = 0x52; break; }
                case "PDMMASK2": { a = 0x53; break; }
                case "ADDR61": { a = 0x54; break; }
                case "ADDR62": { a = 0x55; break; }
                case "ADDR63": { a = 0x56; break; }
                case "ADDR72": { a = 0x57; break; }
                case "ADDR73": { a = 0x58; break; }
                case "ADDR74": { a = 0x59; break; }
                case "ADDR75": { a = 0x5A; break; }
                case "ADDR76": { a = 0x5B; break; }
                case "ADDR77": { a = 0x5C; break; }
                case "ADDR78": { a = 0x5D; break; }
                // The number in an ADDRn name does not predict its address: ADDR0 gives 0x60 while
                // ADDR16 gives 0x2C. Any lookup must therefore go through this table rather than
                // compute the address from the name.
                case "ADDR0": { a = 0x60; break; }
                case "ADDR1": { a = 0x61; break; }
                case "ADDR2": { a = 0x62; break; }
                case "ADDR3": { a = 0x63; break; }
                case "ADDR4": { a = 0x64; break; }
                case "ADDR5": { a = 0x65; break; }
                case "ADDR6": { a = 0x66; break; }
                case "ADDR7": { a = 0x67; break; }
                case "ADDR8": { a = 0x68; break; }
                case "ADDR9": { a = 0x69; break; }
                case "ADDR10": { a = 0x6A; bWriteEn = false; break; }
                case "ADDR11": { a = 0x6B; bWriteEn = false; break; }
                case "ADDR12": { a = 0x6C; bWriteEn = false; break; }
                case "ADDR13": { a = 0x6D; bWriteEn = false; break; }
                case "ADDR14": { a = 0x6E; bWriteEn = false; break; }
                case "ADDR15": { a = 0x6F; bWriteEn = false; break; }
                case "ADDR20": { a = 0x74; bWriteEn = false; break; }
                case "ADDR25": { a = 0x79; bWriteEn = false; break; }
                case "ADDR32": { a = 0x80; break; }
                case "ADDR33": { a = 0x81; break; }
                case "ADDR34": { a = 0x82; break; }
                case "ADDR35": { a = 0x83; break; }
                case "ADDR36": { a = 0x84; break; }
                case "ADDR37": { a = 0x85; break; }
                case "ADDR38": { a = 0x86; break; }
                case "ADDR39": { a = 0x87; break; }
                case "ADDR40": { a = 0x88; break; }
                case "ADDR41": { a = 0x89; break; }
                case "ADDR42": { a = 0x8A; break; }
                case "ADDR48": { a = 0x90; break; }
                case "ADDR49": { a = 0x91; break; }
                case "ADDR50": { a = 0x92; break; }
                case "ADDR51": { a = 0x93; break; }
                case "ADDR52": { a = 0x94; break; }
                case "ADDR53": { a = 0x95; break; }
                case "ADDR54": { a = 0x96; break; }
                case "ADDR55": { a = 0x97; break; }
                case "ADDR56": { a = 0x98; break; }
                case "ADDR57": { a = 0x99; break; }
                case "ADDR58": { a = 0x9A; break; }
                case "ADDR59": { a = 0x9B; break; }
                case "ADDR64": { a = 0xA0; break; }
                case "ADDR65": { a = 0xA1; break; }
                case "ADDR66": { a = 0xA2; break; }
                case "ADDR67": { a = 0xA3; break; }
                case "ADDR68": { a = 0xA4; break; }
                case "ADDR69": { a = 0xA5; break; }
                case "ADDR70": { a = 0xA6; break; }
                case "ADDR71": { a = 0xA7; break; }
                // These entries return values already returned above. For example, ADDR79 and
                // ADDR0 both give 0x60, and ADDR83 and ADDR5 both give 0x65; each pair differs
                // only in that the later name clears bWriteEn. As a result, the returned address
                // alone cannot be mapped back to a single name.
                case "ADDR79": { a = 0x60; bWriteEn = false; break; }
                case "ADDR80": { a = 0x61; bWriteEn = false; break; }
                case "ADDR81": { a = 0x62; bWriteEn = false; break; }
                case "ADDR82": { a = 0x63; bWriteEn = false; break; }
                case "ADDR83": { a = 0x65; bWriteEn = false; break; }
                case "ADDR84": { a = 0x66; bWriteEn = false; break; }
                case "ADDR85": { a = 0x67; bWriteEn = false; break; }
                case "ADDR86": { a = 0x68; bWriteEn = false; break; }
                // 0xF4 is the largest value any known name returns, so the 0xFF returned by
                // default never matches a table entry.
                case "ADDR144": { a = 0xF0; break; }
                case "ADDR145": { a = 0xF1; bWriteEn = false; break; }
                case "ADDR146": { a = 0xF2; break; }
                case "ADDR147": { a = 0xF3; break; }
                case "ADDR148": { a = 0xF4; break; }
                // Unknown names get the 0xFF marker and lose both permissions. A caller can detect
                // this either from the return value or from bReadEn coming back false after being
                // passed in as true, since no other branch clears bReadEn.
                default:
                    a = 0xFF;
                    bWriteEn = false;
                    bReadEn = false;
                    break;


            }
            // The result always fits in one byte (0x00 to 0xFF), even though the return type is
            // uint.
            return a;
        }
    }
}
