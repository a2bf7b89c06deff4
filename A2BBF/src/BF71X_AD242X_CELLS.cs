/*
 * Defines the master and slave cells and algorithms for the BF71x-AD242x integrated transceiver by
 * extending the AD242x versions. Each cell sets its node's part number, generation and ID register
 * after base construction, both when created new and when deserialized. RequiredAlgIntf ties each
 * cell to the interface that its matching algorithm class implements. Each algorithm declares its
 * pin layout and toolbox path. Once attached, it switches the cell's first control to the BF71x
 * layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Analog.BaseLib.Cell;
using Analog.BaseLib.Algorithm;
using A2B;
using NodeProperties = A2B.NodeProperties;
using ADICtrls;
using Analog.Data;

namespace A2B_BF
{	
#region  Booaddr_BF71x_master_cell cell->
/// <summary>
/// Master cell: the same as an AD242x master cell except for the node identity values set in both
/// constructors.
/// </summary>
[Serializable]
[Category("A2B")]
[Description("BF-AD242x Master node")]
[DisplayName("BF-AD242x Master transceiver node")]
[CellFriendlyName("BF-AD242x Master Node")]
[ToolboxItem(false)]
[ToolboxBitmap(typeof(a2b_master_cell), "Icons.A2BMaster.ico")]
[Analog.BaseLib.Cell.Stacking(StackingAttribute.StackDir.Undecided)]
[Analog.BaseLib.Cell.RequiredAlgIntf(typeof(IA2BBF_242x_Master_Node))]
[UIable]
[UISerializable]
internal class BF_ad242x_master_cell : ad242x_master_cell
    {
        public BF_ad242x_master_cell(): base()
        {
            // Updating Node Property info for adding new Product
            nNode.ePartNum = NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.BF71x_242x;
            // Version 0 and product 40 are written into the ID register fields so the node reports
            // this part rather than the values left by the AD242x base.
            nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0;            
            nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 40;            
            nNode.eGen = NodeProperties.RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES;
        }

        /// <summary>
        /// The base constructor restores state first, so the assignments below override any
        /// identity values read from the stream. A file saved with other values still loads as a
        /// BF71x node.
        /// </summary>
        public BF_ad242x_master_cell (System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context): base(info,context)
        {
            // Updating Node Property info for adding new Product
            nNode.ePartNum = NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.BF71x_242x;
            nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0;
            nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 40;
            nNode.eGen = NodeProperties.RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES;

        }
     }
#endregion

#region  Booaddr_BF71x_master_cell Algorithm->
/// <summary>
/// Master algorithm: five input pin names (I2C, Rx0, Rx1, Tx0, Tx1) and one output name (B),
/// matching Pins(5, 1).
/// </summary>
[Serializable]
[Pins(5, 1)]
[AlgFriendlyName("BF71x-AD242x Master Node")]
[TreeToolBoxAtt("A2B.Integrated Transceiver.BF71x-AD242x")]
[Analog.BaseLib.Algorithm.PinNameAtt(new string[] { "I2C", "Rx0", "Rx1", "Tx0", "Tx1"}, new string[] { "B"})]
internal class BF71x_ad242x_mnode_algo : a2b_mnode_basealgo, IA2BBF_242x_Master_Node, IA2BDevice
    {

        public BF71x_ad242x_mnode_algo()
            : base()
        {
        }
	    public BF71x_ad242x_mnode_algo(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        // Called once the algorithm is attached to its cell; controlarr[0] must be an
        // raldaren_a2b_masterAd242x_ctrl, otherwise the cast throws InvalidCastException, and the
        // panel is refreshed for the BF71x part before the cell is returned.
        public override BaseCell AlgorithmImplementationFinished()
        {
            ((adi_a2b_masterAd242x_ctrl)Cell.controlarr[0]).raldaren_a2b_updateForBF71x();
            // The same cell instance is returned, now with its control updated.
            return Cell;
        }
    }
#endregion

#region BF71x Booaddr_slave_cell cell->
/// <summary>
/// Slave cell: mirrors the master cell and applies the same identity values to its node in both
/// constructors.
/// </summary>
[Serializable]
[Category("A2B")]
[Description("BF-AD242x Slave node")]
[DisplayName("BF-AD242x Slave transceiver node")]
[CellFriendlyName("BF-AD242x Slave Node")]
[ToolboxItem(false)]
[ToolboxBitmap(typeof(a2b_slave_cell), "Icons.A2BSlave.ico")]
[Analog.BaseLib.Cell.Stacking(StackingAttribute.StackDir.Undecided)]
[Analog.BaseLib.Cell.RequiredAlgIntf(typeof(IA2BBF_242x_Slave_Node))]
[UIable]
[UISerializable]
internal class BF_ad242x_slave_cell : ad242x_slave_cell
    {
        public BF_ad242x_slave_cell()
            : base()
        {
            // Updating Node Property info for adding new Product
            nNode.ePartNum = NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.BF71x_242x;
            nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0;
            nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 40;
            nNode.eGen = NodeProperties.RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES;
        }
        /// <summary>
        /// Runs after base(info, context), so the identity values restored by deserialization are
        /// replaced by the BF71x values.
        /// </summary>
        public BF_ad242x_slave_cell(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            // Updating Node Property info for adding new Product
            nNode.ePartNum = NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.BF71x_242x;
            nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0;
            nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 40;
            nNode.eGen = NodeProperties.RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES;

        }

    }
#endregion
#region  Booaddr_BF71x_slave_cell Algorithm->
/// <summary>
/// Slave algorithm: reverses the master layout, with one input name (A) and six output names ending
/// in B, matching Pins(1, 6).
/// </summary>
[Serializable]
[Pins(1, 6)]
[AlgFriendlyName("BF71x-AD242x Slave Node")]
[TreeToolBoxAtt("A2B.Integrated Transceiver.BF71x-AD242x")]
[Analog.BaseLib.Algorithm.PinNameAtt(new string[] { "A" },new string[] {"I2C", "Rx0", "Rx1", "Tx0", "Tx1", "B" })]
internal class BF71x_ad242x_snode_algo: a2b_snode_basealgo, IA2BBF_242x_Slave_Node, IA2BDevice
    {
        public BF71x_ad242x_snode_algo()
            : base()
        {
        }
	    public BF71x_ad242x_snode_algo(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        // controlarr[0] must be an raldaren_a2b_slave242x_ctrl, or the cast throws; the settings
        // panel is switched to the BF71x layout before the cell is handed back.
        public override BaseCell AlgorithmImplementationFinished()
        {
            ((raldaren_a2b_slave242x_ctrl)Cell.controlarr[0]).raldaren_a2b_updateForBF71x();
            // Returns the cell after its first control has been switched to the BF71x settings.
            return Cell;
        }
    }
#endregion

}
