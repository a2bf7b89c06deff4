/*
 * Builds a fresh name-to-value table of export parameters for this node class, with string keys
 * and opaque encoded string values, many of which are shared by several keys. One static method
 * replaces the caller's dictionary and fills it with literal entries. Numbered key families are
 * generated in loops: GPIO configs, CH and SLOT entries, and per-slot upstream settings. Between
 * two groups of entries, the same dictionary is passed by reference to
 * ExportImportUtility.AddDemeterExportInDic, so that helper sees everything added so far and can
 * contribute more before the method finishes.
 */
using Analog.BaseLib.Cell;
using Analog.Data;
using System;
using System.Collections.Generic;

using System.CodeDom;
using System.ComponentModel;
using System.Drawing;

namespace A2B
{
    public partial class ad243x_slave_cell: ad242x_slave_cell
    {
        #region IExportNodeParameters Members
        /// <summary>
        /// Static, so it needs no instance; it returns its result only through the ref parameter.
        /// The dictionary uses the default ordinal, case-sensitive string comparer, so lookups must
        /// match each key exactly. Dictionary.Add throws ArgumentException on a duplicate key, so
        /// every key added here, in loops or by the helper, must be unique. Because the new
        /// dictionary is assigned to the caller's variable before any Add, a throw leaves the
        /// caller holding a partly filled table.
        /// </summary>
        public static void CreateDictionary(ref Dictionary<string, string> ExportNodeParam)
        {
            // Any dictionary passed in is dropped rather than cleared: other references to it keep
            // their old contents, and a null argument is fine because it is never read.
            ExportNodeParam = new Dictionary<string, string>();
            // Values are stored exactly as written; keys that share a value string cannot be told
            // apart by their value alone.
            ExportNodeParam.Add("DTX_GPIO_TDM_DCTL", "ADeqSnPKyhCHn6L+WRrOk5bqpR");//IPCOREA2B-93585
            ExportNodeParam.Add("DIAG_I2STDM", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931//Double Bit error Count
            ExportNodeParam.Add("DIAG_BE", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("DIAG_GPIO","AD5KReymHeJvbFUqS41EUX2hyf9tVt2KoPC2i2NNlOcLXmUNFM");//IPCOREA2B-97959,Differential Voltage Exceptions Indicator 
            ExportNodeParam.Add("DIAG_MASTER_BERT","ADYme3rJE/DqDM/yEfn0YLaKnSjY4DsUUdYbyNZedXwaKPeB");//IPCOREA2B-97730
            ExportNodeParam.Add("I2C_SLAVE","ADweGuLXlGatLBSIK0VpbPc7GmCnfFMoB+w3doLBpqOpu4D6gSosoL8No0DV92l/Gat8I0sc9FNKTY0GVzUWFjC3xETk");//IPCOREA2B-93801
            ExportNodeParam.Add("SW_INFO","AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("A2B_STATUS", "AD5KReymHeJvbFUqS41EUX2hyf9tVt2KoPC2i2NNlOcLXmUNFM");//IPCOREA2B-97959
            ExportNodeParam.Add("SLAVE_BERT","AD5KReymHeJvbFUqS41EUX2hyf9tVt2KoPC2i2NNlOcLXmUNFM");//IPCOREA2B-97959
            ExportNodeParam.Add("VERSION", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("GEN_STATUS", "AD5KReymHeJvbFUqS41EUX2hyf9tVt2KoPC2i2NNlOcLXmUNFM");//IPCOREA2B-97959
            ExportNodeParam.Add("INTMSK0", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-97980
            ExportNodeParam.Add("LRUN", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("GEN_CTL", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("INTTYPE", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("INTPND1", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("INTFALL", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("TDM_SLOTS", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("CHAN_AGGR_CTL", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("TDM_DCTL", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("TDM_CTL", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("PDNACTL", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("SLOT_EN0", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("I2C_DCTL", "AD3s556pvhKO55mr7shgtJnr/PvxNE"); //IPCOREA2B-92931
            // Most entries reuse one of a few value strings; this and a handful of others carry a
            // value used by no other key.
            ExportNodeParam.Add("USER_PEEK", "AD104hgdRRiZ2Dhqfm/CtjYHjbCT3T3KMzag7+goa2PKVGKDVW8zKl+euQ44kKaq");//GSDK-15651,GSDK-15624
            ExportNodeParam.Add("VBUS_CTL", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("I2C_CTL", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("I2C_STAT","AD5KReymHeJvbFUqS41EUX2hyf9tVt2KoPC2i2NNlOcLXmUNFM");//IPCOREA2B-97959
            ExportNodeParam.Add("I2C_ADDR0", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("I2C_ADDR1", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("I2C_ADDR2", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("I2C_ADDR3", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("PLL_STAT", "AD5KReymHeJvbFUqS41EUX2hyf9tVt2KoPC2i2NNlOcLXmUNFM");//IPCOREA2B-97959//Power Down Flags
            ExportNodeParam.Add("UPSCTRL", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("BPS", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("BUS_MONITOR", "AD5KReymHeJvbFUqS41EUX2hyf9tVt2KoPC2i2NNlOcLXmUNFM");//IPCOREA2B-97959
            // The only mixed-case key; with the default comparer a lookup for "MAILBOX" would not
            // find it.
            ExportNodeParam.Add("Mailbox", "AD0NUDavMufAG4qB6gFZea9oTcPJQDLqBL+YhFXTPhk4+kcBsnK/HEkYjMmJ1rU/ov6SVJ8m+4CC5V0c");//IPCOREA2B-84330
            ExportNodeParam.Add("READ_SEQ_CNT","AD5KReymHeJvbFUqS41EUX2hyf9tVt2KoPC2i2NNlOcLXmUNFM");//IPCOREA2B-97959
            ExportNodeParam.Add("WRITE_SEQ_CNT", "AD5KReymHeJvbFUqS41EUX2hyf9tVt2KoPC2i2NNlOcLXmUNFM");//IPCOREA2B-97959
            ExportNodeParam.Add("TESTREG", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("GEN_CTL2", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("CNFG_REG_CNT", "AD5KReymHeJvbFUqS41EUX2hyf9tVt2KoPC2i2NNlOcLXmUNFM");//IPCOREA2B-97959
            ExportNodeParam.Add("LMN_STATUS", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931//CRC Error
            ExportNodeParam.Add("UPSTREAM_PROD_STAT", "ADxGzEJY8OI9vpLnNPj9QSfmavc=");//GSDK-15796
            ExportNodeParam.Add("PDB0STAT", "AD5KReymHeJvbFUqS41EUX2hyf9tVt2KoPC2i2NNlOcLXmUNFM");//IPCOREA2B-97959
            ExportNodeParam.Add("PDB1STAT", "AD5KReymHeJvbFUqS41EUX2hyf9tVt2KoPC2i2NNlOcLXmUNFM");//IPCOREA2B-97959
            ExportNodeParam.Add("DAC0_CFG", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            // Eight entries, GPIO_0_CFG through GPIO_7_CFG, all with one shared value; for example
            // ix = 3 concatenates to "GPIO_3_CFG".
            for(int ix = 0; ix < 8; ix++) {
                ExportNodeParam.Add("GPIO_"+ix+"_CFG", "ADWpWZK6xT62cmTJ8Yl7Bnm0yOZz");//IPCOREA2B-96270
            }

            // GPIO_DIG_IO_CFG does not match the GPIO_n_CFG pattern, so it does not collide with
            // the loop's keys.
            ExportNodeParam.Add("GPIO_DIG_IO_CFG", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("DATA_CTL", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("BERT", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("VBUS_MON", "AD5KReymHeJvbFUqS41EUX2hyf9tVt2KoPC2i2NNlOcLXmUNFM");//IPCOREA2B-97959
            ExportNodeParam.Add("TDM2_GPIO_P2_DCTL", "ADKV5pYqLXPb7TDE89twbgFhHOLA");//IPCOREA2B-96112
            ExportNodeParam.Add("INTPND0", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-97979,Interrupt pending indicator
            ExportNodeParam.Add("DAC1_CFG", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("INTSTAT", "AD5KReymHeJvbFUqS41EUX2hyf9tVt2KoPC2i2NNlOcLXmUNFM");//IPCOREA2B-97959,Interrupt Staus
            ExportNodeParam.Add("DIAG_ERR", "AD5KReymHeJvbFUqS41EUX2hyf9tVt2KoPC2i2NNlOcLXmUNFM");//IPCOREA2B-97959
            ExportNodeParam.Add("CLK_CFG", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("NODE_ADDR", "AD5KReymHeJvbFUqS41EUX2hyf9tVt2KoPC2i2NNlOcLXmUNFM");//IPCOREA2B-97959
            ExportNodeParam.Add("INTMSK1", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-97980
            ExportNodeParam.Add("TDM_DCTL_CHTX0", "AD7X6iuNIwsSgNswLWzhr+vGs1fgp9ckD71w77BWc3OG4YMf");//IPCOREA2B-93064
            ExportNodeParam.Add("TUNIT_CTL", "AD0LCwf6iVxA7XAfoiXolXobR2D1OzgexmCo1l1yNTwKJoVF9hEdY32/XK+cbVFE4l1PV5J3dCkT");
            ExportNodeParam.Add("PINSTAT","ADQCIGtJklfNk2N4OY3zC/X5TY/9FhCHqgmMUmOlYCGAd+zbxJ7PuAGXX8JuLzLoPBRuKw==");
            // Thirty-two entries, CH0 to CH31, with no zero padding, so channel 5 is "CH5", not
            // "CH05".
            for (int ch = 0; ch < 32; ch++)
            {
                ExportNodeParam.Add("CH" + ch, "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-97430
            }
            ExportNodeParam.Add("DIAG_SATT","AD5KReymHeJvbFUqS41EUX2hyf9tVt2KoPC2i2NNlOcLXmUNFM");//IPCOREA2B-97959
            ExportNodeParam.Add("DIAG_OPENALL", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931//Thresholds to determine pass or fail of openwire detection
            ExportNodeParam.Add("DIAG_CTL", "AD5KReymHeJvbFUqS41EUX2hyf9tVt2KoPC2i2NNlOcLXmUNFM");//IPCOREA2B-97959
            // Thirty-two entries, SLOT0 to SLOT31. These differ from SLOT_EN0, SLOT_EN1 and the
            // UPSTREAM_SLOT keys, so none of them clash.
            for (int slot = 0; slot < 32; slot++)//IPCOREA2B-97430
            {
                ExportNodeParam.Add("SLOT" + slot, "AD3s556pvhKO55mr7shgtJnr/PvxNE");
            }
            // UPSTREAM_PROD_PCTL, UPSTREAM_PROD_CTL and UPSTREAM_PROD_STAT are three separate keys
            // and each is added once.
            ExportNodeParam.Add("UPSTREAM_PROD_PCTL", "AD5KReymHeJvbFUqS41EUX2hyf9tVt2KoPC2i2NNlOcLXmUNFM");//IPCOREA2B-100465
            ExportNodeParam.Add("I2S_LCTL", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("DIAG_TDM", "AD5KReymHeJvbFUqS41EUX2hyf9tVt2KoPC2i2NNlOcLXmUNFM");//IPCOREA2B-97959
            ExportNodeParam.Add("SLOT_EN1", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("I2S_CTL", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("I2S_GCTL", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            ExportNodeParam.Add("SWCTL", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            // The helper gets the dictionary by reference after the first 117 literal and looped
            // entries. Any key it adds that equals one added below, such as DTX_SLOTS or an
            // UPSTREAM_SLOT key, makes that later Add throw. If it assigns a different dictionary
            // to the parameter, the remaining Adds go into that one.
            A2B.NodeProperties.ExportImportUtility.AddDemeterExportInDic(ref ExportNodeParam);
            ExportNodeParam.Add("DTX_SLOTS", "AD3s556pvhKO55mr7shgtJnr/PvxNE");
            // Ten keys per slot for slots 0 to 15, 160 entries in all. For example, i = 2 yields
            // UPSTREAM_SLOT2_CMAP, _GAIN, _GAIN2, _DELAY, _DELAY2, _CTL, _CTL2, _FMT, _FMT2 and
            // _CMAP2. Each base suffix and its "2" variant are distinct keys, and some pairs carry
            // different values.
            for (int i = 0; i < 16; i++)
            {
                ExportNodeParam.Add("UPSTREAM_SLOT" + i + "_CMAP", "ADOW92qRJMCWQ+lcDcBJGXPh");//BAS-20289
                ExportNodeParam.Add("UPSTREAM_SLOT" + i + "_GAIN", "AD6sQh6sMG/lXXZLpi4DOk10c6s8B0dhh+7Iy8Xq3b5hvD4F");//IPCOREA2B-84699
                ExportNodeParam.Add("UPSTREAM_SLOT" + i + "_GAIN2", "AD5jC78qJoybLB3x77UqFNKJ+Bae9+UGs9nKiA==");//IPCOREA2B-97957
                ExportNodeParam.Add("UPSTREAM_SLOT" + i + "_DELAY", "AD6sQh6sMG/lXXZLpi4DOk10c6s8B0dhh+7Iy8Xq3b5hvD4F");//IPCOREA2B-84699
                ExportNodeParam.Add("UPSTREAM_SLOT" + i + "_DELAY2", "AD5jC78qJoybLB3x77UqFNKJ+Bae9+UGs9nKiA==");//IPCOREA2B-97957
                // _CTL and _FMT share one value, _GAIN and _DELAY share another, and _GAIN2,
                // _DELAY2, _CTL2 and _FMT2 share a third.
                ExportNodeParam.Add("UPSTREAM_SLOT" + i + "_CTL", "ADMMOp1eLHeI20jWL5tgbdsv9xffR8GBzQAx6CgAWFUYx60E0ZDCTJPu2GZec9rEJp0=");//BAS-18970
                ExportNodeParam.Add("UPSTREAM_SLOT" + i + "_CTL2", "AD5jC78qJoybLB3x77UqFNKJ+Bae9+UGs9nKiA==");//IPCOREA2B-97957
                ExportNodeParam.Add("UPSTREAM_SLOT" + i + "_FMT", "ADMMOp1eLHeI20jWL5tgbdsv9xffR8GBzQAx6CgAWFUYx60E0ZDCTJPu2GZec9rEJp0=");//BAS-18970
                ExportNodeParam.Add("UPSTREAM_SLOT" + i + "_FMT2", "AD5jC78qJoybLB3x77UqFNKJ+Bae9+UGs9nKiA==");//IPCOREA2B-97957
                ExportNodeParam.Add("UPSTREAM_SLOT" + i + "_CMAP2", "AD0YdJVS5kgzPEaymus13nloZOc7");//IPCOREA2B-97957
            }
            // DTX_GPIO_P2_DCTL, DTX_GPIO_TDM2_DCTL and DTX_GPIO_TDM_DCTL near the top share one
            // value but are distinct keys.
            ExportNodeParam.Add("DTX_GPIO_P2_DCTL", "ADeqSnPKyhCHn6L+WRrOk5bqpR");//IPCOREA2B-93585
            ExportNodeParam.Add("DTX_GPIO_TDM2_DCTL", "ADeqSnPKyhCHn6L+WRrOk5bqpR");//IPCOREA2B-96112
            ExportNodeParam.Add("UPSTREAM_PROD_CTL", "AD5KReymHeJvbFUqS41EUX2hyf9tVt2KoPC2i2NNlOcLXmUNFM");//IPCOREA2B-97959
            ExportNodeParam.Add("IMP_TEST", "AD3s556pvhKO55mr7shgtJnr/PvxNE");//IPCOREA2B-92931
            // TDM2_GPIO_DCTL and TDM2_GPIO_P2_DCTL are separate keys with different values.
            ExportNodeParam.Add("TDM2_GPIO_DCTL", "ADK5/r95LtOLnuRqZT9jRHP1pnPU");//IPCOREA2B-96112
            ExportNodeParam.Add("DATA_CTL2", "AD5KReymHeJvbFUqS41EUX2hyf9tVt2KoPC2i2NNlOcLXmUNFM");//IPCOREA2B-97959
            // Final entry. The method itself adds 312 keys: 47 before the GPIO loop, 8 GPIO, 15
            // more, 32 CH, 3 more, 32 SLOT, 7 more, DTX_SLOTS, 160 upstream-slot keys and these
            // last 7. Whatever the helper adds comes on top of that count.
            ExportNodeParam.Add("ERROR_CNT", "AD5KReymHeJvbFUqS41EUX2hyf9tVt2KoPC2i2NNlOcLXmUNFM");//IPCOREA2B-97959
        }
        #endregion
    }
}
