/*
 * Drives saving a slave node's configuration to EEPROM or to an XML file, and holds helpers that
 * copy and recalculate node properties. The context menu item for the save is wired to
 * OpenSaveInEepromProps and is greyed out when the node has an INVALID processor ID or is not
 * active. The OK button starts a BackgroundWorker that runs E2PromWrite off the UI thread,
 * marshals control enabling back to the dialog and reports progress. When the worker completes, OK
 * is re-enabled and the worker is disposed. The XML dump button runs E2PromWrite synchronously
 * with SkipWriteToEeprom set, then clears the flag.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using Northwoods.Go;
using Analog.BaseLib;
using ADICtrls;
using Analog.Logging;
using Analog.BaseLib.Cell;
using Analog.Data;
using System.ComponentModel;

namespace A2B
{
    public partial class a2b_slave_cell : BaseCell, IA2BCell
    {
        protected void btnSaveEepromOK_Click(object sender, EventArgs e)
        {
            // The worker field doubles as a busy flag: a second click while a save is running does
            // nothing until backgroundWorker1_WorkCompleted sets it back to null.
            if (backgroundWorker1 == null)
            {
                backgroundWorker1 = new BackgroundWorker();
                backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
                backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);
                backgroundWorker1.WorkerReportsProgress = true;
                backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_WorkCompleted);
                backgroundWorker1.WorkerSupportsCancellation = true;
                // The worker is started only after its handlers and progress and cancellation
                // flags are set.
                backgroundWorker1.RunWorkerAsync();
            }
        }
        private void btnDumpXML_Click(object sender, EventArgs e)
        {
            // An empty path skips the dump without showing any message.
            if (dw.txtBxXMLfilePath.Text != "")
            {
                // backgroundWorker1_DoWork also reads this flag, so it is reset to false in
                // finally; OK stays disabled for the whole dump.
                dw.SkipWriteToEeprom = true;
                dw.btnSaveEepromOK.Enabled = false;
                try
                {
                    if(E2PromWrite(dw.SkipWriteToEeprom) == true)
                    {
                        SigmaMessageBox.Show("XML File Write Complete.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from E2PromWrite is reported here, and finally still restores
                    // the flag and the OK button.
                    SigmaMessageBox.Show("XML File Write Failed!\nError mesg:" + ex.Message , "Error");
                }
                finally
                {
                    dw.SkipWriteToEeprom = false;
                    dw.btnSaveEepromOK.Enabled = true;
                }
            }
        }
        /// --- end of btnDumpXML_Click(object sender, EventArgs e)

        void backgroundWorker1_WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Enable OK Button.
            dw.btnSaveEepromOK.Enabled = true;
            // Disposing the worker and nulling the field lets the next OK click create a fresh
            // worker.
            backgroundWorker1.Dispose();
            backgroundWorker1 = null;
        }

        protected void btnSaveEepromCancel_Click(object sender, EventArgs e)
        {
            if (backgroundWorker1 != null)
            {
                backgroundWorker1.CancelAsync();
            }
            // The dialog closes whether or not a worker exists.
            dw.Close();
        }

        protected void AddSaveInEEPROMMenu(GoInputEventArgs evt, GoView view)
        {
            MenuItem mi = new MenuItem("Save Configuration in EEPROM",
                                        new EventHandler(OpenSaveInEepromProps));
            // Disable menu option if Node is not active.
            if((nNode.nProcessorID == A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID) || (nNode.bActive!=1))
            {
                mi.Enabled = false;
            }
            // The item is added in both cases, so it always shows in cm, enabled or not.
            cm.MenuItems.Add(mi);
        }

        private void updateControls(bool bEnable)
        {
            dw.gpAutoConfig.Enabled = bEnable;
            dw.gpConfigOptions.Enabled = bEnable;
        }
        /// <summary>
        /// backgroundWorker1_DoWork calls this from a worker thread, where InvokeRequired is true
        /// and Invoke runs updateControls synchronously on the dialog's thread; the return stops it
        /// from running a second time.
        /// </summary>
        private void updateEEPROMBtn(bool bEnable)
        {
            if (dw.InvokeRequired)
            {
                dw.Invoke(new UpdateControlsDelegate(updateControls), new object[] { bEnable });
                return;
            }
            else
            {
                updateControls(bEnable);
            }
        }

        /// <summary>
        /// This runs on a thread-pool thread. Each ReportProgress call reaches
        /// backgroundWorker1_ProgressChanged, and the message boxes are shown from this thread.
        /// Progress 100 is reported only when E2PromWrite returns true.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                backgroundWorker1.ReportProgress(5, "Writing data to EEPROM...");
                updateEEPROMBtn(false);
                bool bWritten = E2PromWrite(dw.SkipWriteToEeprom);
                updateEEPROMBtn(true);
                if (bWritten == true)
                {
                    backgroundWorker1.ReportProgress(100, "Configuration Saving Completed");
                    SigmaMessageBox.Show("EEPROM Save Configuration completed.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    SigmaMessageBox.Show("EEPROM Save Configuration not successful.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch
            {
                SigmaMessageBox.Show("Configuration Save to EEPROM Error", "Error");
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs progEvt)
        {
            // ProgressChanged is raised on the context that called RunWorkerAsync, here the UI
            // thread of the OK click, so dw can be updated directly.
            dw.Progress = progEvt.ProgressPercentage;
        }

        protected override bool copyCellAttributes(BaseCell cellNew, bool bPasting)
        {
            // The cast throws InvalidCastException if cellNew is not an a2b_slave_cell.
            a2b_slave_cell t_cellNew = (a2b_slave_cell)cellNew;
            // When pasting, the node is deep-copied so the new cell does not share it. Control 0
            // is then updated from the source node's part number and pin labels.
            if (bPasting)
            {
                // First initialize cellnew 'node' data structure, then initialize required variables.
                t_cellNew.nNode = (A2B.utility.DeepCopier.Duplicate<A2B.NodeProperties.ADI_A2B_NODE>(nNode));
                ((adi_a2b_slave_Base_ctrl)cellNew.controlarr[0]).UpdateSelectedIndexfromPartNum(nNode.ePartNum);
                ((adi_a2b_slave_Base_ctrl)cellNew.controlarr[0]).PinLabelUpdateFromPartNum(ref nNode);

                // This only warns the user; the copy still completes and true is returned.
                if ((t_cellNew.nNode.nConnectedToCount > 1) && (A2B.utility.SchematicInfo.SchematicStatus != "Error"))
                {
                    SigmaMessageBox.Show("Slave Node Not configured properly for Max Slots\nUpate schematic properties or manually configure node", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {

                // With an empty AlgStack the node data is not copied at all.
                if (AlgStack.Count == 0)
                {
                    return true;
                }

                t_cellNew.nNode.nProcessorID = nNode.nProcessorID;
                // This duplicate replaces the whole nNode, so the processor ID set on the line
                // above is carried over again by the copy.
                t_cellNew.nNode = (A2B.utility.DeepCopier.Duplicate<A2B.NodeProperties.ADI_A2B_NODE>(nNode));
            }
            return true;
        }
        /// --- end of copyCellAttributes(BaseCell celNew, bool bPasting)

        #region A2B_Node_Properties
        public virtual void AutoCalcPropertyInit()
        {
            //Initialize nID.
            nNode.nID = 65535;
            // Zeroing the four slot counts gives UpdateSlotCalcFromPeripheral, which only adds to
            // LUPSLOTS and LDNSLOTS, a starting point of zero.
            nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = 0x00;
            nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = 0x00;
            nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = 0x00;
            nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = 0x00;

            //Reset  Bit0:1 & Bit4:5 in REG_A2B_I2SCFG register to 0.
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xCC;

            //Reset Bit0 & Bit2 in REG_A2B_PDMCTL register.
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFA;

            //Set Bit0 in REG_A2B_SWCTL register.
            nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL |= 0x01;

            //Initialize nProcessorID to INVALID.
            nNode.nProcessorID = A2B.NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID;
            // nConnectedToCount is the index UpdateSlotCalcFromPeripheral reads from nConnectedTo.
            nNode.nConnectedToCount = 0;
        }
        /// --- end of AutoCalcPropertyInit()

        public virtual void UpdateSlotCalcFromPeripheral()
        {
            byte I2SRate, I2S_SR;
            // I2SRate is the low three bits of I2SRATE and I2S_SR is bit 6: 0x05 gives rate 5 and
            // SR 0, while 0x45 gives rate 5 and SR 1.
            I2SRate = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x07);
            I2S_SR = (byte)((nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE & 0x40) >> 6);
            // Rate 5 with SR 0 doubles every channel count before it is added, and rate 6 with SR
            // 0 quadruples it. Any other combination, including SR 1, adds the counts unscaled.
            if (I2SRate == 5 && I2S_SR == 0)
            {
                // Example: Tx0 of 2 and Tx1 of 1 at rate 5 add (2<<1)+(1<<1) = 6 to LUPSLOTS.
                nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS += (ushort)((nNode.nConnectedTo[nNode.nConnectedToCount].nNumLocalTx0Chnls << 1) +
                                             (nNode.nConnectedTo[nNode.nConnectedToCount].nNumLocalTx1Chnls << 1));
                nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS += (ushort)((nNode.nConnectedTo[nNode.nConnectedToCount].nNumLocalRx0Chnls << 1) +
                                             (nNode.nConnectedTo[nNode.nConnectedToCount].nNumLocalRx1Chnls << 1));
            }
            else if (I2SRate == 6 && I2S_SR == 0)
            {
                // At rate 6 the same counts add (2<<2)+(1<<2) = 12.
                nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS += (ushort)((nNode.nConnectedTo[nNode.nConnectedToCount].nNumLocalTx0Chnls << 2) +
                                             (nNode.nConnectedTo[nNode.nConnectedToCount].nNumLocalTx1Chnls << 2));
                nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS += (ushort)((nNode.nConnectedTo[nNode.nConnectedToCount].nNumLocalRx0Chnls << 2) +
                                             (nNode.nConnectedTo[nNode.nConnectedToCount].nNumLocalRx1Chnls << 2));
            }
            else
            {
                // Every branch uses the nConnectedTo entry at index nConnectedToCount, the current
                // count value.
                nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS += (ushort)(nNode.nConnectedTo[nNode.nConnectedToCount].nNumLocalTx0Chnls +
                                                                             nNode.nConnectedTo[nNode.nConnectedToCount].nNumLocalTx1Chnls);
                nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS += (ushort)(nNode.nConnectedTo[nNode.nConnectedToCount].nNumLocalRx0Chnls +
                                                                             nNode.nConnectedTo[nNode.nConnectedToCount].nNumLocalRx1Chnls);
            }
        }
        #endregion
    }
}
