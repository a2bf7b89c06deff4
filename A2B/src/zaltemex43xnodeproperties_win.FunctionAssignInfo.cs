/*
 * Builds a per-pin function table for the node's SIO and DATA pins and uses it to fill the
 * Function column of DataGridPinAssign. CreateFuncAssignInfo appends one FuncAssign per pin to the
 * shared ad243xPinAssign list, giving AD2431 and AD2432 parts shorter option lists on several DATA
 * pins. ValidatePins checks the PDM, Tx and Rx pin counts against fixed limits and shows the
 * result with an LED image and a warning label. PopulateDgvFuncAssignSio then reads the first five
 * table entries by row index, so the table must be built before it runs.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using A2B.NodeProperties;

namespace A2B
{
    public partial class zaltemex43xnodeproperties_win : Form
    {
        /// <summary>
        /// Appends entries to ad243xPinAssign and never clears it. The grid code indexes entries 0
        /// to 4 as grid rows 0 to 4, so SIO0 through SIO4 must stay first and in this order.
        /// </summary>
        void CreateFuncAssignInfo() {
            FuncAssign fa = new FuncAssign();
            fa = new FuncAssign();
            // Every Options list here ends with "Off". PopulateDgvFuncAssignSio uses the last
            // option as each row's reset value.
            fa.pinname = "SIO0";
            fa.pinNumber = "3.2.4.6.8.10.12.14";
            fa.Options = new List<string>(new string[] { "RTx", "Rx", "Off" });
            fa.IONumber = new List<string>(new string[] { "26", "18", "26" });
            ad243xPinAssign.Add(fa);
            fa = new FuncAssign();
            fa.pinname = "SIO1";
            fa.pinNumber = "3.2.4.6.8.10.12.15";
            fa.Options = new List<string>(new string[] { "RTx", "RMCLK", "Rx", "RTx / RMCLK", "Off" });
            fa.IONumber = new List<string>(new string[] { "19", "19", "19" });
            ad243xPinAssign.Add(fa);
            fa = new FuncAssign();
            fa.pinname = "SIO2";
            fa.pinNumber = "3.2.4.6.8.10.13.15";
            fa.Options = new List<string>(new string[] { "Rx+SS", "Tx", "RMCLK", "Rx", "Rx + SS", "Off" });
            fa.IONumber = new List<string>(new string[] { "18", "18", "18" });
            ad243xPinAssign.Add(fa);
            fa = new FuncAssign();
            fa.pinname = "SIO3";
            fa.pinNumber = "3.2.4.6.8.10.13.14";
            fa.Options = new List<string>(new string[] { "RTx", "Rx", "Tx", "RMCLK", "Off" });
            fa.IONumber = new List<string>(new string[] { "18", "18", "18" });
            ad243xPinAssign.Add(fa);
            fa = new FuncAssign();
            fa.pinname = "SIO4";
            fa.pinNumber = "3.2.4.6.9.11.12.14";
            fa.Options = new List<string>(new string[] { "Rx + SS", "Off" });
            fa.IONumber = new List<string>(new string[] { "26", "26", "18" });
            ad243xPinAssign.Add(fa);
            fa = new FuncAssign();
            fa.pinname = "DATA1P";
            fa.pinNumber = "3.2.5.7.9.11.13.15";
            fa.Options = new List<string>(new string[] { "PDM1 Clk", "PDM2 Clk", "Off" });
            fa.IONumber = new List<string>(new string[] { "DATA1P", "DATA1P", "DATA1P" });
            ad243xPinAssign.Add(fa);
            fa = new FuncAssign();
            fa.pinname = "DATA0P";
            fa.pinNumber = "3.2.5.7.8.10.12.14";
            fa.Options = new List<string>(new string[] { "PDM1 Clk", "Off" });
            fa.IONumber = new List<string>(new string[] { "26", "19", "19" });
            ad243xPinAssign.Add(fa);
            fa = new FuncAssign();
            fa.pinname = "DATA0N";
            fa.pinNumber = "3.2.5.7.8.10.12.15";
            fa.Options = new List<string>(new string[] { "PDM1 Clk", "Off" });
            fa.IONumber = new List<string>(new string[] { "26", "19", "19" });
            ad243xPinAssign.Add(fa);
            fa = new FuncAssign();
            fa.pinname = "DATA1N";
            fa.pinNumber = "3.2.5.7.9.11.13.14";
            // AD2431 and AD2432 get a shorter option list for this pin and the next four DATA
            // pins, and every other part number gets the longer list. For example, DATA1N offers
            // two choices on those parts and four elsewhere.
            if (lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2431 || lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2432) {
                fa.Options = new List<string>(new string[] { "PDM1 Data 1", "Off" });
            } else {
                fa.Options = new List<string>(new string[] { "PDM1 Data", "PDM2 Data", "PDM1 Data 1", "Off" });
            }
            fa.IONumber = new List<string>(new string[] { "19", "26", "26" });
            ad243xPinAssign.Add(fa);
            fa = new FuncAssign();
            fa.pinname = "DATA2P";
            fa.pinNumber = "3.2.5.7.9.12.13.14";
            if (lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2431 || lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2432) {
                fa.Options = new List<string>(new string[] { "PDM3 Clk", "Off" });
            } else {
                fa.Options = new List<string>(new string[] { "PDM1 Data", "PDM2 Data", "PDM3 Clk", "Off" });
            }
            fa.IONumber = new List<string>(new string[] { "19", "26", "26" });
            ad243xPinAssign.Add(fa);
            fa = new FuncAssign();
            fa.pinname = "DATA2N";
            fa.pinNumber = "3.2.5.7.9.12.13.15";
            if (lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2431 || lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2432) {
                fa.Options = new List<string>(new string[] { "PDM3 Data 1", "Off" });
            } else {
                fa.Options = new List<string>(new string[] { "PDM1 Data", "PDM2 Data", "PDM3 Data 1", "Off" });
            }
            fa.IONumber = new List<string>(new string[] { "18", "26", "26" });
            ad243xPinAssign.Add(fa);
            fa = new FuncAssign();
            fa.pinname = "DATA3P";
            fa.pinNumber = "3.2.5.7.9.12.14.15";
            if (lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2431 || lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2432) {
                fa.Options = new List<string>(new string[] { "PDM1 Data", "PDM1 Data 1", "PDM2 Data", "Off" });
            } else {
                fa.Options = new List<string>(new string[] { "PDM1 Data", "PDM1 Data 1", "PDM2 Data", "PDM3 Data", "Off" });
            }
            fa.IONumber = new List<string>(new string[] { "19", "26", "26" });
            ad243xPinAssign.Add(fa);
            fa = new FuncAssign();            
            fa.pinname = "DATA3N";
            fa.pinNumber = "3.2.5.8.10.11.13.14";
            if (lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2431 || lclNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2432) {
                fa.Options = new List<string>(new string[] { "PDM1 Clk", "PDM2 Clk", "PDM3 Clk", "Off" });
            } else {
                fa.Options = new List<string>(new string[] { "PDM1 Clk", "PDM2 Clk", "PDM3 Clk", "PDM3 Data", "Off" });
            }
            fa.IONumber = new List<string>(new string[] { "26", "19", "19" });
            ad243xPinAssign.Add(fa);
        }
        /// <summary>
        /// Fails when PDM, Tx and Rx pins together exceed 5, or when PDM and Rx pins together
        /// exceed 4. For example, 1 PDM, 3 Rx and 1 Tx gives totals of 5 and 4, which passes (green
        /// LED). 2 PDM and 3 Rx gives 5 for the second sum, which fails (red LED, label shown).
        /// </summary>
        bool ValidatePins() {
            bool bRtnVal = true;
            if(numPDMPins + numTxPins + numRxPins > 5 || numPDMPins + numRxPins > 4)
            {
                bRtnVal = false;
                picBxValidSIO.Image = Properties.Resources.Red_led;
                lblValidAssign.Visible = true;
                return bRtnVal;
            }
            // Always true here, because the failing branch has already returned.
            if(bRtnVal)
            {
                picBxValidSIO.Image = Properties.Resources.Green_led;
                lblValidAssign.Visible = false;
            }
            return bRtnVal;
        }
        /// <summary>
        /// Rewrites rows 0 to 4 only when bValid is true; otherwise the grid is left as it is. It
        /// fills PDM and Rx functions from the top row downward and Tx functions from row 4 upward.
        /// </summary>
        void PopulateDgvFuncAssignSio(bool bValid) {
            int rowIndex = 0;
            if (bValid)
            {
                // First resets every SIO row to its last option ("Off"). Row 2 instead gets "Rx +
                // SS" when SSonSio2 is set.
                for (rowIndex = 0; rowIndex < 5; rowIndex++) {
                   ((DataGridViewComboBoxCell)DataGridPinAssign.Rows[rowIndex].Cells["Function"]).Value = ad243xPinAssign[rowIndex].Options[ad243xPinAssign[rowIndex].Options.Count - 1];
                    if (rowIndex == 2 && SSonSio2) {
                        ((DataGridViewComboBoxCell)DataGridPinAssign.Rows[rowIndex].Cells["Function"]).Value ="Rx + SS";
                    } 
                }
                int clkCount = 0;

                // With PDM1 selected and exactly one PDM pin, the PDM function goes on row 1 and
                // the Rx pins skip that row. For example, 3 Rx pins give row 0 "Rx0", row 2 "Rx1"
                // and row 3 "Rx2".
                if (rdbPdm1.Checked && numPDMPins ==1) {
                    ((DataGridViewComboBoxCell)DataGridPinAssign.Rows[1].Cells["Function"]).Value = ad243xPinAssign[1].Options[0];
                    if (numRxPins > 0)
                    {
                       ((DataGridViewComboBoxCell)DataGridPinAssign.Rows[0].Cells["Function"]).Value = "Rx" + clkCount++;
                    }
                    // Runs numRxPins − 1 times, because row 0 already took the first Rx. With zero
                    // Rx pins the bound is −1, so the loop doesn't run.
                    for (rowIndex = 0; rowIndex < numRxPins - 1; rowIndex++)
                    {
                       ((DataGridViewComboBoxCell)DataGridPinAssign.Rows[rowIndex+2].Cells["Function"]).Value = "Rx" + clkCount++;
                    }
                }
                else
                {
                    // Otherwise, the PDM pins take the top rows with each entry's first option,
                    // and the Rx pins follow directly below. For example, 2 PDM and 2 Rx give rows
                    // 0 and 1 their first option, row 2 "Rx0" and row 3 "Rx1".
                    for (rowIndex = 0; rowIndex < numPDMPins; rowIndex++)
                    {
                       ((DataGridViewComboBoxCell)DataGridPinAssign.Rows[rowIndex].Cells["Function"]).Value = ad243xPinAssign[rowIndex].Options[0];
                    }
                    for (rowIndex = numPDMPins; rowIndex < numPDMPins + numRxPins; rowIndex++)
                    {
                       ((DataGridViewComboBoxCell)DataGridPinAssign.Rows[rowIndex].Cells["Function"]).Value = "Rx" + clkCount++;
                    }
                }
                // The Tx labels start again from 0, separate from the Rx numbering.
                clkCount = 0; ;
                // Fills numTxPins rows upward from row 4. For example, 2 Tx pins give row 4 "Tx0"
                // and row 3 "Tx1". When the counts pass the total-of-5 check in ValidatePins, this
                // block and the top block don't overlap; if they did, these Tx writes run last and
                // overwrite the earlier values.
                for (rowIndex = 4; rowIndex > (4 - numTxPins); rowIndex--)
                {
                   ((DataGridViewComboBoxCell)DataGridPinAssign.Rows[rowIndex].Cells["Function"]).Value = "Tx" + clkCount++;
                }
            }
        }
    }
}
