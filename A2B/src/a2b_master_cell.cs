/*
 * Represents an AD241x A2B master transceiver as a diagram cell that holds one ADI_A2B_NODE
 * (nNode) with its register values and settings. The default constructor builds the node as a
 * master with fixed register defaults. The serialization constructor sets the same defaults, then
 * overwrites them with values read by key from a SerializationInfo. Nested try blocks let keys
 * that may be absent fall back to defaults instead of stopping the load. Both constructors call
 * CreateDictionary on ExportNodeParam as their last step, after nNode has reached its final state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using Northwoods.Go;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Microsoft.VisualBasic.CompilerServices;
using System.Text;
using Analog.BaseLib;
using A2B.NodeProperties;
using A2B.Properties;
using Analog.Logging;
using System.Windows;
using Analog.BaseLib.Cell;
using Analog.Data;
using System.Diagnostics.Eventing.Reader;
using System.Runtime.CompilerServices;
using System.Diagnostics.Eventing;

namespace A2B
{
    [ToolboxItem(false)]
    [Serializable]
    [DisplayName("AD241x Master transceiver node")]
    [Description("AD241x Master node")]
    [CellFriendlyName("AD241x Master Node")]
    [Category("A2B")]
    [StackingAttribute(Analog.BaseLib.Cell.StackingAttribute.StackDir.None)]
    [RequiredAlgIntf(typeof(IA2B_Master_Node))]
    [ToolboxBitmap(typeof(a2b_master_cell), "Icons.A2BMaster.ico")]
    [UIable()]
    [UISerializable()]
    public partial class a2b_master_cell : BaseCell, IA2BCell
    {
        // node members for a2b node
        public ADI_A2B_NODE nNode;

        // working var
        internal bool bchkI2C_m, bchkBxRx0_m, bchkBxTx0_m, bchkBxRx1_m, bchkBxTx1_m;
        /// <summary>
        /// Both constructors set this to the I2S interface resource string; neither reads it from
        /// the serialized data.
        /// </summary>
        internal String a2bInterface;

        /// <summary>
        /// Each constructor creates this empty and then passes it by ref to CreateDictionary.
        /// Replacing the instance afterwards would leave out whatever CreateDictionary put into it.
        /// </summary>
        public Dictionary<string, string> ExportNodeParam;
        public adi_a2b_NodeExport_properties MasterExportProperties;
        #region "Constructors..."

        protected bool WindowAlreadyOpen;
        public static string exceptions;
        // Name of the plug-in, shown in the titles of its dialogs.
        public const string ADDIN_NAME = "A2B";
        /// <summary>
        /// Builds a fresh master node. The register defaults set here are repeated at the start of
        /// the serialization constructor, so a load that fails partway still leaves these values in
        /// place for any fields it did not reach.
        /// </summary>
        public a2b_master_cell() : base()
        {
            // misc working vars
            bchkI2C_m = true;
            // This is the only interface default the cell sets; bchkI2C_m is the only check flag
            // set to true, and the other four stay false.
            a2bInterface = Resources.GUI_EEPROM_PARAM_A2B_I2S;

            ExportNodeParam = new Dictionary<string, string>();

            // The node is created before any of its fields are set. Every later assignment in this
            // constructor writes into this instance.
            nNode = new ADI_A2B_NODE();
            nNode.eType = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER;
            nNode.eGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES;

            // set some default config
            nNode.bLocalPowered = 1;
            // These four register defaults are the only register values this constructor sets. The
            // rest keep whatever ADI_A2B_NODE gives them.
            nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = 128;
            nNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = 0x44;
            nNode.oProperties.nCTLRegister.nREG_A2B_DATCTL = 3;
            nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 = 9;
            nNode.nHighPwrSwitchCfg = 0x00;

            nNode.sVersionNum = "";
            // Runs last so that nNode and its defaults are already in place when the dictionary is
            // filled.
            CreateDictionary(ref ExportNodeParam);
            MasterExportProperties = new adi_a2b_NodeExport_properties();
        }

        //Serialization Constructor
        public a2b_master_cell(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // misc working vars
            bchkI2C_m = true;
            a2bInterface = Resources.GUI_EEPROM_PARAM_A2B_I2S;

            // Same start-up state as the default constructor, except that bLocalPowered and
            // nHighPwrSwitchCfg are left until the block further down.
            ExportNodeParam = new Dictionary<string, string>();
            nNode = new ADI_A2B_NODE();
            nNode.eType = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER;
            nNode.eGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES;
            nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = 128;
            nNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = 0x44;
            nNode.oProperties.nCTLRegister.nREG_A2B_DATCTL = 3;
            nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 = 9;
            nNode.sVersionNum = "";

            MasterExportProperties = new adi_a2b_NodeExport_properties();

            // Required keys. SerializationInfo.GetUInt16 throws when a key is missing, and the
            // first failure skips every later read in this block. Fields read before the failure
            // keep the loaded values, and fields after it keep the defaults set above.
            try
            {
                nNode.nID = 0xFFFF;   // set to unassigned-> we don't want a master has a valid id but something to note it shoudn't be discovered
                // The stored node type replaces the master type assigned above, so the saved data
                // decides eType.
                nNode.eType = (RALDAREN_A2B_NODE_TYPE)info.GetUInt16("nNodetype");
                nNode.oProperties.nMasterI2CAddress = info.GetUInt16("nNodeMasteri2cadd");
                nNode.oProperties.nBusI2CAddress = info.GetUInt16("nNodeBusI2Cadd");
                nNode.oProperties.nCTLRegister.nREG_A2B_NODEADR = info.GetUInt16("nCTLRegisterA2B_NODEADR");
                nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL = info.GetUInt16("nCTLRegisterA2B_SWCTL");
                nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS = info.GetUInt16("nCTLRegisterA2B_BCDNSLOTS");
                nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = info.GetUInt16("nCTLRegisterA2B_LDNSLOTS");
                nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = info.GetUInt16("nCTLRegisterA2B_LUPSLOTS");
                nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = info.GetUInt16("nCTLRegisterA2B_DNSLOTS");
                nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = info.GetUInt16("nCTLRegisterA2B_UPSLOTS");
                nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = info.GetUInt16("nCTLRegisterA2B_RESPCYCS");
                nNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = info.GetUInt16("nCTLRegisterA2B_SLOTFMT");
                nNode.oProperties.nCTLRegister.nREG_A2B_DATCTL = info.GetUInt16("nCTLRegisterA2B_DATCTL");
                nNode.oProperties.nCTLRegister.nREG_A2B_CONTROL = info.GetUInt16("nCTLRegisterA2B_CONTROL");
                nNode.oProperties.nCTLRegister.nREG_A2B_DISCVRY = info.GetUInt16("nCTLRegisterA2B_DISCVRY");

                nNode.oProperties.nINTRegister.nREG_A2B_INTPND0 = info.GetUInt16("nINTRegisterA2B_INTPND0");
                nNode.oProperties.nINTRegister.nREG_A2B_INTPND1 = info.GetUInt16("nINTRegisterA2B_INTPND1");
                nNode.oProperties.nINTRegister.nREG_A2B_INTPND2 = info.GetUInt16("nINTRegisterA2B_INTPND2");
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = info.GetUInt16("nINTRegisterA2B_INTMSK0");
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = info.GetUInt16("nINTRegisterA2B_INTMSK1");
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 = info.GetUInt16("nINTRegisterA2B_INTMSK2");
                nNode.oProperties.nINTRegister.nREG_A2B_BECCTL = info.GetUInt16("nINTRegisterA2B_BECCTL");
                nNode.oProperties.nINTRegister.nREG_A2B_BECNT = info.GetUInt16("nINTRegisterA2B_BECNT");
                // RAISE and GENERR are optional keys. If either read throws, both are reset to 0,
                // even when RAISE was read successfully, and the outer block carries on with the
                // next register group.
                try
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_RAISE = info.GetUInt16("nINTRegisterA2B_RAISE");
                    nNode.oProperties.nINTRegister.nREG_A2B_GENERR = info.GetUInt16("nINTRegisterA2B_GENERR");
                }
                catch (Exception)
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_RAISE = 0x00;
                    nNode.oProperties.nINTRegister.nREG_A2B_GENERR = 0x00;
                }

                nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = info.GetUInt16("nPRBSRegisterA2B_TESTMODE");
                nNode.oProperties.nPRBSRegister.nREG_A2B_SEED0 = info.GetUInt16("nPRBSRegisterA2B_SEED0");
                nNode.oProperties.nPRBSRegister.nREG_A2B_SEED1 = info.GetUInt16("nPRBSRegisterA2B_SEED1");
                nNode.oProperties.nPRBSRegister.nREG_A2B_SEED2 = info.GetUInt16("nPRBSRegisterA2B_SEED2");
                nNode.oProperties.nPRBSRegister.nREG_A2B_SEED3 = info.GetUInt16("nPRBSRegisterA2B_SEED3");

                nNode.oProperties.nTUNINGRegister.nREG_A2B_VREGCTL = info.GetUInt16("nTUNINGRegisterA2B_VREGCTL");
                nNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL = info.GetUInt16("nTUNINGRegisterA2B_TXACTL");
                nNode.oProperties.nTUNINGRegister.nREG_A2B_RXACTL = info.GetUInt16("nTUNINGRegisterA2B_RXACTL");
                nNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL = info.GetUInt16("nTUNINGRegisterA2B_TXBCTL");
                nNode.oProperties.nTUNINGRegister.nREG_A2B_RXBCTL = info.GetUInt16("nTUNINGRegisterA2B_RXBCTL");

                nNode.oProperties.nI2CI2SRegister.nREG_A2B_CHIP = info.GetUInt16("nI2CI2SRegisterA2B_CHIP");
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG = info.GetUInt16("nI2CI2SRegisterA2B_I2CCFG");
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = info.GetUInt16("nI2CI2SRegisterA2B_PLLCTL");
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = info.GetUInt16("nI2CI2SRegisterA2B_I2SGCFG");
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = info.GetUInt16("nI2CI2SRegisterA2B_I2SCFG");
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = info.GetUInt16("nI2CI2SRegisterA2B_I2SRATE");
                // Each key must match the name used when the data was saved, exactly. This one is
                // read as "nI2CI2SRegisterA2B_TXOFFSET", and renaming it would stop existing data
                // from loading into this field.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = info.GetUInt16("nI2CI2SRegisterA2B_TXOFFSET");
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET = info.GetUInt16("nI2CI2SRegisterA2B_I2SRXOFFSET");
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET = info.GetUInt16("nI2CI2SRegisterA2B_SYNCOFFSET");
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = info.GetUInt16("nI2CI2SRegisterA2B_PDMCTL");
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT = info.GetUInt16("nI2CI2SRegisterA2B_ERRMGMT");
                // I2STEST is optional. When it is absent, the register becomes 0 and the rest of
                // the block keeps loading.
                try
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST = info.GetUInt16("nI2CI2SRegisterA2B_I2STEST");
                }
                catch (Exception)
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST = 0x00;
                }

                nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG = info.GetUInt16("nPINIORegisterA2B_CLKCFG");
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = info.GetUInt16("nPINIORegisterA2B_GPIODAT");
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET = info.GetUInt16("nPINIORegisterA2B_GPIODATSET");
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR = info.GetUInt16("nPINIORegisterA2B_GPIODATCLR");
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = info.GetUInt16("nPINIORegisterA2B_GPIOOEN");
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = info.GetUInt16("nPINIORegisterA2B_GPIOIEN");
                nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN = info.GetUInt16("nPINIORegisterA2B_PINTEN");
                nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = info.GetUInt16("nPINIORegisterA2B_PINTINV");
                nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG = info.GetUInt16("nPINIORegisterA2B_PINCFG");

                nNode.oProperties.nCHIPTSTRegister.nREG_A2B_PTSTMODE = info.GetUInt16("nCHIPTSTRegisterA2B_PTSTMODE");
                nNode.oProperties.nEFUSERegister.nREG_A2B_EFUSEADDR = info.GetUInt16("nEFUSERegisterA2B_EFUSEADDR");
                nNode.oProperties.nEFUSERegister.nREG_A2B_EFUSEWDAT = info.GetUInt16("nEFUSERegisterA2B_EFUSEWDAT");
                nNode.oProperties.nIDRegister.nREG_A2B_VENDOR = info.GetUInt16("nIDRegisterA2B_VENDOR");
                nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = info.GetUInt16("nIDRegisterA2B_PRODUCT");
                nNode.oProperties.nIDRegister.nREG_A2B_VERSION = info.GetUInt16("nIDRegisterA2B_VERSION");
                nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY = info.GetUInt16("nIDRegisterA2B_CAPABILITY");
                // This is the last required key. Reaching this line means the whole register set
                // was restored.
                nNode.nA2BSrcNodeID = info.GetUInt16("nNodeA2BSrcid");
            }
            catch (Exception)
            {
                // Only reports the failure. Construction continues with the values loaded so far,
                // and the blocks below still run.
                SigmaMessageBox.Show(Resources.GUI_FAILED_TO_SERIALIZE_OBJ + Text + Resources.GUI_FAILED_TO_SERIALIZE_OBJ_DATA);
            }

            // Working flags and later node settings. The outer catch is empty, so if any read
            // outside the inner try blocks fails, the rest of this block is skipped without notice
            // and those fields keep their defaults.
            try
            {
                bchkI2C_m = info.GetBoolean("bchkI2C_m");
                bchkBxRx0_m = info.GetBoolean("bchkBxRx0_m");
                bchkBxTx0_m = info.GetBoolean("bchkBxTx0_m");
                bchkBxRx1_m = info.GetBoolean("bchkBxRx1_m");
                bchkBxTx1_m = info.GetBoolean("bchkBxTx1_m");
                nNode.sVersionNum = info.GetString("sVersionNum");
                nNode.bUpdateRespCycs = info.GetBoolean("bUpdateRespCycs");
                nNode.RespCycsMulFactor = info.GetUInt16("RespCycsMulFactor");
                // If the flag is absent, bAutoCalcMasterRespcycs becomes false, so automatic
                // response-cycle calculation is off for data saved without it.
                try
                {
                    nNode.bAutoCalcMasterRespcycs = info.GetBoolean("bAutoCalcMasterRespcycs");
                }
                catch
                {
                    nNode.bAutoCalcMasterRespcycs = false;
                }
                try
                {
                    // The stored number is cast straight to the enum. When the key is absent, the
                    // part number falls back to AD2410.
                    nNode.ePartNum = (RALDAREN_A2B_PART_NUM_TYPE)info.GetUInt16("nNodePartNum");
                }
                catch
                {
                    nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410;
                }

                // If the key is absent, or the stored object has a null aGpioVal, the field is
                // replaced with a new RALDAREN_A2B_NODE_SUPP_ID.
                try
                {
                    nNode.oCustomNodeID = (RALDAREN_A2B_NODE_SUPP_ID)info.GetValue("nNodeCstmNodeIDParam", typeof(RALDAREN_A2B_NODE_SUPP_ID));
                    if (nNode.oCustomNodeID.aGpioVal == null)
                    {
                        nNode.oCustomNodeID = new RALDAREN_A2B_NODE_SUPP_ID();
                    }
                }
                catch
                {
                    nNode.oCustomNodeID = new RALDAREN_A2B_NODE_SUPP_ID();
                }

                // All three reads share one try, and only bIgnoreNodeAuthentication is reset on
                // failure. For example, if sProgrammingFile is missing, the flag becomes false,
                // while sProgrammingFile and bProgDuringDiscovery keep their earlier values.
                try
                {
                    nNode.bIgnoreNodeAuthentication = info.GetBoolean("bIgnoreNodeAuthentication");
                    nNode.sProgrammingFile = info.GetString("sProgrammingFile");
                    nNode.bProgDuringDiscovery = info.GetBoolean("bProgDuringDiscovery");
                }
                catch
                {
                    nNode.bIgnoreNodeAuthentication = false;
                }
            }
            catch
            {
            }

            // bLocalPowered is forced to 1 whatever was saved, in both the success and failure
            // paths.
            try
            {
                nNode.bLocalPowered = 1;
                nNode.nHighPwrSwitchCfg = info.GetUInt16("nHighPwrSwitchCfg");

            }
            catch
            {
                nNode.bLocalPowered = 1;
                // This runs only when the nHighPwrSwitchCfg key is absent. A restored PRODUCT
                // value of 55 becomes 53, and any other value is left unchanged.
                if(nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT == 55)
				{
                    nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 53;
                }
            }
			
			try
			{
                // If the key is absent or the read fails, a new PowerCalcParams is used, so
                // PwrCalcParams is always assigned after construction.
                nNode.PwrCalcParams = (calc.PowerCalcParams)info.GetValue("nPwrCalcParams", typeof(calc.PowerCalcParams));
            }
            catch
			{
				nNode.PwrCalcParams = new calc.PowerCalcParams();
            }

            // Runs after every restore block, so CreateDictionary sees the final loaded state,
            // including any fallback values.
            CreateDictionary(ref ExportNodeParam);
        }

        #endregion // Constructors...
    }
}
