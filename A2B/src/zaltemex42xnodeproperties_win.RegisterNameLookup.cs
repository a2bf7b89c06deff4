/*
 * When a register name is picked, looks up its address and access flags, enables the read and
 * write buttons to match, shows the address in hex and keeps it in a form field.
 */
using System;
using System.Windows.Forms;

using A2B.NodeProperties;
using A2BAnalyzer;

namespace A2B
{
    public partial class zaltemex42xnodeproperties_win : System.Windows.Forms.Form
    {
        private void comboBxRegisterName_SelectedValueChanged(object sender, EventArgs e)
        {
            // The handler is detached so the programmatic Text update below does not fire
            // textBoxAddress_TextChanged; it is reattached afterwards.
            textBoxGenRegAddress.TextChanged -= new System.EventHandler(textBoxAddress_TextChanged);
            UpdateAddrForRegisterName(((ComboBox)sender).SelectedItem.ToString());
            textBoxGenRegAddress.TextChanged += new System.EventHandler(textBoxAddress_TextChanged);
        }

        private uint UpdateAddrForRegisterName(string sRegisterName)
        {
            uint regAddr32 = 0;
            // Both flags start true and are passed by ref, so the lookup can clear either one.
            bool canWrite = true;
            bool canRead = true;

            btnGenRegRead.Enabled = true;
            btnGenRegWrite.Enabled = true;
            regAddr32 = GraphUtility.getRegAddressByName(sRegisterName, ref canWrite, ref canRead); 
            btnGenRegRead.Enabled = canRead;
            btnGenRegWrite.Enabled = canWrite;

            nGenTabRegAddrVal = regAddr32;

            if (regAddr32 <= 15)
            {
                // "{0:x2}" pads to at least two hex digits, so 5 shows as "0x05" and 300 as
                // "0x12c".
                textBoxGenRegAddress.Text = "0x" + String.Format("{0:x2}", regAddr32);
            }
            else
            {
                textBoxGenRegAddress.Text = "0x" + String.Format("{0:x2}", regAddr32);
            }
            
            return regAddr32;
        }
    }
}
