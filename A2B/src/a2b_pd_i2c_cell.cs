/*
 * Represents a generic I2C peripheral device as a Go diagram cell, keeping its settings in
 * nConnectedTo and its bus and master addresses in separate fields. CreateAlgCtrl builds the
 * cell's control and hooks its events, and pd_I2CAddressChanged turns typed "0x…" text into
 * nConnectedTo.nI2CAddress. FinishDeserialize and CopyContol write that address back to the
 * control as "0x" plus hex. GetObjectData and the serialization constructor round-trip the
 * settings, and the constructor falls back to defaults for missing entries. copyCellAttributes and
 * CopyObjectName give pasted copies their own settings and a free name.
 */
using Analog.BaseLib;
using Analog.BaseLib.Cell;
using Analog.Logging;
using Northwoods.Go;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.Serialization;

using Analog.Data;

namespace A2B
{
    /// <summary>
    /// The cell needs the IA2B_PeripheralDevice_i2c_Node algorithm interface and stacks vertically.
    /// </summary>
    [Serializable]
    [UISerializable]
    [UIable]
    [System.ComponentModel.ToolboxItem(false)]
    [Category("A2B")]
    [Description("Generic")]
    [DisplayName("I2C/SPI Device without I2S/TDM Interface")]
    [ToolboxBitmap(typeof(a2b_pd_i2c_cell),
     "Icons.generic.ico")]
    [Analog.BaseLib.Cell.CellFriendlyName("Generic device")]
    [Analog.BaseLib.Cell.Stacking(Analog.BaseLib.Cell.StackingAttribute.StackDir.VERTICAL)]
    [Analog.BaseLib.Cell.RequiredAlgIntf(new System.Type[] {typeof(IA2B_PeripheralDevice_i2c_Node)})]
    internal class a2b_pd_i2c_cell : a2b_pd_base_cell, IA2BCell
    {
        // Marks the device as a generic I2C device with its I2C interface in use, and sets the
        // node id and both addresses to all ones for their width (0xffff, 0xff).
        public a2b_pd_i2c_cell()
        {
            nConnectedTo.eDeviceID = NodeProperties.RALDAREN_A2B_DEVICE_ID.GENERIC;
            nConnectedTo.eDeviceType = NodeProperties.RALDAREN_A2B_DEVICE_TYPE.A2B_GENERIC_I2C_DEVICE;
            nConnectedTo.bI2CInterfaceInUse = (byte)1;
            nConnectedNodeId = 0x0ffff;
            nMasterI2CAddress = 0x0ff;
            nBusI2CAddress = 0x0ff;
        }

