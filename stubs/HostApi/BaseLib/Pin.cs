// Stand-in for the host's Analog.BaseLib.Pin namespace: the pin (a port of the diagram) that an
// algorithm's inputs and outputs are drawn as. Written from the plug-in's calls.
using System;
using System.Drawing;
using System.Runtime.Serialization;
using Analog.BaseLib.Algorithm;
using Northwoods.Go;

namespace Analog.BaseLib.Pin
{
    /// <summary>A pin of an algorithm: a port on its cell, with a direction, a signal and a data kind.</summary>
    [Serializable]
    public class BasePin : GoPort, ISerializable
    {
        /// <summary>A pin's direction; the plug-in names each of the two under several names.</summary>
        public enum PinDirection
        {
            In = 0,
            Out = 1,
            Input = In,
            Output = Out,
            in_PIN = In,
            out_PIN = Out,
            ePinDirInput = In,
            ePinDirOutput = Out
        }

        public enum PinSignal
        {
            Audio,
            Event
        }

        public enum PinData
        {
            None,
            Array,
            AuxInputADC,
            AuxOutputDAC,
            B,
            BUS_GROUND,
            Data_1D,
            Ports,
            Read_Write,
            SHARC,
            SYNCHRONOUS,
            Switch,
            eI2C
        }

        private PinDirection _direction;
        private PinSignal _signal;
        private PinData _data;
        private bool _active = true;
        private int _pinIndex;
        private string _name = "";
        private string _gpToolTipName = "";
        private string _toolTipName = "";
        [NonSerialized] private BaseAlgorithm _algorithm;

        public BasePin(PinDirection dir, PinSignal signal, PinData data, int pinAlgIdx)
        {
            _direction = dir;
            _signal = signal;
            _data = data;
            _pinIndex = pinAlgIdx;
            Size = new SizeF(8, 8);
        }

        /// <summary>Reads back what <see cref="GetObjectData"/> wrote.</summary>
        public BasePin(SerializationInfo info, StreamingContext context)
        {
            _direction = (PinDirection)info.GetInt32("Direction");
            _signal = (PinSignal)info.GetInt32("Signal");
            _data = (PinData)info.GetInt32("Data");
            _active = info.GetBoolean("Active");
            base.Visible = info.GetBoolean("Visible");
            _pinIndex = info.GetInt32("PinIndex");
            _name = info.GetString("Name");
            _gpToolTipName = info.GetString("GPToolTipName");
            _toolTipName = info.GetString("ToolTipName");
            Size = new SizeF(8, 8);
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Direction", (int)_direction);
            info.AddValue("Signal", (int)_signal);
            info.AddValue("Data", (int)_data);
            info.AddValue("Active", _active);
            info.AddValue("Visible", Visible);
            info.AddValue("PinIndex", _pinIndex);
            info.AddValue("Name", _name);
            info.AddValue("GPToolTipName", _gpToolTipName);
            info.AddValue("ToolTipName", _toolTipName);
        }

        public PinDirection Direction
        {
            get { return _direction; }
            set { _direction = value; }
        }

        public PinSignal Signal
        {
            get { return _signal; }
            set { _signal = value; }
        }

        public PinData Data
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>An inactive pin is drawn grey and refuses links.</summary>
        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                InvalidateViews();
            }
        }

        /// <summary>The pin's index in its algorithm.</summary>
        public int PinIndex
        {
            get { return _pinIndex; }
            set { _pinIndex = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value ?? ""; }
        }

        /// <summary>The name drawn beside the pin and used by the link rules.</summary>
        public string GPToolTipName
        {
            get { return _gpToolTipName; }
            set
            {
                _gpToolTipName = value ?? "";
                InvalidateViews();
            }
        }

        /// <summary>The tooltip text (slot counts and the like).</summary>
        public string ToolTipName
        {
            get { return _toolTipName; }
            set { _toolTipName = value ?? ""; }
        }

        public BaseAlgorithm Algorithm
        {
            get { return _algorithm; }
            set { _algorithm = value; }
        }

        /// <summary>The algorithm's name in the design, as the DSP sees it.</summary>
        public string DspName
        {
            get { return _algorithm == null ? "" : _algorithm.DspName; }
        }

        /// <summary>The first link on this pin, or null.</summary>
        public IGoLink Link
        {
            get { return Links.First; }
        }

        /// <summary>The pin at the other end of the first link, or null.</summary>
        public BasePin LinkedPin
        {
            get
            {
                IGoLink l = Link;
                return l == null ? null : l.GetOtherPort(this) as BasePin;
            }
        }

        /// <summary>The algorithm at the other end of the first link, or null.</summary>
        public BaseAlgorithm LinkedAlg
        {
            get
            {
                BasePin p = LinkedPin;
                return p == null ? null : p.Algorithm;
            }
        }

        public override bool IsValidLink(IGoPort to)
        {
            BasePin other = to as BasePin;
            return other != null && other != this && Active && other.Active && other.Direction != Direction;
        }

        public override string GetToolTip(GoView view)
        {
            return _toolTipName.Length > 0 ? _toolTipName : (_gpToolTipName.Length > 0 ? _gpToolTipName : null);
        }

        public override void Paint(Graphics g, GoView view)
        {
            RectangleF r = Bounds;
            g.FillRectangle(Active ? Brushes.White : Brushes.LightGray, r);
            g.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
            if (_gpToolTipName.Length > 0)
            {
                using (Font f = new Font("Microsoft Sans Serif", 6.5f))
                {
                    SizeF s = g.MeasureString(_gpToolTipName, f);
                    float x = _direction == PinDirection.In ? r.Left - s.Width - 1 : r.Right + 1;
                    g.DrawString(_gpToolTipName, f, Brushes.DimGray, x, r.Top - 2);
                }
            }
        }
    }
}
