/*
 * Builds a fixed lookup table that maps upper-case parameter names to hexadecimal-formatted text
 * values. The single static method takes the table by reference, replaces it with a fresh
 * dictionary and fills it in a fixed order. It adds literal entries first, then two loops that
 * generate numbered key families, then more literal entries. No instance state is read or written,
 * and the values stay strings because nothing here parses them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Analog.Data;
using Analog.BaseLib.Cell;

namespace A2B
{
    public partial class ad242x_master_cell : A2B.a2b_master_cell
    {


        /// <summary>
        /// Because the parameter is ref, the caller's variable ends up pointing at the dictionary
        /// built below. Any dictionary it held before is neither read nor changed, and a null
        /// argument is fine. Each call creates a separate instance, so callers never share entries.
        /// Dictionary.Add throws ArgumentException on a repeated key, so every key added here must
        /// be unique.
        /// </summary>
        public static void CreateDictionary(ref System.Collections.Generic.Dictionary<string, string> ExportNodeParam)
        {

            // Assigning before any Add means that if a later Add throws, the caller is left
            // holding the partly filled table. The default comparer makes keys case-sensitive, so
            // lookups need the exact upper-case spelling.
            ExportNodeParam = new Dictionary<string, string>();

            // Only keys must be distinct. Several keys below map to equal value strings, which a
            // Dictionary allows.
            ExportNodeParam.Add("NODEADR", "0x207E");
            ExportNodeParam.Add("NODECNT", "0x2042");

            ExportNodeParam.Add("NEIGHBOR_EN", "0x2050");
            ExportNodeParam.Add("RESPCYCS", "0x2052");

            ExportNodeParam.Add("I2CCFG", "0x2001");

            ExportNodeParam.Add("CHIP_SEL", "0x2101");
            ExportNodeParam.Add("TDM", "0x2150");

            ExportNodeParam.Add("GENCFG1", "0x2104");
            ExportNodeParam.Add("GENCFG2", "0x2105");

            ExportNodeParam.Add("GPIO_RGB_EN", "0x020B");
            ExportNodeParam.Add("RGBCFG1", "0x020F");
            ExportNodeParam.Add("RGBCFG2", "0x0210");
            ExportNodeParam.Add("RGBMODE_STAT", "0x0211");
            ExportNodeParam.Add("RGBFADE_STAT", "0x0212");

            ExportNodeParam.Add("HDCNFG", "0x2101");

            ExportNodeParam.Add("I2SCFG", "0x2100");
            ExportNodeParam.Add("MCFG", "0x2102");
            ExportNodeParam.Add("V_ALARM_CFG", "0x2031");
            ExportNodeParam.Add("PWRRETRY", "0x2031");
            ExportNodeParam.Add("VERSION_REG", "0x2101");
            // Adds eight keys, FSDIR_NODE0_RD through FSDIR_NODE7_RD, all with one shared value.
            // Concatenation turns the int into decimal text, so i = 3 yields "FSDIR_NODE3_RD".
            for (int i = 0; i < 8; i++)
            {
                ExportNodeParam.Add("FSDIR_NODE" + i + "_RD", "0x0506");

            }
            ExportNodeParam.Add("MB_ICTL_STAT", "0x0508");
            ExportNodeParam.Add("MCS_SLV_IMSK0", "0x0509");
            ExportNodeParam.Add("MCS_SLV_IMSK2", "0x050a");
            ExportNodeParam.Add("MCS_SLV_IMSK1", "0x050b");
            ExportNodeParam.Add("MCS_MST_IMSK", "0x050c");
            ExportNodeParam.Add("RGBCTL0", "0x0570");
            ExportNodeParam.Add("RGBCTL1", "0x0571");
            ExportNodeParam.Add("RGBTMR", "0x0571");
            ExportNodeParam.Add("RGBMSK", "0x0570");
            ExportNodeParam.Add("RGBPH1", "0x0570");
            ExportNodeParam.Add("RGBPH2", "0x2101");
            ExportNodeParam.Add("UARTMSCCFG", "0x2101");
            ExportNodeParam.Add("UARTMSCUTX0", "0x0570");
            ExportNodeParam.Add("UARTMSCURX1", "0x0570");
            ExportNodeParam.Add("SBCTL", "0x05a0");
            ExportNodeParam.Add("SBTXDATA", "0x05a1");
            ExportNodeParam.Add("SBRXDATA", "0x2101");
            ExportNodeParam.Add("SBINTLVL", "0x2101");
            ExportNodeParam.Add("SB_SLV_IMSK0", "0x05a4");
            ExportNodeParam.Add("SB_SLV_IMSK2", "0x05a5");
            ExportNodeParam.Add("SB_SLV_IMSK1", "0x0570");
            ExportNodeParam.Add("SB_MST_IMSK", "0x2101");
            ExportNodeParam.Add("MCLKMON_STAT", "0x05d0");
            ExportNodeParam.Add("MCLKMON_CTL", "0x05d0");
            ExportNodeParam.Add("MCLKMON_CMP", "0x05d0");
            ExportNodeParam.Add("MCLKMON_CNTL", "0x05d0");
            ExportNodeParam.Add("MCLKMON_CNTR", "0x05d0");
            ExportNodeParam.Add("MCLKMON_CNTT", "0x05d5");
            ExportNodeParam.Add("SCLKMON_STAT", "0x05e1");
            ExportNodeParam.Add("SCLKMON_CTL", "0x0571");
            ExportNodeParam.Add("SCLKMON_CMP", "0x05e3");
            ExportNodeParam.Add("SCLKMON_CNTL", "0x05d5");
            ExportNodeParam.Add("SCLKMON_CNTR", "0x05e1");
            ExportNodeParam.Add("SCLKMON_CNTT", "0x0571");
            ExportNodeParam.Add("DMA_INTTYPE", "0x05e3");
            ExportNodeParam.Add("DMA_INTSRC2", "0x05d5");
            ExportNodeParam.Add("SOFTRST", "0x05e1");
            ExportNodeParam.Add("REGBNKADR", "0x0571");
            ExportNodeParam.Add("BCDNSLOTS", "0x05e3");
            ExportNodeParam.Add("AD_GENERAL", "0x05d5");
            ExportNodeParam.Add("AD_INT_STATUS", "0x05e1");
            ExportNodeParam.Add("AD_INT_MASK0", "0x0571");
            ExportNodeParam.Add("AD_INT_MASK1", "0x05e3");
            ExportNodeParam.Add("AD_BUSCNFG", "0x05d5");
            ExportNodeParam.Add("DRIVE_RISE_STRENGTH", "0x05e1");
            ExportNodeParam.Add("AD_SSI", "0x0571");
            ExportNodeParam.Add("AD_CH_CFG", "0x05e3");
            ExportNodeParam.Add("AD_SIZE0", "0x05d5");
            ExportNodeParam.Add("AD_SIZE1", "0x05e1");
            ExportNodeParam.Add("AD_SIZE2", "0x0571");
            ExportNodeParam.Add("AD_SIZE3", "0x05e3");
            ExportNodeParam.Add("AD_SIZE4", "0x05d5");
            ExportNodeParam.Add("AD_SIZE5", "0x05e1");
            ExportNodeParam.Add("AD_SIZE6", "0x0571");
            ExportNodeParam.Add("AD_SIZE7", "0x05e3");
            ExportNodeParam.Add("AD_CHANNEL_CLOAK", "0x0710");
            ExportNodeParam.Add("AD_SLAVE_INACTIVE0", "0x0571");
            ExportNodeParam.Add("AD_SLAVE_INACTIVE1", "0x05d5");
            ExportNodeParam.Add("AD_SLAVE_INACTIVE2", "0x0713");
            ExportNodeParam.Add("AD_SLAVE_INACTIVE3", "0x0713");
            ExportNodeParam.Add("AD_SLAVE_INACTIVE4", "0x0713");
            ExportNodeParam.Add("AD_SLAVE_INACTIVE5", "0x0713");
            ExportNodeParam.Add("AD_SLAVE_INACTIVE6", "0x0713");
            ExportNodeParam.Add("AD_SLAVE_INACTIVE7", "0x0713");
            ExportNodeParam.Add("DD_GENERAL", "0x0713");
            ExportNodeParam.Add("DD_INT_STATUS", "0x0713");
            ExportNodeParam.Add("DD_INT_MASK0", "0x0713");
            ExportNodeParam.Add("DD_INT_MASK1", "0x0713");
            ExportNodeParam.Add("DD_BUSCNFG", "0x0713");
            ExportNodeParam.Add("DD_SSI", "0x0713");
            ExportNodeParam.Add("DD_CH_CFG", "0x0713");
            ExportNodeParam.Add("DDS_PHYS0", "0x0713");
            ExportNodeParam.Add("DDS_PHYS1", "0x0713");
            ExportNodeParam.Add("DDS_PHYS2", "0x0713");
            ExportNodeParam.Add("DDS_PHYS3", "0x0713");
            ExportNodeParam.Add("DDS_PHYS4", "0x0713");
            ExportNodeParam.Add("DDS_PHYS5", "0x0713");


            // Starts at 1, so no AD_PHYS0 or FSDIR_NODE0_SLOTn key exists. Each of the seven
            // passes does ten Adds, giving 70 entries. The _RD suffix above keeps FSDIR_NODE1_RD
            // apart from FSDIR_NODE1_SLOT0.
            for (int i = 1; i < 8; i++)
            {
                // For i = 2 this adds "AD_PHYS2" and "AD_PHYS2_SIZE", and the suffix keeps the
                // pair distinct.
                ExportNodeParam.Add("AD_PHYS" + i, "0x05d5");
                ExportNodeParam.Add("AD_PHYS" + i + "_SIZE", "0x05d5");

                for (int j = 0; j < 8; j++)
                {
                    // For each i this yields FSDIR_NODEi_SLOT0 to FSDIR_NODEi_SLOT7. For example,
                    // i = 7 and j = 7 give "FSDIR_NODE7_SLOT7", the last generated key.
                    ExportNodeParam.Add("FSDIR_NODE" + i + "_SLOT" + j, "0x07E1");
                }
            }

            // Literal entries resume here. A new key must not match any generated name such as
            // AD_PHYS3 or an _SLOT key, or Add throws.
            ExportNodeParam.Add("MAX_VTHR_NODE_ADDR", "0x2020");
            ExportNodeParam.Add("MAX_THR_THIS_NODE", "0x2020");
            ExportNodeParam.Add("MAX_THR_MASTER_NODE", "0x0570");
            ExportNodeParam.Add("MIN_THR_NODE_ADDR", "0x2020");
            ExportNodeParam.Add("MIN_THR_THIS_NODE", "0x2020");
            ExportNodeParam.Add("MIN_THR_MASTER_NODE", "0x0570");
            ExportNodeParam.Add("ALARM_CFG", "0x2104");

            ExportNodeParam.Add("GPIO_STAT1", "0x2101");
            ExportNodeParam.Add("GPIO_STAT2", "0x2101");
            ExportNodeParam.Add("GPIO_STAT3", "0x2101");

            ExportNodeParam.Add("PM_FAULTS", "0x2101");
            ExportNodeParam.Add("PWM_DCA", "0x2101");
            ExportNodeParam.Add("PWM_PRD1", "0x2101");
            ExportNodeParam.Add("PWM_PRD2", "0x2101");
            ExportNodeParam.Add("PWM_PHASE_OFFSET", "0x2101");
            ExportNodeParam.Add("RGB_FADE_DATA1", "0x2101");
            ExportNodeParam.Add("RGB_FADE_DATA2", "0x2101");
            ExportNodeParam.Add("GPIO_DATA1", "0x2101");
            ExportNodeParam.Add("GPIO_DATA2", "0x2101");
            // Last entry, after which the caller's dictionary holds the full set. The indexer
            // throws KeyNotFoundException for any name not added here, so lookups of names that
            // may be absent need TryGetValue.
            ExportNodeParam.Add("GPIO_DATA3", "0x2101");

        }


    }
}
