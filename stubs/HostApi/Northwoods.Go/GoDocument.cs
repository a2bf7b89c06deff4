// Stand-in for the Northwoods.Go diagram library: layers and documents that keep the objects.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Northwoods.Go
{
    /// <summary>An ordered set of top-level objects in a document.</summary>
    public class GoLayer : IEnumerable<GoObject>
    {
        private readonly List<GoObject> _objects = new List<GoObject>();

        public GoLayer(GoDocument doc)
        {
            Document = doc;
            AllowEdit = true;
            AllowMove = true;
        }

        public GoDocument Document { get; private set; }
        public bool AllowEdit { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowLink { get; set; }

        public int Count
        {
            get { return _objects.Count; }
        }

        public void Add(GoObject obj)
        {
            if (obj == null || _objects.Contains(obj)) return;
            if (obj.Parent != null) obj.Parent.Remove(obj);
            if (obj._layer != null) obj._layer.Remove(obj);
            _objects.Add(obj);
            obj._layer = this;
            obj.OnLayerChanged(null, this);
            Document.RaiseChanged();
        }

        public bool Remove(GoObject obj)
        {
            if (obj == null || !_objects.Contains(obj)) return false;
            Document.RaiseRemoving(obj);
            _objects.Remove(obj);
            if (obj is IGoLink) ((IGoLink)obj).Unlink();
            obj._layer = null;
            obj.OnLayerChanged(this, null);
            Document.RaiseChanged();
            return true;
        }

        public bool Contains(GoObject obj)
        {
            return _objects.Contains(obj);
        }

        public IEnumerator<GoObject> GetEnumerator()
        {
            return new List<GoObject>(_objects).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>A diagram: nodes in the default layer, links in the links layer.</summary>
    public class GoDocument : IEnumerable<GoObject>
    {
        public GoDocument()
        {
            DefaultLayer = new GoLayer(this);
            LinksLayer = new GoLayer(this);
            Name = "";
        }

        public string Name { get; set; }
        public GoLayer DefaultLayer { get; private set; }
        public GoLayer LinksLayer { get; private set; }

        public IEnumerable<GoLayer> Layers
        {
            get { return new[] { DefaultLayer, LinksLayer }; }
        }

        /// <summary>Raised whenever an object is added or removed.</summary>
        public event EventHandler Changed;

        /// <summary>Raised before a top-level object leaves the document, while its links still hold.</summary>
        public event EventHandler<GoObjectEventArgs> Removing;

        internal void RaiseRemoving(GoObject obj)
        {
            EventHandler<GoObjectEventArgs> h = Removing;
            if (h != null) h(this, new GoObjectEventArgs(obj));
        }

        internal void RaiseChanged()
        {
            EventHandler h = Changed;
            if (h != null) h(this, EventArgs.Empty);
        }

        /// <summary>Adds an object: a link goes to the links layer, anything else to the default layer.</summary>
        public virtual void Add(GoObject obj)
        {
            if (obj is IGoLink) LinksLayer.Add(obj);
            else DefaultLayer.Add(obj);
        }

        /// <summary>Removes an object; removing a node also removes its links.</summary>
        public virtual void Remove(GoObject obj)
        {
            if (obj == null) return;
            if (obj is GoNode)
            {
                foreach (IGoLink l in ((GoNode)obj).Links)
                {
                    Remove(l.GoObject);
                }
            }
            if (obj.Layer != null && obj.Parent == null) obj.Layer.Remove(obj);
            else obj.Remove();
        }

        /// <summary>Removes a link.</summary>
        public void Remove(IGoLink link)
        {
            if (link != null) Remove(link.GoObject);
        }

        public bool Contains(GoObject obj)
        {
            return DefaultLayer.Contains(obj) || LinksLayer.Contains(obj);
        }

        /// <summary>Links two ports with a new link, which joins the links layer.</summary>
        public virtual IGoLink AddLink(IGoPort from, IGoPort to, GoLink link)
        {
            link.FromPort = from;
            link.ToPort = to;
            Add(link);
            return link;
        }

        public IEnumerator<GoObject> GetEnumerator()
        {
            List<GoObject> all = new List<GoObject>(DefaultLayer);
            all.AddRange(LinksLayer);
            return all.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>Names the object a document event is about.</summary>
    public class GoObjectEventArgs : EventArgs
    {
        public GoObjectEventArgs(GoObject obj)
        {
            GoObject = obj;
        }

        public GoObject GoObject { get; private set; }
    }
}
