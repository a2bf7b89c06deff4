/*
 * Keeps a master cell's register bits, checkbox flags and pins in step, and also supplies its
 * export table, label and paste naming. CreateDictionary fills a caller's dictionary with fixed
 * key/value string pairs. CopyObjectName picks a label for a pasted cell by incrementing a numeric
 * suffix until the name is free in the layer. RegUpdateBasedonSchematic ORs register bits from the
 * names of pins on the schematic. UpdateI2SPinCheckBoxStatus turns those same bits back into four
 * checkbox flags and then calls UpdatePinCheckedStatus. That method either marks each flag on the
 * control or deactivates the matching pin and drops its link, so the registers must be current
 * before the checkbox pass runs.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Collections.Generic;

using Analog.BaseLib;
using Analog.BaseLib.Pin;
using Analog.BaseLib.Cell;
using l2vD8Fitdl8qSVEp19;
using static l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto;
using Northwoods.Go;
using A2B.NodeProperties;
using Analog.BaseLib.Algorithm;

namespace A2B
{
    public partial class a2b_master_cell : BaseCell, IA2BCell
    {
        /// <summary>
        /// Adds 71 pairs, each key and value fetched from qZdWvqGMnV by a numeric id. Values repeat
        /// (id 7312 and id 12288 serve many keys), but every key must be new: Dictionary.Add throws
        /// ArgumentException on a key already present, which stops the fill partway. A null
        /// dictionary throws NullReferenceException.
        /// </summary>
        public static void CreateDictionary(ref Dictionary<string, string> ExportNodeParam)
        {
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(8630), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(7912));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(8642), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(7312));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(8650), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(8672));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(8684), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(42794));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(8816), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(8832));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1644), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(21122));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(8844), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(42826));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(8874), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(8898));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(8908), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(42838));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(8970), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9026));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9566), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9586));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9598), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9634));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9650), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9672));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9706), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9736));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9764), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9814));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9832), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9890));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9916), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9736));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9972), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10014));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10034), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10014));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10076), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(7312));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10134), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(7312));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10190), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10014));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10272), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10014));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10364), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(42880));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10410), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10430));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10442), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9400));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10472), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9400));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10506), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10536));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10548), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10570));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10594), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10014));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10648), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(7312));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(11272), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10912));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(11322), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10974));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(11366), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9890));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(11408), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(11090));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(11444), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10912));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(11494), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10974));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(11538), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9890));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(11580), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(11090));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(11616), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10912));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(11666), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10974));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(11710), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9890));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(11752), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(11090));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(11788), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10912));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(11838), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10974));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(11882), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9890));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(11924), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(11090));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12132), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(11090));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12248), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12288));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12318), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12288));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12360), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12288));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12392), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12288));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12430), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12288));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12474), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12288));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12538), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12288));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12678), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12288));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12714), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12288));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12750), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12288));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12786), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12288));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12858), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12288));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12896), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12288));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12940), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12288));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12986), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(12288));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(13308), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(8898));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(13340), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(7312));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(13374), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(7312));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(13412), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(7312));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(13446), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(7312));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(13482), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(7312));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(13518), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(7312));
            ExportNodeParam.Add(mEqmoE9UxRmX9ogcto.qZdWvqGMnV(13552), mEqmoE9UxRmX9ogcto.qZdWvqGMnV(7312));
        }

        /// <summary>
        /// Returns null when text is null, so callers must allow for a cell without a label.
        /// Otherwise the label is user-editable but not selectable and sits at the cell's Location.
        /// It uses the default font size minus 2 and wraps at a width of 100.
        /// </summary>
        protected override GoText CreateLabel(string text)
        {
            GoText label = null;
            if (text != null)
            {
                label = new BaseCellText();
                label.Selectable = false;
                label.Alignment = GoObject.TopCenter;
                label.Editable = true;
                label.TextColor = Color.DarkGreen;
                label.GdiCharSet = 1;
                label.FontSize = GoText.DefaultFontSize - 2;
                label.Bold = false;
                label.Location = this.Location;
                label.Text = text;
                label.Wrapping = true;
                label.WrappingWidth = 100;
            }
            return label;
        }
		
		/// <summary>
		/// Used for copy paste operation.
		/// When copy paste operation id done name is given for 
		/// each cell in cell stack.
		/// </summary>
		public override void CopyObjectName(GoDocument doc, BaseCell cellNew, bool bGenerateUniqueName)
        {
            // With either argument null, nothing is renamed and the new cell keeps whatever label
            // it had.
            if (doc == null  || cellNew == null)
                return;

            // The source label is the first candidate; without bGenerateUniqueName the new cell
            // simply takes the same text.
            string strlabel = Label.Text;
            if (bGenerateUniqueName)
            {
				//Only for paste
                string labelText = Label.Text;
                // Splits off a trailing numeric suffix, e.g. "Master_3": the split gives "3", so
                // inum = 3. Remove starts at 8-1-1 = 6, the '_' position, leaving labelText =
                // "Master".
                string[] strArr = labelText.Split('_');
                int inum = 0;
                try
                {
                    if (strArr.Length > 1)
                    {
                        string strVal = strArr[strArr.Length - 1];
                        // If the last part is not an int (e.g. "Master_A") or overflows, Parse
                        // throws before Remove runs. The catch then leaves labelText whole and
                        // inum at 0, so numbering starts at 1.
                        inum = int.Parse(strVal);
                        labelText = labelText.Remove(labelText.Length - 1 - strVal.Length);
                    }
                }
                catch { }

                // The first test uses the unchanged source label, so a name that is still free is
                // kept as is. Each later pass builds labelText plus the gz string plus the next
                // number; for "Master_3" the first try ends in "4". The loop ends at the first
                // name layerContains reports as unused.
                while (layerContains(cellNew.Layer, cellNew, strlabel))
                {
                    strlabel = labelText + gz("\u9007\u768d\u5142\u9777\u5f32\u7d6d\uacf6");
                    strlabel += (++inum).ToString();
                }
            }
            // Both Label.Text and Text get the name, then LayoutLabel repositions the label for
            // the new text.
            cellNew.Label.Text = strlabel;
            cellNew.Text = strlabel;
            cellNew.LayoutLabel();
        }

        /// <summary>
        /// Works on the passed cell, not this. All four flags are cleared first, so a cleared bit
        /// leaves its flag false; bchkI2C_m is not touched here.
        /// </summary>
        public virtual void UpdateI2SPinCheckBoxStatus(a2b_master_cell cell)
        {
            cell.bchkBxRx0_m = false;
            cell.bchkBxRx1_m = false;
            cell.bchkBxTx0_m = false;
            cell.bchkBxTx1_m = false;

            // Rx0 is on when I2SCFG bit 0x10 or PDMCTL bit 0x1 is set. These are the same masks
            // RegUpdateBasedonSchematic ORs in, so a register written there reads back as checked
            // here.
            if ((cell.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 16) != 0)
            {
                cell.bchkBxRx0_m = true;

            }
            else if ((cell.nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 1) == 1)
            {
                cell.bchkBxRx0_m = true;

            }

            // Rx1 uses I2SCFG 0x20 or PDMCTL 0x4. For example, I2SCFG = 0x21 with PDMCTL = 0 sets
            // Rx1 and Tx0, and leaves Rx0 false.
            if ((cell.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 32) != 0)
            {
                cell.bchkBxRx1_m = true;

            }
            else if ((cell.nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 4) == 4)
            {
                cell.bchkBxRx1_m = true;
            }

            if ((cell.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 1) != 0)
            {
                cell.bchkBxTx0_m = true;
            }
            // Tx1 comes from I2SCFG 0x2 or from I2SGCFG 0x8, the bit the Tx1 label branch sets.
            if ((cell.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 2) != 0)
            {
                cell.bchkBxTx1_m = true;
            }
            else if ((cell.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 8) == 8)
            {
                cell.bchkBxTx1_m = true;
            }

            // Applies the freshly computed flags to the control and pins; unchecked flags
            // deactivate pins and remove their links.
            UpdatePinCheckedStatus(cell);
        }

        /// <summary>
        /// Only ORs bits into this cell's registers and never clears them, so bits from earlier
        /// calls stay set and repeating a call changes nothing. The branch is chosen by comparing
        /// the pin's tooltip name with gz strings; a name that matches none leaves the registers
        /// unchanged.
        /// </summary>
        public virtual void RegUpdateBasedonSchematic(BasePin nodePin, BaseAlgorithm oNode)
        {
            if (nodePin.GPToolTipName == gz("\u9811\u7b62\u8250\u85ac\u604f"))
            {
                // The same pin name sets an I2SCFG bit or a PDMCTL bit, depending on the text
                // shown in the control's Rx0 label. The cast needs algcontrols[0] to be an
                // raldaren_a2b_master_ctrl, or it throws InvalidCastException.
                if (((adi_a2b_master_ctrl)oNode.algcontrols[0]).lblRx0.Text == gz("\u9811\u7b62\u8250\u85ac\u604f"))
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x10;
                }
                else
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x1;
                }
            }
            else if (nodePin.GPToolTipName == gz("\u9809\u7b54\u8276\u85ec\u6040"))
            {
                // Besides the label text, the pin index must match: index 2 for the two Rx1
                // choices and index 4 for the Tx1 choice into I2SGCFG. With no match, no bit is
                // set.
                adi_a2b_master_ctrl oCtrl = ((adi_a2b_master_ctrl)oNode.algcontrols[0]);
                if (oCtrl.lblRx1.Text == gz("\u9809\u7b54\u8276\u85ec\u6040") && nodePin.PinIndex == 2)
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x20;
                }
                else if (oCtrl.lblRx1.Text == gz("\u9809\u7b54\u826a\u85e1\u6049") && nodePin.PinIndex == 2)
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL |= 0x4;
                }
                else if (oCtrl.lblTx1.Text == gz("\u9808\u7b57\u827c\u85e3\u604f") && nodePin.PinIndex == 4)
                {
                    nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG |= 0x8;
                }
            }
            else if (nodePin.GPToolTipName == gz("\u9811\u7b62\u826a\u85e2\u6054"))
            {
                // Sets I2SCFG 0x1, the bit UpdateI2SPinCheckBoxStatus reads as Tx0.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x1;
            }
            else if (nodePin.GPToolTipName == gz("\u9808\u7b57\u827c\u85f9\u604f"))
            {
                // Sets I2SCFG 0x2, read back as Tx1.
                nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 0x2;
            }
        }

        /// <summary>
        /// Looks at the check box status and determines which pin to make inactive.
        /// </summary>
        protected virtual void UpdatePinCheckedStatus(a2b_master_cell cell)
        {
            // Flags map in order to AlgStack[0].Pins[0..4]: I2C, Rx0, Rx1, Tx0, Tx1. AlgStack[0]
            // needs at least five pins, and controlarr[0] must cast to adi_a2b_master_Base_ctrl. A
            // true flag only sets the control property; it does not make the pin active again.
            if (cell.bchkI2C_m)
            {
                ((adi_a2b_master_Base_ctrl)(cell.controlarr[0])).I2CAdrChecked = cell.bchkI2C_m;
            }
            else
            {
                ((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[0]).Active = false;
                // When the I2C flag is false, the pin is deactivated and, if linked, its first
                // link is taken out of the document; any further links on that pin stay.
                if (((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[0]).LinksCount > 0)
                {
                    GoPortLinkEnumerator itor = ((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[0]).Links;
                    // MoveNext is needed before Current because the enumerator starts before the
                    // first link.
                    itor.MoveNext();
                    IGoLink l = itor.Current;
                    cell.Document.Remove((GoObject)l);
                }
            }

            // Rx0 follows the same pattern on Pins[1]: mark checked, or deactivate and unlink.
            if (cell.bchkBxRx0_m)
            {
                ((adi_a2b_master_Base_ctrl)(cell.controlarr[0])).Rx0Checked = cell.bchkBxRx0_m;
            }
            else
            {
                ((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[1]).Active = false;
                if (((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[1]).LinksCount > 0)
                {
                    GoPortLinkEnumerator itor = ((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[1]).Links;
                    itor.MoveNext();
                    IGoLink l = itor.Current;
                    cell.Document.Remove((GoObject)l);
                }
            }
            // Rx1 on Pins[2]; index 2 matches the PinIndex test in RegUpdateBasedonSchematic.
            if (cell.bchkBxRx1_m)
            {
                ((adi_a2b_master_Base_ctrl)(cell.controlarr[0])).Rx1Checked = cell.bchkBxRx1_m;
            }
            else
            {
                ((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[2]).Active = false;
                if (((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[2]).LinksCount > 0)
                {
                    GoPortLinkEnumerator itor = ((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[2]).Links;
                    itor.MoveNext();
                    IGoLink l = itor.Current;
                    cell.Document.Remove((GoObject)l);
                }
            }

            // Tx0 on Pins[3], with the same deactivate-and-remove-first-link rule.
            if (cell.bchkBxTx0_m)
            {
                ((adi_a2b_master_Base_ctrl)(cell.controlarr[0])).Tx0Checked = cell.bchkBxTx0_m;
            }
            else
            {
                ((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[3]).Active = false;
                if (((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[3]).LinksCount > 0)
                {
                    GoPortLinkEnumerator itor = ((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[3]).Links;
                    itor.MoveNext();
                    IGoLink l = itor.Current;
                    cell.Document.Remove((GoObject)l);
                }
            }
            // Tx1 on Pins[4]; index 4 matches the Tx1 label check in RegUpdateBasedonSchematic.
            if (cell.bchkBxTx1_m)
            {
                ((adi_a2b_master_Base_ctrl)(cell.controlarr[0])).Tx1Checked = cell.bchkBxTx1_m;
            }
            else
            {
                ((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[4]).Active = false;
                if (((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[4]).LinksCount > 0)
                {
                    GoPortLinkEnumerator itor = ((BasePin)((BaseAlgorithm)cell.AlgStack[0]).Pins[4]).Links;
                    itor.MoveNext();
                    IGoLink l = itor.Current;
                    cell.Document.Remove((GoObject)l);
                }
            }
        }
    }
}
