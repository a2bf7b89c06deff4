// Stand-in for Infragistics.Win.UltraWinExplorerBar, as the sequence window uses it for its list of
// modes: a Windows Forms control that draws its groups and their items, checks one item per group
// (state buttons), renames an item in place, offers a context menu per click area and lets items be
// dragged to another place (with Ctrl held, as a copy). It raises the same events the real bar does
// for these actions.

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
    /// <summary>
    /// Keeps groups and their items in collections that link each item to its group and each group
    /// to its bar, and draws them as stacked rows whose layout is computed in one place and reused
    /// for painting, hit testing and placing the rename box. Clicks check state-button items, which
    /// unchecks the other items of the group; they also raise double-click and ask for a context
    /// menu. Pressing an item and moving past the system drag size starts a drag, and the drop
    /// moves the item or, with Ctrl, adds a copy. Rename covers the item's row with a text box,
    /// which Enter, Escape or loss of focus closes.
    /// </summary>
    public enum UltraExplorerBarStyle
    {
        ExplorerBar
    }

    /// <summary>
    /// The real enum has more view styles than this one value.
    /// </summary>
    public enum UltraExplorerBarViewStyle
    {
        Office2007
    }

    public enum GroupStyle
    {
        LargeImagesWithText
    }

    public enum ItemStyle
    {
        Default,
        StateButton
    }

    public enum ItemHotTrackStyle
    {
        HighlightEntireItem
    }

    /// <summary>The part of the bar a context menu was asked for on.</summary>
    public enum ClickArea
    {
        None,
        GroupHeader,
        Item
    }

    public enum ItemDragAction
    {
        Move,
        Copy
    }

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(UltraExplorerBarItem item)
        {
            Item = item;
        }

        public UltraExplorerBarItem Item { get; private set; }
    }

    public class ItemDroppedEventArgs : ItemEventArgs
    {
        public ItemDroppedEventArgs(UltraExplorerBarItem item, ItemDragAction dragAction)
            : base(item)
        {
            DragAction = dragAction;
        }

        public ItemDragAction DragAction { get; private set; }
    }

    /// <summary>
    /// Asked before the bar shows a context menu: the handler puts the menu to show in ContextMenu,
    /// or sets Cancel.
    /// </summary>
    public class CancelableContextMenuInitializingEventArgs : CancelEventArgs
    {
        public CancelableContextMenuInitializingEventArgs(ClickArea clickArea, UltraExplorerBarItem item)
        {
            ClickArea = clickArea;
            Item = item;
        }

        public ClickArea ClickArea { get; private set; }

        public UltraExplorerBarItem Item { get; private set; }

        public ContextMenu ContextMenu { get; set; }
    }

    public delegate void ItemAddedEventHandler(object sender, ItemEventArgs e);

    public delegate void ItemRemovedEventHandler(object sender, ItemEventArgs e);

    public delegate void ItemCheckStateChangedEventHandler(object sender, ItemEventArgs e);

    public delegate void ItemDoubleClickEventHandler(object sender, ItemEventArgs e);

    public delegate void ItemExitedEditModeEventHandler(object sender, ItemEventArgs e);

    public delegate void ItemDroppedEventHandler(object sender, ItemDroppedEventArgs e);

    public delegate void ContextMenuInitializingEventHandler(object sender, CancelableContextMenuInitializingEventArgs e);

    /// <summary>Appearances of an item in each of its states.</summary>
    public class ItemAppearances
    {
        public Appearance Appearance { get; set; }

        public Appearance ActiveAppearance { get; set; }

        public Appearance CheckedAppearance { get; set; }

        public Appearance HotTrackAppearance { get; set; }
    }

    /// <summary>Settings of one item, or the defaults a group gives its items.</summary>
    public class ItemSettings
    {
        /// <summary>
        /// Painting reads only the group's AppearancesSmall (Appearance, CheckedAppearance,
        /// HotTrackAppearance) and its HotTracking. MaxLines, ReserveImageSpace, UseDefaultImage,
        /// HotTrackStyle, HotTrackBorderStyle and ActiveAppearance are kept but change nothing in
        /// this stub. In the real bar these settings affect how items are laid out and drawn.
        /// </summary>
        private readonly ItemAppearances appearancesSmall = new ItemAppearances();

        public ItemSettings()
        {
            AllowEdit = DefaultableBoolean.Default;
            HotTracking = DefaultableBoolean.Default;
            ReserveImageSpace = DefaultableBoolean.Default;
            UseDefaultImage = DefaultableBoolean.Default;
            MaxLines = 1;
        }

        public DefaultableBoolean AllowEdit { get; set; }

        public ItemAppearances AppearancesSmall
        {
            get { return appearancesSmall; }
        }

        public UIElementBorderStyle HotTrackBorderStyle { get; set; }

        public DefaultableBoolean HotTracking { get; set; }

        public ItemHotTrackStyle HotTrackStyle { get; set; }

        public int MaxLines { get; set; }

        public DefaultableBoolean ReserveImageSpace { get; set; }

        public ItemStyle Style { get; set; }

        public DefaultableBoolean UseDefaultImage { get; set; }
    }

    /// <summary>Settings of one group, or the defaults the bar gives its groups.</summary>
    public class GroupSettings
    {
        public GroupSettings()
        {
            AllowEdit = DefaultableBoolean.Default;
            AllowItemDrop = DefaultableBoolean.Default;
            HotTracking = DefaultableBoolean.Default;
            HeaderVisible = DefaultableBoolean.Default;
        }

        public DefaultableBoolean AllowEdit { get; set; }

        public DefaultableBoolean AllowItemDrop { get; set; }

        public DefaultableBoolean HotTracking { get; set; }

        public DefaultableBoolean HeaderVisible { get; set; }

        /// <summary>
        /// The group style is stored but never read. Every group here is drawn as a plain header
        /// row, unlike the real bar, where the style changes how groups are shown.
        /// </summary>
        public GroupStyle Style { get; set; }
    }

    public class UltraExplorerBarItem : SubObjectBase
    {
        private readonly ItemSettings settings = new ItemSettings();
        private string text = "";
        private bool isChecked;

        public UltraExplorerBarItem()
        {
        }

        public UltraExplorerBarItem(string text)
        {
            Text = text;
        }

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? "";
                Invalidate();
            }
        }

        public ItemSettings Settings
        {
            get { return settings; }
        }

        /// <summary>The group the item is in, or null.</summary>
        public UltraExplorerBarGroup Group { get; internal set; }

        /// <summary>
        /// Checking an item unchecks the other items of its group, as state buttons do. Each
        /// change of state raises the bar's ItemCheckStateChanged.
        /// </summary>
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                if (value && Group != null)
                {
                    foreach (UltraExplorerBarItem other in Group.Items)
                    {
                        if (other != this && other.Checked)
                            other.Checked = false;
                    }
                }
                isChecked = value;
                Invalidate();
                UltraExplorerBar bar = Bar;
                if (bar != null)
                    bar.RaiseItemCheckStateChanged(this);
            }
        }

        /// <summary>Starts editing the item's text in place, where its settings allow editing.</summary>
        public void Rename()
        {
            UltraExplorerBar bar = Bar;
            if (bar != null && AllowsEdit)
                bar.BeginEdit(this);
        }

        internal bool AllowsEdit
        {
            get
            {
                if (settings.AllowEdit != DefaultableBoolean.Default)
                    return settings.AllowEdit == DefaultableBoolean.True;
                return Group != null && Group.ItemSettings.AllowEdit == DefaultableBoolean.True;
            }
        }

        internal UltraExplorerBar Bar
        {
            get { return Group != null ? Group.Bar : null; }
        }

        private void Invalidate()
        {
            UltraExplorerBar bar = Bar;
            if (bar != null)
                bar.Invalidate();
        }
    }

    public class UltraExplorerBarItemsCollection : IEnumerable<UltraExplorerBarItem>, IEnumerable
    {
        private readonly List<UltraExplorerBarItem> items = new List<UltraExplorerBarItem>();
        private readonly UltraExplorerBarGroup group;

        internal UltraExplorerBarItemsCollection(UltraExplorerBarGroup group)
        {
            this.group = group;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public UltraExplorerBarItem this[int index]
        {
            get { return items[index]; }
        }

        public UltraExplorerBarItem Add(UltraExplorerBarItem item)
        {
            Insert(items.Count, item, true);
            return item;
        }

        public void AddRange(UltraExplorerBarItem[] newItems)
        {
            foreach (UltraExplorerBarItem item in newItems)
                Add(item);
        }

        public void Remove(UltraExplorerBarItem item)
        {
            int index = items.IndexOf(item);
            if (index < 0)
                return;
            items.RemoveAt(index);
            item.Group = null;
            UltraExplorerBar bar = group.Bar;
            if (bar != null)
            {
                bar.Invalidate();
                bar.RaiseItemRemoved(item);
            }
        }

        public void Clear()
        {
            while (items.Count > 0)
                Remove(items[items.Count - 1]);
        }

        public int IndexOf(UltraExplorerBarItem item)
        {
            return items.IndexOf(item);
        }

        /// <summary>Adds an item at a place; a drop made by dragging does not count as an add.</summary>
        internal void Insert(int index, UltraExplorerBarItem item, bool raiseAdded)
        {
            if (item.Group != null)
                item.Group.Items.RemoveSilently(item);
            items.Insert(Math.Max(0, Math.Min(index, items.Count)), item);
            item.Group = group;
            // A checked item that joins keeps the group to one checked item.
            if (item.Checked)
            {
                foreach (UltraExplorerBarItem other in items)
                {
                    if (other != item && other.Checked)
                        other.Checked = false;
                }
            }
            UltraExplorerBar bar = group.Bar;
            if (bar != null)
            {
                bar.Invalidate();
                if (raiseAdded)
                    bar.RaiseItemAdded(item);
            }
        }

        internal void RemoveSilently(UltraExplorerBarItem item)
        {
            items.Remove(item);
            item.Group = null;
        }

        public IEnumerator<UltraExplorerBarItem> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class UltraExplorerBarGroup : SubObjectBase
    {
        private readonly UltraExplorerBarItemsCollection items;
        private readonly ItemSettings itemSettings = new ItemSettings();
        private readonly GroupSettings settings = new GroupSettings();
        private string text = "";

        public UltraExplorerBarGroup()
        {
            items = new UltraExplorerBarItemsCollection(this);
        }

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? "";
                if (Bar != null)
                    Bar.Invalidate();
            }
        }

        public UltraExplorerBarItemsCollection Items
        {
            get { return items; }
        }

        public ItemSettings ItemSettings
        {
            get { return itemSettings; }
        }

        public GroupSettings Settings
        {
            get { return settings; }
        }

        /// <summary>The checked item of the group, or null; setting one checks it.</summary>
        public UltraExplorerBarItem CheckedItem
        {
            get
            {
                foreach (UltraExplorerBarItem item in items)
                {
                    if (item.Checked)
                        return item;
                }
                return null;
            }
            set
            {
                if (value == null)
                {
                    UltraExplorerBarItem current = CheckedItem;
                    if (current != null)
                        current.Checked = false;
                }
                else if (value.Group == this)
                {
                    value.Checked = true;
                }
            }
        }

        /// <summary>The bar the group is in, or null.</summary>
        public UltraExplorerBar Bar { get; internal set; }

        internal bool HeaderShown
        {
            get
            {
                if (settings.HeaderVisible != DefaultableBoolean.Default)
                    return settings.HeaderVisible == DefaultableBoolean.True;
                return Bar == null || Bar.GroupSettings.HeaderVisible != DefaultableBoolean.False;
            }
        }
    }

    /// <summary>
    /// This collection only adds groups; there is no Remove, Insert or Clear, which the real
    /// collection has.
    /// </summary>
    public class UltraExplorerBarGroupsCollection : IEnumerable<UltraExplorerBarGroup>, IEnumerable
    {
        private readonly List<UltraExplorerBarGroup> groups = new List<UltraExplorerBarGroup>();
        private readonly UltraExplorerBar bar;

        internal UltraExplorerBarGroupsCollection(UltraExplorerBar bar)
        {
            this.bar = bar;
        }

        public int Count
        {
            get { return groups.Count; }
        }

        public UltraExplorerBarGroup this[int index]
        {
            get { return groups[index]; }
        }

        public UltraExplorerBarGroup Add(UltraExplorerBarGroup group)
        {
            groups.Add(group);
            group.Bar = bar;
            bar.Invalidate();
            return group;
        }

        public void AddRange(UltraExplorerBarGroup[] newGroups)
        {
            foreach (UltraExplorerBarGroup group in newGroups)
                Add(group);
        }

        public IEnumerator<UltraExplorerBarGroup> GetEnumerator()
        {
            return groups.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return groups.GetEnumerator();
        }
    }

    public class UltraExplorerBar : Control, ISupportInitialize
    {
        private const int Gap = 4;

        private readonly UltraExplorerBarGroupsCollection groups;
        private readonly GroupSettings groupSettings = new GroupSettings();
        private Appearance appearance;
        private UltraExplorerBarItem hotItem;
        private UltraExplorerBarItem pressedItem;
        private Point pressPoint;
        private TextBox editor;
        private UltraExplorerBarItem editedItem;

        public UltraExplorerBar()
        {
            groups = new UltraExplorerBarGroupsCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            AllowDrop = true;
        }

        public event ItemAddedEventHandler ItemAdded;

        public event ItemRemovedEventHandler ItemRemoved;

        public event ItemCheckStateChangedEventHandler ItemCheckStateChanged;

        public event ItemDoubleClickEventHandler ItemDoubleClick;

        public event ItemExitedEditModeEventHandler ItemExitedEditMode;

        public event ItemDroppedEventHandler ItemDropped;

        public event ContextMenuInitializingEventHandler ContextMenuInitializing;

        public UltraExplorerBarGroupsCollection Groups
        {
            get { return groups; }
        }

        public GroupSettings GroupSettings
        {
            get { return groupSettings; }
        }

        public Appearance Appearance
        {
            get { return appearance; }
            set
            {
                appearance = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Style and ViewStyle are only stored; painting never reads them. The real bar changes its
        /// look by them.
        /// </summary>
        public UltraExplorerBarStyle Style { get; set; }

        public UltraExplorerBarViewStyle ViewStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        internal void RaiseItemAdded(UltraExplorerBarItem item)
        {
            if (ItemAdded != null)
                ItemAdded(this, new ItemEventArgs(item));
        }

        internal void RaiseItemRemoved(UltraExplorerBarItem item)
        {
            if (item == editedItem)
                EndEdit(false);
            if (ItemRemoved != null)
                ItemRemoved(this, new ItemEventArgs(item));
        }

        internal void RaiseItemCheckStateChanged(UltraExplorerBarItem item)
        {
            if (ItemCheckStateChanged != null)
                ItemCheckStateChanged(this, new ItemEventArgs(item));
        }

        #region Layout and painting

        private int RowHeight
        {
            get { return Font.Height + 2 * Gap; }
        }

        /// <summary>Calls the visitor with each header and item in the order they are drawn.</summary>
        private void VisitRows(Func<Rectangle, UltraExplorerBarGroup, UltraExplorerBarItem, bool> visit)
        {
            int y = Gap;
            int width = Math.Max(0, ClientSize.Width - 2 * Gap);
            foreach (UltraExplorerBarGroup group in groups)
            {
                if (group.HeaderShown)
                {
                    if (visit(new Rectangle(Gap, y, width, RowHeight), group, null))
                        return;
                    y += RowHeight;
                }
                foreach (UltraExplorerBarItem item in group.Items)
                {
                    if (visit(new Rectangle(Gap, y, width, RowHeight), group, item))
                        return;
                    y += RowHeight;
                }
                y += Gap;
            }
        }

        private Rectangle BoundsOf(UltraExplorerBarItem target)
        {
            Rectangle found = Rectangle.Empty;
            VisitRows((r, g, i) =>
            {
                if (i != target)
                    return false;
                found = r;
                return true;
            });
            return found;
        }

        private void HitTest(Point pt, out UltraExplorerBarGroup group, out UltraExplorerBarItem item)
        {
            UltraExplorerBarGroup hitGroup = null;
            UltraExplorerBarItem hitItem = null;
            VisitRows((r, g, i) =>
            {
                if (!r.Contains(pt))
                    return false;
                hitGroup = g;
                hitItem = i;
                return true;
            });
            group = hitGroup;
            item = hitItem;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color back = appearance != null && !appearance.BackColor.IsEmpty ? appearance.BackColor : BackColor;
            e.Graphics.Clear(back);
            VisitRows((r, g, i) =>
            {
                if (i == null)
                    PaintHeader(e.Graphics, r, g);
                else
                    PaintItem(e.Graphics, r, g, i);
                return false;
            });
            base.OnPaint(e);
        }

        private void PaintHeader(Graphics graphics, Rectangle bounds, UltraExplorerBarGroup group)
        {
            graphics.FillRectangle(SystemBrushes.ControlDark, bounds);
            using (Font bold = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(graphics, group.Text, bold, bounds, SystemColors.ControlLightLight, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }

        /// <summary>
        /// Items here are drawn as flat rows of text with no image, whereas the real bar draws item
        /// images.
        /// </summary>
        private void PaintItem(Graphics graphics, Rectangle bounds, UltraExplorerBarGroup group, UltraExplorerBarItem item)
        {
            ItemAppearances looks = group.ItemSettings.AppearancesSmall;
            Appearance look = item.Checked && looks.CheckedAppearance != null ? looks.CheckedAppearance : looks.Appearance;
            Color back = look != null && !look.BackColor.IsEmpty ? look.BackColor : (item.Checked ? SystemColors.Highlight : BackColor);
            Color fore = look != null && !look.ForeColor.IsEmpty ? look.ForeColor : (item.Checked ? SystemColors.HighlightText : ForeColor);
            bool bold = look != null && look.FontData.Bold == DefaultableBoolean.True;
            using (Brush brush = new SolidBrush(back))
                graphics.FillRectangle(brush, bounds);
            using (Font font = new Font(Font, bold ? FontStyle.Bold : FontStyle.Regular))
            {
                Rectangle textBounds = Rectangle.Inflate(bounds, -Gap, 0);
                TextRenderer.DrawText(graphics, item.Text, font, textBounds, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
            bool hot = item == hotItem && group.ItemSettings.HotTracking == DefaultableBoolean.True;
            Appearance hotLook = looks.HotTrackAppearance;
            Color border = hot ? (hotLook != null && !hotLook.BorderColor.IsEmpty ? hotLook.BorderColor : SystemColors.HotTrack) : SystemColors.ControlDark;
            using (Pen pen = new Pen(border))
                graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
        }

        #endregion

        #region Mouse

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (editor != null)
                EndEdit(true);
            UltraExplorerBarGroup group;
            UltraExplorerBarItem item;
            HitTest(e.Location, out group, out item);
            if (e.Button == MouseButtons.Left)
            {
                pressedItem = item;
                pressPoint = e.Location;
                if (item != null && e.Clicks == 1)
                {
                    if (group.ItemSettings.Style == ItemStyle.StateButton || item.Settings.Style == ItemStyle.StateButton)
                        item.Checked = true;
                }
                else if (item != null && e.Clicks == 2 && ItemDoubleClick != null)
                {
                    ItemDoubleClick(this, new ItemEventArgs(item));
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                ClickArea area = item != null ? ClickArea.Item : (group != null ? ClickArea.GroupHeader : ClickArea.None);
                CancelableContextMenuInitializingEventArgs args = new CancelableContextMenuInitializingEventArgs(area, item);
                if (ContextMenuInitializing != null)
                    ContextMenuInitializing(this, args);
                if (!args.Cancel && args.ContextMenu != null)
                    args.ContextMenu.Show(this, e.Location);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            UltraExplorerBarGroup group;
            UltraExplorerBarItem item;
            HitTest(e.Location, out group, out item);
            if (item != hotItem)
            {
                hotItem = item;
                Invalidate();
            }
            if (pressedItem != null && e.Button == MouseButtons.Left && ItemDropAllowed(pressedItem.Group))
            {
                Size drag = SystemInformation.DragSize;
                Rectangle still = new Rectangle(pressPoint.X - drag.Width / 2, pressPoint.Y - drag.Height / 2, drag.Width, drag.Height);
                if (!still.Contains(e.Location))
                {
                    UltraExplorerBarItem dragged = pressedItem;
                    pressedItem = null;
                    DoDragDrop(dragged, DragDropEffects.Move | DragDropEffects.Copy);
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            pressedItem = null;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (hotItem != null)
            {
                hotItem = null;
                Invalidate();
            }
        }

        private bool ItemDropAllowed(UltraExplorerBarGroup group)
        {
            if (group != null && group.Settings.AllowItemDrop != DefaultableBoolean.Default)
                return group.Settings.AllowItemDrop == DefaultableBoolean.True;
            return groupSettings.AllowItemDrop == DefaultableBoolean.True;
        }

        #endregion

        #region Dragging items

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);
            UltraExplorerBarItem item = drgevent.Data.GetData(typeof(UltraExplorerBarItem)) as UltraExplorerBarItem;
            if (item == null || item.Bar != this)
                return;
            drgevent.Effect = (drgevent.KeyState & 8) != 0 ? DragDropEffects.Copy : DragDropEffects.Move;
        }

        /// <summary>
        /// Puts the dragged item (or, with Ctrl, a new item of the same text) before the item it was
        /// dropped on, or at the end of the group, and raises ItemDropped.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            UltraExplorerBarItem item = drgevent.Data.GetData(typeof(UltraExplorerBarItem)) as UltraExplorerBarItem;
            if (item == null || item.Bar != this)
                return;
            UltraExplorerBarGroup group;
            UltraExplorerBarItem target;
            HitTest(PointToClient(new Point(drgevent.X, drgevent.Y)), out group, out target);
            if (group == null)
                group = item.Group;
            int index = target != null ? group.Items.IndexOf(target) : group.Items.Count;
            if (drgevent.Effect == DragDropEffects.Copy)
            {
                UltraExplorerBarItem copy = new UltraExplorerBarItem(item.Text);
                group.Items.Insert(index, copy, false);
                if (ItemDropped != null)
                    ItemDropped(this, new ItemDroppedEventArgs(copy, ItemDragAction.Copy));
            }
            else if (target != item)
            {
                if (item.Group == group && group.Items.IndexOf(item) < index)
                    index--;
                group.Items.Insert(index, item, false);
                if (ItemDropped != null)
                    ItemDropped(this, new ItemDroppedEventArgs(item, ItemDragAction.Move));
            }
        }

        #endregion

        #region Editing an item's text

        internal void BeginEdit(UltraExplorerBarItem item)
        {
            EndEdit(true);
            Rectangle bounds = BoundsOf(item);
            if (bounds.IsEmpty)
                return;
            editedItem = item;
            editor = new TextBox();
            editor.Text = item.Text;
            editor.Bounds = bounds;
            editor.KeyDown += Editor_KeyDown;
            editor.LostFocus += Editor_LostFocus;
            Controls.Add(editor);
            editor.SelectAll();
            editor.Focus();
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                EndEdit(true);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                EndEdit(false);
            }
        }

        private void Editor_LostFocus(object sender, EventArgs e)
        {
            EndEdit(true);
        }

        /// <summary>Closes the editor, keeping the typed text when asked, and raises ItemExitedEditMode.</summary>
        private void EndEdit(bool keep)
        {
            if (editor == null)
                return;
            TextBox closing = editor;
            UltraExplorerBarItem item = editedItem;
            editor = null;
            editedItem = null;
            closing.KeyDown -= Editor_KeyDown;
            closing.LostFocus -= Editor_LostFocus;
            if (keep)
                item.Text = closing.Text;
            Controls.Remove(closing);
            closing.Dispose();
            if (ItemExitedEditMode != null)
                ItemExitedEditMode(this, new ItemEventArgs(item));
        }

        #endregion
    }
}
