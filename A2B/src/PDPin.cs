/*
 * Decides whether a peripheral-device pin may be linked to another port in the diagram. When a
 * link is accepted, it also switches the channel-count boxes on the owning node's first control.
 * IsValidLink runs a chain of early-return checks: link counts, pin type and activity, owner type,
 * direction and signal, processor name, SHARC data and tooltip-name pairings. Only after every
 * check passes does it touch the controls. It enables them when the far pin belongs to an
 * a2b_snode_basealgo and disables them otherwise.
 */
using System;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.Pin;
using Northwoods.Go;
using System.Runtime.Serialization;


namespace A2B
{
    [Serializable()]
    public class PDPin : BasePin
    {
        #region constructor
        /// <summary>
        /// Builds a pin from direction, signal, data kind and the pin's index within its algorithm;
        /// all state is kept by BasePin.
        /// </summary>
        public PDPin(PinDirection dir, PinSignal signal, PinData data, int pinAlgIdx)
        : base(dir, signal, data, pinAlgIdx)
        {
        }
        /// <summary>
        /// Deserialization constructor; restores state through BasePin.
        /// </summary>
        public PDPin(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
        #region overload
        public override bool IsValidLink(IGoPort to)
        {
            if (to == this)
                return false;
            // A target that already has 17 or more links is refused; up to 16 is allowed.
            if (to.LinksCount > 16)
                return false;
            // A second link started from the same pin fails here, because any existing link on
            // this pin rejects the new one.
            if (this.LinksCount != 0) // PeripheralDevice Node support only 1 port
                return false;

            if (!(to is BasePin))
                return false;

            BasePin Pto = (BasePin)to; //convert to BasePin 

            // Pins created with Active false, such as those of the source, sink and
            // source-and-sink nodes, can never be the target end of a link.
            if (!Pto.Active)
                return false;
            // The is test also matches subclasses; a2b_pdnode_src2_algo derives from BaseAlgorithm
            // directly and so is not rejected here.
            if (Pto.Algorithm is a2b_pdnode_base_algo)      // A2B PD node can't connect to A2B PD node
                return false;
            if (this.Direction == Pto.Direction)
                return false;

            if (this.Signal != Pto.Signal)
                return false;

            // The is tests above return false on a null algorithm rather than throwing, so this
            // null check can come after them.
            if (Algorithm == null || Pto.Algorithm == null)
                return false;

            // Processor names must match unless either side is "x"; "x" against any name passes,
            // while two different other names fail.
            if (Algorithm.DspName != Pto.Algorithm.DspName)
            {
                if (Algorithm.DspName != "x" && Pto.Algorithm.DspName != "x")
                    return false;
            }

            // Refuses to link an Analog_Processor_Node pin to a SHARC-data pin whose owner's
            // processor type name contains "sharc", ignoring case.
            if (Pto.Data == PinData.SHARC)
            {
                if (Algorithm.FriendlyName == "Analog_Processor_Node")
                {
                    if (Pto.Algorithm.Dsp.TypeFriendlyName.ToLower().Contains("sharc"))
                        return false;
                }
            }

            // I2C pairs only with I2C, in both directions.
            if (Pto.GPToolTipName == "I2C" && GPToolTipName != "I2C" || Pto.GPToolTipName != "I2C" && GPToolTipName == "I2C")
                return false;
            if (Pto.GPToolTipName == "DAC" && GPToolTipName != "DAC" || Pto.GPToolTipName != "DAC" && GPToolTipName == "DAC")    // Pin pair for TDMTestNode
                return false;
            if (Pto.GPToolTipName == "ADC" && GPToolTipName != "ADC" || Pto.GPToolTipName != "ADC" && GPToolTipName == "ADC")    // Pin pair for TDMTestNode
                return false;

            // The Fsync/Clock and TDM/I2S rules below are skipped only when this pin's name
            // contains TDM or I2S and the target's name contains 3-Wire; for example, this "TDM"
            // against a target "3-Wire TDM" skips them.
            if (!(GPToolTipName.Contains("TDM") || GPToolTipName.Contains("I2S")) || !Pto.GPToolTipName.Contains("3-Wire"))
            {
                // Each rule is symmetric: Fsync on either side needs Clock on the other, and TDM
                // needs I2S; a pin named Tx0 passes all four.
                if (Pto.GPToolTipName == "Fsync" && GPToolTipName != "Clock" || Pto.GPToolTipName != "Clock" && GPToolTipName == "Fsync") // Pin pair for TDMTestNode                
                    return false;
                if (Pto.GPToolTipName == "TDM" && GPToolTipName != "I2S" || Pto.GPToolTipName != "I2S" && GPToolTipName == "TDM") // Pin pair for TDMTestNode                
                    return false;
                if (Pto.GPToolTipName == "Clock" && GPToolTipName != "Fsync" || Pto.GPToolTipName != "Fsync" && GPToolTipName == "Clock") // Pin pair for TDMTestNode
                    return false;
                if (Pto.GPToolTipName == "I2S" && GPToolTipName != "TDM" || Pto.GPToolTipName != "TDM" && GPToolTipName == "I2S") // Pin pair for TDMTestNode
                    return false;
            }

            Analog.BaseLib.Algorithm.BaseAlgorithm linkedAlg = Pto.Algorithm;
            Analog.BaseLib.Algorithm.BaseAlgorithm thisAlg = this.Algorithm;

            // Runs only for accepted links, and each acceptance overwrites the enabled state. The
            // cast of algcontrols[0] throws InvalidCastException if the first control is of
            // another type.
            if (!(linkedAlg is a2b_snode_basealgo))
            {
                if (thisAlg is a2b_pdnode_ss_algo)
                {
                    var ss_ctrl = (adi_a2b_peripheraldev_ss_ctrl)((a2b_pdnode_ss_algo)thisAlg).algcontrols[0];

                    ss_ctrl.NumTxtBoxTx0Ch.Enabled = false;
                    ss_ctrl.NumTxtBoxTx1Ch.Enabled = false;
                    ss_ctrl.NumTxtBoxRx0Ch.Enabled = false;
                    ss_ctrl.NumTxtBoxRx1Ch.Enabled = false;
                }
                else if (thisAlg is a2b_pdnode_src_algo)
                {
                    var src_ctrl = (raldaren_a2b_peripheraldev_src_ctrl)((a2b_pdnode_src_algo)thisAlg).algcontrols[0];

                    src_ctrl.NumTxtBoxTx0Ch.Enabled = false;
                    src_ctrl.NumTxtBoxTx1Ch.Enabled = false;
                }
                else if (thisAlg is a2b_pdnode_snk_algo)
                {
                    var snk_ctrl = (adi_a2b_peripheraldev_snk_ctrl)((a2b_pdnode_snk_algo)thisAlg).algcontrols[0];

                    snk_ctrl.NumTextBoxRx0Ch.Enabled = false;
                    snk_ctrl.NumTextBoxRx1Ch.Enabled = false;
                }
            }
            else
            {
                // A target pin on an a2b_snode_basealgo node re-enables the same boxes that the
                // other branch disables.
                if (thisAlg is a2b_pdnode_ss_algo)
                {
                    var ss_ctrl = (adi_a2b_peripheraldev_ss_ctrl)((a2b_pdnode_ss_algo)thisAlg).algcontrols[0];

                    ss_ctrl.NumTxtBoxTx0Ch.Enabled = true;
                    ss_ctrl.NumTxtBoxTx1Ch.Enabled = true;
                    ss_ctrl.NumTxtBoxRx0Ch.Enabled = true;
                    ss_ctrl.NumTxtBoxRx1Ch.Enabled = true;
                }
                else if (thisAlg is a2b_pdnode_src_algo)
                {
                    var src_ctrl = (raldaren_a2b_peripheraldev_src_ctrl)((a2b_pdnode_src_algo)thisAlg).algcontrols[0];

                    src_ctrl.NumTxtBoxTx0Ch.Enabled = true;
                    src_ctrl.NumTxtBoxTx1Ch.Enabled = true;
                }
                else if (thisAlg is a2b_pdnode_snk_algo)
                {
                    var snk_ctrl = (adi_a2b_peripheraldev_snk_ctrl)((a2b_pdnode_snk_algo)thisAlg).algcontrols[0];

                    snk_ctrl.NumTextBoxRx0Ch.Enabled = true;
                    snk_ctrl.NumTextBoxRx1Ch.Enabled = true;
                }
            }


            return true;
        }
        #endregion
    }
}
