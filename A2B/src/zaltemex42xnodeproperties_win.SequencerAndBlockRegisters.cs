/*
 * Manages a node's peripheral programming files and the sequence editor window that edits them.
 * The file list lives in rchtextBxA2BRegFile and is mirrored into lclNode.sProgrammingFile.
 * Browsing, leaving the box and closing the editor each rewrite both copies. The program and edit
 * buttons split that text on ';' or ',' and use the caret to pick one of up to three paths.
 * Programming first writes the node ID through the master's I2C address, then sends each parsed
 * command through Ad2410IC and copies selected results, masked, into the node's register model.
 */
using Analog.BaseLib.IC;
using Analog.Logging;
using A2B.NodeProperties;
using A2B.utility;
using Communications;

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using l2vD8Fitdl8qSVEp19;

namespace A2B
{
	public partial class zaltemex42xnodeproperties_win : Form
	{
		/// <summary>
		/// Toggles the checklist of other nodes. The width is the widest item's measured text plus
		/// 20, rounded, with a floor of 150. For example, items measuring 97.4 and 162.6 give 117
		/// and 183, so the width is 183. The height is 18 per item. The top starts at y 516 and
		/// moves up 16 for each item past the first, so the list grows upward. Both values are
		/// scaled by CurrentAutoScaleDimensions.
		/// </summary>
		private void btnApplyToOtherNodes_Click(object sender, EventArgs e)
		{
			bOtherNodeListVisible = !bOtherNodeListVisible;
			if (bOtherNodeListVisible)
			{
				int count = cklBxApplyToOtherNodes.Items.Count;
				int nListWidth = 150;
				using (System.Drawing.Graphics graphics = cklBxApplyToOtherNodes.CreateGraphics())
				{
					for (int i = 0; i < count; i++)
					{
						int nItemWidth = Convert.ToInt32(graphics.MeasureString(Convert.ToString(cklBxApplyToOtherNodes.Items[i]), cklBxApplyToOtherNodes.Font).Width + 20f);
						nListWidth = Math.Max(nListWidth, nItemWidth);
					}
				}
				// For example, 4 items give a top of 516 - 3 * 16 = 468 and a height of 4 * 18 =
				// 72 before scaling.
				cklBxApplyToOtherNodes.Location = ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(199, 516 - (count - 1) * 16));
				cklBxApplyToOtherNodes.Size = new System.Drawing.Size(ScaleCoordinates.ScaleLocCoordinates(CurrentAutoScaleDimensions, new System.Drawing.Point(nListWidth, count * 18)));
				cklBxApplyToOtherNodes.ItemCheck += cklBxApplyToOtherNodes_ItemCheck;
				cklBxApplyToOtherNodes.MouseLeave += cklBxApplyToOtherNodes_MouseLeave;
				cklBxApplyToOtherNodes.Visible = true;
			}
			else
			{
				cklBxApplyToOtherNodes.Visible = false;
			}
		}

