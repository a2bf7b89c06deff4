/*
 * Copies the custom node-ID settings in lclNode.oCustomNodeID into the form's controls and picks
 * which controls are visible for the memory, GPIO or mailbox source. The listed change handlers
 * are detached first, the controls are filled, and then the same handlers are attached again, so
 * these programmatic updates do not run the handlers. The three source flags are checked in the
 * order memory, GPIO, mailbox, so if more than one is set, a later block overrides the visibility
 * set by an earlier one. An empty node ID is filled from the node name before it is shown, which
 * changes the stored object as well as the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace A2B
{
	public partial class zaltemex42xnodeproperties_win : Form
	{
		/// <summary>
		/// Apart from filling an empty node ID, this reads from lclNode and writes only to
		/// controls, so it can be called again to refresh the form.
		/// </summary>
		private void UpdateCustomNodeIdFields()
		{
			// Unsubscribe the events
			this.chkBox_CutmNodeId.CheckedChanged -= new System.EventHandler(this.chkBox_CutmNodeId_CheckedChanged);
			this.radioBtn_Memory.CheckedChanged -= new System.EventHandler(this.radioBtn_Memory_CheckedChanged);
			this.radioBtn_GpioPins.CheckedChanged -= new System.EventHandler(this.radioBtn_GpioPins_CheckedChanged);
			this.cmbBox_RdMemAddrWidth.SelectedIndexChanged -= new System.EventHandler(this.cmbBox_RdMemAddrWidth_SelectedIndexChanged);
			this.numUpDwn_RdMemAddr.ValueChanged -= new System.EventHandler(this.numUpDwn_RdMemAddr_ValueChanged);
			this.numUpDwn_RdMemDevAddr.ValueChanged -= new System.EventHandler(this.numUpDwn_RdMemDevAddr_ValueChanged);
			this.cmbBox_Gpio0.SelectedIndexChanged -= new System.EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
			this.cmbBox_Gpio1.SelectedIndexChanged -= new System.EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
			this.cmbBox_Gpio2.SelectedIndexChanged -= new System.EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
			this.cmbBox_Gpio3.SelectedIndexChanged -= new System.EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
			this.cmbBox_Gpio4.SelectedIndexChanged -= new System.EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
			this.cmbBox_Gpio5.SelectedIndexChanged -= new System.EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
			this.cmbBox_Gpio6.SelectedIndexChanged -= new System.EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
			this.cmbBox_Gpio7.SelectedIndexChanged -= new System.EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
			this.rdNodeIdString.CheckedChanged -= new System.EventHandler(this.rdNodeIdString_CheckedChanged);
			this.rdNodeIdNumber.CheckedChanged -= new System.EventHandler(this.rdNodeIdNumber_CheckedChanged);

			// Set the default values
			cmbBox_RdMemAddrWidth.SelectedIndex = lclNode.oCustomNodeID.nMemDevAddrWidth;

			// The NumericUpDown.Value setter throws ArgumentOutOfRangeException for a value
			// outside the control's Minimum to Maximum range, and the catch then shows 0 instead.
			try
			{
				nup_CustAuthRetryCnt.Value = (decimal)lclNode.oCustomNodeID.nRetryCnt;
			}
			catch { nup_CustAuthRetryCnt.Value = 0; }

			// The memory group box is also used by the mailbox source, so this branch shows the
			// address labels and inputs and hides the controls used only for the mailbox.
			if (lclNode.oCustomNodeID.bReadFromMem)
			{
				radioBtn_Memory.Checked = true;
				grpBox_NodeIdFrmMem.Visible = true;
				label68.Visible = true;
				label69.Visible = true;
				label74.Visible = true;
				label71.Visible = true;
				numUpDwn_RdMemDevAddr.Visible = true;
				cmbBox_RdMemAddrWidth.Visible = true;
				numUpDwn_RdMemAddr.Visible = true;
				grpBox_NodeIdFrmGPIO.Visible = false;
				lblRqMailbxTimeout.Visible = false;
				nup_MailBxTimeOut.Visible = false;
				lblQmarkTip.Visible = false;

				// With no stored ID, the ASCII bytes of the node name become the ID. For example,
				// the name "AMP1" gives four bytes and nNodeIdLen 4. Characters outside ASCII are
				// encoded as '?'.
				if (lclNode.oCustomNodeID.nNodeIdLen == 0)
				{
					lclNode.oCustomNodeID.NodeId = System.Text.Encoding.ASCII.GetBytes(lclNode.NodeName);
					lclNode.oCustomNodeID.nNodeIdLen = System.Text.Encoding.ASCII.GetByteCount(lclNode.NodeName);
				}

				// bStringNodeId chooses both how the bytes are shown and which radio button is
				// checked. Their handlers are detached, so checking them here does not fire those
				// handlers.
				if (lclNode.oCustomNodeID.bStringNodeId)
				{
					txtBox_NodeId.Text = GetByteArrayAsCharString(lclNode.oCustomNodeID.NodeId);
					rdNodeIdString.Checked = true;
				}
				else
				{
					txtBox_NodeId.Text = GetByteArrayAsNumberString(lclNode.oCustomNodeID.NodeId);
					rdNodeIdNumber.Checked = true;
				}

				numUpDwn_RdMemDevAddr.Value = lclNode.oCustomNodeID.nMemDevAddr;
				numUpDwn_RdMemAddr.Value = lclNode.oCustomNodeID.nMemAddr;
			}
			else
			{
				radioBtn_Memory.Checked = false;
			}


			// The GPIO group is moved to a fixed position, where it replaces the memory group.
			// Each stored pin value is used directly as a combo box index, so aGpioVal needs at
			// least eight entries, each within its combo box's item range.
			if (lclNode.oCustomNodeID.bReadFromGpio)
			{
				grpBox_NodeIdFrmMem.Visible = false;
				grpBox_NodeIdFrmGPIO.Visible = true;
				grpBox_NodeIdFrmGPIO.Location = new Point(21, 39);
				radioBtn_GpioPins.Checked = true;
				cmbBox_Gpio0.SelectedIndex = (int)lclNode.oCustomNodeID.aGpioVal[0];
				cmbBox_Gpio1.SelectedIndex = (int)lclNode.oCustomNodeID.aGpioVal[1];
				cmbBox_Gpio2.SelectedIndex = (int)lclNode.oCustomNodeID.aGpioVal[2];
				cmbBox_Gpio3.SelectedIndex = (int)lclNode.oCustomNodeID.aGpioVal[3];
				cmbBox_Gpio4.SelectedIndex = (int)lclNode.oCustomNodeID.aGpioVal[4];
				cmbBox_Gpio5.SelectedIndex = (int)lclNode.oCustomNodeID.aGpioVal[5];
				cmbBox_Gpio6.SelectedIndex = (int)lclNode.oCustomNodeID.aGpioVal[6];
				cmbBox_Gpio7.SelectedIndex = (int)lclNode.oCustomNodeID.aGpioVal[7];
			}
			else
			{
				radioBtn_GpioPins.Checked = false;
			}

			// This runs after the GPIO block, so if both flags are set, the mailbox view wins and
			// the GPIO group is hidden again. It keeps the memory group box but swaps the address
			// inputs for the timeout controls.
			if (lclNode.oCustomNodeID.bReadFromMailbox)
			{
				grpBox_NodeIdFrmGPIO.Visible = false;
				grpBox_NodeIdFrmMem.Visible = true;
				label68.Visible = false;
				label69.Visible = false;
				label74.Visible = false;
				label71.Visible = false;
				numUpDwn_RdMemDevAddr.Visible = false;
				cmbBox_RdMemAddrWidth.Visible = false;
				numUpDwn_RdMemAddr.Visible = false;
				lblRqMailbxTimeout.Visible = true;
				nup_MailBxTimeOut.Visible = true;
				lblQmarkTip.Visible = true;
				radioBtn_Mailbox.Checked = true;

				// Same fill from the node name as in the memory branch, in case only the mailbox
				// flag is set.
				if (lclNode.oCustomNodeID.nNodeIdLen == 0)
				{
					lclNode.oCustomNodeID.NodeId = System.Text.Encoding.ASCII.GetBytes(lclNode.NodeName);
					lclNode.oCustomNodeID.nNodeIdLen = System.Text.Encoding.ASCII.GetByteCount(lclNode.NodeName);
				}

				if (lclNode.oCustomNodeID.bStringNodeId)
				{
					txtBox_NodeId.Text = GetByteArrayAsCharString(lclNode.oCustomNodeID.NodeId);
					rdNodeIdString.Checked = true;
				}
				else
				{
					txtBox_NodeId.Text = GetByteArrayAsNumberString(lclNode.oCustomNodeID.NodeId);
					rdNodeIdNumber.Checked = true;
				}

				// A stored timeout outside the control's range falls back to 100.
				try
				{
					nup_MailBxTimeOut.Value = lclNode.oCustomNodeID.nMaxTimeOut;
				}
				catch { nup_MailBxTimeOut.Value = 100; }
			}
			else
			{
				radioBtn_Mailbox.Checked = false;
			}

			// This only ever turns the option on. When the flag is false, the checkbox and group
			// keep whatever state they already had.
			if (lclNode.oCustomNodeID.bEnableNodeId)
			{
				chkBox_CutmNodeId.Checked = true;
				grpBox_CustomNodeId.Visible = true;
				lblReadFrm.Visible = true;
			}

			// Subscribe to the events
			this.chkBox_CutmNodeId.CheckedChanged += new System.EventHandler(this.chkBox_CutmNodeId_CheckedChanged);
			// Each handler is attached here exactly once, matching the detach at the top, so
			// repeated calls never leave a handler subscribed twice.
			this.radioBtn_Memory.CheckedChanged += new System.EventHandler(this.radioBtn_Memory_CheckedChanged);
			this.radioBtn_GpioPins.CheckedChanged += new System.EventHandler(this.radioBtn_GpioPins_CheckedChanged);
			this.cmbBox_RdMemAddrWidth.SelectedIndexChanged += new System.EventHandler(this.cmbBox_RdMemAddrWidth_SelectedIndexChanged);
			this.numUpDwn_RdMemAddr.ValueChanged += new System.EventHandler(this.numUpDwn_RdMemAddr_ValueChanged);
			this.numUpDwn_RdMemDevAddr.ValueChanged += new System.EventHandler(this.numUpDwn_RdMemDevAddr_ValueChanged);
			this.cmbBox_Gpio0.SelectedIndexChanged += new System.EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
			this.cmbBox_Gpio1.SelectedIndexChanged += new System.EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
			this.cmbBox_Gpio2.SelectedIndexChanged += new System.EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
			this.cmbBox_Gpio3.SelectedIndexChanged += new System.EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
			this.cmbBox_Gpio4.SelectedIndexChanged += new System.EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
			this.cmbBox_Gpio5.SelectedIndexChanged += new System.EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
			this.cmbBox_Gpio6.SelectedIndexChanged += new System.EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
			this.cmbBox_Gpio7.SelectedIndexChanged += new System.EventHandler(this.cmbBox_Gpiox_SelectedIndexChanged);
			this.rdNodeIdString.CheckedChanged += new System.EventHandler(this.rdNodeIdString_CheckedChanged);
			this.rdNodeIdNumber.CheckedChanged += new System.EventHandler(this.rdNodeIdNumber_CheckedChanged);
		}
	}
}
