/*
 * Saves and restores the master cell, styles its links, handles renames and ties the control's
 * checkboxes and part-number selector to pins and register bits. GetObjectData writes the node's
 * register groups, identity and option fields, plus the checkbox states of controlarr[0], under
 * fixed keys. FinishDeserialize runs after loading and brings pins and the part-number selector
 * back in line with nNode. CreateAlgCtrl builds the master control and subscribes the handlers
 * below. Each Rx/Tx handler keeps one pin of AlgStack[0] and one bit of I2SCFG in step with its
 * box. Renaming may relink the schematic, then either rebuilds the shared graph or swaps the name
 * in the shared stream and tunnel lists.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.Serialization;
using Northwoods.Go;
using Analog.BaseLib;
using Analog.BaseLib.Cell;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.Pin;
using Analog.Data;
using A2B.NodeProperties;
using A2B.utility;
using StringProtection;

namespace A2B
{
    public partial class a2b_master_cell : BaseCell, IA2BCell
    {

        #region overrides

        /// <summary>
        /// Do some stuff once the cell has deserialized
        /// </summary>
        public override void FinishDeserialize()
        {
            UpdatePinCheckedStatus(this);
            // controlarr[0] is taken to be the master control; the cast throws if it holds any
            // other type.
            adi_a2b_master_Base_ctrl masterctrl = (adi_a2b_master_Base_ctrl)controlarr[0];
            // The handler is detached while the selector is set from the stored part number. If
            // that update raises PartNumValueChanged, m_PartNumValueChanged does not run, so the
            // restore cannot clear bActive or darken the control. Removing before adding also
            // leaves one subscription, not two.
            masterctrl.PartNumValueChanged -= new EventHandler(m_PartNumValueChanged);
            // Takes the part number saved in nNode, so the selector shows the loaded part instead
            // of its default index.
            masterctrl.UpdateSelectedIndexfromPartNum(nNode.ePartNum);
            masterctrl.PartNumValueChanged += new EventHandler(m_PartNumValueChanged);
            // nNode is passed by ref, so this call may change the node or replace it, and it runs
            // after the selector is set.
            masterctrl.PinLabelUpdateFromPartNum(ref nNode);
            /// Update High Power Switch Conguration"
            nNode.nHighPwrSwitchCfg = 0;
        }

        /// <summary>
        /// Serialize to punch.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // An exception from any step stops writing at that key and does not reach the caller,
            // so the stream then holds only the keys written before it.
            try
            {
                // The base cell writes its own entries first; the keys below are added to the same
                // SerializationInfo and must not clash with the base's names.
                base.GetObjectData(info, context);
                // Each key is the name a reader uses to find the value again, so renaming a key or
                // changing a value's type changes the saved format.
                info.AddValue("nNode.nID", nNode.nID);
                info.AddValue("nNodetype", nNode.eType);
                info.AddValue("nNodeMasteri2cadd", nNode.oProperties.nMasterI2CAddress);
                info.AddValue("nNodeBusI2Cadd", nNode.oProperties.nBusI2CAddress);
                // The control-register group is saved field by field, one key per register, and
                // the interrupt, PRBS, tuning, I2C/I2S, pin-I/O, chip-test, eFuse and ID groups
                // below follow the same pattern.
                info.AddValue("nCTLRegisterA2B_NODEADR", nNode.oProperties.nCTLRegister.nREG_A2B_NODEADR);
                info.AddValue("nCTLRegisterA2B_SWCTL", nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL);
                info.AddValue("nCTLRegisterA2B_BCDNSLOTS", nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS);
                info.AddValue("nCTLRegisterA2B_LDNSLOTS", nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS);
                info.AddValue("nCTLRegisterA2B_LUPSLOTS", nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS);
                info.AddValue("nCTLRegisterA2B_DNSLOTS", nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);
                info.AddValue("nCTLRegisterA2B_UPSLOTS", nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS);
                info.AddValue("nCTLRegisterA2B_RESPCYCS", nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS);
                info.AddValue("nCTLRegisterA2B_SLOTFMT", nNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT);
                info.AddValue("nCTLRegisterA2B_DATCTL", nNode.oProperties.nCTLRegister.nREG_A2B_DATCTL);
                info.AddValue("nCTLRegisterA2B_CONTROL", nNode.oProperties.nCTLRegister.nREG_A2B_CONTROL);
                info.AddValue("nCTLRegisterA2B_DISCVRY", nNode.oProperties.nCTLRegister.nREG_A2B_DISCVRY);
                info.AddValue("nINTRegisterA2B_INTPND0", nNode.oProperties.nINTRegister.nREG_A2B_INTPND0);
                info.AddValue("nINTRegisterA2B_INTPND1", nNode.oProperties.nINTRegister.nREG_A2B_INTPND1);
                info.AddValue("nINTRegisterA2B_INTPND2", nNode.oProperties.nINTRegister.nREG_A2B_INTPND2);
                info.AddValue("nINTRegisterA2B_INTMSK0", nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0);
                info.AddValue("nINTRegisterA2B_INTMSK1", nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1);
                info.AddValue("nINTRegisterA2B_INTMSK2", nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2);
                info.AddValue("nINTRegisterA2B_BECCTL", nNode.oProperties.nINTRegister.nREG_A2B_BECCTL);
                info.AddValue("nINTRegisterA2B_BECNT", nNode.oProperties.nINTRegister.nREG_A2B_BECNT);
                info.AddValue("nINTRegisterA2B_RAISE", nNode.oProperties.nINTRegister.nREG_A2B_RAISE);
                info.AddValue("nINTRegisterA2B_GENERR", nNode.oProperties.nINTRegister.nREG_A2B_GENERR);
                info.AddValue("nPRBSRegisterA2B_TESTMODE", nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE);
                info.AddValue("nPRBSRegisterA2B_SEED0", nNode.oProperties.nPRBSRegister.nREG_A2B_SEED0);
                info.AddValue("nPRBSRegisterA2B_SEED1", nNode.oProperties.nPRBSRegister.nREG_A2B_SEED1);
                info.AddValue("nPRBSRegisterA2B_SEED2", nNode.oProperties.nPRBSRegister.nREG_A2B_SEED2);
                info.AddValue("nPRBSRegisterA2B_SEED3", nNode.oProperties.nPRBSRegister.nREG_A2B_SEED3);
                info.AddValue("nTUNINGRegisterA2B_VREGCTL", nNode.oProperties.nTUNINGRegister.nREG_A2B_VREGCTL);
                info.AddValue("nTUNINGRegisterA2B_TXACTL", nNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL);
                info.AddValue("nTUNINGRegisterA2B_RXACTL", nNode.oProperties.nTUNINGRegister.nREG_A2B_RXACTL);
                info.AddValue("nTUNINGRegisterA2B_TXBCTL", nNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL);
                info.AddValue("nTUNINGRegisterA2B_RXBCTL", nNode.oProperties.nTUNINGRegister.nREG_A2B_RXBCTL);
                info.AddValue("nI2CI2SRegisterA2B_CHIP", nNode.oProperties.nI2CI2SRegister.nREG_A2B_CHIP);
                info.AddValue("nI2CI2SRegisterA2B_I2CCFG", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG);
                info.AddValue("nI2CI2SRegisterA2B_PLLCTL", nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL);
                info.AddValue("nI2CI2SRegisterA2B_I2SGCFG", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG);
                info.AddValue("nI2CI2SRegisterA2B_I2SCFG", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG);
                info.AddValue("nI2CI2SRegisterA2B_I2SRATE", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE);
                // The key name and the field name differ here (TXOFFSET against I2STXOFFSET); the
                // key string is what is stored.
                info.AddValue("nI2CI2SRegisterA2B_TXOFFSET", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET);
                info.AddValue("nI2CI2SRegisterA2B_I2SRXOFFSET", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET);
                info.AddValue("nI2CI2SRegisterA2B_SYNCOFFSET", nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET);
                info.AddValue("nI2CI2SRegisterA2B_PDMCTL", nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL);
                info.AddValue("nI2CI2SRegisterA2B_ERRMGMT", nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT);
                info.AddValue("nI2CI2SRegisterA2B_I2STEST", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST);
                info.AddValue("nPINIORegisterA2B_CLKCFG", nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG);
                info.AddValue("nPINIORegisterA2B_GPIODAT", nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT);
                info.AddValue("nPINIORegisterA2B_GPIODATSET", nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET);
                info.AddValue("nPINIORegisterA2B_GPIODATCLR", nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR);
                info.AddValue("nPINIORegisterA2B_GPIOOEN", nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN);
                info.AddValue("nPINIORegisterA2B_GPIOIEN", nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN);
                info.AddValue("nPINIORegisterA2B_PINTEN", nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN);
                info.AddValue("nPINIORegisterA2B_PINTINV", nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV);
                info.AddValue("nPINIORegisterA2B_PINCFG", nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG);
                info.AddValue("nCHIPTSTRegisterA2B_PTSTMODE", nNode.oProperties.nCHIPTSTRegister.nREG_A2B_PTSTMODE);
                info.AddValue("nEFUSERegisterA2B_EFUSEADDR", nNode.oProperties.nEFUSERegister.nREG_A2B_EFUSEADDR);
                info.AddValue("nEFUSERegisterA2B_EFUSEWDAT", nNode.oProperties.nEFUSERegister.nREG_A2B_EFUSEWDAT);
                info.AddValue("nIDRegisterA2B_VENDOR", nNode.oProperties.nIDRegister.nREG_A2B_VENDOR);
                info.AddValue("nIDRegisterA2B_PRODUCT", nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT);
                info.AddValue("nIDRegisterA2B_VERSION", nNode.oProperties.nIDRegister.nREG_A2B_VERSION);
                info.AddValue("nIDRegisterA2B_CAPABILITY", nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY);
                info.AddValue("nNodeA2BSrcid", nNode.nA2BSrcNodeID);
                // The five checkbox states are read from the control, not from nNode, so
                // controlarr[0] must exist and be a master control when the cell is serialized.
                info.AddValue("bchkI2C_m", ((adi_a2b_master_Base_ctrl)controlarr[0]).I2CAdrChecked);
                info.AddValue("bchkBxRx0_m", ((adi_a2b_master_Base_ctrl)controlarr[0]).Rx0Checked);//Rx0CheckBox
                info.AddValue("bchkBxTx0_m", ((adi_a2b_master_Base_ctrl)controlarr[0]).Tx0Checked);// Tx0CheckBox
                info.AddValue("bchkBxRx1_m", ((adi_a2b_master_Base_ctrl)controlarr[0]).Rx1Checked);
                info.AddValue("bchkBxTx1_m", ((adi_a2b_master_Base_ctrl)controlarr[0]).Tx1Checked);
                info.AddValue("sVersionNum", nNode.sVersionNum);
                info.AddValue("bUpdateRespCycs", nNode.bUpdateRespCycs);
                info.AddValue("RespCycsMulFactor", nNode.RespCycsMulFactor);
                info.AddValue("bAutoCalcMasterRespcycs", nNode.bAutoCalcMasterRespcycs);
                // The part-number enum is stored as its UInt16 value, not as the enum type.
                info.AddValue("nNodePartNum", (UInt16)nNode.ePartNum);
                info.AddValue("nNodeCstmNodeIDParam", nNode.oCustomNodeID);
                info.AddValue("bIgnoreNodeAuthentication", nNode.bIgnoreNodeAuthentication);
                info.AddValue("sProgrammingFile", nNode.sProgrammingFile);
                info.AddValue("bProgDuringDiscovery", nNode.bProgDuringDiscovery);
                info.AddValue("nNode.bLocalPowered", nNode.bLocalPowered);
                info.AddValue("nHighPwrSwitchCfg", nNode.nHighPwrSwitchCfg);
                info.AddValue("nPwrCalcParams", nNode.PwrCalcParams);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Restyles the link of a pin whose tooltip name matches one of three table strings. The
        /// first two strings get a black 1px dash-dot pen with a 3px powder-blue highlight. Any
        /// name other than the third string gets the same dash-dot pen with a 3px wheat highlight.
        /// A pin named with the third string leaves its link unchanged.
        /// </summary>
        public override void LinkColorChanged(BasePin pin)
        {
            // Both table strings lead to the same style, and the return stops the second test
            // below from restyling the link again.
            if (pin.GPToolTipName == StringTable.Get(22894) || pin.GPToolTipName == StringTable.Get(24074))
            {
                // The highlight pen is wider (3px) than the main pen (1px).
                Pen SlaveAliveFillPen = new Pen(Color.PowderBlue);
                SlaveAliveFillPen.Width = 3f;
                Pen SlaveAlivePen = new Pen(Color.Black);
                SlaveAlivePen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                SlaveAlivePen.Width = 1f;
                ((BaseLink)(pin.Link)).Pen = SlaveAlivePen;
                ((BaseLink)(pin.Link)).HighlightPen = SlaveAliveFillPen;
                return;
            }
            // This test covers every name except the third table string, so a pin with that name
            // keeps whatever pen its link already had.
            if (pin.GPToolTipName != StringTable.Get(586))
            {
                Pen SlaveDeadFillPen = new Pen(Color.Wheat);
                SlaveDeadFillPen.Width = 3f;
                Pen SlaveDeadPen = new Pen(Color.Black);
                SlaveDeadPen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                SlaveDeadPen.Width = 1f;
                ((BaseLink)(pin.Link)).Pen = SlaveDeadPen;
                ((BaseLink)(pin.Link)).HighlightPen = SlaveDeadFillPen;
            }
        }

        // The rename relinks the schematic when a pin of the first algorithm has a link with links
        // of its own, the same test as the slave's rename.
        private static bool SelectPin(BasePin pin)
        {
            // Keeps only pins that have a link. Used before MatchPin, so MatchPin only sees pins
            // whose Link is not null.
            return pin.Link != null;
        }

        /// <summary>
        /// True when the pin's link, cast to BaseLink, itself carries one or more links.
        /// </summary>
        private static bool MatchPin(BasePin pin)
        {
            // With "as", a link that is not a BaseLink gives null and throws on .Links; in
            // UIsChangeName that exception is caught by the surrounding catch.
            return (pin.Link as BaseLink).Links.Count > 0;
        }

        /// <summary>
        /// Renames the cell and keeps the shared A2B data in step. With an empty name, only the
        /// base rename runs. Otherwise the schematic is relinked first if needed, then the base
        /// rename runs. The SchematicStatus test then picks between two paths. One path updates
        /// nNode.NodeName and rebuilds the graph from the stream and tunnel lists. The other path
        /// replaces the node name inside those lists. The value returned is whatever the base
        /// rename returned.
        /// </summary>
        protected override string UIsChangeName(string name_)
        {
            string old = "";
            // Read before the base rename runs, so newname holds the cell's text as it was on
            // entry.
            string newname = this.Text;
            if (name_ != "")
            {
                try
                {
                    // Guards against a cell with no algorithm, so AlgStack[0] is only read when it
                    // exists.
                    if ((this.AlgStack != null) && (this.AlgStack.Count > 0))
                    {
                        // Any stops at the first pin that matches, so LinkCurrentSchematic runs at
                        // most once per rename. Pins are filtered by SelectPin first so MatchPin
                        // never sees an unlinked pin.
                        if (((AlgStack[0] as BaseAlgorithm).Pins.OfType<BasePin>()).Where(SelectPin).Any(MatchPin))
                        {
                            SchematicInfo.LinkCurrentSchematic();
                        }
                    }
                }
                catch (Exception)
                {
                }
                // The base rename runs after the relink. Its return value goes to old, which the
                // replace branch below passes to the list updates.
                old = base.UIsChangeName(name_);
                // The test holds when SchematicStatus equals neither of the two table strings; in
                // that case the graph is rebuilt instead of the lists being edited in place.
                if (SchematicInfo.SchematicStatus != StringTable.Get(42932) && SchematicInfo.SchematicStatus != StringTable.Get(984))
                {
                    // nNode may be null here, so its name is only set when a node exists; the
                    // graph rebuild still runs either way.
                    if (nNode != null)
                    {
                        nNode.NodeName = name_;
                    }
                    GraphUtility.GraphUpdateFromStreamInfo(ref ADI_A2B_SharedObjects.StreamInfo, ref ADI_A2B_SharedObjects.A2BGraph, true);
                    GraphUtility.GraphUpdateFromTunnelInfo(ref ADI_A2B_SharedObjects.tunnelList, ref ADI_A2B_SharedObjects.A2BGraph, false);
                }
                else
                {

                    // Stream and tunnel lists are edited with the same pair of names, so both
                    // shared lists stay consistent with each other.
                    GraphUtility.ReplaceNodeNameInStreamList(ref ADI_A2B_SharedObjects.StreamInfo, newname, old);
                    GraphUtility.ReplaceNodeNameInTunnelList(ref ADI_A2B_SharedObjects.tunnelList, newname, old);
                }
            }
            else
            {
                old = base.UIsChangeName(name_);
            }
            return old;
        }

        /// <summary>
        /// Builds the master control and subscribes the part-number and five checkbox handlers of
        /// this class. Those handlers cast the sender back to the master control types, so they
        /// expect events from a control made here.
        /// </summary>
        public override Control CreateAlgCtrl(int repcount)
        {
            adi_a2b_master_ctrl masterctrl = new adi_a2b_master_ctrl();
            masterctrl.PartNumValueChanged += new EventHandler(m_PartNumValueChanged);
            masterctrl.CheckBoxI2CCheckChanged += new EventHandler(m_CheckBoxI2CCheckChanged);
            masterctrl.CheckBoxRx0CheckChanged += new EventHandler(m_CheckBoxRx0CheckChanged);
            masterctrl.CheckBoxRx1CheckChanged += new EventHandler(m_CheckBoxRx1CheckChanged);
            masterctrl.CheckBoxTx0CheckChanged += new EventHandler(m_CheckBoxTx0CheckChanged);
            masterctrl.CheckBoxTx1CheckChanged += new EventHandler(m_CheckBoxTx1CheckChanged);
            return masterctrl;
        }

        /// <summary>
        /// Unlike the four handlers below, this one does not read the box's state. It sets
        /// I2CAdrChecked, activates Pins[0] and marks its data as Data_1D.
        /// </summary>
        public virtual void m_CheckBoxI2CCheckChanged(object sender, EventArgs e)
        {
            ((adi_a2b_master_Base_ctrl)sender).I2CAdrChecked = true;
            ((BasePin)((AlgStack[0] as BaseAlgorithm).Pins[0])).Active = true;
            ((BasePin)((AlgStack[0] as BaseAlgorithm).Pins[0])).Data = BasePin.PinData.Data_1D;

        }
        /// <summary>
        /// Rx0 maps to Pins[1] and bit 0x10 of I2SCFG. Checking activates the pin and sets the bit.
        /// Unchecking deactivates the pin, clears the bit and removes a link if the pin has one.
        /// Rx1, Tx0 and Tx1 follow the same pattern with Pins[2]/0x20, Pins[3]/0x1 and Pins[4]/0x2.
        /// </summary>
        public virtual void m_CheckBoxRx0CheckChanged(object sender, EventArgs e)
        {
            if (((adi_a2b_master_Base_ctrl)sender).Rx0Checked)
            {
                ((BasePin)((AlgStack[0] as BaseAlgorithm).Pins[1])).Active = true;
                this.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x10;
            }
            else
            {
                ((BasePin)((AlgStack[0] as BaseAlgorithm).Pins[1])).Active = false;
                // ~0x10 is an int, so the masked result is cast back to UInt16. For example, with
                // I2SCFG 0x33 the result is 0x23.
                this.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (UInt16)(~0x10 & this.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG);
                // Only a pin with links takes this path, so MoveNext below has an element to move
                // to.
                if ((((BasePin)((AlgStack[0] as BaseAlgorithm).Pins[1])).LinksCount) > 0)
                {
                    GoPortLinkEnumerator plelm = (((BasePin)((AlgStack[0] as BaseAlgorithm).Pins[1]))).Links;
                    // A single MoveNext takes the first link the enumerator yields, and only that
                    // link is removed from the document.
                    plelm.MoveNext();
                    IGoLink le = plelm.Current;
                    base.Document.Remove((GoObject)le);
                } 
            }
        }
        public virtual void m_CheckBoxRx1CheckChanged(object sender, EventArgs e)
        {
            if (((adi_a2b_master_Base_ctrl)sender).Rx1Checked)
            {
                ((BasePin)((AlgStack[0] as BaseAlgorithm).Pins[2])).Active = true;
                this.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x20;
            }
            else
            {
                ((BasePin)((AlgStack[0] as BaseAlgorithm).Pins[2])).Active = false;
                // Example: I2SCFG 0x33 with bit 0x20 cleared gives 0x13; the other bits, including
                // Rx0's 0x10, stay as they were.
                this.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (UInt16)(~0x20 & this.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG);
                if ((((BasePin)((AlgStack[0] as BaseAlgorithm).Pins[2])).LinksCount) > 0)
                {
                    GoPortLinkEnumerator plelm = (((BasePin)((AlgStack[0] as BaseAlgorithm).Pins[2]))).Links;
                    plelm.MoveNext();
                    IGoLink le = plelm.Current;
                    base.Document.Remove((GoObject)le);
                }
            }
        }
        public virtual void m_CheckBoxTx0CheckChanged(object sender, EventArgs e)
        {
            if (((adi_a2b_master_Base_ctrl)sender).Tx0Checked)
            {
                ((BasePin)((AlgStack[0] as BaseAlgorithm).Pins[3])).Active = true;
                // Tx0 sets bit 0x1, so with I2SCFG 0x10 (Rx0 on) checking Tx0 gives 0x11.
                this.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x1;
            }
            else
            {
                ((BasePin)((AlgStack[0] as BaseAlgorithm).Pins[3])).Active = false;
                this.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (UInt16)(~0x1 & this.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG);
                if ((((BasePin)((AlgStack[0] as BaseAlgorithm).Pins[3])).LinksCount) > 0)
                {
                    GoPortLinkEnumerator plelm = (((BasePin)((AlgStack[0] as BaseAlgorithm).Pins[3]))).Links;
                    plelm.MoveNext();
                    IGoLink le = plelm.Current;
                    base.Document.Remove((GoObject)le);
                }
            }
        }
        public virtual void m_CheckBoxTx1CheckChanged(object sender, EventArgs e)
        {
            if (((adi_a2b_master_Base_ctrl)sender).Tx1Checked)
            {
                ((BasePin)((AlgStack[0] as BaseAlgorithm).Pins[4])).Active = true;
                // Tx1 sets bit 0x2; for example, 0x11 becomes 0x13.
                this.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x2;
            }
            else
            {
                ((BasePin)((AlgStack[0] as BaseAlgorithm).Pins[4])).Active = false;
                this.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG = (UInt16)(~0x2 & this.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG);
                if ((((BasePin)((AlgStack[0] as BaseAlgorithm).Pins[4])).LinksCount) > 0)
                {
                    GoPortLinkEnumerator plelm = (((BasePin)((AlgStack[0] as BaseAlgorithm).Pins[4]))).Links;
                    plelm.MoveNext();
                    IGoLink le = plelm.Current;
                    base.Document.Remove((GoObject)le);
                }
            }
        }


        /// <summary>
        /// Maps the selector index to a part number: 0 gives AD2410, 1 gives AD2403, and any other
        /// index, including -1 for no selection, gives AD2410. When the part actually changes, the
        /// node is marked inactive and the control is darkened. DisableLinkDone runs in every case.
        /// </summary>
        protected virtual void m_PartNumValueChanged(object sender, EventArgs e)
        {
            // The old part is kept so that reselecting the same part leaves bActive and the
            // control color alone.
            RALDAREN_A2B_PART_NUM_TYPE __nPartNumBeforePartNumChange= this.nNode.ePartNum;
            switch (((adi_a2b_master_ctrl)sender).cmbxPartNum.SelectedIndex)
            {
                case 0: this.nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410; break;
                case 1: this.nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403; break;
                default: this.nNode.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410; break;
            }
            // Example: the node was AD2403 and index 0 is chosen, so the part becomes AD2410,
            // bActive becomes 0 and the back color turns ControlDark.
            if (__nPartNumBeforePartNumChange != nNode.ePartNum)
            {
                nNode.bActive = 0;
                ((adi_a2b_master_Base_ctrl)sender).BackColor = SystemColors.ControlDark;
            }
            DisableLinkDone();
        }
        #endregion
    }
}
