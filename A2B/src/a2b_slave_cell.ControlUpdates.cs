/*
 * Slave cell members that subclasses can override to refresh the first control from the node's
 * part number, plus a delegate type taking one enable flag.
 */
using System.Windows.Forms;
namespace A2B
{
    public partial class a2b_slave_cell : Analog.BaseLib.Cell.BaseCell, Analog.BaseLib.Cell.IA2BCell
    {
        #region IA2BControl Members
        // Update Controls based on E-fuse GPIO
        public virtual void UpdateAddonGraphProp() { }

        /// <summary>
        /// Casts controlarr[0] to adi_a2b_slave_Base_ctrl, so that entry must be of that type, or
        /// the cast throws InvalidCastException.
        /// </summary>
        public virtual void UpdatePartNumCtrl()
        {
            ((adi_a2b_slave_Base_ctrl)controlarr[0]).UpdateSelectedIndexfromPartNum(nNode.ePartNum);
        }

        #endregion

        public delegate void UpdateControlsDelegate(bool bEnable);

    }
}
