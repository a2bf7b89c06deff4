// Stand-in for the Northwoods.Go diagram library (GoDiagram) that the host draws its schematics
// with. Not served by any registry: a plain replacement that keeps the objects, draws them simply
// (boxes, labels, pins, lines) and routes mouse clicks to them. Only the members the plug-in and
// the host stand-in call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Northwoods.Go
{
    /// <summary>Any object shown in a <see cref="GoView"/>: a rectangle with a spot-based location.</summary>
    [Serializable]
    public class GoObject
    {
        // Spots: where on an object its location or an alignment refers to.
        public const int NoSpot = 0;
        public const int Middle = 1;
        public const int TopLeft = 2;
        public const int TopCenter = 32;
        public const int MiddleTop = 32;
        public const int TopRight = 4;
        public const int MiddleRight = 64;
        public const int BottomRight = 8;
        public const int BottomCenter = 128;
        public const int MiddleBottom = 128;
        public const int BottomLeft = 16;
        public const int MiddleLeft = 256;

        /// <summary>The GDI character set a text takes by default.</summary>
        public const byte DEFAULT_CHARSET = 1;

        private RectangleF _bounds = new RectangleF(0, 0, 10, 10);
        private bool _visible = true;
        [NonSerialized] private GoGroup _parent;
        [NonSerialized] internal GoLayer _layer;

        public GoObject()
        {
            Selectable = true;
            Movable = true;
        }

        /// <summary>The group holding this object, or null for a top-level object.</summary>
        public GoGroup Parent
        {
            get { return _parent; }
            internal set { _parent = value; }
        }

        /// <summary>The top-level object this one is part of.</summary>
        public GoObject TopLevelObject
        {
            get
            {
                GoObject o = this;
                while (o.Parent != null) o = o.Parent;
                return o;
            }
        }

        public virtual GoLayer Layer
        {
            get { return TopLevelObject._layer; }
        }

        public virtual GoDocument Document
        {
            get
            {
                GoLayer layer = Layer;
                return layer == null ? null : layer.Document;
            }
        }

        public RectangleF Bounds
        {
            get { return _bounds; }
            set
            {
                RectangleF old = _bounds;
                _bounds = value;
                OnBoundsChanged(old);
            }
        }

        /// <summary>Called after the bounds change; groups move their children with them.</summary>
        protected virtual void OnBoundsChanged(RectangleF old)
        {
        }

        public PointF Position
        {
            get { return _bounds.Location; }
            set { Bounds = new RectangleF(value, _bounds.Size); }
        }

        /// <summary>The object's location; the top-left corner unless a subclass says otherwise.</summary>
        public virtual PointF Location
        {
            get { return Position; }
            set { Position = value; }
        }

        public SizeF Size
        {
            get { return _bounds.Size; }
            set { Bounds = new RectangleF(_bounds.Location, value); }
        }

        public float Width
        {
            get { return _bounds.Width; }
            set { Size = new SizeF(value, _bounds.Height); }
        }

        public float Height
        {
            get { return _bounds.Height; }
            set { Size = new SizeF(_bounds.Width, value); }
        }

        public float Left
        {
            get { return _bounds.Left; }
            set { Position = new PointF(value, _bounds.Top); }
        }

        public float Top
        {
            get { return _bounds.Top; }
            set { Position = new PointF(_bounds.Left, value); }
        }

        public float Right
        {
            get { return _bounds.Right; }
        }

        public float Bottom
        {
            get { return _bounds.Bottom; }
        }

        public PointF Center
        {
            get { return new PointF(_bounds.X + _bounds.Width / 2, _bounds.Y + _bounds.Height / 2); }
            set { Position = new PointF(value.X - _bounds.Width / 2, value.Y - _bounds.Height / 2); }
        }

        /// <summary>The point of the bounds that a spot names.</summary>
        public PointF GetSpotLocation(int spot)
        {
            RectangleF r = _bounds;
            switch (spot)
            {
                case TopLeft: return new PointF(r.Left, r.Top);
                case TopCenter: return new PointF(r.Left + r.Width / 2, r.Top);
                case TopRight: return new PointF(r.Right, r.Top);
                case MiddleRight: return new PointF(r.Right, r.Top + r.Height / 2);
                case BottomRight: return new PointF(r.Right, r.Bottom);
                case BottomCenter: return new PointF(r.Left + r.Width / 2, r.Bottom);
                case BottomLeft: return new PointF(r.Left, r.Bottom);
                case MiddleLeft: return new PointF(r.Left, r.Top + r.Height / 2);
                case Middle: return Center;
                default: return new PointF(r.Left, r.Top);
            }
        }

        /// <summary>Moves the object so that the given spot lies at the point.</summary>
        public void SetSpotLocation(int spot, PointF p)
        {
            PointF now = GetSpotLocation(spot);
            Position = new PointF(_bounds.X + p.X - now.X, _bounds.Y + p.Y - now.Y);
        }

        public virtual bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        /// <summary>Visible here and in every group above.</summary>
        public bool CanView()
        {
            for (GoObject o = this; o != null; o = o.Parent)
            {
                if (!o.Visible) return false;
            }
            return true;
        }

        public bool Selectable { get; set; }
        public bool Movable { get; set; }
        public bool Resizable { get; set; }
        public bool Deletable { get; set; }
        public bool Copyable { get; set; }
        public object UserObject { get; set; }

        public virtual bool ContainsPoint(PointF p)
        {
            return _bounds.Contains(p);
        }

        /// <summary>The innermost visible object at the point, this one or a child.</summary>
        public virtual GoObject PickObject(PointF p)
        {
            return Visible && ContainsPoint(p) ? this : null;
        }

        /// <summary>Removes this object from its group or from its layer.</summary>
        public void Remove()
        {
            if (Parent != null)
            {
                Parent.Remove(this);
            }
            else if (_layer != null)
            {
                _layer.Remove(this);
            }
        }

        public virtual void Paint(Graphics g, GoView view)
        {
        }

        /// <summary>The tooltip the view shows over the object, or null for none.</summary>
        public virtual string GetToolTip(GoView view)
        {
            return null;
        }

        public virtual bool OnContextClick(GoInputEventArgs evt, GoView view)
        {
            return false;
        }

        public virtual bool OnSingleClick(GoInputEventArgs evt, GoView view)
        {
            return false;
        }

        public virtual bool OnDoubleClick(GoInputEventArgs evt, GoView view)
        {
            return false;
        }

        /// <summary>Called when the object joins or leaves a document.</summary>
        protected internal virtual void OnLayerChanged(GoLayer oldLayer, GoLayer newLayer)
        {
        }

        /// <summary>Asks the view showing this object to paint again.</summary>
        public void InvalidateViews()
        {
            GoDocument doc = Document;
            if (doc != null) doc.RaiseChanged();
        }
    }

    /// <summary>An object made of other objects; moving it moves its parts.</summary>
    [Serializable]
    public class GoGroup : GoObject, IEnumerable<GoObject>
    {
        [NonSerialized] private List<GoObject> _children = new List<GoObject>();
        [NonSerialized] private bool _moving;

        protected List<GoObject> Children
        {
            get
            {
                if (_children == null) _children = new List<GoObject>();
                return _children;
            }
        }

        public int Count
        {
            get { return Children.Count; }
        }

        public GoObject this[int i]
        {
            get { return Children[i]; }
        }

        public virtual void Add(GoObject obj)
        {
            if (obj == null || Children.Contains(obj)) return;
            if (obj.Parent != null) obj.Parent.Remove(obj);
            Children.Add(obj);
            obj.Parent = this;
        }

        public virtual bool Remove(GoObject obj)
        {
            if (obj == null || !Children.Contains(obj)) return false;
            Children.Remove(obj);
            obj.Parent = null;
            return true;
        }

        public bool Contains(GoObject obj)
        {
            return Children.Contains(obj);
        }

        public IEnumerator<GoObject> GetEnumerator()
        {
            return new List<GoObject>(Children).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        protected override void OnBoundsChanged(RectangleF old)
        {
            if (_moving) return;
            float dx = Bounds.X - old.X;
            float dy = Bounds.Y - old.Y;
            if (dx == 0 && dy == 0) return;
            _moving = true;
            try
            {
                foreach (GoObject child in Children)
                {
                    child.Position = new PointF(child.Position.X + dx, child.Position.Y + dy);
                }
            }
            finally
            {
                _moving = false;
            }
        }

        /// <summary>Sets the bounds to enclose the visible parts, without moving them.</summary>
        public void UpdateBoundsFromChildren()
        {
            RectangleF r = RectangleF.Empty;
            foreach (GoObject child in Children)
            {
                if (!child.Visible) continue;
                r = r.IsEmpty ? child.Bounds : RectangleF.Union(r, child.Bounds);
            }
            if (r.IsEmpty) return;
            _moving = true;
            try
            {
                Bounds = r;
            }
            finally
            {
                _moving = false;
            }
        }

        public override GoObject PickObject(PointF p)
        {
            if (!Visible) return null;
            for (int i = Children.Count - 1; i >= 0; i--)
            {
                GoObject hit = Children[i].PickObject(p);
                if (hit != null) return hit;
            }
            return ContainsPoint(p) ? this : null;
        }

        public override void Paint(Graphics g, GoView view)
        {
            foreach (GoObject child in Children)
            {
                if (child.Visible) child.Paint(g, view);
            }
        }

        protected internal override void OnLayerChanged(GoLayer oldLayer, GoLayer newLayer)
        {
            foreach (GoObject child in Children)
            {
                child.OnLayerChanged(oldLayer, newLayer);
            }
        }
    }
}
