/*
 * Computes the master node's slot and bandwidth figures from its control registers and sink
 * streams, then shows them in the A and B pin tooltips. CalcBandwidth writes the totals into
 * nNode.BWInfo, and UpdateA2BPinWithSlotInfo only reads them, so the tooltips are current only
 * after CalcBandwidth has run. The remaining methods pass the part number and I2S pin states to
 * the first control in controlarr.
 */
using System.Linq;
using A2B.NodeProperties;
using System.Drawing.Design;
using Analog.BaseLib.Cell;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.Pin;
using System.Windows.Forms;

namespace A2B
{
    public partial class a2b_master_cell : BaseCell, IA2BCell
    {
        #region BaseCell Functions overridden
        public virtual void UpdateA2BPinWithSlotInfo()
        {
            // The local names are crossed with the fields, so the A pin ends up showing the _A
            // totals and the B pin shows the _B totals.
            int nTotalDwnA = nNode.BWInfo.nTotalDN_B;
            int nTotalUpA = nNode.BWInfo.nTotalUP_B;

            int nTotalDwnB = nNode.BWInfo.nTotalDN_A;
            int nTotalUpB = nNode.BWInfo.nTotalUP_A;

            // Only the first algorithm on AlgStack is searched, and pins whose GPToolTipName is
            // neither "A" nor "B" keep their tooltip.
            BaseAlgorithm t = (BaseAlgorithm)AlgStack[0];
            for (int i = 0; i < t.PinCount; i++)
            {
                BasePin pin = (BasePin)t.Pins[i];
                if (pin.GPToolTipName == "A")
                {
                    pin.ToolTipName = "Upstream Bandwidth: " + nTotalUpB.ToString() + " slots. Downstream Bandwidth: " + nTotalDwnB.ToString();
                }
                else if (pin.GPToolTipName == "B")
                {
                    pin.ToolTipName = "Upstream Bandwidth: " + nTotalUpA.ToString() + " slots. Downstream Bandwidth: " + nTotalDwnA.ToString();
                }

            }
        }

        public virtual void CalcBandwidth()
        {
            int nDnVal = nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
            int nUpVal = nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;

            // The register slot counts go only to the B side and the A side is zeroed, so after
            // the crossing above, only the A pin tooltip shows nonzero slots.
            nNode.BWInfo.nContributedDwn = nNode.BWInfo.nTotalDN_B = nDnVal;
            nNode.BWInfo.nTotalDN_A = 0;
            nNode.BWInfo.nConsumeUP = nNode.BWInfo.nTotalUP_B = nUpVal;
            nNode.BWInfo.nTotalUP_A = 0;

            nNode.BWInfo.nDwnBWA = 0;
            nNode.BWInfo.nUpBWA = 0;
            // For example, 2 downstream slots at a data width of 24 give 2 * 24 + 64 = 112 bits.
            int nDwn = nDnVal * GraphUtility.GetDwnStreamDataWidth() + 64; // Converting it to bits and 64 correspond to control channel bandwidth
            int nUp = nUpVal * GraphUtility.GetUpStreamDataWidth() + 64;
            nNode.BWInfo.nDwnBWB = nDwn;
            nNode.BWInfo.nUpBWB = nUp;

            nNode.BWInfo.nContributedUP = nNode.BWInfo.nConsumeDwn = 0;

            // An empty sink list sums to 0; if the sum throws, nConsumeUP keeps the upstream
            // register value set above.
            try
            {
                int nConsume = nNode.SinkStreamList.Sum(item => item.nNumSlots);
                nNode.BWInfo.nConsumeUP = nConsume;
            }
            catch
            {
            }
        }

        public virtual void UpdateAddonGraphProp()
        {

        }

        public virtual void UpdatePartNumCtrl()
        {
            ((adi_a2b_master_Base_ctrl)controlarr[0]).UpdateSelectedIndexfromPartNum(nNode.ePartNum);
        }
        #endregion BaseCell Functions overridden

        /// <summary>
        /// Always returns true after setting the four checkboxes on the first control.
        /// </summary>
        public bool SetNodeI2SPins(bool bTx0pin, bool bTx1pin, bool bRx0pin, bool bRx1pin)
        {
            bool bRet = true;
            ((adi_a2b_master_Base_ctrl)controlarr[0]).Rx0Checked = bRx0pin;
            ((adi_a2b_master_Base_ctrl)controlarr[0]).Rx1Checked = bRx1pin;
            ((adi_a2b_master_Base_ctrl)controlarr[0]).Tx0Checked = bTx0pin;
            ((adi_a2b_master_Base_ctrl)controlarr[0]).Tx1Checked = bTx1pin;

            return bRet;
        }
    }
}
