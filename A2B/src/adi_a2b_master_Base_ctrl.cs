using System;
using System.Linq;
using System.Windows.Forms;

namespace A2B
{
    /// <summary>
    /// Base for the master-node panel. Its virtual members are empty or keep plain backing fields,
    /// so derived panels override them to bind to real controls and add part-specific behaviour.
    /// </summary>
    public class adi_a2b_master_Base_ctrl : UserControl
    {

        /// <summary>
        /// Receive and transmit counts left for derived panels to set; they start at zero.
        /// </summary>
        protected UInt32 nRx;
        protected UInt32 nTx;
        public string sPartNumber;

        private string interfaceValue;
        private bool i2cAdrChecked;
        private bool rx0Checked;
        private bool rx1Checked;
        private bool tx0Checked;
        private bool tx1Checked;
        private bool sio4Checked;
        private string rxChannel;
        private string txChannel;

        public adi_a2b_master_Base_ctrl()
        {
            // Starts empty rather than null, so string comparisons on the part number before a
            // selection do not throw.
            sPartNumber = "";
        }

        /// <summary>
        /// Empty here; derived panels that own the part number combo box override it.
        /// </summary>
        protected virtual void cmbxPartNum_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// routine to update the the combo box selection based on the part number
        /// once the values are read from the node
        /// </summary>
        /// <param name="ePartNum"> </param>
        public virtual void UpdateSelectedIndexfromPartNum(NodeProperties.RALDAREN_A2B_PART_NUM_TYPE ePartNum)
        {
        }

        protected virtual void lblRx0_Click(object sender, EventArgs e)
        {
        }

        protected virtual void lblRx1_Click(object sender, EventArgs e)
        {
        }

        protected virtual void lblTx1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// update the pin lables based on the current part number
        /// </summary>
        /// <param name="RefA2BNode"> </param>
        public virtual void PinLabelUpdateFromPartNum(ref NodeProperties.ADI_A2B_NODE RefA2BNode)
        {
        }

        // Event triggered when value of combobox for A2B Iinterface has changed
        public virtual event EventHandler InterfaceChanged;

        // Event handler for checkbox on Rx0 
        protected void chkBxRx0_CheckedChanged(System.Object sender, EventArgs e)
        {
            // The CheckedChanged handlers only forward to the protected virtual On... raisers, so
            // a derived panel can override the raiser to act before, after or instead of notifying
            // listeners.
            OnCheckBoxRx0CheckChanged();
        }

        // Event triggered when value of checkbox of Rx0 for A2B Iinterface has changed
        public event EventHandler CheckBoxRx0CheckChanged;

        // Event handler for checkbox on Rx0 
        protected virtual void OnCheckBoxRx0CheckChanged()
        {
            EventArgs e = new EventArgs();
            // The null check skips raising when no listener is attached; invoking a null delegate
            // would throw NullReferenceException.
            if ((CheckBoxRx0CheckChanged != null))
            {
                CheckBoxRx0CheckChanged(this, e);
            }
        }

        protected void chkBxTx0_CheckedChanged(System.Object sender, EventArgs e)
        {
            OnCheckBoxTx0CheckChanged();
        }

        // Event triggered when value of checkbox of Tx0 for A2B Iinterface has changed
        public event EventHandler CheckBoxTx0CheckChanged;

        // Event handler for checkbox on Tx0 
        protected virtual void OnCheckBoxTx0CheckChanged()
        {
            EventArgs e = new EventArgs();
            if ((CheckBoxTx0CheckChanged != null))
            {
                CheckBoxTx0CheckChanged(this, e);
            }
        }

        protected void chkBxRx1_CheckedChanged(System.Object sender, EventArgs e)
        {
            OnCheckBoxRx1CheckChanged();
        }

        // Event triggered when value of checkbox of Rx1 for A2B Iinterface has changed
        public event EventHandler CheckBoxRx1CheckChanged;

        // Event handler for checkbox on Rx1 
        protected virtual void OnCheckBoxRx1CheckChanged()
        {
            EventArgs e = new EventArgs();
            if ((CheckBoxRx1CheckChanged != null))
            {
                CheckBoxRx1CheckChanged(this, e);
            }
        }

