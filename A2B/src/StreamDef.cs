/*
 * Defines a stream dialog that adds or edits audio stream rows in a caller's DataGridView. It
 * keeps the shared ADI_A2B_SharedObjects.StreamInfo list in step with that grid. The constructor
 * chosen sets the mode: view-only from a RALDAREN_A2B_STREAM, or "add"/"edit" against the grid,
 * which also pre-fills the fields. The button handler checks for ID and name clashes, then writes
 * both the grid row and the StreamInfo entry. It raises eStreamEdit_Event after each add or
 * update. Grid columns 0 to 5 hold ID, name, sampling rate, width, channel count and channel skip.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Analog.Logging;
using A2B.NodeProperties;

namespace A2B
{
    /// <summary>Summary description for StreamDef.</summary>
    public class StreamDef : System.Windows.Forms.Form
    {
        /// <summary>
        /// ID proposed for the next add. It starts at max existing ID + 1 (or 0 on an empty grid),
        /// advances by one after each add, and is the fallback when the typed ID cannot be parsed.
        /// </summary>
        private int IDStartIndex;
        private System.Windows.Forms.DataGridView tdgrid;
        /// <summary>
        /// Either "add" or "edit"; the other constructors leave it empty, and then the button
        /// handler matches neither branch and does nothing.
        /// </summary>
        private string tOperation;
        /// <summary>
        /// Raised with null sender and args after each successful add and after an update that
        /// finds its StreamInfo entry.
        /// </summary>
        public event EventHandler eStreamEdit_Event;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnStreamAdd;
        private System.Windows.Forms.GroupBox gbStream;
        private System.Windows.Forms.TextBox txtBxStreamID;
        private System.Windows.Forms.Label lblStreamID;
        private System.Windows.Forms.NumericUpDown nupdNumChn;
        private System.Windows.Forms.ComboBox cmbxStreamDataWidth;
        private System.Windows.Forms.ComboBox cmbxStreamFs;
        private System.Windows.Forms.Label lblNumChannels;
        private System.Windows.Forms.Label lblSampleRate;
        private System.Windows.Forms.Label lblDataWidth;
        private System.Windows.Forms.TextBox txtBxStreamName;
        private System.Windows.Forms.Label lblStreamName;
        private System.Windows.Forms.NumericUpDown numUpDownChannelSkip;
        private System.Windows.Forms.Label lblChannelSkip;

        /// <summary>
        /// Leaves tdgrid null and tOperation empty, so clicking the button reaches neither the add
        /// nor the edit branch.
        /// </summary>
        public StreamDef()
        {
            //
            // Required for Windows Form Designer support
            //
            tOperation = "";
            InitializeComponent();
        }

        /// <summary>
        /// View-only mode: the fields show the given stream, and the button and group box are
        /// disabled. This keeps the handler, which needs tdgrid, from running.
        /// </summary>
        public StreamDef(A2B.NodeProperties.RALDAREN_A2B_STREAM stream)
        {
            tOperation = "";
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            txtBxStreamID.Text = stream.StreamID.ToString();
            // A channel count outside the control's 1 to 32 range makes the NumericUpDown throw.
            nupdNumChn.Value = stream.nNumCh;
            cmbxStreamDataWidth.Text = stream.nWidth.ToString();
            cmbxStreamFs.Text = stream.SamplingRate.ToString();
            txtBxStreamName.Text = stream.StreamName;
            btnStreamAdd.Enabled = false;
            gbStream.Enabled = false;
        }

        /// <summary>
        /// tdgrid refers to the caller's grid object, so rows this form adds or changes appear
        /// directly in the caller's view.
        /// </summary>
        public StreamDef(ref DataGridView dgrid, string Operation)
        {
            tOperation	= "";
            //
            // Required for Windows Form Designer support
            //
            tdgrid = dgrid;
            InitializeComponent();
            if (tdgrid.Rows.Count == 0)
            {
                IDStartIndex = 0;
            }
            tOperation = Operation;
            if (tOperation == "add")
            {
                char[] delimiter = new char[] { '_' };
                string[] namePartsColl;
                if (tdgrid.Rows.Count > 0)
                {
                    // The name prefix is the text before the first '_' of the last row's name. For
                    // example, last row "Mic_2" with a highest ID of 5 gives the proposed ID 6 and
                    // name "Mic_6".
                    namePartsColl = tdgrid.Rows[tdgrid.Rows.Count - 1].Cells[1].Value.ToString().Split(delimiter);
                    IDStartIndex = getUniqueID();
                }
                else
                {
                    // With an empty grid the prefix comes from the designer default "Stream",
                    // giving "Stream_0".
                    namePartsColl = txtBxStreamName.Text.Split(delimiter);
                    IDStartIndex = 0;
                }

                txtBxStreamID.Text = IDStartIndex.ToString();
                txtBxStreamName.Text = namePartsColl[0] + "_" + IDStartIndex;
                btnStreamAdd.Text = "add";
                btnStreamAdd.Enabled = true;
                txtBxStreamID.Enabled = true;
            }
            else if (tOperation == "edit")
            {
                // Only the first selected row is loaded. If no row is selected, the fields keep
                // their designer defaults.
                for (int index = 0; index < tdgrid.Rows.Count; index++)
                {
                    if (tdgrid.Rows[index].Selected)
                    {
                        txtBxStreamID.Text = tdgrid.Rows[index].Cells[0].Value.ToString();
                        txtBxStreamName.Text = tdgrid.Rows[index].Cells[1].Value.ToString();
                        cmbxStreamFs.Text = tdgrid.Rows[index].Cells[2].Value.ToString();
                        cmbxStreamDataWidth.Text = tdgrid.Rows[index].Cells[3].Value.ToString();
                        // Channel count is set before channel skip on purpose: its ValueChanged
                        // handler raises the skip maximum (designer value 1), and a skip above the
                        // current maximum would throw.
                        nupdNumChn.Value = Convert.ToDecimal(tdgrid.Rows[index].Cells[4].Value);
                        numUpDownChannelSkip.Value = Convert.ToDecimal(tdgrid.Rows[index].Cells[5].Value);
                        btnStreamAdd.Text = "Update";
                        btnStreamAdd.Enabled = true;
                        // The ID is locked in edit mode because the update finds the StreamInfo
                        // entry by this ID.
                        txtBxStreamID.Enabled = false;
                        break;
                    }
                }
            }
        }

        private void txtBxStreamID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace reach the ID box; every other key
            // press is swallowed.
            if ( !char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                )
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Appends "_" + id while the name is still found in the grid. Because count starts at 4,
        /// the break fires on the second pass, so at most two suffixes are added, e.g. "S" becomes
        /// "S_7_7".
        /// </summary>
        private string getUniqueName(string name, int id)
        {
            bool nameTaken = true;
            int count = 4;
            while (nameTaken)
            {
                nameTaken = checkforexistingstreamname(name);
                if (nameTaken)
                {
                    name = name + "_" + id;
                }
                if (count++ > 4)// threshold value
                {
                    break;
                }
            }
            return name;
        }

        /// <summary>
        /// Returns the highest ID in column 0 plus one. For IDs 0, 3 and 1 it returns 4; an empty
        /// grid, or one whose IDs are all zero or negative, gives 1.
        /// </summary>
        private int getUniqueID()
        {
            int id = 0;
            for (int i = 0; i < tdgrid.Rows.Count; i++)
            {
                int id2Compare = Convert.ToInt32(tdgrid.Rows[i].Cells[0].Value);
                if (id2Compare > id)
                {
                    id = id2Compare;
                }
            }
            return id + 1;
        }

        /// <summary>
        /// Compares column 1 against the name exactly, so the match is case-sensitive.
        /// </summary>
        private bool checkforexistingstreamname(string streamname)
        {
            bool exists = false;
            for (int i = 0; i < tdgrid.Rows.Count; i++)
            {
                if (tdgrid.Rows[i].Cells[1].Value.ToString() == streamname)
                {
                    exists = true;
                    break;
                }
            }
            return exists;
        }

        private void btnStreamAdd_Click(object sender, EventArgs e)
        {
            bool clashFound = false;
            int id;
            string strID, name;
            char[] delimiter = new char[] { '_' };
            name = txtBxStreamName.Text;
            strID = txtBxStreamID.Text;
            if (strID == "")
            {
                SigmaMessageBox.Show("Stream ID cannot be Null", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (tOperation == "add")
            {
                // Checks each row against the ID and the name as they stand at that point, so a
                // replacement made on one row is what later rows are compared with.
                for (int i = 0; i < tdgrid.Rows.Count; i++)
                {
                    // A clashing ID is replaced by the next unused ID. A clashing name is rebuilt
                    // from its prefix and the current ID, so the row adds instead of being
                    // rejected.
                    if (tdgrid.Rows[i].Cells[0].Value.ToString() == strID)
                    {
                        clashFound = true;
                        strID = getUniqueID().ToString();
                    }
                    if (tdgrid.Rows[i].Cells[1].Value.ToString() == name)
                    {
                        clashFound = true;
                        string[] namePartCollection = name.Split(delimiter);
                        // For example, name "Stream_3" clashing while strID is "4" becomes
                        // "Stream_4". Only the part before the first '_' survives.
                        name = namePartCollection[0] + "_" + strID;
                    }
                }

                RALDAREN_A2B_STREAM streamobj = new RALDAREN_A2B_STREAM();
                try
                {
                    // int.Parse can still fail on a digit string too large for an int. The catch
                    // then uses IDStartIndex instead.
                    streamobj.StreamID = int.Parse(strID);
                }
                catch
                {
                    strID = IDStartIndex.ToString();
                    streamobj.StreamID = int.Parse(strID);
                }
                // The new row is always appended, so the values are written to the last row index.
                tdgrid.Rows.Add();
                tdgrid.Rows[tdgrid.Rows.Count - 1].Cells[0].Value = strID;
                tdgrid.Rows[tdgrid.Rows.Count - 1].Cells[1].Value = name;
                tdgrid.Rows[tdgrid.Rows.Count - 1].Cells[2].Value = cmbxStreamFs.Text;
                tdgrid.Rows[tdgrid.Rows.Count - 1].Cells[3].Value = cmbxStreamDataWidth.Text;
                tdgrid.Rows[tdgrid.Rows.Count - 1].Cells[4].Value = nupdNumChn.Value.ToString();
                tdgrid.Rows[tdgrid.Rows.Count - 1].Cells[5].Value = numUpDownChannelSkip.Value.ToString();
                tdgrid.ClearSelection();
                // Add it to collection
                streamobj.StreamName = name;
                streamobj.nNumCh = (int)nupdNumChn.Value;
                streamobj.nChnSkip = (int)numUpDownChannelSkip.Value;
                try
                {
                    // An empty combo box, where nothing was picked in the DropDownList, makes
                    // int.Parse throw. Both fields then fall back to 48 and 24, even if only one
                    // was blank.
                    streamobj.SamplingRate = int.Parse(cmbxStreamFs.Text);
                    streamobj.nWidth = int.Parse(cmbxStreamDataWidth.Text);
                }
                catch
                {
                    streamobj.SamplingRate = 48;
                    streamobj.nWidth = 24;

                }

                ADI_A2B_SharedObjects.StreamInfo.Add(streamobj);

                // Prepares the dialog for another add without closing: the next ID is IDStartIndex
                // + 1, not the ID just stored, and the name is rebuilt from the same prefix.
                IDStartIndex++;
                txtBxStreamID.Text = IDStartIndex.ToString();
                string[] nameParts = name.Split(delimiter);
                txtBxStreamName.Text = nameParts[0] + "_" + IDStartIndex.ToString();
                txtBxStreamName.Focus();
                if (eStreamEdit_Event != null)
                {
                    eStreamEdit_Event(null, null);
                }
            }
            else if (tOperation == "edit")
            {
                for (int i = 0; i < tdgrid.Rows.Count; i++)
                {
                    // Only unselected rows are checked, so the row being edited may keep its own
                    // name.
                    if (!tdgrid.Rows[i].Selected)
                    {
                        if (tdgrid.Rows[i].Cells[1].Value.ToString() == txtBxStreamName.Text)
                        {
                            clashFound = true;
                            SigmaMessageBox.Show("Another stream having this name already exist", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    }
                }
                if (!clashFound)
                {
                    strID = txtBxStreamID.Text;
                    id = int.Parse(strID);
                    // The StreamInfo entry is found by ID, but the same index i is used for the
                    // grid row. StreamInfo and the grid rows must therefore stay in the same
                    // order.
                    for (int i = 0; i < ADI_A2B_SharedObjects.StreamInfo.Count; i++)
                    {
                        if (A2B.NodeProperties.ADI_A2B_SharedObjects.StreamInfo[i].StreamID == id)
                        {
                            A2B.NodeProperties.ADI_A2B_SharedObjects.StreamInfo[i].StreamName = txtBxStreamName.Text;
                            A2B.NodeProperties.ADI_A2B_SharedObjects.StreamInfo[i].nNumCh = (int)nupdNumChn.Value;
                            A2B.NodeProperties.ADI_A2B_SharedObjects.StreamInfo[i].nChnSkip = (int)numUpDownChannelSkip.Value;
                            
                            tdgrid.Rows[i].Cells[1].Value = A2B.NodeProperties.ADI_A2B_SharedObjects.StreamInfo[i].StreamName;
                            tdgrid.Rows[i].Cells[4].Value = A2B.NodeProperties.ADI_A2B_SharedObjects.StreamInfo[i].nNumCh;
                            tdgrid.Rows[i].Cells[5].Value = A2B.NodeProperties.ADI_A2B_SharedObjects.StreamInfo[i].nChnSkip;
                            try
                            {
                                A2B.NodeProperties.ADI_A2B_SharedObjects.StreamInfo[i].SamplingRate = int.Parse(cmbxStreamFs.Text);
                                A2B.NodeProperties.ADI_A2B_SharedObjects.StreamInfo[i].nWidth = int.Parse(cmbxStreamDataWidth.Text);
                            }
                            catch
                            {
                                // A parse failure of either combo box resets both values, and the
                                // grid then shows these defaults.
                                A2B.NodeProperties.ADI_A2B_SharedObjects.StreamInfo[i].SamplingRate = 48;
                                A2B.NodeProperties.ADI_A2B_SharedObjects.StreamInfo[i].nWidth = 24;
                            }

                            tdgrid.Rows[i].Cells[2].Value = A2B.NodeProperties.ADI_A2B_SharedObjects.StreamInfo[i].SamplingRate;
                            tdgrid.Rows[i].Cells[3].Value = A2B.NodeProperties.ADI_A2B_SharedObjects.StreamInfo[i].nWidth;
                            if (eStreamEdit_Event != null)
                            {
                                eStreamEdit_Event(null, null);
                            }
                            break;
                        }
                    }
                    // The dialog closes only when no name clash was found. After a clash it stays
                    // open so the name can be changed.
                    this.Close();
                    tdgrid.ClearSelection();
                }
            }
        }
        private void nupdNumChn_ValueChanged(object sender, EventArgs e)
        {
            // Channel skip can never exceed the channel count. Lowering the count below the
            // current skip makes the NumericUpDown pull the skip down to the new maximum.
            numUpDownChannelSkip.Maximum = nupdNumChn.Value;
        }

        /// <summary>
        /// Disposes the designer container, if one was created, only on an explicit dispose, then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnStreamAdd = new System.Windows.Forms.Button();
            this.gbStream = new System.Windows.Forms.GroupBox();
            this.numUpDownChannelSkip = new System.Windows.Forms.NumericUpDown();
            this.lblChannelSkip = new System.Windows.Forms.Label();
            this.txtBxStreamID = new System.Windows.Forms.TextBox();
            this.lblStreamID = new System.Windows.Forms.Label();
            this.nupdNumChn = new System.Windows.Forms.NumericUpDown();
            this.cmbxStreamDataWidth = new System.Windows.Forms.ComboBox();
            this.cmbxStreamFs = new System.Windows.Forms.ComboBox();
            this.lblNumChannels = new System.Windows.Forms.Label();
            this.lblSampleRate = new System.Windows.Forms.Label();
            this.lblDataWidth = new System.Windows.Forms.Label();
            this.txtBxStreamName = new System.Windows.Forms.TextBox();
            this.lblStreamName = new System.Windows.Forms.Label();
            this.gbStream.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownChannelSkip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdNumChn)).BeginInit();
            this.SuspendLayout();
            // 
            // btnStreamAdd
            // 
            this.btnStreamAdd.Location = new System.Drawing.Point(693, 500);
            this.btnStreamAdd.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.btnStreamAdd.Name = "btnStreamAdd";
            this.btnStreamAdd.Size = new System.Drawing.Size(165, 55);
            this.btnStreamAdd.TabIndex = 16;
            this.btnStreamAdd.Text = "Update";
            this.btnStreamAdd.UseVisualStyleBackColor = true;
            this.btnStreamAdd.Click += new System.EventHandler(this.btnStreamAdd_Click);
            // 
            // gbStream
            // 
            this.gbStream.Controls.Add(this.numUpDownChannelSkip);
            this.gbStream.Controls.Add(this.lblChannelSkip);
            this.gbStream.Controls.Add(this.txtBxStreamID);
            this.gbStream.Controls.Add(this.lblStreamID);
            this.gbStream.Controls.Add(this.nupdNumChn);
            this.gbStream.Controls.Add(this.cmbxStreamDataWidth);
            this.gbStream.Controls.Add(this.cmbxStreamFs);
            this.gbStream.Controls.Add(this.lblNumChannels);
            this.gbStream.Controls.Add(this.lblSampleRate);
            this.gbStream.Controls.Add(this.lblDataWidth);
            this.gbStream.Controls.Add(this.txtBxStreamName);
            this.gbStream.Controls.Add(this.lblStreamName);
            this.gbStream.Location = new System.Drawing.Point(32, 29);
            this.gbStream.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.gbStream.Name = "gbStream";
            this.gbStream.Padding = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.gbStream.Size = new System.Drawing.Size(827, 506);
            this.gbStream.TabIndex = 15;
            this.gbStream.TabStop = false;
            this.gbStream.Text = "Stream";
            // 
            // numUpDownChannelSkip
            // 
            this.numUpDownChannelSkip.Location = new System.Drawing.Point(347, 440);
            this.numUpDownChannelSkip.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.numUpDownChannelSkip.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDownChannelSkip.Name = "numUpDownChannelSkip";
            this.numUpDownChannelSkip.Size = new System.Drawing.Size(107, 38);
            this.numUpDownChannelSkip.TabIndex = 16;
            // 
            // lblChannelSkip
            // 
            this.lblChannelSkip.AutoSize = true;
            this.lblChannelSkip.Location = new System.Drawing.Point(51, 440);
            this.lblChannelSkip.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblChannelSkip.Name = "lblChannelSkip";
            this.lblChannelSkip.Size = new System.Drawing.Size(230, 32);
            this.lblChannelSkip.TabIndex = 15;
            this.lblChannelSkip.Text = "Number of Channel Skip:";
            // 
            // txtBxStreamID
            // 
            this.txtBxStreamID.Location = new System.Drawing.Point(347, 57);
            this.txtBxStreamID.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.txtBxStreamID.Name = "txtBxStreamID";
            this.txtBxStreamID.Size = new System.Drawing.Size(164, 38);
            this.txtBxStreamID.TabIndex = 14;
            this.txtBxStreamID.Text = "0";
            this.txtBxStreamID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBxStreamID_KeyPress);
            // 
            // lblStreamID
            // 
            this.lblStreamID.AutoSize = true;
            this.lblStreamID.Location = new System.Drawing.Point(51, 64);
            this.lblStreamID.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblStreamID.Name = "lblStreamID";
            this.lblStreamID.Size = new System.Drawing.Size(42, 32);
            this.lblStreamID.TabIndex = 13;
            this.lblStreamID.Text = "Stream ID:";
            // 
            // nupdNumChn
            // 
            this.nupdNumChn.Location = new System.Drawing.Point(347, 387);
            this.nupdNumChn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.nupdNumChn.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.nupdNumChn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupdNumChn.Name = "nupdNumChn";
            this.nupdNumChn.Size = new System.Drawing.Size(107, 38);
            this.nupdNumChn.TabIndex = 12;
            this.nupdNumChn.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nupdNumChn.ValueChanged += new System.EventHandler(this.nupdNumChn_ValueChanged);
            // 
            // cmbxStreamDataWidth
            // 
            this.cmbxStreamDataWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxStreamDataWidth.FormattingEnabled = true;
            this.cmbxStreamDataWidth.Items.AddRange(new object[] {
            "16",
            "24",
            "32",
            "48"});
            this.cmbxStreamDataWidth.Location = new System.Drawing.Point(347, 310);
            this.cmbxStreamDataWidth.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.cmbxStreamDataWidth.Name = "cmbxStreamDataWidth";
            this.cmbxStreamDataWidth.Size = new System.Drawing.Size(164, 39);
            this.cmbxStreamDataWidth.TabIndex = 11;
            // 
            // cmbxStreamFs
            // 
            this.cmbxStreamFs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxStreamFs.FormattingEnabled = true;
            this.cmbxStreamFs.Items.AddRange(new object[] {
            "48",
            "96",
            "192"});
            this.cmbxStreamFs.Location = new System.Drawing.Point(347, 217);
            this.cmbxStreamFs.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.cmbxStreamFs.Name = "cmbxStreamFs";
            this.cmbxStreamFs.Size = new System.Drawing.Size(164, 39);
            this.cmbxStreamFs.TabIndex = 10;
            // 
            // lblNumChannels
            // 
            this.lblNumChannels.AutoSize = true;
            this.lblNumChannels.Location = new System.Drawing.Point(51, 387);
            this.lblNumChannels.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblNumChannels.Name = "lblNumChannels";
            this.lblNumChannels.Size = new System.Drawing.Size(218, 32);
            this.lblNumChannels.TabIndex = 8;
            this.lblNumChannels.Text = "Number Of Channels:";
            // 
            // lblSampleRate
            // 
            this.lblSampleRate.AutoSize = true;
            this.lblSampleRate.Location = new System.Drawing.Point(51, 219);
            this.lblSampleRate.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblSampleRate.Name = "lblSampleRate";
            this.lblSampleRate.Size = new System.Drawing.Size(252, 32);
            this.lblSampleRate.TabIndex = 6;
            this.lblSampleRate.Text = "Sampling Frequency(kHz):";
            // 
            // lblDataWidth
            // 
            this.lblDataWidth.AutoSize = true;
            this.lblDataWidth.Location = new System.Drawing.Point(51, 312);
            this.lblDataWidth.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblDataWidth.Name = "lblDataWidth";
            this.lblDataWidth.Size = new System.Drawing.Size(219, 32);
            this.lblDataWidth.TabIndex = 4;
            this.lblDataWidth.Text = "Data Width (bits):";
            // 
            // txtBxStreamName
            // 
            this.txtBxStreamName.Location = new System.Drawing.Point(347, 124);
            this.txtBxStreamName.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.txtBxStreamName.Name = "txtBxStreamName";
            this.txtBxStreamName.Size = new System.Drawing.Size(455, 38);
            this.txtBxStreamName.TabIndex = 3;
            this.txtBxStreamName.Text = "Stream";
            // 
            // lblStreamName
            // 
            this.lblStreamName.AutoSize = true;
            this.lblStreamName.Location = new System.Drawing.Point(51, 134);
            this.lblStreamName.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblStreamName.Name = "lblStreamName";
            this.lblStreamName.Size = new System.Drawing.Size(90, 32);
            this.lblStreamName.TabIndex = 2;
            this.lblStreamName.Text = "Stream Name:";
            // 
            // StreamDef
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(16F, 31F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(848, 539);
            this.Controls.Add(this.btnStreamAdd);
            this.Controls.Add(this.gbStream);
            this.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.MaximumSize = new System.Drawing.Size(880, 627);
            this.MinimumSize = new System.Drawing.Size(880, 627);
            this.Name = "StreamDef";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StreamDef_FormClosing);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Stream";
            this.gbStream.ResumeLayout(false);
            this.gbStream.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownChannelSkip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdNumChn)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private void StreamDef_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The view-only constructor is given no grid.
            tdgrid?.ClearSelection();
        }

    }
}
