/*
 * Decides whether a target-processor pin may be linked to another port. The rules mirror PDPin's
 * but reverse the link-count checks and drop the I2C, Fsync/Clock, TDM/I2S and owner-type rules.
 * Validation changes no state.
 */
using System;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.Pin;
using Northwoods.Go;
using System.Runtime.Serialization;


namespace A2B
{
    [Serializable()]
    public class TPPin : BasePin
    {
        #region constructor
        public TPPin(PinDirection dir, PinSignal signal, PinData data, int pinAlgIdx)
        : base(dir, signal, data, pinAlgIdx)
        {
        }
        public TPPin(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
        #region overload
        public override bool IsValidLink(IGoPort to)
        {
            if (to == this)
                return false;
            // Unlike PDPin, the target must be unlinked, while this pin may already hold up to 16
            // links; one processor pin can therefore fan out to many pins.
            if (to.LinksCount != 0)            
                return false;
            if (this.LinksCount > 16)
                return false;
            if (!(to is BasePin))
                return false;

            BasePin Pto = (BasePin)to;
            if (!Pto.Active)
                return false;
            // Refuses links between two pins of the same node.
            if (this.Algorithm == Pto.Algorithm)
                return false;

            if (this.Direction == Pto.Direction)
                return false;

            if (this.Signal != Pto.Signal)
                return false;

            if (Algorithm == null || Pto.Algorithm == null)
                return false;

            // Processor names must be equal, or either side must be "x".
            if (Algorithm.DspName != Pto.Algorithm.DspName)
            {
                if (Algorithm.DspName != "x" && Pto.Algorithm.DspName != "x")
                    return false;
            }

            if (Pto.Data == PinData.SHARC)
            {
                if (Algorithm.FriendlyName == "Analog_Processor_Node")
                {
                    if (Pto.Algorithm.Dsp.TypeFriendlyName.ToLower().Contains("sharc"))
                        return false;
                }
            }

            // DAC and ADC pins still pair only with their own kind; no other tooltip-name rule
            // applies here.
            if (Pto.GPToolTipName == "DAC" && GPToolTipName != "DAC" || Pto.GPToolTipName != "DAC" && GPToolTipName == "DAC")    // Pin pair for TDMTestNode
                return false;
            if (Pto.GPToolTipName == "ADC" && GPToolTipName != "ADC" || Pto.GPToolTipName != "ADC" && GPToolTipName == "ADC")    // Pin pair for TDMTestNode
                return false;

            return true;
        }
        #endregion
    }
}
