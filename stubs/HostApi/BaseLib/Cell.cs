// Stand-in for the host's Analog.BaseLib.Cell namespace: the cell (a node of the schematic that
// holds algorithms, their pins and their block controls) and the attributes the host reads from
// cell classes. Written from the plug-in's calls; draws simply and routes clicks.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.IC;
using Analog.BaseLib.Pin;
using Northwoods.Go;

namespace Analog.BaseLib.Cell
{
    /// <summary>The name the host shows for a cell class.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class CellFriendlyNameAttribute : Attribute
    {
        public CellFriendlyNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>The algorithm interfaces a cell class can hold: the host pairs an algorithm with
    /// the cell whose interface it implements.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class RequiredAlgIntfAttribute : Attribute
    {
        public RequiredAlgIntfAttribute(Type intf)
        {
            Interfaces = new[] { intf };
        }

        public RequiredAlgIntfAttribute(Type[] intfs)
        {
            Interfaces = intfs ?? new Type[0];
        }

        public Type[] Interfaces { get; private set; }

        /// <summary>Whether the algorithm type implements one of the interfaces.</summary>
        public bool Accepts(Type algType)
        {
            return Interfaces.Any(i => i != null && i.IsAssignableFrom(algType));
        }
    }

    /// <summary>How algorithms stack inside the cell.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class StackingAttribute : Attribute
    {
        public enum StackDir
        {
            None,
            Default,
            Undecided,
            Unstackable,
            Up,
            Down,
            Left,
            Vertical,
            VERTICAL,
            HORIZONTAL,
            Bidirectional,
            StackDir_Bottom
        }

        public StackingAttribute(StackDir dir)
        {
            Dir = dir;
        }

        public StackDir Dir { get; private set; }
    }

    /// <summary>Marks a cell that belongs to the A2B toolbox.</summary>
    public interface IA2BCell
    {
    }

    /// <summary>
    /// A cell: a node of the schematic with a body rectangle, a label, the pins of its algorithms
    /// on its left and right edges and its block controls in a panel between them. The host adds
    /// algorithms with <see cref="AddAlgorithm"/>, makes the controls with
    /// <see cref="BuildControls"/> and shows the cell's own context menu on a right click.
    /// </summary>
    [Serializable]
    public class BaseCell : GoNode, ISerializable
    {
        /// <summary>Gap between the control panel and the pins.</summary>
        protected int ctrlsToPinsGap = 6;

        /// <summary>Height given to each pin when laying out.</summary>
        protected int pinHeight = 14;

        /// <summary>The body rectangle.</summary>
        [NonSerialized] protected GoRectangle rect;

        /// <summary>The panel holding the block controls.</summary>
        [NonSerialized] protected GoControl _pnlAlg;

        /// <summary>The context menu being built by <see cref="CreateContextMenu"/>.</summary>
        [NonSerialized] protected GoContextMenu cm;

        [NonSerialized] private List<BaseAlgorithm> _algStack = new List<BaseAlgorithm>();
        [NonSerialized] private BaseIC _removedDsp;
        [NonSerialized] private IList<Control> _controlarr = new Control[0];
        private bool _controlEnable = true;

        public BaseCell()
        {
            Init();
            Label = CreateLabel("");
        }

        /// <summary>Reads back what <see cref="GetObjectData"/> wrote: name, place and algorithms.</summary>
        public BaseCell(SerializationInfo info, StreamingContext context)
        {
            Init();
            Label = CreateLabel(info.GetString("Text"));
            _algStack = (List<BaseAlgorithm>)info.GetValue("AlgStack", typeof(List<BaseAlgorithm>));
            _controlEnable = info.GetBoolean("ControlEnable");
            _savedPosition = new PointF(info.GetSingle("X"), info.GetSingle("Y"));
        }

        [NonSerialized] private PointF? _savedPosition;
        [NonSerialized] private bool _laidOut;

        private void Init()
        {
            rect = new GoRectangle();
            rect.Brush = new SolidBrush(Color.FromArgb(235, 240, 250));
            rect.Selectable = false;
            Add(rect);
            _pnlAlg = new GoControl();
            _pnlAlg.Control = new Panel { BackColor = Color.White, Size = new Size(40, 20) };
            Add(_pnlAlg);
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Text", Text);
            info.AddValue("AlgStack", _algStack);
            info.AddValue("ControlEnable", _controlEnable);
            info.AddValue("X", Position.X);
            info.AddValue("Y", Position.Y);
        }

        /// <summary>
        /// Called by the host after a load, once the pins and controls are back: hands the pins
        /// back their algorithm and their cell.
        /// </summary>
        public void RestoreAfterLoad()
        {
            foreach (BaseAlgorithm alg in _algStack)
            {
                alg.Cell = this;
                alg.RestorePins();
                foreach (BasePin pin in alg.Pins)
                {
                    Add(pin);
                }
            }
            BuildControls();
            if (_savedPosition.HasValue)
            {
                Position = _savedPosition.Value;
                _savedPosition = null;
            }
        }

        /// <summary>Called by the host after a load, once the cell is whole again.</summary>
        public virtual void FinishDeserialize()
        {
        }

        /// <summary>The algorithms in the cell.</summary>
        public List<BaseAlgorithm> AlgStack
        {
            get { return _algStack; }
        }

        /// <summary>The block controls, one for each algorithm.</summary>
        public IList<Control> controlarr
        {
            get { return _controlarr; }
        }

        /// <summary>The panel the block controls sit in.</summary>
        public GoControl AlgorithmPanel
        {
            get { return _pnlAlg; }
        }

        /// <summary>Whether the cell's controls are enabled.</summary>
        public bool ControlEnable
        {
            get { return _controlEnable; }
            set
            {
                _controlEnable = value;
                foreach (Control c in _controlarr)
                {
                    if (c != null) c.Enabled = value;
                }
            }
        }

        public void EnableCell()
        {
            ControlEnable = true;
        }

        public void DisableCell()
        {
            ControlEnable = false;
        }

        /// <summary>Adds an algorithm: the cell takes it and makes its pins.</summary>
        public virtual void AddAlgorithm(BaseAlgorithm alg)
        {
            alg.Cell = this;
            _algStack.Add(alg);
            if (alg.PinCount == 0)
            {
                alg.CreatePins();
            }
            else
            {
                foreach (BasePin pin in alg.Pins) Add(pin);
            }
        }

        /// <summary>
        /// Adds an algorithm of the given type whose device is the IC of that name in the cell's
        /// project.
        /// </summary>
        public void AddAlgorithm(Type algType, string icName)
        {
            BaseAlgorithm alg = (BaseAlgorithm)Activator.CreateInstance(algType);
            alg.Dsp = FindIC(icName);
            AddAlgorithm(alg);
        }

        private BaseIC FindIC(string icName)
        {
            if (_removedDsp != null && _removedDsp.Name == icName) return _removedDsp;
            if (Document == null) return null;
            foreach (GoObject o in Document)
            {
                BaseCell cell = o as BaseCell;
                if (cell == null) continue;
                foreach (BaseAlgorithm a in cell._algStack)
                {
                    if (a.Dsp != null && a.Dsp.Name == icName) return a.Dsp;
                }
            }
            return null;
        }

        /// <summary>Removes the cell's algorithm at the top of its stack.</summary>
        public void RemoveAlgorithm()
        {
            if (_algStack.Count > 0) RemoveAlgorithm((BaseAlgorithm)_algStack[0]);
        }

        /// <summary>Removes an algorithm, its pins and their links.</summary>
        public virtual void RemoveAlgorithm(BaseAlgorithm alg)
        {
            if (!_algStack.Remove(alg)) return;
            _removedDsp = alg.Dsp;
            foreach (BasePin pin in alg.Pins)
            {
                foreach (IGoLink l in pin.Links)
                {
                    if (Document != null) Document.Remove(l.GoObject);
                }
                Remove(pin);
            }
            alg.Cell = null;
        }

        /// <summary>Makes the block control of the algorithm at repcount; none by default.</summary>
        public virtual Control CreateAlgCtrl(int repcount)
        {
            return null;
        }

        /// <summary>Makes the block controls of all algorithms and lays the cell out.</summary>
        public void BuildControls()
        {
            Control[] ctrls = new Control[_algStack.Count];
            Panel panel = (Panel)_pnlAlg.Control;
            panel.Controls.Clear();
            int y = 0, width = 40;
            for (int i = 0; i < _algStack.Count; i++)
            {
                ctrls[i] = CreateAlgCtrl(i);
                _algStack[i].algcontrols.Clear();
                if (ctrls[i] == null) continue;
                _algStack[i].algcontrols.Add(ctrls[i]);
                ctrls[i].Location = new Point(0, y);
                ctrls[i].Enabled = _controlEnable;
                panel.Controls.Add(ctrls[i]);
                y += ctrls[i].Height;
                width = Math.Max(width, ctrls[i].Width);
            }
            _controlarr = ctrls;
            panel.Size = new Size(width, Math.Max(y, 20));
            _pnlAlg.Size = panel.Size;
            Layout();
        }

        /// <summary>Places the panel, the pins, the body and the label.</summary>
        public void Layout()
        {
            float labelHeight = Label == null ? 0 : Label.Height + 2;
            // Once laid out, the panel stays where it is; the first layout puts it below the
            // cell's position.
            if (!_laidOut)
            {
                _pnlAlg.Position = new PointF(Position.X + ctrlsToPinsGap + 10, Position.Y + labelHeight + 6);
                _laidOut = true;
            }
            int inputs = 0, outputs = 0;
            foreach (BaseAlgorithm alg in _algStack)
            {
                inputs += alg.Pins.Count(p => p.Direction == BasePin.PinDirection.In);
                outputs += alg.Pins.Count(p => p.Direction == BasePin.PinDirection.Out);
            }
            float needed = Math.Max(inputs, outputs) * pinHeight + 4;
            if (_pnlAlg.Height < needed) _pnlAlg.Height = needed;
            LayoutRectangle(inputs, outputs, pinHeight);
            int inpinn = 0, outpinn = 0;
            foreach (BaseAlgorithm alg in _algStack)
            {
                inpinn = LayoutAlgPins2(alg, BasePin.PinDirection.In, new PointF(_pnlAlg.Left, _pnlAlg.Top), inpinn, inputs, outputs);
                outpinn = LayoutAlgPins2(alg, BasePin.PinDirection.Out, new PointF(_pnlAlg.Right, _pnlAlg.Top), outpinn, inputs, outputs);
            }
            LayoutLabel();
            UpdateBoundsFromChildren();
        }

        /// <summary>Sizes the body rectangle around the panel and the pins.</summary>
        protected virtual void LayoutRectangle(int inputpins, int ouputpins, int pinheight)
        {
            float height = Math.Max(_pnlAlg.Height + 10, Math.Max(inputpins, ouputpins) * pinheight + 4);
            rect.Size = new SizeF(_pnlAlg.Width + 2 * ctrlsToPinsGap + 17, height);
            rect.SetSpotLocation(GoObject.TopLeft, new PointF(_pnlAlg.Left - ctrlsToPinsGap - 9, _pnlAlg.Top - 3));
        }

        /// <summary>Places one algorithm's pins of one direction along an edge; returns the next pin number.</summary>
        protected virtual int LayoutAlgPins2(BaseAlgorithm algCalc, BasePin.PinDirection dirCalc, PointF ptSrc, int pinn, int inpinn, int outpinn)
        {
            float height = _pnlAlg.Height;
            foreach (BasePin pin in algCalc.Pins)
            {
                if (pin.Direction != dirCalc) continue;
                int count = dirCalc == BasePin.PinDirection.In ? inpinn : outpinn;
                float py = height * (1 + pinn) / (count + 1) - pin.Height / 2;
                pinn++;
                if (dirCalc == BasePin.PinDirection.In)
                {
                    pin.SetSpotLocation(GoObject.TopRight, new PointF(ptSrc.X - ctrlsToPinsGap, ptSrc.Y + py));
                }
                else
                {
                    pin.SetSpotLocation(GoObject.TopLeft, new PointF(ptSrc.X + ctrlsToPinsGap, ptSrc.Y + py));
                }
            }
            return pinn;
        }

        /// <summary>Makes the label object showing the cell's name.</summary>
        protected virtual GoText CreateLabel(string text)
        {
            GoText label = new GoText();
            label.Text = text;
            label.Alignment = GoObject.TopCenter;
            label.Bold = true;
            return label;
        }

        /// <summary>Puts the label centred above the body.</summary>
        public void LayoutLabel()
        {
            if (Label == null) return;
            Label.Alignment = GoObject.BottomCenter;
            Label.Location = rect.GetSpotLocation(GoObject.TopCenter);
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                LayoutLabel();
            }
        }

        /// <summary>Renames the cell as the user asked; returns the name taken.</summary>
        protected virtual string UIsChangeName(string name_)
        {
            Text = name_;
            return name_;
        }

        /// <summary>The host's rename: goes through the cell's own <see cref="UIsChangeName"/>.</summary>
        public string Rename(string name)
        {
            return UIsChangeName(name);
        }

        /// <summary>Called when a link on one of the cell's pins is made, so the cell may colour it.</summary>
        public virtual void LinkColorChanged(BasePin pin)
        {
        }

        /// <summary>Called when the cell's picture may need refreshing.</summary>
        protected virtual void maybeUpdateImage()
        {
        }

        /// <summary>The host's refresh of the cell's picture.</summary>
        public void UpDateImage()
        {
            maybeUpdateImage();
            InvalidateViews();
        }

        /// <summary>Block control handler for a change of the algorithm's data.</summary>
        public virtual void PackData(object sender, EventArgs evt)
        {
        }

        /// <summary>Closes the windows the cell opened; called when it is deleted.</summary>
        public virtual void CloseChildForms()
        {
        }

        /// <summary>Copies the cell's settings to a copy of it; returns whether all was copied.</summary>
        protected virtual bool copyCellAttributes(BaseCell cellNew, bool bPasting)
        {
            cellNew.ControlEnable = ControlEnable;
            return true;
        }

        /// <summary>Gives a copy of the cell its name, unique within the layer when asked.</summary>
        public virtual void CopyObjectName(GoDocument doc, BaseCell cellNew, bool bGenerateUniqueName)
        {
            string name = Text;
            if (bGenerateUniqueName)
            {
                int n = 1;
                while (layerContains(cellNew.Layer ?? (doc == null ? null : doc.DefaultLayer), cellNew, name))
                {
                    name = Text + "_" + n++;
                }
            }
            cellNew.Text = name;
            cellNew.LayoutLabel();
        }

        /// <summary>Whether another cell in the layer has the name.</summary>
        protected bool layerContains(GoLayer layer, BaseCell cell, string name)
        {
            if (layer == null) return false;
            foreach (GoObject o in layer)
            {
                BaseCell other = o as BaseCell;
                if (other != null && other != cell && other.Text == name) return true;
            }
            return false;
        }

        /// <summary>Builds the cell's context menu into <see cref="cm"/>; returns whether to show it.</summary>
        protected virtual bool CreateContextMenu(GoInputEventArgs evt, GoView view)
        {
            cm = new GoContextMenu(view);
            AddCutCopyPasteMenuItems(evt, view);
            return true;
        }

        /// <summary>Adds Delete, Cut, Copy and Paste to <see cref="cm"/>.</summary>
        protected virtual void AddCutCopyPasteMenuItems(GoInputEventArgs evt, GoView view)
        {
            MenuItem del = new MenuItem("Delete", Delete_Command);
            del.Enabled = CanDelete();
            cm.MenuItems.Add(del);
            MenuItem copy = new MenuItem("Copy", Copy_Command);
            copy.Enabled = CanCopy();
            cm.MenuItems.Add(copy);
        }

        /// <summary>The menu the last right click built.</summary>
        public GoContextMenu ContextMenu
        {
            get { return cm; }
        }

        /// <summary>A right click: the cell builds its own menu and the view shows it.</summary>
        public override bool OnContextClick(GoInputEventArgs evt, GoView view)
        {
            cm = null;
            if (!CreateContextMenu(evt, view) || cm == null) return false;
            if (cm.MenuItems.Count > 0 && view.IsHandleCreated) cm.Show(view, evt.ViewPoint);
            return true;
        }

        /// <summary>Builds the menu a right click would show, without showing it.</summary>
        public GoContextMenu BuildContextMenu(GoInputEventArgs evt, GoView view)
        {
            cm = null;
            return CreateContextMenu(evt, view) ? cm : null;
        }

        public bool CanDelete()
        {
            return Deletable && Layer != null && Layer.AllowEdit;
        }

        public bool CanCopy()
        {
            return Copyable;
        }

        /// <summary>Deletes the cell: its windows close and it leaves the document with its links.</summary>
        public void Delete_Command(object sender, EventArgs e)
        {
            CloseChildForms();
            if (Document != null) Document.Remove(this);
        }

        public void Cut_Command(object sender, EventArgs e)
        {
            Copy_Command(sender, e);
            Delete_Command(sender, e);
        }

        /// <summary>Puts the cell's name on the clipboard; the host keeps no other clipboard.</summary>
        public void Copy_Command(object sender, EventArgs e)
        {
            Clipboard.SetText(Text);
        }

        public void Paste_Command(object sender, EventArgs e)
        {
        }

        public override void Paint(Graphics g, GoView view)
        {
            base.Paint(g, view);
        }
    }
}
