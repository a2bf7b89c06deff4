/*
 * Lets the node properties form program a node's registers from a block register file, edit that
 * file, check the file list when the box loses focus, and open a crossbar view. The file box holds
 * up to three entries split on ';' or ','. The caret position picks one entry, which is loaded as
 * XML or CSV through ROMGenerate. Each loaded ROMInfo then goes to DownloadSequencerCommand, which
 * writes the node ID through the master and sends every command, copying successful CLB_WT
 * readbacks into the node's register model. The crossbar view reads REG_A2B_CONTROL_SRC_0..7 from
 * the node when it opens and writes its values back to them when it closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win;
using Analog.BaseLib;
using Analog.BaseLib.IC;
using Analog.Logging;
using A2B.utility;
using A2B.NodeProperties;

using A2B.prop_win;

namespace A2B
{
	public partial class zaltemex43xnodeproperties_win : System.Windows.Forms.Form
	{
        /// <summary>
        /// Nothing happens while the box still shows the default placeholder text. Otherwise the
        /// file under the caret is chosen; with more than three entries no branch matches,
        /// file_name stays empty, and the later existence check reports the file as missing.
        /// </summary>
        private void btnBlockRegProgram_Click(object sender, EventArgs e)
		{
			if(this.rchtextBxA2BRegFile.Text == sDefaultA2BRegFileText)
				return;

			string[] a2bregfiles = this.rchtextBxA2BRegFile.Text.Split(new char[] { ';', ',' },
				StringSplitOptions.RemoveEmptyEntries);

			string file_name = "";

			if (a2bregfiles.Length == 0)
			{
				// Split with RemoveEmptyEntries yields zero entries only when the text is empty or
				// holds nothing but separators.
				SigmaMessageBox.Show("The Block Register Programming is not applicable for BF527/SHARC Platforms!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			else if (a2bregfiles.Length == 1)
				file_name = a2bregfiles[0];
			else if (a2bregfiles.Length == 2)
			{
				int nSelectionStart = this.rchtextBxA2BRegFile.SelectionStart;

				// count1 is the index of the first separator in the raw text. For "a.xml;b.csv" it
				// is 5, so a caret at 3 picks a.xml and a caret at 7 picks b.csv.
				int count1 = this.rchtextBxA2BRegFile.Text.IndexOfAny(new char[] { ';', ',' });

				if (nSelectionStart < count1)
				{
					// TrimEnd here and TrimStart below strip the spaces around an entry, so "
					// b.csv " becomes "b.csv".
					file_name = a2bregfiles[0].TrimEnd(' ');
				}
				else
				{
					file_name = a2bregfiles[1].TrimEnd(' ');
				}
			}
			else if (a2bregfiles.Length == 3)
			{
				int nSelectionStart = this.rchtextBxA2BRegFile.SelectionStart;

				int count1 = this.rchtextBxA2BRegFile.Text.IndexOfAny(new char[] { ';', ',' });

				// The search for the second separator starts one past the first. For "a;b;c",
				// count1 is 1 and count2 is 3, so a caret at 2 picks "b".
				int count2 = this.rchtextBxA2BRegFile.Text.IndexOfAny(new char[] { ';', ',' }, count1 + 1);

				if (nSelectionStart < count1)
				{
					file_name = a2bregfiles[0].TrimEnd(' ');
				}
				else if (nSelectionStart < count2)
				{
					file_name = a2bregfiles[1].TrimEnd(' ');
				}
				else
				{
					file_name = a2bregfiles[2].TrimEnd(' ');
				}
			}

			file_name = file_name.TrimStart(' ');

			// A target platform must be chosen before any file is read or the adapter is checked.
			if (nProcessorID == A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
			{
				SigmaMessageBox.Show("Please select the target platform from the NODE Properties window", "Program ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Programming runs only for processors other than BF527 and SHARC; for those two the
			// handler returns without doing anything.
			if ((nProcessorID != A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527)
				&& (nProcessorID != A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC))
			{
				// The adapter status is stored in the form's usbStatus field as "OK" or an empty
				// string, and the rest of the method branches on that string.
				if (this.Ad2410IC.GetPCComStatus() == true)
				{
					usbStatus = "OK";
				}
				else
				{
					usbStatus = "";
				}
				if (usbStatus == "OK")
				{
					
					uint prm_Address = 0xff;
					bool bRtnValue = true;
					// bClear is passed by reference only to the XML reader, which may set it
					// false. A CSV load leaves it true, so the USBi prompt below can only follow
					// an XML load.
					bool bClear = true;


					Communications.ROMGenerate romgenerate = new Communications.ROMGenerate();

					if (!File.Exists(file_name))
					{
						SigmaMessageBox.Show("Specified A2B Register file is missing!", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						bRtnValue = false;
						return;
					}

					FileInfo fInfo = new FileInfo(file_name);

					// The extension is uppercased before the comparison, so ".xml" and ".Xml" both
					// match.
					string extension = fInfo.Extension.ToUpper();

					if (extension == ".XML")
						bRtnValue = romgenerate.ReadXmlFile(file_name, prm_Address, ref bClear, Ad2410IC.currentInterface, false);
					else if (extension == ".CSV")
						bRtnValue = romgenerate.ReadCsvFile(file_name, prm_Address);
					else
					{
						SigmaMessageBox.Show("Invalid Register file format specified!\n\nSupported formats are XML and CSV.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						bRtnValue = false;
						return;
					}
					
					// The prompt appears only when the adapter reports the USBi workaround and the
					// XML reader has cleared bClear. Answering Yes turns the workaround off and
					// programming continues; answering No stops before anything is sent.
					if (Ad2410IC.CheckForUsbiWorkaround() && !bClear)
					{
						DialogResult dlg_result = DialogResult.Cancel;
						dlg_result = SigmaMessageBox.Show("Programming registers using the register defaults combined with a custom setting specified in\n" +
							file_name + "\n" + "This is a USBi revision A" + System.Environment.NewLine + "\n" + "Do you wish to continue?", "Warning",
							 MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
						if (dlg_result == DialogResult.Yes)
						{
							Ad2410IC.EnableUsbiWorkaround(false);
						}
						else if (dlg_result == DialogResult.No)
						{
							return;
						}
					}
					// The button stays disabled while every loaded block is downloaded, and is
					// enabled and focused again once the loop ends.
					btnBlockRegProgram.Enabled = false;

					// Blocks are sent in the order the reader stored them in Filvals, and each
					// call writes the node ID again before that block's commands.
					foreach (Communications.ROMGenerate.ROMInfo RomInfo in romgenerate.Filvals)
					{
						DownloadSequencerCommand(RomInfo);
					}
					btnBlockRegProgram.Enabled = true;
					btnBlockRegProgram.Focus();
				}
				else
				{
					// The message names the interface stored in nCommInterface.
					SigmaMessageBox.Show(this.Ad2410IC.nCommInterface + " not detected! \n \n Connect an adapter to PC.",
						"CONFIG IC", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Writes the node ID into register 1 through the master, then sends one page of commands
		/// (from Block Reg Program's file or the sequence window's Download) and copies each
		/// successful write back into the node's register model. The rows keep their 7-bit
		/// addresses, so the sequence window can download them again.
		/// </summary>
		public void DownloadSequencerCommand(Communications.ROMGenerate.ROMInfo RomInfo)
		{
			// The master's I2C address is shifted left by one for the device address; for example,
			// 0x34 becomes 0x68.
			Analog.BaseLib.IC.Package package = new Package((object)this, (object)Ad2410IC, null);
			package.deviceAddress = (lclNode.oProperties.nMasterI2CAddress << 1);
			package.RegisterByteLength = 1;
			package.values = new byte[1];
			package.values[0] = (byte)(lclNode.nID & 0xff);
			package.address = 1;
			package.parameterName = "APP_ID";
			package.mode = 0;
			// One byte, the low 8 bits of the node ID, goes to register address 1 under the name
			// APP_ID.
			bool bRtnValue = Ad2410IC.Write(package);

			foreach (Communications.ROMGenerate.ROMInfo.CommandInfo commandinfo in RomInfo.Commands)
			{
				//parameter name has unit index '[' to identify specific setting
				string s_file_name = commandinfo.CellName;
				// The original name is saved so the row can be restored once the call returns.
				string sParamName = commandinfo.ParamName;
				// The name is sent as "ParamName[CellName]"; for example, "GAIN" with cell "U1"
				// becomes "GAIN[U1]".
				commandinfo.ParamName = commandinfo.ParamName + "[" + s_file_name + "]";
				string ReadData = "";

				// Shifted into 8-bit form the same way as the APP_ID write for the call, then
				// the row gets its name and 7-bit address back.
				commandinfo.I2CAddress = (commandinfo.I2CAddress << 1);
				// ReadData receives the readback text that is displayed and, for writes, parsed
				// below.
				bRtnValue = Ad2410IC.ProgramPeripheralXMLCommand(commandinfo, out ReadData);
				// Shifting back returns the 8-bit form to 7 bits, so 0x68 becomes 0x34 again.
				commandinfo.I2CAddress = (commandinfo.I2CAddress >> 1);
				commandinfo.ParamName = sParamName;

				// Codes are compared exactly as written: "01", "C0" and lowercase "7a". Any other
				// code, including "7A", gives an empty name, which is still displayed but never
				// updates the model.
				string sCmd = (commandinfo.Command == "01" ? "CLB_WT" : (commandinfo.Command == "C0" ? "CP_RD" : (commandinfo.Command == "7a" ? "CP_DLY" : "")));
				// The address is shown as uppercase hex with at least two digits, so 5 becomes
				// "0x05".
				string address = string.Format("0x{0:X2}", commandinfo.Address);
				Dispaly_Peripheral_Result(sCmd, address, ReadData, bRtnValue);
				node_displayBanner = false;

				// Only successful CLB_WT rows are mirrored into the register model; reads, delays
				// and failed writes leave it unchanged.
				if(bRtnValue == true && sCmd == "CLB_WT")
				{
					// Convert.ToUInt32 in base 16 accepts the "0x" prefix, so "0x05" gives 5.
					// ReadData must hold hex digits for the next line to parse it.
					uint reg_address = Convert.ToUInt32(address, 16);
					uint reg_value = Convert.ToUInt32(ReadData, 16);
                                
                                // The readback is masked for the node's part number and type
                                // before it is stored in lclNode.
                                uint value2assign = GraphUtility.ApplyMasksToAD242xRegister(reg_address, (int)reg_value, lclNode.ePartNum, lclNode.eType);
                                GraphUtility.AssignValueToRegister(lclNode, reg_address, value2assign,false);
					
				}
			}
		}

		/// <summary>
		/// Picks a file from the caret position the same way as the Program button, but it has no
		/// placeholder check. With zero entries it only offers to open the sequence window.
		/// </summary>
		private void btnBlockRegEdit_Click(object sender, EventArgs e)
		{
			string[] a2bregfiles = this.rchtextBxA2BRegFile.Text.Split(new char[] { ';', ',' },
				StringSplitOptions.RemoveEmptyEntries);

			string file_name = "";

			if (a2bregfiles.Length == 0)
			{
				if (SigmaMessageBox.Show("No A2B Register File Is Present.\nDo you wish to insert the A2B Register File.", "No A2B File",
					MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
					openSequenceWindow(sender, e);
				return;
			}
			else if (a2bregfiles.Length == 1)
				file_name = a2bregfiles[0].TrimEnd(' ');
			else if (a2bregfiles.Length == 2)
			{
				int nSelectionStart = this.rchtextBxA2BRegFile.SelectionStart;

				int count1 = this.rchtextBxA2BRegFile.Text.IndexOfAny(new char[] { ';', ',' });

				if (nSelectionStart < count1)
				{
					file_name = a2bregfiles[0].TrimEnd(' ');
				}
				else
				{
					file_name = a2bregfiles[1].TrimEnd(' ');
				}
			}
			else if (a2bregfiles.Length == 3)
			{
				int nSelectionStart = this.rchtextBxA2BRegFile.SelectionStart;

				int count1 = this.rchtextBxA2BRegFile.Text.IndexOfAny(new char[] { ';', ',' });

				int count2 = this.rchtextBxA2BRegFile.Text.IndexOfAny(new char[] { ';', ',' }, count1 + 1);

				if (nSelectionStart < count1)
				{
					file_name = a2bregfiles[0].TrimEnd(' ');
				}
				else if (nSelectionStart < count2)
				{
					file_name = a2bregfiles[1].TrimEnd(' ');
				}
				else
				{
					file_name = a2bregfiles[2].TrimEnd(' ');
				}
			}

			file_name = file_name.TrimStart(' ');

			// The field is cleared before openSequenceWindow. DoOpen is called on it right after,
			// so that call must leave a window assigned.
			sequence_window = null;
			openSequenceWindow(sender, e);
			sequence_window.DoOpen(file_name);
			// The opened file is recorded as the current XML file name.
			sCurrentOpenXMLFileName = file_name;

		}

		private void lblBlockRegQmark_Click(object sender, EventArgs e)
		{
			SigmaMessageBox.Show("Programming of registers all the register values is difficult, and should not be attempted\n" +
			"without the assistance of the chip vendor.", "Note", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		private void lblBlockRegQmark_MouseLeave(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.Default;
		}

		private void lblBlockRegQmark_MouseEnter(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.Hand;
		}

		#region checkbox ProgrammingUponDiscovery etc
		/// <summary>
		/// Checking the box shows the help label, hooks its click and cursor handlers, sets the
		/// separator tooltip and sets lclNode.bProgDuringDiscovery. Unchecking hides the label,
		/// clears the tooltip and clears the flag.
		/// </summary>
		private void chkbxPrgmDuringDscvry_CheckedChanged(object sender, System.EventArgs e)
		{

			if (chkbxPrgmDuringDscvry.Checked)
			{
				lblBlockRegQmark.Visible = true;
				lblBlockRegQmark.Click += new EventHandler(this.lblBlockRegQmark_Click);
				lblBlockRegQmark.MouseEnter += new EventHandler(lblBlockRegQmark_MouseEnter);
				lblBlockRegQmark.MouseLeave += new EventHandler(this.lblBlockRegQmark_MouseLeave);
				NodeProp_tooltip.SetToolTip(this.rchtextBxA2BRegFile, "Place a ';' to separate between multiple register files.\n\n" +
				"All the specified A2B block register programming files will be programmed in order upon discovery.");
				lclNode.bProgDuringDiscovery = true;
			}

			else
			{
				lblBlockRegQmark.Visible = false;
				lclNode.bProgDuringDiscovery = false;
				NodeProp_tooltip.SetToolTip(this.rchtextBxA2BRegFile, "");
			}
		}

		/// <summary>
		/// Stores the text on leave and removes each entry that has no extension or is neither sequence XML nor CSV. A
		/// missing extension also turns off programming during discovery.
		/// </summary>
		private void rchtextBxA2BRegFile_Leave(object sender, System.EventArgs e)
		{
			if (rchtextBxA2BRegFile.Text != "")
			{
				lclNode.sProgrammingFile = rchtextBxA2BRegFile.Text;

				string[] a2bregfiles = this.rchtextBxA2BRegFile.Text.Split(new char[] { ';', ',' },
				StringSplitOptions.RemoveEmptyEntries);

				foreach (string file in a2bregfiles)
				{
					string extension = "";
					string file_name = file.TrimEnd(' ');
					file_name = file_name.TrimStart(' ');
					try
					{
						// GetExtension throws on invalid path characters. The exception is
						// swallowed, so such an entry keeps an empty extension and is handled as
						// if it had none.
						extension = Path.GetExtension(file_name).ToUpper();
					}
					catch (Exception) { }


					if (extension == "")
					{
						SigmaMessageBox.Show("Invalid Register file extension specified.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						// Replace removes every occurrence of the entry's text but keeps its
						// separator, so "a.xml;b" becomes "a.xml;". The stored file list is
						// updated to match.
						rchtextBxA2BRegFile.Text = rchtextBxA2BRegFile.Text.Replace(file_name, "");
						// The text is recolored after each removal.
						PeriConfigUtility.AssignMultiColorText(rchtextBxA2BRegFile, rchtextBxA2BRegFile.Text);
						lclNode.sProgrammingFile = rchtextBxA2BRegFile.Text;
						if (chkbxPrgmDuringDscvry.Checked)
							chkbxPrgmDuringDscvry.Checked = false;
					}
					else if (PeriConfigUtility.CheckPeripheralSequenceFileType(file_name) != PeriConfigUtility.XML_SEQ_FILE_EXT && PeriConfigUtility.CheckPeripheralSequenceFileType(file_name) != PeriConfigUtility.SSEPORT_SEQ_FILE_EXT)
					{
						SigmaMessageBox.Show("Register file with extension '" + extension + "' can't be supported character", "Invalid extension",
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						rchtextBxA2BRegFile.Text = rchtextBxA2BRegFile.Text.Replace(file_name, "");
						PeriConfigUtility.AssignMultiColorText(rchtextBxA2BRegFile, rchtextBxA2BRegFile.Text);
						lclNode.sProgrammingFile = rchtextBxA2BRegFile.Text;
					}
				}
			}
			else
			{
				// Empty text clears the stored file and turns off programming during discovery.
				if (chkbxPrgmDuringDscvry.Checked)
					chkbxPrgmDuringDscvry.Checked = false;
				lclNode.sProgrammingFile = "";
			}
		}
		#endregion

		#region Register Space Genric Tab Help methods

		/// <summary>
		/// Rebuilds the register combo box in ascending address order and maps each name to its
		/// address. Every address must exist in aA2BAddrRegValMap, and a repeated name makes
		/// Dictionary.Add throw. "USER_DEFINED" is always the last item.
		/// </summary>
		private void UpdateRegViewGenericTab(RALDAREN_A2B_NODE_TYPE nodetype)
		{
			comboBxRegisterName.Items.Clear();
			List<uint> regAddrList = RegsCntrl.GetAllRegistersAddr();
			RegNameAddrMap = new Dictionary<string, uint>();
			regAddrList.Sort();
			for (int i = 0; i < regAddrList.Count; ++i)
			{
				uint regAddr = regAddrList[i];
				string regName = lclNode.aA2BAddrRegValMap[regAddr].sRegName;

				RegNameAddrMap.Add(regName, regAddr);
				comboBxRegisterName.Items.Add(regName);
			}
			comboBxRegisterName.Items.Add("USER_DEFINED");

			// Index 1 is the second item, so at least one register address must exist for this
			// line to succeed.
			comboBxRegisterName.SelectedIndex = 1;
		}

		private void comboBxRegisterName_SelectedValueChanged(object sender, EventArgs e)
		{
			// The address handler is detached while the address is updated, so any change
			// UpdateAddrForRegisterName makes to the address box does not run
			// nupRegAddrGenric_Changed. It is attached again afterwards.
			nupRegAddrGeneric.ValueChanged -= new EventHandler(nupRegAddrGenric_Changed);
			UpdateAddrForRegisterName(((ComboBox)sender).SelectedItem.ToString());
			nupRegAddrGeneric.ValueChanged += new EventHandler(nupRegAddrGenric_Changed);
		}

		private void nupRegAddrGenric_Changed(object sender, EventArgs e)
		{
			// The new address is stored in nGenTabRegAddrVal before the matching register name is
			// looked up.
			nGenTabRegAddrVal = (uint)nupRegAddrGeneric.Value;
			UpdateRegisterNameforAddr(lclNode.eType, nGenTabRegAddrVal);
		}

		/// <summary>
		/// The generic tab returns MaxTabs, one past the last group; with MaxTabs 5 it returns 5.
		/// Any other name returns the first RegDB index whose group name matches, and no match
		/// returns 0, the same as a match at index 0. RegDB needs at least MaxTabs entries.
		/// </summary>
		private uint GetRegViewFuncGrpTabIdx(string GrpName, uint MaxTabs)
		{
			uint InvalidGrpIdx = 0;
			if (GrpName == NodePropHelper.GENERIC_TAB_NAME)
				InvalidGrpIdx = MaxTabs;
			else
			{
				for (uint i = 0; i < MaxTabs; ++i)
				{
					if (GrpName == RegsCntrl.RegModel.RegDB[(int)i].aGrpName)
					{
						InvalidGrpIdx = i;
						break;
					}
					else
						InvalidGrpIdx = 0;
				}
			}
			return InvalidGrpIdx;
		}


		#endregion // Register Space Generic Tab Help methods

		/// <summary>
		/// The image is cleared first. Status "OK" shows one icon for BF527/SHARC and another for
		/// the remaining valid processors. Any other status shows the third icon, whatever the
		/// processor. "OK" with no processor chosen leaves the box empty.
		/// </summary>
		private void UpdateUSBconnectionStatus(string sUsbStatus)
        {
			picBxUsbConnection.Image = null;
			if (nProcessorID != RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
			{
				if ((nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527)
					|| (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC))
				{
					if (sUsbStatus == "OK")
					{
						picBxUsbConnection.Image = A2B.Properties.Resources.usb_35x35_1;
                    }
                }
                else
                {
					if (sUsbStatus == "OK")
                    {
						picBxUsbConnection.Image = A2B.Properties.Resources.usbi_35x35_1;
                    }
                }
            }

            if (sUsbStatus != "OK")
            {
				picBxUsbConnection.Image = A2B.Properties.Resources.usb_35x35_2;
            }
            
        }

		uint ConverttoHex(string s)
		{
			// The first two characters are dropped, so "0x1F" gives 31. A string shorter than two
			// characters throws, and exactly "0x" throws a FormatException.
			return UInt32.Parse(s.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
		}

		private void adi_a2b_RegTextBox_Enter(object sender, System.EventArgs e)
		{
			TextBoxBase tb = (TextBoxBase)sender;
			// Selects the two characters after the prefix, the hex digits of "0xNN".
			tb.Select(2, 2);
		}

		/// <summary>
		/// Returns 0 for text under three characters or text not starting with b, 0x, $ or #. The
		/// prefix tests are case-sensitive, so "0X1F" and "B101" give 0. "0x" gives 1 and "b" gives
		/// 2. For '$' or '#', code 3 means some character lies outside the hex digits and '$', so
		/// "#12" or "$zz" gives 3. Otherwise '$' is not a decimal digit, so "$12" gives 4.
		/// </summary>
		byte Validate(string text)
		{
			byte nFormat = 0;
			if (text.Length >= 3)
			{
				// Check to see if the text begins with 'b'  '0x' or '$'
				if (Regex.IsMatch(text, @"^b")
					|| Regex.IsMatch(text, @"^0x")
					|| Regex.IsMatch(text, @"^\$")
					|| Regex.IsMatch(text, @"^\#"))
				{
					if (Regex.IsMatch(text, @"^0x"))
					{
						nFormat = 1;  // Hex
					}
					else if (Regex.IsMatch(text, @"^b"))
					{
						nFormat = 2;  // Binary
					}
					else if (Regex.IsMatch(text, @"[^0123456789abcdefABCDEF$]"))
					{
						nFormat = 3;
					}
					else if (Regex.IsMatch(text, @"[^0123456789]"))
					{
						nFormat = 4;
					}
				}
				else
				{
					nFormat = 0;
				}
			}
			return nFormat;
		}

		private void adi_a2b_RegTextBox_Leave(object sender, System.EventArgs e)
		{
			byte nFormat = 0;
			// Check to see if the register has been left blank
			if (((TextBoxBase)sender).Text == "-")
			{
				// Both branches call MainTab.Focus(), which moves focus as a side effect. The
				// message and Home key are used only when focus cannot move. Either way the error
				// flag is set and the box is focused again.
				if ((((TextBoxBase)sender).Text == "-") && (!this.MainTab.Focus()))
				{
					SigmaMessageBox.Show("Please enter a valid register value", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					((TextBoxBase)sender).Focus();
					SendKeys.Send("{HOME}");
					bErrorInRegField = true;
				}
				else if (((TextBoxBase)sender).Text == "-" && this.MainTab.Focus())
				{
					((TextBoxBase)sender).Focus();
					bErrorInRegField = true;
				}
			}
			// check for valid value
			else if (((TextBoxBase)sender).Text.Length >= 3)
			{
				// Traced through Validate and the rewrite below: "#1F" becomes "0x1F" and "$12"
				// becomes "-12". Hex and binary text is kept unchanged.
				nFormat = Validate(((TextBoxBase)sender).Text);
				if (nFormat > 0)
				{
					// Code 3 puts "0x" in place of the '#' prefix and keeps every digit after it;
					// code 4 puts "-" in place of the first character.
					if (nFormat == 3)
						((TextBoxBase)sender).Text = "0x" + ((TextBoxBase)sender).Text.Substring(1);
					else if (nFormat == 4)
						((TextBoxBase)sender).Text = "-" + ((TextBoxBase)sender).Text.Substring(1);
					else
						((TextBoxBase)sender).Text = ((TextBoxBase)sender).Text;
					bErrorInRegField = false;
				}
				else
				{
					// Resetting the text to "-" makes the next leave treat the box as blank until
					// a valid value is entered.
					SigmaMessageBox.Show("Please enter a valid register value", "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					((TextBoxBase)sender).Text = "-";
					((TextBoxBase)sender).Focus();
					SendKeys.Send("{HOME}");
					bErrorInRegField = true;
				}
			}
		}

		private void pbTDMChMap_Click(object sender, EventArgs e)
		{
			// Only one crossbar view exists at a time; another click brings it to the front.
			if (crossbarView == null)
			{
				crossbarView = new CrossbarView();
				crossbarView.FormClosed += CrossbarViewClosed;
				crossbarView.SetChNum(8);
				// The view is seeded with the eight current CONTROL_SRC values, matching the eight
				// channels set just above.
				crossbarTxData = GetCrossbarRegVal();
				crossbarView.SetTxData(crossbarTxData);
				// The stream channel data is built only while crossbarData is null, so it persists
				// across later openings.
				if (crossbarData == null)
				{
					crossbarData = new CrossbarTxData();
					PopulateCrossbarData(ref crossbarData);
				}

				crossbarView.Show();
			}
			else
				crossbarView.BringToFront();
		}

		private void CrossbarViewClosed(object obj, FormClosedEventArgs args)
		{
			// The view's data is copied before the field is cleared. Setting the field to null
			// lets the next click create a new view.
			crossbarTxData = new ArrayList(crossbarView.TxData);
			UpdateCrossbarReg(crossbarTxData);
			crossbarView = null;
		}

		private void PopulateCrossbarData(ref CrossbarTxData crossbarData)
		{
			int globalIdx = 0;
			// If either sink stream list is null, nothing is added.
			if (lclNode.DwnSinkStreamList == null || lclNode.UpSinkStreamList == null)
				return;
			// Downstream slots are numbered first, then upstream, with one running index. C#
			// evaluates arguments left to right and globalIdx++ yields the old value, so both
			// index arguments match. Slot counts of 2 then 1 give (0,0,"0"), (1,1,"1"), (2,2,"0").
			foreach (RALDAREN_A2B_STREAM streamInfo in lclNode.DwnSinkStreamList)
			{
				for (int ch = 0; ch < streamInfo.nNumSlots; ch++)
					crossbarData.FrameBufferData.Add(new ChData(streamInfo, globalIdx, globalIdx++, ch.ToString()));
			}

			foreach (RALDAREN_A2B_STREAM streamInfo in lclNode.UpSinkStreamList)
			{
				for (int ch = 0; ch < streamInfo.nNumSlots; ch++)
					crossbarData.FrameBufferData.Add(new ChData(streamInfo, globalIdx, globalIdx++, ch.ToString()));
			}
		}

		private void UpdateCrossbarReg(ArrayList data)
		{
			// Writes item i to REG_A2B_CONTROL_SRC_i, so data must hold int values and no more
			// entries than there are such registers. A name the register table lacks is skipped.
			for (int i = 0; i < data.Count; i++)
				if (RALDAREN_A2B_REG_NAME_ADDRESS.a2b_getRegAddr($"REG_A2B_CONTROL_SRC_{i}") >= 0)
					SetReg((uint)RALDAREN_A2B_REG_NAME_ADDRESS.a2b_getRegAddr($"REG_A2B_CONTROL_SRC_{i}"),
						(int)data[i], true);
		}

		/// <summary>
		/// Gets a list of allocations for the crossbar.
		/// </summary>
		/// <returns>A list of allocations for the crossbar.</returns>
		private ArrayList GetCrossbarRegVal()
		{
			// Reads REG_A2B_CONTROL_SRC_0 to _7 from lclNode and returns each value as an int, in
			// register order.
			ArrayList list = new ArrayList();
			for (var i = 0; i < 8; ++i)
			{
				lclNode.a2b_getRegval((uint)RALDAREN_A2B_REG_NAME_ADDRESS.a2b_getRegAddr($"REG_A2B_CONTROL_SRC_{i}"), out uint regVal);
				list.Add((int)regVal);
			}
			return list;
		}

		#region Node Table helper methods
		private void chkBxLclPwrd_CheckedChanged(object sender, EventArgs e)
		{
			// The checkbox maps to 1 when checked and 0 otherwise.
			lclNode.bLocalPowered = (ushort)(chkBxLclPwrd.Checked ? 1 : 0);
		}

		private void cmbBoxExpHpSwCfg_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Each recognized text sets the switch configuration and the SWCTL5 field together.
			// Unrecognized text gets the same values as "EXPOSED: HIGH IMPEDANCE".
			string selectedSwitchCfg = cmbBoxExpHpSwCfg.SelectedItem.ToString();
			switch (selectedSwitchCfg)
			{
				case "NOT EXPOSED":
					{
						lclNode.nHighPwrSwitchCfg = 0;
						lclNode.oProperties.nCTLRegister.nREG_A2B_SWCTL5 = 0;
						break;
					}
				case "EXPOSED: HIGH IMPEDANCE":
					{
						lclNode.nHighPwrSwitchCfg = 1;
						lclNode.oProperties.nCTLRegister.nREG_A2B_SWCTL5 = 0;
						break;
					}
				case "EXPOSED: C-FOLD FOR GND":
					{
						lclNode.nHighPwrSwitchCfg = 4;
						lclNode.oProperties.nCTLRegister.nREG_A2B_SWCTL5 = 1;
						break;
					}
				default:
					{
						//set to HighImpedance by default
						lclNode.nHighPwrSwitchCfg = 1;
						lclNode.oProperties.nCTLRegister.nREG_A2B_SWCTL5 = 0;
						break;
					}
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit Dispose; the base form is
			// disposed in both cases.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
