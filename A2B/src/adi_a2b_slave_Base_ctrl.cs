/*
 * A base panel control that holds the selected part-number string and the virtual hooks that
 * derived controls override. It also declares three change events and holds two pin-function
 * strings. Derived controls update sPartNumber and then call OnPartNumValueChanged, so handlers
 * see the value already changed.
 */
using System;
using System.Windows.Forms;


namespace A2B
{
    public class adi_a2b_slave_Base_ctrl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Holds "AD2410" until a derived control's selection handler replaces it.
        /// </summary>
        public string sPartNumber = "AD2410";
        public adi_a2b_slave_Base_ctrl()
        {
            sPartNumber = "AD2410";
        }

        protected virtual void updateForAD24xxGenerics() { }
        protected virtual void lblTx1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Derived controls override this method, and the designer wires it to the combo box's
        /// selection event.
        /// </summary>
        protected virtual void cmbxPartNum_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        public virtual void UpdateSelectedIndexfromPartNum(A2B.NodeProperties.RALDAREN_A2B_PART_NUM_TYPE ePartNum)
        {
        }

        public event EventHandler PartNumValueChanged;
        /// <summary>
        /// With no subscriber the event field is null and nothing is raised. The Rx and Tx raisers
        /// below follow the same pattern.
        /// </summary>
        protected virtual void OnPartNumValueChanged()
        {
            EventArgs e = new EventArgs();
            if (PartNumValueChanged != null)
            {
                PartNumValueChanged(this, e);
            }
        }


        public event EventHandler RxPinChanged;
        protected virtual void OnRxPinChanged()
        {
            EventArgs e = new EventArgs();
            if (RxPinChanged != null)
            {
                RxPinChanged(this, e);
            }
        }

        public event EventHandler TxPinChanged;
        protected virtual void OnTxPinChanged()
        {
            EventArgs e = new EventArgs();
            if (TxPinChanged != null)
            {
                TxPinChanged(this, e);
            }
        }
        public virtual void PinLabelUpdateFromPartNum(ref A2B.NodeProperties.ADI_A2B_NODE RefA2BNode)
        {
        }

        /// <summary>
        /// Both fields stay null until their property is assigned. The setters store any value
        /// unchecked and raise no event.
        /// </summary>
        private string m_sRx0Pin;
        private string m_sRx1Pin;
        public virtual string Rx0PinFunc
        {
            get
            {
                return m_sRx0Pin;
            }
            set
            {
                m_sRx0Pin = value;
            }
        }
        public virtual string Rx1PinFunc
        {
            get
            {
                return m_sRx1Pin;
            }
            set
            {
                m_sRx1Pin = value;
            }
        }
    }

}
