/*
 * Loads a node's custom node-ID settings from lclNode.oCustomNodeID into the properties form's
 * controls. The change handlers are detached first, the controls are filled, and then the handlers
 * are reattached, so loading values does not run the handlers. When reading from memory is
 * selected and no ID has been stored yet, the node name's ASCII bytes are written back into the
 * model as a default ID.
 */
namespace A2B
{
    public partial class adi_a2b_nodeproperties_win : System.Windows.Forms.Form
    {
        private void UpdateCustomNodeIdFields()
        {
            // Each handler removed here is added back at the end of the method. Any control set in
            // between must appear in both lists, or setting it will fire its handler while the
            // form is still loading. A handler left out of the re-add list stays disconnected
            // afterwards.
            chkBox_CutmNodeId.CheckedChanged -= chkBox_CutmNodeId_CheckedChanged;
            radioBtn_Memory.CheckedChanged -= radioBtn_Memory_CheckedChanged;
            radioBtn_GpioPins.CheckedChanged -= radioBtn_GpioPins_CheckedChanged;
            cmbBox_RdMemAddrWidth.SelectedIndexChanged -= cmbBox_RdMemAddrWidth_SelectedIndexChanged;
            numUpDwn_RdMemAddr.ValueChanged -= numUpDwn_RdMemAddr_ValueChanged;
            numUpDwn_RdMemDevAddr.ValueChanged -= numUpDwn_RdMemDevAddr_ValueChanged;
            cmbBox_Gpio0.SelectedIndexChanged -= cmbBox_Gpiox_SelectedIndexChanged;
            cmbBox_Gpio1.SelectedIndexChanged -= cmbBox_Gpiox_SelectedIndexChanged;
            cmbBox_Gpio2.SelectedIndexChanged -= cmbBox_Gpiox_SelectedIndexChanged;
            cmbBox_Gpio3.SelectedIndexChanged -= cmbBox_Gpiox_SelectedIndexChanged;
            cmbBox_Gpio4.SelectedIndexChanged -= cmbBox_Gpiox_SelectedIndexChanged;
            cmbBox_Gpio5.SelectedIndexChanged -= cmbBox_Gpiox_SelectedIndexChanged;
            cmbBox_Gpio6.SelectedIndexChanged -= cmbBox_Gpiox_SelectedIndexChanged;
            rdNodeIdString.CheckedChanged -= rdNodeIdString_CheckedChanged;
            rdNodeIdNumber.CheckedChanged -= rdNodeIdNumber_CheckedChanged;

            // The stored width is used directly as a list index. A value outside the combo box's
            // item range makes WinForms throw instead of clamping.
            cmbBox_RdMemAddrWidth.SelectedIndex = lclNode.oCustomNodeID.nMemDevAddrWidth;
            if (lclNode.oCustomNodeID.bReadFromMem)
            {
                radioBtn_Memory.Checked = true;
                grpBox_NodeIdFrmMem.Enabled = true;
                // A zero length means no ID is stored, so the node name becomes the default ID and
                // the model itself is changed. For example, a name of "N1" gives the bytes 0x4E
                // 0x31 and a length of 2. The ASCII encoder replaces any non-ASCII character with
                // '?'.
                if (lclNode.oCustomNodeID.nNodeIdLen == 0)
                {
                    lclNode.oCustomNodeID.NodeId =
                        System.Text.Encoding.ASCII.GetBytes(lclNode.NodeName);
                    lclNode.oCustomNodeID.nNodeIdLen =
                        System.Text.Encoding.ASCII.GetByteCount(lclNode.NodeName);
                }
                // The same bytes are shown either as characters or as a number string, depending
                // on the stored flag. The matching radio button is checked with its handler
                // detached, so the text is not converted again.
                if (lclNode.oCustomNodeID.bStringNodeId)
                {
                    txtBox_NodeId.Text =
                        GetByteArrayAsCharString(lclNode.oCustomNodeID.NodeId);
                    rdNodeIdString.Checked = true;
                }
                else
                {
                    txtBox_NodeId.Text =
                        GetByteArrayAsNumberString(lclNode.oCustomNodeID.NodeId);
                    rdNodeIdNumber.Checked = true;
                }
                // NumericUpDown throws if a stored address falls outside the control's
                // Minimum–Maximum range.
                numUpDwn_RdMemDevAddr.Value = lclNode.oCustomNodeID.nMemDevAddr;
                numUpDwn_RdMemAddr.Value = lclNode.oCustomNodeID.nMemAddr;
            }
            else
            {
                radioBtn_Memory.Checked = false;
                grpBox_NodeIdFrmMem.Enabled = false;
            }

            // This block runs separately from the memory branch, so each source's controls are
            // enabled or disabled by its own flag.
            if (lclNode.oCustomNodeID.bReadFromGpio)
            {
                radioBtn_GpioPins.Checked = true;
                cmbBox_Gpio0.Enabled = true;
                cmbBox_Gpio1.Enabled = true;
                cmbBox_Gpio2.Enabled = true;
                cmbBox_Gpio3.Enabled = true;
                cmbBox_Gpio4.Enabled = true;
                cmbBox_Gpio5.Enabled = true;
                cmbBox_Gpio6.Enabled = true;
                // Pin n's combo box shows aGpioVal[n] as its selected index, so each stored value
                // must fit that box's item count.
                cmbBox_Gpio0.SelectedIndex = (int)lclNode.oCustomNodeID.aGpioVal[0];
                cmbBox_Gpio1.SelectedIndex = (int)lclNode.oCustomNodeID.aGpioVal[1];
                cmbBox_Gpio2.SelectedIndex = (int)lclNode.oCustomNodeID.aGpioVal[2];
                cmbBox_Gpio3.SelectedIndex = (int)lclNode.oCustomNodeID.aGpioVal[3];
                cmbBox_Gpio4.SelectedIndex = (int)lclNode.oCustomNodeID.aGpioVal[4];
                cmbBox_Gpio5.SelectedIndex = (int)lclNode.oCustomNodeID.aGpioVal[5];
                cmbBox_Gpio6.SelectedIndex = (int)lclNode.oCustomNodeID.aGpioVal[6];
            }
            else
            {
                radioBtn_GpioPins.Checked = false;
                cmbBox_Gpio0.Enabled = false;
                cmbBox_Gpio1.Enabled = false;
                cmbBox_Gpio2.Enabled = false;
                cmbBox_Gpio3.Enabled = false;
                cmbBox_Gpio4.Enabled = false;
                cmbBox_Gpio5.Enabled = false;
                cmbBox_Gpio6.Enabled = false;
            }

            // Only the enabled case is applied here. When the flag is false, the checkbox, group
            // box and label keep whatever state they already have.
            if (lclNode.oCustomNodeID.bEnableNodeId)
            {
                chkBox_CutmNodeId.Checked = true;
                grpBox_CustomNodeId.Visible = true;
                lblReadFrm.Visible = true;
            }

            // Reattaching after every control is set means only later user edits reach the
            // handlers, which then write back to the model.
            chkBox_CutmNodeId.CheckedChanged += chkBox_CutmNodeId_CheckedChanged;
            radioBtn_Memory.CheckedChanged += radioBtn_Memory_CheckedChanged;
            radioBtn_GpioPins.CheckedChanged += radioBtn_GpioPins_CheckedChanged;
            cmbBox_RdMemAddrWidth.SelectedIndexChanged += cmbBox_RdMemAddrWidth_SelectedIndexChanged;
            numUpDwn_RdMemAddr.ValueChanged += numUpDwn_RdMemAddr_ValueChanged;
            numUpDwn_RdMemDevAddr.ValueChanged += numUpDwn_RdMemDevAddr_ValueChanged;
            cmbBox_Gpio0.SelectedIndexChanged += cmbBox_Gpiox_SelectedIndexChanged;
            cmbBox_Gpio1.SelectedIndexChanged += cmbBox_Gpiox_SelectedIndexChanged;
            cmbBox_Gpio2.SelectedIndexChanged += cmbBox_Gpiox_SelectedIndexChanged;
            cmbBox_Gpio3.SelectedIndexChanged += cmbBox_Gpiox_SelectedIndexChanged;
            cmbBox_Gpio4.SelectedIndexChanged += cmbBox_Gpiox_SelectedIndexChanged;
            cmbBox_Gpio5.SelectedIndexChanged += cmbBox_Gpiox_SelectedIndexChanged;
            cmbBox_Gpio6.SelectedIndexChanged += cmbBox_Gpiox_SelectedIndexChanged;
            rdNodeIdString.CheckedChanged += rdNodeIdString_CheckedChanged;
            rdNodeIdNumber.CheckedChanged += rdNodeIdNumber_CheckedChanged;
        }
    }
}
