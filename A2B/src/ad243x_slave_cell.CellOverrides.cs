/*
 * Implements the 243x-family behaviour of a slave cell in a schematic document, keeping the node
 * model nNode, the pins of the first algorithm in AlgStack and the cell's control in controlarr[0]
 * in step. A part-number change arrives from the control through the event wired in CreateAlgCtrl;
 * it rewrites ID, SPI and switch registers, then activates or hides pins and removes links from
 * hidden ones. FinishDeserialize pushes the loaded part number back into the control after a
 * document loads. The remaining overrides serialize extra register groups, open a single
 * properties window, paste register groups from the clipboard, fill slot counts into the control
 * and lay out the cell frame and pins.
 */
using System;
using System.Collections.Generic;
using Northwoods.Go;
using Analog.BaseLib;
using Analog.BaseLib.Cell;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.Pin;
using System.Drawing;
using System.Runtime.Serialization;
using Analog.Logging;
using System.Windows.Forms;
using System.Drawing.Design;
using Analog.Data;
using A2B.NodeProperties;
using static l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto;
using A2B.utility;

namespace A2B
{
    public partial class ad243x_slave_cell : ad242x_slave_cell
    {
        /// <summary>
        /// Writes the base cell's data first, then eleven register groups of nNode.oProperties and
        /// nNode.oAssignInfo, each under a key returned by TK.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue(TK(8058), nNode.oProperties.nSpiRegister);
            info.AddValue(TK(8104), nNode.oProperties.nTxXbarRegister);
            info.AddValue(TK(8156), nNode.oProperties.nRxXbarRegister);
            info.AddValue(TK(8208), nNode.oProperties.nVmtrRegister);
            info.AddValue(TK(8256), nNode.oProperties.nDataTunlRegister);
            info.AddValue(TK(8312), nNode.oProperties.nPwmRegister);
            info.AddValue(TK(8358), nNode.oProperties.nCTLRegister);
            info.AddValue(TK(8404), nNode.oProperties.nTUNINGRegister);
            info.AddValue(TK(8456), nNode.oProperties.nSTATRegister);
            info.AddValue(TK(8504), nNode.oProperties.nKeyRegister);
            info.AddValue(TK(8550), nNode.oProperties.nMiscRegister);
            info.AddValue(TK(8598), nNode.oAssignInfo);
        }

