/*
 * Builds the register-view interface in one constructor: a TabControl with its tabs along the
 * bottom, one page per register-database entry whose nodeType matches, and two panels placed on
 * the first page only. The left panel is a scrollable table of 32 fixed rows. Each row's checkbox,
 * radio button, name label, address label and value box go into five parallel lists in
 * TabPagesCtrls.aTabRegs, so one index names one row. The right panel holds a description field, a
 * picture box, a description label and eight bit label and button pairs kept in
 * TabPagesCtrls.aTabRegBitFields. No register data is loaded here: every control starts with
 * placeholder text and the "DN00" tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using A2BAnalyzer;
using System.Drawing;
using Northwoods.Go;

namespace A2B.NodeProperties
{
    public partial class RegViewWinCtrls
    {
        /// <summary>
        /// Builds one tab page per register-database entry whose aNode equals nodeType. The tabs
        /// keep the order of regDB, and each tab is captioned with that entry's aGrpName. At least
        /// one entry must match: the panels at the end are added to Tabs[0], so an empty match
        /// throws IndexOutOfRangeException there. Only the first tab gets the register table and
        /// the bit panel in this constructor; every other tab starts empty.
        /// </summary>
        public RegViewWinCtrls(aA2BRegDB[] regDB, string nodeType)
        {
            // Register width in bits. It matches the eight bit buttons built further down, so if
            // this changes, the bit-button section has to change with it.
            A2B_REG_WIDTH = 8;
            // Both selection lists start empty; nothing in this constructor adds to them.
            aCheckBoxSel = new List<bool[]>();
            // aReadRegSel holds strings and aCheckBoxSel holds bool arrays. Both are new objects
            // per instance, so one RegViewWinCtrls never sees another instance's selections
            // through these fields.
            aReadRegSel = new List<string>();

            // The lambdas below capture this local. The count and the filtered array use the same
            // predicate, so count always equals aTabRegs1.Length.
            var nodeType1 = nodeType;
            // TabPagesCtrls is the single container for every panel, label and list built below.
            // There is one per RegViewWinCtrls, not one per tab, even when Tabs ends up holding
            // several pages.
            TabPagesCtrls = new aTabGUIComp();
            // With regDB empty or with no matching node, count is 0 and all the arrays below are
            // created with length 0.
            var count = regDB.Count(x => x.nodeType == nodeType1);
            // Where keeps the source order, so aTabRegs1[i] is the i-th matching entry of regDB.
            // Example: with entries for node types A, B, A in that order and nodeType A, count is
            // 2 and aTabRegs1 holds the first and third entries. A null regDB already fails at the
            // Count call above with ArgumentNullException, and a null element fails inside the
            // lambda with NullReferenceException.
            aA2BRegDB[] aTabRegs1 = regDB.Where(x => x.nodeType == nodeType1).ToArray();
            // Create each tab
            Tabs = new TabPage[count];
            // One bridge per tab, kept at the same index as its TabPage in Tabs.
            CtrlModelBridge = new CtrlToModelBridge[count];

            // count equals aTabRegs1.Length, so the index i is valid for Tabs, CtrlModelBridge and
            // aTabRegs1 alike. With count 0 the body never runs.
            for (int i = 0; i < count; i++)
            {
                // A new TabPage is created on every pass, so no page instance is shared between
                // two tabs.
                Tabs[i] = new TabPage();
                // The bridge is built with its parameterless constructor and is not connected to
                // any control here. Its only link to its tab is the shared index i.
                CtrlModelBridge[i] = new CtrlToModelBridge();
                // The suffix is the tab index, so "RegView_0" is the page that receives the panels
                // below.
                Tabs[i].Name = "RegView_" + i;
                // The caption comes from the filtered array. Tab 0 shows the aGrpName of the first
                // matching entry, tab 1 the second, and so on.
                Tabs[i].Text = aTabRegs1[i].aGrpName;
                // AutoScroll lets the page scroll if the two panels do not fit inside its client
                // area. Together the panels reach x 669 and y 462 (2 + 460).
                Tabs[i].AutoScroll = true;
                Tabs[i].ToolTipText = Tabs[i].ToolTipText;
            }
            // Create the TabControl
            RegViewCtrl = new TabControl();
            // Tab headers sit along the bottom edge, which leaves the full top of the page for the
            // two panels.
            RegViewCtrl.Alignment = TabAlignment.Bottom;
            // Location is relative to the control's parent, so the tab control sits 3 pixels in
            // from the parent's top-left corner.
            RegViewCtrl.Location = new System.Drawing.Point(3, 3);
            // The Name is the same fixed string for every instance of this class.
            RegViewCtrl.Name = "RegViewCtrl";
            // Setting SelectedIndex while the control has no pages yet has no visible effect; the
            // first page added below becomes the selected one.
            RegViewCtrl.SelectedIndex = 0;
            // 683 x 491 is large enough to hold both panels side by side: the left panel spans x 2
            // to 237, the right one x 239 to 669, and both are 460 high starting at y 2.
            RegViewCtrl.Size = new System.Drawing.Size(683, 491);
            // TabIndex 0 puts the tab control first in the keyboard tab order among the controls
            // that share its parent.
            RegViewCtrl.TabIndex = 0;

            // Pages are added in index order, so each tab's position in the control equals its
            // index in Tabs and CtrlModelBridge.
            for (int i = 0; i < Tabs.Count(); i++)
            {
                // Adding a TabPage to a TabControl's Controls collection also appends it to
                // TabPages, which is what makes it show as a tab.
                RegViewCtrl.Controls.Add(Tabs[i]);
            }

            #region Tab Controls

            // Create the Tab Pages
            TabPagesCtrls.sTabPanels[0] = new Panel();
            // The left panel is 460 high but holds 32 rows that run down to y 942, so AutoScroll
            // below is what makes the lower rows reachable.
            TabPagesCtrls.sTabPanels[0].Size = new Size(235, 460);
            // MintCream fills the table panel behind all 32 rows. The right panel uses White,
            // which keeps the two panels visually apart.
            TabPagesCtrls.sTabPanels[0].BackColor = Color.MintCream;
            // The panel is placed at x 2. Its 235 width plus a 2-pixel gap gives the right panel's
            // x of 239.
            TabPagesCtrls.sTabPanels[0].Location = new Point(2, 2);
            // The value column ends at x 212 (180 + 32), which is 23 pixels short of the 235-pixel
            // panel width. That leaves room for the vertical scrollbar AutoScroll shows once the
            // rows pass the panel's height.
            TabPagesCtrls.sTabPanels[0].AutoScroll = true;
            // FixedSingle draws a one-pixel line around the panel. This panel ends at x 237 (2 +
            // 235) and the right panel starts at 239, so the two borders do not touch.
            TabPagesCtrls.sTabPanels[0].BorderStyle = BorderStyle.FixedSingle;

            #region Table Header
            //  ChkBox  Reg  Addr  Val
            //    O    ABCD   00   00
            //
            TabPagesCtrls.nRegsLbl[0] = new Label();
            // The header x positions 60, 120 and 180 line up roughly with the name (x 50), address
            // (x 128) and value (x 180) columns of the rows below. The header y of 20 sits above
            // the first row at y 54.
            TabPagesCtrls.nRegsLbl[0].Name = "lblNodes_0";
            // The names lblNodes_0 to lblNodes_2 follow each header's index in nRegsLbl, unlike
            // the register-name labels further down.
            TabPagesCtrls.nRegsLbl[0].Location = new Point(60, 20);
            // No header caption sits over the checkbox at x 10 or the radio button at x 35. The
            // first caption starts at x 60.
            TabPagesCtrls.nRegsLbl[0].Text = "Reg";
            // AutoSize lets each header take the width of its bold text, so no fixed width has to
            // match the caption length.
            TabPagesCtrls.nRegsLbl[0].AutoSize = true;
            // Black is set explicitly rather than inherited, so the headers stay black even if the
            // panel's ForeColor is later changed.
            TabPagesCtrls.nRegsLbl[0].ForeColor = Color.Black;
            // The bold font is derived from the label's own default font. The two labels below
            // derive theirs from this label's font, which is already bold; the result is the same
            // bold style either way.
            TabPagesCtrls.nRegsLbl[0].Font = new Font(TabPagesCtrls.nRegsLbl[0].Font, FontStyle.Bold);
            //
            TabPagesCtrls.nRegsLbl[1] = new Label();
            TabPagesCtrls.nRegsLbl[1].Name = "lblNodes_1";
            // Addr sits 60 pixels right of Reg, the same spacing as Val after it. The address
            // column of the rows starts 8 pixels further right, at x 128.
            TabPagesCtrls.nRegsLbl[1].Location = new Point(120, 20);
            TabPagesCtrls.nRegsLbl[1].Text = "Addr";
            TabPagesCtrls.nRegsLbl[1].AutoSize = true;
            TabPagesCtrls.nRegsLbl[1].ForeColor = Color.Black;
            // This reads nRegsLbl[0].Font, so the Reg header's font line must run before this one
            // for the bold style to carry over from it.
            TabPagesCtrls.nRegsLbl[1].Font = new Font(TabPagesCtrls.nRegsLbl[0].Font, FontStyle.Bold);
            //
            TabPagesCtrls.nRegsLbl[2] = new Label();
            TabPagesCtrls.nRegsLbl[2].Name = "lblNodes_2";
            // Val at x 180 is the only header that lines up exactly with its column: the value
            // boxes also start at x 180.
            TabPagesCtrls.nRegsLbl[2].Location = new Point(180, 20);
            TabPagesCtrls.nRegsLbl[2].Text = "Val";
            TabPagesCtrls.nRegsLbl[2].AutoSize = true;
            TabPagesCtrls.nRegsLbl[2].ForeColor = Color.Black;
            TabPagesCtrls.nRegsLbl[2].Font = new Font(TabPagesCtrls.nRegsLbl[0].Font, FontStyle.Bold);
            //
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.nRegsLbl[0]);
            // The three headers are added first, so they occupy indexes 0 to 2 of the left panel's
            // Controls collection. The row controls follow from index 3.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.nRegsLbl[1]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.nRegsLbl[2]);
            #endregion

            #region Register table
            //  ChkBox  Reg  Addr  Val
            //    O    ABCD   00   00
            //
            // use tab specific array instances
            CheckBox ackBox = new CheckBox();
            // Every register row adds one control to each of five parallel lists in the same
            // order: checkbox, radio button, name, address, value. Index i in every list therefore
            // refers to row i. The literal indexes used below only hold as long as these Adds run
            // in this order, starting from empty lists.
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            // Row 0 is built in two steps. Its five controls are first created and appended to
            // their lists, and only then configured through index 0. Each Add must therefore come
            // before the first [0] access on its list, or that access throws
            // ArgumentOutOfRangeException.
            RadioButton aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            Label aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            Label aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            // The value column uses a TextBox rather than a Label, which makes it the only column
            // in the row that accepts typed text.
            TextBox aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);
            #endregion//Register table

            #region Registers for panel 1
            // Row layout rule, shared by all 32 rows. The checkbox, name, address and value
            // controls of row i sit at y = 54 + 28*i, and the radio button sits 2 pixels higher at
            // y = 52 + 28*i. For example, row 10 gives 54 + 280 = 334 and 332; row 31 gives 54 +
            // 868 = 922 and 920. The x columns are fixed: checkbox 10, radio 35, name 50, address
            // 128, value 180.
            TabPagesCtrls.aTabRegs.schkboxName[0].Name = "chkbox_0";
            // Row 0 sets the base of the layout rule. Its y of 54 is 34 pixels below the header
            // captions at y 20.
            TabPagesCtrls.aTabRegs.schkboxName[0].Location = new Point(10, 54);
            TabPagesCtrls.aTabRegs.schkboxName[0].AutoSize = true;
            // The radio-button names RB_reg0 to RB_reg31 follow the row index, as do the chkbox_,
            // RegAddr_ and texBoxRegVal_ names. Only the RegName_ labels break this pattern.
            TabPagesCtrls.aTabRegs.sRbBtn[0].Name = "RB_reg0";
            TabPagesCtrls.aTabRegs.sRbBtn[0].Location = new Point(35, 52);
            TabPagesCtrls.aTabRegs.sRbBtn[0].AutoSize = true;
            // All 32 radio buttons are added to the same panel, so Windows Forms treats them as
            // one group, and checking any one of them unchecks the others. Row 0 is the only row
            // that starts checked, so exactly one row is selected on creation.
            TabPagesCtrls.aTabRegs.sRbBtn[0].Checked = true;
            // The text is empty so the radio button takes up only its glyph and does not run into
            // the name label at x 50.
            TabPagesCtrls.aTabRegs.sRbBtn[0].Text = "";
            // The numeric suffix in the RegName_ names does not follow the row index (row 0 is 43,
            // row 1 is 33, and so on). Code that looks these labels up by name has to use these
            // exact strings, not the row number.
            TabPagesCtrls.aTabRegs.sRegName[0].Name = "RegName_43";
            // The name column has 78 pixels (x 50 to 128) before the address label. A wider name
            // text would overlap the address, and because the name label is added first it would
            // be drawn over it.
            TabPagesCtrls.aTabRegs.sRegName[0].Location = new Point(50, 54);
            TabPagesCtrls.aTabRegs.sRegName[0].AutoSize = true;
            // The name text starts empty. With AutoSize, the label has no visible width until text
            // is assigned.
            TabPagesCtrls.aTabRegs.sRegName[0].Text = "";
            // RegAddr_0 follows the row index, even though the name label in the same row is
            // RegName_43.
            TabPagesCtrls.aTabRegs.sRegAddName[0].Name = "RegAddr_0";
            TabPagesCtrls.aTabRegs.sRegAddName[0].Location = new Point(128, 54);
            TabPagesCtrls.aTabRegs.sRegAddName[0].AutoSize = true;
            // The address label shows only the "0x" prefix here. The hex digits are expected to be
            // appended when the row is filled.
            TabPagesCtrls.aTabRegs.sRegAddName[0].Text = "0x";
            // Address labels and value boxes both carry "DN00" in Tag as the not-filled marker, so
            // code checking whether a row is in use can test either one.
            TabPagesCtrls.aTabRegs.sRegAddName[0].Tag = "DN00"; // indicate the register is non-filled (N/F)
            // Brown text on the address marks a row that has not been filled yet.
            TabPagesCtrls.aTabRegs.sRegAddName[0].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[0].Name = "texBoxRegVal_0";
            TabPagesCtrls.aTabRegs.sRegValName[0].Location = new Point(180, 54);
            // For a TextBox, AutoSize affects only the height. The explicit Size a few lines below
            // fixes the box at 32 x 20, which is enough for two hex digits.
            TabPagesCtrls.aTabRegs.sRegValName[0].AutoSize = true;
            // Every value box starts at "00" except rows 16 and 30, which start at "64".
            TabPagesCtrls.aTabRegs.sRegValName[0].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[0].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[0].Tag = "DN00";
            // Every value box is set enabled. The only controls this constructor leaves disabled
            // are the last three bit buttons on the right panel.
            TabPagesCtrls.aTabRegs.sRegValName[0].Enabled = true;

            // The row's five controls are added to the left panel in the same order as their
            // lists. With that order, a later-added control is lower in the z-order if any of them
            // overlap.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[0]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[0]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[0]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[0]);
            // After row 0 the left panel holds 8 controls: the 3 headers plus these 5. The row
            // occupies Controls indexes 3 to 7.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[0]);
            //
            //
            // Register 1
            // use tab specific array instances
            ackBox = new CheckBox();
            // Row 1 repeats row 0's pattern. After these five Adds each list is 2 long, so the [1]
            // accesses below reach this row's new controls. Moving any Add below its first [1]
            // access would make that access throw ArgumentOutOfRangeException.
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[1].Name = "chkbox_1";
            // y = 54 + 28*1 = 82. The 28-pixel step leaves 8 pixels between row 0's 20-pixel value
            // box, which ends at 74, and this one.
            TabPagesCtrls.aTabRegs.schkboxName[1].Location = new Point(10, 82);
            TabPagesCtrls.aTabRegs.schkboxName[1].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[1].Name = "RB_reg1";
            TabPagesCtrls.aTabRegs.sRbBtn[1].Location = new Point(35, 80);
            TabPagesCtrls.aTabRegs.sRbBtn[1].AutoSize = true;
            // This is false here and in every later row, so after construction row 0 stays the one
            // checked button of the shared group.
            TabPagesCtrls.aTabRegs.sRbBtn[1].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[1].Text = "";
            // This row's name label is RegName_33, not RegName_1, while the address label below is
            // RegAddr_1. The two names in one row need not share a number.
            TabPagesCtrls.aTabRegs.sRegName[1].Name = "RegName_33";
            TabPagesCtrls.aTabRegs.sRegName[1].Location = new Point(50, 82);
            TabPagesCtrls.aTabRegs.sRegName[1].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[1].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[1].Name = "RegAddr_1";
            TabPagesCtrls.aTabRegs.sRegAddName[1].Location = new Point(128, 82);
            TabPagesCtrls.aTabRegs.sRegAddName[1].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[1].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[1].Tag = "DN00"; // indicate the register is non-filled (N/F)
            TabPagesCtrls.aTabRegs.sRegAddName[1].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[1].Name = "texBoxRegVal_1";
            TabPagesCtrls.aTabRegs.sRegValName[1].Location = new Point(180, 82);
            TabPagesCtrls.aTabRegs.sRegValName[1].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[1].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[1].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[1].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[1].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[1]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[1]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[1]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[1]);
            // The left panel now holds 3 + 5*2 = 13 controls, and this row sits at Controls
            // indexes 8 to 12.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[1]);
            //
            //
            // Register 2
            // use tab specific array instances
            ackBox = new CheckBox();
            // The lists grow to length 3. The variables ackBox, aRbBtn, aName, aAddr and aValue
            // are reused, but each now points at a new control, so row 1's entries in the lists
            // are left untouched.
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[2].Name = "chkbox_2";
            // y = 54 + 28*2 = 110, with the radio button below at 108.
            TabPagesCtrls.aTabRegs.schkboxName[2].Location = new Point(10, 110);
            TabPagesCtrls.aTabRegs.schkboxName[2].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[2].Name = "RB_reg2";
            TabPagesCtrls.aTabRegs.sRbBtn[2].Location = new Point(35, 108);
            TabPagesCtrls.aTabRegs.sRbBtn[2].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[2].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[2].Text = "";
            // RegName_36. The suffixes do not rise with the rows: row 1 had 33, this row has 36,
            // and row 3 drops back to 35.
            TabPagesCtrls.aTabRegs.sRegName[2].Name = "RegName_36";
            TabPagesCtrls.aTabRegs.sRegName[2].Location = new Point(50, 110);
            TabPagesCtrls.aTabRegs.sRegName[2].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[2].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[2].Name = "RegAddr_2";
            TabPagesCtrls.aTabRegs.sRegAddName[2].Location = new Point(128, 110);
            TabPagesCtrls.aTabRegs.sRegAddName[2].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[2].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[2].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[2].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[2].Name = "texBoxRegVal_2";
            TabPagesCtrls.aTabRegs.sRegValName[2].Location = new Point(180, 110);
            TabPagesCtrls.aTabRegs.sRegValName[2].AutoSize = true;
            // "00" is only display text in the box. Nothing in this constructor parses or checks
            // it.
            TabPagesCtrls.aTabRegs.sRegValName[2].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[2].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[2].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[2].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[2]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[2]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[2]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[2]);
            // 18 controls are now on the left panel (13 + 5). This row is at Controls indexes 13
            // to 17.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[2]);
            //
            //
            // Register 3
            // use tab specific array instances
            ackBox = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[3].Name = "chkbox_3";
            // y = 54 + 28*3 = 138, with the radio button at 136.
            TabPagesCtrls.aTabRegs.schkboxName[3].Location = new Point(10, 138);
            TabPagesCtrls.aTabRegs.schkboxName[3].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[3].Name = "RB_reg3";
            TabPagesCtrls.aTabRegs.sRbBtn[3].Location = new Point(35, 136);
            TabPagesCtrls.aTabRegs.sRbBtn[3].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[3].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[3].Text = "";
            // RegName_35 belongs to row 3, between the rows named 36 and 6.
            TabPagesCtrls.aTabRegs.sRegName[3].Name = "RegName_35";
            TabPagesCtrls.aTabRegs.sRegName[3].Location = new Point(50, 138);
            TabPagesCtrls.aTabRegs.sRegName[3].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[3].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[3].Name = "RegAddr_3";
            TabPagesCtrls.aTabRegs.sRegAddName[3].Location = new Point(128, 138);
            TabPagesCtrls.aTabRegs.sRegAddName[3].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[3].Text = "0x";
            // In this row, as in all the others, only the address label and the value box carry
            // "DN00". The checkbox, radio button and name label get no Tag.
            TabPagesCtrls.aTabRegs.sRegAddName[3].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[3].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[3].Name = "texBoxRegVal_3";
            TabPagesCtrls.aTabRegs.sRegValName[3].Location = new Point(180, 138);
            TabPagesCtrls.aTabRegs.sRegValName[3].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[3].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[3].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[3].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[3].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[3]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[3]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[3]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[3]);
            // 23 controls are on the left panel. Row 3 is at indexes 18 to 22 (3 + 5*3 to 3 + 5*3
            // + 4).
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[3]);
            //
            //
            // Register 4
            // use tab specific array instances
            ackBox = new CheckBox();
            // Row 4's five controls enter their lists at index 4, one past row 3's.
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[4].Name = "chkbox_4";
            // y = 54 + 28*4 = 166, with the radio button at 164.
            TabPagesCtrls.aTabRegs.schkboxName[4].Location = new Point(10, 166);
            TabPagesCtrls.aTabRegs.schkboxName[4].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[4].Name = "RB_reg4";
            TabPagesCtrls.aTabRegs.sRbBtn[4].Location = new Point(35, 164);
            TabPagesCtrls.aTabRegs.sRbBtn[4].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[4].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[4].Text = "";
            // RegName_6 is the first single-digit suffix. Across the 32 rows the suffixes range
            // from 3 to 51 with gaps, so they cannot serve as a dense row index.
            TabPagesCtrls.aTabRegs.sRegName[4].Name = "RegName_6";
            TabPagesCtrls.aTabRegs.sRegName[4].Location = new Point(50, 166);
            TabPagesCtrls.aTabRegs.sRegName[4].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[4].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[4].Name = "RegAddr_4";
            TabPagesCtrls.aTabRegs.sRegAddName[4].Location = new Point(128, 166);
            TabPagesCtrls.aTabRegs.sRegAddName[4].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[4].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[4].Tag = "DN00";
            // Brown goes on the address label only. The name label and the value box keep their
            // default colors.
            TabPagesCtrls.aTabRegs.sRegAddName[4].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[4].Name = "texBoxRegVal_4";
            TabPagesCtrls.aTabRegs.sRegValName[4].Location = new Point(180, 166);
            TabPagesCtrls.aTabRegs.sRegValName[4].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[4].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[4].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[4].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[4].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[4]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[4]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[4]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[4]);
            // 28 controls are on the left panel. Row 4 is at indexes 23 to 27.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[4]);
            //
            //
            // Register 5
            // use tab specific array instances
            ackBox = new CheckBox();
            // Each list reaches length 6 with row 5's controls.
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[5].Name = "chkbox_5";
            // y = 54 + 28*5 = 194, with the radio button at 192.
            TabPagesCtrls.aTabRegs.schkboxName[5].Location = new Point(10, 194);
            TabPagesCtrls.aTabRegs.schkboxName[5].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[5].Name = "RB_reg5";
            TabPagesCtrls.aTabRegs.sRbBtn[5].Location = new Point(35, 192);
            TabPagesCtrls.aTabRegs.sRbBtn[5].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[5].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[5].Text = "";
            // RegName_11 belongs to row 5.
            TabPagesCtrls.aTabRegs.sRegName[5].Name = "RegName_11";
            TabPagesCtrls.aTabRegs.sRegName[5].Location = new Point(50, 194);
            TabPagesCtrls.aTabRegs.sRegName[5].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[5].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[5].Name = "RegAddr_5";
            TabPagesCtrls.aTabRegs.sRegAddName[5].Location = new Point(128, 194);
            TabPagesCtrls.aTabRegs.sRegAddName[5].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[5].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[5].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[5].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[5].Name = "texBoxRegVal_5";
            TabPagesCtrls.aTabRegs.sRegValName[5].Location = new Point(180, 194);
            TabPagesCtrls.aTabRegs.sRegValName[5].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[5].Text = "00";
            // Every value box gets this same 32 x 20 size, so the value column spans x 180 to 212
            // in all rows.
            TabPagesCtrls.aTabRegs.sRegValName[5].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[5].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[5].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[5]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[5]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[5]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[5]);
            // 33 controls are on the left panel. Row 5 is at indexes 28 to 32.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[5]);
            //
            //
            // Register 6
            // use tab specific array instances
            ackBox = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[6].Name = "chkbox_6";
            // y = 54 + 28*6 = 222, with the radio button at 220.
            TabPagesCtrls.aTabRegs.schkboxName[6].Location = new Point(10, 222);
            TabPagesCtrls.aTabRegs.schkboxName[6].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[6].Name = "RB_reg6";
            TabPagesCtrls.aTabRegs.sRbBtn[6].Location = new Point(35, 220);
            TabPagesCtrls.aTabRegs.sRbBtn[6].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[6].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[6].Text = "";
            // RegName_19 belongs to row 6.
            TabPagesCtrls.aTabRegs.sRegName[6].Name = "RegName_19";
            TabPagesCtrls.aTabRegs.sRegName[6].Location = new Point(50, 222);
            TabPagesCtrls.aTabRegs.sRegName[6].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[6].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[6].Name = "RegAddr_6";
            TabPagesCtrls.aTabRegs.sRegAddName[6].Location = new Point(128, 222);
            TabPagesCtrls.aTabRegs.sRegAddName[6].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[6].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[6].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[6].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[6].Name = "texBoxRegVal_6";
            TabPagesCtrls.aTabRegs.sRegValName[6].Location = new Point(180, 222);
            TabPagesCtrls.aTabRegs.sRegValName[6].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[6].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[6].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[6].Tag = "DN00";
            // A new TextBox is enabled by default, so this line keeps the box enabled rather than
            // changing it.
            TabPagesCtrls.aTabRegs.sRegValName[6].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[6]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[6]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[6]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[6]);
            // 38 controls are on the left panel. Row 6 is at indexes 33 to 37.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[6]);
            //
            //
            // Register 7
            // use tab specific array instances
            ackBox = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[7].Name = "chkbox_7";
            // y = 54 + 28*7 = 250. This row's value box ends at 270, well inside the panel's
            // 460-pixel height.
            TabPagesCtrls.aTabRegs.schkboxName[7].Location = new Point(10, 250);
            TabPagesCtrls.aTabRegs.schkboxName[7].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[7].Name = "RB_reg7";
            TabPagesCtrls.aTabRegs.sRbBtn[7].Location = new Point(35, 248);
            TabPagesCtrls.aTabRegs.sRbBtn[7].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[7].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[7].Text = "";
            // RegName_24 belongs to row 7.
            TabPagesCtrls.aTabRegs.sRegName[7].Name = "RegName_24";
            TabPagesCtrls.aTabRegs.sRegName[7].Location = new Point(50, 250);
            TabPagesCtrls.aTabRegs.sRegName[7].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[7].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[7].Name = "RegAddr_7";
            TabPagesCtrls.aTabRegs.sRegAddName[7].Location = new Point(128, 250);
            TabPagesCtrls.aTabRegs.sRegAddName[7].AutoSize = true;
            // Every address label starts with just "0x". With AutoSize on, it is only as wide as
            // those two characters until more text is set.
            TabPagesCtrls.aTabRegs.sRegAddName[7].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[7].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[7].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[7].Name = "texBoxRegVal_7";
            TabPagesCtrls.aTabRegs.sRegValName[7].Location = new Point(180, 250);
            TabPagesCtrls.aTabRegs.sRegValName[7].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[7].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[7].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[7].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[7].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[7]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[7]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[7]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[7]);
            // 43 controls are on the left panel. Row 7 is at indexes 38 to 42.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[7]);
            //
            //
            // Register 8
            // use tab specific array instances
            ackBox = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            // From chkbox_8 on, as before, the checkbox, radio button, address and value names end
            // in the row index. Only the name label differs.
            TabPagesCtrls.aTabRegs.schkboxName[8].Name = "chkbox_8";
            // y = 54 + 28*8 = 278, with the radio button at 276.
            TabPagesCtrls.aTabRegs.schkboxName[8].Location = new Point(10, 278);
            TabPagesCtrls.aTabRegs.schkboxName[8].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[8].Name = "RB_reg8";
            TabPagesCtrls.aTabRegs.sRbBtn[8].Location = new Point(35, 276);
            TabPagesCtrls.aTabRegs.sRbBtn[8].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[8].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[8].Text = "";
            // RegName_8 happens to match the row index, and so does row 9's RegName_9. These are
            // the only two rows where that holds, so the match is not a rule to build on.
            TabPagesCtrls.aTabRegs.sRegName[8].Name = "RegName_8";
            TabPagesCtrls.aTabRegs.sRegName[8].Location = new Point(50, 278);
            TabPagesCtrls.aTabRegs.sRegName[8].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[8].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[8].Name = "RegAddr_8";
            TabPagesCtrls.aTabRegs.sRegAddName[8].Location = new Point(128, 278);
            TabPagesCtrls.aTabRegs.sRegAddName[8].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[8].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[8].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[8].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[8].Name = "texBoxRegVal_8";
            TabPagesCtrls.aTabRegs.sRegValName[8].Location = new Point(180, 278);
            TabPagesCtrls.aTabRegs.sRegValName[8].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[8].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[8].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[8].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[8].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[8]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[8]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[8]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[8]);
            // 48 controls are on the left panel. Row 8 is at indexes 43 to 47.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[8]);
            //
            //
            // Register 9
            // use tab specific array instances
            ackBox = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[9].Name = "chkbox_9";
            // y = 54 + 28*9 = 306, with the radio button at 304.
            TabPagesCtrls.aTabRegs.schkboxName[9].Location = new Point(10, 306);
            TabPagesCtrls.aTabRegs.schkboxName[9].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[9].Name = "RB_reg9";
            TabPagesCtrls.aTabRegs.sRbBtn[9].Location = new Point(35, 304);
            TabPagesCtrls.aTabRegs.sRbBtn[9].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[9].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[9].Text = "";
            // RegName_9 is the second and last row whose suffix equals its row index.
            TabPagesCtrls.aTabRegs.sRegName[9].Name = "RegName_9";
            TabPagesCtrls.aTabRegs.sRegName[9].Location = new Point(50, 306);
            TabPagesCtrls.aTabRegs.sRegName[9].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[9].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[9].Name = "RegAddr_9";
            TabPagesCtrls.aTabRegs.sRegAddName[9].Location = new Point(128, 306);
            TabPagesCtrls.aTabRegs.sRegAddName[9].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[9].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[9].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[9].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[9].Name = "texBoxRegVal_9";
            TabPagesCtrls.aTabRegs.sRegValName[9].Location = new Point(180, 306);
            TabPagesCtrls.aTabRegs.sRegValName[9].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[9].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[9].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[9].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[9].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[9]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[9]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[9]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[9]);
            // 53 controls are on the left panel. Row 9 is at indexes 48 to 52.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[9]);
            //
            //
            // Register 10
            // use tab specific array instances
            ackBox = new CheckBox();
            // From index 10 on, the row-based names have two digits, as in chkbox_10 and RB_reg10.
            // The name for row i is always the prefix followed by i, with no leading zero.
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[10].Name = "chkbox_10";
            TabPagesCtrls.aTabRegs.schkboxName[10].Location = new Point(10, 334);
            TabPagesCtrls.aTabRegs.schkboxName[10].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[10].Name = "RB_reg10";
            TabPagesCtrls.aTabRegs.sRbBtn[10].Location = new Point(35, 332);
            TabPagesCtrls.aTabRegs.sRbBtn[10].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[10].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[10].Text = "";
            // RegName_13 belongs to row 10.
            TabPagesCtrls.aTabRegs.sRegName[10].Name = "RegName_13";
            TabPagesCtrls.aTabRegs.sRegName[10].Location = new Point(50, 334);
            TabPagesCtrls.aTabRegs.sRegName[10].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[10].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[10].Name = "RegAddr_10";
            TabPagesCtrls.aTabRegs.sRegAddName[10].Location = new Point(128, 334);
            TabPagesCtrls.aTabRegs.sRegAddName[10].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[10].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[10].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[10].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[10].Name = "texBoxRegVal_10";
            TabPagesCtrls.aTabRegs.sRegValName[10].Location = new Point(180, 334);
            TabPagesCtrls.aTabRegs.sRegValName[10].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[10].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[10].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[10].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[10].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[10]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[10]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[10]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[10]);
            // 58 controls are on the left panel. Row 10 is at indexes 53 to 57.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[10]);
            //
            //
            // Register 11
            // use tab specific array instances
            ackBox = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[11].Name = "chkbox_11";
            // y = 54 + 28*11 = 362, with the radio button at 360.
            TabPagesCtrls.aTabRegs.schkboxName[11].Location = new Point(10, 362);
            TabPagesCtrls.aTabRegs.schkboxName[11].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[11].Name = "RB_reg11";
            TabPagesCtrls.aTabRegs.sRbBtn[11].Location = new Point(35, 360);
            TabPagesCtrls.aTabRegs.sRbBtn[11].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[11].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[11].Text = "";
            // RegName_40 belongs to row 11.
            TabPagesCtrls.aTabRegs.sRegName[11].Name = "RegName_40";
            TabPagesCtrls.aTabRegs.sRegName[11].Location = new Point(50, 362);
            TabPagesCtrls.aTabRegs.sRegName[11].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[11].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[11].Name = "RegAddr_11";
            TabPagesCtrls.aTabRegs.sRegAddName[11].Location = new Point(128, 362);
            TabPagesCtrls.aTabRegs.sRegAddName[11].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[11].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[11].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[11].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[11].Name = "texBoxRegVal_11";
            TabPagesCtrls.aTabRegs.sRegValName[11].Location = new Point(180, 362);
            TabPagesCtrls.aTabRegs.sRegValName[11].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[11].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[11].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[11].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[11].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[11]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[11]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[11]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[11]);
            // 63 controls are on the left panel. Row 11 is at indexes 58 to 62.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[11]);
            //
            //
            // Register 12
            // use tab specific array instances
            ackBox = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[12].Name = "chkbox_12";
            // y = 54 + 28*12 = 390. The value box ends at 410, 50 pixels above the panel's
            // 460-pixel height.
            TabPagesCtrls.aTabRegs.schkboxName[12].Location = new Point(10, 390);
            TabPagesCtrls.aTabRegs.schkboxName[12].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[12].Name = "RB_reg12";
            TabPagesCtrls.aTabRegs.sRbBtn[12].Location = new Point(35, 388);
            TabPagesCtrls.aTabRegs.sRbBtn[12].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[12].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[12].Text = "";
            // RegName_34 belongs to row 12.
            TabPagesCtrls.aTabRegs.sRegName[12].Name = "RegName_34";
            TabPagesCtrls.aTabRegs.sRegName[12].Location = new Point(50, 390);
            TabPagesCtrls.aTabRegs.sRegName[12].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[12].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[12].Name = "RegAddr_12";
            TabPagesCtrls.aTabRegs.sRegAddName[12].Location = new Point(128, 390);
            TabPagesCtrls.aTabRegs.sRegAddName[12].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[12].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[12].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[12].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[12].Name = "texBoxRegVal_12";
            TabPagesCtrls.aTabRegs.sRegValName[12].Location = new Point(180, 390);
            TabPagesCtrls.aTabRegs.sRegValName[12].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[12].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[12].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[12].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[12].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[12]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[12]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[12]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[12]);
            // 68 controls are on the left panel. Row 12 is at indexes 63 to 67.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[12]);
            //
            //
            // Register 13
            // use tab specific array instances
            ackBox = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[13].Name = "chkbox_13";
            // y = 54 + 28*13 = 418. The value box ends at 438, which makes this the last row lying
            // wholly inside the panel's 460-pixel height before any scrolling.
            TabPagesCtrls.aTabRegs.schkboxName[13].Location = new Point(10, 418);
            TabPagesCtrls.aTabRegs.schkboxName[13].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[13].Name = "RB_reg13";
            TabPagesCtrls.aTabRegs.sRbBtn[13].Location = new Point(35, 416);
            TabPagesCtrls.aTabRegs.sRbBtn[13].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[13].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[13].Text = "";
            // RegName_42 belongs to row 13.
            TabPagesCtrls.aTabRegs.sRegName[13].Name = "RegName_42";
            TabPagesCtrls.aTabRegs.sRegName[13].Location = new Point(50, 418);
            TabPagesCtrls.aTabRegs.sRegName[13].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[13].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[13].Name = "RegAddr_13";
            TabPagesCtrls.aTabRegs.sRegAddName[13].Location = new Point(128, 418);
            TabPagesCtrls.aTabRegs.sRegAddName[13].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[13].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[13].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[13].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[13].Name = "texBoxRegVal_13";
            TabPagesCtrls.aTabRegs.sRegValName[13].Location = new Point(180, 418);
            TabPagesCtrls.aTabRegs.sRegValName[13].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[13].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[13].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[13].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[13].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[13]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[13]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[13]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[13]);
            // 73 controls are on the left panel. Row 13 is at indexes 68 to 72.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[13]);
            //
            //
            // Register 14
            // use tab specific array instances
            ackBox = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[14].Name = "chkbox_14";
            // y = 54 + 28*14 = 446. The 20-pixel value box reaches 466, past the 460-pixel panel,
            // so this row is cut off at the bottom until the panel scrolls.
            TabPagesCtrls.aTabRegs.schkboxName[14].Location = new Point(10, 446);
            TabPagesCtrls.aTabRegs.schkboxName[14].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[14].Name = "RB_reg14";
            TabPagesCtrls.aTabRegs.sRbBtn[14].Location = new Point(35, 444);
            TabPagesCtrls.aTabRegs.sRbBtn[14].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[14].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[14].Text = "";
            // RegName_38 belongs to row 14.
            TabPagesCtrls.aTabRegs.sRegName[14].Name = "RegName_38";
            TabPagesCtrls.aTabRegs.sRegName[14].Location = new Point(50, 446);
            TabPagesCtrls.aTabRegs.sRegName[14].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[14].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[14].Name = "RegAddr_14";
            TabPagesCtrls.aTabRegs.sRegAddName[14].Location = new Point(128, 446);
            TabPagesCtrls.aTabRegs.sRegAddName[14].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[14].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[14].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[14].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[14].Name = "texBoxRegVal_14";
            TabPagesCtrls.aTabRegs.sRegValName[14].Location = new Point(180, 446);
            TabPagesCtrls.aTabRegs.sRegValName[14].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[14].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[14].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[14].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[14].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[14]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[14]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[14]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[14]);
            // 78 controls are on the left panel. Row 14 is at indexes 73 to 77.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[14]);
            //
            //
            // Register 15
            // use tab specific array instances
            ackBox = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[15].Name = "chkbox_15";
            // y = 54 + 28*15 = 474, already 14 pixels below the panel's 460 height. This row and
            // every row after it can be reached only through the scrollbar.
            TabPagesCtrls.aTabRegs.schkboxName[15].Location = new Point(10, 474);
            TabPagesCtrls.aTabRegs.schkboxName[15].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[15].Name = "RB_reg15";
            TabPagesCtrls.aTabRegs.sRbBtn[15].Location = new Point(35, 472);
            TabPagesCtrls.aTabRegs.sRbBtn[15].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[15].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[15].Text = "";
            // RegName_44 belongs to row 15.
            TabPagesCtrls.aTabRegs.sRegName[15].Name = "RegName_44";
            TabPagesCtrls.aTabRegs.sRegName[15].Location = new Point(50, 474);
            TabPagesCtrls.aTabRegs.sRegName[15].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[15].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[15].Name = "RegAddr_15";
            TabPagesCtrls.aTabRegs.sRegAddName[15].Location = new Point(128, 474);
            TabPagesCtrls.aTabRegs.sRegAddName[15].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[15].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[15].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[15].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[15].Name = "texBoxRegVal_15";
            TabPagesCtrls.aTabRegs.sRegValName[15].Location = new Point(180, 474);
            TabPagesCtrls.aTabRegs.sRegValName[15].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[15].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[15].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[15].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[15].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[15]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[15]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[15]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[15]);
            // 83 controls are on the left panel, and the first half of the table, rows 0 to 15, is
            // complete. Row 15 is at indexes 78 to 82.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[15]);
            //
            //
            // Register 16
            // use tab specific array instances
            ackBox = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[16].Name = "chkbox_16";
            // y = 54 + 28*16 = 502, with the radio button at 500. To show this row's bottom edge
            // at 522, the panel must scroll by about 62 pixels.
            TabPagesCtrls.aTabRegs.schkboxName[16].Location = new Point(10, 502);
            TabPagesCtrls.aTabRegs.schkboxName[16].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[16].Name = "RB_reg16";
            TabPagesCtrls.aTabRegs.sRbBtn[16].Location = new Point(35, 500);
            TabPagesCtrls.aTabRegs.sRbBtn[16].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[16].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[16].Text = "";
            // RegName_4 belongs to row 16.
            TabPagesCtrls.aTabRegs.sRegName[16].Name = "RegName_4";
            TabPagesCtrls.aTabRegs.sRegName[16].Location = new Point(50, 502);
            TabPagesCtrls.aTabRegs.sRegName[16].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[16].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[16].Name = "RegAddr_16";
            TabPagesCtrls.aTabRegs.sRegAddName[16].Location = new Point(128, 502);
            TabPagesCtrls.aTabRegs.sRegAddName[16].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[16].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[16].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[16].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[16].Name = "texBoxRegVal_16";
            TabPagesCtrls.aTabRegs.sRegValName[16].Location = new Point(180, 502);
            TabPagesCtrls.aTabRegs.sRegValName[16].AutoSize = true;
            // This value box and row 30's start at "64" instead of "00". The Tag below is still
            // "DN00", so by that marker this row counts as not filled, like every other row.
            TabPagesCtrls.aTabRegs.sRegValName[16].Text = "64";
            TabPagesCtrls.aTabRegs.sRegValName[16].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[16].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[16].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[16]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[16]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[16]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[16]);
            // 88 controls are on the left panel. Row 16 is at indexes 83 to 87.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[16]);
            //
            //
            // Register 17
            // use tab specific array instances
            ackBox = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[17].Name = "chkbox_17";
            // y = 54 + 28*17 = 530, which is 70 pixels below the panel's 460 height.
            TabPagesCtrls.aTabRegs.schkboxName[17].Location = new Point(10, 530);
            TabPagesCtrls.aTabRegs.schkboxName[17].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[17].Name = "RB_reg17";
            TabPagesCtrls.aTabRegs.sRbBtn[17].Location = new Point(35, 528);
            TabPagesCtrls.aTabRegs.sRbBtn[17].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[17].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[17].Text = "";
            // RegName_32 belongs to row 17. It is one of four suffixes in the thirties (30, 32, 33
            // and up), spread over rows far apart.
            TabPagesCtrls.aTabRegs.sRegName[17].Name = "RegName_32";
            TabPagesCtrls.aTabRegs.sRegName[17].Location = new Point(50, 530);
            TabPagesCtrls.aTabRegs.sRegName[17].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[17].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[17].Name = "RegAddr_17";
            TabPagesCtrls.aTabRegs.sRegAddName[17].Location = new Point(128, 530);
            TabPagesCtrls.aTabRegs.sRegAddName[17].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[17].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[17].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[17].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[17].Name = "texBoxRegVal_17";
            TabPagesCtrls.aTabRegs.sRegValName[17].Location = new Point(180, 530);
            TabPagesCtrls.aTabRegs.sRegValName[17].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[17].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[17].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[17].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[17].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[17]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[17]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[17]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[17]);
            // 93 controls are on the left panel. Row 17 is at indexes 88 to 92.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[17]);
            //
            //
            // Register 18
            // use tab specific array instances
            ackBox = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[18].Name = "chkbox_18";
            // y = 54 + 28*18 = 558, with the radio button at 556.
            TabPagesCtrls.aTabRegs.schkboxName[18].Location = new Point(10, 558);
            TabPagesCtrls.aTabRegs.schkboxName[18].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[18].Name = "RB_reg18";
            TabPagesCtrls.aTabRegs.sRbBtn[18].Location = new Point(35, 556);
            TabPagesCtrls.aTabRegs.sRbBtn[18].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[18].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[18].Text = "";
            // RegName_5 belongs to row 18.
            TabPagesCtrls.aTabRegs.sRegName[18].Name = "RegName_5";
            TabPagesCtrls.aTabRegs.sRegName[18].Location = new Point(50, 558);
            TabPagesCtrls.aTabRegs.sRegName[18].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[18].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[18].Name = "RegAddr_18";
            TabPagesCtrls.aTabRegs.sRegAddName[18].Location = new Point(128, 558);
            TabPagesCtrls.aTabRegs.sRegAddName[18].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[18].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[18].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[18].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[18].Name = "texBoxRegVal_18";
            TabPagesCtrls.aTabRegs.sRegValName[18].Location = new Point(180, 558);
            TabPagesCtrls.aTabRegs.sRegValName[18].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[18].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[18].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[18].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[18].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[18]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[18]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[18]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[18]);
            // 98 controls are on the left panel. Row 18 is at indexes 93 to 97.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[18]);
            //
            //
            // Register 19
            // use tab specific array instances
            ackBox = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[19].Name = "chkbox_19";
            // y = 54 + 28*19 = 586, with the radio button at 584.
            TabPagesCtrls.aTabRegs.schkboxName[19].Location = new Point(10, 586);
            TabPagesCtrls.aTabRegs.schkboxName[19].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[19].Name = "RB_reg19";
            TabPagesCtrls.aTabRegs.sRbBtn[19].Location = new Point(35, 584);
            TabPagesCtrls.aTabRegs.sRbBtn[19].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[19].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[19].Text = "";
            // RegName_10 belongs to row 19, while row 10 itself is RegName_13. A suffix and a row
            // number that look alike can belong to different rows.
            TabPagesCtrls.aTabRegs.sRegName[19].Name = "RegName_10";
            TabPagesCtrls.aTabRegs.sRegName[19].Location = new Point(50, 586);
            TabPagesCtrls.aTabRegs.sRegName[19].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[19].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[19].Name = "RegAddr_19";
            TabPagesCtrls.aTabRegs.sRegAddName[19].Location = new Point(128, 586);
            TabPagesCtrls.aTabRegs.sRegAddName[19].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[19].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[19].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[19].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[19].Name = "texBoxRegVal_19";
            TabPagesCtrls.aTabRegs.sRegValName[19].Location = new Point(180, 586);
            TabPagesCtrls.aTabRegs.sRegValName[19].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[19].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[19].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[19].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[19].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[19]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[19]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[19]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[19]);
            // 103 controls are on the left panel. Row 19 is at indexes 98 to 102.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[19]);
            //
            //
            // Register 20
            // use tab specific array instances
            ackBox = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[20].Name = "chkbox_20";
            // y = 54 + 28*20 = 614, which is 154 pixels below the panel's 460 height. To show the
            // row's bottom edge at 634, the panel must scroll by about 174 pixels.
            TabPagesCtrls.aTabRegs.schkboxName[20].Location = new Point(10, 614);
            TabPagesCtrls.aTabRegs.schkboxName[20].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[20].Name = "RB_reg20";
            TabPagesCtrls.aTabRegs.sRbBtn[20].Location = new Point(35, 612);
            TabPagesCtrls.aTabRegs.sRbBtn[20].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[20].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[20].Text = "";
            // RegName_18 belongs to row 20.
            TabPagesCtrls.aTabRegs.sRegName[20].Name = "RegName_18";
            TabPagesCtrls.aTabRegs.sRegName[20].Location = new Point(50, 614);
            TabPagesCtrls.aTabRegs.sRegName[20].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[20].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[20].Name = "RegAddr_20";
            TabPagesCtrls.aTabRegs.sRegAddName[20].Location = new Point(128, 614);
            TabPagesCtrls.aTabRegs.sRegAddName[20].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[20].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[20].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[20].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[20].Name = "texBoxRegVal_20";
            TabPagesCtrls.aTabRegs.sRegValName[20].Location = new Point(180, 614);
            TabPagesCtrls.aTabRegs.sRegValName[20].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[20].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[20].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[20].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[20].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[20]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[20]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[20]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[20]);
            // 108 controls are on the left panel. Row 20 is at indexes 3 + 5*20 = 103 to 107.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[20]);
            //
            //
            // Register 21
            // use tab specific array instances
            ackBox = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[21].Name = "chkbox_21";
            // y = 54 + 28*21 = 642, with the radio button at 640.
            TabPagesCtrls.aTabRegs.schkboxName[21].Location = new Point(10, 642);
            TabPagesCtrls.aTabRegs.schkboxName[21].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[21].Name = "RB_reg21";
            TabPagesCtrls.aTabRegs.sRbBtn[21].Location = new Point(35, 640);
            TabPagesCtrls.aTabRegs.sRbBtn[21].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[21].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[21].Text = "";
            // RegName_45 belongs to row 21.
            TabPagesCtrls.aTabRegs.sRegName[21].Name = "RegName_45";
            TabPagesCtrls.aTabRegs.sRegName[21].Location = new Point(50, 642);
            TabPagesCtrls.aTabRegs.sRegName[21].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[21].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[21].Name = "RegAddr_21";
            TabPagesCtrls.aTabRegs.sRegAddName[21].Location = new Point(128, 642);
            TabPagesCtrls.aTabRegs.sRegAddName[21].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[21].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[21].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[21].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[21].Name = "texBoxRegVal_21";
            TabPagesCtrls.aTabRegs.sRegValName[21].Location = new Point(180, 642);
            TabPagesCtrls.aTabRegs.sRegValName[21].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[21].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[21].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[21].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[21].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[21]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[21]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[21]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[21]);
            // 113 controls are on the left panel. Row 21 is at indexes 108 to 112.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[21]);
            //
            //
            // Register 22
            // use tab specific array instances
            ackBox = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[22].Name = "chkbox_22";
            // y = 54 + 28*22 = 670, with the radio button at 668.
            TabPagesCtrls.aTabRegs.schkboxName[22].Location = new Point(10, 670);
            TabPagesCtrls.aTabRegs.schkboxName[22].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[22].Name = "RB_reg22";
            TabPagesCtrls.aTabRegs.sRbBtn[22].Location = new Point(35, 668);
            TabPagesCtrls.aTabRegs.sRbBtn[22].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[22].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[22].Text = "";
            // RegName_7 belongs to row 22.
            TabPagesCtrls.aTabRegs.sRegName[22].Name = "RegName_7";
            TabPagesCtrls.aTabRegs.sRegName[22].Location = new Point(50, 670);
            TabPagesCtrls.aTabRegs.sRegName[22].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[22].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[22].Name = "RegAddr_22";
            TabPagesCtrls.aTabRegs.sRegAddName[22].Location = new Point(128, 670);
            TabPagesCtrls.aTabRegs.sRegAddName[22].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[22].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[22].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[22].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[22].Name = "texBoxRegVal_22";
            TabPagesCtrls.aTabRegs.sRegValName[22].Location = new Point(180, 670);
            TabPagesCtrls.aTabRegs.sRegValName[22].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[22].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[22].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[22].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[22].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[22]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[22]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[22]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[22]);
            // 118 controls are on the left panel. Row 22 is at indexes 113 to 117.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[22]);
            //
            //
            // Register 23
            // use tab specific array instances
            ackBox = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[23].Name = "chkbox_23";
            // y = 54 + 28*23 = 698, with the radio button at 696.
            TabPagesCtrls.aTabRegs.schkboxName[23].Location = new Point(10, 698);
            TabPagesCtrls.aTabRegs.schkboxName[23].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[23].Name = "RB_reg23";
            TabPagesCtrls.aTabRegs.sRbBtn[23].Location = new Point(35, 696);
            TabPagesCtrls.aTabRegs.sRbBtn[23].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[23].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[23].Text = "";
            // RegName_41 belongs to row 23.
            TabPagesCtrls.aTabRegs.sRegName[23].Name = "RegName_41";
            TabPagesCtrls.aTabRegs.sRegName[23].Location = new Point(50, 698);
            TabPagesCtrls.aTabRegs.sRegName[23].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[23].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[23].Name = "RegAddr_23";
            TabPagesCtrls.aTabRegs.sRegAddName[23].Location = new Point(128, 698);
            TabPagesCtrls.aTabRegs.sRegAddName[23].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[23].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[23].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[23].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[23].Name = "texBoxRegVal_23";
            TabPagesCtrls.aTabRegs.sRegValName[23].Location = new Point(180, 698);
            TabPagesCtrls.aTabRegs.sRegValName[23].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[23].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[23].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[23].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[23].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[23]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[23]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[23]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[23]);
            // 123 controls are on the left panel. Row 23 is at indexes 118 to 122.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[23]);
            //
            //
            // Register 24
            // use tab specific array instances
            ackBox = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[24].Name = "chkbox_24";
            // y = 54 + 28*24 = 726, with the radio button at 724.
            TabPagesCtrls.aTabRegs.schkboxName[24].Location = new Point(10, 726);
            TabPagesCtrls.aTabRegs.schkboxName[24].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[24].Name = "RB_reg24";
            TabPagesCtrls.aTabRegs.sRbBtn[24].Location = new Point(35, 724);
            TabPagesCtrls.aTabRegs.sRbBtn[24].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[24].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[24].Text = "";
            // RegName_37 belongs to row 24.
            TabPagesCtrls.aTabRegs.sRegName[24].Name = "RegName_37";
            TabPagesCtrls.aTabRegs.sRegName[24].Location = new Point(50, 726);
            TabPagesCtrls.aTabRegs.sRegName[24].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[24].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[24].Name = "RegAddr_24";
            TabPagesCtrls.aTabRegs.sRegAddName[24].Location = new Point(128, 726);
            TabPagesCtrls.aTabRegs.sRegAddName[24].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[24].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[24].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[24].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[24].Name = "texBoxRegVal_24";
            TabPagesCtrls.aTabRegs.sRegValName[24].Location = new Point(180, 726);
            TabPagesCtrls.aTabRegs.sRegValName[24].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[24].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[24].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[24].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[24].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[24]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[24]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[24]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[24]);
            // 128 controls are on the left panel. Row 24 is at indexes 123 to 127.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[24]);
            //
            //
            // Register 25
            // use tab specific array instances
            ackBox = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[25].Name = "chkbox_25";
            // y = 54 + 28*25 = 754, with the radio button at 752.
            TabPagesCtrls.aTabRegs.schkboxName[25].Location = new Point(10, 754);
            TabPagesCtrls.aTabRegs.schkboxName[25].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[25].Name = "RB_reg25";
            TabPagesCtrls.aTabRegs.sRbBtn[25].Location = new Point(35, 752);
            TabPagesCtrls.aTabRegs.sRbBtn[25].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[25].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[25].Text = "";
            // RegName_17 belongs to row 25.
            TabPagesCtrls.aTabRegs.sRegName[25].Name = "RegName_17";
            TabPagesCtrls.aTabRegs.sRegName[25].Location = new Point(50, 754);
            TabPagesCtrls.aTabRegs.sRegName[25].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[25].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[25].Name = "RegAddr_25";
            TabPagesCtrls.aTabRegs.sRegAddName[25].Location = new Point(128, 754);
            TabPagesCtrls.aTabRegs.sRegAddName[25].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[25].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[25].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[25].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[25].Name = "texBoxRegVal_25";
            TabPagesCtrls.aTabRegs.sRegValName[25].Location = new Point(180, 754);
            TabPagesCtrls.aTabRegs.sRegValName[25].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[25].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[25].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[25].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[25].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[25]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[25]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[25]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[25]);
            // 133 controls are on the left panel. Row 25 is at indexes 128 to 132.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[25]);
            //
            //
            // Register 26
            // use tab specific array instances
            ackBox = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[26].Name = "chkbox_26";
            // y = 54 + 28*26 = 782, with the radio button at 780.
            TabPagesCtrls.aTabRegs.schkboxName[26].Location = new Point(10, 782);
            TabPagesCtrls.aTabRegs.schkboxName[26].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[26].Name = "RB_reg26";
            TabPagesCtrls.aTabRegs.sRbBtn[26].Location = new Point(35, 780);
            TabPagesCtrls.aTabRegs.sRbBtn[26].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[26].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[26].Text = "";
            // RegName_50 belongs to row 26.
            TabPagesCtrls.aTabRegs.sRegName[26].Name = "RegName_50";
            TabPagesCtrls.aTabRegs.sRegName[26].Location = new Point(50, 782);
            TabPagesCtrls.aTabRegs.sRegName[26].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[26].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[26].Name = "RegAddr_26";
            TabPagesCtrls.aTabRegs.sRegAddName[26].Location = new Point(128, 782);
            TabPagesCtrls.aTabRegs.sRegAddName[26].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[26].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[26].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[26].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[26].Name = "texBoxRegVal_26";
            TabPagesCtrls.aTabRegs.sRegValName[26].Location = new Point(180, 782);
            TabPagesCtrls.aTabRegs.sRegValName[26].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[26].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[26].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[26].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[26].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[26]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[26]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[26]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[26]);
            // 138 controls are on the left panel. Row 26 is at indexes 133 to 137.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[26]);
            //
            //
            // Register 27
            // use tab specific array instances
            ackBox = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[27].Name = "chkbox_27";
            // y = 54 + 28*27 = 810, with the radio button at 808.
            TabPagesCtrls.aTabRegs.schkboxName[27].Location = new Point(10, 810);
            TabPagesCtrls.aTabRegs.schkboxName[27].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[27].Name = "RB_reg27";
            TabPagesCtrls.aTabRegs.sRbBtn[27].Location = new Point(35, 808);
            TabPagesCtrls.aTabRegs.sRbBtn[27].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[27].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[27].Text = "";
            // RegName_51 belongs to row 27 and is the largest suffix in the table.
            TabPagesCtrls.aTabRegs.sRegName[27].Name = "RegName_51";
            TabPagesCtrls.aTabRegs.sRegName[27].Location = new Point(50, 810);
            TabPagesCtrls.aTabRegs.sRegName[27].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[27].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[27].Name = "RegAddr_27";
            TabPagesCtrls.aTabRegs.sRegAddName[27].Location = new Point(128, 810);
            TabPagesCtrls.aTabRegs.sRegAddName[27].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[27].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[27].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[27].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[27].Name = "texBoxRegVal_27";
            TabPagesCtrls.aTabRegs.sRegValName[27].Location = new Point(180, 810);
            TabPagesCtrls.aTabRegs.sRegValName[27].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[27].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[27].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[27].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[27].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[27]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[27]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[27]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[27]);
            // 143 controls are on the left panel. Row 27 is at indexes 138 to 142.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[27]);
            //
            //
            // Register 28
            // use tab specific array instances
            ackBox = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[28].Name = "chkbox_28";
            // y = 54 + 28*28 = 838, with the radio button at 836.
            TabPagesCtrls.aTabRegs.schkboxName[28].Location = new Point(10, 838);
            TabPagesCtrls.aTabRegs.schkboxName[28].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[28].Name = "RB_reg28";
            TabPagesCtrls.aTabRegs.sRbBtn[28].Location = new Point(35, 836);
            TabPagesCtrls.aTabRegs.sRbBtn[28].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[28].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[28].Text = "";
            // RegName_20 belongs to row 28.
            TabPagesCtrls.aTabRegs.sRegName[28].Name = "RegName_20";
            TabPagesCtrls.aTabRegs.sRegName[28].Location = new Point(50, 838);
            TabPagesCtrls.aTabRegs.sRegName[28].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[28].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[28].Name = "RegAddr_28";
            TabPagesCtrls.aTabRegs.sRegAddName[28].Location = new Point(128, 838);
            TabPagesCtrls.aTabRegs.sRegAddName[28].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[28].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[28].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[28].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[28].Name = "texBoxRegVal_28";
            TabPagesCtrls.aTabRegs.sRegValName[28].Location = new Point(180, 838);
            TabPagesCtrls.aTabRegs.sRegValName[28].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[28].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[28].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[28].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[28].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[28]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[28]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[28]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[28]);
            // 148 controls are on the left panel. Row 28 is at indexes 143 to 147.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[28]);
            //
            //
            // Register 29
            // use tab specific array instances
            ackBox = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[29].Name = "chkbox_29";
            // y = 54 + 28*29 = 866, with the radio button at 864.
            TabPagesCtrls.aTabRegs.schkboxName[29].Location = new Point(10, 866);
            TabPagesCtrls.aTabRegs.schkboxName[29].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[29].Name = "RB_reg29";
            TabPagesCtrls.aTabRegs.sRbBtn[29].Location = new Point(35, 864);
            TabPagesCtrls.aTabRegs.sRbBtn[29].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[29].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[29].Text = "";
            // RegName_30 belongs to row 29.
            TabPagesCtrls.aTabRegs.sRegName[29].Name = "RegName_30";
            TabPagesCtrls.aTabRegs.sRegName[29].Location = new Point(50, 866);
            TabPagesCtrls.aTabRegs.sRegName[29].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[29].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[29].Name = "RegAddr_29";
            TabPagesCtrls.aTabRegs.sRegAddName[29].Location = new Point(128, 866);
            TabPagesCtrls.aTabRegs.sRegAddName[29].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[29].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[29].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[29].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[29].Name = "texBoxRegVal_29";
            TabPagesCtrls.aTabRegs.sRegValName[29].Location = new Point(180, 866);
            TabPagesCtrls.aTabRegs.sRegValName[29].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[29].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[29].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[29].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[29].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[29]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[29]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[29]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[29]);
            // 153 controls are on the left panel. Row 29 is at indexes 148 to 152.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[29]);
            //
            //
            // Register 30
            // use tab specific array instances
            ackBox = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[30].Name = "chkbox_30";
            // y = 54 + 28*30 = 894, with the radio button at 892.
            TabPagesCtrls.aTabRegs.schkboxName[30].Location = new Point(10, 894);
            TabPagesCtrls.aTabRegs.schkboxName[30].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[30].Name = "RB_reg30";
            TabPagesCtrls.aTabRegs.sRbBtn[30].Location = new Point(35, 892);
            TabPagesCtrls.aTabRegs.sRbBtn[30].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[30].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[30].Text = "";
            // RegName_3 belongs to row 30 and is the smallest suffix in the table.
            TabPagesCtrls.aTabRegs.sRegName[30].Name = "RegName_3";
            TabPagesCtrls.aTabRegs.sRegName[30].Location = new Point(50, 894);
            TabPagesCtrls.aTabRegs.sRegName[30].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[30].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[30].Name = "RegAddr_30";
            TabPagesCtrls.aTabRegs.sRegAddName[30].Location = new Point(128, 894);
            TabPagesCtrls.aTabRegs.sRegAddName[30].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[30].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[30].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[30].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[30].Name = "texBoxRegVal_30";
            TabPagesCtrls.aTabRegs.sRegValName[30].Location = new Point(180, 894);
            TabPagesCtrls.aTabRegs.sRegValName[30].AutoSize = true;
            // This is the second of the two value boxes that start at "64". The other is row 16's,
            // and neither row's Tag differs from the rest.
            TabPagesCtrls.aTabRegs.sRegValName[30].Text = "64";
            TabPagesCtrls.aTabRegs.sRegValName[30].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[30].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[30].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[30]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[30]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[30]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[30]);
            // 158 controls are on the left panel. Row 30 is at indexes 153 to 157.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[30]);
            //
            //
            // Register 31
            // use tab specific array instances
            ackBox = new CheckBox();
            // Each list reaches its final length of 32 here, with indexes 0 to 31.
            TabPagesCtrls.aTabRegs.schkboxName.Add(ackBox);

            aRbBtn = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(aRbBtn);

            aName = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(aName);

            aAddr = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(aAddr);

            aValue = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(aValue);

            TabPagesCtrls.aTabRegs.schkboxName[31].Name = "chkbox_31";
            TabPagesCtrls.aTabRegs.schkboxName[31].Location = new Point(10, 922);
            TabPagesCtrls.aTabRegs.schkboxName[31].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[31].Name = "RB_reg31";
            TabPagesCtrls.aTabRegs.sRbBtn[31].Location = new Point(35, 920);
            TabPagesCtrls.aTabRegs.sRbBtn[31].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[31].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[31].Text = "";
            // RegName_47 belongs to row 31, the last row.
            TabPagesCtrls.aTabRegs.sRegName[31].Name = "RegName_47";
            TabPagesCtrls.aTabRegs.sRegName[31].Location = new Point(50, 922);
            TabPagesCtrls.aTabRegs.sRegName[31].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[31].Text = "";
            TabPagesCtrls.aTabRegs.sRegAddName[31].Name = "RegAddr_31";
            TabPagesCtrls.aTabRegs.sRegAddName[31].Location = new Point(128, 922);
            TabPagesCtrls.aTabRegs.sRegAddName[31].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[31].Text = "0x";
            TabPagesCtrls.aTabRegs.sRegAddName[31].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegAddName[31].ForeColor = Color.Brown;
            TabPagesCtrls.aTabRegs.sRegValName[31].Name = "texBoxRegVal_31";
            TabPagesCtrls.aTabRegs.sRegValName[31].Location = new Point(180, 922);
            TabPagesCtrls.aTabRegs.sRegValName[31].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[31].Text = "00";
            TabPagesCtrls.aTabRegs.sRegValName[31].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[31].Tag = "DN00";
            TabPagesCtrls.aTabRegs.sRegValName[31].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[31]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[31]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[31]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[31]);
            // The left panel is complete with 163 controls: 3 headers plus 32 rows of 5. The last
            // row is at indexes 158 to 162.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[31]);

            #endregion Register Table


            //////////////////////////////////////////////////////////////////////////////
            // Reg Values Bits work table
            //////////////////////////////////////////////////////////////////////////////

            // ........................................................
            // Bit Fields Panel and controls
            // ........................................................
            TabPagesCtrls.sTabPanels[1] = new Panel();
            // The right panel is 430 wide, placed at x 239, so it ends at x 669, inside the
            // 683-wide tab control. AutoScroll is off here because its contents are laid out to
            // fit inside 460.
            TabPagesCtrls.sTabPanels[1].Size = new Size(430, 460);
            // White sets this panel apart from the MintCream table panel on its left.
            TabPagesCtrls.sTabPanels[1].BackColor = Color.White;
            // Child controls that do not set their own Font inherit this 8.25 pt font. The
            // description field below overrides it with 10 pt.
            TabPagesCtrls.sTabPanels[1].Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            // The y of 2 matches the left panel, so the tops of the two panels line up.
            TabPagesCtrls.sTabPanels[1].Location = new Point(239, 2);
            TabPagesCtrls.sTabPanels[1].BorderStyle = BorderStyle.FixedSingle;
            // Any child that went below the description label, which ends at y 455, would be
            // clipped, with no scrollbar to reach it.
            TabPagesCtrls.sTabPanels[1].AutoScroll = false;
            // panelRegDescr is the only panel given a Name in this constructor.
            TabPagesCtrls.sTabPanels[1].Name = "panelRegDescr";

            // Create the text field which will hold register description.
            TabPagesCtrls.aTabRegBitFields.sRegDescr.Location = new Point(0,0);
            // The description field is added at (0,0) before the picture box. Windows Forms stacks
            // controls added earlier above those added later, so where the two overlap this field
            // is drawn on top.
            TabPagesCtrls.aTabRegBitFields.sRegDescr.Name = "";
            TabPagesCtrls.aTabRegBitFields.sRegDescr.Text = "";
            // With AutoSize off, this field keeps whatever size it is given rather than growing to
            // fit its text.
            TabPagesCtrls.aTabRegBitFields.sRegDescr.AutoSize = false;
            // At 10 pt, the description field is the one control in this panel whose font size
            // differs from the inherited 8.25 pt.
            TabPagesCtrls.aTabRegBitFields.sRegDescr.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            // sRegDescr is used without being created here, so aTabRegBitFields must already hold
            // an instance of it. If it were null, the first property assignment above would throw
            // NullReferenceException.
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sRegDescr);

            // Create the text field to hold a image of the register bits
            TabPagesCtrls.picBoxReg = new PictureBox();
            // The location of 3,3 leaves a 3-pixel margin inside the panel's border.
            TabPagesCtrls.picBoxReg.Location = new Point(3, 3);
            // The picture covers x 3 to 425 and y 3 to 273 of the right panel. StretchImage scales
            // any image to exactly 422 x 270, whatever its aspect ratio.
            TabPagesCtrls.picBoxReg.Size = new Size(422, 270);
            TabPagesCtrls.picBoxReg.BorderStyle = BorderStyle.FixedSingle;
            // No Image is assigned in this constructor, so the box shows only its border at first.
            TabPagesCtrls.picBoxReg.Visible = true;
            TabPagesCtrls.picBoxReg.SizeMode = PictureBoxSizeMode.StretchImage;
            // The picture box is added second, after sRegDescr. The SendToBack call at the end
            // then moves it behind every other child of this panel.
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.picBoxReg);

            // Create the text field to hold a description of the register
            TabPagesCtrls.lblRegDesc = new Label();
            // Placed at y 290, just below the picture's bottom edge at 273. Its height of 165
            // brings it to y 455, within the panel's 460 height.
            TabPagesCtrls.lblRegDesc.Location = new Point(3, 290);
            TabPagesCtrls.lblRegDesc.Size = new Size(422 , 165);
            // The border marks the label's full 422 x 165 area even while the label holds no text.
            TabPagesCtrls.lblRegDesc.BorderStyle = BorderStyle.FixedSingle;
            // This is the third child of the right panel. The bit labels and buttons that follow
            // fill Controls indexes 3 to 18, alternating label then button.
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.lblRegDesc);

            // Create the fields for a register bit
            // Tab Bit [15]
            Label tLbl11 = new Label();
            // Bit label and button pairs are added in list index order 0 to 7. Index i goes to x =
            // 260 - 20*i, so index 0 (shown as bit 7) is the rightmost at x 260 and index 7 (bit
            // 0) is the leftmost at x 120. Labels sit at y 240 and the buttons just below them at
            // y 260.
            TabPagesCtrls.aTabRegBitFields.sBitFieldName.Add(tLbl11);
            // AutoSize sizes the label to its one-digit text.
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[0].AutoSize = true;
            // The label names run from tLbl11 at index 0 up to tLbl18 at index 7.
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[0].Name = "tLbl11";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[0].Visible = true;
            // The label text is the bit number: index 0 shows "7" and counts down to "0" at index
            // 7, which matches A2B_REG_WIDTH = 8. The "[15]" in the section comment and the "_15"
            // in the control names do not follow this numbering, so use the list index, not the
            // name, to find a bit.
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[0].Text = "7";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[0].ForeColor = Color.Black;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[0].Location = new Point(260, 240);
            // Each label is added before its button, so in the panel's Controls collection every
            // label directly precedes its button.
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sBitFieldName[0]);
            //
            Button bitTabBtn11 = new Button();
            // Each button is appended to sNewBitField right after its label goes into
            // sBitFieldName. Both lists grow in step, so index i in either one refers to the same
            // bit column.
            TabPagesCtrls.aTabRegBitFields.sNewBitField.Add(bitTabBtn11);
            // The bit buttons carry the same "DN00" not-filled marker as the register rows.
            TabPagesCtrls.aTabRegBitFields.sNewBitField[0].Tag = "DN00";
            // The button names count down from Btn_BitField_15 at index 0 to Btn_BitField_8 at
            // index 7.
            TabPagesCtrls.aTabRegBitFields.sNewBitField[0].Name = "Btn_BitField_15";
            // Both y 240 and y 260 fall inside the picture box's vertical span of 3 to 273. That
            // overlap is why the picture box is sent to the back once all bit controls exist.
            TabPagesCtrls.aTabRegBitFields.sNewBitField[0].Location = new Point(260, 260);
            // Each 20 x 20 button fills exactly one 20-pixel column, so neighbouring buttons touch
            // without overlapping.
            TabPagesCtrls.aTabRegBitFields.sNewBitField[0].Size = new Size(20, 20);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[0].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[0].Enabled = true;
            // Buttons at indexes 0 to 4 start enabled, white, with the text "7".
            TabPagesCtrls.aTabRegBitFields.sNewBitField[0].Text = "7";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[0].BackColor = Color.White;
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sNewBitField[0]);

            // Tab Bit [14]
            Label tLbl12 = new Label();
            TabPagesCtrls.aTabRegBitFields.sBitFieldName.Add(tLbl12);
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[1].AutoSize = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[1].Name = "tLbl12";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[1].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[1].Text = "6";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[1].ForeColor = Color.Black;
            // Index 1 sits at x 240 (260 - 20*1), one column left of index 0.
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[1].Location = new Point(240, 240);
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sBitFieldName[1]);
            //
            Button bitTabBtn12 = new Button();
            TabPagesCtrls.aTabRegBitFields.sNewBitField.Add(bitTabBtn12);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[1].Tag = "DN00";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[1].Name = "Btn_BitField_14";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[1].Location = new Point(240, 260);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[1].Size = new Size(20, 20);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[1].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[1].Enabled = true;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[1].Text = "7";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[1].BackColor = Color.White;
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sNewBitField[1]);

            // Tab Bit [13]
            Label tLbl13 = new Label();
            TabPagesCtrls.aTabRegBitFields.sBitFieldName.Add(tLbl13);
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[2].AutoSize = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[2].Name = "tLbl13";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[2].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[2].Text = "5";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[2].ForeColor = Color.Black;
            // Index 2 sits at x 220 (260 - 40).
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[2].Location = new Point(220, 240);
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sBitFieldName[2]);
            //
            Button bitTabBtn13 = new Button();
            TabPagesCtrls.aTabRegBitFields.sNewBitField.Add(bitTabBtn13);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[2].Tag = "DN00";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[2].Name = "Btn_BitField_13";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[2].Location = new Point(220, 260);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[2].Size = new Size(20, 20);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[2].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[2].Enabled = true;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[2].Text = "7";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[2].BackColor = Color.White;
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sNewBitField[2]);


            // Tab Bit [12]
            Label tLbl14 = new Label();
            TabPagesCtrls.aTabRegBitFields.sBitFieldName.Add(tLbl14);
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[3].AutoSize = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[3].Name = "tLbl14";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[3].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[3].Text = "4";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[3].ForeColor = Color.Black;
            // Index 3 sits at x 200 (260 - 60).
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[3].Location = new Point(200, 240);
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sBitFieldName[3]);
            //
            Button bitTabBtn14 = new Button();
            TabPagesCtrls.aTabRegBitFields.sNewBitField.Add(bitTabBtn14);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[3].Tag = "DN00";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[3].Name = "Btn_BitField_12";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[3].Location = new Point(200, 260);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[3].Size = new Size(20, 20);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[3].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[3].Enabled = true;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[3].Text = "7";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[3].BackColor = Color.White;
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sNewBitField[3]);


            // Tab Bit [11]
            Label tLbl15 = new Label();
            TabPagesCtrls.aTabRegBitFields.sBitFieldName.Add(tLbl15);
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[4].AutoSize = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[4].Name = "tLbl15";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[4].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[4].Text = "3";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[4].ForeColor = Color.Black;
            // Index 4 sits at x 180 (260 - 80), the column of the last enabled button.
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[4].Location = new Point(180, 240);
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sBitFieldName[4]);
            //
            Button bitTabBtn15 = new Button();
            TabPagesCtrls.aTabRegBitFields.sNewBitField.Add(bitTabBtn15);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[4].Tag = "DN00";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[4].Name = "Btn_BitField_11";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[4].Location = new Point(180, 260);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[4].Size = new Size(20, 20);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[4].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[4].Enabled = true;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[4].Text = "7";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[4].BackColor = Color.White;
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sNewBitField[4]);

            // Tab Bit [10]
            Label tLbl16 = new Label();
            TabPagesCtrls.aTabRegBitFields.sBitFieldName.Add(tLbl16);
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[5].AutoSize = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[5].Name = "tLbl16";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[5].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[5].Text = "2";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[5].ForeColor = Color.Black;
            // Index 5 sits at x 160 (260 - 100), the first of the three gray columns.
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[5].Location = new Point(160, 240);
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sBitFieldName[5]);
            //
            Button bitTabBtn16 = new Button();
            TabPagesCtrls.aTabRegBitFields.sNewBitField.Add(bitTabBtn16);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[5].Tag = "DN00";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[5].Name = "Btn_BitField_10";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[5].Location = new Point(160, 260);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[5].Size = new Size(20, 20);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[5].Visible = true;
            // From index 5 to 7, the buttons start disabled, gray and empty, unlike indexes 0 to
            // 4.
            TabPagesCtrls.aTabRegBitFields.sNewBitField[5].Enabled = false;
            // With no text and Enabled false, this button raises no Click and shows only its gray
            // face.
            TabPagesCtrls.aTabRegBitFields.sNewBitField[5].Text = "";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[5].BackColor = Color.Gray;
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sNewBitField[5]);


            // Tab Bit [09]
            Label tLbl17 = new Label();
            TabPagesCtrls.aTabRegBitFields.sBitFieldName.Add(tLbl17);
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[6].AutoSize = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[6].Name = "tLbl17";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[6].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[6].Text = "1";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[6].ForeColor = Color.Black;
            // Index 6 sits at x 140 (260 - 120).
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[6].Location = new Point(140, 240);
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sBitFieldName[6]);
            //
            Button bitTabBtn17 = new Button();
            TabPagesCtrls.aTabRegBitFields.sNewBitField.Add(bitTabBtn17);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[6].Tag = "DN00";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[6].Name = "Btn_BitField_9";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[6].Location = new Point(140, 260);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[6].Size = new Size(20, 20);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[6].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[6].Enabled = false;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[6].Text = "";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[6].BackColor = Color.Gray;
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sNewBitField[6]);


            // Tab Bit [08]
            Label tLbl18 = new Label();
            TabPagesCtrls.aTabRegBitFields.sBitFieldName.Add(tLbl18);
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[7].AutoSize = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[7].Name = "tLbl18";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[7].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[7].Text = "0";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[7].ForeColor = Color.Black;
            // Index 7 sits at x 120 (260 - 140), the leftmost column. The eight columns together
            // span x 120 to 280 (260 + 20).
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[7].Location = new Point(120, 240);
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sBitFieldName[7]);
            //
            Button bitTabBtn18 = new Button();
            TabPagesCtrls.aTabRegBitFields.sNewBitField.Add(bitTabBtn18);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[7].Tag = "DN00";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[7].Name = "Btn_BitField_8";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[7].Location = new Point(120, 260);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[7].Size = new Size(20, 20);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[7].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[7].Enabled = false;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[7].Text = "";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[7].BackColor = Color.Gray;

            // The last bit button. Both bit lists now hold 8 entries, indexes 0 to 7.
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sNewBitField[7]);
            // This runs after every other child has been added. The picture, which covers y 3 to
            // 273, is then drawn beneath the description field at (0,0) and beneath the bit labels
            // and buttons at y 240 to 280 that overlap it.
            TabPagesCtrls.picBoxReg.SendToBack();

            // Add Tab Page panel 
            Tabs[0].Controls.Add(TabPagesCtrls.sTabPanels[0]);
            // The left panel is added before the right one, so it is child 0 of the first page and
            // the right panel is child 1.
            Tabs[0].Controls.Add(TabPagesCtrls.sTabPanels[1]);
            #endregion Tab Controls
        }
    }
}
