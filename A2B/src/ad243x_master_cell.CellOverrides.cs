/*
 * Specializes an AD242x master-node cell for the AD243x parts. The control built in CreateAlgCtrl
 * raises events, and the handlers here turn them into changes on the shared node model nNode and
 * on the cell's pins. Choosing a part number writes the ID register fields, and each check box
 * switches one pin on or off, dropping a link when it goes off. Serialization writes the SIO4
 * flag, the interface and several register groups, and FinishDeserialize pushes part number and
 * pin state back into the control. The properties window, paste, import and bandwidth paths all
 * work on that same nNode and on the control held in controlarr[0].
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Analog.BaseLib;
using Analog.BaseLib.Cell;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.Pin;
using Analog.Data;
using Analog.Logging;

using Northwoods.Go;

using System.Runtime.Serialization;

using A2B.NodeProperties;
using A2B.utility;

namespace A2B
{
	public partial class ad243x_master_cell : ad242x_master_cell
	{
		/// <summary>
		/// The base class writes the inherited fields first, then the AD243x entries are added.
		/// Each key string is the name a value is stored under, so renaming a key changes what a
		/// saved file contains.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);

			// controlarr[0] is cast directly, so any control there other than the AD243x one
			// throws InvalidCastException.
			adi_a2b_masterAd243x_ctrl c = (adi_a2b_masterAd243x_ctrl)controlarr[0];
			info.AddValue("bchkBxSIO4_m", c.SIO4Checked);

			info.AddValue("a2bInterface", c.a2bInterface);
			info.AddValue("oSpiRegister", nNode.oProperties.nSpiRegister);
			info.AddValue("oTxXbarRegister", nNode.oProperties.nTxXbarRegister);
			info.AddValue("oRxXbarRegister", nNode.oProperties.nRxXbarRegister);
			info.AddValue("oVmtrRegister", nNode.oProperties.nVmtrRegister);
			info.AddValue("oDataTunlRegister", nNode.oProperties.nDataTunlRegister);
			info.AddValue("oPwmRegister", nNode.oProperties.nPwmRegister);
			info.AddValue("oCTLRegister", nNode.oProperties.nCTLRegister);
			info.AddValue("oTUNINGRegister", nNode.oProperties.nTUNINGRegister);
			info.AddValue("oSTATRegister", nNode.oProperties.nSTATRegister);
			info.AddValue("oKeyRegister", nNode.oProperties.nKeyRegister);
			info.AddValue("oMiscRegister", nNode.oProperties.nMiscRegister);
			info.AddValue("oAssignInfo", nNode.oAssignInfo);

		}

		/// <summary>
		/// Sets the part enum and the ID register from the text of the selected combo item; a null
		/// SelectedItem throws here. For example, "AD2433" sets product 51 and also resets
		/// nHighPwrSwitchCfg to 0.
		/// </summary>
		protected override void m_PartNumValueChanged(object sender, EventArgs e)
		{
			string sPartNum = ((adi_a2b_masterAd243x_ctrl)sender).cmbxPartNum.SelectedItem.ToString();

			switch (sPartNum)
			{
				case "AD2431":
					nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2431;	//ID "31"
					nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 49; // Product code 0x31
					nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 16;	
					break;
				case "AD2432":				
					nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2432;	//ID "32"
					nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 50; // Product code 0x32
					nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 16;	
					break;
				case "AD2433":
					nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2433;	//ID "33"
					nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 51; // Product code 0x33
					nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 16;
					nNode.nHighPwrSwitchCfg = 0;
					break;
				case "AD2435":
					nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2435;	//ID "35"
					nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 0x35; // Product code 0x35
                    nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 16;	
					break;
				// Any string not listed above is handled as an AD2435, with the same product value
				// as that case.
				default:
					nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2435;
					nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 53; // Product code 0x35
                    nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 16;
					break;
			}

			// SWCTL5 is derived after the switch so that the AD2433 reset is already applied: with
			// nHighPwrSwitchCfg 4 on an AD2431 it becomes 1, but choosing AD2433 forces it to 0.
			if (nNode.nHighPwrSwitchCfg == 4)
				nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL5 = 1;
			else
				nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL5 = 0;

		}

		/// <summary>
		/// Empty override: this cell makes no register changes from the schematic, and the base
		/// behaviour is replaced by nothing.
		/// </summary>
		public override void RegUpdateBasedonSchematic(BasePin nodePin, BaseAlgorithm oNode)
		{
		}

		/// <summary>
		/// Order matters: pin state is restored first, then the combo index is set from the stored
		/// part number, then the pin labels. The node is passed by ref, so the control may replace
		/// the reference.
		/// </summary>
		public override void FinishDeserialize()
		{
			UpdatePinCheckedStatus(this);
			adi_a2b_masterAd243x_ctrl c = (adi_a2b_masterAd243x_ctrl)controlarr[0];
			c.UpdateSelectedIndexfromPartNum(nNode.ePartNum);
			c.PinLabelUpdateFromPartNum(ref nNode);
		}

		/// <summary>
		/// Rebuilds the five pin flags from the function each SIO pin is assigned for the node. A
		/// cell that is not an AD243x cell is left completely untouched.
		/// </summary>
		public override void UpdateI2SPinCheckBoxStatus(a2b_master_cell cell)
		{
			ad243x_master_cell pCell;

			if ((pCell = (cell as ad243x_master_cell)) != null)
			{
				// All flags are cleared first, so a pin whose assigned function no longer matches
				// ends up unchecked.
				pCell.bchkBxRx0_m = false;
				pCell.bchkBxRx1_m = false;
				pCell.bchkBxTx0_m = false;
				pCell.bchkBxTx1_m = false;
				pCell.bchkBxSIO4_m = false;

				A2B_PIN_ASSIGN_CONFIG oAssignInfo = new A2B_PIN_ASSIGN_CONFIG();
				// oAssignInfo starts as a new instance and is filled from pCell.nNode; the tests
				// below read only its SIO0 to SIO4 functions.
				ExportImportUtility.PopulateFuncAssignSio(pCell.nNode, ref oAssignInfo);

				//set check boxes

				if(oAssignInfo.oSio0.eFunc == A2B_PIN_FUNCTION.FUNC_RX0 || oAssignInfo.oSio0.eFunc == A2B_PIN_FUNCTION.FUNC_PDM0)
				{
					pCell.bchkBxRx0_m = true;
				}

				// Mapping: SIO1 drives Rx1, SIO2 drives Tx0, SIO3 drives Tx1, and SIO4 drives the
				// SIO4 flag only for FUNC_TX0.
				if (oAssignInfo.oSio1.eFunc == A2B_PIN_FUNCTION.FUNC_RX0 || oAssignInfo.oSio1.eFunc == A2B_PIN_FUNCTION.FUNC_RX1|| oAssignInfo.oSio1.eFunc == A2B_PIN_FUNCTION.FUNC_PDM1)
				{
					pCell.bchkBxRx1_m = true;
				}

				if (oAssignInfo.oSio2.eFunc == A2B_PIN_FUNCTION.FUNC_RX0 || oAssignInfo.oSio2.eFunc == A2B_PIN_FUNCTION.FUNC_RX1 || oAssignInfo.oSio2.eFunc == A2B_PIN_FUNCTION.FUNC_RX2 || oAssignInfo.oSio2.eFunc == A2B_PIN_FUNCTION.FUNC_TX2)
				{
					pCell.bchkBxTx0_m = true;
				}

				if (oAssignInfo.oSio3.eFunc == A2B_PIN_FUNCTION.FUNC_RX1 || oAssignInfo.oSio3.eFunc == A2B_PIN_FUNCTION.FUNC_TX1)
				{
					pCell.bchkBxTx1_m = true;
				}

				if (oAssignInfo.oSio4.eFunc == A2B_PIN_FUNCTION.FUNC_TX0)
				{
					pCell.bchkBxSIO4_m = true;
				}
				// update pin status
				UpdatePinCheckedStatus(cell);
			}
		}

		/// <summary>
		/// Runs the base pin update, then handles the SIO4 pin at index 5. The cast is unchecked,
		/// so a cell of another type throws InvalidCastException.
		/// </summary>
		protected override void UpdatePinCheckedStatus(a2b_master_cell cell)
		{
			base.UpdatePinCheckedStatus(cell);

			ad243x_master_cell pCell = (ad243x_master_cell)cell;

			// On this branch only the control's SIO4Checked is set; pin 5 is not touched directly
			// here.
			if (pCell.bchkBxSIO4_m)
			{
				((adi_a2b_masterAd243x_ctrl)cell.controlarr[0]).SIO4Checked = true;
			}
			else
			{
				// Turning the flag off deactivates pin 5 and removes only the first link the
				// enumerator yields.
				cell.AlgStack[0].Pins[5].Active = false;
				if ((cell.AlgStack[0].Pins[5] as GoPort).LinksCount > 0)
				{
					IGoLink iGoLink;

					GoPortLinkEnumerator LinkEnum = (cell.AlgStack[0].Pins[5] as GoPort).Links;
					LinkEnum.MoveNext();
					iGoLink = LinkEnum.Current;

					cell.Document.Remove(iGoLink);
				}
			}

			// The interface string is copied from the cell to the DSP and then to the control, so
			// all three hold the same value. A Dsp that is not an AD2410 gives null, and the next
			// line throws.
			AD2410 dsp = (cell.AlgStack[0] as BaseAlgorithm).Dsp as AD2410;
			// Update A2B master interface
			dsp.a2bInterface = cell.a2bInterface;
			((adi_a2b_masterAd243x_ctrl)cell.controlarr[0]).a2bInterface = dsp.a2bInterface;
		}

		/// <summary>
		/// Subscribes this cell to all eight control events before returning the control, so every
		/// check box, the part number and the interface changes reach the handlers below.
		/// </summary>
		public override Control CreateAlgCtrl(int repcount)
		{
			adi_a2b_masterAd243x_ctrl raldaren_a2b_ctrl = new adi_a2b_masterAd243x_ctrl();

			raldaren_a2b_ctrl.PartNumValueChanged += new EventHandler(this.m_PartNumValueChanged);
			raldaren_a2b_ctrl.CheckBoxI2CCheckChanged += new EventHandler(this.m_CheckBoxI2CCheckChanged);
			raldaren_a2b_ctrl.CheckBoxRx0CheckChanged += new EventHandler(this.m_CheckBoxRx0CheckChanged);
			raldaren_a2b_ctrl.CheckBoxRx1CheckChanged += new EventHandler(this.m_CheckBoxRx1CheckChanged);
			raldaren_a2b_ctrl.CheckBoxTx0CheckChanged += new EventHandler(this.m_CheckBoxTx0CheckChanged);
			raldaren_a2b_ctrl.CheckBoxTx1CheckChanged += new EventHandler(this.m_CheckBoxTx1CheckChanged);
			raldaren_a2b_ctrl.CheckBoxSIO4CheckChanged += new EventHandler(this.m_CheckBoxSIO4CheckChanged);
			raldaren_a2b_ctrl.InterfaceChanged += new EventHandler(M_InterfaceChanged);
			return raldaren_a2b_ctrl;
		}

		/// <summary>
		/// Builds a new menu on every call and returns true on every path. When the layer cannot be
		/// edited or the document is frozen, it returns before adding any items and skips the
		/// EnableCell step. An unsaved schematic triggers a save prompt before the items are added.
		/// </summary>
		protected override bool CreateContextMenu(GoInputEventArgs evt, GoView view)
		{
			cm = new GoContextMenu(view);

			if (ControlEnable)
			{
				if (Layer == null || !Layer.AllowEdit) return true;
				if ((Document as IDesignDoc).IsFrozen) return true;
				if(!CheckSaveDone())
                {
					GraphUtility.SaveSchematicOnResponse("menu", Document);
                }

				AddDevicePropertiesMenu(evt, view);
				AddCalculateA2BMenu(evt, view);
				AddImportMenu(evt, view);
				AddExportMenu(evt, view);

				AddIncludeExcludeMenu(evt, view);
				AddCutCopyPasteMenuItems(evt, view);
				AddCopyPastePropertiesMenu(evt, view);
			}
			//if Important menu was used to freeze the submaster node, this keeps submaster frozen and disables the Menu.
			if (!(Document as IDesignDoc).IsFrozen && (Document as IDesignDoc).password == null) EnableCell();
			return true;
		}

		/// <summary>
		/// The Rx0 box controls pin 1. Unchecking it deactivates the pin and removes only the first
		/// link on it.
		/// </summary>
		public override void m_CheckBoxRx0CheckChanged(object sender, EventArgs e)
		{
			adi_a2b_masterAd243x_ctrl ctrl = (adi_a2b_masterAd243x_ctrl)sender;

			if (ctrl.Rx0Checked)
			{
				AlgStack[0].Pins[1].Active = true;
			}
			else
			{
				AlgStack[0].Pins[1].Active = false;
				if ((AlgStack[0].Pins[1] as GoPort).LinksCount > 0)
				{
					IGoLink iGoLink;

					GoPortLinkEnumerator LinkEnum = (AlgStack[0].Pins[1] as GoPort).Links;
					LinkEnum.MoveNext();
					iGoLink = LinkEnum.Current;

					base.Document.Remove(iGoLink);
				}
			}
        }

		/// <summary>
		/// Same pattern as Rx0, using pin 2.
		/// </summary>
		public override void m_CheckBoxRx1CheckChanged(object sender, EventArgs e)
		{
			adi_a2b_masterAd243x_ctrl ctrl = (adi_a2b_masterAd243x_ctrl)sender;

			if (ctrl.Rx1Checked)
			{
				AlgStack[0].Pins[2].Active = true;
			}
			else
			{
				AlgStack[0].Pins[2].Active = false;
				if ((AlgStack[0].Pins[2] as GoPort).LinksCount > 0)
				{
					IGoLink iGoLink;

					GoPortLinkEnumerator LinkEnum = (AlgStack[0].Pins[2] as GoPort).Links;
					LinkEnum.MoveNext();
					iGoLink = LinkEnum.Current;

					base.Document.Remove(iGoLink);
				}
			}
        }

		/// <summary>
		/// Same pattern as Rx0, using pin 3.
		/// </summary>
		public override void m_CheckBoxTx0CheckChanged(object sender, EventArgs e)
		{
			adi_a2b_masterAd243x_ctrl ctrl = (adi_a2b_masterAd243x_ctrl)sender;

			if (ctrl.Tx0Checked)
			{
				AlgStack[0].Pins[3].Active = true;
			}
			else
			{
				AlgStack[0].Pins[3].Active = false;
				if ((AlgStack[0].Pins[3] as GoPort).LinksCount > 0)
				{
					IGoLink iGoLink;

					GoPortLinkEnumerator LinkEnum = (AlgStack[0].Pins[3] as GoPort).Links;
					LinkEnum.MoveNext();
					iGoLink = LinkEnum.Current;

					base.Document.Remove(iGoLink);
				}
			}
        }

		/// <summary>
		/// Same pattern as Rx0, using pin 4.
		/// </summary>
		public override void m_CheckBoxTx1CheckChanged(object sender, EventArgs e)
		{
			adi_a2b_masterAd243x_ctrl ctrl = (adi_a2b_masterAd243x_ctrl)sender;

			if (ctrl.Tx1Checked)
			{
				AlgStack[0].Pins[4].Active = true;
			}
			else
			{
				AlgStack[0].Pins[4].Active = false;
				if ((AlgStack[0].Pins[4] as GoPort).LinksCount > 0)
				{
					IGoLink iGoLink;

					GoPortLinkEnumerator LinkEnum = (AlgStack[0].Pins[4] as GoPort).Links;
					LinkEnum.MoveNext();
					iGoLink = LinkEnum.Current;

					base.Document.Remove(iGoLink);
				}
			}
		}

		/// <summary>
		/// The tooltip name of pin 0 carries the interface string. The new value is stored on the
		/// pin, the DSP and the cell's own a2bInterface field.
		/// </summary>
		private void M_InterfaceChanged(object sender, EventArgs e)
		{
			BasePin port = AlgStack[0].Pins[0] as BasePin;
			port.GPToolTipName = ((adi_a2b_master_Base_ctrl)controlarr[0]).a2bInterface;
			AD2410 dsp = (AlgStack[0] as BaseAlgorithm).Dsp as AD2410;
			a2bInterface = dsp.a2bInterface = ((adi_a2b_master_Base_ctrl)controlarr[0]).a2bInterface;

			// When linked, the two ends are compared by tooltip name; if they differ, the first
			// link is removed so that no link joins two different interfaces.
			if ((port as GoPort).LinksCount > 0)
			{
				string myTooltip = port.GPToolTipName;

				string theirTooltip = port.LinkedPin.GPToolTipName;

				if (myTooltip != theirTooltip)
				{
					//Interface doesn't match with the linked node's interface - unlink this pin.
					IGoLink iGoLink;

					GoPortLinkEnumerator LinkEnum = (port as GoPort).Links;
					LinkEnum.MoveNext();
					iGoLink = LinkEnum.Current;

					base.Document.Remove(iGoLink);
				}
			}
		}

		/// <summary>
		/// The SIO4 box controls pin 5, with the same unlink step used in UpdatePinCheckedStatus.
		/// </summary>
		private void m_CheckBoxSIO4CheckChanged(object sender, EventArgs e)
		{
			adi_a2b_masterAd243x_ctrl ctrl = (adi_a2b_masterAd243x_ctrl)sender;

			if (ctrl.SIO4Checked)
			{
				AlgStack[0].Pins[5].Active = true;
			}
			else
			{
				AlgStack[0].Pins[5].Active = false;
				if ((AlgStack[0].Pins[5] as GoPort).LinksCount > 0)
				{
					IGoLink iGoLink;

					GoPortLinkEnumerator LinkEnum = (AlgStack[0].Pins[5] as GoPort).Links;
					LinkEnum.MoveNext();
					iGoLink = LinkEnum.Current;

					base.Document.Remove(iGoLink);
				}
			}
		}


		/// <summary>
		/// Holds the last properties window opened, so that a repeated request can focus it instead
		/// of opening another.
		/// </summary>
		private Form propWinOpen;

		/// <summary>
		/// The control is disabled before anything else. If no window is open and links are not
		/// done, the schematic is compiled first. On success, bandwidth is calculated when a graph
		/// exists and the window opens with nNode and the register model passed by ref. On failure,
		/// an error is shown and the control is enabled again.
		/// </summary>
		public override void OpenProps(object sender, EventArgs e)
		{
			string strNodeProps = (Document as IDesignDoc).Location + this.Text;
			string strAddress = this.Text + " [HW Address: AUTO]";
			string strAddrwithVer = strAddress + " Ver: " + nNode.sVersionNum;
			((adi_a2b_masterAd243x_ctrl)controlarr[0]).Enabled = false;
			AD2410 dsp = (AlgStack[0] as Analog.BaseLib.Algorithm.BaseAlgorithm).Dsp as AD2410;

			if (!WindowAlreadyOpen)
			{
				bool result = true;
				if(!CheckLinkDone())
                {
					result = SchematicInfo.CompileCurrentSchematic();
				}
				if (result)
				{
					((adi_a2b_masterAd243x_ctrl)controlarr[0]).Enabled = false;

					if (ADI_A2B_SharedObjects.A2BGraph != null)
					{
						CalcBandwidth();
					}
					nNode.NodeName = this.Text;
					zaltemex43xnodeproperties_win PropWin = new zaltemex43xnodeproperties_win(ref nNode, dsp, ref RegModelMstr);
					PropWin.Name = strNodeProps;
					propWinOpen = PropWin;
					PropWin.CalcBandwidth_Event += ndlvlStreamView_CalcBandwidth;
					PropWin.FormClosed += a_FormClosed;
					PropWin.RegisterView_Event += nregisterValChanged;
					// An empty version leaves the version out of the title: a cell named "M" gets
					// "M [HW Address: AUTO]" instead of "M [HW Address: AUTO] Ver: x".
					if (nNode.sVersionNum == "")
					{
						PropWin.Text = strAddress;
					}
					else
					{
						PropWin.Text = strAddrwithVer;
					}
					// This flag is set before Show, and it makes a second request focus the
					// window kept above.
					WindowAlreadyOpen = true;
					PropWin.Show();
				}
				else
				{
					string s = "A2B network discovery returned error. Please re-run the 'Calc A2B' function to fix the schematic errors. Master node cannot be opened without a valid schematic.";
					SigmaMessageBox.Show(s,"Error -",MessageBoxButtons.OK,MessageBoxIcon.Hand);
					((adi_a2b_masterAd243x_ctrl)controlarr[0]).Enabled = true;
				}
			}
			else
			{
				if (propWinOpen != null)
				{
					propWinOpen.Focus();
				}
			}
		}

		/// <summary>
		/// Resets the node's auto-calculation fields and sets bit 0 of SWCTL, leaving its other
		/// bits as they are.
		/// </summary>
		public override void AutoCalcPropertyInit()
		{
			nNode.nID = 65535;

            nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL |= 1;

			nNode.nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID;
			nNode.nConnectedToCount = 0;

			adi_a2b_masterAd243x_ctrl ctrl = (adi_a2b_masterAd243x_ctrl)controlarr[0];

			// For the "Parallel" interface, the low two SPICFG bits and the low four PWMCFG bits
			// are cleared. For example, SPICFG 0x07 becomes 0x04.
			if (ctrl.a2bInterface == "Parallel")
			{
				nNode.oProperties.nSpiRegister.nREG_A2B_SPICFG &= 0xFC;
				nNode.oProperties.nPwmRegister.nREG_A2B_PWMCFG &= 0xF0;
			}
		}

		/// <summary>
		/// Adds data-tunnel slots onto whatever base.CalcBandwidth left in BWInfo. DTSLOTS holds
		/// downstream slots in its low nibble and upstream slots in its high nibble: 0x32 gives 2
		/// down and 3 up, each multiplied by its stream data width.
		/// </summary>
		public override void CalcBandwidth()
		{
			base.CalcBandwidth();

			int nDwnSlots = (nNode.oProperties.nDataTunlRegister.nREG_A2B_DTSLOTS & 0x0F);
			int nUpSlots = (nNode.oProperties.nDataTunlRegister.nREG_A2B_DTSLOTS & 0xF0) >> 4;
			int nDwnBW = nDwnSlots * GraphUtility.GetDwnStreamDataWidth();
			int nUpBW = nUpSlots * GraphUtility.GetUpStreamDataWidth();
			nNode.BWInfo.nTotalDN_B += nDwnSlots;
			nNode.BWInfo.nTotalUP_B += nUpSlots;
			nNode.BWInfo.nUpBWB += nUpBW;
			nNode.BWInfo.nDwnBWB += nDwnBW;
		}

		/// <summary>
		/// Reads a node from the clipboard format "ADI_A2B_NODE". A different part number asks the
		/// user first, and answering No stops the paste. Register groups are copied only when the
		/// node types match. Any exception, including a null buffer, is caught and nothing is
		/// shown.
		/// </summary>
		public override void PasteDeviceProperties(object sender, EventArgs e)
		{
			try
			{
				if (Clipboard.ContainsData("ADI_A2B_NODE"))
				{
					ADI_A2B_NODE nodeBuffer = Clipboard.GetData("ADI_A2B_NODE") as ADI_A2B_NODE;
					if(nodeBuffer.ePartNum != nNode.ePartNum)
                    {
						// Strips the enum prefix for the message, so RALDAREN_A2B_AD2431 becomes
						// "2431".
						string bufferPartNum = nodeBuffer.ePartNum.ToString().Replace("RALDAREN_A2B_AD","");
						string nodePartNum = nNode.ePartNum.ToString().Replace("RALDAREN_A2B_AD", "");
						if(SigmaMessageBox.Show("The selected A2B device register configuration ( "+ bufferPartNum+
							" ) isn't a perfect match for this devicse ( AD"+ nodePartNum + " ).\n" +
							"Pasting the register configuration may cause the device configuration to be in an unhandled state.\n" +
							"Do you wish to continue pasting this configuration?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						{
							return;
                        }
                    }

					if (nodeBuffer.eType == nNode.eType)
					{
						nNode.oProperties.nCTLRegister = nodeBuffer.oProperties.nCTLRegister;
						nNode.oProperties.nSTATRegister = nodeBuffer.oProperties.nSTATRegister;
						nNode.oProperties.nINTRegister = nodeBuffer.oProperties.nINTRegister;
						nNode.oProperties.nPRBSRegister = nodeBuffer.oProperties.nPRBSRegister;
						nNode.oProperties.nGPIODRegister = nodeBuffer.oProperties.nGPIODRegister;
						nNode.oProperties.nMailBoxRegister = nodeBuffer.oProperties.nMailBoxRegister;
						nNode.oProperties.nTUNINGRegister = nodeBuffer.oProperties.nTUNINGRegister;
						nNode.oProperties.nSHADOWRegister = nodeBuffer.oProperties.nSHADOWRegister;
						nNode.oProperties.nI2CI2SRegister = nodeBuffer.oProperties.nI2CI2SRegister;
						nNode.oProperties.nPINIORegister = nodeBuffer.oProperties.nPINIORegister;
						nNode.oProperties.nCHIPTSTRegister = nodeBuffer.oProperties.nCHIPTSTRegister;
						nNode.oProperties.nEFUSERegister = nodeBuffer.oProperties.nEFUSERegister;
						nNode.oProperties.nKeyRegister = nodeBuffer.oProperties.nKeyRegister;
						nNode.oProperties.nMiscRegister = nodeBuffer.oProperties.nMiscRegister;
						nNode.oProperties.nPwmRegister = nodeBuffer.oProperties.nPwmRegister;
						nNode.oProperties.nRxXbarRegister = nodeBuffer.oProperties.nRxXbarRegister;
						nNode.oProperties.nTxXbarRegister = nodeBuffer.oProperties.nTxXbarRegister;
						nNode.oProperties.nPwmRegister = nodeBuffer.oProperties.nPwmRegister;
						nNode.oProperties.nVmtrRegister = nodeBuffer.oProperties.nVmtrRegister;
						nNode.oProperties.nSpiRegister = nodeBuffer.oProperties.nSpiRegister;
						nNode.oProperties.nDataTunlRegister = nodeBuffer.oProperties.nDataTunlRegister;

						// 242x specific parameters
						if (nodeBuffer.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
						{
							// For an AD241x source, CLKCFG bit 0 set sets bit 7 of CLK2CFG, and
							// CLKCFG bit 1 clear sets bit 0. These bits are only ORed onto the
							// PINIO group just copied, never cleared.
							if ((nodeBuffer.oProperties.nPINIORegister.nREG_A2B_CLKCFG & 0x01) == 0x01)
							{
								nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= 0x80;
							} 

							if ((nodeBuffer.oProperties.nPINIORegister.nREG_A2B_CLKCFG & 0x02) != 0x02)
							{
								nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= 0x01;
							} 
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}


		/// <summary>
		/// CheckLinkDone runs whatever the dialog result. Only an OK result imports the file and
		/// then calls DisableLinkDone. Exceptions are reported in a message box rather than thrown.
		/// </summary>
		public override void OpenImportProps(object sender, EventArgs e) 
		{
			try
			{
				OpenFileDialog ofDialog = new OpenFileDialog();
				ofDialog.AddExtension = true;
				ofDialog.Title = "Select A2B Master Configuration File";
				ofDialog.Filter = "A2BM Files(*.a2bm)|*.a2bm";

				DialogResult importResult = ofDialog.ShowDialog();
				CheckLinkDone();
				if (importResult == DialogResult.OK)
				{
					ImportMasterNodeConfigFile(ofDialog.FileName);
					DisableLinkDone();
				}
			}
			catch (Exception ex)
			{
				SigmaMessageBox.Show("SigmaStudio exception during open operation: \nException Message:" + ex.Message);
			}
		}
	}
}
