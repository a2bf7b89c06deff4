/*
 * Defines a slave-node cell for the AD242x transceiver series, extending the base slave cell with
 * register state specific to that series. The parameterless constructor fixes the node's part
 * number, ID register values, generation and high-power switch setting. The serialization
 * constructor first lets the base class read its entries, then reads AD242x register values,
 * additional offsets and programmable register settings from the SerializationInfo. Both
 * constructors end by passing ExportNodeParam by reference to CreateDictionary once the node
 * fields are assigned.
 */
using A2B;
using Analog.BaseLib;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.Cell;
using Analog.Data;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml.Serialization;

namespace A2B
{
	[global::System.Drawing.ToolboxBitmap(typeof(a2b_slave_cell), "Icons.A2BSlave.ico")]
	[Serializable]
	[global::System.ComponentModel.Category("A2B")]
	[global::Analog.BaseLib.Cell.RequiredAlgIntfAttribute(new global::System.Type[]
	{
		typeof(global::A2B.IA2B242x_Slave_Node)
	})]
	[global::Analog.Data.UIable]
	[global::System.ComponentModel.DisplayName("AD242x Slave transceiver node")]
	[global::Analog.BaseLib.Cell.StackingAttribute(global::Analog.BaseLib.Cell.StackingAttribute.StackDir.HORIZONTAL)]
	[global::System.ComponentModel.ToolboxItem(false)]
	[global::Analog.BaseLib.Cell.CellFriendlyName("AD242x Slave Node")]
	[global::Analog.Data.UISerializable]
	[global::System.ComponentModel.Description("AD242x Slave node")]
	public partial class ad242x_slave_cell : a2b_slave_cell
	{
		// Sets up a fresh node as an AD2428 of the AD242x generation; CreateDictionary runs last,
		// after every node field here has been assigned.
		public ad242x_slave_cell()
		{
			this.nNode.ePartNum = global::A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428;
			// Identity register values are set directly as fixed constants, not read from a
			// device.
			this.nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0;
			this.nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 40;
			this.nNode.eGen = global::A2B.NodeProperties.RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES;
			this.nNode.nHighPwrSwitchCfg = 0;
			CreateDictionary(ref this.ExportNodeParam);
		}