        protected void chkBxTx1_CheckedChanged(System.Object sender, EventArgs e)
        {
            OnCheckBoxTx1CheckChanged();
        }

        // Event triggered when value of checkbox of Tx1 for A2B Iinterface has changed
        public event EventHandler CheckBoxTx1CheckChanged;

        // Event handler for checkbox on Tx1 
        protected virtual void OnCheckBoxTx1CheckChanged()
        {
            EventArgs e = new EventArgs();
            if ((CheckBoxTx1CheckChanged != null))
            {
                CheckBoxTx1CheckChanged(this, e);
            }
        }

        protected void chkBxSIO4_CheckedChanged(System.Object sender, EventArgs e)
        {
            OnCheckBoxSIO4CheckChanged();
        }

        // Event triggered when value of checkbox of SIO4 for A2B Iinterface has changed
        public event EventHandler CheckBoxSIO4CheckChanged;

        // Event handler for checkbox on SIO4 
        protected virtual void OnCheckBoxSIO4CheckChanged()
        {
            EventArgs e = new EventArgs();
            if ((CheckBoxSIO4CheckChanged != null))
            {
                CheckBoxSIO4CheckChanged(this, e);
            }
        }

        protected void chkBxI2C_CheckedChanged(System.Object sender, EventArgs e)
        {
            OnCheckBoxI2CCheckChanged();
        }

        // Event triggered when value of checkbox of I2C for A2B Iinterface has changed
        public event EventHandler CheckBoxI2CCheckChanged;

        // Event handler for checkbox on I2C 
        protected virtual void OnCheckBoxI2CCheckChanged()
        {
            EventArgs e = new EventArgs();
            if ((CheckBoxI2CCheckChanged != null))
            {
                CheckBoxI2CCheckChanged(this, e);
            }
        }

        // Event triggered when value of combobox for A2B Nodes Part number has changed
        public event EventHandler PartNumValueChanged;

        // Event handler for PartNumber
        protected virtual void OnPartNumValueChanged()
        {
            // Nothing in this class calls this; a derived panel's part number handler has to call
            // it, or PartNumValueChanged never fires.
            EventArgs e = new EventArgs();
            if ((PartNumValueChanged != null))
            {
                PartNumValueChanged(this, e);
            }
        }

        // Event handler for InterfaceChanged
        protected virtual void OnA2BinterfaceChanged()
        {
            // Raised only through this method; derived panels decide when the interface selection
            // counts as changed and call it from their own handlers.
            EventArgs e = new EventArgs();
            if ((InterfaceChanged != null))
            {
                InterfaceChanged(this, e);
            }
        }

        /// <summary>
        /// Only stores the value; setting it does not raise InterfaceChanged.
        /// </summary>
        public virtual string a2bInterface
        {
            get
            {
                return interfaceValue;
            }
            set
            {
                interfaceValue = value;
            }
        }

        /// <summary>
        /// Each of these flags only stores the value; setting one does not raise the matching
        /// CheckBox...CheckChanged event.
        /// </summary>
        public virtual bool I2CAdrChecked
        {
            get
            {
                return i2cAdrChecked;
            }
            set
            {
                i2cAdrChecked = value;
            }
        }

        public virtual bool Rx0Checked
        {
            get
            {
                return rx0Checked;
            }
            set
            {
                rx0Checked = value;
            }
        }

        public virtual bool Rx1Checked
        {
            get
            {
                return rx1Checked;
            }
            set
            {
                rx1Checked = value;
            }
        }

        public virtual bool Tx0Checked
        {
            get
            {
                return tx0Checked;
            }
            set
            {
                tx0Checked = value;
            }
        }

        public virtual bool Tx1Checked
        {
            get
            {
                return tx1Checked;
            }
            set
            {
                tx1Checked = value;
            }
        }

        public virtual bool SIO4Checked
        {
            get
            {
                return sio4Checked;
            }
            set
            {
                sio4Checked = value;
            }
        }

        /// <summary>
        /// Channel selections are kept as strings and start as null until a value is assigned.
        /// </summary>
        public virtual string RxCh
        {
            get
            {
                return rxChannel;
            }
            set
            {
                rxChannel = value;
            }
        }

        public virtual string TxCh
        {
            get
            {
                return txChannel;
            }
            set
            {
                txChannel = value;
            }
        }
    }
}
