using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using A2B.NodeProperties;
using Communications;

namespace A2B
{
    /// <summary>
    /// The members the target window's handlers use and its other parts leave out: the settings
    /// changed delegate under the name the handlers raise it, the program results line, the
    /// target message keys, the file buttons and the sequence editor's download.
    /// </summary>
    public partial class adi_a2b_target_properties_win : System.Windows.Forms.Form
    {
        /// <summary>
        /// The handlers raise the settings change as PropertiesChanged: the same delegate that
        /// eTargetProcSystemSettings_Event subscribes to.
        /// </summary>
        private System.EventHandler PropertiesChanged
        {
            get { return hm; }
        }

        /// <summary>
        /// Message keys of the target processor requests the handlers build.
        /// </summary>
        private enum USB_MSG_TYPE : uint
        {
            A2B_SET_TARGET_PROPERTIES = RALDAREN_A2B_PropertyConstants.RALDAREN_A2B_UPDATE_TARGET_PROPERTIES,
            SPI_TARGET_OPERATION = RALDAREN_A2B_PropertyConstants.RALDAREN_A2B_TARGET_PERI_REGISTER_BLOCK_WRITE_REQUEST
        }

        /// <summary>
        /// Second word of a request; it is overwritten with the request length before sending.
        /// </summary>
        private enum PARAMETER_ADDRESS : uint
        {
            A2B_PARAM_TARGET_PROPERTIES
        }

        /// <summary>
        /// A write request carries one register, in the word where a read request has its count.
        /// </summary>
        private const uint WRITE_MODE = 1;

        /// <summary>
        /// Writes one line to the program results: operation, interface, device address, address
        /// width, register address, data width, count, data and Pass or Fail (SetTargetOpStatus 0
        /// is a pass). The banner goes before the first line after a clear.
        /// </summary>
        private void Display_Peripheral_Result(Analog.BaseLib.IC.Package oPackage, uint nDataWidth, uint nDataCount,
                                               string sData, string sInterface)
        {
            if (Target_displayBanner)
            {
                rchBxProgResults.SelectionColor = Color.Blue;
                rchBxProgResults.SelectedText = " Target Peripheral Program Results \n";
                rchBxProgResults.SelectionColor = Color.Blue;
                rchBxProgResults.SelectedText = " Mode       Intf  Dev   AW  Address     DW  Cnt   Data        Result\n";
            }
            Target_displayBanner = false;

            rchBxProgResults.Select(rchBxProgResults.Text.Length, 0);
            bool bPass = (SetTargetOpStatus == 0);
            rchBxProgResults.SelectionColor = bPass ? Color.Black : Color.Red;
            rchBxProgResults.SelectedText = String.Format(" {0,-10} {1,-5} 0x{2:X2}  {3,-3} 0x{4,-9:X} {5,-3} {6,-5} {7,-11} {8}\n",
                SetTargetOpMode, sInterface, oPackage.deviceAddress, oPackage.RegisterByteLength, oPackage.address,
                nDataWidth, nDataCount, sData, bPass ? "Pass" : "Fail");
            rchBxProgResults.ScrollToCaret();
        }

        /// <summary>
        /// Picks a register file for block programming into the file box.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                rchtextBxPeripheralRegFile.Text = openFileDialog1.FileName;
                lclTargetProperties.sProgrammingFile = rchtextBxPeripheralRegFile.Text;
                utility.PeriConfigUtility.MoveToTextBoxEnd(rchtextBxPeripheralRegFile);
            }
        }

        /// <summary>
        /// Opens the sequence editor on the first file of the box, or on a new sequence when the
        /// box is empty; the editor's download programs through DownloadSequencerCommand.
        /// </summary>
        private void btnBlockRegEdit_Click(object sender, EventArgs e)
        {
            if (Sequenc_Win_frm != null)
            {
                Sequenc_Win_frm.Focus();
                return;
            }

            string[] sFiles = rchtextBxPeripheralRegFile.Text.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries);
            string sFileName = (sFiles.Length > 0) ? sFiles[0].Trim() : "";

            window_comms = new RegisterReadWrite();
            window_comms.comm_info._NumRegAddrBytes = 1;
            window_comms.comm_info.RegAddress_Size = 8;
            window_comms.comm_info.IC_Name = this.Text;

            sequence_window = new SequenceWnd(window_comms);
            sequence_window.I2CAddrFieldEdit(true);
            sequence_window.CommInterfaceFieldEdit(true);
            sequence_window.setPeriperheralI2CAddress(nPeripheralI2CAddr);
            sequence_window.setPeripheralProgrammngWinRef(1, this);
            sequence_window.setPeripheralCommInterface(directPrmInterface, true);

            Sequenc_Win_frm = new Form() { Name = "A2B TARGET SEQUENCE FILE" };
            Sequenc_Win_frm.Controls.Add(sequence_window);
            sequence_window.Dock = DockStyle.Fill;
            Sequenc_Win_frm.Text = (sFileName == "") ? "NewProgram.seq" : Path.GetFileName(sFileName);
            Sequenc_Win_frm.Size = new Size(this.Width, 240);
            Sequenc_Win_frm.FormClosed += delegate
            {
                if (sequence_window._filename != null && sequence_window._filename != "")
                {
                    rchtextBxPeripheralRegFile.Text = sequence_window._filename;
                    lclTargetProperties.sProgrammingFile = sequence_window._filename;
                }
                Sequenc_Win_frm = null;
            };
            Sequenc_Win_frm.Show();

            if (sFileName != "" && File.Exists(sFileName))
            {
                sequence_window.DoOpen(sFileName);
            }
        }

        private void adi_a2b_target_properties_win_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Programs the sequence editor's commands through the IC, as block programming does with
        /// a file, and lists each one in the program results and the saved I2C list.
        /// </summary>
        public void DownloadSequencerCommand(ROMGenerate.ROMInfo Rominfo)
        {
            Analog.BaseLib.IC.Package package = new Analog.BaseLib.IC.Package(this, Ad2410IC, null);
            foreach (ROMGenerate.ROMInfo.CommandInfo command in Rominfo.Commands)
            {
                string val = "";
                bool bStatus = Ad2410IC.ProgramPeripheralXMLCommand(command, out val, command.CommInterface);
                SetTargetOpStatus = bStatus ? 0 : 1;
                SetTargetOpMode = command.Command;
                package.deviceAddress = (int)command.I2CAddress;
                package.address = command.Address;
                package.RegisterByteLength = command.AddressWidth;
                Display_Peripheral_Result(package, (uint)command.DataWidth, (uint)(command.ByteLenght - command.AddressWidth), val, command.CommInterface);
                DirectI2CCommandInfo.Commands.Add(command);
            }
        }
    }
}
