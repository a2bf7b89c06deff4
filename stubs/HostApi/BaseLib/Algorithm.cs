// Stand-in for the host's Analog.BaseLib.Algorithm namespace: the algorithm behind a toolbox
// entry (its pins, its code for the link-compile) and the attributes the host reads from it.
// Written from the plug-in's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Analog.BaseLib.Cell;
using Analog.BaseLib.IC;
using Analog.BaseLib.Pin;

namespace Analog.BaseLib.Algorithm
{
    /// <summary>Where the algorithm sits in the host's toolbox tree, as a dotted path.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class TreeToolBoxAtt : Attribute
    {
        public TreeToolBoxAtt(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }
    }

    /// <summary>The name the toolbox shows for the algorithm.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class AlgFriendlyName : Attribute
    {
        public AlgFriendlyName(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>How many input and output pins the algorithm has.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class PinsAttribute : Attribute
    {
        public PinsAttribute(int inputs, int outputs)
        {
            Inputs = inputs;
            Outputs = outputs;
        }

        public int Inputs { get; private set; }
        public int Outputs { get; private set; }
    }

    /// <summary>The names of the input and output pins.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class PinNameAtt : Attribute
    {
        public PinNameAtt(string[] inputs, string[] outputs)
        {
            Inputs = inputs ?? new string[0];
            Outputs = outputs ?? new string[0];
        }

        public string[] Inputs { get; private set; }
        public string[] Outputs { get; private set; }
    }

    /// <summary>Marks an algorithm that feeds data into the design (an input block).</summary>
    public interface IInput
    {
    }

    /// <summary>
    /// An algorithm: the model of one block on the schematic. The host makes its pins from its
    /// <see cref="PinsAttribute"/> through <see cref="MakePin"/>, places it in a cell, and collects
    /// its <see cref="Code"/> at link-compile.
    /// </summary>
    [Serializable]
    public class BaseAlgorithm : ISerializable
    {
        protected List<BasePin> _pins = new List<BasePin>();

        /// <summary>The block controls the cell made for this algorithm.</summary>
        [NonSerialized] public List<Control> algcontrols = new List<Control>();

        [NonSerialized] private BaseCell _cell;
        [NonSerialized] private BaseIC _dsp;

        public BaseAlgorithm()
        {
        }

        /// <summary>Reads back the pins that <see cref="GetObjectData"/> wrote.</summary>
        public BaseAlgorithm(SerializationInfo info, StreamingContext context)
        {
            _pins = (List<BasePin>)info.GetValue("Pins", typeof(List<BasePin>));
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Pins", _pins);
        }

        /// <summary>The pins, inputs first, in the order they were made.</summary>
        public List<BasePin> Pins
        {
            get { return _pins; }
        }

        public int PinCount
        {
            get { return _pins.Count; }
        }

        /// <summary>Makes a pin; algorithms override this to make their own pin class.</summary>
        public virtual BasePin MakePin(BasePin.PinDirection dir, BasePin.PinSignal signal, BasePin.PinData data)
        {
            return new BasePin(dir, signal, data, _pins.Count);
        }

        /// <summary>Adds a pin to the algorithm and to its cell.</summary>
        public void AddPin(BasePin pin)
        {
            pin.Algorithm = this;
            _pins.Add(pin);
            if (_cell != null) _cell.Add(pin);
        }

        /// <summary>
        /// Makes and adds the pins the class's Pins and PinNameAtt attributes name. The first set
        /// faces the link's source end and is made Out (a master's I2C..Tx1, a slave's A, a
        /// peripheral's I2C); the second is made In (the processor's I2C and SPI, a node's B), as
        /// the plug-in's link-compile reads them.
        /// </summary>
        public void CreatePins()
        {
            PinsAttribute count = (PinsAttribute)Attribute.GetCustomAttribute(GetType(), typeof(PinsAttribute));
            if (count == null) return;
            PinNameAtt names = (PinNameAtt)Attribute.GetCustomAttribute(GetType(), typeof(PinNameAtt));
            for (int i = 0; i < count.Inputs + count.Outputs; i++)
            {
                bool input = i < count.Inputs;
                BasePin pin = MakePin(input ? BasePin.PinDirection.Out : BasePin.PinDirection.In, BasePin.PinSignal.Audio, BasePin.PinData.None);
                string[] list = names == null ? null : (input ? names.Inputs : names.Outputs);
                int at = input ? i : i - count.Inputs;
                if (list != null && at < list.Length)
                {
                    pin.Name = list[at];
                    pin.GPToolTipName = list[at];
                }
                AddPin(pin);
            }
        }

        /// <summary>Called after a load: hands the pins back their algorithm.</summary>
        public void RestorePins()
        {
            foreach (BasePin pin in _pins)
            {
                pin.Algorithm = this;
            }
        }

        /// <summary>The cell the algorithm is placed in.</summary>
        public BaseCell Cell
        {
            get { return _cell; }
            set { _cell = value; }
        }

        /// <summary>The IC the algorithm runs on.</summary>
        public BaseIC Dsp
        {
            get { return _dsp; }
            set { _dsp = value; }
        }

        public string DspName
        {
            get { return _dsp == null ? "" : _dsp.Name; }
        }

        /// <summary>The block's name: its cell's text.</summary>
        public string Text
        {
            get { return _cell == null ? "" : _cell.Text; }
        }

        /// <summary>The name from the class's AlgFriendlyName attribute.</summary>
        public string FriendlyName
        {
            get
            {
                AlgFriendlyName a = (AlgFriendlyName)Attribute.GetCustomAttribute(GetType(), typeof(AlgFriendlyName));
                return a == null ? GetType().Name : a.Name;
            }
        }

        /// <summary>The code lines the block gives the link-compile.</summary>
        public virtual ArrayList Code
        {
            get { return new ArrayList(); }
        }

        /// <summary>Data handed to the block by the host.</summary>
        public virtual void ReceiveData(ArrayList dataarr, int repcount)
        {
        }

        /// <summary>Called once the algorithm is in its cell and the block controls exist.</summary>
        public virtual BaseCell AlgorithmImplementationFinished()
        {
            return _cell;
        }
    }
}
