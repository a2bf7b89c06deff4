/*
 * Defines the target processor node. Its two TPPin pins are named I2C and SPI, and MakePin gives
 * them None data at PinCount 0 and 1. Reading Code yields one line naming the node by its Text and
 * sets bLinkDone as a side effect. The data and sampling-rate entry points do nothing.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.Pin;
using ADICtrls;

namespace A2B
{
    [Serializable]
    [PinsAttribute(0, 2)]
    [PinNameAtt(new string[] { "" }, new string[] { "I2C", "SPI" })]
    [AlgFriendlyName("Processor Node")]
    [TreeToolBoxAtt("A2B.Target processor")]
    class a2b_tpnode_algo : BaseAlgorithm, IA2B_TargetProcessor_Node, IA2BDevice, IInput
    {
        #region variables
        // Set to true only by the Code getter and never reset in this class.
        public bool bLinkDone=false;
        #endregion
        #region constructor
        public a2b_tpnode_algo(){}
        public a2b_tpnode_algo(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion
        #region properites
        public override BasePin MakePin(BasePin.PinDirection dir, BasePin.PinSignal signal, BasePin.PinData data)
        {
            // If this is the first pin, then set appropriate pin data.
            if (PinCount == 0 || PinCount ==1)
            {
                // Both PinCount 0 and 1 get None data regardless of the caller's request.
                data = BasePin.PinData.None;
            }

            var pin = new TPPin(dir, signal, data, _pins.Count);
            return pin;
        }

        public override ArrayList Code
        {
            get
            {
                var ret = new ArrayList();            
                ret.Add("Target processor: " + Text);

                // Each read of Code sets this flag, so merely reading Code changes state.
                bLinkDone = true;

                return ret;
            }
        }
        #endregion
        #region methods
        public override void ReceiveData(ArrayList dataarr, int repcount)
        {
        }

        public void SetInitialSamplingRate(int samplingrate)
        {
        }
        #endregion
    }


}