		// Runs after base(info, context) has read its own entries, then layers the AD242x register
		// values on top of the node the base left behind.
		public ad242x_slave_cell(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// GetUInt16 throws when its entry is absent or cannot be converted. Because all these
			// reads share one try, the first failure skips every later read in the block, and
			// those registers keep the values they held before. The catch discards the exception
			// so loading goes on.
			try
			{
				// Each entry name comes from the string table by number, and the register it fills
				// is fixed by the line, so pairing a key with a different field would load values
				// into the wrong register.
				this.nNode.oProperties.nCTLRegister.nREG_AD242X0_BMMCFG = info.GetUInt16(global::StringProtection.StringTable.Get(44216));
				this.nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRSOFFS = info.GetUInt16(global::StringProtection.StringTable.Get(51750));
				this.nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG = info.GetUInt16(global::StringProtection.StringTable.Get(51800));
				this.nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL = info.GetUInt16(global::StringProtection.StringTable.Get(44304));
				this.nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = info.GetUInt16(global::StringProtection.StringTable.Get(44350));
				this.nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = info.GetUInt16(global::StringProtection.StringTable.Get(44394));
				this.nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0CTL = info.GetUInt16(global::StringProtection.StringTable.Get(51842));
				this.nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0STAT = info.GetUInt16(global::StringProtection.StringTable.Get(51888));
				this.nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B0 = info.GetUInt16(global::StringProtection.StringTable.Get(51936));
				this.nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B1 = info.GetUInt16(global::StringProtection.StringTable.Get(51980));
				this.nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B2 = info.GetUInt16(global::StringProtection.StringTable.Get(52024));
				this.nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B3 = info.GetUInt16(global::StringProtection.StringTable.Get(52068));
				this.nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1CTL = info.GetUInt16(global::StringProtection.StringTable.Get(52112));
				this.nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1STAT = info.GetUInt16(global::StringProtection.StringTable.Get(52158));
				this.nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B0 = info.GetUInt16(global::StringProtection.StringTable.Get(52206));
				this.nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B1 = info.GetUInt16(global::StringProtection.StringTable.Get(52250));
				this.nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B2 = info.GetUInt16(global::StringProtection.StringTable.Get(52294));
				this.nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B3 = info.GetUInt16(global::StringProtection.StringTable.Get(52338));
				this.nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN = info.GetUInt16(global::StringProtection.StringTable.Get(44438));
				this.nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK = info.GetUInt16(global::StringProtection.StringTable.Get(44482));
				this.nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK = info.GetUInt16(global::StringProtection.StringTable.Get(44530));
				this.nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK = info.GetUInt16(global::StringProtection.StringTable.Get(44578));
				this.nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK = info.GetUInt16(global::StringProtection.StringTable.Get(44626));
				this.nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK = info.GetUInt16(global::StringProtection.StringTable.Get(44674));
				this.nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK = info.GetUInt16(global::StringProtection.StringTable.Get(44722));
				this.nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK = info.GetUInt16(global::StringProtection.StringTable.Get(44770));
				this.nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK = info.GetUInt16(global::StringProtection.StringTable.Get(44818));
				this.nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODDAT = info.GetUInt16(global::StringProtection.StringTable.Get(44866));
				this.nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV = info.GetUInt16(global::StringProtection.StringTable.Get(44912));
				this.nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0 = info.GetUInt16(global::StringProtection.StringTable.Get(52382));
				this.nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1 = info.GetUInt16(global::StringProtection.StringTable.Get(52426));
				this.nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2 = info.GetUInt16(global::StringProtection.StringTable.Get(52470));
				this.nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3 = info.GetUInt16(global::StringProtection.StringTable.Get(52514));
				this.nNode.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET = info.GetUInt16(global::StringProtection.StringTable.Get(52558));
				this.nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0 = info.GetUInt16(global::StringProtection.StringTable.Get(52604));
				this.nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1 = info.GetUInt16(global::StringProtection.StringTable.Get(52648));
				this.nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2 = info.GetUInt16(global::StringProtection.StringTable.Get(52692));
				this.nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3 = info.GetUInt16(global::StringProtection.StringTable.Get(52736));
				this.nNode.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET = info.GetUInt16(global::StringProtection.StringTable.Get(52780));
				this.nNode.oProperties.nINTRegister.nREG_AD242X0_LINTTYPE = info.GetUInt16(global::StringProtection.StringTable.Get(52826));
				this.nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2 = info.GetUInt16(global::StringProtection.StringTable.Get(44958));
				// Tests ePartNum as it stands after the base constructor, so the Tx1-as-Rx1 flag
				// is read only for an AD2428 node; for any other part bTx1AsRx1 keeps its default
				// of false.
				if (this.nNode.ePartNum == global::A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428)
				{
					this.bTx1AsRx1 = info.GetBoolean(global::StringProtection.StringTable.Get(45050));
				}
			}
			catch
			{
			}
			// Kept in its own try so that data without the two additional offsets still loads the
			// register block above; if the up offset is missing, the down offset is not read
			// either.
			try
			{
				this.nNode.AdditionalUpOffset = info.GetUInt16(global::StringProtection.StringTable.Get(52872));
				this.nNode.AdditionalDnOffset = info.GetUInt16(global::StringProtection.StringTable.Get(52916));
			}
			catch
			{
			}
			// Generation is forced to the AD242x series whatever the stored data held, and this
			// happens before CreateDictionary runs.
			this.nNode.eGen = global::A2B.NodeProperties.RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES;
			// ExportNodeParam is passed by reference, so CreateDictionary may replace the field
			// itself rather than only fill it.
			CreateDictionary(ref this.ExportNodeParam);
			// The programmable slave register settings are read as one serialized object and cast
			// to A2B_SLAVE_PROGRAMMABLE; a missing entry or a value that cannot be converted to
			// that type throws.
			try
			{
				this.nNode.oSlvPrgRegSettings = (global::A2B.NodeProperties.A2B_SLAVE_PROGRAMMABLE)info.GetValue(global::StringProtection.StringTable.Get(52964), typeof(global::A2B.NodeProperties.A2B_SLAVE_PROGRAMMABLE));
			}
			catch
			{
				// On failure only these three fields are set to zero; any other fields of the
				// settings keep the values they already had.
				this.nNode.oSlvPrgRegSettings.nI2SReg = 0;
				this.nNode.oSlvPrgRegSettings.nPinConfigReg = 0;
				this.nNode.oSlvPrgRegSettings.nRateReg = 0;
			}
		}

		// Starts false and is set from stored data only for AD2428 nodes in the deserialization
		// constructor.
		protected bool bTx1AsRx1;

		// These dialog and control references are instance fields, so each cell holds its own set.
		protected global::System.Windows.Forms.Form SaveEEPROM;

		// Static, so one value is shared by every instance of the class rather than kept per cell.
		public static string exceptions = "";

		protected global::System.Windows.Forms.GroupBox groupBox1;

		protected global::System.Windows.Forms.CheckBox chkBxCRC;

		protected global::System.Windows.Forms.CheckBox chkBxLongConfigBlock;

		protected global::System.Windows.Forms.Button btnSaveEepromOK;

		protected global::System.Windows.Forms.Button btnSaveEepromCancel;
	}
}