        // Rebuilds the cell from the keys written by GetObjectData; optional keys get defaults
        // instead of failing the load.
        public a2b_pd_i2c_cell(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            try
            {
                nConnectedTo.eDeviceID = NodeProperties.RALDAREN_A2B_DEVICE_ID.GENERIC;
                nConnectedTo.eDeviceType = NodeProperties.RALDAREN_A2B_DEVICE_TYPE.A2B_GENERIC_I2C_DEVICE;
                nConnectedNodeId = 0x0ffff;
                nConnectedTo.bI2CInterfaceInUse = (byte)1;
                // The address is stored as bare hex without a prefix, so "50" reads back as 0x50
                // (80).
                ushort address = System.Convert.ToUInt16(
                    info.GetString("I2CAddress"), 16);
                nConnectedTo.nI2CAddress = address;
                // The stored DeviceID overrides the GENERIC value set three lines above.
                nConnectedTo.eDeviceID = ((A2B.NodeProperties.RALDAREN_A2B_DEVICE_ID)(info.GetUInt16("DeviceID")));
                
                nConnectedTo.sProgrammingFile = info.GetString("ProgrammingFile");
                try
                {
                    // A missing SchematicFile entry only raises a warning box, so the rest of the
                    // load continues.
                    nConnectedTo.sSchematicFile = info.GetString("SchematicFile");
                }
                catch (System.Exception excpt)
                {
                    SigmaMessageBox.Show(excpt.ToString(), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                try
                {
                    nConnectedTo.bProgDuringDiscovery = info.GetBoolean("ProgDuringDiscovery");
                }
                catch
                {
                    // If the discovery flag was never stored, it is inferred: a non-empty
                    // programming file means programming during discovery.
                    if (nConnectedTo.sProgrammingFile == "")
                    {
                        nConnectedTo.bProgDuringDiscovery = false;
                    }
                    else
                    {
                        nConnectedTo.bProgDuringDiscovery = true;
                    }
                }

            }
            catch
            {
                // Any failure in the outer block clears only the programming file, and fields
                // assigned before the failure keep their values.
                nConnectedTo.sProgrammingFile = "";
            }

            try
            {
                nInstNum = info.GetUInt16("nInstNum");
            }
            catch
            {
                // A missing instance number defaults to 0.
                nInstNum = 0;
            }

        }


        // Returns null for null text; otherwise an editable, non-selectable label, two points
        // smaller than the default font, wrapped at width 100 and placed at the cell's location.
        protected override Northwoods.Go.GoText CreateLabel(String text)
        {
            Northwoods.Go.GoText l = null;
            if (text != null)
            {
                l = new BaseCellText();
                l.Selectable = false;
                l.Alignment = GoObject.TopCenter;
                l.Editable = true;
                l.TextColor = Color.DarkGreen;
                l.GdiCharSet = 1;
                l.FontSize = GoText.DefaultFontSize - 2;
                l.Bold = false;
                l.Location = this.Location;
                l.Text = text;
                l.Wrapping = true;
                l.WrappingWidth = 100;
            }
            return l;
        }
		
		// Names the pasted cell after this one, adding or raising a numeric "_N" suffix while the
		// name is taken in the new cell's layer.
		public override void CopyObjectName(GoDocument doc, BaseCell cellNew, bool bGenerateUniqueName)
        {
            if(doc == null || cellNew == null)
                return;

            string uniqueName = this.Label.Text;
            if (bGenerateUniqueName)
            {
                string wo_num = this.Label.Text;
                string [] split_str = wo_num.Split(new Char [] {'_'});
                int count = 0;

                try
                {
                    if (split_str.Length > 1)
                    {
                        string number = split_str[split_str.Length - 1];
                        // A non-numeric last part throws here, and the empty catch keeps the full
                        // label as the base with count 0, so "Amp_x" becomes "Amp_x_1".
                        count = int.Parse(number);

                        // Cuts the suffix and its underscore, e.g. "Dev_3" (length 5, number "3")
                        // becomes Remove(3), giving "Dev", with count 3.
                        wo_num = wo_num.Remove(wo_num.Length - 1 - number.Length);
                    }
                }
                catch
                {
                }

                // The first candidate is the unchanged label; if it is free, no suffix is added,
                // else "Dev_4", "Dev_5" and so on are tried.
                while (layerContains(cellNew.Layer, cellNew, uniqueName))
                {
                    uniqueName = wo_num + "_";
                    uniqueName += ++count;
                }
            }

            cellNew.Label.Text = uniqueName;
            cellNew.Text = uniqueName;
            cellNew.LayoutLabel();
        }

        // Copies device settings into a pasted cell; exceptions are swallowed and the result is
        // always true.
        protected override bool copyCellAttributes(BaseCell cellNew, bool bPasting)
        {
            try
            {
                base.copyCellAttributes(cellNew, bPasting);

                a2b_pd_i2c_cell a2bCell = (a2b_pd_i2c_cell) cellNew;
                //copy all attributes from the 'this' object to the new object
                a2bCell.nConnectedTo = utility.DeepCopier.Duplicate(this.nConnectedTo);
                a2bCell.nBusI2CAddress = this.nBusI2CAddress;
                a2bCell.nMasterI2CAddress = this.nMasterI2CAddress;


                // The target's control may not be built yet; in that case only the data is copied.
                if (a2bCell.controlarr!=null)
                {
                    CopyContol(ref a2bCell);
                }
            }
            catch
            {
            }

            return true;
        }
        // Writes this cell's address into the target's control as "0x" plus uppercase hex without
        // padding, e.g. 10 becomes "0xA".
        void CopyContol(ref a2b_pd_i2c_cell i2CCtrl)
        {
            ((adi_a2b_peripheraldev_i2c_ctrl)i2CCtrl.controlarr[0]).I2CAdr = "0x" + String.Format("{0:X}",nConnectedTo.nI2CAddress);
        }
        // Sets Interface from the interface enum, then reruns FinishDeserialize to refresh the
        // control's address text.
        public void SyncViewCntrlParm()
        {
            Interface = Convert.ToString(nConnectedTo.ePeriDevInterface);
            FinishDeserialize();
        }
        // Expects controlarr[0] to hold the control built by CreateAlgCtrl.
        public override void FinishDeserialize()
        {
            base.FinishDeserialize();

            ((adi_a2b_peripheraldev_i2c_ctrl)controlarr[0]).I2CAdr = "0x" + String.Format("{0:X}",nConnectedTo.nI2CAddress);
        }
        // The keys must match those read by the serialization constructor; errors are swallowed,
        // which can leave a partial entry set.
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                //Serialize our attributes
                base.GetObjectData(info, context);

                uint nI2CAdd = nConnectedTo.nI2CAddress;
                // Hex without "0x", matching the base-16 parse on load.
                string sHexAdddress = nI2CAdd.ToString("X");
                info.AddValue("I2CAddress", sHexAdddress);
                info.AddValue("DeviceID", nConnectedTo.eDeviceID);

                info.AddValue("ProgrammingFile", nConnectedTo.sProgrammingFile);
                info.AddValue("ProgDuringDiscovery", nConnectedTo.bProgDuringDiscovery);
                info.AddValue("nInstNum", nInstNum);
                info.AddValue("SchematicFile", nConnectedTo.sSchematicFile);
            }
            catch
            {
            }
        }
        // Shows the instance number on the control's label.
        protected override void maybeUpdateImage()
        {
            ((adi_a2b_peripheraldev_i2c_ctrl)controlarr[0]).lblInstNum.Text = nInstNum.ToString();
        }
        /*
		 * does the following:
		 * 		create the control
		 * 		hook in the event handler
		 * 		return the instantiated control
		 */
        public override System.Windows.Forms.Control CreateAlgCtrl(int repcount)
        {
            var control = new adi_a2b_peripheraldev_i2c_ctrl();
			
            // Address edits and interface changes from the control are routed to this cell's
            // handlers.
            control.I2CAddressChanged += new EventHandler(pd_I2CAddressChanged);
            control.InterfaceChanged += new EventHandler(pd_SPI_I2C_Changed);

            return control;
        }
        // Drops the first two characters, expected to be "0x", and parses the rest as hex, e.g.
        // "0x1F" gives 31; a bare "0x" leaves nothing to parse and throws.
        private uint ConverttoHex(string s)
        {
            return System.UInt32.Parse(s.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
        }
        // Reacts to address text changes. suspendTextChangedEvent stops the handler from reacting
        // to its own edits of the same text box.
        private void pd_I2CAddressChanged(object sender, EventArgs e)
        {
            adi_a2b_peripheraldev_i2c_ctrl ctrl = (adi_a2b_peripheraldev_i2c_ctrl)sender;
            string sControlI2CAddress = ((adi_a2b_peripheraldev_i2c_ctrl)controlarr[0]).I2CAdr;
            if (!suspendTextChangedEvent)
            {
                // Longer than two characters means a prefix plus digits; exactly one character
                // means a digit typed into a box whose prefix was deleted.
                if (sControlI2CAddress.Length > 2 || (sControlI2CAddress.Length == 1 && sControlI2CAddress != ""))
                {
                    if (sControlI2CAddress.Length == 1)
                    {
                        suspendTextChangedEvent = true;
                        // Restores the prefix in front of the typed digit and puts the caret after
                        // it (position 3).
                        sControlI2CAddress = "0x" + ctrl.TextBoxI2CAdr.Text;
                        ctrl.TextBoxI2CAdr.Text = sControlI2CAddress;
                        ctrl.TextBoxI2CAdr.Select(3, 0);
                        suspendTextChangedEvent = false;
                    }

                    try
                    {
                        nConnectedTo.nI2CAddress = (UInt16)(ConverttoHex(sControlI2CAddress));
                    }

                    catch (Exception)
                    {
                        SigmaMessageBox.Show("Incorrect values entered. Please enter values in Hex", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // On a non-hex entry, shows an error and resets the box to "0x0".
                        ctrl.TextBoxI2CAdr.Text = "0x0";
                    }
                }

                else
                {
                    suspendTextChangedEvent = true;
                    // Lengths 0 and 2 reset the box to just the prefix, with the caret after it.
                    ctrl.TextBoxI2CAdr.Text = "0x";
                    ctrl.TextBoxI2CAdr.Select(2, 0);
                    suspendTextChangedEvent = false;
                }
            }
        }

        // Nothing to pack for this device.
        public override void PackData(object sender, EventArgs evt)
        {
        }
        void closeForms(string formName)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name == formName)
                {
                    // Stops after the first match; closing a form changes Application.OpenForms,
                    // so going on with the loop would break the enumeration.
                    f.Close();
                    return;
                }
            }
        }
        public override void CloseChildForms()
        {
            // Child forms are named after the document location plus the cell text.
            string formName = ((IDesignDoc)Document).Location + Text;
            closeForms(formName);
        }
        protected override bool CreateContextMenu(GoInputEventArgs evt, GoView view)
        {
            // A new menu is built on each request.
            cm = new GoContextMenu(view);

            if (ControlEnable)
            {
                // A locked layer or frozen document gets an empty menu and returns before
                // EnableCell.
                if (Layer == null || !Layer.AllowEdit || ((IDesignDoc)Document).IsFrozen)
                    return true;

                AddDevicePropertiesMenu(evt, view);

                Add7bitI2CAddrMenu(evt, view);

                // Copy Cut Paste Options for the Peripheral Device Cell
                AddCutCopyPasteMenuItems(evt, view);
            }

            // The cell is re-enabled only when the document is not frozen and has no password.
            if (!((IDesignDoc)Document).IsFrozen)
                if (((IDesignDoc)Document).password == null)
                    EnableCell();

            return true;
        }

        public void OpenProps(object sender, EventArgs e)
        {
            OpenPropWin();
        }

        protected void AddDevicePropertiesMenu(GoInputEventArgs evt, GoView view)
        {
            MenuItem propMenuItem = new MenuItem("Peripheral Device Properties...", new EventHandler(OpenProps));
            cm.MenuItems.Add(propMenuItem);
        }

        protected void Add7bitI2CAddrMenu(GoInputEventArgs evt, GoView view)
        {
            MenuItem schematicMenuItem = new MenuItem("7-bit I2C Address");
            schematicMenuItem.Checked = true;
            schematicMenuItem.Enabled = false;
        }

        // Returns true for either argument and changes nothing.
        public bool SetI2cPeripheralPins(bool bI2CPin)
        {
            return true;
        }
    }
}
