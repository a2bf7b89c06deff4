/*
 * Defines the peripheral-device node types that can be placed in the diagram. Each type creates
 * its pins as PDPin objects, so PDPin.IsValidLink governs their links. The types differ in pin
 * names, in which pin count replaces the data kind with None, and in whether pins start active.
 * Inactive pins can start a link but can never be chosen as its target. None of the types emits
 * anything: each Code getter returns a new empty list and ReceiveData ignores its input.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.Pin;
using ADICtrls;
using System.Linq;
using System.Windows.Forms;
using System.Resources;

namespace A2B
{
    /// <summary>
    /// Common base of most peripheral nodes; PDPin refuses any link whose target pin belongs to
    /// this type or a subclass.
    /// </summary>
    class a2b_pdnode_base_algo : BaseAlgorithm
    {
        public a2b_pdnode_base_algo()
        {
        }
        public a2b_pdnode_base_algo(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Each new pin's algorithm index is _pins.Count at the time of the call.
        /// </summary>
        public override BasePin MakePin(BasePin.PinDirection dir, BasePin.PinSignal signal, BasePin.PinData data)
        {
            // If this is the first pin, then set appropritate pin data.
            if (PinCount == 0 || PinCount == 5)
            {
                // When PinCount is 0 or 5, the caller's data kind is discarded; at any other count
                // the data passed in is kept.
                data = BasePin.PinData.None;
            }

            // Because this pin is inactive, another pin's IsValidLink refuses it as a target, so
            // links must be started from this pin.
            var pin = new PDPin(dir, signal, data, _pins.Count) {Active =false};
            return pin;
        }

        /// <summary>
        /// Builds a fresh empty list on each read, so the node contributes no lines.
        /// </summary>
        public override ArrayList Code
        {
            get
            {
                var ret = new ArrayList();

                return ret;
            }
        }
        /// <summary>
        /// Ignores both the incoming data and the repeat count.
        /// </summary>
        public override void ReceiveData(System.Collections.ArrayList dataarr, int repcount)
        {
        }
    }

    /// <summary>
    /// Five pins named I2C, Tx0, Tx1, Rx0 and Rx1; PDPin enables or disables all four Tx/Rx channel
    /// boxes of this node depending on the link target.
    /// </summary>
    [Serializable]
    [PinsAttribute(5, 0)]
    [PinNameAtt(new string[] { "I2C", "Tx0", "Tx1", "Rx0", "Rx1" }, new string[] { "" })]
    [AlgFriendlyName("Audio Source and Sink peripheral node")]
    [TreeToolBoxAtt("A2B.Peripheral device")]
    class a2b_pdnode_ss_algo : a2b_pdnode_base_algo, IA2B_PeripheralDevice_ss_Node, IA2BDevice
    {
        public a2b_pdnode_ss_algo()
        {
        }
        public a2b_pdnode_ss_algo(SerializationInfo info, StreamingContext context) : base(info, context)
        {            
        }

        // Same rule as the base class: pins start inactive, and PinCount 0 or 5 gets None data.
        public override BasePin MakePin(BasePin.PinDirection dir, BasePin.PinSignal signal, BasePin.PinData data)
        {
            // If this is the first pin, then set appropritate pin data.
            if (PinCount == 0 || PinCount == 5)
            {
                data = BasePin.PinData.None;
            }

            var pin = new PDPin(dir, signal, data, _pins.Count) { Active = false };
            return pin;
        }

        public override ArrayList Code
        {
            get
            {
                var ret = new ArrayList();

                return ret;
            }
        }
        public override void ReceiveData(System.Collections.ArrayList dataarr, int repcount)
        {
        }
    }
    /// <summary>
    /// Three pins named I2C, Tx0 and Tx1; PDPin toggles only this node's two Tx channel boxes.
    /// </summary>
    [Serializable]
    [PinsAttribute(3, 0)]
    [PinNameAtt(new string[] { "I2C", "Tx0", "Tx1" }, new string[] { "" })]
    [AlgFriendlyName("Audio Source peripheral node")]
    [TreeToolBoxAtt("A2B.Peripheral device")]
    class a2b_pdnode_src_algo : a2b_pdnode_base_algo, IA2B_PeripheralDevice_src_Node, IA2BDevice
    {
        public a2b_pdnode_src_algo()
        {
        }
        public a2b_pdnode_src_algo(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        // Pins start inactive; only PinCount 0 or 5 gets None data.
        public override BasePin MakePin(BasePin.PinDirection dir, BasePin.PinSignal signal, BasePin.PinData data)
        {
            // If this is the first pin, then set appropritate pin data.
            if (PinCount == 0 || PinCount == 5)
            {
                data = BasePin.PinData.None;
            }

            var pin = new PDPin(dir, signal, data, _pins.Count) { Active = false };
            return pin;
        }

        public override ArrayList Code
        {
            get
            {
                var ret = new ArrayList();

                return ret;
            }
        }
        public override void ReceiveData(System.Collections.ArrayList dataarr, int repcount)
        {
        }
    }

    // Source - 2 Port
    [Serializable]
    [PinsAttribute(1, 2)]
    [PinNameAtt(new string[] { "I2C" }, new string[] { "Tx0", "Tx1" })]
    [AlgFriendlyName("Audio Source peripheral node")]
    class a2b_pdnode_src2_algo : BaseAlgorithm, IA2B_PeripheralDevice_src2_Node, IA2BDevice
    {
        // Derives from BaseAlgorithm rather than the peripheral base and has no toolbox attribute.
        // As a result, PDPin's owner-type check does not reject links into it, and PDPin changes
        // none of its controls.
        public a2b_pdnode_src2_algo()
        {
        }
        public a2b_pdnode_src2_algo(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        // Only PinCount 0 gets None data and stays inactive. Every later pin is active, so a pin
        // created at PinCount 1 can be the target of a link.
        public override BasePin MakePin(BasePin.PinDirection dir, BasePin.PinSignal signal, BasePin.PinData data)
        {
            // If this is the first pin, then set appropritate pin data.
            if (PinCount == 0)
            {
                data = BasePin.PinData.None;
            }

            var pin = new PDPin(dir, signal, data, _pins.Count);
            // Tests the count again after construction to choose the pin's Active state.
            if (PinCount == 0)
            {
                pin.Active = false;
            }
            else
            {
                pin.Active = true;
            }

            return pin;
        }

        public override ArrayList Code
        {
            get
            {
                var ret = new ArrayList();

                return ret;
            }
        }
        public override void ReceiveData(System.Collections.ArrayList dataarr, int repcount)
        {
        }
    }

    // Sink - 2 Port
    [Serializable]
    [PinsAttribute(3, 0)]
    [PinNameAtt(new string[] { "I2C", "Rx0", "Rx1" }, new string[] { "" })]
    [AlgFriendlyName("Audio Sink peripheral node")]
    [TreeToolBoxAtt("A2B.Peripheral device")]
    class a2b_pdnode_snk_algo : a2b_pdnode_base_algo, IA2B_PeripheralDevice_snk_Node, IA2BDevice
    {
        public a2b_pdnode_snk_algo()
        {
        }
        public a2b_pdnode_snk_algo(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        // Only PinCount 0 gets None data; all pins start inactive, and PDPin toggles only this
        // node's two Rx boxes.
        public override BasePin MakePin(BasePin.PinDirection dir, BasePin.PinSignal signal, BasePin.PinData data)
        {
            // If this is the first pin, then set appropritate pin data.
            if (PinCount == 0)
            {
                data = BasePin.PinData.None;
            }

            var pin = new PDPin(dir, signal, data, _pins.Count) { Active = false };
            return pin;
        }

        public override ArrayList Code
        {
            get
            {
                var ret = new ArrayList();

                return ret;
            }
        }
        public override void ReceiveData(System.Collections.ArrayList dataarr, int repcount)
        {            
        }
    }

    // Source - 2 Port - Host
    [Serializable]
    [PinsAttribute(1, 4)]
    [PinNameAtt(new string[] { "I2C" }, new string[] { "Tx0", "Tx1", "Rx0", "Rx1" })]
    [AlgFriendlyName("Audio Host peripheral node")]
    [TreeToolBoxAtt("A2B.Peripheral device")]
    class a2b_pdnode_ahost_algo : a2b_pdnode_base_algo, IA2B_PeripheralDevice_ahost_Node, IA2BDevice
    {
        public a2b_pdnode_ahost_algo()
        {
        }
        public a2b_pdnode_ahost_algo(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        // Only PinCount 0 gets None data. Unlike the source and sink nodes, Active is left at
        // whatever BasePin sets, and PDPin changes no controls for this owner type.
        public override BasePin MakePin(BasePin.PinDirection dir, BasePin.PinSignal signal, BasePin.PinData data)
        {
            // If this is the first pin, then set appropritate pin data.
            if (PinCount == 0)
            {
                data = BasePin.PinData.None;
            }

            var pin = new PDPin(dir, signal, data, _pins.Count);
            return pin;
        }

        public override ArrayList Code
        {
            get
            {
                var ret = new ArrayList();

                return ret;
            }
        }
        public override void ReceiveData(System.Collections.ArrayList dataarr, int repcount)
        {           
        }
    }

    [Serializable]
    [PinsAttribute(1, 0)]
    [PinNameAtt(new string[] { "I2C" }, new string[] { "" })]
    [AlgFriendlyName("Generic I2C peripheral node")]
    [TreeToolBoxAtt("A2B.Peripheral device")]
    class a2b_pdnode_i2c_algo : a2b_pdnode_base_algo, IA2B_PeripheralDevice_i2c_Node, IA2BDevice
    {
        public a2b_pdnode_i2c_algo()
        {
        }
        public a2b_pdnode_i2c_algo(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        // Same pin rule as the host node: PinCount 0 gets None data and Active is not set here.
        public override BasePin MakePin(BasePin.PinDirection dir, BasePin.PinSignal signal, BasePin.PinData data)
        {
            // If this is the first pin, then set appropritate pin data.
            if (PinCount == 0)
            {
                data = BasePin.PinData.None;
            }

            var pin = new PDPin(dir, signal, data, _pins.Count);
            return pin;
        }

        public override ArrayList Code
        {
            get
            {
                var ret = new ArrayList();

                return ret;
            }
        }
        public override void ReceiveData(System.Collections.ArrayList dataarr, int repcount)
        {            
        }
    }
}
