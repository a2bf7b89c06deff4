/*
 * Builds the export lookup for a slave node, mapping each register-name key to the resource string
 * that names the group the register is exported under. CreateDictionary fills a caller-supplied
 * reference with 72 fixed register entries, then with 208 entries generated per index, for 280
 * keys in all. The method is static and reads no instance state of the partial class, so callers
 * can build the table without an instance.
 */
using System.Media;
using CyUSB;

namespace A2B
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    using Analog.BaseLib.Cell;

    public partial class a2b_slave_cell : BaseCell, IA2BCell
    {
        /// <summary>
        /// Because the parameter is passed by ref, the method replaces whatever dictionary the
        /// caller held; earlier contents, or a null reference, are discarded rather than merged
        /// into.
        /// </summary>
        public static void CreateDictionary(ref Dictionary<string, string> ExportNodeParam)
        {
            // A new dictionary is created on every call, so a second call starts empty and cannot
            // hit duplicate keys left over from an earlier fill.
            ExportNodeParam = new Dictionary<string, string>();
            // Dictionary.Add throws ArgumentException on a repeated key, so each RegNames constant
            // used here must be distinct, and none may equal a key generated in the loop below, or
            // the whole build fails part way.
            ExportNodeParam.Add(RegNames.REG_CONTROL, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_BSTCFG, RESOURCE.A2BCONFIG);
            ExportNodeParam.Add(RegNames.REG_TDMCTL, RESOURCE.A2BCONFIG);
            ExportNodeParam.Add(RegNames.REG_SWCTL, RESOURCE.A2BCONFIG);
            ExportNodeParam.Add(RegNames.REG_SLOTFMT, RESOURCE.A2BCONFIG);
            ExportNodeParam.Add(RegNames.REG_DATCTL, RESOURCE.A2BCONFIG);
            // This entry, and the two fault entries in the loop, use literal strings instead of
            // RESOURCE members, so a change to the RESOURCE group names does not reach them.
            ExportNodeParam.Add(RegNames.REG_USRCFG, "Register-Based Controls");
            ExportNodeParam.Add(RegNames.REG_PINCFG, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_PORTPD, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_DISCVERY, RESOURCE.A2B_DISCOVERY);
            ExportNodeParam.Add(RegNames.REG_DEVSTS, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_PINSTS, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_SYNCSTS, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_ERRSTS, RESOURCE.A2BFAULTS);
            ExportNodeParam.Add(RegNames.REG_INTSRC, RESOURCE.A2BINTERRUPTS);
            ExportNodeParam.Add(RegNames.REG_INTTYPE, RESOURCE.A2BINTERRUPTS);
            ExportNodeParam.Add(RegNames.REG_WAKE, RESOURCE.A2BINTERRUPTS);
            ExportNodeParam.Add(RegNames.REG_VENDORID, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_PRODUCTID, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_VERSION, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_USRID0, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_USRID1, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_USRID2, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_USRID3, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_USRID4, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_USRID5, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_USRID6, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_USRID7, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_VITAL, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_PWRCTL, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_PWRSTS, RESOURCE.GENERIC_SLAVE);
            // The GPIO data, direction and enable registers go to the GPIO group, while
            // REG_GPIOOUT just after them maps to the generic slave group.
            ExportNodeParam.Add(RegNames.REG_GPIODAT, RESOURCE.A2BGPIO);
            ExportNodeParam.Add(RegNames.REG_GPIODIR, RESOURCE.A2BGPIO);
            ExportNodeParam.Add(RegNames.REG_GPIOIEN, RESOURCE.A2BGPIO);
            ExportNodeParam.Add(RegNames.REG_GPIOOEN, RESOURCE.A2BGPIO);
            ExportNodeParam.Add(RegNames.REG_GPIOOUT, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_I2SGCFG, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_TDMCLKCFG, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_GENCTL, RESOURCE.GENERIC_SLAVE);
            // The interrupt-enable and interrupt-step registers share the interrupt group with
            // REG_INTSRC, REG_INTTYPE and REG_WAKE above.
            ExportNodeParam.Add(RegNames.REG_INTEN10, RESOURCE.A2BINTERRUPTS);
            ExportNodeParam.Add(RegNames.REG_INTEN3, RESOURCE.A2BINTERRUPTS);
            ExportNodeParam.Add(RegNames.REG_INTI2C, RESOURCE.A2BINTERRUPTS);
            ExportNodeParam.Add(RegNames.REG_INTSTEP, RESOURCE.A2BINTERRUPTS);
            ExportNodeParam.Add(RegNames.REG_TESTMODE, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_SYNCCFG, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_CFGSHDW, RESOURCE.GENERIC_SLAVE);
            // The three REG_SW registers here map to the A2BSWYTCH resource, unlike REG_SWCTL near
            // the top, which maps to A2BCONFIG.
            ExportNodeParam.Add(RegNames.REG_SWCLASS, RESOURCE.A2BSWYTCH);
            ExportNodeParam.Add(RegNames.REG_SWNFY, RESOURCE.A2BSWYTCH);
            ExportNodeParam.Add(RegNames.REG_SWTHRSH, RESOURCE.A2BSWYTCH);
            ExportNodeParam.Add(RegNames.REG_PDMCTL, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_SPIMOD, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_SOFTRST, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_I2CMOD, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_I2CADDR1, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_I2CADDR2, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_I2CADDR3, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_I2CADDR4, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_I2SCFG, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_I2SRATE, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_BSTSLOTSTS, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_BSTISTS, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_BSTRXSTS1, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_BSTRXSTS2, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_BSTRXSTS3, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_BSTRXSTS4, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_BSTRXSTS5, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_BSTRXERR, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_REMVALR, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_DISCEVT, RESOURCE.A2B_DISCOVERY);
            ExportNodeParam.Add(RegNames.REG_DETDBG, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_CFGERR0, RESOURCE.GENERIC_SLAVE);
            ExportNodeParam.Add(RegNames.REG_CFGERR1, RESOURCE.GENERIC_SLAVE);
            // Sixteen passes, index 0 through 15, each adding 13 keys, yield the 208 generated
            // entries.
            for (int index = 0; index < 16; index++)
            {
                // Each key joins the letter y, the decimal index and the register name with no
                // separator; for index 3 this gives "y3" followed by the text of REG_I2CDADDR.
                // Code that looks entries up must build keys the same way to find them.
                ExportNodeParam.Add(string.Format("{0}{1}{2}", "y", index, RegNames.REG_I2CDADDR), RESOURCE.A2BI2C);
                ExportNodeParam.Add(string.Format("{0}{1}{2}", "y", index, RegNames.REG_I2CSADDR), RESOURCE.A2BI2C);
                ExportNodeParam.Add(string.Format("{0}{1}{2}", "y", index, RegNames.REG_I2CRDAT), RESOURCE.A2BI2C);
                ExportNodeParam.Add(string.Format("{0}{1}{2}", "y", index, RegNames.REG_I2CRCTL), RESOURCE.A2BI2C);
                ExportNodeParam.Add(string.Format("{0}{1}{2}", "y", index, RegNames.REG_I2CRCNT), RESOURCE.A2BI2C);
                // These two per-index keys map to the debug resource rather than the I2C resource
                // used by the five keys above.
                ExportNodeParam.Add(string.Format("{0}{1}{2}", "y", index, RegNames.REG_RXPING), RESOURCE.A2B_DEBUG);
                ExportNodeParam.Add(string.Format("{0}{1}{2}", "y", index, RegNames.REG_RXPABF), RESOURCE.A2B_DEBUG);
                // The step-status and value keys fall back to the generic slave group, and the
                // discovery-data key joins the discovery group used by REG_DISCVERY and
                // REG_DISCEVT.
                ExportNodeParam.Add(string.Format("{0}{1}{2}", "y", index, RegNames.REG_SLVSTEPSTS), RESOURCE.GENERIC_SLAVE);
                ExportNodeParam.Add(string.Format("{0}{1}{2}", "y", index, RegNames.REG_SLVVALR), RESOURCE.GENERIC_SLAVE);
                ExportNodeParam.Add(string.Format("{0}{1}{2}", "y", index, RegNames.REG_DISCDATA), RESOURCE.A2B_DISCOVERY);
                ExportNodeParam.Add(string.Format("{0}{1}{2}", "y", index, RegNames.REG_SLVRERRSTAT), "A2B Faults");
                ExportNodeParam.Add(string.Format("{0}{1}{2}", "y", index, RegNames.REG_SLVERRSTAT), "A2B Faults");
                // This key maps to an empty string instead of a resource name, so a reader of this
                // entry receives no group text for it.
                ExportNodeParam.Add(string.Format("{0}{1}{2}", "y", index, RegNames.REG_MSTEPSTS), "");
            }
        }
    }
}
