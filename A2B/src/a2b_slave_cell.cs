/*
 * Models one AD241x slave transceiver as a designer cell, keeping its register values, connected
 * peripherals and options in one ADI_A2B_NODE object. The default constructor gives a new node its
 * starting values and a fresh UID from the shared counter. The deserialization constructor first
 * sets the same starting values, then reads each saved field by key. Fields the stored data may
 * lack sit in their own try/catch and get a default instead. Both constructors end by passing
 * ExportNodeParam to CreateDictionary, once nNode holds its final values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Drawing;
using System.Drawing.Design;
using Analog.Data;
using Analog.Logging;
using Analog.BaseLib.Cell;
using A2B.NodeProperties;
using A2BAnalyzer;
using System.Collections.Generic;

namespace A2B
{
    /// <summary>
    /// This is an Slave node cell design, lets the user enter the link parameters
    /// </summary>   
    [Category("A2B")]
    [Description("AD241x Slave node")]
    [DisplayName("AD241x Slave transceiver node")]
    [CellFriendlyName("AD241x Slave Node")]
    [UIable, UISerializable]
    [RequiredAlgIntf(typeof(IA2B_Slave_Node))]
    [Stacking(StackingAttribute.StackDir.Vertical)]
    [Serializable]
    [ToolboxBitmap(typeof(a2b_slave_cell) ,"Icons.A2BSlave.ico")]
    [ToolboxItem(false)]

    public partial class a2b_slave_cell : BaseCell, IA2BCell
    {
        #region Class Data Members
        /// <summary>
        /// Node model that both constructors fill in; it is public so other code can read and
        /// change the node's registers and options.
        /// </summary>
        public ADI_A2B_NODE nNode;
        /// <summary>
        /// Restored from "bRx0AsPDM0" and "bRx1AsPDM1" as a pair; if either key is missing, both
        /// flags fall back to false.
        /// </summary>
        protected bool bRx0AsPDM0;
        protected bool bRx1AsPDM1;

        protected AD2410 Ad2410IC;
        /// <summary>
        /// Dictionary object for exporting Slaves
        /// </summary>
        public Dictionary<string, string> ExportNodeParam;
        /// <summary>
        /// Both constructors create a fresh instance, so export settings start empty and are not
        /// restored from the stored data here.
        /// </summary>
        public adi_a2b_NodeExport_properties SlaveExportProperties;
        /// <summary>
        /// Filled only by the deserialization constructor, from LUPSLOTS (rx) and LDNSLOTS (tx); in
        /// a newly created cell both stay at the uint default of 0.
        /// </summary>
        protected uint rxchval;
        protected uint txchval;
        protected bool DevPropWindowOpen;
        protected utility.EepromSave dw;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        public static string exceptions;

        #endregion Class Data Member
        /// <summary>
        /// Constructor
        /// </summary>
        public a2b_slave_cell()
        {
            // Created before CreateDictionary receives it by reference, so that call always gets a
            // non-null dictionary.
            ExportNodeParam =  new Dictionary<string,string>();

            nNode = new ADI_A2B_NODE();
            nNode.eType = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE;
            nNode.eGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES;
            // Starting register values; the deserialization constructor sets the same pair, but it
            // reads only RESPCYCS back from the stored data, so CLK2CFG always stays 0x81 there.
            nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = 0x80;
            nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = 0x81;
            nNode.nHighPwrSwitchCfg = 0;
            // Post-increment takes the shared counter's current value and then advances it, so the
            // next cell gets a different UID: with the counter at 5, this node gets 5 and the
            // counter becomes 6.
            nNode.nUID = ADI_A2B_SharedObjects.nUIDVal++;

            nNode.sVersionNum = "";
            // Runs last so the dictionary is built from the node's settled values.
            CreateDictionary(ref ExportNodeParam);

            SlaveExportProperties =new adi_a2b_NodeExport_properties ();
            
        }
        /// <summary>
        /// Constructure that reads saved node information
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public a2b_slave_cell(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // The defaults below match the default constructor, so any field not found in the
            // stored data keeps the same value a new node would have.
            ExportNodeParam = new Dictionary<string, string>();
            nNode = new ADI_A2B_NODE();
            nNode.eType = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE;
            nNode.eGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES;
            nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = 0x80;
            nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = 0x81;
            nNode.sVersionNum = "";
            SlaveExportProperties = new adi_a2b_NodeExport_properties(); 
            
			// Keys read without their own try/catch are required: if one is missing, GetUInt16
			// throws and the rest of this block is skipped, while fields read before the failure
			// keep their loaded values.
			try
			{
                // No stored key exists for nID, so every restored node starts with 0xFFFF here.
                nNode.nID = 0xFFFF ;
                // Overwrites the SLAVE type set above with the stored value, cast from its ushort
                // form.
                nNode.eType = (RALDAREN_A2B_NODE_TYPE)info.GetUInt16("eType");
                nNode.oProperties.nMasterI2CAddress = info.GetUInt16("nMasterI2CAddress");
                nNode.oProperties.nBusI2CAddress = info.GetUInt16("nBusI2CAddress");
                nNode.oProperties.nCTLRegister.nREG_A2B_NODEADR = info.GetUInt16("nREG_A2B_NODEADR");
                nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL = info.GetUInt16("nREG_A2B_SWCTL");
                nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS = info.GetUInt16("nREG_A2B_BCDNSLOTS");
                nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = info.GetUInt16("nREG_A2B_LDNSLOTS");
                nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = info.GetUInt16("nREG_A2B_LUPSLOTS");
                nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = info.GetUInt16("nREG_A2B_DNSLOTS");
                nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = info.GetUInt16("nREG_A2B_UPSLOTS");
                nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = info.GetUInt16("nREG_A2B_RESPCYCS");
                nNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = info.GetUInt16("nREG_A2B_SLOTFMT");
                nNode.oProperties.nCTLRegister.nREG_A2B_DATCTL = info.GetUInt16("nREG_A2B_DATCTL");
                nNode.oProperties.nCTLRegister.nREG_A2B_CONTROL = info.GetUInt16("nREG_A2B_CONTROL");
                nNode.oProperties.nCTLRegister.nREG_A2B_DISCVRY = info.GetUInt16("nREG_A2B_DISCVRY");
                nNode.oProperties.nINTRegister.nREG_A2B_INTPND0 = info.GetUInt16("nREG_A2B_INTPND0");
                nNode.oProperties.nINTRegister.nREG_A2B_INTPND1 = info.GetUInt16("nREG_A2B_INTPND1");
                nNode.oProperties.nINTRegister.nREG_A2B_INTPND2 = info.GetUInt16("nREG_A2B_INTPND2");
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 = info.GetUInt16("nREG_A2B_INTMSK0");
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1 = info.GetUInt16("nREG_A2B_INTMSK1");
                nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 = info.GetUInt16("nREG_A2B_INTMSK2");
                nNode.oProperties.nINTRegister.nREG_A2B_BECCTL = info.GetUInt16("nREG_A2B_BECCTL");
                nNode.oProperties.nINTRegister.nREG_A2B_BECNT = info.GetUInt16("nREG_A2B_BECNT");

                // RAISE and GENERR are treated as a pair: if RAISE loads but GENERR is missing,
                // both are reset to 0.
                try
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_RAISE = info.GetUInt16("nREG_A2B_RAISE");
                    nNode.oProperties.nINTRegister.nREG_A2B_GENERR = info.GetUInt16("nREG_A2B_GENERR");
                }
                catch
                {
                    nNode.oProperties.nINTRegister.nREG_A2B_RAISE = 0;
                    nNode.oProperties.nINTRegister.nREG_A2B_GENERR = 0;
                }

                nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = info.GetUInt16("nREG_A2B_TESTMODE");
                nNode.oProperties.nPRBSRegister.nREG_A2B_SEED0 = info.GetUInt16("nREG_A2B_SEED0");
                nNode.oProperties.nPRBSRegister.nREG_A2B_SEED1 = info.GetUInt16("nREG_A2B_SEED1");
                nNode.oProperties.nPRBSRegister.nREG_A2B_SEED2 = info.GetUInt16("nREG_A2B_SEED2");
                nNode.oProperties.nPRBSRegister.nREG_A2B_SEED3 = info.GetUInt16("nREG_A2B_SEED3");
                nNode.oProperties.nTUNINGRegister.nREG_A2B_VREGCTL = info.GetUInt16("nREG_A2B_VREGCTL");
                nNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL = info.GetUInt16("nREG_A2B_TXACTL");
                nNode.oProperties.nTUNINGRegister.nREG_A2B_RXACTL = info.GetUInt16("nREG_A2B_RXACTL");
                nNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL = info.GetUInt16("nREG_A2B_TXBCTL");
                nNode.oProperties.nTUNINGRegister.nREG_A2B_RXBCTL = info.GetUInt16("nREG_A2B_RXBCTL");
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_CHIP = info.GetUInt16("nREG_A2B_CHIP");
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG = info.GetUInt16("nREG_A2B_I2CCFG");
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = info.GetUInt16("nREG_A2B_PLLCTL");
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = info.GetUInt16("nREG_A2B_I2SGCFG");
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = info.GetUInt16("nREG_A2B_I2SCFG");
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE = info.GetUInt16("nREG_A2B_I2SRATE");
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET = info.GetUInt16("nREG_A2B_I2STXOFFSET");
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET = info.GetUInt16("nREG_A2B_I2SRXOFFSET");
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET = info.GetUInt16("nREG_A2B_SYNCOFFSET");
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL = info.GetUInt16("nREG_A2B_PDMCTL");
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT = info.GetUInt16("nREG_A2B_ERRMGMT");

                try
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST = info.GetUInt16("nREG_A2B_I2STEST");
                }
                catch
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST = 0;
                }

                nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG = info.GetUInt16("nREG_A2B_CLKCFG");
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT = info.GetUInt16("nREG_A2B_GPIODAT");
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET = info.GetUInt16("nREG_A2B_GPIODATSET");
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR = info.GetUInt16("nREG_A2B_GPIODATCLR");
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = info.GetUInt16("nREG_A2B_GPIOOEN");
                nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = info.GetUInt16("nREG_A2B_GPIOIEN");
                nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN = info.GetUInt16("nREG_A2B_PINTEN");
                nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV = info.GetUInt16("nREG_A2B_PINTINV");
                nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG = info.GetUInt16("nREG_A2B_PINCFG");
                nNode.oProperties.nCHIPTSTRegister.nREG_A2B_PTSTMODE = info.GetUInt16("nREG_A2B_PTSTMODE");
                nNode.oProperties.nEFUSERegister.nREG_A2B_EFUSEADDR = info.GetUInt16("nREG_A2B_EFUSEADDR");
                nNode.oProperties.nEFUSERegister.nREG_A2B_EFUSEWDAT = info.GetUInt16("nREG_A2B_EFUSEWDAT");
                nNode.nA2BSrcNodeID = info.GetUInt16("nA2BSrcNodeID");

                // Declared outside the try so the catch can continue from the index where reading
                // stopped.
                int i = 0;

                try
                {
                    // Every entry needs all seven keys, suffixed with its index, e.g.
                    // "ConnectedTo_eDeviceID3".
                    for (i = 0; i < 16; i++)
                    {
                        nNode.nConnectedTo[i].nI2CAddress = info.GetUInt16("ConnectedTo_nI2CAddress" + i);
                        nNode.nConnectedTo[i].eDeviceID = (RALDAREN_A2B_DEVICE_ID)info.GetUInt16("ConnectedTo_eDeviceID" + i);
                        nNode.nConnectedTo[i].eDeviceType = (RALDAREN_A2B_DEVICE_TYPE)info.GetUInt16("ConnectedTo_eDeviceType" + i);
                        nNode.nConnectedTo[i].nNumLocalTx0Chnls = info.GetUInt16("ConnectedTo_nNumLocalTx0Chnls" + i);
                        nNode.nConnectedTo[i].nNumLocalTx1Chnls = info.GetUInt16("ConnectedTo_nNumLocalTx1Chnls" + i);
                        nNode.nConnectedTo[i].nNumLocalRx0Chnls = info.GetUInt16("ConnectedTo_nNumLocalRx0Chnls" + i);
                        nNode.nConnectedTo[i].nNumLocalRx1Chnls = info.GetUInt16("ConnectedTo_nNumLocalRx1Chnls" + i);
                    }

                }
                catch
                {
                    // Continues from the failing index: if entries 0 to 5 load and key 6 is
                    // missing, entries 6 to 15 are reset and 0 to 5 keep their loaded values.
                    // Entry 6 is fully overwritten even if some of its keys were read.
                    for (; i < 16; i++)
                    {
                        nNode.nConnectedTo[i].bActive = 0;
                        nNode.nConnectedTo[i].sProgrammingFile = "";
                        nNode.nConnectedTo[i].nI2CAddress = 0x50;
                        nNode.nConnectedTo[i].eDeviceID = RALDAREN_A2B_DEVICE_ID.UNKNOWN;
                        nNode.nConnectedTo[i].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_UNKNOWN;
                        nNode.nConnectedTo[i].nNumLocalTx0Chnls = 0;
                        nNode.nConnectedTo[i].nNumLocalTx1Chnls = 0;
                        nNode.nConnectedTo[i].nNumLocalRx0Chnls = 0;
                        nNode.nConnectedTo[i].nNumLocalRx1Chnls = 0;
                    }
                }

                // Required keys; a missing one sends control to the outer catch.
                nNode.oProperties.nIDRegister.nREG_A2B_VENDOR = info.GetUInt16("nREG_A2B_VENDOR");
                nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = info.GetUInt16("nREG_A2B_PRODUCT");
                nNode.oProperties.nIDRegister.nREG_A2B_VERSION = info.GetUInt16("nREG_A2B_VERSION");
                nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY = info.GetUInt16("nREG_A2B_CAPABILITY");

                try
                {
                    bRx0AsPDM0 = info.GetBoolean("bRx0AsPDM0");
                    bRx1AsPDM1 = info.GetBoolean("bRx1AsPDM1");
                }
                catch
                {
                    bRx0AsPDM0 = false;
                    bRx1AsPDM1 = false;
                }

                // Taken after the slot registers are loaded, so they mirror the stored LUPSLOTS
                // and LDNSLOTS values.
                rxchval = nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS;
                txchval = nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS;

                // Required key, so a missing version string also ends the block early.
                nNode.sVersionNum = info.GetString("sVersionNum");

                // The empty catch leaves bEnableAutoConfig at whatever value the freshly built
                // node already holds.
                try
                {
                    nNode.bEnableAutoConfig = info.GetUInt16("bEnableAutoConfig");
                }
                catch
                {

                }

                try
                {
                    nNode.ePartNum = (RALDAREN_A2B_PART_NUM_TYPE)info.GetUInt16("PartNum");
                }
                catch
                {
                    nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410;
                }

                try
                {
                    // Stored as a decimal and narrowed to float; when absent, the cable length
                    // defaults to 4.
                    nNode.nAsideCableLen = (float)info.GetDecimal("nAsideCableLen");
                }
                catch
                {
                    nNode.nAsideCableLen = 4;
                }

                try
                {
                    // A stored UID does not advance the shared counter; only the fallback below
                    // takes a new value from it, as the default constructor does.
                    nNode.nUID = info.GetUInt16("nUID");
                }
                catch
                {
                    nNode.nUID = ADI_A2B_SharedObjects.nUIDVal++;
                }

                try
                {
                    // The loaded node ID settings are swapped for a fresh object in three cases:
                    // aGpioVal is null, none of the three read-from flags is set, or
                    // read-from-memory is set with a zero length.
                    nNode.oCustomNodeID = (RALDAREN_A2B_NODE_SUPP_ID)info.GetValue("oCustomNodeID", typeof(RALDAREN_A2B_NODE_SUPP_ID));

                    if (nNode.oCustomNodeID.aGpioVal == null) // Old build may not have added aGpioVal
                    {
                        nNode.oCustomNodeID = new RALDAREN_A2B_NODE_SUPP_ID();
                    }
                    if (!(nNode.oCustomNodeID.bReadFromGpio || nNode.oCustomNodeID.bReadFromMem || nNode.oCustomNodeID.bReadFromMailbox)) //For backward compatibility uncheck Node ID for subnodes 
                    {
                        nNode.oCustomNodeID = new RALDAREN_A2B_NODE_SUPP_ID();
                    }
                    if (nNode.oCustomNodeID.bReadFromMem && (nNode.oCustomNodeID.nNodeIdLen == 0)) //For improper string uncheck Node id
                    {
                        nNode.oCustomNodeID = new RALDAREN_A2B_NODE_SUPP_ID();
                    }

                }
                catch
                {
                    nNode.oCustomNodeID = new RALDAREN_A2B_NODE_SUPP_ID();
                }

                try
                {
                    // The three reads share one try: if sProgrammingFile is missing,
                    // bProgDuringDiscovery is not read, and bIgnoreNodeAuthentication is set to
                    // false even though it loaded.
                    nNode.bIgnoreNodeAuthentication = info.GetBoolean("bIgnoreNodeAuthentication");
                    nNode.sProgrammingFile = info.GetString("sProgrammingFile");
                    nNode.bProgDuringDiscovery = info.GetBoolean("bProgDuringDiscovery");
                }
                catch
                {
                    nNode.bIgnoreNodeAuthentication = false;
                }

                try
                {
                    nNode.bEnableAnalyzeNode = info.GetBoolean("bEnableAnalyzeNode");
                }
                catch (Exception)
                {
                    nNode.bEnableAnalyzeNode = false;
                }
            }
            catch (Exception)
            {
                // Shown instead of rethrowing, so construction goes on with a partly loaded node;
                // the message names the node by its Text.
                SigmaMessageBox.Show("Version 1.0.2.34 has backward compatibility issue for the following node '" + Text + "'. Please reconfigure");
            }

            // Sits outside the outer try, so it runs even if the required reads failed. If
            // nHighPwrSwitchCfg alone is missing, bLocalPowered keeps its loaded value.
            try
            {
                nNode.bLocalPowered = info.GetUInt16("bLocalPowered");
                nNode.nHighPwrSwitchCfg = info.GetUInt16("nHighPwrSwitchCfg");
            }
            catch
            {
                // Only when the power keys are missing, a PRODUCT ID value of 0x37 is changed to
                // 0x35; any other product value stays as loaded.
                if (nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT == 0x37)
                {
                    nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 0x35;
                }
            }

            try
            {
                // Read as a whole serialized object; if the key is missing or cannot be converted,
                // a new default PowerCalcParams takes its place.
                nNode.PwrCalcParams = (calc.PowerCalcParams)info.GetValue("PwrCalcParams", typeof(calc.PowerCalcParams));
            }
            catch
            {
                nNode.PwrCalcParams = new calc.PowerCalcParams();
            }

            try
            {
                // When the key is missing the count is 0, even if nConnectedTo entries were loaded
                // above.
                nNode.nConnectedToCount = info.GetUInt16("nConnectedToCount");
            }
            catch
            {
                nNode.nConnectedToCount = 0;
            }

            // Runs after every read, including after the outer catch, so the export dictionary
            // reflects whatever was actually restored.
            CreateDictionary(ref ExportNodeParam);
        }
    }
}
