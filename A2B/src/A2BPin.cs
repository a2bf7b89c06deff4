/*
 * Holds the A2B pin link rules, the base classes for A2B master and slave transceiver blocks, and
 * the AD241x and AD242x node variants. A2BPin.IsValidLink starts from IsValidLinkPrimary, which
 * checks direction, activity, signal, owning algorithm and DSP. It then matches pin tooltip names
 * so that bus points, switch and controller points, and I2C points pair only with their
 * counterparts. When a link is allowed, it also enables or disables the channel-count boxes on a
 * peripheral node's first control, depending on whether this pin belongs to a slave node. The base
 * algorithm classes set each new pin's data kind and active flag in MakePin from the current pin
 * count, and emit a single global declaration as their code, setting bLinkDone when it is read.
 */
using System;
using System.Linq;
using Northwoods.Go;
using ADICtrls;
using System.Windows.Forms;

using System.Collections;

using System.Runtime.Serialization;

using Analog.BaseLib;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.Pin;

namespace A2B
{
    /// <summary>
    /// Pin used by A2B node blocks; its link rules compare the tooltip names of the two pins.
    /// </summary>
    [Serializable]
    public class A2BPin : BasePin
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public A2BPin(PinDirection dir, PinSignal signal, PinData data, int pinAlgIdx)
            : base(dir, signal, data, pinAlgIdx)
        {
        }

