// Stand-in for the Northwoods.Go diagram library: nodes, text, shapes, ports and links.
// Plain replacement written from the plug-in's calls; it keeps the objects and draws them simply.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Northwoods.Go
{
    /// <summary>A node: a group with a text label.</summary>
    [Serializable]
    public class GoNode : GoGroup
    {
        [NonSerialized] private GoText _label;

        /// <summary>The label object; setting it puts it into the node.</summary>
        public virtual GoText Label
        {
            get { return _label; }
            set
            {
                if (_label != null) Remove(_label);
                _label = value;
                if (_label != null) Add(_label);
            }
        }

        /// <summary>The node's name, kept in its label.</summary>
        public virtual string Text
        {
            get { return _label == null ? "" : _label.Text; }
            set
            {
                if (_label == null) Label = new GoText();
                _label.Text = value;
            }
        }

        /// <summary>Ports of this node, at any depth.</summary>
        public IEnumerable<IGoPort> Ports
        {
            get
            {
                foreach (GoObject o in Flatten(this))
                {
                    if (o is IGoPort) yield return (IGoPort)o;
                }
            }
        }

        /// <summary>Links on the node's ports.</summary>
        public IEnumerable<IGoLink> Links
        {
            get
            {
                List<IGoLink> seen = new List<IGoLink>();
                foreach (IGoPort p in Ports)
                {
                    foreach (IGoLink l in p.Links)
                    {
                        if (!seen.Contains(l)) seen.Add(l);
                    }
                }
                return seen;
            }
        }

        internal static IEnumerable<GoObject> Flatten(GoGroup g)
        {
            foreach (GoObject o in g)
            {
                yield return o;
                if (o is GoGroup)
                {
                    foreach (GoObject c in Flatten((GoGroup)o)) yield return c;
                }
            }
        }
    }

    /// <summary>A piece of text.</summary>
    [Serializable]
    public class GoText : GoObject
    {
        public static float DefaultFontSize = 10f;

        private string _text;

        public GoText()
        {
            FontSize = DefaultFontSize;
            FamilyName = "Microsoft Sans Serif";
            TextColor = Color.Black;
            Alignment = TopLeft;
            Wrapping = false;
            Editable = false;
            Text = "";
        }

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value ?? "";
                Measure();
            }
        }

        private float _fontSize;
        private string _familyName;
        private bool _bold;

        public float FontSize
        {
            get { return _fontSize; }
            set
            {
                _fontSize = value;
                Measure();
            }
        }

        public string FamilyName
        {
            get { return _familyName; }
            set
            {
                _familyName = value;
                Measure();
            }
        }

        public bool Bold
        {
            get { return _bold; }
            set
            {
                _bold = value;
                Measure();
            }
        }
        public Color TextColor { get; set; }
        /// <summary>
        /// Editable is only stored in this stub and nothing here starts in-place editing, while the
        /// library lets the user edit an editable text in the view.
        /// </summary>
        public bool Editable { get; set; }
        public bool Wrapping { get; set; }
        public float WrappingWidth { get; set; }
        /// <summary>
        /// GdiCharSet and Multiline are only stored here, since neither MakeFont nor Paint reads
        /// them, unlike the library, which applies both when drawing the text.
        /// </summary>
        public byte GdiCharSet { get; set; }
        public bool Multiline { get; set; }

        /// <summary>The spot of the text that <see cref="Location"/> refers to.</summary>
        public int Alignment { get; set; }

        public override PointF Location
        {
            get { return GetSpotLocation(Alignment == NoSpot ? TopLeft : Alignment); }
            set { SetSpotLocation(Alignment == NoSpot ? TopLeft : Alignment, value); }
        }

        private Font MakeFont()
        {
            return new Font(FamilyName ?? "Microsoft Sans Serif", FontSize > 0 ? FontSize : DefaultFontSize, Bold ? FontStyle.Bold : FontStyle.Regular);
        }

        /// <summary>Whether the text object takes the size of its text whenever that changes.</summary>
        protected virtual bool AutoResizes
        {
            get { return true; }
        }

        private bool _measured;

        private void Measure()
        {
            if (_text == null) return;
            if (!AutoResizes && _measured) return;
            _measured = _text.Length > 0;
            PointF anchor = Location;
            SizeF size;
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font f = MakeFont())
            {
                size = (Wrapping && WrappingWidth > 0)
                    ? g.MeasureString(_text, f, (int)WrappingWidth)
                    : g.MeasureString(_text, f);
            }
            Size = new SizeF(Math.Max(size.Width, 4), Math.Max(size.Height, 4));
            Location = anchor;
        }

        public override void Paint(Graphics g, GoView view)
        {
            using (Font f = MakeFont())
            using (Brush b = new SolidBrush(TextColor))
            {
                g.DrawString(_text, f, b, Bounds);
            }
        }
    }

    /// <summary>A drawn shape with a pen and a brush.</summary>
    [Serializable]
    public class GoShape : GoObject
    {
        [NonSerialized] private Pen _pen = new Pen(Color.Black);
        [NonSerialized] private Brush _brush;

        public virtual Pen Pen
        {
            get { return _pen; }
            set { _pen = value; }
        }

        public virtual Brush Brush
        {
            get { return _brush; }
            set { _brush = value; }
        }

        public Color PenColor
        {
            get { return _pen == null ? Color.Empty : _pen.Color; }
            set { _pen = new Pen(value); }
        }

        public Color BrushColor
        {
            get { return _brush is SolidBrush ? ((SolidBrush)_brush).Color : Color.Empty; }
            set { _brush = new SolidBrush(value); }
        }
    }

    /// <summary>A rectangle shape.</summary>
    [Serializable]
    public class GoRectangle : GoShape
    {
        public override void Paint(Graphics g, GoView view)
        {
            RectangleF r = Bounds;
            if (Brush != null) g.FillRectangle(Brush, r);
            if (Pen != null) g.DrawRectangle(Pen, r.X, r.Y, r.Width, r.Height);
        }
    }

    /// <summary>A line through a list of points.</summary>
    [Serializable]
    public class GoStroke : GoShape
    {
        [NonSerialized] private List<PointF> _points = new List<PointF>();

        /// <summary>Pen drawn over the stroke while it is highlighted.</summary>
        public Pen HighlightPen { get; set; }
        public bool Highlight { get; set; }

        protected List<PointF> Points
        {
            get
            {
                if (_points == null) _points = new List<PointF>();
                return _points;
            }
        }

        public int PointsCount
        {
            get { return Points.Count; }
        }

        public PointF GetPoint(int i)
        {
            return Points[i];
        }

        public void AddPoint(PointF p)
        {
            Points.Add(p);
            UpdateBounds();
        }

        public void ClearPoints()
        {
            Points.Clear();
        }

        private void UpdateBounds()
        {
            if (Points.Count == 0) return;
            float l = float.MaxValue, t = float.MaxValue, r = float.MinValue, b = float.MinValue;
            foreach (PointF p in Points)
            {
                l = Math.Min(l, p.X); t = Math.Min(t, p.Y); r = Math.Max(r, p.X); b = Math.Max(b, p.Y);
            }
            Bounds = new RectangleF(l - 2, t - 2, r - l + 4, b - t + 4);
        }

        public override bool ContainsPoint(PointF p)
        {
            for (int i = 1; i < Points.Count; i++)
            {
                if (DistanceToSegment(p, Points[i - 1], Points[i]) <= 3) return true;
            }
            return false;
        }

        private static float DistanceToSegment(PointF p, PointF a, PointF b)
        {
            float dx = b.X - a.X, dy = b.Y - a.Y;
            float len = dx * dx + dy * dy;
            float t = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len));
            float x = a.X + t * dx - p.X, y = a.Y + t * dy - p.Y;
            return (float)Math.Sqrt(x * x + y * y);
        }

        public override void Paint(Graphics g, GoView view)
        {
            if (Points.Count < 2) return;
            // While highlighted, this stub draws only HighlightPen in place of the normal pen,
            // whereas the library draws the highlight pen underneath and then the normal pen on
            // top of it.
            Pen pen = (Highlight && HighlightPen != null) ? HighlightPen : (Pen ?? Pens.Black);
            g.DrawLines(pen, Points.ToArray());
        }
    }

    /// <summary>A port: the end of links.</summary>
    public interface IGoPort
    {
        int LinksCount { get; }
        GoPortLinkEnumerator Links { get; }
        GoObject GoObject { get; }
        GoNode Node { get; }
        bool IsValidLink(IGoPort to);
        void AddLink(IGoLink l);
        void RemoveLink(IGoLink l);
    }

    /// <summary>A link between two ports.</summary>
    public interface IGoLink
    {
        IGoPort FromPort { get; set; }
        IGoPort ToPort { get; set; }
        GoNode FromNode { get; }
        GoNode ToNode { get; }
        GoObject GoObject { get; }
        GoNode GetOtherNode(GoNode n);
        IGoPort GetOtherPort(IGoPort p);
        void Unlink();
    }

    /// <summary>The links of a port, walked with MoveNext/Current or foreach.</summary>
    public struct GoPortLinkEnumerator : IEnumerator<IGoLink>, IEnumerable<IGoLink>
    {
        private readonly List<IGoLink> _links;
        private int _index;

        public GoPortLinkEnumerator(List<IGoLink> links)
        {
            _links = links ?? new List<IGoLink>();
            _index = -1;
        }

        public int Count
        {
            get { return _links == null ? 0 : _links.Count; }
        }

        public IGoLink First
        {
            get { return Count > 0 ? _links[0] : null; }
        }

        public IGoLink Last
        {
            get { return Count > 0 ? _links[Count - 1] : null; }
        }

        public IGoLink Current
        {
            get { return (_index >= 0 && _index < Count) ? _links[_index] : null; }
        }

        object IEnumerator.Current
        {
            get { return Current; }
        }

        public bool MoveNext()
        {
            if (_index + 1 >= Count) return false;
            _index++;
            return true;
        }

        public void Reset()
        {
            _index = -1;
        }

        public void Dispose()
        {
        }

        public GoPortLinkEnumerator GetEnumerator()
        {
            GoPortLinkEnumerator e = this;
            e._index = -1;
            return e;
        }

        IEnumerator<IGoLink> IEnumerable<IGoLink>.GetEnumerator()
        {
            return GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>A small square port on a node's edge.</summary>
    [Serializable]
    public class GoPort : GoShape, IGoPort
    {
        [NonSerialized] private List<IGoLink> _links = new List<IGoLink>();

        public GoPort()
        {
            Size = new SizeF(8, 8);
            Movable = false;
        }

        private List<IGoLink> LinkList
        {
            get
            {
                if (_links == null) _links = new List<IGoLink>();
                return _links;
            }
        }

        public int LinksCount
        {
            get { return LinkList.Count; }
        }

        public GoPortLinkEnumerator Links
        {
            get { return new GoPortLinkEnumerator(new List<IGoLink>(LinkList)); }
        }

        public GoObject GoObject
        {
            get { return this; }
        }

        public GoNode Node
        {
            get
            {
                for (GoObject o = Parent; o != null; o = o.Parent)
                {
                    if (o is GoNode) return (GoNode)o;
                }
                return null;
            }
        }

        /// <summary>Whether a link from this port to the other may be made.</summary>
        public virtual bool IsValidLink(IGoPort to)
        {
            // This stub accepts any other, non-null port, including a port on the same node or one
            // already linked to this one; the library's check also asks whether this port may be a
            // link source and the other a target, and may refuse self-node and duplicate links.
            return to != null && to != (IGoPort)this;
        }

        public virtual void AddLink(IGoLink l)
        {
            if (!LinkList.Contains(l)) LinkList.Add(l);
        }

        public virtual void RemoveLink(IGoLink l)
        {
            LinkList.Remove(l);
        }

        public override void Paint(Graphics g, GoView view)
        {
            RectangleF r = Bounds;
            g.FillRectangle(Brush ?? Brushes.White, r);
            g.DrawRectangle(Pen ?? Pens.Black, r.X, r.Y, r.Width, r.Height);
        }
    }

    /// <summary>A link: a stroke from one port to another.</summary>
    [Serializable]
    public class GoLink : GoStroke, IGoLink
    {
        [NonSerialized] private IGoPort _from;
        [NonSerialized] private IGoPort _to;

        public GoLink()
        {
            Movable = false;
        }

        public IGoPort FromPort
        {
            get { return _from; }
            set
            {
                if (_from != null) _from.RemoveLink(this);
                _from = value;
                if (_from != null) _from.AddLink(this);
                CalculateStroke();
            }
        }

        public IGoPort ToPort
        {
            get { return _to; }
            set
            {
                if (_to != null) _to.RemoveLink(this);
                _to = value;
                if (_to != null) _to.AddLink(this);
                CalculateStroke();
            }
        }

        public GoNode FromNode
        {
            get { return _from == null ? null : _from.Node; }
        }

        public GoNode ToNode
        {
            get { return _to == null ? null : _to.Node; }
        }

        public GoObject GoObject
        {
            get { return this; }
        }

        public GoNode GetOtherNode(GoNode n)
        {
            if (n == FromNode) return ToNode;
            if (n == ToNode) return FromNode;
            return null;
        }

        public IGoPort GetOtherPort(IGoPort p)
        {
            if (p == _from) return _to;
            if (p == _to) return _from;
            return null;
        }

        /// <summary>Detaches the link from both ports.</summary>
        public void Unlink()
        {
            // This stub only detaches the link from its two ports and leaves the link object in
            // its document and layer, whereas the library's Unlink removes the link from its
            // layer, which also disconnects it.
            if (_from != null) _from.RemoveLink(this);
            if (_to != null) _to.RemoveLink(this);
            _from = null;
            _to = null;
        }

        /// <summary>Routes the stroke between the two ports' centres.</summary>
        public void CalculateStroke()
        {
            // This stub always routes three straight segments through the middle X of the two port
            // centres, ignoring link style and port spots, which shape the route in the library.
            // Example: ports at (0,0) and (100,40) give points (0,0), (50,0), (50,40), (100,40).
            ClearPoints();
            if (_from == null || _to == null) return;
            PointF a = _from.GoObject.Center;
            PointF b = _to.GoObject.Center;
            float midX = (a.X + b.X) / 2;
            AddPoint(a);
            AddPoint(new PointF(midX, a.Y));
            AddPoint(new PointF(midX, b.Y));
            AddPoint(b);
        }

        public override void Paint(Graphics g, GoView view)
        {
            // The route is rebuilt on every paint here, so it follows moved nodes; the library
            // recomputes a link's stroke when its ports move instead.
            CalculateStroke();
            base.Paint(g, view);
        }
    }
}
