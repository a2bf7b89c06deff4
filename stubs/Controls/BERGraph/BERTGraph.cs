// Stand-in for BERGraph.BERTGraph, the bit error test graph of the network window: a control that
// draws one line per node (the master, then each slave) of the error counts or error rates read at
// each update, against the time of the update, with axes, a grid and a legend. It draws with GDI+
// itself, since the Windows Forms chart under Mono adds no chart areas or series.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace BERGraph
{
    public class BERTGraph : UserControl
    {
        private const int GridLines = 5;

        private static readonly Color[] LineColors =
        {
            Color.Blue, Color.Red, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal,
            Color.Brown, Color.Magenta, Color.Olive, Color.Navy, Color.Crimson, Color.DarkCyan,
            Color.Goldenrod, Color.SlateGray, Color.DeepPink, Color.DarkGreen, Color.Black
        };

        private readonly List<PointF>[] lines;
        private readonly List<string>[] labels;
        private readonly string[] names;
        private bool nodeToNode = true;
        private bool rateMode;

        /// <summary>A graph with a line for the master and one for each of numSlaveNodes slaves.</summary>
        public BERTGraph(uint numSlaveNodes)
        {
            int count = (int)numSlaveNodes + 1;
            lines = new List<PointF>[count];
            labels = new List<string>[count];
            names = new string[count];
            for (int i = 0; i < count; i++)
            {
                lines[i] = new List<PointF>();
                labels[i] = new List<string>();
                names[i] = i == 0 ? "Master" : "Slave " + (i - 1);
            }
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            XValueDisplayInterval = 1;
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
            for (int i = 0; i < lines.Length; i++)
            {
                lines[i].Clear();
                labels[i].Clear();
            }
            Invalidate();
        }

        /// <summary>Redraws the lines with the points added so far, when isGraphUpdate is set.</summary>
        public void updateGraph()
        {
            if (isGraphUpdate)
                Invalidate();
        }

        /// <summary>
        /// Node-to-node mode shows every node's line, end-to-end mode the last slave's only; rate
        /// mode plots error rates, else error counts.
        /// </summary>
        public void updateGraphSettings(bool nodeToNodeMode, bool errorRateMode)
        {
            nodeToNode = nodeToNodeMode;
            rateMode = errorRateMode;
            Invalidate();
        }

        private void AddPoint(int node, double value, string label)
        {
            if (node < 0 || node >= lines.Length)
                return;
            float time = (float)(lines[node].Count * (double)XValueDisplayInterval);
            lines[node].Add(new PointF(time, (float)value));
            labels[node].Add(label ?? "");
        }

        private bool IsShown(int node)
        {
            return nodeToNode || node == lines.Length - 1;
        }

        private string FormatY(double value)
        {
            return rateMode ? value.ToString("0.##E+0", CultureInfo.InvariantCulture) : value.ToString("0.#", CultureInfo.InvariantCulture);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics graphics = e.Graphics;
            graphics.Clear(BackColor);

            float maxX = (float)Math.Max(1.0, (double)XValueDisplayInterval);
            float maxY = 0;
            for (int i = 0; i < lines.Length; i++)
            {
                if (!IsShown(i))
                    continue;
                foreach (PointF point in lines[i])
                {
                    maxX = Math.Max(maxX, point.X);
                    if (!float.IsNaN(point.Y) && !float.IsInfinity(point.Y))
                        maxY = Math.Max(maxY, point.Y);
                }
            }
            if (maxY <= 0)
                maxY = rateMode ? 1e-9f : 1;

            int legendWidth = 90;
            int left = 70;
            int top = 30;
            Rectangle plot = new Rectangle(left, top, Math.Max(10, Width - left - legendWidth - 20), Math.Max(10, Height - top - 50));

            using (Pen gridPen = new Pen(Color.LightGray))
            using (Brush textBrush = new SolidBrush(ForeColor))
            {
                for (int g = 0; g <= GridLines; g++)
                {
                    int y = plot.Bottom - g * plot.Height / GridLines;
                    int x = plot.Left + g * plot.Width / GridLines;
                    graphics.DrawLine(gridPen, plot.Left, y, plot.Right, y);
                    graphics.DrawLine(gridPen, x, plot.Top, x, plot.Bottom);
                    string yText = FormatY(maxY * g / GridLines);
                    SizeF ySize = graphics.MeasureString(yText, Font);
                    graphics.DrawString(yText, Font, textBrush, plot.Left - ySize.Width - 4, y - ySize.Height / 2);
                    string xText = (maxX * g / GridLines).ToString("0.#", CultureInfo.InvariantCulture);
                    SizeF xSize = graphics.MeasureString(xText, Font);
                    graphics.DrawString(xText, Font, textBrush, x - xSize.Width / 2, plot.Bottom + 4);
                }
                graphics.DrawRectangle(Pens.Black, plot);
                graphics.DrawString("Time (s)", Font, textBrush, plot.Left + plot.Width / 2 - 20, plot.Bottom + 22);
                graphics.DrawString(rateMode ? "Bit error rate" : "Bit errors", Font, textBrush, 4, 6);

                int legendY = plot.Top;
                for (int i = 0; i < lines.Length; i++)
                {
                    if (!IsShown(i))
                        continue;
                    Color color = LineColors[i % LineColors.Length];
                    using (Pen pen = new Pen(color, 2))
                    using (Brush brush = new SolidBrush(color))
                    {
                        PaintLine(graphics, plot, maxX, maxY, i, pen, brush);
                        graphics.DrawLine(pen, plot.Right + 10, legendY + 7, plot.Right + 28, legendY + 7);
                    }
                    graphics.DrawString(names[i], Font, textBrush, plot.Right + 32, legendY);
                    legendY += Font.Height + 4;
                }
            }
        }

        private void PaintLine(Graphics graphics, Rectangle plot, float maxX, float maxY, int node, Pen pen, Brush brush)
        {
            List<PointF> points = lines[node];
            PointF? previous = null;
            for (int p = 0; p < points.Count; p++)
            {
                float value = points[p].Y;
                if (float.IsNaN(value) || float.IsInfinity(value))
                {
                    previous = null;
                    continue;
                }
                PointF screen = new PointF(plot.Left + points[p].X / maxX * plot.Width, plot.Bottom - value / maxY * plot.Height);
                if (previous.HasValue)
                    graphics.DrawLine(pen, previous.Value, screen);
                graphics.FillEllipse(brush, screen.X - 2, screen.Y - 2, 4, 4);
                string label = labels[node][p];
                if (label.Length > 0)
                    graphics.DrawString(label, Font, brush, screen.X + 2, screen.Y - Font.Height);
                previous = screen;
            }
        }
    }
}
