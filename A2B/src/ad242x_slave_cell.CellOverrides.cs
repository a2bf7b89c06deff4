/*
 * Customizes a slave node cell in a diagram built on the Northwoods.Go library. It saves and
 * restores extra register state, reacts to part-number and pin-mode changes on its settings
 * control, and opens the node's register properties window. CreateAlgCtrl builds the settings
 * control and subscribes the handlers, which show, hide or relabel the ports at Pins[3] to Pins[6]
 * of the first algorithm in AlgStack and delete links that no longer fit. Every handler ends by
 * calling DisableLinkDone, so any pin or part change leaves bLinkDone false, and OpenProps
 * compiles the schematic when CheckLinkDone reports false. GetObjectData and FinishDeserialize
 * share the bTx1AsRx1 flag, which picks the Pins[5] label.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using Northwoods.Go;


using Analog.BaseLib;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.Cell;
using Analog.BaseLib.Pin;
using Analog.Data;
using Analog.Logging;

namespace A2B
{
    public partial class ad242x_slave_cell : a2b_slave_cell
    {
        #region Declarations
        #endregion
        /// <summary>
        /// Runs after the base deserialization has filled the fields, then relabels the Pins[5]
        /// tooltip from bTx1AsRx1 and sets nHighPwrSwitchCfg to zero, so a loaded node starts with
        /// that value cleared. Any exception, including one from base.FinishDeserialize, is caught
        /// and shown in a message box rather than propagated, so loading goes on with whatever
        /// state was set before the failure.
        /// </summary>
        public override void FinishDeserialize()
        {
            try
            {
                base.FinishDeserialize();
                // True gives the receive-pair label and false the transmit-pair label;
                // GetObjectData and m_TxPinChanged compare against the same two strings, so all
                // three places must keep them identical.
                if (bTx1AsRx1)
                    ((BasePin) ((BaseAlgorithm) AlgStack[0]).Pins[5]).GPToolTipName = "RxP2/RxN2";
                else
                    ((BasePin) ((BaseAlgorithm) AlgStack[0]).Pins[5]).GPToolTipName = "TxP1/TxN1";
                nNode.nHighPwrSwitchCfg = 0x0;
            }
            catch (Exception exc)
            {
                SigmaMessageBox.Show("FinishDeserialize - " + exc.Message);
            }
        }
        /// <summary>
        /// Converts object to be serialized to a binary stream
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // The base class writes its own entries first. Each entry below pairs a key looked up
            // from the string table by number with one register byte or offset of nNode: control,
            // I2S, pin I/O, both mailboxes, GPIO-D, slot masks and offsets, interrupt type and PDM
            // control. The keys must match the ones used when the cell is read back.
            base.GetObjectData(info, context);
            info.AddValue(global::StringProtection.StringTable.Get(44216), nNode.oProperties.nCTLRegister.nREG_AD242X0_BMMCFG);
            info.AddValue(global::StringProtection.StringTable.Get(44304), nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL);
            info.AddValue(global::StringProtection.StringTable.Get(51750), nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRSOFFS);
            info.AddValue(global::StringProtection.StringTable.Get(51800), nNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG);
            info.AddValue(global::StringProtection.StringTable.Get(44350), nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG);
            info.AddValue(global::StringProtection.StringTable.Get(44394), nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG);
            info.AddValue(global::StringProtection.StringTable.Get(51842), nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0CTL);
            info.AddValue(global::StringProtection.StringTable.Get(51888), nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0STAT);
            info.AddValue(global::StringProtection.StringTable.Get(51936), nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B0);
            info.AddValue(global::StringProtection.StringTable.Get(51980), nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B1);
            info.AddValue(global::StringProtection.StringTable.Get(52024), nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B2);
            info.AddValue(global::StringProtection.StringTable.Get(52068), nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B3);
            info.AddValue(global::StringProtection.StringTable.Get(52112), nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1CTL);
            info.AddValue(global::StringProtection.StringTable.Get(52158), nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1STAT);
            info.AddValue(global::StringProtection.StringTable.Get(52206), nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B0);
            info.AddValue(global::StringProtection.StringTable.Get(52250), nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B1);
            info.AddValue(global::StringProtection.StringTable.Get(52294), nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B2);
            info.AddValue(global::StringProtection.StringTable.Get(52338), nNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B3);
            info.AddValue(global::StringProtection.StringTable.Get(44438), nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN);
            info.AddValue(global::StringProtection.StringTable.Get(44482), nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK);
            info.AddValue(global::StringProtection.StringTable.Get(44530), nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK);
            info.AddValue(global::StringProtection.StringTable.Get(44578), nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK);
            info.AddValue(global::StringProtection.StringTable.Get(44626), nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK);
            info.AddValue(global::StringProtection.StringTable.Get(44674), nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK);
            info.AddValue(global::StringProtection.StringTable.Get(44722), nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK);
            info.AddValue(global::StringProtection.StringTable.Get(44770), nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK);
            info.AddValue(global::StringProtection.StringTable.Get(44818), nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK);
            info.AddValue(global::StringProtection.StringTable.Get(44866), nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODDAT);
            info.AddValue(global::StringProtection.StringTable.Get(44912), nNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV);
            info.AddValue(global::StringProtection.StringTable.Get(52382), nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0);
            info.AddValue(global::StringProtection.StringTable.Get(52426), nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1);
            info.AddValue(global::StringProtection.StringTable.Get(52470), nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2);
            info.AddValue(global::StringProtection.StringTable.Get(52514), nNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3);
            info.AddValue(global::StringProtection.StringTable.Get(52558), nNode.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET);
            info.AddValue(global::StringProtection.StringTable.Get(52604), nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0);
            info.AddValue(global::StringProtection.StringTable.Get(52648), nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1);
            info.AddValue(global::StringProtection.StringTable.Get(52692), nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2);
            info.AddValue(global::StringProtection.StringTable.Get(52736), nNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3);
            info.AddValue(global::StringProtection.StringTable.Get(52780), nNode.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET);
            info.AddValue(global::StringProtection.StringTable.Get(52826), nNode.oProperties.nINTRegister.nREG_AD242X0_LINTTYPE);
            info.AddValue(global::StringProtection.StringTable.Get(44958), nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2);
            // The two additional offsets are stored after the register values, next to the up and
            // down masks and offsets above.
            info.AddValue(global::StringProtection.StringTable.Get(52872), nNode.AdditionalUpOffset);
            info.AddValue(global::StringProtection.StringTable.Get(52916), nNode.AdditionalDnOffset);
            // The flag is refreshed from the label on the settings control before it is written,
            // so the saved value mirrors what the user sees. The empty catch means a failing cast
            // or a missing control skips only this entry, and the program-register settings below
            // are still written.
            try
            {
                // Only this part number writes the flag entry; for any other part no entry is
                // added.
                if (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428)
                {
                    if (((raldaren_a2b_slave_ctrl)controlarr[0]).lblTx1.Text == "RxP2/RxN2")
                        bTx1AsRx1 = true;
                    else
                        bTx1AsRx1 = false;
                    info.AddValue(global::StringProtection.StringTable.Get(45050), bTx1AsRx1);
                }
            }
            catch
            { }
            // Casting to object selects the AddValue overload taking object, so the whole settings
            // object is stored and its own serialization applies.
            info.AddValue(global::StringProtection.StringTable.Get(52964), (object)nNode.oSlvPrgRegSettings);
        }

        /// <summary>
        /// Handles the settings control's part-number change. It maps the combo-box index to a part
        /// enum and its product and version ID bytes, then shows or hides the ports the chosen part
        /// lacks, and resets state only when the part really changed. The sender is cast to the
        /// control type built in CreateAlgCtrl throughout, so it must be that control.
        /// </summary>
        protected override void m_PartNumValueChanged(object sender, EventArgs e)
        {
            // Kept so the end of the method can tell a real change apart from reselecting the same
            // part.
            NodeProperties.RALDAREN_A2B_PART_NUM_TYPE ePrevPartNum = nNode.ePartNum;

            // For example, index 3 sets product 0x28 and version 0x0, while index 0 sets product
            // 0x25 and version 0x2. An index outside 0 to 7, such as -1 for no selection, falls to
            // default, which sets the same part and version as index 0 but leaves the product byte
            // at its previous value.
            switch (((raldaren_a2b_slave242x_ctrl)sender).cmbxPartNum.SelectedIndex)
            {
                case 0:
                    nNode.ePartNum = NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425;
                    nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 0x25;
                    nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x2;
                    break;
                case 1:
                    nNode.ePartNum = NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2421;
                    nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 0x21;
                    nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x2;
                    break;
                case 2:
                    nNode.ePartNum = NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2422;
                    nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 0x22;
                    nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x2;
                    break;
                case 3:
                    nNode.ePartNum = NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428;
                    nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 0x28;
                    nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x0;
                    break;
                case 4:
                    nNode.ePartNum = NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2426;
                    nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 0x26;
                    nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x0;
                    break;
                case 5:
                    nNode.ePartNum = NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427;
                    nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 0x27;
                    nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x0;
                    break;
                case 6:
                    nNode.ePartNum = NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2420;
                    nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 0x29;
                    nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x0;
                    break;
                case 7:
                    nNode.ePartNum = NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423;
                    nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT = 0x23;
                    nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x2;
                    break;
                default:
                    nNode.ePartNum = NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425;
                    nNode.oProperties.nIDRegister.nREG_A2B_VERSION = 0x2;
                    break;
            }

            // Ports are picked by fixed index; m_TxPinChanged and FinishDeserialize also assume
            // the Tx1 port sits at index 5.
            BasePin pinBoostEn = (BasePin)((BaseAlgorithm)AlgStack[0]).Pins[3];
            BasePin pinRx = (BasePin)((BaseAlgorithm)AlgStack[0]).Pins[4];
            BasePin pinTx1 = (BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5];
            BasePin pinVddExt = (BasePin)((BaseAlgorithm)AlgStack[0]).Pins[6];

            //Hide the vdd ext pin for the part numbers listed below.
            if (((raldaren_a2b_slave242x_ctrl)sender).sPartNumber == "AD2424" || ((raldaren_a2b_slave242x_ctrl)sender).sPartNumber == "AD2425" ||
                ((raldaren_a2b_slave242x_ctrl)sender).sPartNumber == "AD2428H" || ((raldaren_a2b_slave242x_ctrl)sender).sPartNumber == "AD2428")
            {
                // This test reads the control's sPartNumber string, not the combo index, so the
                // two must agree for the port state to match the chosen part. A hidden port is
                // also made inactive.
                pinVddExt.Active = false;
                ((GoObject)pinVddExt).Visible = false;
                // MoveNext is called once, so only the first link the port enumerates is removed
                // from the document.
                if (((GoPort)pinVddExt).LinksCount > 0)
                {
                    GoPortLinkEnumerator LinkEnum = ((GoPort)pinVddExt).Links;
                    LinkEnum.MoveNext();
                    IGoLink Link = LinkEnum.Current;
                    Document.Remove((GoObject)Link);
                }
            }
            else
            {
                pinVddExt.Active = true;
                ((GoObject)pinVddExt).Visible = true;
                // When the port is shown again its data kind is set to Switch.
                pinVddExt.Data = BasePin.PinData.Switch;
            }

            // Five of the eight parts hide both the Tx1 and the receive port, and each port loses
            // its first link if it is connected. Among these five, only the part chosen by index 6
            // also hides the boost port.
            if (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2422 ||
                nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2421 ||
                nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427 ||
                nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2426 ||
                nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2420)
            {
                pinTx1.Active = false;
                ((GoObject)pinTx1).Visible = false;

                if (((GoPort)pinTx1).LinksCount > 0)
                {
                    GoPortLinkEnumerator LinkEnum = ((GoPort)pinTx1).Links;
                    LinkEnum.MoveNext();
                    IGoLink Link = LinkEnum.Current;
                    Document.Remove((GoObject)Link);
                }

                pinRx.Active = false;
                ((GoObject)pinRx).Visible = false;

                if (((GoPort)pinRx).LinksCount > 0)
                {
                    GoPortLinkEnumerator LinkEnum = ((GoPort)pinRx).Links;
                    LinkEnum.MoveNext();
                    IGoLink Link = LinkEnum.Current;
                    Document.Remove((GoObject)Link);
                }
                if (nNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2420)
                {
                    pinBoostEn.Active = false;
                    ((GoObject)pinBoostEn).Visible = false;

                    if (((GoPort)pinBoostEn).LinksCount > 0)
                    {
                        GoPortLinkEnumerator LinkEnum = ((GoPort)pinBoostEn).Links;
                        LinkEnum.MoveNext();
                        IGoLink Link = LinkEnum.Current;
                        Document.Remove((GoObject)Link);
                    }
                }
                else
                {
                    pinBoostEn.Active = true;
                    ((GoObject)pinBoostEn).Visible = true;
                }
            }
            else
            {
                pinTx1.Active = true;
                ((GoObject)pinTx1).Visible = true;

                pinRx.Active = true;
                ((GoObject)pinRx).Visible = true;
                if (nNode.ePartNum != NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2420)
                {
                    pinBoostEn.Active = true;
                    ((GoObject)pinBoostEn).Visible = true;
                }
            }
            // A real part change resets the node: bActive is cleared and the control's background
            // goes back to ControlLight.
            if (ePrevPartNum != nNode.ePartNum)
            {
                nNode.bActive = 0;
                ((raldaren_a2b_slave242x_ctrl)sender).BackColor = System.Drawing.SystemColors.ControlLight;

                // Leaving a part chosen by index 3, 4 or 5 restores the transmit label on Pins[5]
                // and reruns m_TxPinChanged, which removes a Pins[5] link whose far end now has
                // the same tooltip name.
                if(ePrevPartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || 
                        ePrevPartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2426 || 
                        ePrevPartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427)
                {
                    ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5]).GPToolTipName = "TxP1/TxN1";
                    
                    m_TxPinChanged(sender, e);

                    // PLLCTL is zeroed and the other registers have bits cleared by mask: 247
                    // clears bit 3, 207 clears bits 4 and 5, 63 clears bits 6 and 7, 231 clears
                    // bits 3 and 4, and 124 clears bits 0, 1 and 7 of both TXACTL and TXBCTL. All
                    // other bits keep their values.
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = 0x0;
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG = (byte)(nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 247);
                    nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE = (byte)(nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE & 207);
                    nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL & 63);
                    nNode.oProperties.nCTLRegister.nREG_A2B_CONTROL = (byte)(nNode.oProperties.nCTLRegister.nREG_A2B_CONTROL & 231);
                    nNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL = (byte)(nNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL & 124);
                    nNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL = (byte)(nNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL & 124);

                }
            }
            // Runs on every call, even when the part did not change, so reselecting the same part
            // still clears bLinkDone.
            DisableLinkDone();
        }
        //!
        //! TXP1/TXN1 pin name on the AD2428 node changes to RXP2/RXN2 if TX1 is configured as RX1 and viceversa.
        //!
        protected virtual void m_TxPinChanged(object sender, EventArgs e)
        {
            // Relabelling happens only when sPartNumber holds this string. For any other part the
            // Pins[5] tooltip keeps its current name, but the link check below still runs.
            if (((raldaren_a2b_slave242x_ctrl)sender).sPartNumber == "AD2428")
            {
                if (((raldaren_a2b_slave242x_ctrl)sender).lblTx1.Text == "RxP2/RxN2")
                {
                    ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5]).GPToolTipName = "RxP2/RxN2";
                }
                else
                {
                    ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5]).GPToolTipName = "TxP1/TxN1";
                }
            }

            //!
            //! If the given pin is already connected then delete the link. because it is connected in reverse direction
            //! but with different cross-bar.
            //!
            if (((GoPort)((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5])).LinksCount > 0)
            {
                // Compares the port's own tooltip with the tooltip of the pin at the other end of
                // its link. For example, if both read "RxP2/RxN2", the first link the port
                // enumerates is removed.
                string sCommonPinName1 = ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5]).GPToolTipName;
                string sCommonPinName2 = ((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5]).LinkedPin.GPToolTipName;
                if (sCommonPinName1 == sCommonPinName2)
                {
                    GoPortLinkEnumerator LinkEnum = ((GoPort)((BasePin)((BaseAlgorithm)AlgStack[0]).Pins[5])).Links;
                    LinkEnum.MoveNext();
                    IGoLink Link = LinkEnum.Current;
                    Document.Remove((GoObject)Link);
                }
            }

            // Clears bLinkDone whether or not a link was removed.
            DisableLinkDone();
        }
        /// <summary>
        /// Builds a new settings control on each call and subscribes this cell to its three change
        /// events. m_PartNumValueChanged and m_TxPinChanged cast the sender back to this control
        /// type, so only this control may raise them.
        /// </summary>
        public override System.Windows.Forms.Control CreateAlgCtrl(int repcount)
        {
            raldaren_a2b_slave242x_ctrl ctrl = new raldaren_a2b_slave242x_ctrl();
            ctrl.PartNumValueChanged += new System.EventHandler(this.m_PartNumValueChanged);
            ctrl.RxPinChanged += new EventHandler(m_RxPinChanged);
            ctrl.TxPinChanged += new EventHandler(m_TxPinChanged);
            return ctrl;
        }
        /// <summary>
        /// Disables_Link_Done
        /// </summary>
        protected override void DisableLinkDone()
        {
            ((a2b_snode_basealgo)AlgStack[0]).bLinkDone = false;
        }
        /// <summary>
        /// Creates a seperate frame for each node in AD242x.
        /// Dialogue box associated with each node is called here to
        /// open at run time with respective documentation.
        /// </summary>
        public override void OpenProps(object sender, EventArgs e)
        {
            // The form name joins the document location with the node text, so each node of each
            // document maps to one properties window, which is found by Form.Name below.
            string openformname = ((Analog.BaseLib.IDesignDoc)Document).Location + Text;
            bool Ad2410_open = false;
            // For example, Text "Node1" with sVersionNum "1.0" gives "Node1 register view" and
            // "Node1 register view ver. 1.0"; an empty version number uses the shorter title.
            string baseTitle = Text + " register view";
            string title = baseTitle + " ver. " + nNode.sVersionNum;
            ((adi_a2b_slave_Base_ctrl)controlarr[0]).Enabled = false;
            // The as-casts give null instead of throwing when the algorithm or its Dsp is not of
            // the expected type; the result is handed to the new window.
            Ad2410IC = (AlgStack[0] as BaseAlgorithm).Dsp as AD2410;
            FormCollection fc = Application.OpenForms;
            // Walks backward because Close removes a form from OpenForms, and working from the end
            // keeps the indexes still to be visited stable; index 0 is never visited. A window
            // whose title contains this base title but whose name differs, such as one opened from
            // another document location, is closed unless its title marks a program register
            // frame.
            for (int i = fc.Count - 1; i > 0; i--)
            {
                if (fc[i].Text.Contains(baseTitle) && !fc[i].Text.Contains("Program Register Frame") && fc[i].Name != openformname)
                {
                    fc[i].Close();
                }
            }

            // If this node's window is already open it is focused and no new window is created.
            foreach (Form f in fc)
            {
                if (f.Name == openformname)
                {
                    Ad2410_open = true;
                    f.Focus();
                    break;
                }
            }
            if (!Ad2410_open)
            {
                bool canopen = true;
                // A schematic whose link state is not done is compiled first. A failed compile
                // shows an error and re-enables the settings control instead of opening the
                // window.
                if (!CheckLinkDone())
                {
                    canopen = utility.SchematicInfo.CompileCurrentSchematic();

                }

                if (canopen)
                {
                    ((adi_a2b_slave_Base_ctrl)controlarr[0]).Enabled = false;

                    // Bandwidth is recalculated only when the shared graph exists.
                    if (NodeProperties.ADI_A2B_SharedObjects.A2BGraph != null)
                        CalcBandwidth();

                    // The node name is set from the cell text before the window takes nNode by
                    // reference, so edits made in the window act on this cell's node.
                    nNode.NodeName = Text;

                    zaltemex42xnodeproperties_win childform = new zaltemex42xnodeproperties_win(ref nNode, Ad2410IC);
                    childform.Name = openformname;
                    // The window's bandwidth, close and register-view events call back into this
                    // cell.
                    childform.CalcBandwidth_Event += new System.EventHandler(this.ndlvlStreamView_CalcBandwidth);
                    childform.FormClosed += new FormClosedEventHandler(this.a_FormClosed);
                    childform.RegisterView_Event += new System.EventHandler(this.nregisterValChanged);
                    if (nNode.sVersionNum == "")
                    {
                        childform.Text = baseTitle;
                    }
                    else
                    {
                        childform.Text = title;
                    }
                    
                   Ad2410_open = true;
                    
                    // Show is modeless, so OpenProps returns while the window stays open, and the
                    // settings control is left disabled here.
                    childform.Show();
                }
                else
                {
                    SigmaMessageBox.Show("Compile Unsuccessful", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ((adi_a2b_slave_Base_ctrl)controlarr[0]).Enabled = true;
                }
            }
            else
            {
                // Reached when the loop found this node's window; it is focused again through the
                // OpenForms indexer by its Name.
                Application.OpenForms[openformname].Focus();
            }
        }
    }
}
