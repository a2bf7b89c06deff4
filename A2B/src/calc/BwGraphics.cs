/*
 * Displays per-node timing figures from two NodeBwDetail lists in one form, with a grid above and
 * a stacked bar chart below. The constructor stores the lists and the NwBwResDetails, then fills
 * the grid and then the chart. Both fills walk the same interleaved order: B[0] as the master row,
 * then A[i] and B[i] for each middle index, then the last A entry. Each row is written into grid
 * cells and added as one bar to ten stacked series, and both are looked up by shared column and
 * series names. The Remark column names rows whose "node:port" label equals a verbose field of the
 * details.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace A2B.calc {
    /// <summary>
    /// Shows per-node, per-port timing figures both as a grid and as a stacked bar chart built from
    /// the same rows in the same order.
    /// </summary>
    public class BwGraphics : Form {

        /// <summary>
        /// Supplies the "Ai1" rows, taken from index 1 through the last entry.
        /// </summary>
        private List<NodeBwDetail> _nodeInfoA;
        /// <summary>
        /// Supplies the "Ao1" rows: index 0 becomes the master row, and indices 1 to A.Count - 2
        /// become the slave rows.
        /// </summary>
        private List<NodeBwDetail> _nodeInfoB;
        /// <summary>
        /// Only its three verbose label fields are read, to choose each row's remark.
        /// </summary>
        private NwBwResDetails _details;
        /// <summary>
        /// Disposed in Dispose only when non-null.
        /// </summary>
        private IContainer components;
        private Chart BwChart;
        private DataGridView dgBwInfo;
        /// <summary>
        /// Each column's Name equals its field name, and the nameof lookups in FillRowDgBwInfo
        /// depend on that.
        /// </summary>
        private DataGridViewTextBoxColumn NodeID;
        private DataGridViewTextBoxColumn Port;
        private DataGridViewTextBoxColumn DsDelay;
        private DataGridViewTextBoxColumn Scf;
        private DataGridViewTextBoxColumn DsData;
        private DataGridViewTextBoxColumn DsTT;
        private DataGridViewTextBoxColumn DsIdle;
        private DataGridViewTextBoxColumn Srf;
        private DataGridViewTextBoxColumn UsData;
        private DataGridViewTextBoxColumn UsTT;
        private DataGridViewTextBoxColumn UsIdle;
        private DataGridViewTextBoxColumn UsRespOffset;
        /// <summary>
        /// Has no chart series; its value is computed per row as UsIdle + DsIdle.
        /// </summary>
        private DataGridViewTextBoxColumn TotMargin;
        private DataGridViewTextBoxColumn Remark;

        public BwGraphics(List<NodeBwDetail> nodeInfoA, List<NodeBwDetail> nodeInfoB, NwBwResDetails details) {

            InitializeComponent();

            // Nothing here checks for null, so a null list or null details throws later when the
            // populate methods index into it.
            _nodeInfoA = nodeInfoA;
            _nodeInfoB = nodeInfoB;
            _details = details;

            // The grid must be filled after InitializeComponent, since it relies on the columns
            // created there.
            PopulateDgBwInfo();
            PopulateBwChart();
        }

        /// <summary>
        /// Row order here must match PopulateBwChart so grid rows and chart bars line up.
        /// </summary>
        public void PopulateDgBwInfo() {

            // Clearing the rows first means a repeat call rebuilds the grid instead of appending
            // to it.
            dgBwInfo.Rows.Clear();
            // Shades every other row to make the long interleaved list easier to read.
            dgBwInfo.AlternatingRowsDefaultCellStyle.BackColor = SystemColors.Control;

            int rIdx = 0;

            // Rows are added one at a time before filling because FillRowDgBwInfo writes by index
            // into an existing row.
            dgBwInfo.Rows.Add();
            // Row 0 is the master, built from the first B entry.
            FillRowDgBwInfo(rIdx++, _nodeInfoB[0], "M1", "Ao1");

            // Rows interleave per slave: A-list entry (Ai1) then B-list entry (Ao1). Index 0 of A
            // and the last of B are never shown; slave numbers run one below the list index, so i
            // = 1 labels "S0".
            for (int i = 1; i < _nodeInfoA.Count - 1; i++) {
                // With 4 entries in A, the rows are M1:Ao1(B0), S0:Ai1(A1), S0:Ao1(B1),
                // S1:Ai1(A2), S1:Ao1(B2), S2:Ai1(A3), which gives 2 × Count − 2 rows.
                dgBwInfo.Rows.Add();

                FillRowDgBwInfo(rIdx++, _nodeInfoA[i], "S" + (i - 1), "Ai1");

                dgBwInfo.Rows.Add();

                FillRowDgBwInfo(rIdx++, _nodeInfoB[i], "S" + (i - 1), "Ao1");
            }
            // With only one entry in A, the loop is skipped and this row is A[0], labelled "S-1".
            dgBwInfo.Rows.Add();

            // The last A entry is labelled S(Count - 2), matching the loop's i - 1 numbering. With
            // 4 entries this row is "S2:Ai1". Assumes at least one entry in each list and B at
            // least as long as A minus one.
            FillRowDgBwInfo(rIdx++, _nodeInfoA.Last(), "S" + (_nodeInfoA.Count - 2), "Ai1");
        }

        /// <summary>
        /// Writes all cells of the existing row at rowIdx, looking each cell up by column name.
        /// </summary>
        private void FillRowDgBwInfo(int rowIdx, NodeBwDetail bwInfo, string node, string port) {

            // A row that matches none of the verbose labels keeps an empty remark.
            string remark = "";

            // The verbose margin fields are compared with the same "node:port" text used for chart
            // labels; checks run in order, so a later match overwrites an earlier remark and "Max
            // bus activity" wins when all three name this row.
            if (_details.MinDSMarginVerbose == node + ":" + port) { remark = "Inviable downstream Rsp. offset"; };
            if (_details.MinUSMarginVerbose == node + ":" + port) { remark = "Inviable upstream Rsp. offset"; };
            if (_details.MaxBusActivityVerbose == node + ":" + port) { remark = "Max bus activity"; };

            // Only negative idle is marked; zero idle stays uncoloured.
            if (bwInfo.DsIdle < 0) {
                ((DataGridViewTextBoxCell)dgBwInfo.Rows[rowIdx].Cells["DsIdle"]).Style = new DataGridViewCellStyle { BackColor = Color.Red };
            };

            // Each idle value is checked separately, so a row may show one red cell or two.
            if (bwInfo.UsIdle < 0) {
                ((DataGridViewTextBoxCell)dgBwInfo.Rows[rowIdx].Cells["UsIdle"]).Style = new DataGridViewCellStyle { BackColor = Color.Red };
            };

            ((DataGridViewTextBoxCell)dgBwInfo.Rows[rowIdx].Cells[nameof(NodeID)]).Value = node;
            ((DataGridViewTextBoxCell)dgBwInfo.Rows[rowIdx].Cells[nameof(Port)]).Value = port;

            ((DataGridViewTextBoxCell)dgBwInfo.Rows[rowIdx].Cells[nameof(DsDelay)]).Value = bwInfo.DsDelay;
            ((DataGridViewTextBoxCell)dgBwInfo.Rows[rowIdx].Cells[nameof(Scf)]).Value = bwInfo.Scf;
            ((DataGridViewTextBoxCell)dgBwInfo.Rows[rowIdx].Cells[nameof(DsData)]).Value = bwInfo.DsData;
            ((DataGridViewTextBoxCell)dgBwInfo.Rows[rowIdx].Cells[nameof(DsTT)]).Value = bwInfo.DsTT;
            ((DataGridViewTextBoxCell)dgBwInfo.Rows[rowIdx].Cells[nameof(DsIdle)]).Value = bwInfo.DsIdle;

            ((DataGridViewTextBoxCell)dgBwInfo.Rows[rowIdx].Cells[nameof(Srf)]).Value = bwInfo.Srf;
            ((DataGridViewTextBoxCell)dgBwInfo.Rows[rowIdx].Cells[nameof(UsData)]).Value = bwInfo.UsData;
            ((DataGridViewTextBoxCell)dgBwInfo.Rows[rowIdx].Cells[nameof(UsTT)]).Value = bwInfo.UsTT;
            ((DataGridViewTextBoxCell)dgBwInfo.Rows[rowIdx].Cells[nameof(UsIdle)]).Value = bwInfo.UsIdle;
            ((DataGridViewTextBoxCell)dgBwInfo.Rows[rowIdx].Cells[nameof(UsRespOffset)]).Value = bwInfo.USTDMIdleB;

            ((DataGridViewTextBoxCell)dgBwInfo.Rows[rowIdx].Cells[nameof(TotMargin)]).Value = bwInfo.UsIdle + bwInfo.DsIdle;
            ((DataGridViewTextBoxCell)dgBwInfo.Rows[rowIdx].Cells[nameof(Remark)]).Value = remark;
        }

        /// <summary>
        /// Titles.Add runs on every call, so calling this twice adds a second title and appends
        /// duplicate points.
        /// </summary>
        public void PopulateBwChart() {

            // The title is added in code because the designer creates none.
            BwChart.Titles.Add("Bandwidth utilization");

            // Fixed at 1024 bit times with 128 steps; bars whose stacked parts sum past this are
            // clipped.
            BwChart.ChartAreas[0].AxisY.Maximum = BwCalcConsts.SF;
            BwChart.ChartAreas[0].AxisY.Title = "Bit times";
            BwChart.ChartAreas[0].AxisY.Interval = 128;

            // Reversed so the first row (M1:Ao1) sits at the top, matching the grid order.
            BwChart.ChartAreas[0].AxisX.IsReversed = true;

            int rIdx = 0;

            // Pushed first so that its bar lines up with grid row 0.
            FillRowBwChart(rIdx++, _nodeInfoB[0], "M1", "Ao1");

            // The loop bounds and labels copy those in PopulateDgBwInfo, so any change must be
            // made in both places or bars and rows stop lining up.
            for (int i = 1; i < _nodeInfoA.Count - 1; i++) {

                FillRowBwChart(rIdx++, _nodeInfoA[i], "S" + (i - 1), "Ai1");

                FillRowBwChart(rIdx++, _nodeInfoB[i], "S" + (i - 1), "Ao1");

            }

            FillRowBwChart(rIdx++, _nodeInfoA.Last(), "S" + (_nodeInfoA.Count - 2), "Ai1");

        }

        /// <summary>
        /// Adds one point to each of the ten series under a shared x label, and those points stack
        /// into a single bar.
        /// </summary>
        private void FillRowBwChart(int rowIdx, NodeBwDetail bwInfo, string node, string port) {

            // This is the same "node:port" text that FillRowDgBwInfo compares against the verbose
            // fields.
            string series = node + ":" + port;

            // Series are looked up by column name, so each series name in the designer must equal
            // its grid column name; a mismatch throws at lookup.
            BwChart.Series[nameof(DsDelay)].Points.AddXY(series, bwInfo.DsDelay.ToString());
            BwChart.Series[nameof(Scf)].Points.AddXY(series, bwInfo.Scf.ToString());
            BwChart.Series[nameof(DsData)].Points.AddXY(series, bwInfo.DsData.ToString());

            BwChart.Series[nameof(DsTT)].Points.AddXY(series, bwInfo.DsTT.ToString());

            BwChart.Series[nameof(DsIdle)].Points.AddXY(series, bwInfo.DsIdle.ToString());

            BwChart.Series[nameof(Srf)].Points.AddXY(series, bwInfo.Srf.ToString());

            BwChart.Series[nameof(UsData)].Points.AddXY(series, bwInfo.UsData.ToString());

            BwChart.Series[nameof(UsTT)].Points.AddXY(series, bwInfo.UsTT.ToString());

            BwChart.Series[nameof(UsIdle)].Points.AddXY(series, bwInfo.UsIdle.ToString());
            // Like the grid's Us resp. offset column, this series is fed from USTDMIdleB.
            BwChart.Series[nameof(UsRespOffset)].Points.AddXY(series, bwInfo.USTDMIdleB.ToString());
        }

        /// <summary>
        /// Releases the designer component container before the base form disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The grid sits at the top and only code can edit it: users cannot add
        /// or delete rows, and the selection covers whole rows. The chart sits below it, holding
        /// ten StackedBar series in ChartArea1 with the legend docked underneath. The Name values
        /// set here are the keys for every cell and series lookup.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series10 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.BwChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.dgBwInfo = new System.Windows.Forms.DataGridView();
            this.NodeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DsDelay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Scf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DsData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DsTT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DsIdle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Srf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UsData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UsTT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UsIdle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UsRespOffset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotMargin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.BwChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBwInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // BwChart
            // 
            this.BwChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BwChart.BackColor = System.Drawing.Color.MintCream;
            chartArea1.Name = "ChartArea1";
            this.BwChart.ChartAreas.Add(chartArea1);
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend1.IsDockedInsideChartArea = false;
            legend1.Name = "Legend1";
            this.BwChart.Legends.Add(legend1);
            this.BwChart.Location = new System.Drawing.Point(0, 392);
            this.BwChart.Name = "BwChart";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            series1.Legend = "Legend1";
            series1.Name = "DsDelay";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            series2.Legend = "Legend1";
            series2.Name = "Scf";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            series3.Legend = "Legend1";
            series3.Name = "DsData";
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            series4.Legend = "Legend1";
            series4.Name = "DsTT";
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            series5.Legend = "Legend1";
            series5.Name = "DsIdle";
            series6.ChartArea = "ChartArea1";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            series6.Legend = "Legend1";
            series6.Name = "Srf";
            series7.ChartArea = "ChartArea1";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            series7.Legend = "Legend1";
            series7.Name = "UsData";
            series8.ChartArea = "ChartArea1";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            series8.Legend = "Legend1";
            series8.Name = "UsTT";
            series9.ChartArea = "ChartArea1";
            series9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            series9.Legend = "Legend1";
            series9.Name = "UsIdle";
            series10.ChartArea = "ChartArea1";
            series10.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar;
            series10.Legend = "Legend1";
            series10.Name = "UsRespOffset";
            this.BwChart.Series.Add(series1);
            this.BwChart.Series.Add(series2);
            this.BwChart.Series.Add(series3);
            this.BwChart.Series.Add(series4);
            this.BwChart.Series.Add(series5);
            this.BwChart.Series.Add(series6);
            this.BwChart.Series.Add(series7);
            this.BwChart.Series.Add(series8);
            this.BwChart.Series.Add(series9);
            this.BwChart.Series.Add(series10);
            this.BwChart.Size = new System.Drawing.Size(983, 373);
            this.BwChart.TabIndex = 0;
            this.BwChart.Text = "chart1";
            // 
            // dgBwInfo
            // 
            this.dgBwInfo.AllowUserToAddRows = false;
            this.dgBwInfo.AllowUserToDeleteRows = false;
            this.dgBwInfo.AllowUserToOrderColumns = true;
            this.dgBwInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgBwInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgBwInfo.BackgroundColor = System.Drawing.Color.MintCream;
            this.dgBwInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgBwInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgBwInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgBwInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NodeID,
            this.Port,
            this.DsDelay,
            this.Scf,
            this.DsData,
            this.DsTT,
            this.DsIdle,
            this.Srf,
            this.UsData,
            this.UsTT,
            this.UsIdle,
            this.UsRespOffset,
            this.TotMargin,
            this.Remark});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgBwInfo.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgBwInfo.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgBwInfo.EnableHeadersVisualStyles = false;
            this.dgBwInfo.Location = new System.Drawing.Point(11, 12);
            this.dgBwInfo.Name = "dgBwInfo";
            this.dgBwInfo.RowHeadersVisible = false;
            this.dgBwInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgBwInfo.Size = new System.Drawing.Size(960, 374);
            this.dgBwInfo.TabIndex = 1;
            // 
            // NodeID
            // 
            this.NodeID.FillWeight = 94.58544F;
            this.NodeID.HeaderText = "Node";
            this.NodeID.Name = "NodeID";
            // 
            // Port
            // 
            this.Port.FillWeight = 94.58544F;
            this.Port.HeaderText = "Port";
            this.Port.Name = "Port";
            // 
            // DsDelay
            // 
            this.DsDelay.FillWeight = 94.58544F;
            this.DsDelay.HeaderText = "Ds delay";
            this.DsDelay.Name = "DsDelay";
            // 
            // Scf
            // 
            this.Scf.FillWeight = 94.58544F;
            this.Scf.HeaderText = "Scf";
            this.Scf.Name = "Scf";
            // 
            // DsData
            // 
            this.DsData.FillWeight = 94.58544F;
            this.DsData.HeaderText = "Ds data";
            this.DsData.Name = "DsData";
            // 
            // DsTT
            // 
            this.DsTT.FillWeight = 94.58544F;
            this.DsTT.HeaderText = "Ds TT";
            this.DsTT.Name = "DsTT";
            // 
            // DsIdle
            // 
            this.DsIdle.FillWeight = 94.58544F;
            this.DsIdle.HeaderText = "Ds Idle";
            this.DsIdle.Name = "DsIdle";
            // 
            // Srf
            // 
            this.Srf.FillWeight = 94.58544F;
            this.Srf.HeaderText = "Srf";
            this.Srf.Name = "Srf";
            // 
            // UsData
            // 
            this.UsData.FillWeight = 94.58544F;
            this.UsData.HeaderText = "Us data";
            this.UsData.Name = "UsData";
            // 
            // UsTT
            // 
            this.UsTT.FillWeight = 94.58544F;
            this.UsTT.HeaderText = "Us TT";
            this.UsTT.Name = "UsTT";
            // 
            // UsIdle
            // 
            this.UsIdle.FillWeight = 94.58544F;
            this.UsIdle.HeaderText = "Us Idle";
            this.UsIdle.Name = "UsIdle";
            // 
            // UsRespOffset
            // 
            this.UsRespOffset.HeaderText = "Us resp. offset";
            this.UsRespOffset.Name = "UsRespOffset";
            // 
            // TotMargin
            // 
            this.TotMargin.FillWeight = 94.58544F;
            this.TotMargin.HeaderText = "Total Margin";
            this.TotMargin.Name = "TotMargin";
            // 
            // Remark
            // 
            this.Remark.FillWeight = 164.9746F;
            this.Remark.HeaderText = "Remark";
            this.Remark.MinimumWidth = 25;
            this.Remark.Name = "Remark";
            // 
            // BwGraphics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.MintCream;
            this.ClientSize = new System.Drawing.Size(983, 765);
            this.Controls.Add(this.dgBwInfo);
            this.Controls.Add(this.BwChart);
            this.Name = "BwGraphics";
            this.Text = "Bandwidth graphics";
            ((System.ComponentModel.ISupportInitialize)(this.BwChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBwInfo)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
