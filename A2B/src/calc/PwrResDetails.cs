/*
 * Fills a read-only grid from a list of power outputs. The constructor builds the layout and then
 * adds one column per list entry, headed by that entry's node name. Each AddRow call writes one
 * quantity across all nodes by applying its formatter to every entry in list order.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace A2B.calc
{
    /// <summary>
    /// The power details window the power tab opens: the intermediate results of the last power
    /// calculation, one column per node (master first) and one row per quantity.
    /// </summary>
    public class PwrResDetails : Form
    {
        private DataGridView dgPwrDetails;

        public PwrResDetails(List<PowerCalcOutPuts> pwrOut)
        {
            InitializeComponent();
            PopulateDgPwrDetails(pwrOut);
        }

        /// <summary>
        /// Columns must exist before any row, because AddRow builds rows with exactly one cell per
        /// column. With an empty list, the grid shows only the Quantity column and the row labels.
        /// </summary>
        private void PopulateDgPwrDetails(List<PowerCalcOutPuts> pwrOut)
        {
            dgPwrDetails.Columns.Add("Quantity", "Quantity");
            for (int i = 0; i < pwrOut.Count; i++)
            {
                dgPwrDetails.Columns.Add("Node" + i, pwrOut[i].InParams.nodeName);
            }

            AddRow("Self powered", pwrOut, x => x.InParams.Selfpwr ? "Yes" : "No");
            AddRow("Vin (V)", pwrOut, x => x.Vin.ToString("0.###"));
            AddRow("Vnode (V)", pwrOut, x => x.Vnode.ToString("0.###"));
            // Currents use "0.####": 12.345678 shows as "12.3457" and 0.5 as "0.5". Voltages,
            // resistance and node power use three decimals instead.
            AddRow("Ia (mA)", pwrOut, x => x.Ia.ToString("0.####"));
            AddRow("Ib (mA)", pwrOut, x => x.Ib.ToString("0.####"));
            AddRow("I Vout1 (mA)", pwrOut, x => x.Ivout1.ToString("0.####"));
            AddRow("I Vout2 (mA)", pwrOut, x => x.Ivout2.ToString("0.####"));
            AddRow("I Vin (mA)", pwrOut, x => x.Ivin.ToString("0.####"));
            AddRow("TRX VDD (mA)", pwrOut, x => x.ITotTrxVDD.ToString("0.####"));
            AddRow("R between nodes (Ohm)", pwrOut, x => x.Rbetween.ToString("0.###"));
            AddRow("Node power (W)", pwrOut, x => x.NodePowerDis.ToString("0.###"));
            AddRow("Max operational current (mA)", pwrOut, x => x.IMaxOperational.ToString("0.####"));
            AddRow("Max inrush current (mA)", pwrOut, x => x.IMaxInrush.ToString("0.####"));
            AddRow("Bus power (W)", pwrOut, x => x.BusPower.ToString("0.####"));
        }

        private void AddRow(string sQuantity, List<PowerCalcOutPuts> pwrOut, System.Func<PowerCalcOutPuts, string> value)
        {
            // Cell 0 holds the label and cell i + 1 holds the value for pwrOut[i]. With three
            // nodes, the array has four cells, matching Quantity plus Node0 to Node2.
            object[] cells = new object[pwrOut.Count + 1];
            cells[0] = sQuantity;
            for (int i = 0; i < pwrOut.Count; i++)
            {
                cells[i + 1] = value(pwrOut[i]);
            }
            dgPwrDetails.Rows.Add(cells);
        }

        private void InitializeComponent()
        {
            this.dgPwrDetails = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgPwrDetails)).BeginInit();
            this.SuspendLayout();
            this.dgPwrDetails.AllowUserToAddRows = false;
            this.dgPwrDetails.AllowUserToDeleteRows = false;
            this.dgPwrDetails.ReadOnly = true;
            this.dgPwrDetails.RowHeadersVisible = false;
            this.dgPwrDetails.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgPwrDetails.Dock = DockStyle.Fill;
            this.dgPwrDetails.Name = "dgPwrDetails";
            this.ClientSize = new Size(640, 380);
            this.Controls.Add(this.dgPwrDetails);
            this.Name = "PwrResDetails";
            this.Text = "Power Calculation Details";
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dgPwrDetails)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
