// Stand-in for the view half of the Aga.Controls tree-view library, as the sequence window uses it:
// TreeViewAdv, a Windows Forms control that shows a TreeModel as rows under a column header, each
// column drawn by the node controls bound to it. It keeps its rows in step with the model, selects
// one or many rows, scrolls, edits a cell in place, expands and collapses rows with children, and
// starts a drag of the selected rows.

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree.NodeControls;

namespace Aga.Controls.Tree
{
    [Flags]
    public enum GridLineStyle
    {
        None = 0,
        Horizontal = 1,
        Vertical = 2
    }

    public enum TreeSelectionMode
    {
        Single,
        Multi
    }

    /// <summary>Gives the tool tip shown for a cell.</summary>
    public interface IToolTipProvider
    {
        string GetToolTip(TreeNodeAdv node, NodeControl nodeControl);
    }

    /// <summary>A row of a TreeViewAdv: the view's state of one model node, held in Tag.</summary>
    public class TreeNodeAdv
    {
        private readonly List<TreeNodeAdv> children = new List<TreeNodeAdv>();
        private readonly ReadOnlyCollection<TreeNodeAdv> readOnlyChildren;
        private bool isExpanded;

        public TreeNodeAdv(object tag)
            : this(null, tag)
        {
        }

        internal TreeNodeAdv(TreeViewAdv tree, object tag)
        {
            Tree = tree;
            Tag = tag;
            readOnlyChildren = children.AsReadOnly();
        }

        public object Tag { get; private set; }

        /// <summary>The view the row belongs to, or null for a row made on its own.</summary>
        public TreeViewAdv Tree { get; private set; }

        /// <summary>The row above; the view's root row for a top-level row.</summary>
        public TreeNodeAdv Parent { get; private set; }

        public ReadOnlyCollection<TreeNodeAdv> Children
        {
            get { return readOnlyChildren; }
        }

        public int Index
        {
            get { return Parent == null ? -1 : Parent.children.IndexOf(this); }
        }

        /// <summary>0 for the root, 1 for a top-level row, 2 for its children, and so on.</summary>
        public int Level
        {
            get
            {
                int level = 0;
                for (TreeNodeAdv node = Parent; node != null; node = node.Parent)
                    level++;
                return level;
            }
        }

        /// <summary>The row after this one among its parent's children, or null.</summary>
        public TreeNodeAdv NextNode
        {
            get
            {
                if (Parent == null)
                    return null;
                int index = Parent.children.IndexOf(this);
                return index + 1 < Parent.children.Count ? Parent.children[index + 1] : null;
            }
        }

        public bool IsLeaf
        {
            get { return children.Count == 0; }
        }

        public bool IsSelected
        {
            get { return Tree != null && Tree.IsNodeSelected(this); }
            set
            {
                if (Tree != null)
                    Tree.SetNodeSelected(this, value);
            }
        }

        public bool IsExpanded
        {
            get { return isExpanded; }
            set
            {
                if (isExpanded == value)
                    return;
                isExpanded = value;
                if (Tree != null)
                    Tree.RowsChanged();
            }
        }

        internal List<TreeNodeAdv> ChildList
        {
            get { return children; }
        }

        internal void InsertChild(int index, TreeNodeAdv child)
        {
            child.Parent = this;
            children.Insert(Math.Max(0, Math.Min(index, children.Count)), child);
        }

        internal void RemoveChild(TreeNodeAdv child)
        {
            children.Remove(child);
            child.Parent = null;
        }
    }

    public class TreeViewAdv : Control
    {
        private const int HeaderHeight = 18;
        private const int ResizeGrip = 4;

