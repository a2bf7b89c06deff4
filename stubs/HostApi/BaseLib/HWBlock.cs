// Stand-in for the host's hardware-configuration blocks (Analog.BaseLib): the common base of the
// IC and channel blocks, which are nodes of the hardware view with pins linking a channel to the
// ICs it drives. Written from the plug-in's calls.
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Analog.BaseLib.Channel;
using Northwoods.Go;

namespace Analog.BaseLib
{
    /// <summary>A block of the hardware configuration: a box with a label, pins and controls.</summary>
    [Serializable]
    public abstract class BaseHWBlock : GoNode, ISerializable
    {
        /// <summary>The block's pins (<see cref="BaseHWPin"/>), one for each linkable IC.</summary>
        [NonSerialized] protected ArrayList pinarr = new ArrayList();

        /// <summary>One control for each pin.</summary>
        [NonSerialized] protected Control[] ctrls = new Control[0];

        /// <summary>The control shared by the whole block (its status light).</summary>
        [NonSerialized] protected Control commonCtrl;

        /// <summary>The text the block shows; subclasses may set it before the view is set up.</summary>
        protected string _labeltext;

        [NonSerialized] private GoRectangle _body;
        [NonSerialized] private GoControl _commonHost;
        [NonSerialized] private GoControl[] _ctrlHosts = new GoControl[0];

        protected BaseHWBlock()
        {
            Init();
        }

        protected BaseHWBlock(SerializationInfo info, StreamingContext context)
        {
            _labeltext = info.GetString("Label");
            Init();
            Text = _labeltext;
            Position = new PointF(info.GetSingle("X"), info.GetSingle("Y"));
        }

        private void Init()
        {
            _body = new GoRectangle();
            _body.Brush = new SolidBrush(BlockColor);
            _body.Selectable = false;
            Add(_body);
            Label = new GoText { Bold = true };
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Label", Text);
            info.AddValue("X", Position.X);
            info.AddValue("Y", Position.Y);
        }

        /// <summary>Called by the host after a load, once the pins and controls exist.</summary>
        public virtual void FinishDeserialization()
        {
        }

        /// <summary>The block's colour.</summary>
        protected virtual Color BlockColor
        {
            get { return Color.FromArgb(230, 230, 230); }
        }

        /// <summary>The block's name.</summary>
        public string Name
        {
            get { return Text; }
            set { Text = value; }
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>How many pins the block has.</summary>
        public virtual int AllowedIC
        {
            get { return 1; }
        }

        /// <summary>The pins.</summary>
        public ArrayList Pins
        {
            get { return pinarr; }
        }

        /// <summary>The controls, one for each pin.</summary>
        public Control[] Controls
        {
            get { return ctrls; }
        }

        /// <summary>Makes the pins and their controls, and lays the block out.</summary>
        protected virtual void DefinePins(int pinCount)
        {
            foreach (BaseHWPin old in pinarr) Remove(old);
            pinarr.Clear();
            foreach (GoControl h in _ctrlHosts) Remove(h);
            ctrls = new Control[pinCount];
            _ctrlHosts = new GoControl[pinCount];
            for (int i = 0; i < pinCount; i++)
            {
                BaseHWPin pin = new BaseHWPin(this, i);
                pinarr.Add(pin);
                Add(pin);
                ctrls[i] = CreateCtrl(i);
                _ctrlHosts[i] = new GoControl { Control = ctrls[i] };
                Add(_ctrlHosts[i]);
            }
            if (commonCtrl == null) commonCtrl = CreateCtrl(-1);
            if (_commonHost == null && commonCtrl != null)
            {
                _commonHost = new GoControl { Control = commonCtrl };
                Add(_commonHost);
            }
            LayoutBlock();
        }

        /// <summary>Makes the pins once the block is placed; the host calls this.</summary>
        public void CreatePins()
        {
            DefinePins(AllowedIC);
        }

        /// <summary>The control of pin i, or the block's common control for i == -1.</summary>
        public virtual Control CreateCtrl(int i)
        {
            if (i == -1)
            {
                return new Label { Size = new Size(14, 14), BackColor = Color.LightGray, BorderStyle = BorderStyle.FixedSingle };
            }
            return null;
        }

        /// <summary>Places the label, the common control, the pins and their controls.</summary>
        protected void LayoutBlock()
        {
            PointF o = Position;
            float y = o.Y + 22;
            float width = 120;
            for (int i = 0; i < pinarr.Count; i++)
            {
                if (ctrls[i] != null) width = Math.Max(width, ctrls[i].Width + 30);
            }
            for (int i = 0; i < pinarr.Count; i++)
            {
                BaseHWPin pin = (BaseHWPin)pinarr[i];
                float rowHeight = ctrls[i] == null ? 18 : Math.Max(18, ctrls[i].Height + 4);
                pin.Position = PinSide == BaseHWPin.Side.Right
                    ? new PointF(o.X + width, y + rowHeight / 2 - 4)
                    : new PointF(o.X - 8, y + rowHeight / 2 - 4);
                if (_ctrlHosts[i] != null) _ctrlHosts[i].Position = new PointF(o.X + 6, y + 2);
                y += rowHeight;
            }
            if (_commonHost != null) _commonHost.Position = new PointF(o.X + 4, o.Y + 4);
            _body.Bounds = new RectangleF(o.X, o.Y, width, Math.Max(y - o.Y + 4, 40));
            Label.Alignment = GoObject.TopLeft;
            Label.Location = new PointF(o.X + 22, o.Y + 3);
            UpdateBoundsFromChildren();
        }

        /// <summary>Which edge the pins are on.</summary>
        protected virtual BaseHWPin.Side PinSide
        {
            get { return BaseHWPin.Side.Left; }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                if (_body != null) LayoutBlock();
            }
        }

        public override bool OnContextClick(GoInputEventArgs evt, GoView view)
        {
            return false;
        }
    }
}
