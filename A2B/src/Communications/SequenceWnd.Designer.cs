using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Communications;

namespace Communications
{
    public partial class SequenceWnd
    {
        #region Initialization
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SequenceWnd));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup VisaItem = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ModePaneDrpStrings = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.SequenceWndtoolStrip = new System.Windows.Forms.ToolStrip();
            this.hideButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.exportToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pasteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.downloadButton = new System.Windows.Forms.ToolStripButton();
            this.LaunchButton = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ModePane = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.panel2 = new System.Windows.Forms.Panel();

            this.SequencePane = new Aga.Controls.Tree.TreeViewAdv();
            this.plusMinusColumn = new Aga.Controls.Tree.TreeColumn();
            this.i2caddressColumn = new Aga.Controls.Tree.TreeColumn();
            this.modeColumn = new Aga.Controls.Tree.TreeColumn();
            this.addressWidthColumn = new Aga.Controls.Tree.TreeColumn();
            this.addressColumn = new Aga.Controls.Tree.TreeColumn();
            this.dataWidthColumn = new Aga.Controls.Tree.TreeColumn();
            this.bytesColumn = new Aga.Controls.Tree.TreeColumn();
            this.dataColumn = new Aga.Controls.Tree.TreeColumn();
            this.cellColumn = new Aga.Controls.Tree.TreeColumn();
            this.paramNameColumn = new Aga.Controls.Tree.TreeColumn();
            this.addrIncrColumn = new Aga.Controls.Tree.TreeColumn();
            this.commInterfaceColumn = new Aga.Controls.Tree.TreeColumn();
            this.nodeTextBox0 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox5 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox11 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox6 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox8 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox9 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox10 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox12 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox3 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox4 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox2 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.spiCmdColumn = new Aga.Controls.Tree.TreeColumn();
            this.spiCmdWidthColumn = new Aga.Controls.Tree.TreeColumn();
            this.nodeTextBox7 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox13 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.SequenceWndtoolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModePane)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            //
            // SequenceWndtoolStrip
            //
            this.SequenceWndtoolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.SequenceWndtoolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.SequenceWndtoolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hideButton,
            this.toolStripSeparator3,
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.toolStripSeparator,
            this.exportToolStripButton,
            this.toolStripSeparator4,
            this.cutToolStripButton,
            this.copyToolStripButton,
            this.pasteToolStripButton,
            this.toolStripSeparator2,
            this.downloadButton,
            this.LaunchButton});
            this.SequenceWndtoolStrip.Location = new System.Drawing.Point(0, 0);
            this.SequenceWndtoolStrip.Name = "SequenceWndtoolStrip";
            this.SequenceWndtoolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.SequenceWndtoolStrip.Size = new System.Drawing.Size(714, 25);
            this.SequenceWndtoolStrip.TabIndex = 1;
            this.SequenceWndtoolStrip.TabStop = true;
            this.SequenceWndtoolStrip.Text = "toolStrip";
            //
            // hideButton
            //
            this.hideButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.hideButton.Enabled = false;
            this.hideButton.Image = ((System.Drawing.Image)(resources.GetObject("hideButton.Image")));
            this.hideButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.hideButton.Name = "hideButton";
            this.hideButton.Size = new System.Drawing.Size(23, 22);
            this.hideButton.Text = "Hide";
            this.hideButton.ToolTipText = "Hide Sequence editor";
            this.hideButton.Visible = false;
            this.hideButton.Click += new System.EventHandler(this.hideButton_Click);
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            //
            // newToolStripButton
            //
            this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripButton.Image")));
            this.newToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.newToolStripButton.Text = "New";
            this.newToolStripButton.ToolTipText = "Delete all lines";
            this.newToolStripButton.Click += new System.EventHandler(this.ToolStripButton_Click);
            //
            // openToolStripButton
            //
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripButton.Image")));
            this.openToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.openToolStripButton.Text = "Open";
            this.openToolStripButton.ToolTipText = "Open sequence file";
            this.openToolStripButton.Click += new System.EventHandler(this.ToolStripButton_Click);
            //
            // saveToolStripButton
            //
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Enabled = false;
            this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.saveToolStripButton.Text = "Save";
            this.saveToolStripButton.ToolTipText = "Save current sequence to file";
            this.saveToolStripButton.Click += new System.EventHandler(this.ToolStripButton_Click);
            //
            // toolStripSeparator
            //
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            //
            // exportToolStripButton
            //
            this.exportToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.exportToolStripButton.Enabled = false;
            this.exportToolStripButton.Image = A2B.Properties.Resources.SaveResults;
            this.exportToolStripButton.ImageTransparentColor = System.Drawing.Color.White;
            this.exportToolStripButton.Name = "exportToolStripButton";
            this.exportToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.exportToolStripButton.Text = "Register View";
            this.exportToolStripButton.ToolTipText = "Display contents of selected register address";
            this.exportToolStripButton.Click += new System.EventHandler(this.export_Close);
            //
            // toolStripSeparator4
            //
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            //
            // cutToolStripButton
            //
            this.cutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cutToolStripButton.Enabled = false;
            this.cutToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("cutToolStripButton.Image")));
            this.cutToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cutToolStripButton.Name = "cutToolStripButton";
            this.cutToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.cutToolStripButton.Text = "Ctrl+X";
            this.cutToolStripButton.ToolTipText = "Cut selected line(s)";
            this.cutToolStripButton.Click += new System.EventHandler(this.ToolStripButton_Click);
            //
            // copyToolStripButton
            //
            this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copyToolStripButton.Enabled = false;
            this.copyToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripButton.Image")));
            this.copyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolStripButton.Name = "copyToolStripButton";
            this.copyToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.copyToolStripButton.Text = "Copy";
            this.copyToolStripButton.ToolTipText = "Copy selected line(s)";
            this.copyToolStripButton.Click += new System.EventHandler(this.ToolStripButton_Click);
            //
            // pasteToolStripButton
            //
            this.pasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pasteToolStripButton.Enabled = false;
            this.pasteToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("pasteToolStripButton.Image")));
            this.pasteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pasteToolStripButton.Name = "pasteToolStripButton";
            this.pasteToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.pasteToolStripButton.Text = "Paste";
            this.pasteToolStripButton.ToolTipText = "Paste line(s) before selected line";
            this.pasteToolStripButton.Click += new System.EventHandler(this.ToolStripButton_Click);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            //
            // downloadButton
            //
            this.downloadButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.downloadButton.Enabled = false;
            this.downloadButton.Image = A2B.Properties.Resources.SequenceDownload;
            this.downloadButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.downloadButton.Name = "downloadButton";
            this.downloadButton.Size = new System.Drawing.Size(23, 22);
            this.downloadButton.Text = "F2";
            this.downloadButton.ToolTipText = "Download Sequence";
            this.downloadButton.Click += new System.EventHandler(this.ToolStripButton_Click);
            //
            // LaunchButton
            //
            this.LaunchButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LaunchButton.Enabled = false;
            this.LaunchButton.Image = ((System.Drawing.Image)(resources.GetObject("LaunchButton.Image")));
            this.LaunchButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.LaunchButton.Name = "LaunchButton";
            this.LaunchButton.Size = new System.Drawing.Size(23, 22);
            this.LaunchButton.Text = "F5";
            this.LaunchButton.ToolTipText = "Download and Launch sequence";
            this.LaunchButton.Click += new System.EventHandler(this.ToolStripButton_Click);
            //
            // splitContainer1
            //
            this.splitContainer1.BackColor = System.Drawing.Color.AliceBlue;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            //
            // splitContainer1.Panel1
            //
            this.splitContainer1.Panel1.Controls.Add(this.ModePane);
            //
            // splitContainer1.Panel2
            //
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Size = new System.Drawing.Size(714, 373);
            this.splitContainer1.SplitterDistance = 100;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 2;
            //
            // ModePane
            //
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            appearance1.BackColor2 = System.Drawing.SystemColors.Control;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance1.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            this.ModePane.Appearance = appearance1;
            this.ModePane.Dock = System.Windows.Forms.DockStyle.Fill;

            // First item in Visa pane
            ModePaneDrpStrings.Checked = true;
            ModePaneDrpStrings.Settings.AllowEdit = Infragistics.Win.DefaultableBoolean.True;
            ModePaneDrpStrings.Text = "Sony";
            VisaItem.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] { ModePaneDrpStrings });

            VisaItem.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.True;
            appearance2.BackColor = System.Drawing.Color.AliceBlue;
            appearance2.FontData.BoldAsString = "True";
            appearance2.ForeColor = System.Drawing.Color.Black;
            VisaItem.ItemSettings.AppearancesSmall.ActiveAppearance = appearance2;
            appearance3.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance3.FontData.BoldAsString = "False";
            appearance3.ForeColor = System.Drawing.Color.DimGray;
            VisaItem.ItemSettings.AppearancesSmall.Appearance = appearance3;
            appearance4.BackColor = System.Drawing.Color.AliceBlue;
            appearance4.FontData.BoldAsString = "True";
            appearance4.ForeColor = System.Drawing.Color.Black;
            VisaItem.ItemSettings.AppearancesSmall.CheckedAppearance = appearance4;
            appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            VisaItem.ItemSettings.AppearancesSmall.HotTrackAppearance = appearance5;
            VisaItem.ItemSettings.HotTrackBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            VisaItem.ItemSettings.HotTracking = Infragistics.Win.DefaultableBoolean.True;
            VisaItem.ItemSettings.HotTrackStyle = Infragistics.Win.UltraWinExplorerBar.ItemHotTrackStyle.HighlightEntireItem;
            VisaItem.ItemSettings.MaxLines = 3;
            VisaItem.ItemSettings.ReserveImageSpace = Infragistics.Win.DefaultableBoolean.False;
            VisaItem.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.StateButton;
            VisaItem.ItemSettings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.False;
            VisaItem.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.False;
            VisaItem.Text = "Visa";
            this.ModePane.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] { VisaItem });
            this.ModePane.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ModePane.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.True;
            this.ModePane.GroupSettings.HotTracking = Infragistics.Win.DefaultableBoolean.False;
            this.ModePane.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.LargeImagesWithText;
            this.ModePane.Location = new System.Drawing.Point(0, 0);
            this.ModePane.Name = "ModePane";
            this.ModePane.Size = new System.Drawing.Size(100, 373);
            this.ModePane.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.ExplorerBar;
            this.ModePane.TabIndex = 0;
            this.ModePane.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            this.ModePane.ContextMenuInitializing += new Infragistics.Win.UltraWinExplorerBar.ContextMenuInitializingEventHandler(this.ModePane_ContextMenuInitializing);
            this.ModePane.ItemAdded += new Infragistics.Win.UltraWinExplorerBar.ItemAddedEventHandler(this.ModePane_ItemAdded);
            this.ModePane.ItemCheckStateChanged += new Infragistics.Win.UltraWinExplorerBar.ItemCheckStateChangedEventHandler(this.ModePane_ItemCheckStateChanged);
            this.ModePane.ItemDoubleClick += new Infragistics.Win.UltraWinExplorerBar.ItemDoubleClickEventHandler(this.ModePane_ItemDoubleClick);
            this.ModePane.ItemDropped += new Infragistics.Win.UltraWinExplorerBar.ItemDroppedEventHandler(this.ModePane_ItemDropped);
            this.ModePane.ItemExitedEditMode += new Infragistics.Win.UltraWinExplorerBar.ItemExitedEditModeEventHandler(this.ModePane_ItemExitedEditMode);
            this.ModePane.ItemRemoved += new Infragistics.Win.UltraWinExplorerBar.ItemRemovedEventHandler(this.ModePane_ItemRemoved);
            //
            // panel2
            //
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.SequencePane);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(613, 373);
            this.panel2.TabIndex = 2;

            //
            //SequencePane
            //
            this.SequencePane.AllowColumnReorder = true;
            this.SequencePane.AllowDrop = true;
            this.SequencePane.BackColor = System.Drawing.Color.AliceBlue;
            this.SequencePane.Columns.Add(this.plusMinusColumn);
            this.SequencePane.Columns.Add(this.i2caddressColumn);
            this.SequencePane.Columns.Add(this.modeColumn);
            this.SequencePane.Columns.Add(this.spiCmdWidthColumn);
            this.SequencePane.Columns.Add(this.spiCmdColumn);
            this.SequencePane.Columns.Add(this.addressWidthColumn);
            this.SequencePane.Columns.Add(this.addressColumn);
            this.SequencePane.Columns.Add(this.dataWidthColumn);
            this.SequencePane.Columns.Add(this.bytesColumn);
            this.SequencePane.Columns.Add(this.dataColumn);
            this.SequencePane.Columns.Add(this.cellColumn);
            this.SequencePane.Columns.Add(this.paramNameColumn);
            this.SequencePane.Columns.Add(this.addrIncrColumn);
            this.SequencePane.Columns.Add(this.commInterfaceColumn);
            this.SequencePane.DefaultToolTipProvider = null;
            this.SequencePane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SequencePane.DragDropMarkColor = System.Drawing.Color.Black;
            this.SequencePane.DragDropMarkWidth = 0F;
            this.SequencePane.ForeColor = Color.Black;
            this.SequencePane.GridLineStyle = ((Aga.Controls.Tree.GridLineStyle)(((Aga.Controls.Tree.GridLineStyle.Horizontal | Aga.Controls.Tree.GridLineStyle.Vertical))));
            this.SequencePane.HighlightDropPosition = false;
            this.SequencePane.Indent = 4;
            this.SequencePane.LineColor = System.Drawing.Color.SlateGray;
            this.SequencePane.Location = new System.Drawing.Point(0, 0);
            this.SequencePane.Model = null;
            this.SequencePane.Name = "SequencePane";
            this.SequencePane.NodeControls.Add(this.nodeTextBox0);
            this.SequencePane.NodeControls.Add(this.nodeTextBox1);
            this.SequencePane.NodeControls.Add(this.nodeTextBox5);
            this.SequencePane.NodeControls.Add(this.nodeTextBox11);
            this.SequencePane.NodeControls.Add(this.nodeTextBox6);
            this.SequencePane.NodeControls.Add(this.nodeTextBox8);
            this.SequencePane.NodeControls.Add(this.nodeTextBox9);
            this.SequencePane.NodeControls.Add(this.nodeTextBox10);
            this.SequencePane.NodeControls.Add(this.nodeTextBox12);
            this.SequencePane.NodeControls.Add(this.nodeTextBox3);
            this.SequencePane.NodeControls.Add(this.nodeTextBox4);
            this.SequencePane.NodeControls.Add(this.nodeTextBox2);
            this.SequencePane.NodeControls.Add(this.nodeTextBox7);
            this.SequencePane.NodeControls.Add(this.nodeTextBox13);
            this.SequencePane.SelectedNode = null;
            this.SequencePane.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.Multi;
            this.SequencePane.ShowLines = false;
            this.SequencePane.ShowNodeToolTips = true;
            this.SequencePane.Size = new System.Drawing.Size(613, 373);
            this.SequencePane.TabIndex = 2;
            this.SequencePane.Text = "treeViewAdv1";
            this.SequencePane.UseColumns = true;
            this.SequencePane.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.SequencePane_ItemDrag);
            this.SequencePane.SelectionChanged += new System.EventHandler(this.SequencePane_SelectionChanged);
            this.SequencePane.Click += new System.EventHandler(this.SequencePane_Click);
            this.SequencePane.DragDrop += new System.Windows.Forms.DragEventHandler(this.SequencePane_DragDrop);
            this.SequencePane.DragOver += new System.Windows.Forms.DragEventHandler(this.SequencePane_DragOver);
            this.SequencePane.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeViewAdv1_KeyDown);
            this.SequencePane.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeViewAdv1_MouseUp);
            //
            // plusMinusColumn
            //
            this.plusMinusColumn.AllowReorder = false;
            this.plusMinusColumn.Header = "";
            this.plusMinusColumn.MaxColumnWidth = 18;
            this.plusMinusColumn.MinColumnWidth = 18;
            this.plusMinusColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.plusMinusColumn.TooltipText = null;
            this.plusMinusColumn.Width = 18;
            //
            //i2caddressColumn
            //
            this.i2caddressColumn.AllowReorder = true;
            this.i2caddressColumn.Header = "I2C Addr";
            this.i2caddressColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.i2caddressColumn.TooltipText = null;
            //
            // modeColumn
            //
            this.modeColumn.AllowReorder = true;
            this.modeColumn.Header = "Mode";
            this.modeColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.modeColumn.TooltipText = null;
            this.modeColumn.Width = 85;
            //
            // addressWidthColumn
            //
            this.addressWidthColumn.AllowReorder = true;
            this.addressWidthColumn.Header = "Abits";
            this.addressWidthColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.addressWidthColumn.TooltipText = null;
            this.addressWidthColumn.Width = 40;
            //
            // addressColumn
            //
            this.addressColumn.AllowReorder = true;
            this.addressColumn.Header = "Addr";
            this.addressColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.addressColumn.TooltipText = null;
            //
            // dataWidthColumn
            //
            this.dataWidthColumn.AllowReorder = true;
            this.dataWidthColumn.Header = "Dbits";
            this.dataWidthColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.dataWidthColumn.TooltipText = null;
            this.dataWidthColumn.Width = 40;
            //
            // bytesColumn
            //
            this.bytesColumn.AllowReorder = true;
            this.bytesColumn.Header = "Bytes";
            this.bytesColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.bytesColumn.TooltipText = null;
            this.bytesColumn.Width = 40;
            //
            // dataColumn
            //
            this.dataColumn.AllowReorder = true;
            this.dataColumn.Header = "Data";
            this.dataColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.dataColumn.TooltipText = null;
            this.dataColumn.Width = 165;
            //
            // cellColumn
            //
            this.cellColumn.AllowReorder = true;
            this.cellColumn.Header = "Cell";
            this.cellColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.cellColumn.TooltipText = null;
            this.cellColumn.Width = 80;
            //
            // paramNameColumn
            //
            this.paramNameColumn.AllowReorder = true;
            this.paramNameColumn.Header = "Param";
            this.paramNameColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.paramNameColumn.TooltipText = null;
            this.paramNameColumn.Width = 95;
            //
            // addrIncrColumn
            //
            this.addrIncrColumn.AllowReorder = true;
            this.addrIncrColumn.Header = "Inc";
            this.addrIncrColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.addrIncrColumn.TooltipText = null;
            this.addrIncrColumn.Width = 40;
            //
            // commInterfaceColumn
            //
            this.commInterfaceColumn.AllowReorder = true;
            this.commInterfaceColumn.Header = "Interface";
            this.commInterfaceColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.commInterfaceColumn.TooltipText = null;
            this.commInterfaceColumn.Width = 40;
            //
            // nodeTextBox0
            //
            this.nodeTextBox0.DataPropertyName = "Number";
            this.nodeTextBox0.EditEnabled = false;
            this.nodeTextBox0.IncrementalSearchEnabled = true;
            this.nodeTextBox0.LeftMargin = 0;
            this.nodeTextBox0.ParentColumn = this.plusMinusColumn;
            //
            // nodeTextBox1
            //
            this.nodeTextBox1.DataPropertyName = "ModeText";
            this.nodeTextBox1.EditEnabled = false;
            this.nodeTextBox1.IncrementalSearchEnabled = true;
            this.nodeTextBox1.LeftMargin = 3;
            this.nodeTextBox1.ParentColumn = this.modeColumn;
            this.nodeTextBox1.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            //
            // nodeTextBox5
            //
            this.nodeTextBox5.DataPropertyName = "ParamAddress";
            this.nodeTextBox5.EditOnDblClick = true;
            this.nodeTextBox5.IncrementalSearchEnabled = true;
            this.nodeTextBox5.LeftMargin = 3;
            this.nodeTextBox5.ParentColumn = this.addressColumn;
            this.nodeTextBox5.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            //
            // nodeTextBox11
            //
            this.nodeTextBox11.DataPropertyName = "I2CAddress";
            this.nodeTextBox11.EditOnDblClick = true;
            this.nodeTextBox11.IncrementalSearchEnabled = true;
            this.nodeTextBox11.LeftMargin = 3;
            this.nodeTextBox11.ParentColumn = this.i2caddressColumn;
            this.nodeTextBox11.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            //
            // nodeTextBox6
            //
            this.nodeTextBox6.DataPropertyName = "DataText";
            this.nodeTextBox6.EditOnDblClick = true;
            this.nodeTextBox6.IncrementalSearchEnabled = true;
            this.nodeTextBox6.LeftMargin = 3;
            this.nodeTextBox6.ParentColumn = this.dataColumn;
            this.nodeTextBox6.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            //
            // nodeTextBox8
            //
            this.nodeTextBox8.DataPropertyName = "ByteText";
            this.nodeTextBox8.EditOnDblClick = true;
            this.nodeTextBox8.IncrementalSearchEnabled = true;
            this.nodeTextBox8.LeftMargin = 3;
            this.nodeTextBox8.ParentColumn = this.bytesColumn;
            this.nodeTextBox8.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            //
            // nodeTextBox9
            //
            this.nodeTextBox9.DataPropertyName = "AddressWidthText";
            this.nodeTextBox9.EditOnDblClick = true;
            this.nodeTextBox9.IncrementalSearchEnabled = true;
            this.nodeTextBox9.LeftMargin = 3;
            this.nodeTextBox9.ParentColumn = this.addressWidthColumn;
            this.nodeTextBox9.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            //
            // nodeTextBox10
            //
            this.nodeTextBox10.DataPropertyName = "DataWidthText";
            this.nodeTextBox10.EditOnDblClick = true;
            this.nodeTextBox10.IncrementalSearchEnabled = true;
            this.nodeTextBox10.LeftMargin = 3;
            this.nodeTextBox10.ParentColumn = this.dataWidthColumn;
            this.nodeTextBox10.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            //
            // nodeTextBox12
            //
            this.nodeTextBox12.DataPropertyName = "AddressIncrementText";
            this.nodeTextBox12.EditOnDblClick = true;
            this.nodeTextBox12.IncrementalSearchEnabled = true;
            this.nodeTextBox12.LeftMargin = 3;
            this.nodeTextBox12.ParentColumn = this.addrIncrColumn;
            this.nodeTextBox12.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            //
            // nodeTextBox3
            //
            this.nodeTextBox3.DataPropertyName = "CellText";
            this.nodeTextBox3.EditOnDblClick = true;
            this.nodeTextBox3.IncrementalSearchEnabled = true;
            this.nodeTextBox3.LeftMargin = 3;
            this.nodeTextBox3.ParentColumn = this.cellColumn;
            this.nodeTextBox3.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            //
            // nodeTextBox4
            //
            this.nodeTextBox4.DataPropertyName = "ParamName";
            this.nodeTextBox4.EditOnDblClick = true;
            this.nodeTextBox4.IncrementalSearchEnabled = true;
            this.nodeTextBox4.LeftMargin = 3;
            this.nodeTextBox4.ParentColumn = this.paramNameColumn;
            this.nodeTextBox4.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            //
            // nodeTextBox2
            //
            this.nodeTextBox2.DataPropertyName = "CommInterfaceText";
            this.nodeTextBox2.EditOnDblClick = true;
            this.nodeTextBox2.IncrementalSearchEnabled = true;
            this.nodeTextBox2.LeftMargin = 3;
            this.nodeTextBox2.ParentColumn = this.commInterfaceColumn;
            this.nodeTextBox2.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            //
            // spiCmdColumn
            //
            this.spiCmdColumn.AllowReorder = true;
            this.spiCmdColumn.Header = "Write Data";
            this.spiCmdColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.spiCmdColumn.TooltipText = null;
            //
            // spiCmdWidthColumn
            //
            this.spiCmdWidthColumn.AllowReorder = true;
            this.spiCmdWidthColumn.Header = "B-Wdth";
            this.spiCmdWidthColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.spiCmdWidthColumn.TooltipText = null;
            //
            // nodeTextBox7
            //
            this.nodeTextBox7.DataPropertyName = "SpiCmdText";
            this.nodeTextBox7.EditOnDblClick = true;
            this.nodeTextBox7.IncrementalSearchEnabled = true;
            this.nodeTextBox7.LeftMargin = 3;
            this.nodeTextBox7.ParentColumn = this.spiCmdColumn;
            this.nodeTextBox7.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            //
            // nodeTextBox13
            //
            this.nodeTextBox13.DataPropertyName = "SpiCmdWidthText";
            this.nodeTextBox13.EditOnDblClick = true;
            this.nodeTextBox13.IncrementalSearchEnabled = true;
            this.nodeTextBox13.LeftMargin = 3;
            this.nodeTextBox13.ParentColumn = this.spiCmdWidthColumn;
            this.nodeTextBox13.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            //
            // SequenceWnd
            //
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.SequenceWndtoolStrip);
            this.Name = "SequenceEditor";
            this.Size = new System.Drawing.Size(714, 398);
            this.SequenceWndtoolStrip.ResumeLayout(false);
            this.SequenceWndtoolStrip.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ModePane)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
