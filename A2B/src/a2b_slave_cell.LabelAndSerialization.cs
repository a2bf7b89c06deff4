/*
 * Supplies the slave node cell's canvas label, its naming on copy and rename, its state restore
 * after loading and its project-file serialization. It also sets the pens of links attached to its
 * pins. Renames keep the label, nNode.NodeName and the shared stream and tunnel lists in step with
 * the new name. FinishDeserialize and GetObjectData both cast the first entry of controlarr to
 * adi_a2b_slave_Base_ctrl and read or update it. GetObjectData writes each register and setting
 * under a fixed string key into the SerializationInfo, after the base class has written its own
 * values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Analog.BaseLib.Cell;
using Analog.BaseLib.Pin;
using Analog.BaseLib;
using Analog.Data;
using Analog.BaseLib.Algorithm;
using Analog.Logging;

using A2B.NodeProperties;

using CyUSB;
using System.Runtime.InteropServices;

namespace A2B
{
    public partial class a2b_slave_cell : BaseCell, IA2BCell
    {
        #region Virtual Methods Over-ride

        /// <summary>
        /// Cell Label which is default a comment type text on the schematic canvas.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        protected override Northwoods.Go.GoText CreateLabel(string text)
        {
            // Stays null when text is null, so callers then get no label at all rather than an
            // empty one.
            Northwoods.Go.GoText label = null;
            if(text != null)
            {
                // A BaseCellText is created and used through the GoText type, so the settings
                // below act on it as a plain Northwoods text object.
                label                   = new BaseCellText();
                label.Selectable        = false;
                label.Alignment         = Northwoods.Go.GoObject.TopCenter;
                // Not selectable on its own but editable in place, so the user can change the name
                // text without moving the label as a separate object.
                label.Editable          = true;
                label.TextColor         = Color.DarkGreen;
                label.GdiCharSet        = 1;
                // Two points below the library default, so the name reads as a caption under the
                // block.
                label.FontSize          = Northwoods.Go.GoText.DefaultFontSize - 2;
                label.Bold              = false;
                // Starts at the cell's Location; CopyObjectName calls LayoutLabel after changing
                // the text.
                label.Location          = Location;
                label.Text              = text;
                // Wrapping at a width of 100 keeps long node names from spreading far beyond the
                // block.
                label.Wrapping          = true;
                label.WrappingWidth     = 100f;
            }
            return label;
        }

        /// <summary>
        /// Overrides the BaseClass representation, called while Copy or Duplicate is performed over an existing Node.
        /// This method will be used to generate a unique name for the identification of a Node in the project.
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="cellNew"></param>
        /// <param name="bGenerateUniqueName"></param>
        public override void CopyObjectName(Northwoods.Go.GoDocument doc, BaseCell cellNew, bool bGenerateUniqueName)
        {
            // With either argument null the copy is left exactly as it was, with no renaming and
            // no relayout.
            if(doc == null || cellNew == null)
                return;
            // Starts from this cell's label text, so when bGenerateUniqueName is false the copy
            // simply takes the same name.
            string name_                            = Label.Text;
            if(bGenerateUniqueName)
            {
                string nameOriginal                 = Label.Text;
                // A trailing numeric suffix after the last underscore is split off to continue the
                // count. For example, "Slave_3" splits to "Slave" and "3", giving nCount = 3 and a
                // base of "Slave" (Remove at 7 - 1 - 1 = 5).
                string[] lstSplitName               = nameOriginal.Split(new char[] { '_' });
                int nCount                          = 0;
                try
                {
                    if(lstSplitName.Length > 1)
                    {
                        string strCount             = lstSplitName[lstSplitName.Length - 1];
                        // If the last segment is not a number, as in "My_Node" or "Slave_",
                        // int.Parse throws. The empty catch then leaves nCount at 0 and the full
                        // name as the base, so candidates become "My_Node_1", "My_Node_2" and so
                        // on.
                        nCount                      = int.Parse(strCount);
                        nameOriginal                = nameOriginal.Remove(nameOriginal.Length - 1 - strCount.Length);
                    }
                }
                catch { }
                // The unchanged name is tested first. Each taken name bumps the counter before it
                // is appended, so a taken "Slave_3" becomes "Slave_4", then "Slave_5", until
                // layerContains reports no match in the new cell's layer.
                while(layerContains(cellNew.Layer, cellNew, name_))
                {
                    name_                           = nameOriginal + "_";
                    name_                           = name_ + ++nCount;
                }
            }
            // Label.Text and Text are both set so the shown name and the cell's own name agree,
            // then the label is laid out again for the new text.
            cellNew.Label.Text                      = name_;
            cellNew.Text                            = name_;
            cellNew.LayoutLabel();
        }

        /// <summary>
        /// This function will be called when the Unique block name is changed on the Canvas
        /// </summary>
        /// <param name="name_"></param>
        /// <returns></returns>
        protected override string UIsChangeName(string name_)
        {
            // Read before base.UIsChangeName runs, so the old name is still at hand for the stream
            // and tunnel list replacement below.
            string strOldName     = Text;
            string strNewName     = "";

            // An empty name skips relinking and every graph or list update and only goes through
            // the base rename.
            if (name_ != "")
            {
                /*
                 * Link the blocks only if the cell is assigned an algorithm with linked pins.
                 */
                try
                {
                    // Only the first entry of AlgStack is checked. If it is not a BaseAlgorithm,
                    // the as-cast gives null and the resulting exception is swallowed, so no
                    // relink happens.
                    if (AlgStack != null && AlgStack.Count > 0)
                    {
                        // Relinks the schematic only when some pin of that algorithm has a link
                        // whose Links list is non-empty.
                        if (((AlgStack[0] as BaseAlgorithm).Pins.OfType<BasePin>().Where(pin => pin.Link != null && (pin.Link as BaseLink).Links.Count > 0)).Any())
                            utility.SchematicInfo.LinkCurrentSchematic();
                    }
                }
                catch (Exception) { }

                // The name returned by the base class is what this method returns and what the
                // list replacement below uses.
                strNewName = base.UIsChangeName(name_);

                // In normal editing, the node model takes name_ and the shared A2B graph is
                // rebuilt from the stream and tunnel info. While the schematic is loading or
                // linking, the old name is instead replaced textually in those lists.
                if (utility.SchematicInfo.SchematicStatus != "Loading" && utility.SchematicInfo.SchematicStatus != "Linking")
                {
                    if (nNode != null)
                        nNode.NodeName  = name_;

                    GraphUtility.GraphUpdateFromStreamInfo(ref ADI_A2B_SharedObjects.StreamInfo, ref ADI_A2B_SharedObjects.A2BGraph, true);
                    GraphUtility.GraphUpdateFromTunnelInfo(ref ADI_A2B_SharedObjects.tunnelList, ref ADI_A2B_SharedObjects.A2BGraph, false);
                }
                else
                {
                    GraphUtility.ReplaceNodeNameInStreamList(ref ADI_A2B_SharedObjects.StreamInfo, strOldName, strNewName);
                    GraphUtility.ReplaceNodeNameInTunnelList(ref ADI_A2B_SharedObjects.tunnelList, strOldName, strNewName);
                }
            }
            else
            {
                strNewName = base.UIsChangeName(name_);
            }
            return strNewName;
        }

        /// <summary>
        /// This function will be called immediately after Deserialization.
        /// </summary>
        public override void FinishDeserialize()
        {
            try
            {
                // Assumes controlarr holds the slave base control at index 0 and that nNode is
                // set. A failed cast or a null there lands in the catch, which only shows a
                // message box.
                adi_a2b_slave_Base_ctrl oBase_ctrlSlave = (adi_a2b_slave_Base_ctrl)controlarr[0];

                // The handler is detached while the control's selection is set from the saved part
                // number, so a PartNumValueChanged raised by this update does not reach
                // m_PartNumValueChanged. It is then attached again.
                oBase_ctrlSlave.PartNumValueChanged    -= m_PartNumValueChanged;
                oBase_ctrlSlave.UpdateSelectedIndexfromPartNum(nNode.ePartNum);
                oBase_ctrlSlave.PartNumValueChanged    += m_PartNumValueChanged;
                // Pin labels are refreshed from the node's part number once the selection matches
                // it.
                oBase_ctrlSlave.PinLabelUpdateFromPartNum(ref nNode);

                // Whatever nHighPwrSwitchCfg value was loaded, it is cleared here. The value
                // GetObjectData saves is therefore not kept after a load.
                nNode.nHighPwrSwitchCfg = 0;// resetting the state of the high power switch settings
            }
            catch
            {
                SigmaMessageBox.Show("FinishDeserialize Failed for Slave Cell");
            }
        }

        /// <summary>
        /// Stores the node's register settings and configuration for the project file.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // The base cell's values go in first. If anything in the outer block throws, such
                // as a null nNode or a nConnectedTo with fewer than 16 entries, the remaining
                // values are silently not written, while those already added stay.
                base.GetObjectData(info, context);
                // Each register value is stored under a key equal to its field name, grouped by
                // the register block it comes from in nNode.oProperties.
                info.AddValue("nID", nNode.nID);
                info.AddValue("eType", nNode.eType);
                info.AddValue("nMasterI2CAddress", nNode.oProperties.nMasterI2CAddress);
                info.AddValue("nBusI2CAddress", nNode.oProperties.nBusI2CAddress);
                info.AddValue("nREG_A2B_NODEADR", nNode.oProperties.nCTLRegister.nREG_A2B_NODEADR);
                info.AddValue("nREG_A2B_SWCTL", nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL);
                info.AddValue("nREG_A2B_BCDNSLOTS", nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS);
                info.AddValue("nREG_A2B_LDNSLOTS", nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS);
                info.AddValue("nREG_A2B_LUPSLOTS", nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS);
                info.AddValue("nREG_A2B_DNSLOTS", nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);
                info.AddValue("nREG_A2B_UPSLOTS", nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS);
                info.AddValue("nREG_A2B_RESPCYCS", nNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS);
                info.AddValue("nREG_A2B_SLOTFMT", nNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT);
                info.AddValue("nREG_A2B_DATCTL", nNode.oProperties.nCTLRegister.nREG_A2B_DATCTL);
                info.AddValue("nREG_A2B_CONTROL", nNode.oProperties.nCTLRegister.nREG_A2B_CONTROL);
                info.AddValue("nREG_A2B_DISCVRY", nNode.oProperties.nCTLRegister.nREG_A2B_DISCVRY);
                info.AddValue("nREG_A2B_INTPND0", nNode.oProperties.nINTRegister.nREG_A2B_INTPND0);
                info.AddValue("nREG_A2B_INTPND1", nNode.oProperties.nINTRegister.nREG_A2B_INTPND1);
                info.AddValue("nREG_A2B_INTPND2", nNode.oProperties.nINTRegister.nREG_A2B_INTPND2);
                info.AddValue("nREG_A2B_INTMSK0", nNode.oProperties.nINTRegister.nREG_A2B_INTMSK0);
                info.AddValue("nREG_A2B_INTMSK1", nNode.oProperties.nINTRegister.nREG_A2B_INTMSK1);
                info.AddValue("nREG_A2B_INTMSK2", nNode.oProperties.nINTRegister.nREG_A2B_INTMSK2);
                info.AddValue("nREG_A2B_BECCTL", nNode.oProperties.nINTRegister.nREG_A2B_BECCTL);
                info.AddValue("nREG_A2B_BECNT", nNode.oProperties.nINTRegister.nREG_A2B_BECNT);
                info.AddValue("nREG_A2B_RAISE", nNode.oProperties.nINTRegister.nREG_A2B_RAISE);
                info.AddValue("nREG_A2B_GENERR", nNode.oProperties.nINTRegister.nREG_A2B_GENERR);
                info.AddValue("nREG_A2B_TESTMODE", nNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE);
                info.AddValue("nREG_A2B_SEED0", nNode.oProperties.nPRBSRegister.nREG_A2B_SEED0);
                info.AddValue("nREG_A2B_SEED1", nNode.oProperties.nPRBSRegister.nREG_A2B_SEED1);
                info.AddValue("nREG_A2B_SEED2", nNode.oProperties.nPRBSRegister.nREG_A2B_SEED2);
                info.AddValue("nREG_A2B_SEED3", nNode.oProperties.nPRBSRegister.nREG_A2B_SEED3);
                info.AddValue("nREG_A2B_VREGCTL", nNode.oProperties.nTUNINGRegister.nREG_A2B_VREGCTL);
                info.AddValue("nREG_A2B_TXACTL", nNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL);
                info.AddValue("nREG_A2B_RXACTL", nNode.oProperties.nTUNINGRegister.nREG_A2B_RXACTL);
                info.AddValue("nREG_A2B_TXBCTL", nNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL);
                info.AddValue("nREG_A2B_RXBCTL", nNode.oProperties.nTUNINGRegister.nREG_A2B_RXBCTL);
                info.AddValue("nREG_A2B_CHIP", nNode.oProperties.nI2CI2SRegister.nREG_A2B_CHIP);
                info.AddValue("nREG_A2B_I2CCFG", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG);
                info.AddValue("nREG_A2B_PLLCTL", nNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL);
                info.AddValue("nREG_A2B_I2SGCFG", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG);
                info.AddValue("nREG_A2B_I2SCFG", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG);
                info.AddValue("nREG_A2B_I2SRATE", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE);
                info.AddValue("nREG_A2B_I2STXOFFSET", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET);
                info.AddValue("nREG_A2B_I2SRXOFFSET", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET);
                info.AddValue("nREG_A2B_SYNCOFFSET", nNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET);
                info.AddValue("nREG_A2B_PDMCTL", nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL);
                info.AddValue("nREG_A2B_ERRMGMT", nNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT);
                info.AddValue("nREG_A2B_I2STEST", nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST);
                info.AddValue("nREG_A2B_CLKCFG", nNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG);
                info.AddValue("nREG_A2B_GPIODAT", nNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT);
                info.AddValue("nREG_A2B_GPIODATSET", nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET);
                info.AddValue("nREG_A2B_GPIODATCLR", nNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR);
                info.AddValue("nREG_A2B_GPIOOEN", nNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN);
                info.AddValue("nREG_A2B_GPIOIEN", nNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN);
                info.AddValue("nREG_A2B_PINTEN", nNode.oProperties.nPINIORegister.nREG_A2B_PINTEN);
                info.AddValue("nREG_A2B_PINTINV", nNode.oProperties.nPINIORegister.nREG_A2B_PINTINV);
                info.AddValue("nREG_A2B_PINCFG", nNode.oProperties.nPINIORegister.nREG_A2B_PINCFG);
                info.AddValue("nREG_A2B_PTSTMODE", nNode.oProperties.nCHIPTSTRegister.nREG_A2B_PTSTMODE);
                info.AddValue("nREG_A2B_EFUSEADDR", nNode.oProperties.nEFUSERegister.nREG_A2B_EFUSEADDR);
                info.AddValue("nREG_A2B_EFUSEWDAT", nNode.oProperties.nEFUSERegister.nREG_A2B_EFUSEWDAT);
                // nA2BSrcNodeID is written before the per-slot connection entries.
                info.AddValue("nA2BSrcNodeID", nNode.nA2BSrcNodeID);
                // The loop assumes nConnectedTo holds at least 16 entries. Each slot is written
                // under a key with its index appended, e.g. "ConnectedTo_eDeviceID0" up to "...15".
                for (int itr = 0; itr < 16; itr++)
                {
                    info.AddValue("ConnectedTo_nI2CAddress" + itr.ToString(), nNode.nConnectedTo[itr].nI2CAddress);
                    info.AddValue("ConnectedTo_eDeviceID" + itr.ToString(), nNode.nConnectedTo[itr].eDeviceID);
                    info.AddValue("ConnectedTo_eDeviceType" + itr.ToString(), nNode.nConnectedTo[itr].eDeviceType);
                    info.AddValue("ConnectedTo_nNumLocalTx0Chnls" + itr.ToString(), nNode.nConnectedTo[itr].nNumLocalTx0Chnls);
                    info.AddValue("ConnectedTo_nNumLocalRx0Chnls" + itr.ToString(), nNode.nConnectedTo[itr].nNumLocalRx0Chnls);
                    info.AddValue("ConnectedTo_nNumLocalTx1Chnls" + itr.ToString(), nNode.nConnectedTo[itr].nNumLocalTx1Chnls);
                    info.AddValue("ConnectedTo_nNumLocalRx1Chnls" + itr.ToString(), nNode.nConnectedTo[itr].nNumLocalRx1Chnls);
                }
                // The ID register values come after the connection slots. They sit inside the
                // outer try, so a failure in the loop also drops them.
                info.AddValue("nREG_A2B_VENDOR", nNode.oProperties.nIDRegister.nREG_A2B_VENDOR);
                info.AddValue("nREG_A2B_PRODUCT", nNode.oProperties.nIDRegister.nREG_A2B_PRODUCT);
                info.AddValue("nREG_A2B_VERSION", nNode.oProperties.nIDRegister.nREG_A2B_VERSION);
                info.AddValue("nREG_A2B_CAPABILITY", nNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY);

                // The inner try covers the pin functions and the node settings after them. A
                // failure here loses only these values; the register values above stay in info.
                try
                {
                    adi_a2b_slave_Base_ctrl oBase_ctrlSlave = (adi_a2b_slave_Base_ctrl)controlarr[0];
                    // bRx0AsPDM0 becomes true for any Rx0 pin function other than exactly "Rx0".
                    // Saving also updates the cell's fields, not just the stream.
                    if (oBase_ctrlSlave.Rx0PinFunc == "Rx0")
                        bRx0AsPDM0 = false;
                    else
                        bRx0AsPDM0 = true;
                    // Rx1 follows the same rule, with "Rx1" as the only value that gives false.
                    if (((adi_a2b_slave_Base_ctrl)controlarr[0]).Rx1PinFunc == "Rx1")
                        bRx1AsPDM1 = false;
                    else
                        bRx1AsPDM1 = true;

                    info.AddValue("bRx0AsPDM0", bRx0AsPDM0);
                    info.AddValue("bRx1AsPDM1", bRx1AsPDM1);
                    info.AddValue("sVersionNum", nNode.sVersionNum);
                    info.AddValue("bEnableAutoConfig", nNode.bEnableAutoConfig);
                    // The part number is stored as its UInt16 numeric value rather than as the
                    // enum type.
                    info.AddValue("PartNum", (UInt16)nNode.ePartNum);
                    info.AddValue("nAsideCableLen", nNode.nAsideCableLen);
                    info.AddValue("nUID", nNode.nUID);
                    info.AddValue("oCustomNodeID", nNode.oCustomNodeID);
                    info.AddValue("bIgnoreNodeAuthentication", nNode.bIgnoreNodeAuthentication);
                    info.AddValue("sProgrammingFile", nNode.sProgrammingFile);
                    info.AddValue("bProgDuringDiscovery", nNode.bProgDuringDiscovery);
                    info.AddValue("bLocalPowered", nNode.bLocalPowered);
                    // The saved high power switch setting is written here, though
                    // FinishDeserialize resets it to 0 after loading.
                    info.AddValue("nHighPwrSwitchCfg", nNode.nHighPwrSwitchCfg);
                    info.AddValue("PwrCalcParams", nNode.PwrCalcParams);

                    // The count of connected devices is written separately from the 16 fixed slots
                    // written above.
                    info.AddValue("nConnectedToCount", this.nNode.nConnectedToCount);

                    info.AddValue("bEnableAnalyzeNode", this.nNode.bEnableAnalyzeNode);
                }
                catch { }
            }
            catch { }
        }

        /// <summary>
        /// Sets the pens of the link attached to the given pin.
        /// </summary>
        /// <param name="pin"></param>
        public override void LinkColorChanged(BasePin pin)
        {
            // Pins with tooltip names "Inbound" or "In-Out" get a PowderBlue highlight. Other pins
            // get Wheat, and pins named "VDD1" or "VDD2" keep their link pens unchanged.
            if (pin.GPToolTipName == "Inbound" ||
                pin.GPToolTipName == "In-Out")
            {
                Pen highlightPen = new Pen(Color.PowderBlue);
                highlightPen.Width = 3;
                // The link itself is drawn as a 1-wide black dash-dot pen, with a 3-wide highlight
                // pen. The pin must have a link that can be used both as GoShape and as GoStroke.
                Pen linkPen = new Pen(Color.Black);
                linkPen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                linkPen.Width = 1;
                ((pin.Link as BaseLink) as Northwoods.Go.GoShape).Pen = linkPen;
                ((pin.Link as BaseLink) as Northwoods.Go.GoStroke).HighlightPen = highlightPen;
            }
            else if (pin.GPToolTipName != "VDD1" &&
                    pin.GPToolTipName != "VDD2")
            {

                // Same pens as the Inbound and In-Out branch, but with a Wheat highlight colour.
                Pen highlightPen = new Pen(Color.Wheat);
                highlightPen.Width = 3;
                Pen linkPen = new Pen(Color.Black);
                linkPen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                linkPen.Width = 1;
                ((pin.Link as BaseLink) as Northwoods.Go.GoShape).Pen = linkPen;
                ((pin.Link as BaseLink) as Northwoods.Go.GoStroke).HighlightPen = highlightPen;
            }
        }

        #endregion

    }
}