		/// <summary>
		/// Rebuilds this node's own entry text from a looked-up prefix and NodeName. If the
		/// selected item equals that text, the new state is forced to Checked, so this node's entry
		/// cannot be unchecked.
		/// </summary>
		private void cklBxApplyToOtherNodes_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			string sThisNodeEntry = "";
			if (lclNode.eType == NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
			{
				sThisNodeEntry = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(224910);
			}
			else
			{
				// Slave entries include only the low byte of nID, so nID 0x0103 contributes 3.
				sThisNodeEntry = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(224918) + (lclNode.nID & 0xFF) + mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1908);
			}
			sThisNodeEntry += lclNode.NodeName;
			string sSelectedEntry = Convert.ToString(cklBxApplyToOtherNodes.SelectedItem);
			if (sThisNodeEntry == sSelectedEntry)
			{
				e.NewValue = CheckState.Checked;
			}
		}

		/// <summary>
		/// Hides the list and sets the button's tooltip and image from the number of checked items.
		/// With 5 entries in A2BGraph, fewer than 4 checked gives OptionsSome, and 4 or more gives
		/// OptionsAll.
		/// </summary>
		private void cklBxApplyToOtherNodes_MouseLeave(object sender, EventArgs e)
		{
			cklBxApplyToOtherNodes.Visible = false;
			bOtherNodeListVisible = false;
			if (cklBxApplyToOtherNodes.CheckedItems.Count < NodeProperties.ADI_A2B_SharedObjects.A2BGraph.Count - 1)
			{
				NodeProp_tooltip.SetToolTip(btnApplyToOtherNodes, mEqmoE9UxRmX9ogcto.qZdWvqGMnV(230142));
				btnApplyToOtherNodes.BackgroundImage = global::A2B.Properties.Resources.OptionsSome;
			}
			else
			{
				NodeProp_tooltip.SetToolTip(btnApplyToOtherNodes, mEqmoE9UxRmX9ogcto.qZdWvqGMnV(230102));
				btnApplyToOtherNodes.BackgroundImage = global::A2B.Properties.Resources.OptionsAll;
			}
		}

		/// <summary>
		/// An open list is closed through the same path as leaving it with the mouse, so the
		/// button's image and tooltip are refreshed as well.
		/// </summary>
		private void MainTab_GeneralView_Click(object sender, EventArgs e)
		{
			if (bOtherNodeListVisible)
			{
				cklBxApplyToOtherNodes_MouseLeave(sender, e);
			}
		}

		/// <summary>
		/// Gives the editor a chance to save before its host form closes, which happens before
		/// FormClosed reads its file name.
		/// </summary>
		public void Sequenc_Win_frm_FormClosing(object sender, EventArgs e)
		{
			sequence_window.PromptForSave();
		}

		/// <summary>
		/// After the editor closes, its file name is written back to the text box and the node.
		/// With a project open, the path is made relative to the project's folder. If a file was
		/// opened for editing, that entry alone is replaced in the existing text by the editor's
		/// _filename as it stands, not by the relative form. Otherwise the list becomes the single
		/// saved path. The controls that openSequenceWindow disabled are then re-enabled.
		/// </summary>
		private void Sequenc_Win_frm_FormClosed(object sender, FormClosedEventArgs e)
		{
			string sSavedPath = sequence_window._filename;
			if (Ad2410IC.sProjectName != "")
			{
				string directoryName = Path.GetDirectoryName(Ad2410IC.sProjectName);
				sSavedPath = SchematicInfo.GetRelativePath(sequence_window._filename, directoryName);
			}
			string sFileList = sSavedPath;
			if (sCurrentOpenXMLFileName != "")
			{
				sFileList = rchtextBxA2BRegFile.Text.Replace(sCurrentOpenXMLFileName, sequence_window._filename);
			}
			PeriConfigUtility.AssignMultiColorText(rchtextBxA2BRegFile, sFileList);
			lclNode.sProgrammingFile = sFileList;
			PeriConfigUtility.MoveToTextBoxEnd(rchtextBxA2BRegFile);
			btnBrowse.Enabled = true;
			btnBlockRegEdit.Enabled = true;
			rchtextBxA2BRegFile.Enabled = true;
			closeSequencerWin();
			BringToFront();
			btnBlockRegProgram.Focus();
		}

		/// <summary>
		/// Closes only the first open form whose Name equals a looked-up prefix plus this form's
		/// Name.
		/// </summary>
		private void closeSequencerWin()
		{
			string sFormName = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(7358) + Name;
			foreach (Form openForm in System.Windows.Forms.Application.OpenForms)
			{
				if (openForm.Name == sFormName)
				{
					openForm.Close();
					break;
				}
			}
		}

		/// <summary>
		/// Builds a fresh editor on a new RegisterReadWrite set for 1-byte, 8-bit register
		/// addresses. The editor is hosted in a new sizable form as wide as this one and 240 high.
		/// Browse, edit and the file box are disabled until FormClosed re-enables them. A null
		/// sender returns at once. The sender must be a Button, because its Location places the
		/// form 145 pixels below it; any other sender throws there.
		/// </summary>
		public void openSequenceWindow(object sender, EventArgs e)
		{
			if (sender == null)
			{
				return;
			}
			sequence_window = null;
			window_comms = new Communications.RegisterReadWrite();
			window_comms.comm_info._NumRegAddrBytes = 1;
			window_comms.comm_info.RegAddress_Size = 8;
			window_comms.comm_info.IC_Name = "";
			sequence_window = new SequenceWnd(window_comms);
			sequence_window.I2CAddrFieldEdit(false);
			uint nPeriI2CAddress = 104u;
			nPeriI2CAddress = ((lclNode.eType != NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER) ? lclNode.oProperties.nBusI2CAddress : lclNode.oProperties.nBusI2CAddress);
			sequence_window.setPeriperheralI2CAddress(nPeriI2CAddress);
			sequence_window.setDefaultCommandParams(1, 1);
			sequence_window.setPeripheralProgrammngWinRef(2, this);
			Sequenc_Win_frm = new Form();
			Sequenc_Win_frm.Controls.Add(sequence_window);
			sequence_window.Dock = DockStyle.Fill;
			// The title is the file name from the first line of the list, or a looked-up default
			// when the box is empty.
			Sequenc_Win_frm.Text = ((!(rchtextBxA2BRegFile.Text == "")) ? Path.GetFileName(rchtextBxA2BRegFile.Lines[0]) : mEqmoE9UxRmX9ogcto.qZdWvqGMnV(230184));
			Sequenc_Win_frm.FormBorderStyle = FormBorderStyle.Sizable;
			Sequenc_Win_frm.Size = new System.Drawing.Size(Width, 240);
			Sequenc_Win_frm.StartPosition = FormStartPosition.Manual;
			Sequenc_Win_frm.Location = new System.Drawing.Point((sender as Button).Location.X, (sender as Button).Location.Y + 145);
			Sequenc_Win_frm.FormClosing += Sequenc_Win_frm_FormClosing;
			Sequenc_Win_frm.FormClosed += Sequenc_Win_frm_FormClosed;
			sequence_window.hideSequenerColumn(false);
			sequence_window.setPeripheralCommInterface(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(586), true);
			btnBrowse.Enabled = false;
			btnBlockRegEdit.Enabled = false;
			rchtextBxA2BRegFile.Enabled = false;
			Sequenc_Win_frm.Show();
		}

		/// <summary>
		/// Replaces the whole file list with picks from a multi-select dialog. A file that fails
		/// the type check gets an error box and is skipped. Accepted paths are appended in black,
		/// dark green and blue, and are made relative to the project folder when a project is open.
		/// </summary>
		private void btnBrowse_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.AddExtension = true;
			openFileDialog.Title = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(230246);
			openFileDialog.Filter = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(3514);
			openFileDialog.Multiselect = true;
			if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				rchtextBxA2BRegFile.Text = "";
				lclNode.sProgrammingFile = "";
				int nFileCount = 0;
				string[] fileNames = openFileDialog.FileNames;
				foreach (string filePath in fileNames)
				{
					string fileType = PeriConfigUtility.CheckPeripheralSequenceFileType(filePath);
					string fileName = Path.GetFileName(filePath);
					if (fileType != mEqmoE9UxRmX9ogcto.qZdWvqGMnV(230328))
					{
						SigmaMessageBox.Show(fileName + mEqmoE9UxRmX9ogcto.qZdWvqGMnV(230366), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(984), MessageBoxButtons.OK, MessageBoxIcon.Hand);
						continue;
					}
					string projectFolder = filePath;
					string storedPath = filePath;
					if (Ad2410IC.sProjectName != "")
					{
						projectFolder = Path.GetDirectoryName(Ad2410IC.sProjectName);
						storedPath = SchematicInfo.GetRelativePath(filePath, projectFolder);
					}
					if (nFileCount == 0)
					{
						rchtextBxA2BRegFile.SelectionColor = System.Drawing.Color.Black;
					}
					else
					{
						if (nFileCount == 1)
						{
							rchtextBxA2BRegFile.SelectionColor = System.Drawing.Color.DarkGreen;
						}
						else
						{
							if (nFileCount == 2)
							{
								rchtextBxA2BRegFile.SelectionColor = System.Drawing.Color.Blue;
							}
						}
					}
					rchtextBxA2BRegFile.AppendText(storedPath);
					lclNode.sProgrammingFile += storedPath;
					nFileCount++;
					// The separator is added only while picked files remain and fewer than three
					// have been added. The third accepted file ends the loop, so picking four
					// valid files keeps the first three.
					if (nFileCount != fileNames.Length && nFileCount < 3)
					{
						rchtextBxA2BRegFile.AppendText(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(230548));
						lclNode.sProgrammingFile += mEqmoE9UxRmX9ogcto.qZdWvqGMnV(230548);
						continue;
					}
					break;
				}
				PeriConfigUtility.MoveToTextBoxEnd(rchtextBxA2BRegFile);
				// The node's file string is finally taken from the box text, replacing the string
				// built up inside the loop.
				lclNode.sProgrammingFile = rchtextBxA2BRegFile.Text;
				rchtextBxA2BRegFile.Refresh();
			}
		}

		/// <summary>
		/// Replays a ROMInfo's commands on the connected hardware, or shows an error naming
		/// nCommInterface when GetPCComStatus is false. First, the low byte of the node ID is
		/// written to register 1 at the master's I2C address shifted left, so 0x68 becomes 0xD0.
		/// Each command is copied before its name and address are changed, which leaves Rominfo's
		/// own commands as they were. The method returns after the last command whatever the
		/// outcomes.
		/// </summary>
		public void DownloadSequencerCommand(ROMGenerate.ROMInfo Rominfo)
		{
			if (Ad2410IC.GetPCComStatus())
			{
				usbStatus = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(24206);
			}
			else
			{
				usbStatus = "";
			}
			// This branch runs exactly when GetPCComStatus returned true above.
			if (usbStatus == mEqmoE9UxRmX9ogcto.qZdWvqGMnV(24206))
			{
				Package package = new Package(this, Ad2410IC, null);
				bool bSuccess = true;
				package.deviceAddress = lclNode.oProperties.nMasterI2CAddress << 1;
				package.RegisterByteLength = 1;
				package.values = new byte[1];
				package.values[0] = (byte)(lclNode.nID & 0xFF);
				package.address = 1u;
				package.parameterName = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(230554);
				package.mode = 0;
				bSuccess = Ad2410IC.Write(package);
				{
					foreach (ROMGenerate.ROMInfo.CommandInfo command in Rominfo.Commands)
					{
						ROMGenerate.ROMInfo.CommandInfo commandInfo = new ROMGenerate.ROMInfo.CommandInfo(command.Command);
						commandInfo.I2CAddress = command.I2CAddress;
						commandInfo.Address = command.Address;
						commandInfo.AddressWidth = command.AddressWidth;
						commandInfo.ByteLenght = command.ByteLenght;
						commandInfo.CellName = command.CellName;
						commandInfo.DataWidth = command.DataWidth;
						commandInfo.ParamName = command.ParamName;
						commandInfo.Data = command.Data;
						commandInfo.PageBytes = command.PageBytes;
						commandInfo.CommInterface = command.CommInterface;
						string cellName = commandInfo.CellName;
						commandInfo.ParamName = commandInfo.ParamName + mEqmoE9UxRmX9ogcto.qZdWvqGMnV(64238) + cellName + mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
						string data = "";
						// Shifted the same way as deviceAddress, so 0x50 becomes 0xA0.
						commandInfo.I2CAddress = commandInfo.I2CAddress << 1;
						bSuccess = Ad2410IC.ProgramPeripheralXMLCommand(commandInfo, out data);
						// Maps the command to an operation label through three pairs of looked-up
						// strings. Any other command gives an empty label.
						string sOperation = ((commandInfo.Command == mEqmoE9UxRmX9ogcto.qZdWvqGMnV(136)) ? mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276) : ((commandInfo.Command == mEqmoE9UxRmX9ogcto.qZdWvqGMnV(96)) ? mEqmoE9UxRmX9ogcto.qZdWvqGMnV(84) : ((commandInfo.Command == mEqmoE9UxRmX9ogcto.qZdWvqGMnV(122)) ? mEqmoE9UxRmX9ogcto.qZdWvqGMnV(108) : "")));
						// The formatted address is parsed later as base 16, so this format must
						// yield hex digits.
						string regAddr = string.Format(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1262), commandInfo.Address);
						Dispaly_Peripheral_Result(sOperation, regAddr, data, bSuccess);
						node_displayBanner = false;
						// For that one operation, when it succeeds, the returned data is parsed as
						// hex. It is then masked for the node's part number and type and stored
						// into the node's register model. Data that is not hex makes Convert
						// throw.
						if (bSuccess && sOperation == mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276))
						{
							uint addr = Convert.ToUInt32(regAddr, 16);
							uint regVal = Convert.ToUInt32(data, 16);
							uint maskedValue = GraphUtility.ApplyMasksToAD242xRegister(addr, (int)regVal, lclNode.ePartNum, lclNode.eType);
							GraphUtility.AssignValueToRegister(lclNode, addr, maskedValue, false);
						}
					}
					return;
				}
			}
			SigmaMessageBox.Show(Ad2410IC.nCommInterface.ToString() + mEqmoE9UxRmX9ogcto.qZdWvqGMnV(216216), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(984), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		/// <summary>
		/// Programs the peripheral from one file in the list. Nothing happens when the box still
		/// shows the placeholder text, and an empty list gives an error box. An INVALID processor
		/// ID gives a warning. For BF527 and SHARC, nothing is done and no message is shown.
		/// Otherwise the same node-ID write as in DownloadSequencerCommand is sent. The file is
		/// then parsed as XML or CSV, with 255 as the master address argument, and every command in
		/// every parsed ROMInfo is sent.
		/// </summary>
		private void btnBlockRegProgram_Click(object sender, EventArgs e)
		{
			if (rchtextBxA2BRegFile.Text == sDefaultA2BRegFileText)
			{
				return;
			}
			// RemoveEmptyEntries drops blanks, so "a;;b" gives two paths. With four or more
			// entries no branch below picks a path, and sFilePath stays empty.
			string[] asPaths = rchtextBxA2BRegFile.Text.Split(new char[2]
			{
				';',
				','
			}, StringSplitOptions.RemoveEmptyEntries);
			string sFilePath = "";
			if (asPaths.Length != 0)
			{
				if (asPaths.Length == 1)
				{
					sFilePath = asPaths[0];
				}
				else
				{
					if (asPaths.Length == 2)
					{
						// With several paths, the caret position picks which one is programmed:
						// text before the first separator selects the first path, and so on.
						int selectionStart = rchtextBxA2BRegFile.SelectionStart;
						int nFirstSeparator = rchtextBxA2BRegFile.Text.IndexOfAny(new char[] { ';', ',' });
						if (selectionStart < nFirstSeparator)
						{
							sFilePath = asPaths[0].TrimEnd(' ');
						}
						else
						{
							sFilePath = asPaths[1].TrimEnd(' ');
						}
					}
					else
					{
						if (asPaths.Length == 3)
						{
							int selectionStart = rchtextBxA2BRegFile.SelectionStart;
							int nFirstSeparator = rchtextBxA2BRegFile.Text.IndexOfAny(new char[] { ';', ',' });
							// Example: for "a.xml; b.xml; c.csv" the separators are at 5 and 12. A
							// caret at 8 picks b.xml and a caret at 14 picks c.csv. A caret
							// exactly on a separator belongs to the following entry.
							int nSecondSeparator = rchtextBxA2BRegFile.Text.IndexOfAny(new char[] { ';', ',' }, nFirstSeparator + 1);
							if (selectionStart < nFirstSeparator)
							{
								sFilePath = asPaths[0].TrimEnd(' ');
							}
							else
							{
								if (selectionStart < nSecondSeparator)
								{
									sFilePath = asPaths[1].TrimEnd(' ');
								}
								else
								{
									sFilePath = asPaths[2].TrimEnd(' ');
								}
							}
						}
					}
				}
				// Removes the space that follows a separator, so " b.xml" becomes "b.xml".
				sFilePath = sFilePath.TrimStart(' ');
				if (nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
				{
					SigmaMessageBox.Show(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(63904), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(984), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					if (nProcessorID != NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527 && nProcessorID != NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC)
					{
						if (Ad2410IC.GetPCComStatus())
						{
							usbStatus = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(24206);
						}
						else
						{
							usbStatus = "";
						}
						if (usbStatus == mEqmoE9UxRmX9ogcto.qZdWvqGMnV(24206))
						{
							uint nMasterI2CAddress = 255u;
							Package package = new Package(this, Ad2410IC, null);
							bool bSuccess = true;
							bool bAddrIncrAvailable = true;
							package.deviceAddress = lclNode.oProperties.nMasterI2CAddress << 1;
							package.RegisterByteLength = 1;
							package.values = new byte[1];
							package.values[0] = (byte)(lclNode.nID & 0xFF);
							package.address = 1u;
							package.parameterName = mEqmoE9UxRmX9ogcto.qZdWvqGMnV(230554);
							package.mode = 0;
							bSuccess = Ad2410IC.Write(package);
							ROMGenerate rOMGenerate = new ROMGenerate();
							// The node-ID write above has already been sent when this check fails.
							if (!File.Exists(sFilePath))
							{
								SigmaMessageBox.Show(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(230590), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(984), MessageBoxButtons.OK, MessageBoxIcon.Hand);
								bSuccess = false;
								return;
							}
							FileInfo fileInfo = new FileInfo(sFilePath);
							// The extension is upper-cased before the comparison, so its case in
							// the file name does not matter.
							string sExtension = fileInfo.Extension.ToUpper();
							if (sExtension == mEqmoE9UxRmX9ogcto.qZdWvqGMnV(3694))
							{
								// bAddrIncrAvailable starts true and is passed by ref, so the
								// reader can clear it and trigger the prompt below.
								bSuccess = rOMGenerate.ReadXmlFile(sFilePath, nMasterI2CAddress, ref bAddrIncrAvailable, Ad2410IC.currentInterface, false);
							}
							else
							{
								if (sExtension == mEqmoE9UxRmX9ogcto.qZdWvqGMnV(3718))
								{
									bSuccess = rOMGenerate.ReadCsvFile(sFilePath, nMasterI2CAddress);
								}
								else
								{
									SigmaMessageBox.Show(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(230626), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(984), MessageBoxButtons.OK, MessageBoxIcon.Hand);
									bSuccess = false;
									return;
								}
							}
							// When the USB workaround is active and the reader cleared bAddrIncrAvailable, the
							// user chooses: Yes turns the workaround off and continues, No aborts
							// before anything is sent, and closing the box any other way continues
							// with the workaround on.
							if (Ad2410IC.CheckForUsbiWorkaround() && !bAddrIncrAvailable)
							{
								DialogResult dialogResult = DialogResult.Cancel;
								dialogResult = SigmaMessageBox.Show(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(230682) + sFilePath + mEqmoE9UxRmX9ogcto.qZdWvqGMnV(69734), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(14976), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
								if (dialogResult == DialogResult.Yes)
								{
									Ad2410IC.EnableUsbiWorkaround(false);
								}
								else
								{
									if (dialogResult == DialogResult.No)
									{
										return;
									}
								}
							}
							// Disabled while the commands are sent and re-enabled after the last
							// one.
							btnBlockRegProgram.Enabled = false;
							foreach (ROMGenerate.ROMInfo filval in rOMGenerate.Filvals)
							{
								foreach (ROMGenerate.ROMInfo.CommandInfo command in filval.Commands)
								{
									string cellName = command.CellName;
									// Unlike DownloadSequencerCommand, these commands are changed
									// in place. Their ParamName grows and their I2CAddress is
									// shifted on objects owned by this click's local ROMGenerate.
									command.ParamName = command.ParamName + mEqmoE9UxRmX9ogcto.qZdWvqGMnV(64238) + cellName + mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
									string data = "";
									command.I2CAddress = command.I2CAddress << 1;
									bSuccess = Ad2410IC.ProgramPeripheralXMLCommand(command, out data);
									string sOperation = ((command.Command == mEqmoE9UxRmX9ogcto.qZdWvqGMnV(136)) ? mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276) : ((command.Command == mEqmoE9UxRmX9ogcto.qZdWvqGMnV(96)) ? mEqmoE9UxRmX9ogcto.qZdWvqGMnV(84) : ((command.Command == mEqmoE9UxRmX9ogcto.qZdWvqGMnV(122)) ? mEqmoE9UxRmX9ogcto.qZdWvqGMnV(108) : "")));
									string regAddr = string.Format(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1262), command.Address);
									Dispaly_Peripheral_Result(sOperation, regAddr, data, bSuccess);
									node_displayBanner = false;
									// Only a successful command with the one looked-up operation
									// updates the register model.
									if (!bSuccess || !(sOperation == mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276)))
									{
										continue;
									}
									uint addr = Convert.ToUInt32(regAddr, 16);
									uint regVal = Convert.ToUInt32(data, 16);
									uint maskedValue = GraphUtility.ApplyMasksToAD242xRegister(addr, (int)regVal, lclNode.ePartNum, lclNode.eType);
									GraphUtility.AssignValueToRegister(lclNode, addr, maskedValue, false);
								}
							}
							btnBlockRegProgram.Enabled = true;
							btnBlockRegProgram.Focus();
							return;
						}
						SigmaMessageBox.Show(Ad2410IC.nCommInterface.ToString() + mEqmoE9UxRmX9ogcto.qZdWvqGMnV(216216), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(984), MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}
				}
			}
			else
			{
				SigmaMessageBox.Show(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(230804), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(984), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Opens the editor on the chosen path, using the same caret rules as programming, except
		/// that a single path is also trimmed at the end. With no entries, a Yes/No box is shown,
		/// and Yes opens an empty editor.
		/// </summary>
		private void btnBlockRegEdit_Click(object sender, EventArgs e)
		{
			string[] asPaths = rchtextBxA2BRegFile.Text.Split(new char[2]
			{
				';',
				','
			}, StringSplitOptions.RemoveEmptyEntries);
			string sFilePath = "";
			if (asPaths.Length != 0)
			{
				if (asPaths.Length == 1)
				{
					sFilePath = asPaths[0].TrimEnd(' ');
				}
				else
				{
					if (asPaths.Length == 2)
					{
						int selectionStart = rchtextBxA2BRegFile.SelectionStart;
						int nFirstSeparator = rchtextBxA2BRegFile.Text.IndexOfAny(new char[] { ';', ',' });
						if (selectionStart < nFirstSeparator)
						{
							sFilePath = asPaths[0].TrimEnd(' ');
						}
						else
						{
							sFilePath = asPaths[1].TrimEnd(' ');
						}
					}
					else
					{
						if (asPaths.Length == 3)
						{
							int selectionStart = rchtextBxA2BRegFile.SelectionStart;
							int nFirstSeparator = rchtextBxA2BRegFile.Text.IndexOfAny(new char[] { ';', ',' });
							int nSecondSeparator = rchtextBxA2BRegFile.Text.IndexOfAny(new char[] { ';', ',' }, nFirstSeparator + 1);
							if (selectionStart < nFirstSeparator)
							{
								sFilePath = asPaths[0].TrimEnd(' ');
							}
							else
							{
								if (selectionStart < nSecondSeparator)
								{
									sFilePath = asPaths[1].TrimEnd(' ');
								}
								else
								{
									sFilePath = asPaths[2].TrimEnd(' ');
								}
							}
						}
					}
				}
				sFilePath = sFilePath.TrimStart(' ');
				sequence_window = null;
				openSequenceWindow(sender, e);
				sequence_window.DoOpen(sFilePath);
				// The close handler uses this name to find the entry to replace with the editor's
				// saved file name.
				sCurrentOpenXMLFileName = sFilePath;
			}
			else if (SigmaMessageBox.Show(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(230864), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(984), MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == System.Windows.Forms.DialogResult.Yes)
			{
				openSequenceWindow(sender, e);
			}
		}

		/// <summary>
		/// Shows a looked-up help message for the block register option.
		/// </summary>
		private void lblBlockRegQmark_Click(object sender, EventArgs e)
		{
			SigmaMessageBox.Show(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(230942), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(39452), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void lblBlockRegQmark_MouseLeave(object sender, EventArgs e)
		{
			base.Cursor = Cursors.Default;
		}

		/// <summary>
		/// The hand cursor shows while over the question-mark label, and MouseLeave restores the
		/// default.
		/// </summary>
		private void lblBlockRegQmark_MouseEnter(object sender, EventArgs e)
		{
			base.Cursor = Cursors.Hand;
		}

		/// <summary>
		/// Mirrors the checkbox into lclNode.bProgDuringDiscovery. When checked, it also shows the
		/// help label and sets a tooltip on the file box. Unchecking hides the label and clears the
		/// tooltip.
		/// </summary>
		private void chkbxPrgmDuringDscvry_CheckedChanged(object sender, EventArgs e)
		{
			if (chkbxPrgmDuringDscvry.Checked)
			{
				lblBlockRegQmark.Visible = true;
				lblBlockRegQmark.Click += lblBlockRegQmark_Click;
				lblBlockRegQmark.MouseEnter += lblBlockRegQmark_MouseEnter;
				lblBlockRegQmark.MouseLeave += lblBlockRegQmark_MouseLeave;
				NodeProp_tooltip.SetToolTip(rchtextBxA2BRegFile, mEqmoE9UxRmX9ogcto.qZdWvqGMnV(232054));
				lclNode.bProgDuringDiscovery = true;
			}
			else
			{
				lblBlockRegQmark.Visible = false;
				lclNode.bProgDuringDiscovery = false;
				NodeProp_tooltip.SetToolTip(rchtextBxA2BRegFile, "");
			}
		}

		/// <summary>
		/// Validates the list when focus leaves the box. The text is first copied to the node, then
		/// each trimmed entry is checked. An entry with no extension is removed and also turns off
		/// programming during discovery. An entry that fails the type check is removed, but the
		/// checkbox is left as it is. An empty box turns the checkbox off and clears the node's
		/// file.
		/// </summary>
		private void rchtextBxA2BRegFile_Leave(object sender, EventArgs e)
		{
			if (!(rchtextBxA2BRegFile.Text == ""))
			{
				lclNode.sProgrammingFile = rchtextBxA2BRegFile.Text;
				string[] asPaths = rchtextBxA2BRegFile.Text.Split(new char[2]
				{
					';',
					','
				}, StringSplitOptions.RemoveEmptyEntries);
				foreach (string sEntry in asPaths)
				{
					string sExtension = "";
					string sPath = sEntry.TrimEnd(' ');
					sPath = sPath.TrimStart(' ');
					// If GetExtension throws, the empty catch leaves sExtension empty, so the
					// entry is treated like a path without an extension.
					try
					{
						sExtension = Path.GetExtension(sPath).ToUpper();
					}
					catch (Exception)
					{
					}
					if (sExtension == "")
					{
						SigmaMessageBox.Show(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(232260), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(984), MessageBoxButtons.OK, MessageBoxIcon.Hand);
						// Replace removes every occurrence of the path but leaves its separator in
						// the text.
						rchtextBxA2BRegFile.Text = rchtextBxA2BRegFile.Text.Replace(sPath, "");
						PeriConfigUtility.AssignMultiColorText(rchtextBxA2BRegFile, rchtextBxA2BRegFile.Text);
						lclNode.sProgrammingFile = rchtextBxA2BRegFile.Text;
						if (chkbxPrgmDuringDscvry.Checked)
						{
							// Clearing Checked raises CheckedChanged, which also sets
							// lclNode.bProgDuringDiscovery to false.
							chkbxPrgmDuringDscvry.Checked = false;
						}
					}
					else if (PeriConfigUtility.CheckPeripheralSequenceFileType(sPath) != mEqmoE9UxRmX9ogcto.qZdWvqGMnV(230328))
					{
						SigmaMessageBox.Show(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(232328), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(984), MessageBoxButtons.OK, MessageBoxIcon.Hand);
						rchtextBxA2BRegFile.Text = rchtextBxA2BRegFile.Text.Replace(sPath, "");
						PeriConfigUtility.AssignMultiColorText(rchtextBxA2BRegFile, rchtextBxA2BRegFile.Text);
						lclNode.sProgrammingFile = rchtextBxA2BRegFile.Text;
					}
				}
			}
			else
			{
				if (chkbxPrgmDuringDscvry.Checked)
				{
					chkbxPrgmDuringDscvry.Checked = false;
				}
				lclNode.sProgrammingFile = "";
			}
		}

		/// <summary>
		/// Stores the local-power flag in lclNode.bLocalPowered as 1 or 0. When a register view
		/// handler is subscribed, IsRegValueChanged is set and the handler is called with null
		/// sender and args.
		/// </summary>
		private void chkBxLclPwrd_CheckedChanged(object sender, EventArgs e)
		{
			lclNode.bLocalPowered = (ushort)(chkBxLclPwrd.Checked ? 1 : 0);
			if (RegisterView_EventHandler != null)
			{
				GraphUtility.IsRegValueChanged = true;
				RegisterView_EventHandler(null, null);
			}
		}
	}
}
