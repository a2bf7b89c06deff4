/*
 * Base class for diagram cells that stand for an A2B peripheral device: it holds the device's
 * connection settings and the addresses and IDs it is linked to. The deserialization constructor
 * reads the saved interface, programming mode and configure-after-bus-setup flag, falling back to
 * defaults for any missing entry, and FinishDeserialize then pushes the saved interface into the
 * cell's control. GetObjectData writes the same three values back. A change of interface in the
 * control retags the cell's first pin and drops its link when the two ends no longer match, and
 * OpenPropWin keeps at most one properties window per cell.
 */
using System;
using System.Windows.Forms;
using Analog.BaseLib.Algorithm;
using Northwoods.Go;
using Analog.Data;
using System.Runtime.Serialization;
using Analog.BaseLib.Cell;
using Analog.BaseLib;
using Analog.BaseLib.Pin;
using A2B.NodeProperties;
using A2B.utility;
using Analog.SStudioScripting;

namespace A2B
{
    public abstract class a2b_pd_base_cell : BaseCell
    {
        #region variables
        public RALDAREN_A2B_CONNECTED_DEVICE nConnectedTo;

        public ushort nConnectedNodeId;
        protected static bool suspendTextChangedEvent = false;
        public RALDAREN_A2B_TARGET_PROCESSOR_ID nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID;
        public UInt16 nInstNum;
        public UInt32 nMasterI2CAddress;
        public UInt32 nBusI2CAddress;
        protected IScripted mainForm;
        protected string Interface = "";
        #endregion variables
        public ADI_A2B_NODE nConnectedNode = null;
        protected adi_a2b_peripheralproperties_win periPropWin = null;
        public a2b_pd_base_cell() : base()
        {
            nConnectedTo = new NodeProperties.RALDAREN_A2B_CONNECTED_DEVICE();
        }
        public a2b_pd_base_cell(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Interface text decides the bus type: a value containing "SPI" gives SPI, and any
            // other value gives I2C. If the entry is missing, Interface is cleared and the
            // device's interface stays at its default.
            try
            {
                nConnectedTo = new NodeProperties.RALDAREN_A2B_CONNECTED_DEVICE();
                Interface = (String)info.GetString("Interface");
                nConnectedTo.ePeriDevInterface =
                    (Interface.Contains("SPI"))
                    ? RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI
                    : RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C;
            }
            catch
            {
                Interface = "";
            }
            try
            {
                // If progMode was not saved, the device falls back to ATOMIC.
                nConnectedTo.progMode = (RALDAREN_A2B_PERI_PRM_MODE)((UInt16)info.GetUInt16("progMode"));
            }
            catch
            {
                nConnectedTo.progMode = RALDAREN_A2B_PERI_PRM_MODE.ATOMIC;
            }
            try
            {
                nConnectedTo.cfgAfterBusSetup = (bool)info.GetBoolean("cfgAfterBusSetup");
            }
            catch
            {
                nConnectedTo.cfgAfterBusSetup = false;
            }
        }
        public override Control CreateAlgCtrl(Int32 repcount)
        {
            adi_a2b_peripheraldev_base_ctrl ad242x_peri_ctrl = new adi_a2b_peripheraldev_base_ctrl();
            // A change of interface in the control raises pd_SPI_I2C_Changed, which keeps the
            // device settings and pin tooltip in step with it.
            ad242x_peri_ctrl.InterfaceChanged += pd_SPI_I2C_Changed;
            return ad242x_peri_ctrl;
        }
        /// <summary>
        /// Restores the interface text read by the deserialization constructor into the first
        /// control.
        /// </summary>
        public override void FinishDeserialize()
        {
            (((Control[])controlarr)[0] as adi_a2b_peripheraldev_base_ctrl).PeriInterface = Interface;
        }
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Saves the interface currently shown in the control rather than the Interface field,
            // so a choice made since loading is kept.
            info.AddValue("Interface", (((Control[])controlarr)[0] as adi_a2b_peripheraldev_base_ctrl).PeriInterface);
            info.AddValue("progMode", nConnectedTo.progMode);
            info.AddValue("cfgAfterBusSetup", nConnectedTo.cfgAfterBusSetup);
        }

        public void pd_SPI_I2C_Changed(System.Object sender, System.EventArgs e)
        {
            // The chained assignment copies the control's interface text onto the first pin's
            // tooltip name and also keeps it in selectedInterface.
            string selectedInterface = ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[0]).GPToolTipName = (((Control[])controlarr)[0] as adi_a2b_peripheraldev_base_ctrl).PeriInterface;
            nConnectedTo.ePeriDevInterface = (selectedInterface.Contains("SPI")) ?
                RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI :
                RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C;
            if (((GoPort)(((BaseAlgorithm)AlgStack[0]).Pins[0]) as BasePin).LinksCount > 0)
            {
                string pinTooltip = ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[0]).GPToolTipName;
                string linkedPinTooltip = ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[0]).LinkedPin.GPToolTipName;
                // Matching uses the tooltip names, so a linked pin whose interface differs, for
                // example SPI against I2C, is disconnected.
                if (pinTooltip != linkedPinTooltip)
                {
                    bool success;
                    // Takes the first link from the pin's enumerator and removes it from the
                    // document.
                    GoPortLinkEnumerator en = ((GoPort)(((BaseAlgorithm)AlgStack[0]).Pins[0]) as BasePin).Links;
                    success = en.MoveNext();
                    IGoLink l = en.Current;
                    Document.Remove(l as GoObject);
                }
            }
        }
        public void OpenPropWin()
        {
            string ttlbarTxt = this.Text + " Properties";
            string windowName = (this.Document as IDesignDoc).Location + this.Text;
            AD2410 dsp = (AlgStack[0] as BaseAlgorithm).Dsp as AD2410;
            // A null reference means no window is open for this cell, so a new one is built.
            // Otherwise the existing window is focused.
            if (periPropWin == null)
            {
                mainForm = (IScripted)Application.OpenForms[0];
                string schemPath = SchematicInfo.GetSchematicFullPath(Document.Name, (Document as IDesignDoc).Location);
                SchematicInfo.LinkCurrentSchematic();
                // nConnectedTo is passed by reference, so the window can replace the cell's
                // settings object.
                periPropWin = new adi_a2b_peripheralproperties_win(
                 nConnectedNode, (uint)nConnectedNodeId, ref nConnectedTo, nProcessorID,
                 nMasterI2CAddress, dsp, mainForm, schemPath);
                periPropWin.FormClosed += new FormClosedEventHandler(PeriPropWin_FormClosed);
                periPropWin.Name = windowName;
                periPropWin.Text = ttlbarTxt;
                periPropWin.Show();
            }
            else
            {
                periPropWin.Focus();
            }
        }
        private void PeriPropWin_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Clearing the reference lets the next OpenPropWin call create a new window.
            periPropWin = null;
        }
    }
}
