/*
 * Defines the AD242x-series master node cell on top of the generic A2B master cell. The default
 * constructor tags the inherited node object with its part number, ID register values and product
 * generation. The deserializing constructor restores AD242x-specific control, I2S, clock,
 * GPIO-over-distance and PDM register values and three pin-mode flags from saved data. Both
 * constructors call CreateDictionary on ExportNodeParam as their last step, so the dictionary is
 * built from the node state set just before it.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Drawing;
using Analog.BaseLib.Cell;
using Analog.Data;

namespace  A2B
{
    [System.Serializable]
    [Analog.Data.UISerializable]
    [CellFriendlyName("AD242x Master Node")]
    [System.ComponentModel.DisplayName("AD242x Master transceiver node")]
    [System.ComponentModel.Category("A2B")]
    [System.ComponentModel.Description("AD242x Master node")]
    [UIable]
    [Stacking(StackingAttribute.StackDir.Default)]
    [RequiredAlgIntf(typeof(IA2B242x_Master_Node))]
    [ToolboxItem(false),ToolboxBitmap(typeof(a2b_master_cell),"Icons.A2BMaster.ico")]
    public partial class ad242x_master_cell : A2B.a2b_master_cell
    {
        /// <summary>
        /// Pin-mode flags default to false and are restored by the deserializing constructor from
        /// keys named after the fields.
        /// </summary>
        protected bool bRx0AsPDM0 = false;
        protected bool bRx1AsPDM1 = false;
        protected bool bTx1AsRx1 = false;

        /// <summary>
        /// Static, so one value is shared by every instance of this cell class.
        /// </summary>
        public static string exceptions;

        /// <summary>
        /// The base constructor runs first and supplies nNode, which the assignments below then
        /// overwrite with AD242x-specific identity values.
        /// </summary>
        public ad242x_master_cell() : base()
        {
            nNode.ePartNum = A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428;
            // The version and product ID register values are set as fixed numbers here.
            nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0;
            nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 0x28;
            nNode.eGen = A2B.NodeProperties.RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES;
            //Backwards Compatiability
            nNode.nHighPwrSwitchCfg = 0;//Default this to the low pwr port mapping
            // Built after the assignments above so the exported parameters see the part number,
            // generation and switch configuration.
            CreateDictionary(ref ExportNodeParam);
        }

        /// <summary>
        /// deserialize
        /// </summary>
        public ad242x_master_cell(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // All reads share one try block, and GetUInt16 and GetBoolean throw when a key is
            // absent. If a key is missing, the rest of the reads are skipped and the values
            // already read stay in place. The catch swallows the exception, so saved data that
            // lacks these keys still loads.
            try
            {
                nNode.oProperties.nCTLRegister.nREG_AD242X0_BMMCFG         = info.GetUInt16("nNode.oProperties.nCTLRegister.nREG_AD242X0_BMMCFG");
                nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE    = info.GetUInt16("nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE");
                nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL    = info.GetUInt16("nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL");
                nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG      = info.GetUInt16("nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG");
                nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG      = info.GetUInt16("nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG");
                nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN      = info.GetUInt16("nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN");
                nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK    = info.GetUInt16("nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK");
                nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK    = info.GetUInt16("nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK");
                nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK    = info.GetUInt16("nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK");
                nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK    = info.GetUInt16("nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK");
                nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK    = info.GetUInt16("nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK");
                nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK    = info.GetUInt16("nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK");
                nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK    = info.GetUInt16("nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK");
                nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK    = info.GetUInt16("nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK");
                nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODDAT     = info.GetUInt16("nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODDAT");
                nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV     = info.GetUInt16("nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV");
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2         = info.GetUInt16("nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2");
                // The flags are read after every register, so a stream missing any earlier key
                // leaves all three at false.
                bRx0AsPDM0                                                 = info.GetBoolean("bRx0AsPDM0");
                bRx1AsPDM1                                                 = info.GetBoolean("bRx1AsPDM1");
                bTx1AsRx1                                                  = info.GetBoolean("bTx1AsRx1");
            }
            catch
            {

            }
            // Set outside the try block so the generation and the dictionary are applied even when
            // the reads above stopped early.
            nNode.eGen = A2B.NodeProperties.RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES;
            CreateDictionary(ref ExportNodeParam);
        }

    }
}
