using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace A2B.prop_win
{
    /// <summary>
    /// The Tx crossbar window of the AD243x node window: one TxBarMappingCtrl in which the user
    /// drags frame-buffer channels onto TDM slots. TxData gives the mapping back when it closes.
    /// </summary>
    public class CrossbarView : Form
    {
        private TxBarMappingCtrl txBarMapping;

        public CrossbarView()
        {
            InitializeComponent();
        }

        /// <summary>Slot i of the returned list holds the frame-buffer position mapped to TDM slot i.</summary>
        public ArrayList TxData
        {
            get { return txBarMapping.CrossbarTxMap; }
        }

        public void SetChNum(int nNumCh)
        {
            txBarMapping.SetNumChannels(nNumCh);
        }

        public void SetTxData(ArrayList data)
        {
            txBarMapping.CrossbarTxMap = data;
        }

        private void InitializeComponent()
        {
            this.txBarMapping = new TxBarMappingCtrl();
            this.SuspendLayout();
            this.txBarMapping.Dock = DockStyle.Fill;
            this.txBarMapping.Name = "txBarMapping";
            this.Controls.Add(this.txBarMapping);
            this.ClientSize = new Size(640, 480);
            this.Name = "CrossbarView";
            this.Text = "Tx Crossbar";
            this.ResumeLayout(false);
        }
    }
}
