/*
 * Defines the pin type and the master and slave node blocks of the AD243x transceiver family for
 * the graph editor. A2B234xPin decides whether a link may be drawn from it to another pin. It
 * first applies the shared checks of A2BPin.IsValidLinkPrimary and then the full A2BPin rule. Only
 * if that rule rejects does it allow switch-to-switch and controller or peripheral-to-switch
 * pairings, chosen by tooltip name. The two node classes take their pin names and counts from
 * attributes and override MakePin so each new pin is an A2B234xPin, with its data kind and active
 * flag chosen from how many pins exist so far.
 */
using System;
using System.Linq;
using Northwoods.Go;
using ADICtrls;
using System.Windows.Forms;


using System.Runtime.Serialization;

using Analog.BaseLib;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.Pin;

namespace A2B
{
    /// <summary>
    /// Pin for AD243x nodes that widens the A2BPin link rule with extra switch pairings.
    /// </summary>
    [Serializable]
    public class A2B234xPin : A2BPin
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public A2B234xPin(PinDirection dir, PinSignal signal, PinData data, int pinAlgIdx)
            : base(dir, signal, data, pinAlgIdx)
        {
        }

        /// <summary>
        /// Used when a saved graph is read back; restoring state is left to the base.
        /// </summary>
        public A2B234xPin(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        /// <summary>
        /// Calling base.IsValidLink also runs its side effects on the target peripheral's controls,
        /// whatever this method then decides. Example: with this pin and the target both named
        /// "SWITCH", the base rule rejects because a switch point must pair with a controller
        /// point, and the SWITCH pair test below then accepts.
        /// </summary>
        public override bool IsValidLink(IGoPort to)
        {
            BasePin mypin = (BasePin)to;
            if (!IsValidLinkPrimary(to))
            {
                return false;
            }
            if (!base.IsValidLink(to))
            {
                if (to == this)
                {
                    return false;
                }
                if ((to.LinksCount > 0) && (mypin.Direction == BasePin.PinDirection.Out))
                {
                    return false;
                }
                if ((this.Direction == PinDirection.Out) && (this.LinksCount > 0))
                {
                    return false;
                }
                if (to is BasePin == false)
                {
                    return false;
                }
                if (mypin.Active == false)
                {
                    return false;
                }
                if (this.Algorithm == mypin.Algorithm)
                {
                    return false;
                }
                if (this.Direction == mypin.Direction)
                {
                    return false;
                }
                if (this.Signal != mypin.Signal)
                {
                    return false;
                }
                if (this.Algorithm == null || mypin.Algorithm == null)
                {
                    return false;
                }
                if (this.Algorithm.DspName != mypin.Algorithm.DspName
                    && (this.Algorithm.DspName != "A2BDSP" && mypin.Algorithm.DspName != "A2BDSP"))
                {
                    return false;
                }
                if (mypin.Data == PinData.AuxInputADC && this.Algorithm.FriendlyName == "Capture" && mypin.Algorithm.Dsp.TypeFriendlyName.ToLower().Contains("ad2420"))
                {
                    return false;
                }

                if (mypin.GPToolTipName == "SWITCH" && this.GPToolTipName == "SWITCH")
                {
                    return true;
                }
                // The target's name is matched by substring here, so a target named "CONTROLLER"
                // or one containing "PER" qualifies when this pin's name contains "SWITCH".
                if ((mypin.GPToolTipName.Contains("CONT") ||
                    mypin.GPToolTipName.Contains("PER")) &&
                    this.GPToolTipName.Contains("SWITCH"))
                {
                    return true;
                    
                }
            }
            else
            {
                return true;
            }
            // Reached when the base rule rejected and neither switch pairing matched.
            return false;
        }
    }

    //I2C = SDA + SCL
    //0-5 pins
    [Serializable]
    [TreeToolBoxAtt("A2B.Transceiver.AD243x")]
    [PinNameAtt(new String[] { "I2C", "SIO0", "SIO1", "SIO2", "SIO3", "SIO4" },
        new String[] { "B" })]
    [System.Obsolete]
    [PinsAttribute(6, 1)]
    [AlgFriendlyName("AD243x Master Node")]
    class ad243x_mnode_algo : a2b_mnode_basealgo, IA2B243x_Master_Node, ADICtrls.IA2BDevice
    {
        /// <summary>
        /// Constructor for ad243x_mnode_algo
        /// </summary>
        public ad243x_mnode_algo()
            : base()
        {
        }
        public ad243x_mnode_algo(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #region Overrides
        // Pins are numbered by how many exist when each one is made. Counts 0 and 6 get
        // AuxOutputDAC data, and pins made at counts 1 to 5 are set inactive, so
        // IsValidLinkPrimary refuses them as link targets.
        public override BasePin MakePin(BasePin.PinDirection dir, BasePin.PinSignal signal, BasePin.PinData data)
        {
            if ((this.PinCount == 0) || (this.PinCount == 6))
            {
                data = BasePin.PinData.AuxOutputDAC;
            }
            // _pins.Count becomes the pin's index within its algorithm.
            A2B234xPin pin = new A2B234xPin(dir, signal, data, _pins.Count);

            if (this.PinCount > 0 && this.PinCount < 6)
            {
                pin.Active = false;
            }

            return pin;
        }
        #endregion
    }

    [Serializable]
    [PinsAttribute(1, 8)]
    [PinNameAtt(new String[] { "A" },
        new String[] { "I2C", "SPI", "SIO0", "SIO1", "SIO2", "SIO3", "SIO4", "B" })]
    [System.Obsolete]
    [AlgFriendlyName("AD243x Slave Node")]
    [TreeToolBoxAtt("A2B.Transceiver.AD243x")]
    class ad243x_snode_algo : a2b_snode_basealgo, IA2B243x_Slave_Node, ADICtrls.IA2BDevice
    {
        public ad243x_snode_algo()
            : base()
        {
        }
        public ad243x_snode_algo(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #region Overrides
        // Counts 0, 1, 2 and 8 get AuxOutputDAC data; unlike the master, every pin stays active.
        public override BasePin MakePin(BasePin.PinDirection dir, BasePin.PinSignal signal, BasePin.PinData data)
        {
            if ((this.PinCount == 0) || (this.PinCount == 1) || (this.PinCount == 2) || (this.PinCount == 8))
            {
                data = BasePin.PinData.AuxOutputDAC;
            }

            return new A2B234xPin(dir, signal, data, _pins.Count);
        }

        #endregion
    }
}