        public A2BPin(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Here mypin and mypout describe the target pin, and theirpout describes this pin. The
        /// method returns true only after every check passes, and on that path it changes the
        /// target peripheral's controls.
        /// </summary>
        public override bool IsValidLink(IGoPort to)
        {
            BasePin mypin = (BasePin)to;

            if (false == IsValidLinkPrimary(to))
            {
                return false;
            }

            // Master-to-slave links compare roles by short or long name alike, so a target named
            // "S" may pair with this pin named "CONTROLLER". All other pairs go through the
            // stricter branch below.
            if (this.Algorithm is a2b_snode_basealgo && mypin.Algorithm is a2b_mnode_basealgo ||
                this.Algorithm is a2b_mnode_basealgo && mypin.Algorithm is a2b_snode_basealgo)
            {
                // Role letters are "s" for a switch point, "c" for a controller point and "x" for
                // anything else. Only the target's role triggers the two tests that follow.
                string mypout = "x",theirpout = "x";
                if (mypin.GPToolTipName == "SWITCH" || mypin.GPToolTipName == "S") mypout = "s";
                if(mypin.GPToolTipName == "CONTROLLER" || mypin.GPToolTipName == "C") mypout = "c";
                if (this.GPToolTipName == "SWITCH" || this.GPToolTipName == "S") theirpout = "s";
                if (this.GPToolTipName == "CONTROLLER" || this.GPToolTipName == "C") theirpout = "c";
                if (mypout == "c" && theirpout != "s") return false;
                if (mypout == "s" && theirpout != "c") return false;

                // The bus joins an "A" point to a "B" point, on both branches.
                if (mypin.GPToolTipName == "A" && this.GPToolTipName != "B") return false;
                if (mypin.GPToolTipName != "B" && this.GPToolTipName == "A") return false;
                if (mypin.GPToolTipName == "B" && this.GPToolTipName != "A") return false;
                if (mypin.GPToolTipName != "A" && this.GPToolTipName == "B") return false;

            }else
            {
                // Outside a master-slave pair the same A/B rule applies. Long names pair only with
                // long names (SWITCH with CONTROLLER) and short names only with short (S with C),
                // in either direction.
                if (mypin.GPToolTipName == "A" && this.GPToolTipName != "B") return false;
                if (mypin.GPToolTipName != "B" && this.GPToolTipName == "A") return false;
                if (mypin.GPToolTipName == "B" && this.GPToolTipName != "A") return false;
                if (mypin.GPToolTipName != "A" && this.GPToolTipName == "B") return false;

                if (mypin.GPToolTipName == "SWITCH" && this.GPToolTipName != "CONTROLLER") return false;
                if (mypin.GPToolTipName != "CONTROLLER" && this.GPToolTipName == "SWITCH") return false;
                if (mypin.GPToolTipName == "S" && this.GPToolTipName != "C") return false;
                if (mypin.GPToolTipName != "C" && this.GPToolTipName == "S") return false;
                if (mypin.GPToolTipName == "CONTROLLER" && this.GPToolTipName != "SWITCH") return false;
                if (mypin.GPToolTipName != "SWITCH" && this.GPToolTipName == "CONTROLLER") return false;
                if (mypin.GPToolTipName == "C" && this.GPToolTipName != "S") return false;
                if (mypin.GPToolTipName != "S" && this.GPToolTipName == "C") return false;
            }
            // I2C pins link only to I2C pins, and an I2C pin that already has a link takes no
            // other.
            if(mypin.GPToolTipName == "I2C" && this.GPToolTipName != "I2C" || this.GPToolTipName == "I2C" && mypin.GPToolTipName != "I2C")
            {
                return false;
            }else if(mypin.GPToolTipName == "I2C" && this.GPToolTipName == "I2C")
            {
                if (this.LinksCount > 0)  return false;
            }
            // A pin already holding more than 16 links is refused; one holding exactly 16 may
            // still take another.
            if (this.LinksCount > 16) return false;

            BaseAlgorithm mypinalg = mypin.Algorithm;
            // Side effect of a passing check: if this pin's algorithm is not a slave node, the
            // target peripheral's Tx/Rx channel-count boxes are disabled; if it is a slave node,
            // they are enabled. Targets of any other algorithm type are left alone.
            if (!(this.Algorithm is a2b_snode_basealgo))
            {
                if(mypinalg is a2b_pdnode_ss_algo)
                {
                    // Only the first entry of algcontrols is touched.
                    adi_a2b_peripheraldev_ss_ctrl ctrl = ((a2b_pdnode_ss_algo)mypinalg).algcontrols[0] as adi_a2b_peripheraldev_ss_ctrl;
                    ctrl.NumTxtBoxTx0Ch.Enabled = false;
                    ctrl.NumTxtBoxTx1Ch.Enabled = false;
                    ctrl.NumTxtBoxRx0Ch.Enabled = false;
                    ctrl.NumTxtBoxRx1Ch.Enabled = false;
                }else if(mypinalg is a2b_pdnode_src_algo)
                {
                    raldaren_a2b_peripheraldev_src_ctrl ctrl = ((a2b_pdnode_src_algo)mypinalg).algcontrols[0] as raldaren_a2b_peripheraldev_src_ctrl;
                    ctrl.NumTxtBoxTx0Ch.Enabled = false;
                    ctrl.NumTxtBoxTx1Ch.Enabled = false;
                }else if(mypinalg is a2b_pdnode_snk_algo)
                {
                    adi_a2b_peripheraldev_snk_ctrl ctrl = ((a2b_pdnode_snk_algo)mypinalg).algcontrols[0] as adi_a2b_peripheraldev_snk_ctrl;
                    ctrl.NumTextBoxRx0Ch.Enabled = false;
                    ctrl.NumTextBoxRx1Ch.Enabled = false;
                }
            }else
            {
                if (mypinalg is a2b_pdnode_ss_algo)
                {
                    adi_a2b_peripheraldev_ss_ctrl ctrl = ((a2b_pdnode_ss_algo)mypinalg).algcontrols[0] as adi_a2b_peripheraldev_ss_ctrl;
                    ctrl.NumTxtBoxTx0Ch.Enabled = true;
                    ctrl.NumTxtBoxTx1Ch.Enabled = true;
                    ctrl.NumTxtBoxRx0Ch.Enabled = true;
                    ctrl.NumTxtBoxRx1Ch.Enabled = true;
                }
                else if (mypinalg is a2b_pdnode_src_algo)
                {
                    raldaren_a2b_peripheraldev_src_ctrl ctrl = ((a2b_pdnode_src_algo)mypinalg).algcontrols[0] as raldaren_a2b_peripheraldev_src_ctrl;
                    ctrl.NumTxtBoxTx0Ch.Enabled = true;
                    ctrl.NumTxtBoxTx1Ch.Enabled = true;
                }
                else if (mypinalg is a2b_pdnode_snk_algo)
                {
                    adi_a2b_peripheraldev_snk_ctrl ctrl = ((a2b_pdnode_snk_algo)mypinalg).algcontrols[0] as adi_a2b_peripheraldev_snk_ctrl;
                    ctrl.NumTextBoxRx0Ch.Enabled = true;
                    ctrl.NumTextBoxRx1Ch.Enabled = true;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks in order: linking to itself, an output target that already has a link, an output
        /// source that already has a link, a target that is not a BasePin, an inactive target, the
        /// same owning algorithm, equal directions, differing signals, and a missing algorithm on
        /// either side. Any one of these rejects the link.
        /// </summary>
        public bool IsValidLinkPrimary(IGoPort to)
        {
            BasePin mypin = (BasePin)to;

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
            // Pins on different DSPs may link only if either side's DspName is "A2BDSP".
            if (this.Algorithm.DspName != mypin.Algorithm.DspName
                && (this.Algorithm.DspName != "A2BDSP" && mypin.Algorithm.DspName != "A2BDSP"))
            {
                return false;
            }
            // An AuxInputADC target on a device whose type name contains "ad2420", in any case,
            // cannot take a link from an algorithm named "Capture".
            if (mypin.Data == PinData.AuxInputADC && this.Algorithm.FriendlyName == "Capture" && mypin.Algorithm.Dsp.TypeFriendlyName.ToLower().Contains("ad2420"))
            {
                return false;
            }
            return true;
        }
        
    }


    /// <summary>
    /// Base for A2B master node blocks.
    /// </summary>
    public class a2b_mnode_basealgo : BaseAlgorithm, ADICtrls.IA2BDevice 
    {
        /// <summary>
        /// Set to true whenever Code is read; nothing here resets it.
        /// </summary>
        public bool bLinkDone = false;

        /// <summary>
        /// Constructor for a2b_mnode_basealgo
        /// </summary>
        public a2b_mnode_basealgo() : base()
        {}

        public a2b_mnode_basealgo(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {}

        #region Overrides
        /// <summary>
        /// Pins made at counts 0 and 5 get AuxOutputDAC data. Those made at counts 1 to 4 are
        /// inactive, so IsValidLinkPrimary treats them as targets that cannot be linked.
        /// </summary>
        public override BasePin MakePin(BasePin.PinDirection dir, BasePin.PinSignal signal, BasePin.PinData data)
        {
            if ((this.PinCount == 0) || (this.PinCount == 5))
            {
                data = BasePin.PinData.AuxOutputDAC;
            }

            // _pins.Count becomes the pin's index within the algorithm.
            A2BPin pin = new A2BPin(dir, signal, data, _pins.Count);

            if (this.PinCount > 0 && this.PinCount < 5)
            {
                pin.Active = false;
            }

            return pin;
        }

        /// <summary>
        /// Reading Code sets bLinkDone as a side effect. Example: a block whose Text is "M0" yields
        /// the single line "global g_M0".
        /// </summary>
        public override ArrayList Code
        {
            get
            {
                ArrayList strarray = new ArrayList();
                strarray.Add("global g_" + Text);
           
                bLinkDone = true;
                return strarray;
            }
        }
        #endregion

        /// <summary>
        /// Master nodes ignore incoming data.
        /// </summary>
        public override void ReceiveData(ArrayList dataarr, int repcount)
        {
        }
    }

    /// <summary>
    /// Base for A2B slave node blocks.
    /// </summary>
    public class a2b_snode_basealgo : BaseAlgorithm, ADICtrls.IA2BDevice
    {
        public bool bLinkDone = false;

        public a2b_snode_basealgo() : base()
        {}
        public a2b_snode_basealgo(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {}


        /// <summary>
        /// Writes nothing beyond what the base writes.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
           
        }
        #region Overrides
        /// <summary>
        /// Counts 0, 1 and 6 get AuxOutputDAC data; every slave pin stays active.
        /// </summary>
        public override BasePin MakePin(BasePin.PinDirection dir, BasePin.PinSignal signal, BasePin.PinData data)
        {
            if ((this.PinCount == 0) || (this.PinCount == 1) || (this.PinCount == 6))
            {
                data = BasePin.PinData.AuxOutputDAC;
            }

            return new A2BPin(dir, signal, data, _pins.Count);
        }

        public override ArrayList Code
        {
            get
            {
                ArrayList strarray = new ArrayList();

                // Same single declaration as the master, and reading it likewise sets bLinkDone.
                strarray.Add("global g_" + Text);
                bLinkDone = true;
                return strarray;
            }
        }
        #endregion

        public override void ReceiveData(ArrayList dataarr, int repcount)
        {
            //nothing
        }

    }//end class

    /// <summary>
    /// AD241x master. Its attributes give five input pin names and one output named "B", matching
    /// PinsAttribute(5, 1). All behavior is inherited.
    /// </summary>
    [Serializable]
    [TreeToolBoxAtt("A2B.Transceiver.AD241x")]
    [PinNameAtt(new String[] { "I2C", "Rx0", "Rx1", "Tx0", "Tx1" },
        new String[] { "B" })]
    [PinsAttribute(5, 1)]
    [AlgFriendlyName("A2B Master Node")]
    class a2b_mnode_algo : a2b_mnode_basealgo, IA2B_Master_Node
    {
        public a2b_mnode_algo()
            : base()
        {
        }

        public a2b_mnode_algo(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }


    /// <summary>
    /// A2B slave: one input "A" and six outputs, matching PinsAttribute(1, 6); behavior comes from
    /// a2b_snode_basealgo.
    /// </summary>
    [Serializable]
    [PinNameAtt(new String[] { "A" },
        new String[] { "I2C", "Rx0", "Rx1", "Tx0", "Tx1", "B" })]
    [PinsAttribute(1, 6)]
    [AlgFriendlyName("A2B Slave Node")]
    [TreeToolBoxAtt("A2B.Transceiver.AD241x")]
    class a2b_snode_algo : a2b_snode_basealgo, IA2B_Slave_Node  
    {
        public a2b_snode_algo()
            : base()
        {
        }

        public a2b_snode_algo(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// AD242x master, with the same pin layout as the AD241x master.
    /// </summary>
    [Serializable]
    [PinsAttribute(5, 1)]
    [AlgFriendlyName("AD242x Master Node")]
    [PinNameAtt(new String[] { "I2C", "Rx0", "Rx1", "Tx0", "Tx1" },
        new String[] { "B" })]
    [TreeToolBoxAtt("A2B.Transceiver.AD242x")]
    class ad242x_mnode_algo : a2b_mnode_basealgo, IA2B242x_Master_Node, ADICtrls.IA2BDevice
    {
        public ad242x_mnode_algo()
            : base()
        {
        }
        public ad242x_mnode_algo(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// AD242x slave, with the same pin layout as the A2B slave node.
    /// </summary>
    [Serializable]
    [PinNameAtt(new String[] { "A" },
        new String[] { "I2C", "Rx0", "Rx1", "Tx0", "Tx1", "B" })]
    [AlgFriendlyName("AD242x Slave Node")]
    [TreeToolBoxAtt("A2B.Transceiver.AD242x")]
    [PinsAttribute(1, 6)]
    class ad242x_snode_algo : a2b_snode_basealgo, IA2B242x_Slave_Node, ADICtrls.IA2BDevice
    {
        public ad242x_snode_algo()
            : base()
        {
        }
        public ad242x_snode_algo(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
