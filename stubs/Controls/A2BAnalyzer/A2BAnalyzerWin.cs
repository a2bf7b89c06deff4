// Stand-in for the bus analyzer's window (A2BAnalyzer.A2BAnalyzerWin) that the AD242x node window
// opens. The analyzer program and its hardware are not rebuilt: this form shows the node it is
// handed, every property of it in a property grid, and tells its opener when it closes.

using System;
using System.Drawing;
using System.Windows.Forms;

namespace A2BAnalyzer
{
    public class A2BAnalyzerWin : Form
    {
        private readonly PropertyGrid nodeGrid;

        public A2BAnalyzerWin()
        {
            nodeGrid = new PropertyGrid();
            nodeGrid.Dock = DockStyle.Fill;
            nodeGrid.ToolbarVisible = false;
            Controls.Add(nodeGrid);
            Text = "A2B Analyzer";
            ClientSize = new Size(420, 520);
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>Raised once the window has closed.</summary>
        public event EventHandler OnAnalyzerWinClosed;

        public void SetAnalyzerNode(object node)
        {
            nodeGrid.SelectedObject = node;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (OnAnalyzerWinClosed != null)
                OnAnalyzerWinClosed(this, EventArgs.Empty);
        }
    }
}
