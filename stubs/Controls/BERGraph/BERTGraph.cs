// Stand-in for BERGraph.BERTGraph, the bit error test graph of the network window: a control that
// draws, on the Windows Forms chart, one line per node (the master, then each slave) of the error
// counts or error rates read at each update, against the time of the update.

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace BERGraph
{
    public class BERTGraph : UserControl
    {
        private readonly Chart chart;
        private readonly ChartArea area;
        private readonly int[] samples;
        private bool rateMode;

        /// <summary>A graph with a line for the master and one for each of numSlaveNodes slaves.</summary>
        public BERTGraph(int numSlaveNodes)
        {
            int lines = Math.Max(0, numSlaveNodes) + 1;
            samples = new int[lines];
            chart = new Chart();
            chart.Dock = DockStyle.Fill;
            area = new ChartArea("BERT");
            area.AxisX.Title = "Time (s)";
            area.AxisX.MajorGrid.LineColor = Color.LightGray;
            area.AxisY.MajorGrid.LineColor = Color.LightGray;
            chart.ChartAreas.Add(area);
            chart.Legends.Add(new Legend("Nodes"));
            for (int i = 0; i < lines; i++)
            {
                Series series = new Series(i == 0 ? "Master" : "Slave " + (i - 1));
                series.ChartType = SeriesChartType.Line;
                series.ChartArea = area.Name;
                series.Legend = "Nodes";
                series.MarkerStyle = MarkerStyle.Circle;
                chart.Series.Add(series);
            }
            Controls.Add(chart);
            XValueDisplayInterval = 1;
            updateGraphSettings(true, false);
        }

        /// <summary>Whether updateGraph redraws the lines.</summary>
        public bool isGraphUpdate { get; set; }

        /// <summary>Seconds between two updates: the time step between a line's points.</summary>
        public decimal XValueDisplayInterval { get; set; }

        /// <summary>Adds an error count to a node's line (0 the master, n the n-th slave).</summary>
        public void Add(int node, uint errorCount, string label)
        {
            AddPoint(node, errorCount, label);
        }

        /// <summary>Adds an error rate to a node's line (0 the master, n the n-th slave).</summary>
        public void Add(int node, float errorRate, string label)
        {
            AddPoint(node, errorRate, label);
        }

        /// <summary>Removes every point; the next point of each line is at time 0 again.</summary>
        public void Clear()
        {
            foreach (Series series in chart.Series)
                series.Points.Clear();
            Array.Clear(samples, 0, samples.Length);
            chart.Invalidate();
        }

        /// <summary>Redraws the lines with the points added so far, when isGraphUpdate is set.</summary>
        public void updateGraph()
        {
            if (!isGraphUpdate)
                return;
            chart.ResetAutoValues();
            chart.Invalidate();
        }

        /// <summary>
        /// Node-to-node mode shows every node's line, end-to-end mode the last slave's only; rate
        /// mode plots error rates, else error counts.
        /// </summary>
        public void updateGraphSettings(bool nodeToNodeMode, bool errorRateMode)
        {
            rateMode = errorRateMode;
            area.AxisY.Title = errorRateMode ? "Bit error rate" : "Bit errors";
            area.AxisY.LabelStyle.Format = errorRateMode ? "0.##E+0" : "0";
            for (int i = 0; i < chart.Series.Count; i++)
                chart.Series[i].Enabled = nodeToNodeMode || i == chart.Series.Count - 1;
            chart.Invalidate();
        }

        private void AddPoint(int node, double value, string label)
        {
            if (node < 0 || node >= chart.Series.Count)
                return;
            double time = samples[node] * (double)XValueDisplayInterval;
            samples[node]++;
            Series series = chart.Series[node];
            int index = series.Points.AddXY(time, value);
            series.Points[index].Label = label;
            series.Points[index].ToolTip = rateMode ? value.ToString("0.###E+0") : value.ToString("0");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                chart.Dispose();
            base.Dispose(disposing);
        }
    }
}
