/*
 * Adds the context-menu behaviour and property handling to a slave node cell in the A2B schematic.
 * It reacts to part-number and receive-pin changes from the cell's embedded control by showing or
 * hiding pins and adjusting I2S/PDM register bits. It computes slot bandwidth from the control
 * registers and shows it on the A and B pin tooltips. It also opens the device-properties window,
 * imports and exports node configuration files, and builds the right-click menu. Most paths end by
 * clearing the algorithm's bLinkDone flag, so the schematic must be compiled again before export.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using Northwoods.Go;
using System.Drawing;
using Analog.BaseLib;
using Analog.BaseLib.Cell;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.Pin;
using Analog.Data;
using A2B.utility;
using A2B.NodeProperties;
using System.IO;
using Analog.Logging;
using System.Linq;

namespace A2B
{
    public partial class a2b_slave_cell : BaseCell, IA2BCell
    {
        /// <summary>
        /// Runs when the control's part-number combo changes. It maps the combo index to ePartNum,
        /// with unknown indexes falling back to AD2410. It then shows or hides pins 6, 5 and 4 of
        /// the first algorithm, and removes a link from any pin it hides. Finally it marks the node
        /// inactive if the part changed and forces a relink.
        /// </summary>
        protected virtual void m_PartNumValueChanged(object sender, EventArgs e)
        {
            // The value before the change is kept so that the end of the method can tell whether
            // the part really changed.
            RALDAREN_A2B_PART_NUM_TYPE oldPartNum = nNode.ePartNum;
            int numIndex = ((raldaren_a2b_slave_ctrl)sender).cmbxPartNum.SelectedIndex;

            switch (numIndex)
            {
                case 0: 
                    nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410;                   
                    break;
                case 1: 
                    nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2401;                   
                    break;
                case 2: 
                    nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2402;                    
                    break;
                case 3: 
                    nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403;                 
                    break;
                default: 
                    nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410;                 
                    break;
            }
            // Pin 6 is decided by the control's sPartNumber string, not by the ePartNum just set.
            // It is hidden for AD2410 and AD2401 and shown, with data type B, for the other parts.
            if ( ((raldaren_a2b_slave_ctrl)sender).sPartNumber == "AD2410" ||
                 ((raldaren_a2b_slave_ctrl)sender).sPartNumber == "AD2401"  )  
            {
                //User could have selected a B pin link,so erase the built linked
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[6]).Active = false;
                ((GoObject)((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[6])).Visible = false;
                // A hidden pin must not keep a link. Only the link the enumerator yields first is
                // taken and removed from the document.
                if (((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[6]).LinksCount > 0)
                {
                    GoPortLinkEnumerator i = ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[6]).Links;
                    i.MoveNext();
                    IGoLink link_object = i.Current;
                    Document.Remove((GoObject)link_object);
                }
            }
            else
            {
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[6]).Active = true;
                ((GoObject)((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[6])).Visible = true;                
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[6]).Data = Analog.BaseLib.Pin.BasePin.PinData.B;                
            }

            // Pins 5 and 4 are decided by ePartNum. For AD2402 and AD2401 both are hidden and
            // their links removed. For every other part, AD2410 and AD2403 included, both are
            // shown.
            if ( nNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2402 || 
                 nNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2401 )  
            {
                //Update RGMII
                //User could have selected a AB pin link, so erase the built linked
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5]).Active = false;
                ((GoObject)((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5])).Visible = false;
                if (((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5]).LinksCount > 0)
                {
                    GoPortLinkEnumerator i = ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5]).Links;
                    i.MoveNext();
                    IGoLink link_object = i.Current;
                    Document.Remove((GoObject)link_object);
                }                              

                //Update MCLK
                //User could have selected a E pin link, so erase the built linked
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[4]).Active = false;
                ((GoObject)((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[4])).Visible = false;
                if (((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[4]).LinksCount > 0)
                {
                    GoPortLinkEnumerator i = ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[4]).Links;
                    i.MoveNext();
                    IGoLink link_object = i.Current;
                    Document.Remove((GoObject)link_object);
                }
            }            
            else
            {
                //Update RGMII
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5]).Active = true;
                ((GoObject)((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5])).Visible = true;

                //Update MCLK
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[4]).Active = true;
                ((GoObject)((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[4])).Visible = true;
            }
            // Re-selecting the same part keeps bActive and the control colour. A real change sets
            // bActive to 0 and greys the control.
            if (oldPartNum != nNode.ePartNum)
            {
                nNode.bActive = 0;
                ((raldaren_a2b_slave_ctrl)sender).BackColor = System.Drawing.SystemColors.ControlLight;
            }
            // Changing pins invalidates the last compile, so export and the properties window will
            // require recompiling.
            DisableLinkDone();
        }
             
        /// <summary>
        /// Runs when the receive-pin selection changes. It first clears the I2S/PDM bits owned by
        /// the Rx0, Rx1 and Tx1 selections, then sets again only those that match the current
        /// labels.
        /// </summary>
        protected void m_RxPinChanged(object sender, EventArgs e)
        {
            DisableLinkDone();

            //Reset to default value
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xCC;/*11001100*/
            // The mask 0xFA clears bits 0 and 2 of PDMCTL, which are the bits UpdateRx0Info (0x01)
            // and UpdateRx1Info (0x04) set.
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFA;/*11111010*/
            // The mask 0xF7 clears bit 3 of I2SGCFG, the 0x08 bit that UpdateRx1Info sets for Tx1
            // I2S.
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= 0xF7;/*11110111*/

            // Rx1 is checked twice, once with pin index 3 and once with 5. The first call handles
            // the Rx1 label and the second handles the Tx1 label.
            UpdateRx0Info();
            UpdateRx1Info(3);
            UpdateRx1Info(5);
        }

        /// <summary>
        /// Sets exactly one Rx0 bit from the label text. "Rx0 - I2S (PDM)" sets I2SCFG bit 0x10,
        /// and any other text sets PDMCTL bit 0x01.
        /// </summary>
        public void UpdateRx0Info()
        {
            raldaren_a2b_slave_ctrl nodecontrol = (raldaren_a2b_slave_ctrl)controlarr[0];
            if (nodecontrol.lblRx0.Text == "Rx0 - I2S (PDM)")
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x10;
            }
            else
            {
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x01;
            }
        }

        /// <summary>
        /// Sets at most one bit per call. With pinIndex 3, the Rx1 label picks I2SCFG 0x20 for I2S
        /// or PDMCTL 0x04 for PDM. With pinIndex 5, a "Tx1 - I2S" label sets I2SGCFG 0x08. Other
        /// combinations change nothing.
        /// </summary>
        public void UpdateRx1Info(int pinIndex)
        {
            raldaren_a2b_slave_ctrl nodecontrol = (raldaren_a2b_slave_ctrl)controlarr[0];
            if (nodecontrol.lblRx1.Text == "Rx1 - I2S" && pinIndex == 3)
            {                 
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x20;
            }

            else if (nodecontrol.lblRx1.Text == "Rx1 - PDM" && pinIndex == 3)
            {                        
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x4;
            }             
            else if (nodecontrol.lblTx1.Text == "Tx1 - I2S" && pinIndex == 5)
            {                
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x8;                
            }
        }   


        /// <summary>
        /// Creates the cell's embedded control and subscribes this cell to its two change events,
        /// which drive m_PartNumValueChanged and m_RxPinChanged.
        /// </summary>
        public override Control CreateAlgCtrl(int repcount)
        {
            raldaren_a2b_slave_ctrl ctrl = new raldaren_a2b_slave_ctrl();
            ctrl.PartNumValueChanged += new EventHandler(m_PartNumValueChanged);            
            ctrl.RxPinChanged += new EventHandler(m_RxPinChanged);
            return ctrl;            
        }

        /// <summary>
        /// Refreshes the control's channel counts from the control registers. Rx shows LUPSLOTS,
        /// and Tx shows LDNSLOTS plus BCDNSLOTS, so 2 and 1 display as 3.
        /// </summary>
        protected override void maybeUpdateImage()
        {
            ((raldaren_a2b_slave_ctrl)controlarr[0]).NumTextBoxRxCh.Text = nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS.ToString();
            ((raldaren_a2b_slave_ctrl)controlarr[0]).NumTextBoxTxCh.Text = (nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS + nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS).ToString();
        }

        public override void PackData(object sender, EventArgs evt)
        {   
        }

        /// <summary>
        /// Returns true only when the document has no unsaved changes and the last compile is still
        /// valid. Export uses it as its gate.
        /// </summary>
        protected virtual bool CheckLinkAndSaveDone()
        {
            bool bRes = true;

            if (((IDesignDoc)Document).Modified || ((a2b_snode_basealgo)this.AlgStack[0]).bLinkDone == false)
            {
                bRes = false;
            }

            return bRes;
        }

        /// <summary>
        /// Returns true while the algorithm's bLinkDone flag is set. OpenProps compiles first when
        /// it is false.
        /// </summary>
        protected virtual bool CheckLinkDone()
        {
            bool bRes = true;

            if (((a2b_snode_basealgo)this.AlgStack[0]).bLinkDone == false)
            {
                bRes = false;
            }

            return bRes;
        }

        /// <summary>
        /// Returns true when the design document is not marked modified.
        /// </summary>
        protected virtual bool CheckSaveDone()
        {
            bool bRes = true;

            if (((IDesignDoc)Document).Modified)
            {
                bRes = false;
            }

            return bRes;
        }

        /// <summary>
        /// Clears bLinkDone on the first algorithm. Any edit that changes pins, registers or
        /// imported data calls this so a stale compile is not trusted.
        /// </summary>
        protected virtual void DisableLinkDone()
        {
            ((a2b_snode_basealgo)this.AlgStack[0]).bLinkDone = false;
        }

        /// <summary>
        /// Writes the bandwidth figures from BWInfo onto every pin whose GPToolTipName is A or B,
        /// and copies the same text onto that pin's link tooltip. With nTotalUP_A 4 and nTotalDN_A
        /// 6, pin A shows "Rx 4-Tx 6". The values come from whatever CalcBandwidth last stored.
        /// </summary>
        public virtual void UpdateA2BPinWithSlotInfo()
        {
            int nTotalDN_B = this.nNode.BWInfo.nTotalDN_B;
            int nTotalUP_B = this.nNode.BWInfo.nTotalUP_B;
            int nTotalDN_A = this.nNode.BWInfo.nTotalDN_A;
            int nTotalUP_A = this.nNode.BWInfo.nTotalUP_A;

            BaseAlgorithm a = (BaseAlgorithm)this.AlgStack[0];
            for (int i = 0; i < a.PinCount; i++)
            {
                BasePin p = (BasePin)a.Pins[i];

                if (p.GPToolTipName == "A")
                {
                    p.ToolTipName = "Rx " + nTotalUP_A.ToString() + "-Tx " + nTotalDN_A.ToString();
                    if (p.Link != null)
                    {
                        ((p.Link as BaseLink)).CustomToolTipEnabled = true;
                        ((p.Link as BaseLink)).CustomToolTip = p.ToolTipName;
                    }
                }
                else if (p.GPToolTipName == "B")
                {
                    p.ToolTipName = "Rx " + nTotalUP_B.ToString() + "-Tx " + nTotalDN_B.ToString();
                    if (p.Link != null)
                    {
                        ((p.Link as BaseLink)).CustomToolTipEnabled = true;
                        ((p.Link as BaseLink)).CustomToolTip = p.ToolTipName;
                    }
                }
            }
        }


        /// <summary>
        /// Derives per-side slot totals from the control registers. Side A counts local plus
        /// passed-on slots, and side B counts only passed-on slots. Example: DNSLOTS 4, LDNSLOTS 2,
        /// UPSLOTS 3, LUPSLOTS 1 give DN_A 6, DN_B 4, UP_B 3 and UP_A 4.
        /// </summary>
        public virtual void CalcBandwidth()
        {
            int nDNSLOTS = nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
            int nLDNSLOTS = nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS;

            int nUPSLOTS = nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;
            int nLUPSLOTS = nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS;

            nNode.BWInfo.nTotalDN_A = nDNSLOTS + nLDNSLOTS;
            // Subtracting LDNSLOTS from the total just computed leaves DN_B equal to DNSLOTS.
            nNode.BWInfo.nTotalDN_B = nNode.BWInfo.nTotalDN_A - nLDNSLOTS;
            nNode.BWInfo.nTotalUP_B = nUPSLOTS;    
            nNode.BWInfo.nTotalUP_A = nUPSLOTS + nLUPSLOTS;
        }

        /// <summary>
        /// Looks up an open form by its Name property and closes it. Any exception raised on the
        /// way is replaced by an ArgumentException carrying the form name.
        /// </summary>
        private void closeForms(string formName)
        {
            try
            {
                // How to close a form/window if its already open 
                if (Application.OpenForms[formName] != null)
                {
                    Application.OpenForms[formName].Close();
                }
            }
            catch
            {
                throw new ArgumentException(formName);
            }
        }

        /// <summary>
        /// The name built here, document location plus cell text, is the same one OpenProps gives
        /// the properties window. That lets this method find and close that window.
        /// </summary>
        public override void CloseChildForms()
        {
            string formName = ((IDesignDoc)Document).Location + this.Text;

            closeForms(formName);
        }

        // a description and implementation of a cell's context menu
        protected override bool CreateContextMenu(GoInputEventArgs evt, GoView view)
        {
            // A fresh menu is built on every right-click, so enabled states reflect the current
            // clipboard, selection and document.
            cm = new GoContextMenu(view);

            if (ControlEnable == true)
            {
                // On a locked layer or a frozen document the menu stays empty. Returning early
                // also skips EnableCell below.
                if (this.Layer == null || this.Layer.AllowEdit == false || ((IDesignDoc)Document).IsFrozen == true)
                {
                    return true;
                }

                // The order of these calls sets the order of the entries in the menu.
                this.AddDevicePropertiesMenu(evt, view);

                this.AddImportMenu(evt, view);

                this.AddExportMenu(evt, view);

                this.AddIncludeExcludeMenu(evt, view);

                this.AddSaveInEEPROMMenu(evt, view);

                this.AddCutCopyPasteMenuItems(evt, view);

                this.AddCopyPastePropertiesMenu(evt, view);
            }

            // The cell is re-enabled whenever the document is neither frozen nor
            // password-protected, even if ControlEnable is false.
            if (((IDesignDoc)Document).IsFrozen == false && ((IDesignDoc)Document).password == null)
            {
                EnableCell();
            }

            return true;
        }

        /// <summary>
        /// The embedded control is enabled only when the node is not disabled and no properties
        /// window is open for it.
        /// </summary>
        public virtual void UpdateCellControl()
        {
            if (this.nNode.bDisabled == true)
            {
                ((UserControl)controlarr[0]).Enabled = false;
            }
            else
            {
                if (DevPropWindowOpen == true)
                {
                    ((UserControl)controlarr[0]).Enabled = false;
                }
                else
                {
                    ((UserControl)controlarr[0]).Enabled = true;
                }
            }
        }

        /// <summary>
        /// Holds the properties window while it is open, so a second request can focus it instead
        /// of opening another. a_FormClosed clears it.
        /// </summary>
        protected Form devPropsWinOpen;

        /// <summary>
        /// Opens the node properties window, or focuses it if one is already open. The cell's
        /// control is disabled first and stays disabled until the window closes or opening fails.
        /// </summary>
        public virtual void OpenProps(object sender, EventArgs e)
        {
            string sResTitle = ((IDesignDoc)Document).Location + this.Text;
            string strWindowTitle = this.Text + " (Slave, Time Division Multiplexing)";
            string strWindowTitleWithVersion = strWindowTitle + " (Configuration File Version " + nNode.sVersionNum + ")";
            ((UserControl)(this.controlarr[0])).Enabled = false;
            Ad2410IC = (AlgStack[0] as BaseAlgorithm).Dsp as AD2410;

            if (DevPropWindowOpen == false)
            {
                bool bRes = true;

                // A stale or missing compile is redone first. If that compile fails, the window is
                // refused with the bandwidth error below.
                if (CheckLinkDone() == false) 
                {
                    bRes = SchematicInfo.CompileCurrentSchematic();
                }

                if (bRes == true)
                {
                    ((UserControl)(this.controlarr[0])).Enabled = false;

                    // Bandwidth is only recomputed when the shared A2B graph exists. Otherwise
                    // BWInfo keeps its earlier values.
                    if (ADI_A2B_SharedObjects.A2BGraph != null)
                    {
                        CalcBandwidth();
                    }

                    nNode.NodeName = this.Text;

                    adi_a2b_nodeproperties_win win = new adi_a2b_nodeproperties_win(ref nNode, Ad2410IC);
                    // This name must match the one CloseChildForms builds, so closing the cell's
                    // child forms can find this window.
                    win.Name = sResTitle;
                    devPropsWinOpen = win;

                    // Closing the window restores DevPropWindowOpen, the stored reference and the
                    // control's enabled state. Register edits in the window are reported through
                    // nregisterValChanged.
                    win.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.a_FormClosed);
                    win.RegisterView_Event += new EventHandler(this.nregisterValChanged);
                    // A node with an empty version string gets the title without the version
                    // suffix.
                    if (nNode.sVersionNum == "")
                    {
                        win.Text = strWindowTitle;
                    }
                    else
                    {
                        win.Text = strWindowTitleWithVersion;
                    }
                    DevPropWindowOpen = true;
                    win.Show();
                }
                else
                {
                    SigmaMessageBox.Show("Node properties window cannot be opened because of insufficient bandwidth", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ((UserControl)(this.controlarr[0])).Enabled = true;
                }
            }
            else
            {
                // The window kept when it was opened is focused while DevPropWindowOpen is
                // true.
                if (devPropsWinOpen != null)
                {
                    devPropsWinOpen.Focus();
                }
            }
        }

        /// <summary>
        /// Resets the open-window state set in OpenProps and re-enables the cell control.
        /// </summary>
        protected virtual void a_FormClosed(object sender, System.EventArgs e)
        {
            DevPropWindowOpen = false;
            devPropsWinOpen = null;
            ((UserControl)(this.controlarr[0])).Enabled = true;
        }

        /// <summary>
        /// Event-handler wrapper that recomputes the slot totals when the stream view asks for it.
        /// </summary>
        protected virtual void ndlvlStreamView_CalcBandwidth(object sender, EventArgs e)
        {
            CalcBandwidth();
        }

        /// <summary>
        /// Copies the shared register-changed flag into the document's Modified state, then clears
        /// the flag so the next event reports only new changes.
        /// </summary>
        protected virtual void nregisterValChanged(object sender, EventArgs e)
        {
            ((IDesignDoc)Document).Modified = GraphUtility.IsRegValueChanged;
            GraphUtility.IsRegValueChanged = false;
        }

        /// <summary>
        /// Lets the user pick an XML configuration file. A file whose signature verifies is
        /// imported directly. Otherwise the signature warning is shown and import goes ahead only
        /// on Yes. Any exception ends in an error message box.
        /// </summary>
        public void OpenImportProps(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.AddExtension = true;
                openFileDialog1.Title = "Import Node Configuration File for SlaveELEMENT";
                openFileDialog1.Filter = "XML Files(*.xml)|*.xml";

                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // sign and verify xml 
                    if (XmlSign.VerifyXml(openFileDialog1.FileName))
                    {
                        ImportNCF(openFileDialog1.FileName);
                    }
                    else
                    {
                        if (SigmaMessageBox.Show(XmlSign.WarningMsg, "Import..", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            ImportNCF(openFileDialog1.FileName);
                        }
                    }
                }
            }
            catch (Exception expt)
            {
                SigmaMessageBox.Show("Error in Importing..." + expt.Message);
            }
        }
        
        /// <summary>
        /// Imports a slave configuration in two passes. The file is first read into a temporary
        /// node, so a parse error stops the import before anything is redrawn. Peripherals are then
        /// drawn from the temporary node's connection list, and the file is read again into the
        /// real node.
        /// </summary>
        protected void ImportNCF(string fileName)
        {
            // The temporary node gets its own register model and reset values from the database,
            // so it starts from defaults instead of from the current node.
            ADI_A2B_NODE nTempNode = new ADI_A2B_NODE();
            A2b243xRegModel regModelHandle = new A2b243xRegModel(ref nTempNode.aA2BAddrRegValMap);

            for (int i = 0; i < nNode.aA2BAddrRegValMap.Count; i++)
            {
                uint addressKey = nTempNode.aA2BAddrRegValMap.ElementAt(i).Key;
                nTempNode.a2b_LoadResetValuesFromDbToNode(addressKey);
            }
            // The real node is switched to the AD243x series with fixed ID register values before
            // the file is read, so the later redraw uses that generation.
            nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2435;
            nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 17;
            nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 53;
            nNode.nHighPwrSwitchCfg = 4;
            nNode.eGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES;
            CreateDictionary(ref ExportNodeParam);

            // The schematic is saved and linked before parsing, so the import starts from a
            // compiled state.
            GraphUtility.SaveSchematicOnResponse("IMPORT", Document);           
            SchematicInfo.LinkCurrentSchematic();
            try
            {
                ImportSlaveConfigFile(fileName, ref nTempNode);
            }
            catch (Exception e)
            {
                SigmaMessageBox.Show(e.ToString());
                // A failed first pass only reports the exception. The peripherals and the real
                // node are left as they were.
                return;
            }

            DisableLinkDone();
            // Cell information is reset for the node's generation before peripherals are drawn and
            // connected per the temporary node.
            DrawingUtility.InitSlvCellInfo(nNode.eGen, this);
            DrawingUtility.DrawAndConnectPeripheralForNode(this, nTempNode.nConnectedTo, nTempNode.nConnectedToCount);

            ImportSlaveConfigFile(fileName, ref nNode);

            AD2410.UpdateImportedDataToPeripherals(nNode);

            // After the data reaches the peripherals, the schematic is saved and linked again, so
            // export sees a compiled and saved state.
            SchematicInfo.SaveCurrentSchematic();
            SchematicInfo.LinkCurrentSchematic();
        }

        /// <summary>
        /// Export is allowed only after compile and save and when a host processor is connected.
        /// Each non-empty path in the dialog produces one output, the XML file, the C file or the
        /// stream C file, and the three are independent.
        /// </summary>
        public void OpenExportProps(object sender, EventArgs e)
        {
            try
            {
                if (CheckLinkAndSaveDone() != true)
                {
                    SigmaMessageBox.Show("There are changes that are not compiled and saved.\nPlease compile and save.",
                                                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
                else if (nNode.nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
                {
                    SigmaMessageBox.Show("Please connect the host to the node\nbefore opening the window for export node configuration file.",
                                                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                NodeExportWin dialog = new NodeExportWin(RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, nNode.sVersionNum, ref SlaveExportProperties);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    if (dialog.textBoxExpNcf.Text != null && dialog.textBoxExpNcf.Text.Length > 0)
                    {
                        ExportSlaveNodeConfigFile(dialog.textBoxExpNcf.Text, dialog.textBoxVersion.Text);
                    }
                    if (dialog.textBoxExpNcfC.Text != null && dialog.textBoxExpNcfC.Text.Length > 0)
                    {
                        ExportSlaveNodeConfigFileC(nNode, dialog.textBoxExpNcfC.Text, dialog.textBoxVersion.Text, false);
                    }
                    if (dialog.textBoxExpNsfC.Text != null && dialog.textBoxExpNsfC.Text.Length > 0)
                    {
                        dialog.ExportStreamNodeConfigFileC(nNode, dialog.textBoxExpNsfC.Text, dialog.textBoxVersion.Text);
                    }
                }
            }
            catch (Exception expt)
            {
                SigmaMessageBox.Show("Error in Exporting..." + expt.Message);
            }
        }

        /// <summary>
        /// Adds the entry that opens the properties window through OpenProps.
        /// </summary>
        protected void AddDevicePropertiesMenu(GoInputEventArgs evt, GoView view)
        {
            MenuItem devicePropsItem = new MenuItem("Device properties", new EventHandler(OpenProps));
            cm.MenuItems.Add(devicePropsItem);
        }

        /// <summary>
        /// Delete and Cut both depend on CanDelete. Paste depends on the view's clipboard state.
        /// </summary>
        protected override void AddCutCopyPasteMenuItems(GoInputEventArgs evt, GoView view)
        {
            cm.MenuItems.Add(new MenuItem("-"));

            MenuItem menuitemDel = new MenuItem("Delete", new EventHandler(Delete_Command));
            if (CanDelete() == false)
                menuitemDel.Enabled = false;
            cm.MenuItems.Add(menuitemDel);

            cm.MenuItems.Add(new MenuItem("-"));

            MenuItem menuitemCut = new MenuItem("Cut", new EventHandler(Cut_Command));
            if (CanDelete() == false)
                menuitemCut.Enabled = false;

            MenuItem menuitemCopy = new MenuItem("Copy", new EventHandler(Copy_Command));
            if (CanCopy() == false)
                menuitemCopy.Enabled = false;

            MenuItem menuitemPaste = new MenuItem("Paste", new EventHandler(Paste_Command));
            if (view.CanEditPaste() == false)
                menuitemPaste.Enabled = false;
            else
            {
                // The click point is shifted by the current scroll positions before SetPasteOffset
                // gets it, so the offset also holds when the view is scrolled.
                Point pt = new Point(evt.ViewPoint.X + view.HorizontalScrollBar.Value, evt.ViewPoint.Y + view.VerticalScrollBar.Value);
                BaseDesignView v = view as BaseDesignView;
                if (v != null)
                    v.SetPasteOffset(pt);
            }

            cm.MenuItems.Add(menuitemCut);
            cm.MenuItems.Add(menuitemCopy);
            cm.MenuItems.Add(menuitemPaste);
        }

        /// <summary>
        /// Both entries are always added. Paste is disabled unless the clipboard holds "NodeProp"
        /// data that is an ADI_A2B_NODE of the same node type as this cell.
        /// </summary>
        protected void AddCopyPastePropertiesMenu(GoInputEventArgs evt, GoView view)
        {
            MenuItem MenuItemCopy = new MenuItem("Copy device properties", CopyDeviceProperties);
            MenuItem MenuItemPaste = new MenuItem("Paste device properties",
                                                    PasteDeviceProperties);

            cm.MenuItems.Add(MenuItemCopy);
            cm.MenuItems.Add(MenuItemPaste);

            if (Clipboard.ContainsData("NodeProp") == false)
            {
                MenuItemPaste.Enabled = false;
                return;
            }

            ADI_A2B_NODE tmpNode = Clipboard.GetData("NodeProp") as ADI_A2B_NODE;
            if (tmpNode == null)
            {
                MenuItemPaste.Enabled = false;
                return;
            }

            if (tmpNode.eType != nNode.eType)
            {
                MenuItemPaste.Enabled = false;
            }            
        }

        /// <summary>
        /// Puts this node on the clipboard under the format name "NodeProp", which
        /// AddCopyPastePropertiesMenu checks. Any exception is swallowed, so a failed copy shows no
        /// message.
        /// </summary>
        public void CopyDeviceProperties(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetData("NodeProp", nNode);
            }
            catch (Exception)
            {
            }
        }
    }
}
