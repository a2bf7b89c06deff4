/*
 * Builds and shows a small modeless "Save In EEPROM" dialog with two option check boxes and
 * OK/Cancel buttons, and adds a context-menu entry that opens it. The dialog and its controls are
 * held in instance fields, so each opening replaces the previous set and the Cancel handler closes
 * whichever form was created last. CalculateCRC8 is a bitwise CRC-8 step meant to be called once
 * per data byte, feeding each result back in as the next nCRCIn.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Northwoods.Go;

using Analog.BaseLib.Cell;
using Analog.Data;

namespace A2B
{
    public partial class ad242x_slave_cell : a2b_slave_cell
    {
        #region SaveInEEPROM

        /// <summary>
        /// Creates a fresh form and controls on every call; Show is modeless, so this returns at
        /// once while the form stays open and the OK and Cancel handlers take over.
        /// </summary>
        public void OpenSaveInEepromProps(System.Object sender, System.EventArgs e)
        {
            SaveEEPROM = new Form();
            groupBox1 = new System.Windows.Forms.GroupBox();
            chkBxCRC = new System.Windows.Forms.CheckBox();
            chkBxLongConfigBlock = new System.Windows.Forms.CheckBox();
            btnSaveEepromOK = new System.Windows.Forms.Button();
            btnSaveEepromCancel = new System.Windows.Forms.Button();

            // Layout is suspended while sizes and children are set and resumed just before Show,
            // so the form lays out once instead of after every change.
            groupBox1.SuspendLayout();
            SaveEEPROM.SuspendLayout();

            this.SaveEEPROM.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.SaveEEPROM.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.SaveEEPROM.ClientSize = new System.Drawing.Size(236, 187);
            this.SaveEEPROM.Controls.Add(this.btnSaveEepromCancel);
            this.SaveEEPROM.Controls.Add(this.btnSaveEepromOK);
            this.SaveEEPROM.Controls.Add(this.groupBox1);

            this.groupBox1.Controls.Add(this.chkBxLongConfigBlock);
            this.groupBox1.Controls.Add(this.chkBxCRC);
            this.groupBox1.Location = new System.Drawing.Point(29, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(180, 93);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Properties";

            chkBxCRC.AutoSize = true;
            chkBxCRC.Location = new System.Drawing.Point(25, 25);
            chkBxCRC.Name = "checkBoxCRC";
            chkBxCRC.Size = new System.Drawing.Size(73, 17);
            chkBxCRC.TabIndex = 0;
            chkBxCRC.Text = "CRC here";
            chkBxCRC.UseVisualStyleBackColor = true;

            chkBxLongConfigBlock.AutoSize = true;
            chkBxLongConfigBlock.Location = new System.Drawing.Point(25, 61);
            chkBxLongConfigBlock.Name = "checkBoxLongConfigBlock";
            chkBxLongConfigBlock.Size = new System.Drawing.Size(113, 17);
            chkBxLongConfigBlock.TabIndex = 1;
            chkBxLongConfigBlock.Text = "Long Config Block";
            chkBxLongConfigBlock.UseVisualStyleBackColor = true;

            btnSaveEepromOK.Location = new System.Drawing.Point(29, 136);
            btnSaveEepromOK.Name = "buttonOK";
            btnSaveEepromOK.Size = new System.Drawing.Size(75, 23);
            btnSaveEepromOK.TabIndex = 1;
            btnSaveEepromOK.Text = "&OK";
            btnSaveEepromOK.UseVisualStyleBackColor = true;
            btnSaveEepromOK.Click += new System.EventHandler(this.btnSaveEepromOK_Click);

            btnSaveEepromCancel.Location = new System.Drawing.Point(134, 136);
            btnSaveEepromCancel.Name = "buttonCancel";
            btnSaveEepromCancel.Size = new System.Drawing.Size(75, 23);
            btnSaveEepromCancel.TabIndex = 2;
            btnSaveEepromCancel.Text = "&Cancel";
            btnSaveEepromCancel.UseVisualStyleBackColor = true;
            btnSaveEepromCancel.Click += new System.EventHandler(this.btnSaveEepromCancel_Click);

            SaveEEPROM.Name = "SaveEEPROM";
            SaveEEPROM.Text = "Save In EEPROM";

            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            SaveEEPROM.ResumeLayout(false);
            SaveEEPROM.Show();
        }

        /// <summary>
        /// Only the low eight bits of nData are used, most significant first. Example: nCRCIn 0
        /// with nData 0x80 gives 0x07 after the first bit, 0xE0 after six bits, then 0xC7 and
        /// finally 0x89.
        /// </summary>
        protected int CalculateCRC8(int nCRCIn, int nData)
        {
            int cr;
            int nTemp;
            int nCRC = nCRCIn;
            {
                int i;
                for (i = 0; i < 8; i++)
                {
                    cr = 7 - i;
                    // Feedback bit: the CRC's current top bit XOR the data bit at position cr,
                    // which counts down from 7 to 0.
                    nTemp = (((nCRC & 0x80) >> 7) ^ ((nData >> cr) & 0x1));
                    // Spreads the single feedback bit into either 0 or 0x07, the value XORed into
                    // the shifted CRC.
                    nTemp = (nTemp | nTemp << 1 | nTemp << 2);
                    // Masking with 0xFF drops the bit shifted out, keeping the running CRC within
                    // 0..255.
                    nCRC = ((nCRC << 1) & (0xFF)) ^ nTemp;
                }
            }

            return (nCRC);
        }

        protected void btnSaveEepromCancel_Click(object sender, EventArgs e)
        {
            // Closes only the form from the most recent OpenSaveInEepromProps call, since
            // SaveEEPROM is overwritten on each opening.
            SaveEEPROM.Close();
        }

        /// <summary>
        /// Adds the menu item "Save In EEPROM". The item is disabled unless the node has a target processor and is active.
        /// </summary>
        protected void AddSaveInEEPROMMenu(GoInputEventArgs evt, GoView view)
        {
            MenuItem  saveInEepromMenuItem = new MenuItem("Save In EEPROM...", OpenSaveInEepromProps);

            if (nNode.nProcessorID == A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID || nNode.bActive != 1)
            {
                saveInEepromMenuItem.Enabled = false;
            }
            // The item is added even when disabled, so it stays visible but cannot be clicked.
            cm.MenuItems.Add(saveInEepromMenuItem);
        }

        #endregion
    }
}