        private readonly Collection<TreeColumn> columns;
        private readonly Collection<NodeControl> nodeControls;
        private readonly List<TreeNodeAdv> selection = new List<TreeNodeAdv>();
        private readonly ReadOnlyCollection<TreeNodeAdv> readOnlySelection;
        private readonly Dictionary<Node, TreeNodeAdv> rowsByNode = new Dictionary<Node, TreeNodeAdv>();
        private readonly VScrollBar vScroll = new VScrollBar();
        private readonly HScrollBar hScroll = new HScrollBar();
        private readonly ToolTip toolTip = new ToolTip();
        private TreeNodeAdv root;
        private TreeModel model;
        private List<TreeNodeAdv> rows = new List<TreeNodeAdv>();
        private bool rowsDirty = true;
        private int updateCount;
        private bool selectionChangedPending;
        private TreeNodeAdv anchor;
        private TreeNodeAdv pressedNode;
        private Point pressPoint;
        private TreeColumn resizedColumn;
        private int resizeStartX;
        private int resizeStartWidth;
        private TextBox editor;
        private NodeTextBox editedControl;
        private TreeNodeAdv editedNode;
        private string shownToolTip;

        public TreeViewAdv()
        {
            columns = new ColumnCollection(this);
            nodeControls = new NodeControlCollection(this);
            readOnlySelection = selection.AsReadOnly();
            root = new TreeNodeAdv(this, null);
            root.IsExpanded = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            vScroll.Dock = DockStyle.Right;
            hScroll.Dock = DockStyle.Bottom;
            vScroll.ValueChanged += delegate { EndEdit(true); Invalidate(); };
            hScroll.ValueChanged += delegate { EndEdit(true); Invalidate(); };
            Controls.Add(vScroll);
            Controls.Add(hScroll);
            SelectionMode = TreeSelectionMode.Single;
            GridLineStyle = GridLineStyle.None;
            LineColor = SystemColors.ControlDark;
            Indent = 19;
            UseColumns = true;
        }

        /// <summary>Raised when the user starts dragging selected rows; Item is the array of them.</summary>
        public event ItemDragEventHandler ItemDrag;

        public event EventHandler SelectionChanged;

        #region Properties

        public Collection<TreeColumn> Columns
        {
            get { return columns; }
        }

        public Collection<NodeControl> NodeControls
        {
            get { return nodeControls; }
        }

        /// <summary>
        /// Typed as the concrete TreeModel in this stub, whereas Aga.Controls takes any ITreeModel.
        /// Rows here are built only by walking TreeModel's Node children and listening to its four
        /// change events.
        /// </summary>
        public TreeModel Model
        {
            get { return model; }
            set
            {
                if (model == value)
                    return;
                EndEdit(false);
                if (model != null)
                {
                    model.NodesInserted -= Model_NodesInserted;
                    model.NodesRemoved -= Model_NodesRemoved;
                    model.NodesChanged -= Model_NodesChanged;
                    model.StructureChanged -= Model_StructureChanged;
                }
                model = value;
                if (model != null)
                {
                    model.NodesInserted += Model_NodesInserted;
                    model.NodesRemoved += Model_NodesRemoved;
                    model.NodesChanged += Model_NodesChanged;
                    model.StructureChanged += Model_StructureChanged;
                }
                FullRebuild();
            }
        }

        /// <summary>The invisible row above the top-level rows.</summary>
        public TreeNodeAdv Root
        {
            get { return root; }
        }

        public ReadOnlyCollection<TreeNodeAdv> SelectedNodes
        {
            get { return readOnlySelection; }
        }

        /// <summary>The first selected row; setting it selects that row only, null clears the selection.</summary>
        public TreeNodeAdv SelectedNode
        {
            get { return selection.Count > 0 ? selection[0] : null; }
            set
            {
                ClearSelectionSilently();
                if (value != null && value.Tree == this)
                {
                    selection.Add(value);
                    anchor = value;
                    CurrentNode = value;
                }
                OnSelectionChanged();
            }
        }

        /// <summary>The row last clicked on, or whose cell is being edited.</summary>
        public TreeNodeAdv CurrentNode { get; private set; }

        /// <summary>All rows, parents before their children, whether expanded or not.</summary>
        public IEnumerable<TreeNodeAdv> AllNodes
        {
            get
            {
                List<TreeNodeAdv> all = new List<TreeNodeAdv>();
                CollectAll(root, all);
                return all;
            }
        }

        public TreeSelectionMode SelectionMode { get; set; }

        public GridLineStyle GridLineStyle { get; set; }

        public Color LineColor { get; set; }

        public int Indent { get; set; }

        public bool UseColumns { get; set; }

