using System.Collections.Generic;
using System.Windows.Forms;

namespace A2B {
    partial class adi_a2b_nodeproperties_win {
        private void FixFunctionalityForGPIOs() {
            string strGpioOne = "GPIO-";
            string strHopCountCaption = "Disabled Feature since PDM/I2S Tx/Rx is ON";

            this.NodeProp_tooltip.SetToolTip(this.lb_GPIO3, "");
            CmbBx_GPIO3.Enabled = true;
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x01) != 0x00) {
                this.NodeProp_tooltip.SetToolTip(this.lb_GPIO3, strGpioOne + "3:  " + strHopCountCaption);
                CmbBx_GPIO3.Enabled = false;
                lclNode.gpioMuxInfo.Tx0Mask = 0x01;
            } else {
                lclNode.gpioMuxInfo.Tx0Mask = 0x00;
                CmbBx_GPIO3.Items.Remove("Tx0");
            }

            this.NodeProp_tooltip.SetToolTip(this.lb_GPIO4, "");
            CmbBx_GPIO4.Enabled = true;
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x02) != 0x00) {
                this.NodeProp_tooltip.SetToolTip(this.lb_GPIO4, strGpioOne + "4:  " + strHopCountCaption);
                CmbBx_GPIO4.Enabled = false;
                lclNode.gpioMuxInfo.Tx1Mask = 0x01;
            } else {
                lclNode.gpioMuxInfo.Tx1Mask = 0x00;
                CmbBx_GPIO4.Items.Remove("Tx1");
            }

            this.NodeProp_tooltip.SetToolTip(this.lb_GPIO5, "");
            CmbBx_GPIO5.Enabled = true;
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x01) != 0x00) {
                this.NodeProp_tooltip.SetToolTip(this.lb_GPIO5, strGpioOne + "5:  " + strHopCountCaption);
                CmbBx_GPIO5.Enabled = false;
                lclNode.gpioMuxInfo.PDM0Mask = 0x01;
            } else {
                lclNode.gpioMuxInfo.PDM0Mask = 0x00;
                CmbBx_GPIO5.Items.Remove("PDM0");
            }
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x10) != 0x00) {
                this.NodeProp_tooltip.SetToolTip(this.lb_GPIO5, strGpioOne + "5:  " + strHopCountCaption);
                CmbBx_GPIO5.Enabled = false;
                lclNode.gpioMuxInfo.Rx0Mask = 0x01;
            } else {
                lclNode.gpioMuxInfo.Rx0Mask = 0x00;
                CmbBx_GPIO5.Items.Remove("Rx0");
            }

            this.NodeProp_tooltip.SetToolTip(this.lb_GPIO6, "");
            CmbBx_GPIO6.Enabled = true;
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x04) != 0x00) {
                this.NodeProp_tooltip.SetToolTip(this.lb_GPIO6, strGpioOne + "6:  " + strHopCountCaption);
                CmbBx_GPIO6.Enabled = false;
                lclNode.gpioMuxInfo.PDM1Mask = 0x01;
            } else {
                lclNode.gpioMuxInfo.PDM1Mask = 0x00;
                CmbBx_GPIO6.Items.Remove("PDM1");
            }
            if ((lclNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x20) != 0x00) {
                this.NodeProp_tooltip.SetToolTip(this.lb_GPIO6, strGpioOne + "6:  " + strHopCountCaption);
                CmbBx_GPIO6.Enabled = false;
                lclNode.gpioMuxInfo.Rx1Mask = 0x01;
            } else {
                lclNode.gpioMuxInfo.Rx1Mask = 0x00;
                CmbBx_GPIO6.Items.Remove("Rx1");
            }
        }
    }
}
