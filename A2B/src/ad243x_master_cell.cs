/*
 * Defines a master-node cell for the AD243x series, built on the AD242x master cell. The default
 * constructor wraps the node's address-to-value map in a register model, loads each address's
 * database reset value into the node, then sets part identity, power-switch defaults and the
 * interface before building the export dictionary. The deserializing constructor restores
 * inherited state, this class's flags and the register groups from saved data. It then adjusts a
 * few control and ID values, rebuilds the export dictionary and reloads registers into the node.
 */
using System;
using System.Linq;
using Analog.BaseLib.Cell;
using System.ComponentModel;
using System.Drawing;
using A2B.NodeProperties;
using Analog.Data;
using System.Runtime.Serialization;

namespace A2B
{
    /// <summary>
    /// AD243x Master partno 
    /// </summary>
    [Analog.Data.UIable]
    [Analog.Data.UISerializable]
    [ToolboxItem(false)]
    [RequiredAlgIntf(new Type[] { typeof(IA2B243x_Master_Node) })]
    [CellFriendlyName("AD243x Master Node")]
    [StackingAttribute(StackingAttribute.StackDir.StackDir_Bottom)]
    [ToolboxBitmap(typeof(a2b_master_cell), "Icons.A2BMaster.ico")]
    [Serializable]
    [DisplayName("AD243x Master transceiver node")]
    [Category("A2B")]
    [Description("AD243x Master node")]
    public partial class ad243x_master_cell : ad242x_master_cell
    {
        #region Private

        #region REG_MASTERMODE
        // Saved and restored under the key "bchkBxSIO4_m"; a new cell starts with it false.
        public bool bchkBxSIO4_m;
        #endregion
        #region Reg Model
        A2b243xRegModel RegModelMstr;
        #endregion
        #endregion
        public static string exceptions;
        #region Constructor
        public ad243x_master_cell()
            : base()
        {

            // The model receives the node's map by ref and is created before the reset values are
            // loaded into the node.
            RegModelMstr = new A2b243xRegModel(ref nNode.aA2BAddrRegValMap);

            // Walks the map by index and loads the database reset value for each address key into
            // the node.
            for (int i = 0; i < nNode.aA2BAddrRegValMap.Count; i++)
            {
                uint address = nNode.aA2BAddrRegValMap.ElementAt(i).Key;
                nNode.a2b_LoadResetValuesFromDbToNode(address);
            }

            // Version 0x11 and product 0x35 go with the AD2435 part number set here.
            nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2435;
            nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x11;
            nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 0x35;
            // The deserializing constructor sets SWCTL5 back to 1 whenever this setting is still
            // 4.
            nNode.nHighPwrSwitchCfg =  4; /* Default current settings for AD243x */
            nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL5 = 1;
            nNode.eGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES;
            nNode.bAccessPrivateReg = false;
            bchkBxSIO4_m = false;
            a2bInterface = "I2C";

            // Runs last, after every node field above has been set.
            CreateDictionary(ref ExportNodeParam);
        }

        #endregion
        #region Serialization
        // The base constructor restores inherited state first; generation and the register model
        // are then set up again for this part.
        public ad243x_master_cell(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            nNode.eGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES;
            nNode.bAccessPrivateReg = false;
            RegModelMstr = new A2b243xRegModel(ref nNode.aA2BAddrRegValMap);
            // Both reads share one try, so a missing "bchkBxSIO4_m" also skips reading the
            // interface, leaving the value set by the base constructor.
            try
            {
                this.bchkBxSIO4_m = info.GetBoolean("bchkBxSIO4_m");
                a2bInterface = info.GetString("a2bInterface");
            }
            catch
            {
            }
            finally
            {
            }


            // Groups are read in order. A failure on one group skips all later groups and the
            // fix-ups below, but the dictionary and register load after the block still run.
            try
            {
                nNode.oProperties.nSpiRegister = (RALDAREN_A2B_SPI_REGISTERS)info.GetValue("oSpiRegister", typeof(RALDAREN_A2B_SPI_REGISTERS));
                nNode.oProperties.nTxXbarRegister = (RALDAREN_A2B_TXXBAR_REGISTERS)info.GetValue("oTxXbarRegister", typeof(RALDAREN_A2B_TXXBAR_REGISTERS));
                nNode.oProperties.nRxXbarRegister = (RALDAREN_A2B_RXXBAR_REGISTERS)info.GetValue("oRxXbarRegister", typeof(RALDAREN_A2B_RXXBAR_REGISTERS));
                nNode.oProperties.nVmtrRegister = (RALDAREN_A2B_VMTR_REGISTERS)info.GetValue("oVmtrRegister", typeof(RALDAREN_A2B_VMTR_REGISTERS));
                nNode.oProperties.nDataTunlRegister = (RALDAREN_A2B_DATATUNL_REGISTERS)info.GetValue("oDataTunlRegister", typeof(RALDAREN_A2B_DATATUNL_REGISTERS));
                nNode.oProperties.nPwmRegister = (RALDAREN_A2B_PWM_REGISTERS)info.GetValue("oPwmRegister", typeof(RALDAREN_A2B_PWM_REGISTERS));
                nNode.oProperties.nCTLRegister = (RALDAREN_A2B_CTL_REGISTERS)info.GetValue("oCTLRegister", typeof(RALDAREN_A2B_CTL_REGISTERS));
                nNode.oProperties.nTUNINGRegister = (RALDAREN_A2B_TUNING_REGISTERS)info.GetValue("oTUNINGRegister", typeof(RALDAREN_A2B_TUNING_REGISTERS));
                nNode.oProperties.nSTATRegister = (RALDAREN_A2B_STAT_REGISTERS)info.GetValue("oSTATRegister", typeof(RALDAREN_A2B_STAT_REGISTERS));
                nNode.oProperties.nKeyRegister = (RALDAREN_A2B_KEY_REGISTERS)info.GetValue("oKeyRegister", typeof(RALDAREN_A2B_KEY_REGISTERS));
                nNode.oProperties.nMiscRegister = (RALDAREN_A2B_MISC_REGISTERS)info.GetValue("oMiscRegister", typeof(RALDAREN_A2B_MISC_REGISTERS));
                nNode.oAssignInfo = (FuncAssignInfo)info.GetValue("oAssignInfo", typeof(FuncAssignInfo));

                if (nNode.nHighPwrSwitchCfg == 4)
                {
                    /* Disable default change of AD243x Current */
                    nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL5 = 1;
                }

                // Clears bit 7 of SWCTL; for example, 0xC3 becomes 0x43.
                nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL &= 0x7F;

                // A saved version of 0 is replaced with 0x10.
                if (nNode.oProperties.nIDRegister.nREG_A2B_VERSION == 0)
                {
                    nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x10;
                }
            }
            catch
            {

            }
            finally
            {
            }
            CreateDictionary(ref ExportNodeParam);
            // Runs after every restored property is in place, so the node loads the deserialized
            // register values.
            nNode.a2b_LoadReg();
        }
        #endregion
    }//end of class ad243x_master_cell
}//end of namespace A2B