        /// <summary>
        /// Stored only: this stub never draws lines between rows, which Aga.Controls does when
        /// ShowLines is true.
        /// </summary>
        public bool ShowLines { get; set; }

        public bool ShowNodeToolTips { get; set; }

        public IToolTipProvider DefaultToolTipProvider { get; set; }

        /// <summary>
        /// Stored only: column headers here cannot be dragged to reorder them, unlike Aga.Controls
        /// with this set.
        /// </summary>
        public bool AllowColumnReorder { get; set; }

        /// <summary>
        /// This and the two drag-mark properties below are stored only. The stub draws no
        /// drop-position mark, which Aga.Controls draws while a drag is over the tree.
        /// </summary>
        public bool HighlightDropPosition { get; set; }

        public Color DragDropMarkColor { get; set; }

        public float DragDropMarkWidth { get; set; }

        #endregion

        #region Public methods

        /// <summary>Stops drawing until the matching EndUpdate, which draws once.</summary>
        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0)
                updateCount--;
            if (updateCount == 0)
            {
                if (selectionChangedPending)
                    OnSelectionChanged();
                UpdateScrollBars();
                Invalidate();
            }
        }

        /// <summary>The row shown at a point of the control's client area, or null.</summary>
        public TreeNodeAdv GetNodeAt(Point point)
        {
            int top = UseColumns ? HeaderHeight : 0;
            if (point.Y < top || point.X < 0 || point.X >= RowAreaWidth)
                return null;
            int index = vScroll.Value + (point.Y - top) / RowHeight;
            List<TreeNodeAdv> visible = VisibleRows;
            return index >= 0 && index < visible.Count ? visible[index] : null;
        }

        /// <summary>The row that shows a model node, or null.</summary>
        public TreeNodeAdv FindNodeByTag(object tag)
        {
            Node node = tag as Node;
            TreeNodeAdv row;
            if (node != null && rowsByNode.TryGetValue(node, out row))
                return row;
            foreach (TreeNodeAdv candidate in AllNodes)
            {
                if (Equals(candidate.Tag, tag))
                    return candidate;
            }
            return null;
        }

        /// <summary>Expands the rows above a row and scrolls it into view.</summary>
        public void EnsureVisible(TreeNodeAdv node)
        {
            if (node == null || node.Tree != this)
                return;
            for (TreeNodeAdv parent = node.Parent; parent != null && parent != root; parent = parent.Parent)
                parent.IsExpanded = true;
            int index = VisibleRows.IndexOf(node);
            if (index < 0)
                return;
            UpdateScrollBars();
            if (index < vScroll.Value)
                vScroll.Value = index;
            else if (index >= vScroll.Value + VisibleRowCount)
                vScroll.Value = Math.Max(0, Math.Min(index - VisibleRowCount + 1, MaxScroll(vScroll)));
        }

        public void ClearSelection()
        {
            if (selection.Count == 0)
                return;
            ClearSelectionSilently();
            OnSelectionChanged();
        }

        #endregion

        #region Keeping the rows in step with the model

        private void FullRebuild()
        {
            rowsByNode.Clear();
            ClearSelectionSilently();
            root = new TreeNodeAdv(this, model != null ? model.Root : null);
            root.IsExpanded = true;
            if (model != null)
            {
                rowsByNode[model.Root] = root;
                for (int i = 0; i < model.Nodes.Count; i++)
                    root.InsertChild(i, CreateRow(model.Nodes[i]));
            }
            CurrentNode = null;
            OnSelectionChanged();
            RowsChanged();
        }

        private TreeNodeAdv CreateRow(Node node)
        {
            TreeNodeAdv row = new TreeNodeAdv(this, node);
            rowsByNode[node] = row;
            for (int i = 0; i < node.Nodes.Count; i++)
                row.InsertChild(i, CreateRow(node.Nodes[i]));
            return row;
        }

        private void ForgetRow(TreeNodeAdv row)
        {
            Node node = row.Tag as Node;
            if (node != null)
                rowsByNode.Remove(node);
            if (selection.Remove(row))
                selectionChangedPending = true;
            if (row == CurrentNode)
                CurrentNode = null;
            if (row == anchor)
                anchor = null;
            if (row == editedNode)
                EndEdit(false);
            foreach (TreeNodeAdv child in row.ChildList)
                ForgetRow(child);
        }

        private void Model_NodesInserted(object sender, TreeModelEventArgs e)
        {
            TreeNodeAdv parent;
            if (!rowsByNode.TryGetValue(e.Parent, out parent))
                return;
            parent.InsertChild(e.Index, CreateRow(e.Node));
            RowsChanged();
        }

        private void Model_NodesRemoved(object sender, TreeModelEventArgs e)
        {
            TreeNodeAdv row;
            if (!rowsByNode.TryGetValue(e.Node, out row))
                return;
            ForgetRow(row);
            if (row.Parent != null)
                row.Parent.RemoveChild(row);
            RowsChanged();
            if (selectionChangedPending && updateCount == 0)
                OnSelectionChanged();
        }

        private void Model_StructureChanged(object sender, TreeModelEventArgs e)
        {
            TreeNodeAdv parent;
            if (!rowsByNode.TryGetValue(e.Parent, out parent))
                return;
            foreach (TreeNodeAdv child in parent.ChildList.ToArray())
            {
                ForgetRow(child);
                parent.RemoveChild(child);
            }
            for (int i = 0; i < e.Parent.Nodes.Count; i++)
                parent.InsertChild(i, CreateRow(e.Parent.Nodes[i]));
            RowsChanged();
            if (selectionChangedPending && updateCount == 0)
                OnSelectionChanged();
        }

        private void Model_NodesChanged(object sender, TreeModelEventArgs e)
        {
            if (updateCount == 0)
                Invalidate();
        }

        internal void RowsChanged()
        {
            rowsDirty = true;
            if (updateCount == 0)
            {
                UpdateScrollBars();
                Invalidate();
            }
        }

        private List<TreeNodeAdv> VisibleRows
        {
            get
            {
                if (rowsDirty)
                {
                    rows = new List<TreeNodeAdv>();
                    CollectVisible(root, rows);
                    rowsDirty = false;
                }
                return rows;
            }
        }

        private static void CollectVisible(TreeNodeAdv parent, List<TreeNodeAdv> into)
        {
            foreach (TreeNodeAdv child in parent.ChildList)
            {
                into.Add(child);
                if (child.IsExpanded)
                    CollectVisible(child, into);
            }
        }

        private static void CollectAll(TreeNodeAdv parent, List<TreeNodeAdv> into)
        {
            foreach (TreeNodeAdv child in parent.ChildList)
            {
                into.Add(child);
                CollectAll(child, into);
            }
        }

        #endregion

        #region Selection

        internal bool IsNodeSelected(TreeNodeAdv node)
        {
            return selection.Contains(node);
        }

        internal void SetNodeSelected(TreeNodeAdv node, bool selected)
        {
            if (selected == selection.Contains(node))
                return;
            if (selected)
            {
                if (SelectionMode == TreeSelectionMode.Single)
                    ClearSelectionSilently();
                selection.Add(node);
                anchor = node;
            }
            else
            {
                selection.Remove(node);
            }
            OnSelectionChanged();
        }

        private void ClearSelectionSilently()
        {
            if (selection.Count > 0)
            {
                selection.Clear();
                selectionChangedPending = true;
            }
        }

        /// <summary>Raises SelectionChanged now, or at EndUpdate while an update is under way.</summary>
        protected virtual void OnSelectionChanged()
        {
            if (updateCount > 0)
            {
                selectionChangedPending = true;
                return;
            }
            selectionChangedPending = false;
            Invalidate();
            if (SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }

        /// <summary>Selects a row as a click with the given modifier keys does.</summary>
        private void SelectByClick(TreeNodeAdv node, Keys modifiers)
        {
            CurrentNode = node;
            if (SelectionMode == TreeSelectionMode.Multi && (modifiers & Keys.Control) != 0)
            {
                if (selection.Contains(node))
                    selection.Remove(node);
                else
                    selection.Add(node);
                anchor = node;
            }
            else if (SelectionMode == TreeSelectionMode.Multi && (modifiers & Keys.Shift) != 0 && anchor != null)
            {
                List<TreeNodeAdv> visible = VisibleRows;
                int from = visible.IndexOf(anchor);
                int to = visible.IndexOf(node);
                if (from < 0)
                    from = to;
                selection.Clear();
                for (int i = Math.Min(from, to); i <= Math.Max(from, to); i++)
                    selection.Add(visible[i]);
            }
            else
            {
                selection.Clear();
                selection.Add(node);
                anchor = node;
            }
            OnSelectionChanged();
        }

        #endregion

        #region Layout

        private int RowHeight
        {
            get { return Font.Height + 4; }
        }

        private int RowAreaWidth
        {
            get { return ClientSize.Width - (vScroll.Visible ? vScroll.Width : 0); }
        }

        private int RowAreaHeight
        {
            get { return ClientSize.Height - (UseColumns ? HeaderHeight : 0) - (hScroll.Visible ? hScroll.Height : 0); }
        }

        private int VisibleRowCount
        {
            get { return Math.Max(1, RowAreaHeight / RowHeight); }
        }

        private int TotalColumnWidth
        {
            get
            {
                int total = 0;
                foreach (TreeColumn column in ShownColumns)
                    total += column.Width;
                return total;
            }
        }

        private IEnumerable<TreeColumn> ShownColumns
        {
            get
            {
                if (!UseColumns || columns.Count == 0)
                {
                    yield return WholeRowColumn;
                    yield break;
                }
                foreach (TreeColumn column in columns)
                {
                    if (column.IsVisible)
                        yield return column;
                }
            }
        }

        /// <summary>Stands for the whole row where the view shows no columns.</summary>
        private TreeColumn WholeRowColumn
        {
            get { return new TreeColumn("", Math.Max(1, RowAreaWidth)); }
        }

        private static int MaxScroll(ScrollBar bar)
        {
            return Math.Max(0, bar.Maximum - bar.LargeChange + 1);
        }

        private void UpdateScrollBars()
        {
            int rowCount = VisibleRows.Count;
            int page = VisibleRowCount;
            vScroll.Visible = rowCount > page;
            vScroll.Minimum = 0;
            vScroll.LargeChange = page;
            vScroll.SmallChange = 1;
            vScroll.Maximum = Math.Max(0, rowCount - 1);
            if (vScroll.Value > MaxScroll(vScroll))
                vScroll.Value = MaxScroll(vScroll);
            if (!vScroll.Visible)
                vScroll.Value = 0;
            int total = TotalColumnWidth;
            int width = Math.Max(1, RowAreaWidth);
            hScroll.Visible = UseColumns && total > width;
            hScroll.Minimum = 0;
            hScroll.LargeChange = width;
            hScroll.SmallChange = 20;
            hScroll.Maximum = Math.Max(0, total - 1);
            if (hScroll.Value > MaxScroll(hScroll))
                hScroll.Value = MaxScroll(hScroll);
            if (!hScroll.Visible)
                hScroll.Value = 0;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            EndEdit(true);
            UpdateScrollBars();
        }

        /// <summary>The column under an x position of the client area, with its left edge.</summary>
        private TreeColumn ColumnAt(int x, out int left)
        {
            int position = -hScroll.Value;
            foreach (TreeColumn column in ShownColumns)
            {
                if (x >= position && x < position + column.Width)
                {
                    left = position;
                    return column;
                }
                position += column.Width;
            }
            left = 0;
            return null;
        }

        private TreeColumn ColumnEdgeAt(int x)
        {
            int position = -hScroll.Value;
            foreach (TreeColumn column in ShownColumns)
            {
                position += column.Width;
                if (Math.Abs(x - position) <= ResizeGrip)
                    return column;
            }
            return null;
        }

        private NodeTextBox TextBoxOf(TreeColumn column)
        {
            foreach (NodeControl control in nodeControls)
            {
                NodeTextBox textBox = control as NodeTextBox;
                if (textBox != null && (control.ParentColumn == column || !UseColumns || columns.Count == 0))
                    return textBox;
            }
            return null;
        }

        private bool IsFirstShownColumn(TreeColumn column)
        {
            foreach (TreeColumn shown in ShownColumns)
                return shown == column;
            return false;
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            if (updateCount > 0)
                return;
            Graphics graphics = e.Graphics;
            graphics.Clear(BackColor);
            int top = UseColumns ? HeaderHeight : 0;
            List<TreeNodeAdv> visible = VisibleRows;
            int last = Math.Min(visible.Count, vScroll.Value + VisibleRowCount + 1);
            Rectangle rowArea = new Rectangle(0, top, RowAreaWidth, RowAreaHeight);
            graphics.SetClip(rowArea);
            for (int i = vScroll.Value; i < last; i++)
                PaintRow(graphics, visible[i], top + (i - vScroll.Value) * RowHeight);
            graphics.ResetClip();
            if (UseColumns)
                PaintHeader(graphics);
            base.OnPaint(e);
        }

        private void PaintHeader(Graphics graphics)
        {
            graphics.FillRectangle(SystemBrushes.Control, 0, 0, RowAreaWidth, HeaderHeight);
            int x = -hScroll.Value;
            foreach (TreeColumn column in ShownColumns)
            {
                Rectangle bounds = new Rectangle(x, 0, column.Width, HeaderHeight);
                TextRenderer.DrawText(graphics, column.Header, Font, Rectangle.Inflate(bounds, -2, 0), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                graphics.DrawLine(SystemPens.ControlDark, bounds.Right - 1, 0, bounds.Right - 1, HeaderHeight - 1);
                x += column.Width;
            }
            graphics.DrawLine(SystemPens.ControlDark, 0, HeaderHeight - 1, RowAreaWidth, HeaderHeight - 1);
        }

        private void PaintRow(Graphics graphics, TreeNodeAdv node, int y)
        {
            bool selected = selection.Contains(node);
            int x = -hScroll.Value;
            using (Pen gridPen = new Pen(LineColor))
            {
                foreach (TreeColumn column in ShownColumns)
                {
                    Rectangle bounds = new Rectangle(x, y, column.Width, RowHeight);
                    PaintCell(graphics, node, column, bounds, selected);
                    if ((GridLineStyle & GridLineStyle.Vertical) != 0)
                        graphics.DrawLine(gridPen, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
                    x += column.Width;
                }
                if ((GridLineStyle & GridLineStyle.Horizontal) != 0)
                    graphics.DrawLine(gridPen, 0, y + RowHeight - 1, RowAreaWidth, y + RowHeight - 1);
            }
        }

        private void PaintCell(Graphics graphics, TreeNodeAdv node, TreeColumn column, Rectangle bounds, bool selected)
        {
            // Only the first NodeTextBox bound to the column is drawn. Aga.Controls draws every
            // node control of a column, such as icons and check boxes, each in its own part of the
            // cell.
            NodeTextBox textBox = TextBoxOf(column);
            Color textColor = selected && Focused ? SystemColors.HighlightText : ForeColor;
            DrawEventArgs look = textBox != null ? textBox.PrepareDraw(node, Font, textColor) : new DrawEventArgs(node, "", Font, textColor);
            Brush background = look.BackgroundBrush;
            if (background == null && selected)
                background = Focused ? SystemBrushes.Highlight : SystemBrushes.ControlLight;
            if (background != null)
                graphics.FillRectangle(background, bounds);
            int left = bounds.X + 2 + (textBox != null ? textBox.LeftMargin : 0);
            string text = look.Text ?? "";
            if (IsFirstShownColumn(column))
            {
                left += (node.Level - 1) * Indent;
                // The expand marker here is a "+ " or "- " prefix on the text, not the
                // NodePlusMinus glyph Aga.Controls draws. Rows in this stub can expand without a
                // NodePlusMinus in NodeControls.
                if (!node.IsLeaf)
                    text = (node.IsExpanded ? "- " : "+ ") + text;
            }
            Rectangle textBounds = new Rectangle(left, bounds.Y, Math.Max(0, bounds.Right - left - 2), bounds.Height);
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
            if (textBox != null && textBox.Trimming != StringTrimming.None)
                flags |= TextFormatFlags.EndEllipsis;
            TextRenderer.DrawText(graphics, text, look.Font ?? Font, textBounds, look.TextColor, flags);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        #endregion

        #region Mouse and keys

        protected override void OnMouseDown(MouseEventArgs e)
        {
            EndEdit(true);
            Focus();
            pressedNode = null;
            if (UseColumns && e.Y < HeaderHeight)
            {
                TreeColumn edge = ColumnEdgeAt(e.X);
                if (e.Button == MouseButtons.Left && edge != null)
                {
                    resizedColumn = edge;
                    resizeStartX = e.X;
                    resizeStartWidth = edge.Width;
                }
                base.OnMouseDown(e);
                return;
            }
            TreeNodeAdv node = GetNodeAt(e.Location);
            if (node != null)
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (e.Clicks == 2)
                    {
                        HandleDoubleClick(node, e.Location);
                    }
                    else if (!(selection.Contains(node) && ModifierKeys == Keys.None))
                    {
                        SelectByClick(node, ModifierKeys);
                    }
                    else
                    {
                        CurrentNode = node;
                    }
                    pressedNode = node;
                    pressPoint = e.Location;
                }
                else if (e.Button == MouseButtons.Right && !selection.Contains(node))
                {
                    SelectByClick(node, Keys.None);
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (resizedColumn != null)
            {
                resizedColumn.Width = Math.Max(1, resizeStartWidth + e.X - resizeStartX);
                UpdateScrollBars();
            }
            else if (pressedNode != null && e.Button == MouseButtons.Left)
            {
                Size drag = SystemInformation.DragSize;
                Rectangle still = new Rectangle(pressPoint.X - drag.Width / 2, pressPoint.Y - drag.Height / 2, drag.Width, drag.Height);
                if (!still.Contains(e.Location))
                {
                    pressedNode = null;
                    if (ItemDrag != null && selection.Count > 0)
                        ItemDrag(this, new ItemDragEventArgs(MouseButtons.Left, selection.ToArray()));
                }
            }
            else
            {
                Cursor = UseColumns && e.Y < HeaderHeight && ColumnEdgeAt(e.X) != null ? Cursors.VSplit : Cursors.Default;
                ShowCellToolTip(e.Location);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (resizedColumn != null)
            {
                resizedColumn = null;
                Invalidate();
            }
            else if (pressedNode != null && e.Button == MouseButtons.Left && ModifierKeys == Keys.None && selection.Count > 1)
            {
                // A plain click inside a selection of several rows keeps only the clicked row.
                SelectByClick(pressedNode, Keys.None);
            }
            pressedNode = null;
            base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!vScroll.Visible)
                return;
            int value = vScroll.Value - Math.Sign(e.Delta) * 3;
            vScroll.Value = Math.Max(0, Math.Min(value, MaxScroll(vScroll)));
        }

        /// <summary>Opens the editor of the cell, or else expands or collapses a row with children.</summary>
        private void HandleDoubleClick(TreeNodeAdv node, Point point)
        {
            CurrentNode = node;
            int left;
            TreeColumn column = ColumnAt(point.X, out left);
            NodeTextBox textBox = column != null ? TextBoxOf(column) : null;
            if (textBox != null && textBox.CanEdit(node))
            {
                if (textBox.AllowEditorShowing())
                    BeginEdit(node, textBox, new Rectangle(left, RowTop(node), column.Width, RowHeight));
            }
            else if (!node.IsLeaf)
            {
                node.IsExpanded = !node.IsExpanded;
            }
        }

        private int RowTop(TreeNodeAdv node)
        {
            return (UseColumns ? HeaderHeight : 0) + (VisibleRows.IndexOf(node) - vScroll.Value) * RowHeight;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled)
                return;
            List<TreeNodeAdv> visible = VisibleRows;
            TreeNodeAdv current = CurrentNode ?? SelectedNode;
            int index = current != null ? visible.IndexOf(current) : -1;
            // Only the arrow keys and Add/Subtract are handled here. Aga.Controls also moves the
            // current row with Home, End, PageUp and PageDown.
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                    int next = e.KeyCode == Keys.Up ? index - 1 : index + 1;
                    if (next >= 0 && next < visible.Count)
                    {
                        SelectByClick(visible[next], e.Modifiers & Keys.Shift);
                        EnsureVisible(visible[next]);
                    }
                    e.Handled = true;
                    break;
                case Keys.Right:
                case Keys.Add:
                    if (current != null && !current.IsLeaf)
                        current.IsExpanded = true;
                    e.Handled = true;
                    break;
                case Keys.Left:
                case Keys.Subtract:
                    if (current != null && !current.IsLeaf)
                        current.IsExpanded = false;
                    e.Handled = true;
                    break;
            }
        }

        private void ShowCellToolTip(Point point)
        {
            string text = null;
            if (ShowNodeToolTips)
            {
                TreeNodeAdv node = GetNodeAt(point);
                int left;
                TreeColumn column = node != null ? ColumnAt(point.X, out left) : null;
                NodeTextBox textBox = column != null ? TextBoxOf(column) : null;
                if (textBox != null)
                    text = DefaultToolTipProvider != null ? DefaultToolTipProvider.GetToolTip(node, textBox) : textBox.GetLabel(node);
            }
            if (text != shownToolTip)
            {
                shownToolTip = text;
                toolTip.SetToolTip(this, string.IsNullOrEmpty(text) ? null : text);
            }
        }

        #endregion

        #region Editing a cell

        private void BeginEdit(TreeNodeAdv node, NodeTextBox textBox, Rectangle bounds)
        {
            editedNode = node;
            editedControl = textBox;
            editor = new TextBox();
            editor.BorderStyle = BorderStyle.FixedSingle;
            editor.Text = textBox.GetLabel(node);
            editor.Bounds = bounds;
            editor.KeyDown += Editor_KeyDown;
            editor.LostFocus += Editor_LostFocus;
            Controls.Add(editor);
            editor.BringToFront();
            editor.SelectAll();
            editor.Focus();
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                EndEdit(true);
                Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                EndEdit(false);
                Focus();
            }
        }

        private void Editor_LostFocus(object sender, EventArgs e)
        {
            EndEdit(true);
        }

        /// <summary>Closes the editor; when asked, the typed text is written to the row's node first.</summary>
        private void EndEdit(bool apply)
        {
            if (editor == null)
                return;
            TextBox closing = editor;
            TreeNodeAdv node = editedNode;
            NodeTextBox textBox = editedControl;
            editor = null;
            editedNode = null;
            editedControl = null;
            closing.KeyDown -= Editor_KeyDown;
            closing.LostFocus -= Editor_LostFocus;
            Controls.Remove(closing);
            if (apply)
            {
                CurrentNode = node;
                textBox.SetLabel(node, closing.Text);
            }
            closing.Dispose();
            Invalidate();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }

        private sealed class ColumnCollection : Collection<TreeColumn>
        {
            private readonly TreeViewAdv owner;

            public ColumnCollection(TreeViewAdv owner)
            {
                this.owner = owner;
            }

            protected override void InsertItem(int index, TreeColumn item)
            {
                base.InsertItem(index, item);
                item.Owner = owner;
                owner.UpdateScrollBars();
                owner.Invalidate();
            }

            protected override void RemoveItem(int index)
            {
                this[index].Owner = null;
                base.RemoveItem(index);
                owner.UpdateScrollBars();
                owner.Invalidate();
            }

            protected override void SetItem(int index, TreeColumn item)
            {
                RemoveItem(index);
                InsertItem(index, item);
            }

            protected override void ClearItems()
            {
                foreach (TreeColumn column in this)
                    column.Owner = null;
                base.ClearItems();
                owner.UpdateScrollBars();
                owner.Invalidate();
            }
        }

        private sealed class NodeControlCollection : Collection<NodeControl>
        {
            private readonly TreeViewAdv owner;

            public NodeControlCollection(TreeViewAdv owner)
            {
                this.owner = owner;
            }

            protected override void InsertItem(int index, NodeControl item)
            {
                base.InsertItem(index, item);
                item.Parent = owner;
                owner.Invalidate();
            }

            protected override void RemoveItem(int index)
            {
                this[index].Parent = null;
                base.RemoveItem(index);
                owner.Invalidate();
            }

            protected override void SetItem(int index, NodeControl item)
            {
                RemoveItem(index);
                InsertItem(index, item);
            }

            protected override void ClearItems()
            {
                foreach (NodeControl control in this)
                    control.Parent = null;
                base.ClearItems();
                owner.Invalidate();
            }
        }
    }
}
