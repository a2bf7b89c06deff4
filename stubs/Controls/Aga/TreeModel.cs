// Stand-in for the model half of the Aga.Controls tree-view library, as the sequence window uses
// it: a tree of Node objects held by a TreeModel, which tells the views that show it when nodes are
// inserted, removed or changed.

using System;
using System.Collections.ObjectModel;

namespace Aga.Controls.Tree
{
    /// <summary>One node of a TreeModel; derived classes add the properties the columns show.</summary>
    public class Node
    {
        private readonly NodeCollection nodes;
        private string text;

        public Node()
            : this("")
        {
        }

        public Node(string text)
        {
            this.text = text;
            nodes = new NodeCollection(this);
        }

        public string Text
        {
            get { return text; }
            set
            {
                if (text != value)
                {
                    text = value;
                    NotifyModel();
                }
            }
        }

        public object Tag { get; set; }

        /// <summary>The node above this one; the model's root for a top-level node.</summary>
        public Node Parent { get; private set; }

        public Collection<Node> Nodes
        {
            get { return nodes; }
        }

        /// <summary>The place of the node among its parent's children, or -1.</summary>
        public int Index
        {
            get { return Parent == null ? -1 : Parent.nodes.IndexOf(this); }
        }

        /// <summary>The model this node's tree belongs to, or null.</summary>
        internal TreeModel Model
        {
            get
            {
                Node node = this;
                while (node.Parent != null)
                    node = node.Parent;
                return node.owner;
            }
        }

        /// <summary>Set on a model's root node only.</summary>
        internal TreeModel owner;

        /// <summary>Tells the views that this node's values changed, so they draw it again.</summary>
        protected void NotifyModel()
        {
            TreeModel model = Model;
            if (model != null)
                model.OnNodeChanged(this);
        }

        private sealed class NodeCollection : Collection<Node>
        {
            private readonly Node owner;

            public NodeCollection(Node owner)
            {
                this.owner = owner;
            }

            protected override void InsertItem(int index, Node item)
            {
                if (item == null)
                    throw new ArgumentNullException("item");
                if (item.Parent != null)
                    item.Parent.Nodes.Remove(item);
                item.Parent = owner;
                base.InsertItem(index, item);
                TreeModel model = owner.Model;
                if (model != null)
                    model.OnNodeInserted(owner, index, item);
            }

            protected override void RemoveItem(int index)
            {
                Node item = this[index];
                base.RemoveItem(index);
                item.Parent = null;
                TreeModel model = owner.Model;
                if (model != null)
                    model.OnNodeRemoved(owner, index, item);
            }

            protected override void SetItem(int index, Node item)
            {
                RemoveItem(index);
                InsertItem(index, item);
            }

            protected override void ClearItems()
            {
                foreach (Node item in this)
                    item.Parent = null;
                base.ClearItems();
                TreeModel model = owner.Model;
                if (model != null)
                    model.OnNodesCleared(owner);
            }
        }
    }

    /// <summary>Where a change happened: the parent node, the child's index and the child.</summary>
    public class TreeModelEventArgs : EventArgs
    {
        public TreeModelEventArgs(Node parent, int index, Node node)
        {
            Parent = parent;
            Index = index;
            Node = node;
        }

        public Node Parent { get; private set; }

        public int Index { get; private set; }

        public Node Node { get; private set; }
    }

    /// <summary>A tree of nodes under an invisible root; Nodes are the top-level nodes.</summary>
    public class TreeModel
    {
        private readonly Node root = new Node();

        public TreeModel()
        {
            root.owner = this;
        }

        public Node Root
        {
            get { return root; }
        }

        public Collection<Node> Nodes
        {
            get { return root.Nodes; }
        }

        public event EventHandler<TreeModelEventArgs> NodesInserted;

        public event EventHandler<TreeModelEventArgs> NodesRemoved;

        public event EventHandler<TreeModelEventArgs> NodesChanged;

        /// <summary>Raised when all children of Parent were removed at once.</summary>
        public event EventHandler<TreeModelEventArgs> StructureChanged;

        internal void OnNodeInserted(Node parent, int index, Node node)
        {
            if (NodesInserted != null)
                NodesInserted(this, new TreeModelEventArgs(parent, index, node));
        }

        internal void OnNodeRemoved(Node parent, int index, Node node)
        {
            if (NodesRemoved != null)
                NodesRemoved(this, new TreeModelEventArgs(parent, index, node));
        }

        internal void OnNodeChanged(Node node)
        {
            if (NodesChanged != null)
                NodesChanged(this, new TreeModelEventArgs(node.Parent, node.Index, node));
        }

        internal void OnNodesCleared(Node parent)
        {
            if (StructureChanged != null)
                StructureChanged(this, new TreeModelEventArgs(parent, -1, null));
        }
    }
}
