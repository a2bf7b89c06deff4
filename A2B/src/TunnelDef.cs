/*
 * Dialog that adds tunnel rows to a caller's DataGridView, or edits its selected row, and keeps
 * the shared tunnelList in step with that grid. The constructor that takes the grid reads the
 * operation string. For "add" it proposes the next free ID and a name taken from the last row; for
 * "edit" it loads the selected row into the controls. The button handler then checks the ID and
 * name against the grid, writes the row, and adds or updates the matching tunnelList entry. Column
 * 0 holds the ID, 1 the name, 2 the downstream slots and 3 the upstream slots.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using A2B.NodeProperties;
using Analog.Logging;

namespace A2B
{
    public class TunnelDef : Form
    {
        /// <summary>
        /// Next ID to offer. It is set from the grid at construction, used when a typed ID will not
        /// parse, and raised after each add so the dialog can stay open for more adds.
        /// </summary>
        private int IDStartIndex;
        /// <summary>
        /// The caller's own grid, so rows added or changed here show up at once in the caller's
        /// view.
        /// </summary>
        private DataGridView tdgrid;
        /// <summary>
        /// Holds "add" or "edit" for the grid constructor; with any other value the button handler
        /// does nothing after the empty-ID check.
        /// </summary>
        private string tOperation;

        private IContainer components;
        private Button btnTunnelAdd;
        private GroupBox gbTunnel;
        private TextBox txtBxtunnelID;
        private Label lblStreamID;
        private NumericUpDown nupUpslots;
        private Label lblNumChannels;
        private TextBox txtBxTunnelName;
        private Label lblStreamName;
        private NumericUpDown nupDwnslots;
        private Label label1;

        public TunnelDef()
        {
            tOperation = "";
            InitializeComponent();
        }
        /// <summary>
        /// Shows an existing tunnel read-only: the values are filled in, then the group box and
        /// button are disabled.
        /// </summary>
        public TunnelDef(RALDAREN_A2B_TUNNEL_STREAM tunnel)
        {
            tOperation = "";
            InitializeComponent();
            txtBxtunnelID.Text = tunnel.tunnelID.ToString();
            nupUpslots.Value = tunnel.numUpSlots;
            nupDwnslots.Value = tunnel.numDwnSlots;
            txtBxTunnelName.Text = tunnel.tunnelName;
            btnTunnelAdd.Enabled = false;
            gbTunnel.Enabled = false;

        }
        public TunnelDef(ref DataGridView dgrid, string Operation)
        {
            tOperation = "";
            tdgrid = dgrid;
            InitializeComponent();

            // Any operation other than "add" or "edit" leaves the dialog with only designer
            // defaults.
            if (tdgrid.Rows.Count == 0) IDStartIndex = 0;
            tOperation = Operation;
            if (tOperation == "add")
            {
                string[] parts;
                if (tdgrid.Rows.Count > 0)
                {
                    // The name prefix is the last row's name up to its first underscore, and the
                    // ID is the largest ID plus one. With rows Tunnel_0 to Tunnel_2 this proposes
                    // ID 3 and name Tunnel_3.
                    parts = tdgrid.Rows[tdgrid.Rows.Count - 1].Cells[1].Value.ToString().Split('_');
                    IDStartIndex = getUniqueID();
                }
                else
                {
                    // An empty grid uses the designer's default name, so the proposal is ID 0 and
                    // Tunnel_0.
                    parts = txtBxTunnelName.Text.Split('_');
                    IDStartIndex = 0;
                }
                txtBxtunnelID.Text = IDStartIndex.ToString();
                txtBxTunnelName.Text = parts[0] + "_" + IDStartIndex;

                btnTunnelAdd.Text = "Add";
                btnTunnelAdd.Enabled = true;
                txtBxtunnelID.Enabled = true;

            }
            else if (tOperation == "edit")
            {
                // Only the first selected row is loaded, and the values in columns 2 and 3 must
                // lie in the 2 to 12 range the designer gives the slot controls. The ID box is
                // disabled because the ID picks which tunnelList entry the edit updates.
                for (int i = 0; i < tdgrid.Rows.Count; i++)
                {
                    if (tdgrid.Rows[i].Selected == true)
                    {
                        txtBxtunnelID.Text = tdgrid.Rows[i].Cells[0].Value.ToString();
                        txtBxTunnelName.Text = tdgrid.Rows[i].Cells[1].Value.ToString();
                        nupDwnslots.Value = Convert.ToDecimal(tdgrid.Rows[i].Cells[2].Value);
                        nupUpslots.Value = Convert.ToDecimal(tdgrid.Rows[i].Cells[3].Value);
                        btnTunnelAdd.Text = "Edit";
                        btnTunnelAdd.Enabled = true;
                        txtBxtunnelID.Enabled = false;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Drops any keystroke that is neither a digit nor a control key, so typed IDs stay numeric
        /// while Backspace still works.
        /// </summary>
        private void txtBxtunnelID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
            {
                //allow;
            }
            else if (!char.IsDigit(e.KeyChar)) e.Handled = true;

        }

        /// <summary>
        /// The retry counter starts at 4 and is checked after incrementing, so the name is tested
        /// at most twice. A taken name gets one "_id" suffix and is returned even if that is taken
        /// too.
        /// </summary>
        string getUniqueName(string name, int id)
        {
            bool result = true;
            int retrys = 4;
            while (result == true)
            {
                result = checkforexistingstreamname(name);
                if (result == true)
                {
                    name = name + "_" + id;
                }
                if (retrys++ > 4) break;
            }
            return name;
        }

        /// <summary>
        /// Returns the largest ID in column 0 plus one. For example, IDs 0, 4 and 2 give 5. An
        /// empty grid gives 0, as the constructor uses.
        /// </summary>
        int getUniqueID()
        {
            int id = -1;
            for (int i = 0; i < tdgrid.Rows.Count; i++)
            {
                int temp = Convert.ToInt32(tdgrid.Rows[i].Cells[0].Value);
                if (temp > id) id = temp;
            }
            return id + 1;
        }

        /// <summary>
        /// Exact, case-sensitive comparison against column 1 of each row.
        /// </summary>
        bool checkforexistingstreamname(string streamname)
        {
            bool result = false;
            for (int i = 0; i < tdgrid.Rows.Count; i++)
            {
                if (tdgrid.Rows[i].Cells[1].Value.ToString() == streamname)
                {
                    result = true;
                    break;
                }

            }

            return result;
        }

        private void btnStreamAdd_Click(object sender, EventArgs e)
        {
            bool found = false;
            int val;
            string id, name;
            char[] delim = { '_' };

            name = txtBxTunnelName.Text;
            id = txtBxtunnelID.Text;
            if (String.IsNullOrEmpty(id))
            {
                SigmaMessageBox.Show("Tunnel ID cannot be null", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (tOperation == "add")
            {
                // The ID and name are checked in the same pass, so a name clash found after the ID
                // was replaced uses the new ID. For example, typing ID 3 and name Tunnel_3 when
                // that row exists and the largest ID is 5 gives ID 6 and name Tunnel_6.
                for (int i = 0; i < tdgrid.Rows.Count; i++)
                {
                    if (tdgrid.Rows[i].Cells[0].Value.ToString() == id)
                    {
                        found = true;
                        // A duplicate ID falls back to one above the largest ID in the grid
                        // rather than to the typed value.
                        id = getUniqueID().ToString();
                    }
                    if (tdgrid.Rows[i].Cells[1].Value.ToString() == name)
                    {
                        found = true;
                        string[] parts = name.Split(delim);
                        name = parts[0] + "_" + id;
                    }
                }

                RALDAREN_A2B_TUNNEL_STREAM TunnelDetails = new RALDAREN_A2B_TUNNEL_STREAM();

                // An ID made only of digits can still fail to parse when it exceeds the int range;
                // it then falls back to IDStartIndex.
                try
                {
                    TunnelDetails.tunnelID = int.Parse(id);
                }
                catch
                {
                    id = IDStartIndex.ToString();
                    TunnelDetails.tunnelID = int.Parse(id);
                }

                // The new row is the last one, so its cells are reached through Count - 1.
                tdgrid.Rows.Add();
                tdgrid.Rows[tdgrid.Rows.Count - 1].Cells[0].Value = id;
                tdgrid.Rows[tdgrid.Rows.Count - 1].Cells[1].Value = name;
                tdgrid.Rows[tdgrid.Rows.Count - 1].Cells[2].Value = nupDwnslots.Value.ToString();
                tdgrid.Rows[tdgrid.Rows.Count - 1].Cells[3].Value = nupUpslots.Value.ToString();
                tdgrid.ClearSelection();

                TunnelDetails.tunnelName = name;
                TunnelDetails.numUpSlots = (int) this.nupUpslots.Value;
                TunnelDetails.numDwnSlots = (int)this.nupDwnslots.Value;
                ADI_A2B_SharedObjects.tunnelList.Add(TunnelDetails);
                // Prepares the next add without closing; with IDStartIndex at 3 the boxes now read
                // 4 and Tunnel_4.
                IDStartIndex = IDStartIndex + 1;
                txtBxtunnelID.Text = IDStartIndex.ToString();

                string[] parts1 = name.Split(delim);

                txtBxTunnelName.Text = parts1[0] + "_" + IDStartIndex;
                txtBxTunnelName.Focus();
            }
            else if (tOperation == "edit")
            {
                // Unselected rows are the other tunnels; matching the name of any of them stops
                // the edit and leaves the dialog open.
                for (int i = 0; i < tdgrid.Rows.Count; i++)
                {
                    if (tdgrid.Rows[i].Selected == false)
                    {
                        if (tdgrid.Rows[i].Cells[1].Value.ToString() == txtBxTunnelName.Text)
                        {
                            found = true;
                            SigmaMessageBox.Show("Tunnel Name must be unique!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            break;
                        }
                    }
                }

                if (found == false)
                {
                    id = txtBxtunnelID.Text;
                    val = int.Parse(id);

                    // Entry i of tunnelList is taken to be row i of the grid, so the grid is
                    // updated at the same index as the matching list entry.
                    for (int i = 0; i < ADI_A2B_SharedObjects.tunnelList.Count; i++)
                    {
                        if (ADI_A2B_SharedObjects.tunnelList[i].tunnelID == val)
                        {
                            ADI_A2B_SharedObjects.tunnelList[i].tunnelName = this.txtBxTunnelName.Text;
                            ADI_A2B_SharedObjects.tunnelList[i].numDwnSlots = (int) this.nupDwnslots.Value;
                            ADI_A2B_SharedObjects.tunnelList[i].numUpSlots = (int)this.nupUpslots.Value;

                            tdgrid.Rows[i].Cells[1].Value = ADI_A2B_SharedObjects.tunnelList[i].tunnelName;
                            tdgrid.Rows[i].Cells[2].Value = ADI_A2B_SharedObjects.tunnelList[i].numDwnSlots; ;
                            tdgrid.Rows[i].Cells[3].Value = ADI_A2B_SharedObjects.tunnelList[i].numUpSlots; ;
                            break;
                        }
                    }
                    // Closing raises FormClosing, which also clears the grid selection.
                    this.Close();
                    tdgrid.ClearSelection();
                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: both slot controls take values from 2 to 12, the ID box starts at "0"
        /// and the name box at "Tunnel", and the button, key-press and closing handlers are wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnTunnelAdd = new System.Windows.Forms.Button();
            this.gbTunnel = new System.Windows.Forms.GroupBox();
            this.txtBxtunnelID = new System.Windows.Forms.TextBox();
            this.lblStreamID = new System.Windows.Forms.Label();
            this.nupDwnslots = new System.Windows.Forms.NumericUpDown();
            this.nupUpslots = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.lblNumChannels = new System.Windows.Forms.Label();
            this.txtBxTunnelName = new System.Windows.Forms.TextBox();
            this.lblStreamName = new System.Windows.Forms.Label();
            this.gbTunnel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupDwnslots)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupUpslots)).BeginInit();
            this.SuspendLayout();
            // 
            // btnTunnelAdd
            // 
            this.btnTunnelAdd.Location = new System.Drawing.Point(260, 204);
            this.btnTunnelAdd.Name = "btnTunnelAdd";
            this.btnTunnelAdd.Size = new System.Drawing.Size(62, 23);
            this.btnTunnelAdd.TabIndex = 16;
            this.btnTunnelAdd.Text = "Edit";
            this.btnTunnelAdd.UseVisualStyleBackColor = true;
            this.btnTunnelAdd.Click += new System.EventHandler(this.btnStreamAdd_Click);
            // 
            // gbTunnel
            // 
            this.gbTunnel.Controls.Add(this.txtBxtunnelID);
            this.gbTunnel.Controls.Add(this.lblStreamID);
            this.gbTunnel.Controls.Add(this.nupDwnslots);
            this.gbTunnel.Controls.Add(this.nupUpslots);
            this.gbTunnel.Controls.Add(this.label1);
            this.gbTunnel.Controls.Add(this.lblNumChannels);
            this.gbTunnel.Controls.Add(this.txtBxTunnelName);
            this.gbTunnel.Controls.Add(this.lblStreamName);
            this.gbTunnel.Location = new System.Drawing.Point(12, 12);
            this.gbTunnel.Name = "gbTunnel";
            this.gbTunnel.Size = new System.Drawing.Size(310, 174);
            this.gbTunnel.TabIndex = 15;
            this.gbTunnel.TabStop = false;
            this.gbTunnel.Text = "Tunnel";
            // 
            // txtBxtunnelID
            // 
            this.txtBxtunnelID.Location = new System.Drawing.Point(130, 24);
            this.txtBxtunnelID.Name = "txtBxtunnelID";
            this.txtBxtunnelID.Size = new System.Drawing.Size(64, 20);
            this.txtBxtunnelID.TabIndex = 14;
            this.txtBxtunnelID.Text = "0";
            this.txtBxtunnelID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBxtunnelID_KeyPress);
            // 
            // lblStreamID
            // 
            this.lblStreamID.AutoSize = true;
            this.lblStreamID.Location = new System.Drawing.Point(19, 27);
            this.lblStreamID.Name = "lblStreamID";
            this.lblStreamID.Size = new System.Drawing.Size(18, 13);
            this.lblStreamID.TabIndex = 13;
            this.lblStreamID.Text = "ID";
            // 
            // nupDwnslots
            // 
            this.nupDwnslots.Location = new System.Drawing.Point(130, 92);
            this.nupDwnslots.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.nupDwnslots.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.nupDwnslots.Name = "nupDwnslots";
            this.nupDwnslots.Size = new System.Drawing.Size(40, 20);
            this.nupDwnslots.TabIndex = 12;
            this.nupDwnslots.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // nupUpslots
            // 
            this.nupUpslots.Location = new System.Drawing.Point(130, 126);
            this.nupUpslots.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.nupUpslots.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.nupUpslots.Name = "nupUpslots";
            this.nupUpslots.Size = new System.Drawing.Size(40, 20);
            this.nupUpslots.TabIndex = 12;
            this.nupUpslots.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 95);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Downstream Slots";
            // 
            // lblNumChannels
            // 
            this.lblNumChannels.AutoSize = true;
            this.lblNumChannels.Location = new System.Drawing.Point(19, 129);
            this.lblNumChannels.Name = "lblNumChannels";
            this.lblNumChannels.Size = new System.Drawing.Size(74, 13);
            this.lblNumChannels.TabIndex = 8;
            this.lblNumChannels.Text = "Upstream Slots";
            // 
            // txtBxTunnelName
            // 
            this.txtBxTunnelName.Location = new System.Drawing.Point(130, 58);
            this.txtBxTunnelName.Name = "txtBxTunnelName";
            this.txtBxTunnelName.Size = new System.Drawing.Size(173, 20);
            this.txtBxTunnelName.TabIndex = 3;
            this.txtBxTunnelName.Text = "Tunnel";
            // 
            // lblStreamName
            // 
            this.lblStreamName.AutoSize = true;
            this.lblStreamName.Location = new System.Drawing.Point(19, 61);
            this.lblStreamName.Name = "lblStreamName";
            this.lblStreamName.Size = new System.Drawing.Size(35, 13);
            this.lblStreamName.TabIndex = 2;
            this.lblStreamName.Text = "Name";
            // 
            // TunnelDef
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(332, 236);
            this.Controls.Add(this.btnTunnelAdd);
            this.Controls.Add(this.gbTunnel);
            this.MaximumSize = new System.Drawing.Size(350, 314);
            this.MinimumSize = new System.Drawing.Size(250, 214);
            this.Name = "TunnelDef";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StreamDef_FormClosing);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tunnel Definition";
            this.gbTunnel.ResumeLayout(false);
            this.gbTunnel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupDwnslots)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupUpslots)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Clears the grid selection whenever the dialog closes, so no row stays selected for a
        /// later add or edit dialog.
        /// </summary>
        private void StreamDef_FormClosing(object sender, FormClosingEventArgs e)
        {
            tdgrid.ClearSelection();
        }

    }
}
