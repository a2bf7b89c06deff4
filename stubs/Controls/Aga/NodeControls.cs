// Stand-in for the column and cell parts of the Aga.Controls tree-view library, as the sequence
// window uses them: TreeColumn (a column of a TreeViewAdv) and NodeTextBox (the text cell of a
// column, bound by name to a property of each row's node and editable in place).

using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Aga.Controls.Tree
{
    public class TreeColumn
    {
        private string header = "";
        private int width = 50;
        private int minColumnWidth;
        private int maxColumnWidth;

        public TreeColumn()
        {
        }

        public TreeColumn(string header, int width)
        {
            this.header = header;
            this.width = width;
        }

        public string Header
        {
            get { return header; }
            set
            {
                header = value ?? "";
                Changed();
            }
        }

        /// <summary>Width in pixels, kept within MinColumnWidth and MaxColumnWidth; 0 hides the column.</summary>
        public int Width
        {
            get { return width; }
            set
            {
                int w = Math.Max(0, value);
                if (w > 0 && w < minColumnWidth)
                    w = minColumnWidth;
                if (maxColumnWidth > 0 && w > maxColumnWidth)
                    w = maxColumnWidth;
                width = w;
                Changed();
            }
        }

        public int MinColumnWidth
        {
            get { return minColumnWidth; }
            set
            {
                minColumnWidth = Math.Max(0, value);
                Width = width;
            }
        }

        /// <summary>0 means no upper limit.</summary>
        public int MaxColumnWidth
        {
            get { return maxColumnWidth; }
            set
            {
                maxColumnWidth = Math.Max(0, value);
                Width = width;
            }
        }

        public bool IsVisible
        {
            get { return width > 0; }
        }

        public bool AllowReorder { get; set; }

        public SortOrder SortOrder { get; set; }

        public string TooltipText { get; set; }

        /// <summary>The tree the column is shown in, or null.</summary>
        public TreeViewAdv Owner { get; internal set; }

        private void Changed()
        {
            if (Owner != null)
                Owner.Invalidate();
        }
    }
}

namespace Aga.Controls.Tree.NodeControls
{
    /// <summary>What a cell is about to be drawn with; DrawText handlers may change the colours.</summary>
    public class DrawEventArgs : EventArgs
    {
        public DrawEventArgs(TreeNodeAdv node, string text, Font font, Color textColor)
        {
            Node = node;
            Text = text;
            Font = font;
            TextColor = textColor;
        }

        public TreeNodeAdv Node { get; private set; }

        public string Text { get; set; }

        public Font Font { get; set; }

        public Color TextColor { get; set; }

        /// <summary>Fills the cell behind the text when set.</summary>
        public Brush BackgroundBrush { get; set; }
    }

    /// <summary>A part of a row that a TreeViewAdv draws in one of its columns.</summary>
    public abstract class NodeControl
    {
        private TreeColumn parentColumn;

        /// <summary>The tree the control is in, or null.</summary>
        public TreeViewAdv Parent { get; internal set; }

        public TreeColumn ParentColumn
        {
            get { return parentColumn; }
            set
            {
                parentColumn = value;
                if (Parent != null)
                    Parent.Invalidate();
            }
        }

        public int LeftMargin { get; set; }
    }

    /// <summary>
    /// Shows, for each row, the value of the node property named by DataPropertyName (nothing where
    /// the node has no such property), and edits it in place on a double click when editing is on.
    /// </summary>
    public class NodeTextBox : NodeControl
    {
        public NodeTextBox()
        {
            EditEnabled = true;
            Trimming = StringTrimming.None;
        }

        public string DataPropertyName { get; set; }

        public bool EditEnabled { get; set; }

        public bool EditOnDblClick { get; set; }

        public bool IncrementalSearchEnabled { get; set; }

        public StringTrimming Trimming { get; set; }

        /// <summary>Raised before a cell is drawn.</summary>
        public event EventHandler<DrawEventArgs> DrawText;

        /// <summary>Raised after an edit has written a new value to the node.</summary>
        public event EventHandler LabelChanged;

        /// <summary>Raised before the editor opens; setting Cancel keeps the cell read-only.</summary>
        public event CancelEventHandler EditorShowing;

        /// <summary>Whether a double click on the row's cell opens the editor.</summary>
        internal bool CanEdit(TreeNodeAdv node)
        {
            if (!EditEnabled || !EditOnDblClick)
                return false;
            PropertyInfo property = FindProperty(node);
            return property != null && property.CanWrite;
        }

        /// <summary>The text the cell shows for a row.</summary>
        public string GetLabel(TreeNodeAdv node)
        {
            PropertyInfo property = FindProperty(node);
            if (property == null || !property.CanRead)
                return "";
            object value = property.GetValue(node.Tag, null);
            return value == null ? "" : Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Writes typed text to the row's node property, converted to the property's type, and
        /// raises LabelChanged. Text that does not convert leaves the node as it was.
        /// </summary>
        public void SetLabel(TreeNodeAdv node, string text)
        {
            PropertyInfo property = FindProperty(node);
            if (property == null || !property.CanWrite)
                return;
            object value;
            try
            {
                TypeConverter converter = TypeDescriptor.GetConverter(property.PropertyType);
                value = property.PropertyType == typeof(string) ? text : converter.ConvertFromString(text);
            }
            catch (Exception)
            {
                return;
            }
            property.SetValue(node.Tag, value, null);
            if (LabelChanged != null)
                LabelChanged(this, EventArgs.Empty);
        }

        internal DrawEventArgs PrepareDraw(TreeNodeAdv node, Font font, Color textColor)
        {
            DrawEventArgs args = new DrawEventArgs(node, GetLabel(node), font, textColor);
            if (DrawText != null)
                DrawText(this, args);
            return args;
        }

        internal bool AllowEditorShowing()
        {
            CancelEventArgs args = new CancelEventArgs();
            if (EditorShowing != null)
                EditorShowing(this, args);
            return !args.Cancel;
        }

        private PropertyInfo FindProperty(TreeNodeAdv node)
        {
            if (string.IsNullOrEmpty(DataPropertyName) || node == null || node.Tag == null)
                return null;
            return node.Tag.GetType().GetProperty(DataPropertyName, BindingFlags.Public | BindingFlags.Instance);
        }
    }
}
