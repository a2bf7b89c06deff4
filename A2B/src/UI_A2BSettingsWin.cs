/*
 * A Windows Forms dialog that shows the I2C addresses of an A2B network and gives each remote chip
 * a row where the user types the A2B node id it connects to. Callers add rows with AddICRow, and
 * UpdateA2BNodeProperties then fills them from a list of RemoteIc records. Rows are found again by
 * control name and label text, not by stored references. Every row's text box is checked as the
 * user types. Two serializable classes at the end hold per-chip link data and adapter settings
 * with defaults.
 */
using Analog.BaseLib;
using Analog.BaseLib.IC;
using Analog.Logging;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace A2B
{
    public class A2BNetworkSettingsWin : Form
    {
        /// <summary>
        /// Row layout state: the first row sits at y = 45 and each later row 25 pixels lower.
        /// nICcount counts the rows added so far.
        /// </summary>
        private int nYstart;
        private int nYoffset;
        private int nICcount;

        private GroupBox gpBxA2BNetworkAddrs;
        private TextBox txtBxSlaveI2CAddr;
        private TextBox txtBxMasterI2CAddr;
        private Label lblSlaveI2CAddr;
        private Label lblMasterI2CAddr;
        private GroupBox gpBxA2BNode;
        private Label lblI2CAddr;
        private Label lblSlaveNo;
        private CheckBox chkBxEditNwAddress;
        private ToolTip A2BNetworkSettingsWin_tooltip;

        public A2BNetworkSettingsWin()
        {
            nYstart = 45;
            nYoffset = 25;
            InitializeComponent();
        }
        /// <summary>
        /// The list must not be empty, because its first element supplies the master and slave
        /// addresses shown at the top. Each node-id text box is then matched to a chip by name and
        /// shows that chip's node id as two-digit hex.
        /// </summary>
        public void UpdateA2BNodeProperties(List<RemoteIc> aRmtIClist)
        {
            RemoteIc masterIc = null;

            #region Find Master node I2C address
            masterIc = aRmtIClist[0];
            txtBxMasterI2CAddr.Text = ("0x"
                                    + String.Format("{0:x2}", masterIc.nMasterI2CAddr));

            txtBxSlaveI2CAddr.Text = ("0x"
                                    + String.Format("{0:x2}", masterIc.nSlaveI2CAddr));
            #endregion  Find Master node I2C address

            #region Find Slave node Ids

            //Scan through all controls in the form.
            for (int i = 0; i < (this.Controls.Count); i++)
            {
                //isolate the Nodes group box
                if (this.Controls[i] is GroupBox
                    && (((GroupBox)this.Controls[i]).Name != "gpBxA2BNetworkAddrs")
                    && ((GroupBox)this.Controls[i]).Name == "gpBxA2BNode")
                {
                    //isolate all controls in the nodes groupbox and match the controls with the corresponsing IC, update it's properties
                    GroupBox aGpBx = (GroupBox)this.Controls[i];
                    // Only text boxes in the node group are considered; the header and row labels
                    // are skipped.
                    for (int j = 0; j < aGpBx.Controls.Count; j++)
                    {
                        if (aGpBx.Controls[j] is TextBox)
                        {
                            for (int k = 0; k < aRmtIClist.Count; k++)
                            {
                                // A row's text box is named "txtBx" plus the chip name with spaces
                                // removed, as AddICRow names it.
                                if (((TextBox)aGpBx.Controls[j]).Name == "txtBx" + aRmtIClist[k].bIc.Name.Replace(" ", ""))  //match the textbox containing node id of the corresponding IC with the current IC - 
                                {
                                    ((TextBox)aGpBx.Controls[j]).Text = "0x" + String.Format("{0:x2}", aRmtIClist[k].nConnectedA2BNodeId); // update the same with the node id

                                    // A node id of 0xFF, the RemoteIc default, is drawn in red.
                                    if (aRmtIClist[k].nConnectedA2BNodeId == 0xFF)
                                    {
                                        ((TextBox)aGpBx.Controls[j]).ForeColor = Color.Red;
                                    }
                                    // Stops at the first chip whose name matches, so a later chip
                                    // with the same spaceless name is not applied.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            #endregion  Find Slave node Ids
        }
        /// <summary>
        /// Finds a chip by comparing its name with the text of every label in the node group. That
        /// includes the header labels and the type labels, so any label text equal to the name
        /// counts as a match.
        /// </summary>
        private bool CheckIfAlreadyPresent(string ic_name)
        {
            for (int i = 0; i < (this.Controls.Count); i++)
            {
                if (this.Controls[i] is GroupBox && ((GroupBox)this.Controls[i]).Name == "gpBxA2BNode")
                {
                    GroupBox aGpBx = (GroupBox)this.Controls[i];
                    for (int j = 0; j < aGpBx.Controls.Count; j++)
                    {
                        if (aGpBx.Controls[j] is Label && ((Label)aGpBx.Controls[j]).Text == ic_name)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        public void AddICRow(BaseIC ic, int nPeriI2CAddr)
        {
            // A duplicate name returns before nICcount grows, so no empty row gap is left.
            if (CheckIfAlreadyPresent(ic.Name)) return;

            //new label with index and Ic names
            int nY = nYstart + nYoffset * nICcount;
            // The second space-separated word of the name becomes the suffix of the label names,
            // or the first word if there is only one. For example, "Chip 3" gives "3".
            string[] aNames = ic.Name.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string sData = "";
            try
            {
                sData = aNames[1];
            }
            catch
            {
                sData = aNames[0];
            }
            Label aLblSlaveNo = new Label();
            aLblSlaveNo.AutoSize = true;
            aLblSlaveNo.Enabled = false;
            aLblSlaveNo.Location = new System.Drawing.Point(15, nY);
            aLblSlaveNo.Name = "lblSlaveNo" + sData;
            aLblSlaveNo.Size = new System.Drawing.Size(26, 13);
            aLblSlaveNo.Text = ic.Name;

            //new label for ic type
            Label aLblICtype = new Label();
            aLblICtype.AutoSize = true;
            aLblICtype.Enabled = false;
            aLblICtype.Location = new System.Drawing.Point(59, nY);
            aLblICtype.Name = "lblICtype" + sData;
            aLblICtype.Size = new System.Drawing.Size(60, 13);
            aLblICtype.Text = ic.TypeFriendlyName;

            //new label for i2c address of RmtIC
            Label aLblI2C = new Label();
            aLblI2C.AutoSize = true;
            aLblI2C.Enabled = false;
            aLblI2C.Location = new System.Drawing.Point(142, nY);
            aLblI2C.Name = "lblI2CAddr" + sData;
            aLblI2C.Size = new System.Drawing.Size(30, 13);
            aLblI2C.Text = "0x" + nPeriI2CAddr.ToString("x2");

            //new textbox for ic node
            TextBox txtBxSlaveNum = new TextBox();
            txtBxSlaveNum.Location = new System.Drawing.Point(210, nY);
            txtBxSlaveNum.Name = "txtBx" + ic.Name.Replace(" ", "");
            txtBxSlaveNum.Size = new System.Drawing.Size(32, 20);
            // A new row starts at 0xFF, the same default as RemoteIc.nConnectedA2BNodeId.
            // MaxLength 4 fits "0x" plus two hex digits.
            txtBxSlaveNum.Text = "0xFF";
            txtBxSlaveNum.MaxLength = 4;
            // Every row shares this handler, and it finds its box through sender.
            txtBxSlaveNum.TextChanged += new EventHandler(txtBxSlaveNum_TextChanged);

            A2BNetworkSettingsWin_tooltip.SetToolTip(txtBxSlaveNum, "Connect '" + ic.Name +
                    "'(Type : " + ic.TypeFriendlyName + ") to");

            // The count is raised after nY was computed, so this row uses the old count and the
            // next row moves down 25 pixels.
            nICcount++;

            //add everything to the form

            gpBxA2BNode.Controls.Add(aLblSlaveNo);
            gpBxA2BNode.Controls.Add(aLblICtype);
            gpBxA2BNode.Controls.Add(aLblI2C);
            gpBxA2BNode.Controls.Add(txtBxSlaveNum);

            //adjust size and position of all controls in the Nodes group box
            this.gpBxA2BNode.Size = new Size(280, nY + 30);
            // The group box and the form grow with the last row. For example, with a third row nY
            // = 45 + 25 × 2 = 95, the group height is 125 and the client height is 150 + 95 + 60 =
            // 305.
            this.ClientSize = new Size(307, 150 + nY + 60);

        }
        private void txtBxSlaveNum_TextChanged(object sender, EventArgs e)
        {
            TextBox aTxtBx = (TextBox)sender;
            // Replace removes every "0x", not only a leading one.
            string sIcNum = aTxtBx.Text.Replace("0x", "");
            // \G ties the match to the start of the string. What is left after "0x" is removed
            // must be FF or one hex digit with an optional leading 0, the entries the message
            // names; a shorter match means the entry is invalid.
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(sIcNum, @"\G([Ff]{2}|0?[0-9A-Fa-f])");
            // The length check keeps Remove from running on an empty box. "0x" alone leaves "",
            // which matches with length 0 and is accepted. For "0x1G" the match is "1", length 1
            // against 2, so the message shows and the text becomes "0x1". Setting Text raises this
            // handler again, so trimming repeats until the rest matches.
            if (aTxtBx.Text.Length > 0 && m.Length != sIcNum.Length)
            {
                SigmaMessageBox.Show("Enter valid input. Only [0x00 - 0x0F, 0xFF] allowed. Use hex entry", "Key Entry Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                aTxtBx.Text = aTxtBx.Text.Remove(aTxtBx.Text.Length - 1);
            }
        }
        public void Bind(Object channelsources)
        {
        }
        private void chkBxEditNwAddress_CheckedChanged(object sender, EventArgs e)
        {
            // Both address boxes start disabled in InitializeComponent and can be edited only
            // while the box is checked.
            txtBxMasterI2CAddr.Enabled = txtBxSlaveI2CAddr.Enabled = chkBxEditNwAddress.Checked;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.A2BNetworkSettingsWin_tooltip = new System.Windows.Forms.ToolTip();
            this.gpBxA2BNetworkAddrs = new System.Windows.Forms.GroupBox();
            this.chkBxEditNwAddress = new System.Windows.Forms.CheckBox();
            this.txtBxSlaveI2CAddr = new System.Windows.Forms.TextBox();
            this.txtBxMasterI2CAddr = new System.Windows.Forms.TextBox();
            this.lblSlaveI2CAddr = new System.Windows.Forms.Label();
            this.lblMasterI2CAddr = new System.Windows.Forms.Label();
            this.gpBxA2BNode = new System.Windows.Forms.GroupBox();
            this.lblI2CAddr = new System.Windows.Forms.Label();
            this.lblSlaveNo = new System.Windows.Forms.Label();
            this.gpBxA2BNetworkAddrs.SuspendLayout();
            this.gpBxA2BNode.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpBxA2BNetworkAddrs
            // 
            this.gpBxA2BNetworkAddrs.Controls.Add(this.chkBxEditNwAddress);
            this.gpBxA2BNetworkAddrs.Controls.Add(this.txtBxSlaveI2CAddr);
            this.gpBxA2BNetworkAddrs.Controls.Add(this.txtBxMasterI2CAddr);
            this.gpBxA2BNetworkAddrs.Controls.Add(this.lblSlaveI2CAddr);
            this.gpBxA2BNetworkAddrs.Controls.Add(this.lblMasterI2CAddr);
            this.gpBxA2BNetworkAddrs.Location = new System.Drawing.Point(12, 12);
            this.gpBxA2BNetworkAddrs.Name = "gpBxA2BNetworkAddrs";
            this.gpBxA2BNetworkAddrs.Size = new System.Drawing.Size(280, 118);
            this.gpBxA2BNetworkAddrs.TabIndex = 0;
            this.gpBxA2BNetworkAddrs.TabStop = false;
            this.gpBxA2BNetworkAddrs.Text = "A2B Network I2C Addresses";
            // 
            // chkBxEditNwAddress
            // 
            this.chkBxEditNwAddress.AutoSize = true;
            this.chkBxEditNwAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxEditNwAddress.Location = new System.Drawing.Point(18, 93);
            this.chkBxEditNwAddress.Name = "chkBxEditNwAddress";
            this.chkBxEditNwAddress.Size = new System.Drawing.Size(85, 17);
            this.chkBxEditNwAddress.TabIndex = 4;
            this.chkBxEditNwAddress.Text = "Edit I2C Addr";
            this.chkBxEditNwAddress.UseVisualStyleBackColor = true;
            this.chkBxEditNwAddress.CheckedChanged += new System.EventHandler(this.chkBxEditNwAddress_CheckedChanged);
            this.A2BNetworkSettingsWin_tooltip.SetToolTip(this.chkBxEditNwAddress, "Check to edit I2C addresses");
            // 
            // txtBxSlaveI2CAddr
            // 
            this.txtBxSlaveI2CAddr.Enabled = false;
            this.txtBxSlaveI2CAddr.Location = new System.Drawing.Point(205, 61);
            this.txtBxSlaveI2CAddr.Name = "txtBxSlaveI2CAddr";
            this.txtBxSlaveI2CAddr.Size = new System.Drawing.Size(32, 20);
            this.txtBxSlaveI2CAddr.TabIndex = 3;
            this.txtBxSlaveI2CAddr.Text = "0x69";
            // 
            // txtBxMasterI2CAddr
            // 
            this.txtBxMasterI2CAddr.Enabled = false;
            this.txtBxMasterI2CAddr.Location = new System.Drawing.Point(205, 30);
            this.txtBxMasterI2CAddr.Name = "txtBxMasterI2CAddr";
            this.txtBxMasterI2CAddr.Size = new System.Drawing.Size(32, 20);
            this.txtBxMasterI2CAddr.TabIndex = 2;
            this.txtBxMasterI2CAddr.Text = "0x68";
            // 
            // lblSlaveI2CAddr
            // 
            this.lblSlaveI2CAddr.AutoSize = true;
            this.lblSlaveI2CAddr.Location = new System.Drawing.Point(15, 61);
            this.lblSlaveI2CAddr.Name = "lblSlaveI2CAddr";
            this.lblSlaveI2CAddr.Size = new System.Drawing.Size(94, 13);
            this.lblSlaveI2CAddr.TabIndex = 1;
            this.lblSlaveI2CAddr.Text = "Target Slave I2C Addr";
            // 
            // lblMasterI2CAddr
            // 
            this.lblMasterI2CAddr.AutoSize = true;
            this.lblMasterI2CAddr.Location = new System.Drawing.Point(15, 30);
            this.lblMasterI2CAddr.Name = "lblMasterI2CAddr";
            this.lblMasterI2CAddr.Size = new System.Drawing.Size(99, 13);
            this.lblMasterI2CAddr.TabIndex = 0;
            this.lblMasterI2CAddr.Text = "Master A2B I2C Addr";
            // 
            // gpBxA2BNode
            // 
            this.gpBxA2BNode.Controls.Add(this.lblI2CAddr);
            this.gpBxA2BNode.Controls.Add(this.lblSlaveNo);
            this.gpBxA2BNode.Location = new System.Drawing.Point(12, 136);
            this.gpBxA2BNode.Name = "gpBxA2BNode";
            this.gpBxA2BNode.Size = new System.Drawing.Size(280, 138);
            this.gpBxA2BNode.TabIndex = 6;
            this.gpBxA2BNode.TabStop = false;
            this.gpBxA2BNode.Text = "Assign Node IDs to the slave A2B nodes";
            // 
            // lblI2CAddr
            // 
            this.lblI2CAddr.AutoSize = true;
            this.lblI2CAddr.Location = new System.Drawing.Point(121, 20);
            this.lblI2CAddr.Name = "lblI2CAddr";
            this.lblI2CAddr.Size = new System.Drawing.Size(64, 13);
            this.lblI2CAddr.TabIndex = 13;
            this.lblI2CAddr.Text = "RemIC Addr";
            // 
            // lblSlaveNo
            // 
            this.lblSlaveNo.AutoSize = true;
            this.lblSlaveNo.Location = new System.Drawing.Point(205, 20);
            this.lblSlaveNo.Name = "lblSlaveNo";
            this.lblSlaveNo.Size = new System.Drawing.Size(54, 13);
            this.lblSlaveNo.TabIndex = 10;
            this.lblSlaveNo.Text = "A2B NodeId";
            // 
            // A2BNetworkSettingsWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Controls.Add(this.gpBxA2BNode);
            this.Controls.Add(this.gpBxA2BNetworkAddrs);
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "A2BNetworkSettingsWin";
            this.Text = "A2B Network Settings Window";
            this.gpBxA2BNetworkAddrs.ResumeLayout(false);
            this.gpBxA2BNetworkAddrs.PerformLayout();
            this.gpBxA2BNode.ResumeLayout(false);
            this.gpBxA2BNode.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }

    /// <summary>
    /// Holds one remote chip's addresses and link state. The constructor defaults are 0xFF for the
    /// chip address and node id, and 104 (0x68) and 105 (0x69) for the master and slave addresses.
    /// The last two equal the dialog's initial address texts.
    /// </summary>
    [Serializable]
    public class RemoteIc
    {
        public String sICname;
        public uint nI2Caddr;
        public uint nConnectedA2BNodeId;
        public uint nMasterI2CAddr;
        public uint nSlaveI2CAddr;
        public BaseIC bIc;
        public bool bLinkFound;

        public RemoteIc()
        {
            sICname = "";
            nI2Caddr = 0xFF;
            nConnectedA2BNodeId = 0xFF;
            nMasterI2CAddr = 104;
            nSlaveI2CAddr = 105;
            bLinkFound = false;
        }
    }

    /// <summary>
    /// Holds serializable adapter settings, with cpol and cpha kept as strings that default to "0".
    /// </summary>
    [Serializable]
    public class PCadapterSettings
    {
        public String DevID;
        public int I2CRate;
        public int SPIRate;
        public String cpol;
        public String cpha;


        public PCadapterSettings()
        {
            DevID = "";
            I2CRate = 400;
            SPIRate = 999;
            cpol = "0";
            cpha = "0";
        }
    }
}
