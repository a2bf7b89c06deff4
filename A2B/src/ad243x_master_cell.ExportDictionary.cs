/*
 * Builds a lookup table that pairs each exportable master-node parameter name with a
 * register-group or category name, both read from the Resources string table. CreateDictionary is
 * static and works only through the dictionary reference it is given. It throws away whatever the
 * caller passed and fills a fresh instance with fixed entries and loop-generated indexed entries.
 * It then hands the result to ExportImportUtility.AddDemeterExportInDic. Keys must all be
 * distinct, while many keys share the same value.
 */
using A2B.NodeProperties;
using Analog.BaseLib.Cell;
using Analog.Data;
using System.CodeDom;
using System.Collections.Generic;
using System.Windows.Forms;

namespace A2B
{
    public partial class ad243x_master_cell : ad242x_master_cell
    {
        #region Dictionary

        /// <summary>
        /// The result comes back through the ref argument, not a return value, and any dictionary
        /// the caller held before is replaced rather than extended. Every entry goes in through
        /// Dictionary.Add, which throws ArgumentException on a repeated key. So a new parameter
        /// whose resource text equals an existing key stops the method partway, and the caller's
        /// variable is left holding the partly filled dictionary created on the next line.
        /// </summary>
        public static void CreateDictionary(ref Dictionary<string, string> ExportNodeParam)
        {
            // Assigning before any read means a null or stale incoming reference does no harm,
            // because the method never looks at the old value.
            ExportNodeParam = new Dictionary<string, string>();

            // Each entry pairs a parameter name (key) with a group name (value). Because both come
            // from Resources, editing a resource string silently changes the key or value here as
            // well.
            ExportNodeParam.Add(Resources.NCSampleRate, Resources.STMSampleRate);
            ExportNodeParam.Add(Resources.MasterNodeEchoAddress, Resources.FIXED_SLOTS_REGISTERS);
            ExportNodeParam.Add(Resources.SwitchNCSampleRate, Resources.READBACK_SET);
            ExportNodeParam.Add(Resources.NCSampleRateConfigMethod, Resources.SPICMD_CONFIG);
            ExportNodeParam.Add(Resources.ClockConfiguration, Resources.BigClockMultiplier);
            ExportNodeParam.Add(Resources.ExtSampleRate, Resources.EXT_MCLKINOUT);
            ExportNodeParam.Add(Resources.ForceApply, Resources.TIMER_CFG);
            // Values may repeat freely. ProgrammingRegisters, for example, is paired with
            // DiagnosticRate, TD_Start_Time_L1, DiscEnableL2 and several later keys; only the keys
            // have to be unique.
            ExportNodeParam.Add(Resources.DiagnosticRate, Resources.ProgrammingRegisters);
            ExportNodeParam.Add(Resources.AMSTEnable, Resources.DiagnosticsRate);
            ExportNodeParam.Add(Resources.Interrupt, Resources.AMAIntModeTypeIO);
            ExportNodeParam.Add(Resources.ReadBackIDAndInfo, Resources.PD_WUP_CFG);
            ExportNodeParam.Add(Resources.AllowDiscL1, Resources.HEARTBEAT_CTRL_1);
            ExportNodeParam.Add(Resources.AllowDiscL2, Resources.INT_EN);
            ExportNodeParam.Add(Resources.HOP_Time_Self, Resources.INT_DLY_RX0);
            ExportNodeParam.Add(Resources.HOP_Time_Neighbor, Resources.PWR_INT_EN);
            ExportNodeParam.Add(Resources.NID_Timeout, Resources.PWR_DWN_DLY1);
            ExportNodeParam.Add(Resources.TD_Start_Time_L1, Resources.ProgrammingRegisters);
            ExportNodeParam.Add(Resources.TD_Period_L2, Resources.PWR_DWN_DLY3);
            ExportNodeParam.Add(Resources.DiscEnableL1, Resources.PWR_DWN_CFG);
            ExportNodeParam.Add(Resources.TD_NoOfTones_L1, Resources.BYPASS_DET_CFG1);
            ExportNodeParam.Add(Resources.DiscModeL1, Resources.BYPASS_DET_CFG1);
            ExportNodeParam.Add(Resources.DiscEnableL2, Resources.ProgrammingRegisters);
            // Adds eight keys, one for each index 0 to 7, all paired with PWR_DWN_CFG1.
            for (int i = 0; i < 8; i++)
            {
                // String concatenation turns the int into its decimal text. For i = 3 the key is
                // the I2SEnableSlot text, then "3", then the I2SEnable text. Indices stay single
                // digits, so no two passes produce the same key.
                ExportNodeParam.Add(Resources.I2SEnableSlot + i + Resources.I2SEnable, Resources.PWR_DWN_CFG1);
            }

            ExportNodeParam.Add(Resources.PowerLossReporting, Resources.BYPASS_DET_TM1_0);
            ExportNodeParam.Add(Resources.CopyCategory, Resources.PWR_DWN_CFG2);
            ExportNodeParam.Add(Resources.MasterDNA, Resources.PWR_DWN_DLY2);
            ExportNodeParam.Add(Resources.MasterUUID, Resources.RESET_MSTR);
            ExportNodeParam.Add(Resources.MasterRevision, Resources.RESET_SLAV);
            ExportNodeParam.Add(Resources.SPICMD_Enable, Resources.TDM_CTRL_0_0);
            ExportNodeParam.Add(Resources.SPICMD_FRAME_RATE, Resources.TDM_CTRL_0_0);
            ExportNodeParam.Add(Resources.SPICMD_CMD_TYPE, Resources.IOCFG2);
            ExportNodeParam.Add(Resources.ChannelMapMethod, Resources.IOCFG2);
            ExportNodeParam.Add(Resources.NCClockConfig, Resources.ProgrammingRegisters);
            ExportNodeParam.Add(Resources.NCMclkOut, Resources.ProgrammingRegisters);
            ExportNodeParam.Add(Resources.NCMclkIn, Resources.IOCFG2);
            ExportNodeParam.Add(Resources.TWSSTXFrameFormat, Resources.IOCFG2);
            ExportNodeParam.Add(Resources.TWSRXFrameFormat, Resources.RESET_SLAV);
            ExportNodeParam.Add(Resources.TDMStreamFormatTX, Resources.GPIO_DIR_TDM_SPDIF_MADC);
            ExportNodeParam.Add(Resources.TDMStreamFormatRX, Resources.GPIO_DIR_I2S_I2C_MIDI);
            ExportNodeParam.Add(Resources.SPDIFStreamFormatTX, Resources.ProgrammingRegisters);
            ExportNodeParam.Add(Resources.SPDIFStreamFormatRX, Resources.ProgrammingRegisters);
            ExportNodeParam.Add(Resources.SPDIFRXMode, Resources.GPIO_VAL_TDM_SPDIF_MADC);
            ExportNodeParam.Add(Resources.SPDIFRXMask, Resources.GPIO_VAL_I2S_I2C_MIDI);
            ExportNodeParam.Add(Resources.Master_I2CSpeed, Resources.IOCFG2);
            ExportNodeParam.Add(Resources.Slave_I2CSpeed, Resources.ProgrammingRegisters);
            ExportNodeParam.Add(Resources.AES_SRC, Resources.IOCFG2);
            // NC_CFG00 to NC_CFG54 are written out one by one, giving 55 keys. NC_CFG00 to
            // NC_CFG04 share AES_AUD_CFG.
            ExportNodeParam.Add(Resources.NC_CFG00, Resources.AES_AUD_CFG);
            ExportNodeParam.Add(Resources.NC_CFG01, Resources.AES_AUD_CFG);
            ExportNodeParam.Add(Resources.NC_CFG02, Resources.AES_AUD_CFG);
            ExportNodeParam.Add(Resources.NC_CFG03, Resources.AES_AUD_CFG);
            ExportNodeParam.Add(Resources.NC_CFG04, Resources.AES_AUD_CFG);
            // From NC_CFG05 through NC_CFG32 the values repeat in groups of four:
            // TWS_READBACK_SET3, TDM_CTRL_0_1, TDM_CTRL_0_0, TDM_CTRL_0_2. NC_CFG33 to NC_CFG35
            // break the pattern with TDM_CTRL_0_3, TDM_CTRL_0_0 and TWS_READBACK_SET3.
            ExportNodeParam.Add(Resources.NC_CFG05, Resources.TWS_READBACK_SET3);
            ExportNodeParam.Add(Resources.NC_CFG06, Resources.TDM_CTRL_0_1);
            ExportNodeParam.Add(Resources.NC_CFG07, Resources.TDM_CTRL_0_0);
            ExportNodeParam.Add(Resources.NC_CFG08, Resources.TDM_CTRL_0_2);
            ExportNodeParam.Add(Resources.NC_CFG09, Resources.TWS_READBACK_SET3);
            ExportNodeParam.Add(Resources.NC_CFG10, Resources.TDM_CTRL_0_1);
            ExportNodeParam.Add(Resources.NC_CFG11, Resources.TDM_CTRL_0_0);
            ExportNodeParam.Add(Resources.NC_CFG12, Resources.TDM_CTRL_0_2);
            ExportNodeParam.Add(Resources.NC_CFG13, Resources.TWS_READBACK_SET3);
            ExportNodeParam.Add(Resources.NC_CFG14, Resources.TDM_CTRL_0_1);
            ExportNodeParam.Add(Resources.NC_CFG15, Resources.TDM_CTRL_0_0);
            ExportNodeParam.Add(Resources.NC_CFG16, Resources.TDM_CTRL_0_2);
            ExportNodeParam.Add(Resources.NC_CFG17, Resources.TWS_READBACK_SET3);
            ExportNodeParam.Add(Resources.NC_CFG18, Resources.TDM_CTRL_0_1);
            ExportNodeParam.Add(Resources.NC_CFG19, Resources.TDM_CTRL_0_0);
            ExportNodeParam.Add(Resources.NC_CFG20, Resources.TDM_CTRL_0_2);
            ExportNodeParam.Add(Resources.NC_CFG21, Resources.TWS_READBACK_SET3);
            ExportNodeParam.Add(Resources.NC_CFG22, Resources.TDM_CTRL_0_1);
            ExportNodeParam.Add(Resources.NC_CFG23, Resources.TDM_CTRL_0_0);
            ExportNodeParam.Add(Resources.NC_CFG24, Resources.TDM_CTRL_0_2);
            ExportNodeParam.Add(Resources.NC_CFG25, Resources.TWS_READBACK_SET3);
            ExportNodeParam.Add(Resources.NC_CFG26, Resources.TDM_CTRL_0_1);
            ExportNodeParam.Add(Resources.NC_CFG27, Resources.TDM_CTRL_0_0);
            ExportNodeParam.Add(Resources.NC_CFG28, Resources.TDM_CTRL_0_2);
            ExportNodeParam.Add(Resources.NC_CFG29, Resources.TWS_READBACK_SET3);
            ExportNodeParam.Add(Resources.NC_CFG30, Resources.TDM_CTRL_0_1);
            ExportNodeParam.Add(Resources.NC_CFG31, Resources.TDM_CTRL_0_0);
            ExportNodeParam.Add(Resources.NC_CFG32, Resources.TDM_CTRL_0_2);
            ExportNodeParam.Add(Resources.NC_CFG33, Resources.TDM_CTRL_0_3);
            ExportNodeParam.Add(Resources.NC_CFG34, Resources.TDM_CTRL_0_0);
            ExportNodeParam.Add(Resources.NC_CFG35, Resources.TWS_READBACK_SET3);
            // The last nineteen keys, NC_CFG36 through NC_CFG54, all pair with NC_CFG_REGISTERS.
            ExportNodeParam.Add(Resources.NC_CFG36, Resources.NC_CFG_REGISTERS);
            ExportNodeParam.Add(Resources.NC_CFG37, Resources.NC_CFG_REGISTERS);
            ExportNodeParam.Add(Resources.NC_CFG38, Resources.NC_CFG_REGISTERS);
            ExportNodeParam.Add(Resources.NC_CFG39, Resources.NC_CFG_REGISTERS);
            ExportNodeParam.Add(Resources.NC_CFG40, Resources.NC_CFG_REGISTERS);
            ExportNodeParam.Add(Resources.NC_CFG41, Resources.NC_CFG_REGISTERS);
            ExportNodeParam.Add(Resources.NC_CFG42, Resources.NC_CFG_REGISTERS);
            ExportNodeParam.Add(Resources.NC_CFG43, Resources.NC_CFG_REGISTERS);
            ExportNodeParam.Add(Resources.NC_CFG44, Resources.NC_CFG_REGISTERS);
            ExportNodeParam.Add(Resources.NC_CFG45, Resources.NC_CFG_REGISTERS);
            ExportNodeParam.Add(Resources.NC_CFG46, Resources.NC_CFG_REGISTERS);
            ExportNodeParam.Add(Resources.NC_CFG47, Resources.NC_CFG_REGISTERS);
            ExportNodeParam.Add(Resources.NC_CFG48, Resources.NC_CFG_REGISTERS);
            ExportNodeParam.Add(Resources.NC_CFG49, Resources.NC_CFG_REGISTERS);
            ExportNodeParam.Add(Resources.NC_CFG50, Resources.NC_CFG_REGISTERS);
            ExportNodeParam.Add(Resources.NC_CFG51, Resources.NC_CFG_REGISTERS);
            ExportNodeParam.Add(Resources.NC_CFG52, Resources.NC_CFG_REGISTERS);
            ExportNodeParam.Add(Resources.NC_CFG53, Resources.NC_CFG_REGISTERS);
            ExportNodeParam.Add(Resources.NC_CFG54, Resources.NC_CFG_REGISTERS);

            //Added Parameters For Slave Node
            #region Added Parameters For Slave Node

            for (int i = 1; i < 8; i++)
            {
                // The outer index runs 1 to 7, not 0 to 7, so this block makes seven CopyTo keys
                // and seven CopyTo-plus-DownstreamPowerLoss keys, all paired with
                // TWS_READBACK_SET3. For i = 2 the first key is the CopyTo text followed by "2".
                ExportNodeParam.Add(Resources.CopyTo + i, Resources.TWS_READBACK_SET3);
                ExportNodeParam.Add(Resources.CopyTo + i + Resources.DownstreamPowerLoss, Resources.TWS_READBACK_SET3);
                for (int k = 0; k < 8; k++)
                {
                    // This adds eight keys per outer pass, 56 in all, each paired with SlotXEn_3.
                    // For i = 2 and k = 5 the key is the I2SEnableSlot text, "2", the SlotIndex
                    // text, then "5". These share the I2SEnableSlot-plus-digit prefix with the
                    // keys from the earlier loop. They stay distinct only while the I2SEnable text
                    // differs from the SlotIndex text followed by a digit.
                    ExportNodeParam.Add(Resources.I2SEnableSlot + i + Resources.SlotIndex + k, Resources.SlotXEn_3);
                }
            }
            #endregion
            #region added for midi on i2c pins
            // MidiSwapping gets its own group name here, and the next few GPIO keys reuse that
            // same group.
            ExportNodeParam.Add(Resources.MidiSwapping, Resources.MidiSwapping_register);
            #endregion added for midi on i2c pins


            // None of the GPIO selection, direction and value keys in this block introduces a new
            // group name. Each reuses one already paired above: MidiSwapping_register, IOCFG2,
            // AMAIntModeTypeIO, ProgrammingRegisters or FIXED_SLOTS_REGISTERS.
            ExportNodeParam.Add(Resources.I2SSelectGPIO, Resources.MidiSwapping_register);
            ExportNodeParam.Add(Resources.TDMGPIOSelect, Resources.IOCFG2);
            ExportNodeParam.Add(Resources.I2S_GPIO3_Direction, Resources.MidiSwapping_register);
            ExportNodeParam.Add(Resources.I2S_GPIO3_Value, Resources.MidiSwapping_register);
            ExportNodeParam.Add(Resources.I2S_GPIO11_Direction, Resources.IOCFG2);
            ExportNodeParam.Add(Resources.I2S_GPIO11_Value, Resources.AMAIntModeTypeIO);
            // Eight TDM GPIO direction keys, listed from 7 down to 0, all pair with
            // ProgrammingRegisters. Their order does not matter to lookups.
            ExportNodeParam.Add(Resources.TDM_GPIO7_Direction, Resources.ProgrammingRegisters);
            ExportNodeParam.Add(Resources.TDM_GPIO6_Direction, Resources.ProgrammingRegisters);
            ExportNodeParam.Add(Resources.TDM_GPIO5_Direction, Resources.ProgrammingRegisters);
            ExportNodeParam.Add(Resources.TDM_GPIO4_Direction, Resources.ProgrammingRegisters);
            ExportNodeParam.Add(Resources.TDM_GPIO3_Direction, Resources.ProgrammingRegisters);
            ExportNodeParam.Add(Resources.TDM_GPIO2_Direction, Resources.ProgrammingRegisters);
            ExportNodeParam.Add(Resources.TDM_GPIO1_Direction, Resources.ProgrammingRegisters);
            ExportNodeParam.Add(Resources.TDM_GPIO0_Direction, Resources.ProgrammingRegisters);
            // Three more keys share FIXED_SLOTS_REGISTERS, the value first paired with
            // MasterNodeEchoAddress near the top.
            ExportNodeParam.Add(Resources.SlotxEn0, Resources.FIXED_SLOTS_REGISTERS);
            ExportNodeParam.Add(Resources.SlotxEn1, Resources.FIXED_SLOTS_REGISTERS);
            ExportNodeParam.Add(Resources.SlotxEn2, Resources.FIXED_SLOTS_REGISTERS);
            // This runs last, once every entry above is in place. Because the dictionary is passed
            // by ref, whatever this call leaves in the variable is what the caller of
            // CreateDictionary receives.
            ExportImportUtility.AddDemeterExportInDic(ref ExportNodeParam);
        }
        #endregion
    }
}
