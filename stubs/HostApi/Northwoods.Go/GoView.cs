// Stand-in for the Northwoods.Go diagram library: the view control that shows a document and
// routes mouse clicks to its objects, plus the context menu and input-event types.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Northwoods.Go
{
    /// <summary>Mouse input as the objects see it.</summary>
    public class GoInputEventArgs : EventArgs
    {
        public GoInputEventArgs()
        {
        }

        public GoInputEventArgs(MouseEventArgs e, PointF docPoint, Keys modifiers)
        {
            ViewPoint = new Point(e.X, e.Y);
            DocPoint = docPoint;
            Buttons = e.Button;
            Modifiers = modifiers;
            MouseEventArgs = e;
        }

        /// <summary>The point in view (control) coordinates.</summary>
        public Point ViewPoint { get; set; }

        /// <summary>The point in document coordinates.</summary>
        public PointF DocPoint { get; set; }

        public MouseButtons Buttons { get; set; }
        public Keys Modifiers { get; set; }
        public MouseEventArgs MouseEventArgs { get; set; }
        public bool DoubleClick { get; set; }

        public bool Control
        {
            get { return (Modifiers & Keys.Control) != 0; }
        }

        public bool Shift
        {
            get { return (Modifiers & Keys.Shift) != 0; }
        }

        public bool Alt
        {
            get { return (Modifiers & Keys.Alt) != 0; }
        }
    }

    /// <summary>A context menu shown over a view.</summary>
    public class GoContextMenu : ContextMenu
    {
        public GoContextMenu(GoView view)
        {
            View = view;
        }

        public GoView View { get; private set; }
    }

    /// <summary>A Windows Forms control placed on a diagram; it follows the object's bounds.</summary>
    [Serializable]
    public class GoControl : GoObject
    {
        [NonSerialized] private Control _control;

        public Control Control
        {
            get { return _control; }
            set
            {
                if (_control != null && _control.Parent != null) _control.Parent.Controls.Remove(_control);
                _control = value;
                if (_control != null) Size = _control.Size;
            }
        }

        public override void Paint(Graphics g, GoView view)
        {
            if (_control == null) return;
            // One Control instance is moved into whichever view paints the object last; the
            // library creates a separate control for each view.
            if (_control.Parent != view) view.Controls.Add(_control);
            Point p = view.ConvertDocToView(Position);
            Rectangle r = new Rectangle(p, System.Drawing.Size.Round(Size));
            if (_control.Bounds != r) _control.Bounds = r;
            _control.Visible = CanView();
        }

        protected internal override void OnLayerChanged(GoLayer oldLayer, GoLayer newLayer)
        {
            if (newLayer == null && _control != null && _control.Parent != null)
            {
                _control.Parent.Controls.Remove(_control);
            }
        }
    }

    /// <summary>
    /// The diagram control: paints the document, moves nodes by dragging, draws a link when a drag
    /// goes from one port to another and the starting port's IsValidLink agrees, and hands
    /// right-clicks and double-clicks to the object under the mouse.
    /// </summary>
    public class GoView : Control
    {
        private GoDocument _document;
        private readonly HScrollBar _hscroll = new HScrollBar();
        private readonly VScrollBar _vscroll = new VScrollBar();
        private IGoPort _linkFrom;
        private GoObject _moving;
        private PointF _dragStart;
        private PointF _dragNow;
        private readonly List<GoObject> _selection = new List<GoObject>();
        private readonly ToolTip _toolTip = new ToolTip();
        private string _toolTipText;

        public GoView()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            _hscroll.Dock = DockStyle.Bottom;
            _vscroll.Dock = DockStyle.Right;
            // Scroll ranges are fixed at 4000 here rather than following the document's extent as
            // the library's view does, so objects beyond that range cannot be scrolled to.
            _hscroll.Maximum = 4000;
            _vscroll.Maximum = 4000;
            _hscroll.Scroll += delegate { Invalidate(); };
            _vscroll.Scroll += delegate { Invalidate(); };
            Controls.Add(_hscroll);
            Controls.Add(_vscroll);
            Document = new GoDocument();
        }

        public GoDocument Document
        {
            get { return _document; }
            set
            {
                if (_document != null) _document.Changed -= DocumentChanged;
                _document = value;
                if (_document != null) _document.Changed += DocumentChanged;
                Invalidate();
            }
        }

        public HScrollBar HorizontalScrollBar
        {
            get { return _hscroll; }
        }

        public VScrollBar VerticalScrollBar
        {
            get { return _vscroll; }
        }

        /// <summary>The selected top-level objects.</summary>
        public List<GoObject> Selection
        {
            get { return _selection; }
        }

        /// <summary>Creates the link object for a new link drawn by the user.</summary>
        public Func<IGoPort, IGoPort, GoLink> NewLinkFactory { get; set; }

        /// <summary>Raised after the user has drawn a link.</summary>
        public event EventHandler<GoLinkEventArgs> LinkCreated;

        /// <summary>Whether a paste may be done into this view.</summary>
        public virtual bool CanEditPaste()
        {
            // Always false in this stub, so paste is never offered; the library's view allows it
            // when the document can be modified and the clipboard holds data.
            return false;
        }

        private void DocumentChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        public PointF ConvertViewToDoc(Point p)
        {
            // Conversion here only adds the scroll offset; the library's view also applies its
            // document scale, which this stub lacks.
            return new PointF(p.X + _hscroll.Value, p.Y + _vscroll.Value);
        }

        public Point ConvertDocToView(PointF p)
        {
            return new Point((int)p.X - _hscroll.Value, (int)p.Y - _vscroll.Value);
        }

        /// <summary>The innermost object at a document point, links first.</summary>
        public GoObject PickObject(PointF p)
        {
            if (_document == null) return null;
            List<GoObject> nodes = new List<GoObject>(_document.DefaultLayer);
            for (int i = nodes.Count - 1; i >= 0; i--)
            {
                GoObject hit = nodes[i].PickObject(p);
                if (hit != null) return hit;
            }
            foreach (GoObject link in _document.LinksLayer)
            {
                GoObject hit = link.PickObject(p);
                if (hit != null) return hit;
            }
            return null;
        }

        /// <summary>Draws a link between two ports when the first port accepts the second.</summary>
        public IGoLink TryLink(IGoPort from, IGoPort to)
        {
            if (_document == null || from == null || to == null || from == to) return null;
            if (!from.IsValidLink(to)) return null;
            GoLink link = NewLinkFactory != null ? NewLinkFactory(from, to) : new GoLink();
            _document.AddLink(from, to, link);
            EventHandler<GoLinkEventArgs> h = LinkCreated;
            if (h != null) h(this, new GoLinkEventArgs(link));
            return link;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_document == null) return;
            Graphics g = e.Graphics;
            g.TranslateTransform(-_hscroll.Value, -_vscroll.Value);
            foreach (GoObject o in _document.DefaultLayer)
            {
                if (o.Visible) o.Paint(g, this);
            }
            foreach (GoObject o in _document.LinksLayer)
            {
                if (o.Visible) o.Paint(g, this);
            }
            foreach (GoObject o in _selection)
            {
                RectangleF r = o.Bounds;
                using (Pen p = new Pen(Color.DodgerBlue, 2))
                {
                    g.DrawRectangle(p, r.X - 2, r.Y - 2, r.Width + 4, r.Height + 4);
                }
            }
            if (_linkFrom != null)
            {
                g.DrawLine(Pens.Gray, _linkFrom.GoObject.Center, _dragNow);
            }
        }

        private GoInputEventArgs MakeArgs(MouseEventArgs e)
        {
            return new GoInputEventArgs(e, ConvertViewToDoc(e.Location), ModifierKeys);
        }

        /// <summary>Hands the event to the object and then to each group above it until one takes it.</summary>
        private static bool Bubble(GoObject obj, Func<GoObject, bool> handler)
        {
            for (GoObject o = obj; o != null; o = o.Parent)
            {
                if (handler(o)) return true;
            }
            return false;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            GoInputEventArgs args = MakeArgs(e);
            GoObject hit = PickObject(args.DocPoint);
            if (e.Button == MouseButtons.Right)
            {
                if (hit != null) Bubble(hit, o => o.OnContextClick(args, this));
                return;
            }
            if (e.Button != MouseButtons.Left) return;
            // Every left click replaces the selection with at most one object in this stub, and
            // Ctrl or Shift never extend it, unlike the library's multiple selection.
            _selection.Clear();
            if (hit == null)
            {
                Invalidate();
                return;
            }
            if (hit is IGoPort && hit.CanView())
            {
                _linkFrom = (IGoPort)hit;
                _dragNow = args.DocPoint;
                return;
            }
            GoObject top = hit.TopLevelObject;
            if (top.Selectable) _selection.Add(top);
            if (top.Movable && !(top is IGoLink))
            {
                _moving = top;
                _dragStart = args.DocPoint;
            }
            Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            PointF p = ConvertViewToDoc(e.Location);
            GoObject over = PickObject(p);
            string tip = null;
            for (GoObject o = over; o != null && tip == null; o = o.Parent) tip = o.GetToolTip(this);
            if (tip != _toolTipText)
            {
                _toolTipText = tip;
                _toolTip.SetToolTip(this, tip ?? "");
            }
            if (_linkFrom != null)
            {
                _dragNow = p;
                Invalidate();
            }
            else if (_moving != null)
            {
                _moving.Position = new PointF(_moving.Position.X + p.X - _dragStart.X, _moving.Position.Y + p.Y - _dragStart.Y);
                _dragStart = p;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_linkFrom != null)
            {
                IGoPort from = _linkFrom;
                _linkFrom = null;
                IGoPort to = PickObject(ConvertViewToDoc(e.Location)) as IGoPort;
                if (to != null && ((GoObject)to).CanView()) TryLink(from, to);
                Invalidate();
            }
            _moving = null;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            GoInputEventArgs args = MakeArgs(e);
            args.DoubleClick = true;
            GoObject hit = PickObject(args.DocPoint);
            if (hit != null) Bubble(hit, o => o.OnDoubleClick(args, this));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Delete && _document != null)
            {
                // The Delete key here removes every selected object without asking whether
                // deletion is allowed, whereas the library checks the view's and each object's
                // delete permissions first.
                foreach (GoObject o in new List<GoObject>(_selection))
                {
                    _document.Remove(o);
                }
                _selection.Clear();
                Invalidate();
            }
        }
    }

    /// <summary>Names the link a view event is about.</summary>
    public class GoLinkEventArgs : EventArgs
    {
        public GoLinkEventArgs(IGoLink link)
        {
            Link = link;
        }

        public IGoLink Link { get; private set; }
    }
}