        /// <summary>
        /// Works from the text of the control's selected item. Each of four recognised strings sets
        /// ePartNum and the product and version ID registers, and any other text falls back to the
        /// same values as the fourth. Pins and the activity state are then updated to match the new
        /// part.
        /// </summary>
        protected override void m_PartNumValueChanged(object sender, EventArgs e)
        {
            RALDAREN_A2B_PART_NUM_TYPE eOldPartNum = nNode.ePartNum;
            string sPartNum = ((adi_a2b_slave243x_ctrl)sender).cmbxPartNum.SelectedItem.ToString();
            if (sPartNum == TK(13666))
            {
                nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2431;
                nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 49;
                nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 16;
                // Clears the low two bits of SPICFG and then sets bit 1, so those bits end as
                // binary 10 whatever they held; for example 0x0007 becomes 0x0004 and then 0x0006.
                nNode.oProperties.nSpiRegister.nREG_A2B_SPICFG &= 0xFFFC;
                nNode.oProperties.nSpiRegister.nREG_A2B_SPICFG |= 0x02;
            }
            else if (sPartNum == TK(13682))
            {
                nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2432;
                nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 50;
                nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 16;
                nNode.oProperties.nSpiRegister.nREG_A2B_SPICFG &= 0xFFFC;
                nNode.oProperties.nSpiRegister.nREG_A2B_SPICFG |= 0x02;
            }
            else if (sPartNum == TK(13698))
            {
                nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2433;
                nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 51;
                nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 16;
                // Only this part clears nHighPwrSwitchCfg, which forces SWCTL5 to 0 in the check
                // below; the other parts keep their earlier switch setting.
                nNode.nHighPwrSwitchCfg = 0x00;
            }
            else if (sPartNum == TK(13714))
            {
                nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2435;
                nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 53;
                nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 16;
            }
            else
            {
                nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2435;
                nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 53;
                nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 16;
            }
            // SWCTL5 is 1 only when nHighPwrSwitchCfg is exactly 4 and is 0 for every other value.
            if (nNode.nHighPwrSwitchCfg == 4)
                nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL5 = 1;
            else
                nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL5 = 0;

            // This test reads the control's sPartNumber property rather than the selected item
            // read above, though both are compared with the same key; pin 8 is hidden only when it
            // matches and is otherwise re-enabled as a synchronous pin.
            if (((adi_a2b_slave243x_ctrl)sender).sPartNumber == TK(13666))
            {
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[8]).Active = false;
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[8]).Visible = false;
                // Only the first link returned by the enumerator is removed, so a hidden pin
                // holding several links keeps the rest.
                if (((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[8]).LinksCount > 0)
                {
                    var links = ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[8]).Links;
                    links.MoveNext();
                    IGoLink link = links.Current;
                    Document.Remove((GoObject)link);
                }
            }
            else
            {
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[8]).Active = true;
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[8]).Visible = true;
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[8]).Data = BasePin.PinData.SYNCHRONOUS;
            }
            // AD2431 and AD2432 hide pins 7, 6, 5 and 2 and drop a link from each; every other
            // part shows them again and resets pin 2 to carry synchronous data.
            if (nNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2432 || nNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2431)
            {
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[7]).Active = false;
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[7]).Visible = false;
                if (((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[7]).LinksCount > 0)
                {
                    var links = ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[7]).Links;
                    links.MoveNext();
                    IGoLink link = links.Current;
                    Document.Remove((GoObject)link);
                }
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[6]).Active = false;
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[6]).Visible = false;
                if (((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[6]).LinksCount > 0)
                {
                    var links = ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[6]).Links;
                    links.MoveNext();
                    IGoLink link = links.Current;
                    Document.Remove((GoObject)link);
                }
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5]).Active = false;
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5]).Visible = false;
                if (((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5]).LinksCount > 0)
                {
                    var links = ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5]).Links;
                    links.MoveNext();
                    IGoLink link = links.Current;
                    Document.Remove((GoObject)link);
                }
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[2]).Active = false;
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[2]).Visible = false;
                if (((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[2]).LinksCount > 0)
                {
                    var links = ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[2]).Links;
                    links.MoveNext();
                    IGoLink link = links.Current;
                    Document.Remove((GoObject)link);
                }
            }
            else
            {
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[7]).Active = true;
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[7]).Visible = true;
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[6]).Active = true;
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[6]).Visible = true;
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5]).Active = true;
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5]).Visible = true;
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[2]).Active = true;
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[2]).Visible = true;
                ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[2]).Data = BasePin.PinData.SYNCHRONOUS;
            }
            // Only a real change of part clears bActive and greys the control; picking the part
            // already set leaves both untouched.
            if (eOldPartNum != nNode.ePartNum)
            {
                nNode.bActive = 0;
                ((Control)sender).BackColor = SystemColors.ControlLight;
            }
            // Runs on every path, after the pins and links have been settled.
            DisableLinkDone();
        }

        /// <summary>
        /// Once a document has loaded, this copies nNode.ePartNum into the control's selection and
        /// pin labels; any exception is reported in a message box instead of being thrown.
        /// </summary>
        public override void FinishDeserialize()
        {
            try
            {
                adi_a2b_slave_Base_ctrl AlgForm;
                AlgForm = (adi_a2b_slave_Base_ctrl)controlarr[0];
                AlgForm.UpdateSelectedIndexfromPartNum(nNode.ePartNum);
                AlgForm.PinLabelUpdateFromPartNum(ref nNode);
            }
            catch
            {
                SigmaMessageBox.Show(TK(20046));
            }
        }

        /// <summary>
        /// For the part matching TK(13714) alone, pin 5's tooltip name is picked from the text of
        /// lblTx1. For any part, if pin 5 is linked and its tooltip name now equals the linked
        /// pin's, that first link is removed.
        /// </summary>
        protected override void m_TxPinChanged(object sender, EventArgs e)
        {
            if (((adi_a2b_slave243x_ctrl)sender).sPartNumber == TK(13714))
            {
                if (((adi_a2b_slave243x_ctrl)sender).lblTx1.Text == TK(20094))
                {
                    ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5]).GPToolTipName = TK(20104);
                }
                else
                {
                    ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5]).GPToolTipName = TK(20114);
                }
            }
            if (((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5]).LinksCount > 0)
            {
                String pin1Name = ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5]).GPToolTipName;
                String pin2Name = ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5]).LinkedPin.GPToolTipName;
                // Both names are compared after the tooltip has been updated, so a link becomes
                // invalid as soon as the label change makes the two ends carry the same name.
                if (pin1Name == pin2Name)
                {
                    var links = ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5]).Links;
                    links.MoveNext();
                    IGoLink link = links.Current;
                    Document.Remove((GoObject)link);
                }
            }
            DisableLinkDone();
        }

        /// <summary>
        /// Subscribes m_PartNumValueChanged to the new control, so that handler receives this
        /// control as sender, which its casts require.
        /// </summary>
        public override System.Windows.Forms.Control CreateAlgCtrl(int repcount)
        {
            adi_a2b_slave243x_ctrl algform = new adi_a2b_slave243x_ctrl();
            algform.PartNumValueChanged += new EventHandler(m_PartNumValueChanged);
            return algform;
        }

        /// <summary>
        /// Builds a fresh context menu on each call. The editing items are added only when
        /// ControlEnable is set, the layer exists and allows edits, and the document is not frozen.
        /// The early return skips the EnableCell step below. The method always returns true.
        /// </summary>
        protected override bool CreateContextMenu(GoInputEventArgs evt, GoView view)
        {
            cm = new GoContextMenu(view);
            if (ControlEnable)
            {
                if (Layer == null || !Layer.AllowEdit || ((IDesignDoc)Document).IsFrozen)
                    return true;
                AddDevicePropertiesMenu(evt, view);
                AddImportMenu(evt, view);
                AddExportMenu(evt, view);
                AddIncludeExcludeMenu(evt, view);
                AddCutCopyPasteMenuItems(evt, view);
                AddCopyPastePropertiesMenu(evt, view);
            }
            // The cell is re-enabled only in an unfrozen document whose password is null.
            if (!((IDesignDoc)Document).IsFrozen && ((IDesignDoc)Document).password == null)
                EnableCell();
            return true;
        }

        /// <summary>
        /// Bit 7 of LDNSLOTS picks the mode. When it is clear, Rx shows LUPSLOTS and Tx shows
        /// LDNSLOTS + BCDNSLOTS + UPCount; for example 2, 3, 1 and 4 give Rx "2" and Tx "8". When
        /// it is set, Rx is LUPSLOTS plus the low seven bits of LDNSLOTS and Tx is DNCount +
        /// UPCount; for example LDNSLOTS 0x84 and LUPSLOTS 2 give Rx "6".
        /// </summary>
        public override void UpdateSLotInfoInControl(int DNCount, int UPCount)
        {
            if ((nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x80) == 0)
            {
                ((adi_a2b_slave243x_ctrl)controlarr[0]).NumTextBoxRxCh.Text = nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS.ToString();
                ((adi_a2b_slave243x_ctrl)controlarr[0]).NumTextBoxTxCh.Text = (nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS + nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS + UPCount).ToString();
            }
            else
            {
                int slot = nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS + (nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x7F);
                ((adi_a2b_slave243x_ctrl)controlarr[0]).NumTextBoxRxCh.Text = slot.ToString();
                ((adi_a2b_slave243x_ctrl)controlarr[0]).NumTextBoxTxCh.Text = (DNCount + UPCount).ToString();
            }
        }

        /// <summary>
        /// Opens the properties window only once per cell. The window's Name is the document
        /// location plus the cell text; the window kept when it opens is focused on a later
        /// request.
        /// </summary>
        public override void OpenProps(object sender, EventArgs e)
        {
            string apPath = ((IDesignDoc)Document).Location + Text;
            string title = Text + TK(13756);
            String NewAurixTitle = title + TK(13782) + nNode.sVersionNum;
            ((Control)controlarr[0]).Enabled = false;
            // The as-cast leaves Ad2410IC null when the first algorithm's Dsp is not an AD2410,
            // and the window is built with that value.
            Ad2410IC = (((BaseAlgorithm)AlgStack[0]).Dsp as AD2410);

            if (DevPropWindowOpen == false)
            {
                bool compileSucceeded = true;
                // The schematic is compiled only when CheckLinkDone reports false; if the links
                // are already done, compileSucceeded stays true and the window opens straight
                // away.
                if (CheckLinkDone() == false)
                    compileSucceeded = SchematicInfo.CompileCurrentSchematic();
                if (compileSucceeded)
                {
                    //Block User to operate on A2B Schematic Network while compiling.
                    ((Control)controlarr[0]).Enabled = false;

                    // Bandwidth is recalculated only when the shared graph exists.
                    if (NodeProperties.ADI_A2B_SharedObjects.A2BGraph != null)
                        CalcBandwidth();

                    nNode.NodeName = Text;

                    //Open Device Properties Window.
                    zaltemex43xnodeproperties_win win = new zaltemex43xnodeproperties_win(ref nNode, Ad2410IC, ref RegModelSlv);
                    // The name becomes the document location plus the cell text, as described in
                    // the summary above.
                    win.Name = apPath;
                    // This reference is kept so that a later request while the window is open can
                    // focus it instead of creating another.
                    devPropsWinOpen = win;
                    win.CalcBandwidth_Event += new EventHandler(ndlvlStreamView_CalcBandwidth);
                    win.FormClosed += new FormClosedEventHandler(a_FormClosed);
                    win.RegisterView_Event += new EventHandler(nregisterValChanged);

                    // Appends the version suffix only when sVersionNum is non-empty; a null value
                    // also takes the versioned title.
                    if (nNode.sVersionNum == "")
                    {
                        win.Text = title;
                    }
                    else
                    {
                        win.Text = NewAurixTitle;
                    }
                    // The flag is set before Show, so a second request arriving while the window
                    // is open goes to the focus branch.
                    DevPropWindowOpen = true;
                    win.Show();
                }
                else
                {
                    // On a failed compile the error is shown and the control disabled earlier is
                    // enabled again; no window is created.
                    Analog.Logging.SigmaMessageBox.Show(TK(13812), TK(984), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ((Control)controlarr[0]).Enabled = true;
                }
            }
            else
            {
                if (devPropsWinOpen != null)
                {
                    devPropsWinOpen.Focus();
                }
            }
        }

        /// <summary>
        /// Reads a node object stored on the clipboard under the format returned by TK(13866). A
        /// different part number needs a Yes answer before anything is copied, and register groups
        /// are copied only when the node types match. Any exception is swallowed, so a failure part
        /// way through leaves the groups already assigned in place.
        /// </summary>
        public override void PasteDeviceProperties(object sender, EventArgs e)
        {
            try
            {
                if (Clipboard.ContainsData(TK(13866)))
                {
                    ADI_A2B_NODE newnNode;
                    newnNode = (Clipboard.GetData(TK(13866)) as ADI_A2B_NODE);
                    if (newnNode.ePartNum != nNode.ePartNum)
                    {
                        // The TK(13884) text is removed from both enum names to shorten them for
                        // the confirmation message.
                        string oldPartNum = newnNode.ePartNum.ToString().Replace(TK(13884), "");
                        string newPartNum = nNode.ePartNum.ToString().Replace(TK(13884), "");
                        if (SigmaMessageBox.Show(TK(13904) + oldPartNum + TK(13972) + newPartNum + TK(13984), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            return;
                    }
                    if (newnNode.eType == this.nNode.eType)
                    {
                        nNode.oProperties.nCTLRegister = newnNode.oProperties.nCTLRegister;
                        nNode.oProperties.nSTATRegister = newnNode.oProperties.nSTATRegister;
                        nNode.oProperties.nINTRegister = newnNode.oProperties.nINTRegister;
                        nNode.oProperties.nPRBSRegister = newnNode.oProperties.nPRBSRegister;
                        nNode.oProperties.nGPIODRegister = newnNode.oProperties.nGPIODRegister;
                        nNode.oProperties.nMailBoxRegister = newnNode.oProperties.nMailBoxRegister;
                        nNode.oProperties.nTUNINGRegister = newnNode.oProperties.nTUNINGRegister;
                        nNode.oProperties.nSHADOWRegister = newnNode.oProperties.nSHADOWRegister;
                        nNode.oProperties.nI2CI2SRegister = newnNode.oProperties.nI2CI2SRegister;
                        nNode.oProperties.nPINIORegister = newnNode.oProperties.nPINIORegister;
                        nNode.oProperties.nCHIPTSTRegister = newnNode.oProperties.nCHIPTSTRegister;
                        nNode.oProperties.nEFUSERegister = newnNode.oProperties.nEFUSERegister;
                        nNode.oProperties.nKeyRegister = newnNode.oProperties.nKeyRegister;
                        nNode.oProperties.nMiscRegister = newnNode.oProperties.nMiscRegister;
                        nNode.oProperties.nPwmRegister = newnNode.oProperties.nPwmRegister;
                        nNode.oProperties.nRxXbarRegister = newnNode.oProperties.nRxXbarRegister;
                        nNode.oProperties.nTxXbarRegister = newnNode.oProperties.nTxXbarRegister;
                        nNode.oProperties.nPwmRegister = newnNode.oProperties.nPwmRegister;
                        nNode.oProperties.nVmtrRegister = newnNode.oProperties.nVmtrRegister;
                        nNode.oProperties.nSpiRegister = newnNode.oProperties.nSpiRegister;
                        nNode.oProperties.nDataTunlRegister = newnNode.oProperties.nDataTunlRegister;
                        // Only a source from the 241x series needs translation: its CLKCFG bits
                        // are mapped onto CLK2CFG of the target.
                        switch (newnNode.eGen)
                        {
                            case RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES:
                                // Bit 0 of the source CLKCFG sets bit 7 of CLK2CFG, and bit 1
                                // being clear sets bit 0; for example CLKCFG 0x01 ORs both 0x80
                                // and 0x01 in. Bits are only ORed in, never cleared.
                                if ((newnNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG & 0x01) == 0x01)
                                {
                                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= 0x80;
                                }
                                if ((newnNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG & 0x02) != 0x02)
                                {
                                    nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= 0x01;
                                }
                                break;
                            case RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES:
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Resizes the cell frame only when both the algorithm panel and the label exist.
        /// </summary>
        protected override void LayoutRectangle(int inputpins, int ouputpins, int pinheight)
        {
            if (_pnlAlg != null && Label != null)
            {
                PointF pLocation = new PointF(0, 0);
                Size sz = new Size(10, 10);

                // The height is the larger of panel height + 10 and the taller pin column ×
                // pinheight + 4; for example a 100-pixel panel with 3 and 5 pins at 20 pixels
                // gives max(110, 104) = 110.
                int Maxheight = (int)(Math.Max(_pnlAlg.Height + 10, Math.Max(inputpins, ouputpins) * pinheight + 4));
                // When either pin count is zero, the frame keeps the default 10 × 10 size at the
                // origin.
                if (inputpins != 0 && ouputpins != 0)
                {
                    pLocation = new PointF((int)(AlgorithmPanel.Location.X - ctrlsToPinsGap - 9), AlgorithmPanel.Location.Y - 3);
                    sz = new Size((int)(AlgorithmPanel.Width + 2 * ctrlsToPinsGap + 17), Maxheight);
                }// Maxheight have been added
                rect.Size = sz;

                rect.SetSpotLocation(44, pLocation);
                Size = sz;
            }
        }

        /// <summary>
        /// Places every pin of algCalc that faces dirCalc beside the panel, keeping a running index
        /// in pinn, and returns the updated index so the caller can continue counting from it.
        /// </summary>
        protected override int LayoutAlgPins2(BaseAlgorithm algCalc, BasePin.PinDirection dirCalc, System.Drawing.PointF ptSrc, int pinn, int inpinn, int outpinn)
        {

            float ipy = AlgorithmPanel.Height;
            float px = 0;

            foreach (BasePin pin in algCalc.Pins)
            {
                if (pin.Direction == dirCalc)
                {
                    if (dirCalc == BasePin.PinDirection.In)
                    {
                        // Input pins are spread evenly, excluding both edges, at height ×
                        // (k+1)/(count+1); for a 120-pixel panel and three inputs starting at 0,
                        // the offsets are 30, 60 and 90.
                        px = ipy * (1 + pinn) / (float)(inpinn + 1);
                        pinn++;
                        pin.SetSpotLocation(4, new PointF(ptSrc.X - ctrlsToPinsGap, ptSrc.Y + px));
                    }
                    else
                    {
                        // Output pins start 3 pixels from the top, spaced by height/count; for a
                        // 120-pixel panel and four outputs, the offsets are 3, 33, 63 and 93.
                        px = ipy * pinn / (float)(outpinn) + 3;
                        pinn++;
                        pin.SetSpotLocation(2, new PointF(ptSrc.X + ctrlsToPinsGap, ptSrc.Y + px));
                    }
                }
            }
            return pinn;
        }

        /// <summary>
        /// Resets the node before automatic calculation: ID 65535, bit 0 of SWCTL set, an INVALID
        /// processor ID and a connection count of zero.
        /// </summary>
        public override void AutoCalcPropertyInit()
        {
            nNode.nID = 65535;
            nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL |= 0x01;
            nNode.nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID;
            nNode.nConnectedToCount = 0;
        }
    }
}
