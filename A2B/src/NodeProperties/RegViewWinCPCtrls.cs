/*
 * Builds a Windows Forms register editor for one node type and exposes its controls and per-tab
 * index lists as public fields. The constructor keeps the database entries whose nodeType equals
 * the argument or is empty. It makes one TabPage and one CtrlToModelBridge_CP per entry and hosts
 * the pages in a bottom-aligned TabControl. Only the first page gets content: 24 register rows in
 * a scrolling panel, plus a detail panel with a picture box, a description label and eight bit
 * buttons. HDCP_TabRegIndexing or DTCP_TabRegIndexing then gives bridges 0 to 10 a group index and
 * register indices, which needs at least 11 matching entries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace A2B.NodeProperties
{
    /// <summary>
    /// The public fields are the whole state. After construction, Tabs and CtrlModelBridge_CP have
    /// the same length, and index i of each belongs to the i-th filtered database entry.
    /// TabPagesCtrls holds only the controls built for the first page.
    /// </summary>
    [Serializable]
    public class RegViewWinCPCtrls
    {
        /// <summary>
        /// Holds the controls placed on the first page: both panels, the header labels, the per-row
        /// register controls and the bit controls. The constructor writes sTabPanels[0],
        /// sTabPanels[1] and nRegsLbl[0] to nRegsLbl[2] by index, so those arrays must already have
        /// at least two and three slots.
        /// </summary>
        public aTabGUIComp TabPagesCtrls;
        /// <summary>
        /// One page per database entry that passes the nodeType filter, in database order. Only
        /// element 0 receives any child controls from this class.
        /// </summary>
        public TabPage[] Tabs;
        /// <summary>
        /// Parallel to Tabs: element i is created in the same loop pass as Tabs[i]. The indexing
        /// methods later set its group index and append to its register index list, and they
        /// address elements 0 to 10 by constant index.
        /// </summary>
        public CtrlToModelBridge_CP[] CtrlModelBridge_CP;
        /// <summary>
        /// Host control that owns every page in Tabs. It is created after the page array is filled,
        /// so all pages can be added to it in one pass.
        /// </summary>
        public TabControl RegViewCtrl;

        //----------------------------------------------------------------------------------
        public RegViewWinCPCtrls(aCPRegDB[] regDB, string nodeType)  
        {
            //------------------------------Define variables for a register's tab------------------------------                            
            TabPagesCtrls = new aTabGUIComp();
            //filter out the right tab's data.
            int nTabCount = regDB.Count(x => x.nodeType == nodeType || x.nodeType == "");
            // Uses the same predicate as the count just above, so aRegEachTab has exactly
            // nTabCount elements and the loop below can index both arrays with one counter. An
            // entry with an empty nodeType matches every node type. For example, entries typed A,
            // empty and B with nodeType A give two tabs, in that order.
            aCPRegDB[] aRegEachTab = (regDB.Where(x => x.nodeType == nodeType || x.nodeType == "")).ToArray();
            // Both arrays are sized from the filtered count. A count of zero gives empty arrays,
            // and the later use of Tabs[0] then throws IndexOutOfRangeException, so at least one
            // entry must match.
            Tabs = new TabPage[nTabCount];
            // The bridges are only allocated here. Their group index and register index list are
            // not filled by the constructor and stay that way until one of the indexing methods
            // runs.
            CtrlModelBridge_CP = new CtrlToModelBridge_CP[nTabCount]; //assign index

            // Creates page i and bridge i in the same pass, which keeps the two arrays aligned
            // index for index.
            for (int i = 0; i < nTabCount; i++)
            {
                Tabs[i] = new TabPage();
                CtrlModelBridge_CP[i] = new CtrlToModelBridge_CP();
                // Page names follow the zero-based index, so the first page is Tabpage0 and the
                // eleventh is Tabpage10. The name stays unique even when two entries share a group
                // name.
                Tabs[i].Name = "Tabpage" + System.Convert.ToString(i);
                // The caption is the i-th filtered entry's aGrpName. Two entries with the same
                // group name therefore show two tabs with the same caption.
                Tabs[i].Text = aRegEachTab[i].aGrpName;
                // Lets a page show scroll bars if its children extend past the page's client area.
                Tabs[i].AutoScroll = true;
                Tabs[i].ToolTipText = Tabs[i].ToolTipText;
            }

            //The first panel for read check box, register name, register blank, register default value
            RegViewCtrl = new TabControl();
            // Draws the tab strip along the bottom edge of the control instead of the top.
            RegViewCtrl.Alignment = TabAlignment.Bottom;
            RegViewCtrl.Location = new Point(3, 3);
            RegViewCtrl.Name = "RegViewCtrl";
            RegViewCtrl.SelectedIndex = 0;
            // At location (3, 3) with size 683 by 491, the control covers x 3 to 686 and y 3 to
            // 494 of its parent. The two panels placed on the first page later end at x 672 and y
            // 464 within that page.
            RegViewCtrl.Size = new Size(683, 491);
            RegViewCtrl.TabIndex = 0;
            // Adds pages in array order, which is the filtered database order, so the visible tab
            // order matches the entries.
            for (int i = 0; i < Tabs.Count(); i++)
            {
                RegViewCtrl.Controls.Add(Tabs[i]);
            }

            //------------------------------the first panel's label------------------------------
            //the first panel
            TabPagesCtrls.sTabPanels[0] = new Panel();
            // Panel 0 covers x 2 to 249 and y 2 to 464 on the first page. It holds the header
            // labels and all 24 register rows.
            TabPagesCtrls.sTabPanels[0].Size = new Size(247, 462);
            TabPagesCtrls.sTabPanels[0].BackColor = Color.MintCream;
            TabPagesCtrls.sTabPanels[0].Location = new Point(2, 2);
            // The last register row starts at y 698 and its value box is 20 high, reaching y 718,
            // far past the panel's 462-pixel height. AutoScroll on this panel adds the scroll bar
            // that makes the lower rows reachable.
            TabPagesCtrls.sTabPanels[0].AutoScroll = true;
            TabPagesCtrls.sTabPanels[0].BorderStyle = BorderStyle.FixedSingle;
            //----------number of registers Label----------
            TabPagesCtrls.nRegsLbl[0] = new Label();
            // Header labels sit at y 20, above the first row at y 54. Their x positions of 60, 130
            // and 190 are set separately from the row columns at 50, 138 and 190, so moving a
            // column means changing both.
            TabPagesCtrls.nRegsLbl[0].Name = "nRegsLbl0";
            TabPagesCtrls.nRegsLbl[0].Location = new Point(60, 20);
            TabPagesCtrls.nRegsLbl[0].Text = "# of regs.";
            TabPagesCtrls.nRegsLbl[0].AutoSize = true;
            TabPagesCtrls.nRegsLbl[0].ForeColor = Color.Black;
            // The bold font is built from the label's current font. With no parent and no font of
            // its own, that is the default control font, so the header keeps the default family
            // and size and only gains bold.
            TabPagesCtrls.nRegsLbl[0].Font = new Font(TabPagesCtrls.nRegsLbl[0].Font, FontStyle.Bold);

            TabPagesCtrls.nRegsLbl[1] = new Label();
            TabPagesCtrls.nRegsLbl[1].Name = "nRegsLbl1";
            TabPagesCtrls.nRegsLbl[1].Location = new Point(130, 20);
            TabPagesCtrls.nRegsLbl[1].Text = "Reg name";
            TabPagesCtrls.nRegsLbl[1].AutoSize = true;
            TabPagesCtrls.nRegsLbl[1].ForeColor = Color.Black;
            // Labels 1 and 2 take their font from label 0, which is already bold after the step
            // above. All three headers therefore share one family, size and style.
            TabPagesCtrls.nRegsLbl[1].Font = new Font(TabPagesCtrls.nRegsLbl[0].Font, FontStyle.Bold);

            TabPagesCtrls.nRegsLbl[2] = new Label();
            TabPagesCtrls.nRegsLbl[2].Name = "nRegsLbl2";
            TabPagesCtrls.nRegsLbl[2].Location = new Point(190, 20);
            TabPagesCtrls.nRegsLbl[2].Text = "Default";
            TabPagesCtrls.nRegsLbl[2].AutoSize = true;
            TabPagesCtrls.nRegsLbl[2].ForeColor = Color.Black;
            TabPagesCtrls.nRegsLbl[2].Font = new Font(TabPagesCtrls.nRegsLbl[0].Font, FontStyle.Bold);

            // The headers are children of panel 0 rather than the page, so they scroll together
            // with the rows when panel 0 scrolls.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.nRegsLbl[0]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.nRegsLbl[1]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.nRegsLbl[2]);

            //------------------------------the first panel's register contents------------------------------
            //Obj0
            //----------Check box List----------
            CheckBox cbox0 = new CheckBox();
            // Each row is five controls appended to five parallel lists in aTabRegs, so position i
            // in every list belongs to row i. The indexer on the following lines names the control
            // just appended only if each list was empty when the constructor started. Otherwise
            // index 0 would name an older control.
            TabPagesCtrls.aTabRegs.schkboxName.Add(cbox0);
            //------------Radio Button List-------------
            RadioButton rbtn0 = new RadioButton();
            // The radio button carries no text and sits between the check box and the name. All 24
            // radio buttons end up with panel 0 as their parent, so Windows Forms treats them as
            // one group in which checking one unchecks the others.
            TabPagesCtrls.aTabRegs.sRbBtn.Add(rbtn0);
            //----------Reg Name----------
            Label regName0 = new Label();
            // The name label starts with empty text, and nothing in this class fills it. The row
            // shows no register name until other code sets its Text.
            TabPagesCtrls.aTabRegs.sRegName.Add(regName0);
            //----------Reg address Label----------
            Label regAddName0 = new Label();
            // The address label shows the row's index in hex. It is a Label, so the user cannot
            // edit it.
            TabPagesCtrls.aTabRegs.sRegAddName.Add(regAddName0);
            //----------Reg value----------
            TextBox regValName0 = new TextBox();
            // The value box is the only text input in a row. It holds the value as hex text with a
            // 0x prefix.
            TabPagesCtrls.aTabRegs.sRegValName.Add(regValName0);

            TabPagesCtrls.aTabRegs.schkboxName[0].Name = "regCBox0";
            // Row geometry follows y = 54 + 28 * i for the check box, name, address and value box.
            // The radio button sits 2 pixels higher at y = 52 + 28 * i, so row 0 uses y 54 and 52.
            TabPagesCtrls.aTabRegs.schkboxName[0].Location = new Point(10, 54);
            TabPagesCtrls.aTabRegs.schkboxName[0].AutoSize = true;

            TabPagesCtrls.aTabRegs.sRbBtn[0].Name = "regRBtn0";
            TabPagesCtrls.aTabRegs.sRbBtn[0].Location = new Point(35, 52);
            TabPagesCtrls.aTabRegs.sRbBtn[0].AutoSize = true;
            // Row 0 starts unchecked. Row 1 is the only row built with its radio button checked,
            // so it is the initial selection.
            TabPagesCtrls.aTabRegs.sRbBtn[0].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[0].Text = "";

            TabPagesCtrls.aTabRegs.sRegName[0].Name = "regName0";
            TabPagesCtrls.aTabRegs.sRegName[0].Location = new Point(50, 54);
            TabPagesCtrls.aTabRegs.sRegName[0].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[0].Text = "";

            TabPagesCtrls.aTabRegs.sRegAddName[0].Name = "regAddName0";
            TabPagesCtrls.aTabRegs.sRegAddName[0].Location = new Point(138, 54);
            TabPagesCtrls.aTabRegs.sRegAddName[0].AutoSize = true;
            // Addresses count up in hex from 0x00, one per row, matching the row index: row 0
            // shows 0x00 and row 23 shows 0x17.
            TabPagesCtrls.aTabRegs.sRegAddName[0].Text = "0x00";
            // The Tag holds the string "false", not a bool, so code that reads it must compare
            // text rather than cast.
            TabPagesCtrls.aTabRegs.sRegAddName[0].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegAddName[0].ForeColor = Color.Brown;

            TabPagesCtrls.aTabRegs.sRegValName[0].Name = "regValName0";
            TabPagesCtrls.aTabRegs.sRegValName[0].Location = new Point(190, 54);
            TabPagesCtrls.aTabRegs.sRegValName[0].AutoSize = true;
            // Default value text. Most rows start at 0x20; rows 2 to 5 are the only ones with
            // other values (0x88, 0x34, 0x56 and 0x78).
            TabPagesCtrls.aTabRegs.sRegValName[0].Text = "0x20";
            // The explicit 32 by 20 size is applied after AutoSize. Starting at x 190, the box
            // ends at x 222, inside panel 0's 247-pixel width.
            TabPagesCtrls.aTabRegs.sRegValName[0].Size = new Size(32, 20);
            // The value box uses the same string Tag convention as the address label, so both
            // start in hex mode.
            TabPagesCtrls.aTabRegs.sRegValName[0].Tag = "false";// false==Hex, true==decimal
            // Row 0's value box accepts input. The rows built enabled are 0, 1, 6, 12, 17, 18, 19
            // and 21; every other row's value box starts disabled.
            TabPagesCtrls.aTabRegs.sRegValName[0].Enabled = true;

            // Adding a control to panel 0 gives it a parent; until then it is shown nowhere. Every
            // row adds its controls in the same order: check box, radio button, name, address,
            // value.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[0]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[0]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[0]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[0]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[0]);

            //Obj1
            //----------Check box List----------
            CheckBox cbox1 = new CheckBox();
            // Row 1 repeats the row 0 pattern with index 1. Its indexer reads position 1 of each
            // list, which is correct only because exactly one control was appended to each list
            // before this.
            TabPagesCtrls.aTabRegs.schkboxName.Add(cbox1);
            //------------Radio Button List-------------
            RadioButton rbtn1 = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(rbtn1);
            //----------Reg Name----------
            Label regName1 = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(regName1);
            //----------Reg address Label----------
            Label regAddName1 = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(regAddName1);
            //----------Reg value----------
            TextBox regValName1 = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(regValName1);

            TabPagesCtrls.aTabRegs.schkboxName[1].Name = "regCBox1";
            // Row 1 sits at y = 54 + 28 = 82, with its radio button at 80.
            TabPagesCtrls.aTabRegs.schkboxName[1].Location = new Point(10, 82);
            TabPagesCtrls.aTabRegs.schkboxName[1].AutoSize = true;

            TabPagesCtrls.aTabRegs.sRbBtn[1].Name = "regRBtn1";
            TabPagesCtrls.aTabRegs.sRbBtn[1].Location = new Point(35, 80);
            TabPagesCtrls.aTabRegs.sRbBtn[1].AutoSize = true;
            // The only Checked = true among the 24 radio buttons. Because every other row's button
            // is false, row 1 is the single checked row when the page first appears.
            TabPagesCtrls.aTabRegs.sRbBtn[1].Checked = true;
            TabPagesCtrls.aTabRegs.sRbBtn[1].Text = "";

            TabPagesCtrls.aTabRegs.sRegName[1].Name = "regName1";
            TabPagesCtrls.aTabRegs.sRegName[1].Location = new Point(50, 82);
            TabPagesCtrls.aTabRegs.sRegName[1].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[1].Text = "";

            TabPagesCtrls.aTabRegs.sRegAddName[1].Name = "regAddName1";
            TabPagesCtrls.aTabRegs.sRegAddName[1].Location = new Point(138, 82);
            TabPagesCtrls.aTabRegs.sRegAddName[1].AutoSize = true;
            // Row 1's address is 0x01, one more than row 0's.
            TabPagesCtrls.aTabRegs.sRegAddName[1].Text = "0x01"; 
            TabPagesCtrls.aTabRegs.sRegAddName[1].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegAddName[1].ForeColor = Color.Brown;

            TabPagesCtrls.aTabRegs.sRegValName[1].Name = "regValName1";
            TabPagesCtrls.aTabRegs.sRegValName[1].Location = new Point(190, 82);
            TabPagesCtrls.aTabRegs.sRegValName[1].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[1].Text = "0x20";
            TabPagesCtrls.aTabRegs.sRegValName[1].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[1].Tag = "false";// false==Hex, true==decimal
            // Row 1's value box is enabled like row 0's. Rows 2 to 5 that follow all start
            // disabled.
            TabPagesCtrls.aTabRegs.sRegValName[1].Enabled = true;

            // Each row joins panel 0 in the same five-control order after the three header labels.
            // Row i's check box therefore sits at position 3 + 5 * i in panel 0's Controls
            // collection; for row 1 that is position 8.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[1]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[1]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[1]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[1]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[1]);

            //Obj2
            //----------Check box List----------
            CheckBox cbox2 = new CheckBox();
            // Row 2 starts the second group of the same pattern, at y = 54 + 2 * 28 = 110.
            TabPagesCtrls.aTabRegs.schkboxName.Add(cbox2);
            //------------Radio Button List-------------
            RadioButton rbtn2 = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(rbtn2);
            //----------Reg Name----------
            Label regName2 = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(regName2);
            //----------Reg address Label----------
            Label regAddName2 = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(regAddName2);
            //----------Reg value----------
            TextBox regValName2 = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(regValName2);

            TabPagesCtrls.aTabRegs.schkboxName[2].Name = "regCBox2";
            // Row 2's check box, name, address and value box share y 110, and its radio button
            // uses y 108.
            TabPagesCtrls.aTabRegs.schkboxName[2].Location = new Point(10, 110);
            TabPagesCtrls.aTabRegs.schkboxName[2].AutoSize = true;

            TabPagesCtrls.aTabRegs.sRbBtn[2].Name = "regRBtn2";
            TabPagesCtrls.aTabRegs.sRbBtn[2].Location = new Point(35, 108);
            TabPagesCtrls.aTabRegs.sRbBtn[2].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[2].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[2].Text = "";

            TabPagesCtrls.aTabRegs.sRegName[2].Name = "regName2";
            TabPagesCtrls.aTabRegs.sRegName[2].Location = new Point(50, 110);
            TabPagesCtrls.aTabRegs.sRegName[2].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[2].Text = "";

            TabPagesCtrls.aTabRegs.sRegAddName[2].Name = "regAddName2";
            TabPagesCtrls.aTabRegs.sRegAddName[2].Location = new Point(138, 110);
            TabPagesCtrls.aTabRegs.sRegAddName[2].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[2].Text = "0x02";
            TabPagesCtrls.aTabRegs.sRegAddName[2].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegAddName[2].ForeColor = Color.Brown;

            TabPagesCtrls.aTabRegs.sRegValName[2].Name = "regValName2";
            TabPagesCtrls.aTabRegs.sRegValName[2].Location = new Point(190, 110);
            TabPagesCtrls.aTabRegs.sRegValName[2].AutoSize = true;
            // Row 2 is the first row whose default value is not 0x20.
            TabPagesCtrls.aTabRegs.sRegValName[2].Text = "0x88";
            TabPagesCtrls.aTabRegs.sRegValName[2].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[2].Tag = "false";// false==Hex, true==decimal
            // Row 2's value is shown but cannot be edited until other code sets Enabled to true.
            TabPagesCtrls.aTabRegs.sRegValName[2].Enabled = false;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[2]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[2]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[2]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[2]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[2]);

            //Obj3
            //----------Check box List----------
            CheckBox cbox3 = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(cbox3);
            //------------Radio Button List-------------
            RadioButton rbtn3 = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(rbtn3);
            //----------Reg Name----------
            Label regName3 = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(regName3);
            //----------Reg address Label----------
            Label regAddName3 = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(regAddName3);
            //----------Reg value----------
            TextBox regValName3 = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(regValName3);

            TabPagesCtrls.aTabRegs.schkboxName[3].Name = "regCBox3";
            // Row 3 sits at y = 54 + 3 * 28 = 138, and its radio button at 136.
            TabPagesCtrls.aTabRegs.schkboxName[3].Location = new Point(10, 138);
            TabPagesCtrls.aTabRegs.schkboxName[3].AutoSize = true;

            TabPagesCtrls.aTabRegs.sRbBtn[3].Name = "regRBtn3";
            TabPagesCtrls.aTabRegs.sRbBtn[3].Location = new Point(35, 136);
            TabPagesCtrls.aTabRegs.sRbBtn[3].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[3].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[3].Text = "";

            TabPagesCtrls.aTabRegs.sRegName[3].Name = "regName3";
            TabPagesCtrls.aTabRegs.sRegName[3].Location = new Point(50, 138);
            TabPagesCtrls.aTabRegs.sRegName[3].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[3].Text = "";

            TabPagesCtrls.aTabRegs.sRegAddName[3].Name = "regAddName3";
            TabPagesCtrls.aTabRegs.sRegAddName[3].Location = new Point(138, 138);
            TabPagesCtrls.aTabRegs.sRegAddName[3].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[3].Text = "0x03";
            TabPagesCtrls.aTabRegs.sRegAddName[3].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegAddName[3].ForeColor = Color.Brown;

            TabPagesCtrls.aTabRegs.sRegValName[3].Name = "regValName3";
            TabPagesCtrls.aTabRegs.sRegValName[3].Location = new Point(190, 138);
            TabPagesCtrls.aTabRegs.sRegValName[3].AutoSize = true;
            // Row 3's default text is 0x34, the second of the four non-0x20 defaults.
            TabPagesCtrls.aTabRegs.sRegValName[3].Text = "0x34";
            TabPagesCtrls.aTabRegs.sRegValName[3].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[3].Tag = "false";// false==Hex, true==decimal
            // Rows 2, 3, 4 and 5 all start with their value boxes disabled.
            TabPagesCtrls.aTabRegs.sRegValName[3].Enabled = false;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[3]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[3]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[3]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[3]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[3]);

            //Obj4
            //----------Check box List----------
            CheckBox cbox4 = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(cbox4);
            //------------Radio Button List-------------
            RadioButton rbtn4 = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(rbtn4);
            //----------Reg Name----------
            Label regName4 = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(regName4);
            //----------Reg address Label----------
            Label regAddName4 = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(regAddName4);
            //----------Reg value----------
            TextBox regValName4 = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(regValName4);

            TabPagesCtrls.aTabRegs.schkboxName[4].Name = "regCBox4";
            // Row 4 sits at y = 54 + 4 * 28 = 166, and its radio button at 164.
            TabPagesCtrls.aTabRegs.schkboxName[4].Location = new Point(10, 166);
            TabPagesCtrls.aTabRegs.schkboxName[4].AutoSize = true;

            TabPagesCtrls.aTabRegs.sRbBtn[4].Name = "regRBtn4";
            TabPagesCtrls.aTabRegs.sRbBtn[4].Location = new Point(35, 164);
            TabPagesCtrls.aTabRegs.sRbBtn[4].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[4].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[4].Text = "";

            TabPagesCtrls.aTabRegs.sRegName[4].Name = "regName4";
            TabPagesCtrls.aTabRegs.sRegName[4].Location = new Point(50, 166);
            TabPagesCtrls.aTabRegs.sRegName[4].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[4].Text = "";

            TabPagesCtrls.aTabRegs.sRegAddName[4].Name = "regAddName4";
            TabPagesCtrls.aTabRegs.sRegAddName[4].Location = new Point(138, 166);
            TabPagesCtrls.aTabRegs.sRegAddName[4].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[4].Text = "0x04";
            TabPagesCtrls.aTabRegs.sRegAddName[4].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegAddName[4].ForeColor = Color.Brown;

            TabPagesCtrls.aTabRegs.sRegValName[4].Name = "regValName4";
            TabPagesCtrls.aTabRegs.sRegValName[4].Location = new Point(190, 166);
            TabPagesCtrls.aTabRegs.sRegValName[4].AutoSize = true;
            // Row 4's default text is 0x56.
            TabPagesCtrls.aTabRegs.sRegValName[4].Text = "0x56";
            TabPagesCtrls.aTabRegs.sRegValName[4].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[4].Tag = "false";// false==Hex, true==decimal
            // Row 4's value box starts disabled, like the rows on either side of it.
            TabPagesCtrls.aTabRegs.sRegValName[4].Enabled = false;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[4]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[4]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[4]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[4]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[4]);

            //Obj5
            //----------Check box List----------
            CheckBox cbox5 = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(cbox5);
            //------------Radio Button List-------------
            RadioButton rbtn5 = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(rbtn5);
            //----------Reg Name----------
            Label regName5 = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(regName5);
            //----------Reg address Label----------
            Label regAddName5 = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(regAddName5);
            //----------Reg value----------
            TextBox regValName5 = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(regValName5);

            TabPagesCtrls.aTabRegs.schkboxName[5].Name = "regCBox5";
            // Row 5 sits at y = 54 + 5 * 28 = 194, and its radio button at 192.
            TabPagesCtrls.aTabRegs.schkboxName[5].Location = new Point(10, 194);
            TabPagesCtrls.aTabRegs.schkboxName[5].AutoSize = true;

            TabPagesCtrls.aTabRegs.sRbBtn[5].Name = "regRBtn5";
            TabPagesCtrls.aTabRegs.sRbBtn[5].Location = new Point(35, 192);
            TabPagesCtrls.aTabRegs.sRbBtn[5].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[5].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[5].Text = "";

            TabPagesCtrls.aTabRegs.sRegName[5].Name = "regName5";
            TabPagesCtrls.aTabRegs.sRegName[5].Location = new Point(50, 194);
            TabPagesCtrls.aTabRegs.sRegName[5].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[5].Text = "";

            TabPagesCtrls.aTabRegs.sRegAddName[5].Name = "regAddName5";
            TabPagesCtrls.aTabRegs.sRegAddName[5].Location = new Point(138, 194);
            TabPagesCtrls.aTabRegs.sRegAddName[5].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[5].Text = "0x05";
            TabPagesCtrls.aTabRegs.sRegAddName[5].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegAddName[5].ForeColor = Color.Brown;

            TabPagesCtrls.aTabRegs.sRegValName[5].Name = "regValName5";
            TabPagesCtrls.aTabRegs.sRegValName[5].Location = new Point(190, 194);
            TabPagesCtrls.aTabRegs.sRegValName[5].AutoSize = true;
            // Row 5's default 0x78 is the last value other than 0x20; rows 6 to 23 all start at
            // 0x20.
            TabPagesCtrls.aTabRegs.sRegValName[5].Text = "0x78";
            TabPagesCtrls.aTabRegs.sRegValName[5].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[5].Tag = "false";// false==Hex, true==decimal
            // Row 5 ends the run of four disabled rows that began at row 2.
            TabPagesCtrls.aTabRegs.sRegValName[5].Enabled = false;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[5]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[5]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[5]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[5]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[5]);

            //Obj6
            //----------Check box List----------
            CheckBox cbox6 = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(cbox6);
            //------------Radio Button List-------------
            RadioButton rbtn6 = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(rbtn6);
            //----------Reg Name----------
            Label regName6 = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(regName6);
            //----------Reg address Label----------
            Label regAddName6 = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(regAddName6);
            //----------Reg value----------
            TextBox regValName6 = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(regValName6);

            TabPagesCtrls.aTabRegs.schkboxName[6].Name = "regCBox6";
            // Row 6 sits at y = 54 + 6 * 28 = 222, and its radio button at 220.
            TabPagesCtrls.aTabRegs.schkboxName[6].Location = new Point(10, 222);
            TabPagesCtrls.aTabRegs.schkboxName[6].AutoSize = true;

            TabPagesCtrls.aTabRegs.sRbBtn[6].Name = "regRBtn6";
            TabPagesCtrls.aTabRegs.sRbBtn[6].Location = new Point(35, 220);
            TabPagesCtrls.aTabRegs.sRbBtn[6].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[6].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[6].Text = "";

            TabPagesCtrls.aTabRegs.sRegName[6].Name = "regName6";
            TabPagesCtrls.aTabRegs.sRegName[6].Location = new Point(50, 222);
            TabPagesCtrls.aTabRegs.sRegName[6].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[6].Text = "";

            TabPagesCtrls.aTabRegs.sRegAddName[6].Name = "regAddName6";
            TabPagesCtrls.aTabRegs.sRegAddName[6].Location = new Point(138, 222);
            TabPagesCtrls.aTabRegs.sRegAddName[6].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[6].Text = "0x06";
            TabPagesCtrls.aTabRegs.sRegAddName[6].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegAddName[6].ForeColor = Color.Brown;

            TabPagesCtrls.aTabRegs.sRegValName[6].Name = "regValName6";
            TabPagesCtrls.aTabRegs.sRegValName[6].Location = new Point(190, 222);
            TabPagesCtrls.aTabRegs.sRegValName[6].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[6].Text = "0x20";
            TabPagesCtrls.aTabRegs.sRegValName[6].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[6].Tag = "false";// false==Hex, true==decimal
            // Row 6 is enabled, the first editable row after the disabled run of rows 2 to 5.
            TabPagesCtrls.aTabRegs.sRegValName[6].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[6]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[6]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[6]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[6]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[6]);

            //Obj7
            //----------Check box List----------
            CheckBox cbox7 = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(cbox7);
            //------------Radio Button List-------------
            RadioButton rbtn7 = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(rbtn7);
            //----------Reg Name----------
            Label regName7 = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(regName7);
            //----------Reg address Label----------
            Label regAddName7 = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(regAddName7);
            //----------Reg value----------
            TextBox regValName7 = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(regValName7);

            TabPagesCtrls.aTabRegs.schkboxName[7].Name = "regCBox7";
            // Row 7 sits at y = 54 + 7 * 28 = 250, and its radio button at 248.
            TabPagesCtrls.aTabRegs.schkboxName[7].Location = new Point(10, 250);
            TabPagesCtrls.aTabRegs.schkboxName[7].AutoSize = true;

            TabPagesCtrls.aTabRegs.sRbBtn[7].Name = "regRBtn7";
            TabPagesCtrls.aTabRegs.sRbBtn[7].Location = new Point(35, 248);
            TabPagesCtrls.aTabRegs.sRbBtn[7].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[7].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[7].Text = "";

            TabPagesCtrls.aTabRegs.sRegName[7].Name = "regName7";
            TabPagesCtrls.aTabRegs.sRegName[7].Location = new Point(50, 250);
            TabPagesCtrls.aTabRegs.sRegName[7].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[7].Text = "";

            TabPagesCtrls.aTabRegs.sRegAddName[7].Name = "regAddName7";
            TabPagesCtrls.aTabRegs.sRegAddName[7].Location = new Point(138, 250);
            TabPagesCtrls.aTabRegs.sRegAddName[7].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[7].Text = "0x07";
            TabPagesCtrls.aTabRegs.sRegAddName[7].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegAddName[7].ForeColor = Color.Brown;

            TabPagesCtrls.aTabRegs.sRegValName[7].Name = "regValName7";
            TabPagesCtrls.aTabRegs.sRegValName[7].Location = new Point(190, 250);
            TabPagesCtrls.aTabRegs.sRegValName[7].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[7].Text = "0x20";
            TabPagesCtrls.aTabRegs.sRegValName[7].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[7].Tag = "false";// false==Hex, true==decimal
            // Rows 7 to 11 form a run of five rows that all start disabled.
            TabPagesCtrls.aTabRegs.sRegValName[7].Enabled = false;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[7]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[7]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[7]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[7]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[7]);

            //Obj8
            //----------Check box List----------
            CheckBox cbox8 = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(cbox8);
            //------------Radio Button List-------------
            RadioButton rbtn8 = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(rbtn8);
            //----------Reg Name----------
            Label regName8 = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(regName8);
            //----------Reg address Label----------
            Label regAddName8 = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(regAddName8);
            //----------Reg value----------
            TextBox regValName8 = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(regValName8);

            TabPagesCtrls.aTabRegs.schkboxName[8].Name = "regCBox8";
            // Row 8 sits at y = 54 + 8 * 28 = 278, and its radio button at 276.
            TabPagesCtrls.aTabRegs.schkboxName[8].Location = new Point(10, 278);
            TabPagesCtrls.aTabRegs.schkboxName[8].AutoSize = true;

            TabPagesCtrls.aTabRegs.sRbBtn[8].Name = "regRBtn8";
            TabPagesCtrls.aTabRegs.sRbBtn[8].Location = new Point(35, 276);
            TabPagesCtrls.aTabRegs.sRbBtn[8].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[8].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[8].Text = "";

            TabPagesCtrls.aTabRegs.sRegName[8].Name = "regName8";
            TabPagesCtrls.aTabRegs.sRegName[8].Location = new Point(50, 278);
            TabPagesCtrls.aTabRegs.sRegName[8].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[8].Text = "";

            TabPagesCtrls.aTabRegs.sRegAddName[8].Name = "regAddName8";
            TabPagesCtrls.aTabRegs.sRegAddName[8].Location = new Point(138, 278);
            TabPagesCtrls.aTabRegs.sRegAddName[8].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[8].Text = "0x08";
            TabPagesCtrls.aTabRegs.sRegAddName[8].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegAddName[8].ForeColor = Color.Brown;

            TabPagesCtrls.aTabRegs.sRegValName[8].Name = "regValName8";
            TabPagesCtrls.aTabRegs.sRegValName[8].Location = new Point(190, 278);
            TabPagesCtrls.aTabRegs.sRegValName[8].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[8].Text = "0x20";
            TabPagesCtrls.aTabRegs.sRegValName[8].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[8].Tag = "false";// false==Hex, true==decimal
            // Row 8's value box starts disabled and keeps the 0x20 default.
            TabPagesCtrls.aTabRegs.sRegValName[8].Enabled = false;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[8]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[8]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[8]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[8]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[8]);

            //Obj9
            //----------Check box List----------
            CheckBox cbox9 = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(cbox9);
            //------------Radio Button List-------------
            RadioButton rbtn9 = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(rbtn9);
            //----------Reg Name----------
            Label regName9 = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(regName9);
            //----------Reg address Label----------
            Label regAddName9 = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(regAddName9);
            //----------Reg value----------
            TextBox regValName9 = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(regValName9);

            TabPagesCtrls.aTabRegs.schkboxName[9].Name = "regCBox9";
            // Row 9 sits at y = 54 + 9 * 28 = 306, and its radio button at 304.
            TabPagesCtrls.aTabRegs.schkboxName[9].Location = new Point(10, 306);
            TabPagesCtrls.aTabRegs.schkboxName[9].AutoSize = true;

            TabPagesCtrls.aTabRegs.sRbBtn[9].Name = "regRBtn9";
            TabPagesCtrls.aTabRegs.sRbBtn[9].Location = new Point(35, 304);
            TabPagesCtrls.aTabRegs.sRbBtn[9].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[9].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[9].Text = "";

            TabPagesCtrls.aTabRegs.sRegName[9].Name = "regName9";
            TabPagesCtrls.aTabRegs.sRegName[9].Location = new Point(50, 306);
            TabPagesCtrls.aTabRegs.sRegName[9].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[9].Text = "";

            TabPagesCtrls.aTabRegs.sRegAddName[9].Name = "regAddName9";
            TabPagesCtrls.aTabRegs.sRegAddName[9].Location = new Point(138, 306);
            TabPagesCtrls.aTabRegs.sRegAddName[9].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[9].Text = "0x09";
            TabPagesCtrls.aTabRegs.sRegAddName[9].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegAddName[9].ForeColor = Color.Brown;

            TabPagesCtrls.aTabRegs.sRegValName[9].Name = "regValName9";
            TabPagesCtrls.aTabRegs.sRegValName[9].Location = new Point(190, 306);
            TabPagesCtrls.aTabRegs.sRegValName[9].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[9].Text = "0x20";
            TabPagesCtrls.aTabRegs.sRegValName[9].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[9].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegValName[9].Enabled = false;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[9]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[9]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[9]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[9]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[9]);

            //Obj10
            //----------Check box List----------
            CheckBox cbox10 = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(cbox10);
            //------------Radio Button List-------------
            RadioButton rbtn10 = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(rbtn10);
            //----------Reg Name----------
            Label regName10 = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(regName10);
            //----------Reg address Label----------
            Label regAddName10 = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(regAddName10);
            //----------Reg value----------
            TextBox regValName10 = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(regValName10);

            TabPagesCtrls.aTabRegs.schkboxName[10].Name = "regCBox10";
            // Row 10 sits at y = 54 + 10 * 28 = 334, and its radio button at 332.
            TabPagesCtrls.aTabRegs.schkboxName[10].Location = new Point(10, 334);
            TabPagesCtrls.aTabRegs.schkboxName[10].AutoSize = true;

            TabPagesCtrls.aTabRegs.sRbBtn[10].Name = "regRBtn10";
            TabPagesCtrls.aTabRegs.sRbBtn[10].Location = new Point(35, 332);
            TabPagesCtrls.aTabRegs.sRbBtn[10].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[10].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[10].Text = "";

            TabPagesCtrls.aTabRegs.sRegName[10].Name = "regName10";
            TabPagesCtrls.aTabRegs.sRegName[10].Location = new Point(50, 334);
            TabPagesCtrls.aTabRegs.sRegName[10].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[10].Text = "";

            TabPagesCtrls.aTabRegs.sRegAddName[10].Name = "regAddName10";
            TabPagesCtrls.aTabRegs.sRegAddName[10].Location = new Point(138, 334);
            TabPagesCtrls.aTabRegs.sRegAddName[10].AutoSize = true;
            // Row 10's address is 0x0A, the first with a letter digit. Hex letters are written in
            // upper case throughout.
            TabPagesCtrls.aTabRegs.sRegAddName[10].Text = "0x0A";
            TabPagesCtrls.aTabRegs.sRegAddName[10].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegAddName[10].ForeColor = Color.Brown;

            TabPagesCtrls.aTabRegs.sRegValName[10].Name = "regValName10";
            TabPagesCtrls.aTabRegs.sRegValName[10].Location = new Point(190, 334);
            TabPagesCtrls.aTabRegs.sRegValName[10].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[10].Text = "0x20";
            TabPagesCtrls.aTabRegs.sRegValName[10].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[10].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegValName[10].Enabled = false;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[10]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[10]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[10]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[10]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[10]);

            //Obj11
            //----------Check box List----------
            CheckBox cbox11 = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(cbox11);
            //------------Radio Button List-------------
            RadioButton rbtn11 = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(rbtn11);
            //----------Reg Name----------
            Label regName11 = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(regName11);
            //----------Reg address Label----------
            Label regAddName11 = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(regAddName11);
            //----------Reg value----------
            TextBox regValName11 = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(regValName11);

            TabPagesCtrls.aTabRegs.schkboxName[11].Name = "regCBox11";
            // Row 11 sits at y = 54 + 11 * 28 = 362, and its radio button at 360.
            TabPagesCtrls.aTabRegs.schkboxName[11].Location = new Point(10, 362);
            TabPagesCtrls.aTabRegs.schkboxName[11].AutoSize = true;

            TabPagesCtrls.aTabRegs.sRbBtn[11].Name = "regRBtn11";
            TabPagesCtrls.aTabRegs.sRbBtn[11].Location = new Point(35, 360);
            TabPagesCtrls.aTabRegs.sRbBtn[11].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[11].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[11].Text = "";

            TabPagesCtrls.aTabRegs.sRegName[11].Name = "regName11";
            TabPagesCtrls.aTabRegs.sRegName[11].Location = new Point(50, 362);
            TabPagesCtrls.aTabRegs.sRegName[11].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[11].Text = "";

            TabPagesCtrls.aTabRegs.sRegAddName[11].Name = "regAddName11";
            TabPagesCtrls.aTabRegs.sRegAddName[11].Location = new Point(138, 362);
            TabPagesCtrls.aTabRegs.sRegAddName[11].AutoSize = true;
            // Row 11's address 0x0B is 11 in decimal, matching the row index.
            TabPagesCtrls.aTabRegs.sRegAddName[11].Text = "0x0B";
            TabPagesCtrls.aTabRegs.sRegAddName[11].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegAddName[11].ForeColor = Color.Brown;

            TabPagesCtrls.aTabRegs.sRegValName[11].Name = "regValName11";
            TabPagesCtrls.aTabRegs.sRegValName[11].Location = new Point(190, 362);
            TabPagesCtrls.aTabRegs.sRegValName[11].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[11].Text = "0x20";
            TabPagesCtrls.aTabRegs.sRegValName[11].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[11].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegValName[11].Enabled = false;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[11]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[11]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[11]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[11]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[11]);

            //Obj12
            //----------Check box List----------
            CheckBox cbox12 = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(cbox12);
            //------------Radio Button List-------------
            RadioButton rbtn12 = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(rbtn12);
            //----------Reg Name----------
            Label regName12 = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(regName12);
            //----------Reg address Label----------
            Label regAddName12 = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(regAddName12);
            //----------Reg value----------
            TextBox regValName12 = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(regValName12);

            TabPagesCtrls.aTabRegs.schkboxName[12].Name = "regCBox12";
            // Row 12 sits at y = 54 + 12 * 28 = 390, and its radio button at 388.
            TabPagesCtrls.aTabRegs.schkboxName[12].Location = new Point(10, 390);
            TabPagesCtrls.aTabRegs.schkboxName[12].AutoSize = true;

            TabPagesCtrls.aTabRegs.sRbBtn[12].Name = "regRBtn12";
            TabPagesCtrls.aTabRegs.sRbBtn[12].Location = new Point(35, 388);
            TabPagesCtrls.aTabRegs.sRbBtn[12].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[12].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[12].Text = "";

            TabPagesCtrls.aTabRegs.sRegName[12].Name = "regName12";
            TabPagesCtrls.aTabRegs.sRegName[12].Location = new Point(50, 390);
            TabPagesCtrls.aTabRegs.sRegName[12].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[12].Text = "";

            TabPagesCtrls.aTabRegs.sRegAddName[12].Name = "regAddName12";
            TabPagesCtrls.aTabRegs.sRegAddName[12].Location = new Point(138, 390);
            TabPagesCtrls.aTabRegs.sRegAddName[12].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[12].Text = "0x0C";
            TabPagesCtrls.aTabRegs.sRegAddName[12].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegAddName[12].ForeColor = Color.Brown;

            TabPagesCtrls.aTabRegs.sRegValName[12].Name = "regValName12";
            TabPagesCtrls.aTabRegs.sRegValName[12].Location = new Point(190, 390);
            TabPagesCtrls.aTabRegs.sRegValName[12].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[12].Text = "0x20";
            TabPagesCtrls.aTabRegs.sRegValName[12].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[12].Tag = "false";// false==Hex, true==decimal
            // Row 12 is enabled, between the disabled rows 7 to 11 before it and 13 to 16 after
            // it.
            TabPagesCtrls.aTabRegs.sRegValName[12].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[12]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[12]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[12]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[12]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[12]);

            //Obj13
            //----------Check box List----------
            CheckBox cbox13 = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(cbox13);
            //------------Radio Button List-------------
            RadioButton rbtn13 = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(rbtn13);
            //----------Reg Name----------
            Label regName13 = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(regName13);
            //----------Reg address Label----------
            Label regAddName13 = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(regAddName13);
            //----------Reg value----------
            TextBox regValName13 = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(regValName13);

            TabPagesCtrls.aTabRegs.schkboxName[13].Name = "regCBox13";
            // Row 13 sits at y = 54 + 13 * 28 = 418, and its radio button at 416.
            TabPagesCtrls.aTabRegs.schkboxName[13].Location = new Point(10, 418);
            TabPagesCtrls.aTabRegs.schkboxName[13].AutoSize = true;

            TabPagesCtrls.aTabRegs.sRbBtn[13].Name = "regRBtn13";
            TabPagesCtrls.aTabRegs.sRbBtn[13].Location = new Point(35, 416);
            TabPagesCtrls.aTabRegs.sRbBtn[13].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[13].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[13].Text = "";

            TabPagesCtrls.aTabRegs.sRegName[13].Name = "regName13";
            TabPagesCtrls.aTabRegs.sRegName[13].Location = new Point(50, 418);
            TabPagesCtrls.aTabRegs.sRegName[13].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[13].Text = "";

            TabPagesCtrls.aTabRegs.sRegAddName[13].Name = "regAddName13";
            TabPagesCtrls.aTabRegs.sRegAddName[13].Location = new Point(138, 418);
            TabPagesCtrls.aTabRegs.sRegAddName[13].AutoSize = true;
            // Row 13's address 0x0D is 13 in decimal.
            TabPagesCtrls.aTabRegs.sRegAddName[13].Text = "0x0D";
            TabPagesCtrls.aTabRegs.sRegAddName[13].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegAddName[13].ForeColor = Color.Brown;

            TabPagesCtrls.aTabRegs.sRegValName[13].Name = "regValName13";
            TabPagesCtrls.aTabRegs.sRegValName[13].Location = new Point(190, 418);
            TabPagesCtrls.aTabRegs.sRegValName[13].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[13].Text = "0x20";
            TabPagesCtrls.aTabRegs.sRegValName[13].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[13].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegValName[13].Enabled = false;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[13]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[13]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[13]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[13]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[13]);

            //Obj14
            //----------Check box List----------
            CheckBox cbox14 = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(cbox14);
            //------------Radio Button List-------------
            RadioButton rbtn14 = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(rbtn14);
            //----------Reg Name----------
            Label regName14 = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(regName14);
            //----------Reg address Label----------
            Label regAddName14 = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(regAddName14);
            //----------Reg value----------
            TextBox regValName14 = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(regValName14);

            TabPagesCtrls.aTabRegs.schkboxName[14].Name = "regCBox14";
            // Row 14 sits at y = 54 + 14 * 28 = 446. Its 20-pixel-high value box reaches y 466,
            // already past the bottom of the 462-pixel panel, so it is cut off until the panel
            // scrolls.
            TabPagesCtrls.aTabRegs.schkboxName[14].Location = new Point(10, 446);
            TabPagesCtrls.aTabRegs.schkboxName[14].AutoSize = true;

            TabPagesCtrls.aTabRegs.sRbBtn[14].Name = "regRBtn14";
            TabPagesCtrls.aTabRegs.sRbBtn[14].Location = new Point(35, 444);
            TabPagesCtrls.aTabRegs.sRbBtn[14].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[14].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[14].Text = "";

            TabPagesCtrls.aTabRegs.sRegName[14].Name = "regName14";
            TabPagesCtrls.aTabRegs.sRegName[14].Location = new Point(50, 446);
            TabPagesCtrls.aTabRegs.sRegName[14].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[14].Text = "";

            TabPagesCtrls.aTabRegs.sRegAddName[14].Name = "regAddName14";
            TabPagesCtrls.aTabRegs.sRegAddName[14].Location = new Point(138, 446);
            TabPagesCtrls.aTabRegs.sRegAddName[14].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[14].Text = "0x0E";
            TabPagesCtrls.aTabRegs.sRegAddName[14].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegAddName[14].ForeColor = Color.Brown;

            TabPagesCtrls.aTabRegs.sRegValName[14].Name = "regValName14";
            TabPagesCtrls.aTabRegs.sRegValName[14].Location = new Point(190, 446);
            TabPagesCtrls.aTabRegs.sRegValName[14].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[14].Text = "0x20";
            TabPagesCtrls.aTabRegs.sRegValName[14].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[14].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegValName[14].Enabled = false;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[14]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[14]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[14]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[14]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[14]);

            //Obj15
            //----------Check box List----------
            CheckBox cbox15 = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(cbox15);
            //------------Radio Button List-------------
            RadioButton rbtn15 = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(rbtn15);
            //----------Reg Name----------
            Label regName15 = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(regName15);
            //----------Reg address Label----------
            Label regAddName15 = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(regAddName15);
            //----------Reg value----------
            TextBox regValName15 = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(regValName15);

            TabPagesCtrls.aTabRegs.schkboxName[15].Name = "regCBox15";
            // Row 15 sits at y = 54 + 15 * 28 = 474, the first row that starts below panel 0's
            // 462-pixel height. It and every later row are visible only after scrolling.
            TabPagesCtrls.aTabRegs.schkboxName[15].Location = new Point(10, 474);
            TabPagesCtrls.aTabRegs.schkboxName[15].AutoSize = true;

            TabPagesCtrls.aTabRegs.sRbBtn[15].Name = "regRBtn15";
            TabPagesCtrls.aTabRegs.sRbBtn[15].Location = new Point(35, 472);
            TabPagesCtrls.aTabRegs.sRbBtn[15].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[15].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[15].Text = "";

            TabPagesCtrls.aTabRegs.sRegName[15].Name = "regName15";
            TabPagesCtrls.aTabRegs.sRegName[15].Location = new Point(50, 474);
            TabPagesCtrls.aTabRegs.sRegName[15].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[15].Text = "";

            TabPagesCtrls.aTabRegs.sRegAddName[15].Name = "regAddName15";
            TabPagesCtrls.aTabRegs.sRegAddName[15].Location = new Point(138, 474);
            TabPagesCtrls.aTabRegs.sRegAddName[15].AutoSize = true;
            // Row 15's address 0x0F is the last with a single significant hex digit; row 16 moves
            // on to 0x10.
            TabPagesCtrls.aTabRegs.sRegAddName[15].Text = "0x0F";
            TabPagesCtrls.aTabRegs.sRegAddName[15].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegAddName[15].ForeColor = Color.Brown;

            TabPagesCtrls.aTabRegs.sRegValName[15].Name = "regValName15";
            TabPagesCtrls.aTabRegs.sRegValName[15].Location = new Point(190, 474);
            TabPagesCtrls.aTabRegs.sRegValName[15].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[15].Text = "0x20";
            TabPagesCtrls.aTabRegs.sRegValName[15].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[15].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegValName[15].Enabled = false;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[15]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[15]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[15]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[15]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[15]);

            //Obj16
            //----------Check box List----------
            CheckBox cbox16 = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(cbox16);
            //------------Radio Button List-------------
            RadioButton rbtn16 = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(rbtn16);
            //----------Reg Name----------
            Label regName16 = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(regName16);
            //----------Reg address Label----------
            Label regAddName16 = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(regAddName16);
            //----------Reg value----------
            TextBox regValName16 = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(regValName16);

            TabPagesCtrls.aTabRegs.schkboxName[16].Name = "regCBox16";
            // Row 16 sits at y = 54 + 16 * 28 = 502, and its radio button at 500.
            TabPagesCtrls.aTabRegs.schkboxName[16].Location = new Point(10, 502);
            TabPagesCtrls.aTabRegs.schkboxName[16].AutoSize = true;

            TabPagesCtrls.aTabRegs.sRbBtn[16].Name = "regRBtn16";
            TabPagesCtrls.aTabRegs.sRbBtn[16].Location = new Point(35, 500);
            TabPagesCtrls.aTabRegs.sRbBtn[16].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[16].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[16].Text = "";

            TabPagesCtrls.aTabRegs.sRegName[16].Name = "regName16";
            TabPagesCtrls.aTabRegs.sRegName[16].Location = new Point(50, 502);
            TabPagesCtrls.aTabRegs.sRegName[16].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[16].Text = "";

            TabPagesCtrls.aTabRegs.sRegAddName[16].Name = "regAddName16";
            TabPagesCtrls.aTabRegs.sRegAddName[16].Location = new Point(138, 502);
            TabPagesCtrls.aTabRegs.sRegAddName[16].AutoSize = true;
            // Row 16's address 0x10 is 16 in decimal, still equal to the row index.
            TabPagesCtrls.aTabRegs.sRegAddName[16].Text = "0x10";
            TabPagesCtrls.aTabRegs.sRegAddName[16].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegAddName[16].ForeColor = Color.Brown;

            TabPagesCtrls.aTabRegs.sRegValName[16].Name = "regValName16";
            TabPagesCtrls.aTabRegs.sRegValName[16].Location = new Point(190, 502);
            TabPagesCtrls.aTabRegs.sRegValName[16].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[16].Text = "0x20";
            TabPagesCtrls.aTabRegs.sRegValName[16].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[16].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegValName[16].Enabled = false;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[16]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[16]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[16]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[16]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[16]);

            //Obj17
            //----------Check box List----------
            CheckBox cbox17 = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(cbox17);
            //------------Radio Button List-------------
            RadioButton rbtn17 = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(rbtn17);
            //----------Reg Name----------
            Label regName17 = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(regName17);
            //----------Reg address Label----------
            Label regAddName17 = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(regAddName17);
            //----------Reg value----------
            TextBox regValName17 = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(regValName17);

            TabPagesCtrls.aTabRegs.schkboxName[17].Name = "regCBox17";
            // Row 17 sits at y = 54 + 17 * 28 = 530, and its radio button at 528.
            TabPagesCtrls.aTabRegs.schkboxName[17].Location = new Point(10, 530);
            TabPagesCtrls.aTabRegs.schkboxName[17].AutoSize = true;

            TabPagesCtrls.aTabRegs.sRbBtn[17].Name = "regRBtn17";
            TabPagesCtrls.aTabRegs.sRbBtn[17].Location = new Point(35, 528);
            TabPagesCtrls.aTabRegs.sRbBtn[17].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[17].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[17].Text = "";

            TabPagesCtrls.aTabRegs.sRegName[17].Name = "regName17";
            TabPagesCtrls.aTabRegs.sRegName[17].Location = new Point(50, 530);
            TabPagesCtrls.aTabRegs.sRegName[17].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[17].Text = "";

            TabPagesCtrls.aTabRegs.sRegAddName[17].Name = "regAddName17";
            TabPagesCtrls.aTabRegs.sRegAddName[17].Location = new Point(138, 530);
            TabPagesCtrls.aTabRegs.sRegAddName[17].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[17].Text = "0x11";
            TabPagesCtrls.aTabRegs.sRegAddName[17].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegAddName[17].ForeColor = Color.Brown;

            TabPagesCtrls.aTabRegs.sRegValName[17].Name = "regValName17";
            TabPagesCtrls.aTabRegs.sRegValName[17].Location = new Point(190, 530);
            TabPagesCtrls.aTabRegs.sRegValName[17].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[17].Text = "0x20";
            TabPagesCtrls.aTabRegs.sRegValName[17].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[17].Tag = "false";// false==Hex, true==decimal
            // Rows 17, 18 and 19 are the only three consecutive rows that all start enabled.
            TabPagesCtrls.aTabRegs.sRegValName[17].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[17]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[17]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[17]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[17]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[17]);

            //Obj18
            //----------Check box List----------
            CheckBox cbox18 = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(cbox18);
            //------------Radio Button List-------------
            RadioButton rbtn18 = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(rbtn18);
            //----------Reg Name----------
            Label regName18 = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(regName18);
            //----------Reg address Label----------
            Label regAddName18 = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(regAddName18);
            //----------Reg value----------
            TextBox regValName18 = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(regValName18);

            TabPagesCtrls.aTabRegs.schkboxName[18].Name = "regCBox18";
            // Row 18 sits at y = 54 + 18 * 28 = 558, and its radio button at 556.
            TabPagesCtrls.aTabRegs.schkboxName[18].Location = new Point(10, 558);
            TabPagesCtrls.aTabRegs.schkboxName[18].AutoSize = true;

            TabPagesCtrls.aTabRegs.sRbBtn[18].Name = "regRBtn18";
            TabPagesCtrls.aTabRegs.sRbBtn[18].Location = new Point(35, 556);
            TabPagesCtrls.aTabRegs.sRbBtn[18].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[18].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[18].Text = "";

            TabPagesCtrls.aTabRegs.sRegName[18].Name = "regName18";
            TabPagesCtrls.aTabRegs.sRegName[18].Location = new Point(50, 558);
            TabPagesCtrls.aTabRegs.sRegName[18].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[18].Text = "";

            TabPagesCtrls.aTabRegs.sRegAddName[18].Name = "regAddName18";
            TabPagesCtrls.aTabRegs.sRegAddName[18].Location = new Point(138, 558);
            TabPagesCtrls.aTabRegs.sRegAddName[18].AutoSize = true;
            // Row 18's address 0x12 is 18 in decimal.
            TabPagesCtrls.aTabRegs.sRegAddName[18].Text = "0x12";
            TabPagesCtrls.aTabRegs.sRegAddName[18].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegAddName[18].ForeColor = Color.Brown;

            TabPagesCtrls.aTabRegs.sRegValName[18].Name = "regValName18";
            TabPagesCtrls.aTabRegs.sRegValName[18].Location = new Point(190, 558);
            TabPagesCtrls.aTabRegs.sRegValName[18].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[18].Text = "0x20";
            TabPagesCtrls.aTabRegs.sRegValName[18].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[18].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegValName[18].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[18]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[18]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[18]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[18]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[18]);

            //Obj19
            //----------Check box List----------
            CheckBox cbox19 = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(cbox19);
            //------------Radio Button List-------------
            RadioButton rbtn19 = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(rbtn19);
            //----------Reg Name----------
            Label regName19 = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(regName19);
            //----------Reg address Label----------
            Label regAddName19 = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(regAddName19);
            //----------Reg value----------
            TextBox regValName19 = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(regValName19);

            TabPagesCtrls.aTabRegs.schkboxName[19].Name = "regCBox19";
            // Row 19 sits at y = 54 + 19 * 28 = 586, and its radio button at 584.
            TabPagesCtrls.aTabRegs.schkboxName[19].Location = new Point(10, 586);
            TabPagesCtrls.aTabRegs.schkboxName[19].AutoSize = true;

            TabPagesCtrls.aTabRegs.sRbBtn[19].Name = "regRBtn19";
            TabPagesCtrls.aTabRegs.sRbBtn[19].Location = new Point(35, 584);
            TabPagesCtrls.aTabRegs.sRbBtn[19].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[19].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[19].Text = "";

            TabPagesCtrls.aTabRegs.sRegName[19].Name = "regName19";
            TabPagesCtrls.aTabRegs.sRegName[19].Location = new Point(50, 586);
            TabPagesCtrls.aTabRegs.sRegName[19].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[19].Text = "";

            TabPagesCtrls.aTabRegs.sRegAddName[19].Name = "regAddName19";
            TabPagesCtrls.aTabRegs.sRegAddName[19].Location = new Point(138, 586);
            TabPagesCtrls.aTabRegs.sRegAddName[19].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[19].Text = "0x13";
            TabPagesCtrls.aTabRegs.sRegAddName[19].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegAddName[19].ForeColor = Color.Brown;

            TabPagesCtrls.aTabRegs.sRegValName[19].Name = "regValName19";
            TabPagesCtrls.aTabRegs.sRegValName[19].Location = new Point(190, 586);
            TabPagesCtrls.aTabRegs.sRegValName[19].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[19].Text = "0x20";
            TabPagesCtrls.aTabRegs.sRegValName[19].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[19].Tag = "false";// false==Hex, true==decimal
            // Row 19 closes the enabled run of rows 17 to 19.
            TabPagesCtrls.aTabRegs.sRegValName[19].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[19]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[19]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[19]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[19]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[19]);

            //Obj20
            //----------Check box List----------
            CheckBox cbox20 = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(cbox20);
            //------------Radio Button List-------------
            RadioButton rbtn20 = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(rbtn20);
            //----------Reg Name----------
            Label regName20 = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(regName20);
            //----------Reg address Label----------
            Label regAddName20 = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(regAddName20);
            //----------Reg value----------
            TextBox regValName20 = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(regValName20);

            TabPagesCtrls.aTabRegs.schkboxName[20].Name = "regCBox20";
            // Row 20 sits at y = 54 + 20 * 28 = 614, and its radio button at 612.
            TabPagesCtrls.aTabRegs.schkboxName[20].Location = new Point(10, 614);
            TabPagesCtrls.aTabRegs.schkboxName[20].AutoSize = true;

            TabPagesCtrls.aTabRegs.sRbBtn[20].Name = "regRBtn20";
            TabPagesCtrls.aTabRegs.sRbBtn[20].Location = new Point(35, 612);
            TabPagesCtrls.aTabRegs.sRbBtn[20].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[20].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[20].Text = "";

            TabPagesCtrls.aTabRegs.sRegName[20].Name = "regName20";
            TabPagesCtrls.aTabRegs.sRegName[20].Location = new Point(50, 614);
            TabPagesCtrls.aTabRegs.sRegName[20].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[20].Text = "";

            TabPagesCtrls.aTabRegs.sRegAddName[20].Name = "regAddName20";
            TabPagesCtrls.aTabRegs.sRegAddName[20].Location = new Point(138, 614);
            TabPagesCtrls.aTabRegs.sRegAddName[20].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[20].Text = "0x14";
            TabPagesCtrls.aTabRegs.sRegAddName[20].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegAddName[20].ForeColor = Color.Brown;

            TabPagesCtrls.aTabRegs.sRegValName[20].Name = "regValName20";
            TabPagesCtrls.aTabRegs.sRegValName[20].Location = new Point(190, 614);
            TabPagesCtrls.aTabRegs.sRegValName[20].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[20].Text = "0x20";
            TabPagesCtrls.aTabRegs.sRegValName[20].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[20].Tag = "false";// false==Hex, true==decimal
            // Row 20 starts disabled, between the enabled rows 19 and 21.
            TabPagesCtrls.aTabRegs.sRegValName[20].Enabled = false;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[20]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[20]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[20]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[20]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[20]);

            //Obj21
            //----------Check box List----------
            CheckBox cbox21 = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(cbox21);
            //------------Radio Button List-------------
            RadioButton rbtn21 = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(rbtn21);
            //----------Reg Name----------
            Label regName21 = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(regName21);
            //----------Reg address Label----------
            Label regAddName21 = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(regAddName21);
            //----------Reg value----------
            TextBox regValName21 = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(regValName21);

            TabPagesCtrls.aTabRegs.schkboxName[21].Name = "regCBox21";
            // Row 21 sits at y = 54 + 21 * 28 = 642, and its radio button at 640.
            TabPagesCtrls.aTabRegs.schkboxName[21].Location = new Point(10, 642);
            TabPagesCtrls.aTabRegs.schkboxName[21].AutoSize = true;

            TabPagesCtrls.aTabRegs.sRbBtn[21].Name = "regRBtn21";
            TabPagesCtrls.aTabRegs.sRbBtn[21].Location = new Point(35, 640);
            TabPagesCtrls.aTabRegs.sRbBtn[21].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[21].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[21].Text = "";

            TabPagesCtrls.aTabRegs.sRegName[21].Name = "regName21";
            TabPagesCtrls.aTabRegs.sRegName[21].Location = new Point(50, 642);
            TabPagesCtrls.aTabRegs.sRegName[21].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[21].Text = "";

            TabPagesCtrls.aTabRegs.sRegAddName[21].Name = "regAddName21";
            TabPagesCtrls.aTabRegs.sRegAddName[21].Location = new Point(138, 642);
            TabPagesCtrls.aTabRegs.sRegAddName[21].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[21].Text = "0x15";
            TabPagesCtrls.aTabRegs.sRegAddName[21].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegAddName[21].ForeColor = Color.Brown;

            TabPagesCtrls.aTabRegs.sRegValName[21].Name = "regValName21";
            TabPagesCtrls.aTabRegs.sRegValName[21].Location = new Point(190, 642);
            TabPagesCtrls.aTabRegs.sRegValName[21].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[21].Text = "0x20";
            TabPagesCtrls.aTabRegs.sRegValName[21].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[21].Tag = "false";// false==Hex, true==decimal
            // Row 21 is the last row whose value box starts enabled.
            TabPagesCtrls.aTabRegs.sRegValName[21].Enabled = true;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[21]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[21]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[21]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[21]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[21]);

            //Obj22
            //----------Check box List----------
            CheckBox cbox22 = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(cbox22);
            //------------Radio Button List-------------
            RadioButton rbtn22 = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(rbtn22);
            //----------Reg Name----------
            Label regName22 = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(regName22);
            //----------Reg address Label----------
            Label regAddName22 = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(regAddName22);
            //----------Reg value----------
            TextBox regValName22 = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(regValName22);

            TabPagesCtrls.aTabRegs.schkboxName[22].Name = "regCBox22";
            // Row 22 sits at y = 54 + 22 * 28 = 670, and its radio button at 668.
            TabPagesCtrls.aTabRegs.schkboxName[22].Location = new Point(10, 670);
            TabPagesCtrls.aTabRegs.schkboxName[22].AutoSize = true;

            TabPagesCtrls.aTabRegs.sRbBtn[22].Name = "regRBtn22";
            TabPagesCtrls.aTabRegs.sRbBtn[22].Location = new Point(35, 668);
            TabPagesCtrls.aTabRegs.sRbBtn[22].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[22].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[22].Text = "";

            TabPagesCtrls.aTabRegs.sRegName[22].Name = "regName22";
            TabPagesCtrls.aTabRegs.sRegName[22].Location = new Point(50, 670);
            TabPagesCtrls.aTabRegs.sRegName[22].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[22].Text = "";

            TabPagesCtrls.aTabRegs.sRegAddName[22].Name = "regAddName22";
            TabPagesCtrls.aTabRegs.sRegAddName[22].Location = new Point(138, 670);
            TabPagesCtrls.aTabRegs.sRegAddName[22].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegAddName[22].Text = "0x16";
            TabPagesCtrls.aTabRegs.sRegAddName[22].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegAddName[22].ForeColor = Color.Brown;

            TabPagesCtrls.aTabRegs.sRegValName[22].Name = "regValName22";
            TabPagesCtrls.aTabRegs.sRegValName[22].Location = new Point(190, 670);
            TabPagesCtrls.aTabRegs.sRegValName[22].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[22].Text = "0x20";
            TabPagesCtrls.aTabRegs.sRegValName[22].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[22].Tag = "false";// false==Hex, true==decimal
            // Rows 22 and 23 finish the list disabled.
            TabPagesCtrls.aTabRegs.sRegValName[22].Enabled = false;

            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[22]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[22]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[22]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[22]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[22]);

            //Obj23
            //----------Check box List----------
            CheckBox cbox23 = new CheckBox();
            TabPagesCtrls.aTabRegs.schkboxName.Add(cbox23);
            //------------Radio Button List-------------
            RadioButton rbtn23 = new RadioButton();
            TabPagesCtrls.aTabRegs.sRbBtn.Add(rbtn23);
            //----------Reg Name----------
            Label regName23 = new Label();
            TabPagesCtrls.aTabRegs.sRegName.Add(regName23);
            //----------Reg address Label----------
            Label regAddName23 = new Label();
            TabPagesCtrls.aTabRegs.sRegAddName.Add(regAddName23);
            //----------Reg value----------
            TextBox regValName23 = new TextBox();
            TabPagesCtrls.aTabRegs.sRegValName.Add(regValName23);

            TabPagesCtrls.aTabRegs.schkboxName[23].Name = "regCBox23";
            // Row 23 is the last row, at y = 54 + 23 * 28 = 698. Its controls end at y 718, which
            // sets how far panel 0 must scroll.
            TabPagesCtrls.aTabRegs.schkboxName[23].Location = new Point(10, 698);
            TabPagesCtrls.aTabRegs.schkboxName[23].AutoSize = true;

            TabPagesCtrls.aTabRegs.sRbBtn[23].Name = "regRBtn23";
            TabPagesCtrls.aTabRegs.sRbBtn[23].Location = new Point(35, 696);
            TabPagesCtrls.aTabRegs.sRbBtn[23].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRbBtn[23].Checked = false;
            TabPagesCtrls.aTabRegs.sRbBtn[23].Text = "";

            TabPagesCtrls.aTabRegs.sRegName[23].Name = "regName23";
            TabPagesCtrls.aTabRegs.sRegName[23].Location = new Point(50, 698);
            TabPagesCtrls.aTabRegs.sRegName[23].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegName[23].Text = "";

            TabPagesCtrls.aTabRegs.sRegAddName[23].Name = "regAddName23";
            TabPagesCtrls.aTabRegs.sRegAddName[23].Location = new Point(138, 698);
            TabPagesCtrls.aTabRegs.sRegAddName[23].AutoSize = true;
            // Address 0x17 is 23, the highest row index. The 24 rows line up with the 24 register
            // indices, 0 to 23, that both indexing methods append for bridge 0.
            TabPagesCtrls.aTabRegs.sRegAddName[23].Text = "0x17";
            TabPagesCtrls.aTabRegs.sRegAddName[23].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegAddName[23].ForeColor = Color.Brown;

            TabPagesCtrls.aTabRegs.sRegValName[23].Name = "regValName23";
            TabPagesCtrls.aTabRegs.sRegValName[23].Location = new Point(190, 698);
            TabPagesCtrls.aTabRegs.sRegValName[23].AutoSize = true;
            TabPagesCtrls.aTabRegs.sRegValName[23].Text = "0x20";
            TabPagesCtrls.aTabRegs.sRegValName[23].Size = new Size(32, 20);
            TabPagesCtrls.aTabRegs.sRegValName[23].Tag = "false";// false==Hex, true==decimal
            TabPagesCtrls.aTabRegs.sRegValName[23].Enabled = false;

            // After this row each of the five lists in aTabRegs holds 24 controls at positions 0
            // to 23. Panel 0 holds 3 + 24 * 5 = 123 children.
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.schkboxName[23]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRbBtn[23]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegName[23]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegAddName[23]);
            TabPagesCtrls.sTabPanels[0].Controls.Add(TabPagesCtrls.aTabRegs.sRegValName[23]);

            //The second panel for BitField names
            TabPagesCtrls.sTabPanels[1] = new Panel();
            // Panel 1 covers x 250 to 672 and y 2 to 462. It starts one pixel right of panel 0's
            // right edge at 249, so the two panels sit side by side without overlapping.
            TabPagesCtrls.sTabPanels[1].Size = new Size(422, 460);
            TabPagesCtrls.sTabPanels[1].BackColor = Color.White;
            // Sets an 8.25-point font on the panel. Children that set no font of their own, such
            // as the bit labels and buttons below, take it from here.
            TabPagesCtrls.sTabPanels[1].Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TabPagesCtrls.sTabPanels[1].Location = new Point(250, 2);
            TabPagesCtrls.sTabPanels[1].BorderStyle = BorderStyle.FixedSingle;
            // Unlike panel 0, this panel does not scroll, so its children must fit within its
            // fixed 422 by 460 area to be seen.
            TabPagesCtrls.sTabPanels[1].AutoScroll = false;
            TabPagesCtrls.sTabPanels[1].Name = "RegContainerTabPage_syscontrol";
            //------------------------------It's components------------------------------
            //----------Reg description----------
            TabPagesCtrls.aTabRegBitFields.sRegDescr.Location = new Point(0, 0);
            // sRegDescr is not constructed here; it is configured on the instance that
            // aTabRegBitFields already holds. Its name and text start cleared, and with AutoSize
            // off it does not resize to fit text set later.
            TabPagesCtrls.aTabRegBitFields.sRegDescr.Name = "";
            TabPagesCtrls.aTabRegBitFields.sRegDescr.Text = "";
            TabPagesCtrls.aTabRegBitFields.sRegDescr.AutoSize = false;
            // A 10-point font set on the control itself, so it does not inherit panel 1's
            // 8.25-point font.
            TabPagesCtrls.aTabRegBitFields.sRegDescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sRegDescr);
            //Image of register description
            TabPagesCtrls.picBoxReg = new PictureBox();
            // The picture box covers x 3 to 425 and y 3 to 273 at the top of panel 1.
            TabPagesCtrls.picBoxReg.Location = new System.Drawing.Point(3, 3);
            TabPagesCtrls.picBoxReg.Size = new System.Drawing.Size(422, 270);
            TabPagesCtrls.picBoxReg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            TabPagesCtrls.picBoxReg.Visible = true;
            // StretchImage scales any assigned image to fill the 422 by 270 box without keeping
            // its aspect ratio.
            TabPagesCtrls.picBoxReg.SizeMode = PictureBoxSizeMode.StretchImage;
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.picBoxReg);
            //Label of register description
            TabPagesCtrls.lblRegDesc = new Label();
            // The description label sits below the picture, from y 290 to 455. That leaves a
            // 17-pixel gap under the picture and 5 pixels above panel 1's 460-pixel bottom.
            TabPagesCtrls.lblRegDesc.Location = new System.Drawing.Point(3, 290);
            TabPagesCtrls.lblRegDesc.Size = new System.Drawing.Size(422, 165);
            TabPagesCtrls.lblRegDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // Panel 1 now holds sRegDescr, the picture box and this label, in that order. The
            // eight label and button pairs for the bits are added after them.
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.lblRegDesc);
            //------------------------------It's BitFieldnames------------------------------                                                        
            Label labelBitFieldName0 = new Label();
            // Bit controls come in pairs: a label with the bit number at y 240 and a 20 by 20
            // button below it at y 260. Bit i is placed at x = 260 - 20 * i, so bit 0 is rightmost
            // at 260 and bit 7 leftmost at 120.
            TabPagesCtrls.aTabRegBitFields.sBitFieldName.Add(labelBitFieldName0);
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[0].AutoSize = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[0].Name = "labelBitFieldName0";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[0].Visible = true;
            // The label text is the bit's own number, so bit 0's label reads 0.
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[0].Text = "0";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[0].ForeColor = Color.Black;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[0].Location = new Point(260, 240);
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sBitFieldName[0]);

            Button button0 = new Button();
            // Like the row lists, sBitFieldName and sNewBitField are appended in bit order. List
            // position i is bit i only if both lists start empty.
            TabPagesCtrls.aTabRegBitFields.sNewBitField.Add(button0);
            // Every bit button, including the disabled bit 7, carries the same string Tag "1".
            TabPagesCtrls.aTabRegBitFields.sNewBitField[0].Tag = "1";//0: horizontal, 1:vertical            
            TabPagesCtrls.aTabRegBitFields.sNewBitField[0].Name = "Button0";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[0].Location = new Point(260, 260);
            // Buttons are 20 pixels wide and placed 20 pixels apart, so neighbouring buttons touch
            // edge to edge with no gap.
            TabPagesCtrls.aTabRegBitFields.sNewBitField[0].Size = new Size(20, 20);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[0].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[0].Enabled = true;
            // Each enabled bit button starts with the text 0 on a white background.
            TabPagesCtrls.aTabRegBitFields.sNewBitField[0].Text = "0";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[0].BackColor = Color.White;
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sNewBitField[0]);

            Label labelBitFieldName1 = new Label();
            TabPagesCtrls.aTabRegBitFields.sBitFieldName.Add(labelBitFieldName1);
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[1].AutoSize = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[1].Name = "labelBitFieldName1";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[1].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[1].Text = "1";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[1].ForeColor = Color.Black;
            // Bit 1 is placed at x = 260 - 20 = 240, one button width left of bit 0.
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[1].Location = new Point(240, 240);
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sBitFieldName[1]);

            Button button1 = new Button();
            TabPagesCtrls.aTabRegBitFields.sNewBitField.Add(button1);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[1].Tag = "1";//0: horizontal, 1:vertical            
            TabPagesCtrls.aTabRegBitFields.sNewBitField[1].Name = "Button1";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[1].Location = new Point(240, 260);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[1].Size = new Size(20, 20);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[1].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[1].Enabled = true;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[1].Text = "0";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[1].BackColor = Color.White;
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sNewBitField[1]);

            Label labelBitFieldName2 = new Label();
            TabPagesCtrls.aTabRegBitFields.sBitFieldName.Add(labelBitFieldName2);
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[2].AutoSize = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[2].Name = "labelBitFieldName2";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[2].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[2].Text = "2";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[2].ForeColor = Color.Black;
            // Bit 2 is placed at x = 260 - 40 = 220.
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[2].Location = new Point(220, 240);
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sBitFieldName[2]);

            Button button2 = new Button();
            TabPagesCtrls.aTabRegBitFields.sNewBitField.Add(button2);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[2].Tag = "1";//0: horizontal, 1:vertical            
            TabPagesCtrls.aTabRegBitFields.sNewBitField[2].Name = "Button2";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[2].Location = new Point(220, 260);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[2].Size = new Size(20, 20);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[2].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[2].Enabled = true;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[2].Text = "0";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[2].BackColor = Color.White;
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sNewBitField[2]);

            Label labelBitFieldName3 = new Label();
            TabPagesCtrls.aTabRegBitFields.sBitFieldName.Add(labelBitFieldName3);
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[3].AutoSize = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[3].Name = "labelBitFieldName3";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[3].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[3].Text = "3";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[3].ForeColor = Color.Black;
            // Bit 3 is placed at x = 260 - 60 = 200.
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[3].Location = new Point(200, 240);
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sBitFieldName[3]);
            Button button3 = new Button();
            TabPagesCtrls.aTabRegBitFields.sNewBitField.Add(button3);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[3].Tag = "1";//0: horizontal, 1:vertical            
            TabPagesCtrls.aTabRegBitFields.sNewBitField[3].Name = "Button3";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[3].Location = new Point(200, 260);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[3].Size = new Size(20, 20);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[3].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[3].Enabled = true;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[3].Text = "0";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[3].BackColor = Color.White;
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sNewBitField[3]);

            Label labelBitFieldName4 = new Label();
            TabPagesCtrls.aTabRegBitFields.sBitFieldName.Add(labelBitFieldName4);
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[4].AutoSize = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[4].Name = "labelBitFieldName4";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[4].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[4].Text = "4";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[4].ForeColor = Color.Black;
            // Bit 4 is placed at x = 260 - 80 = 180.
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[4].Location = new Point(180, 240);
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sBitFieldName[4]);
            Button button4 = new Button();
            TabPagesCtrls.aTabRegBitFields.sNewBitField.Add(button4);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[4].Tag = "1";//0: horizontal, 1:vertical            
            TabPagesCtrls.aTabRegBitFields.sNewBitField[4].Name = "Button4";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[4].Location = new Point(180, 260);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[4].Size = new Size(20, 20);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[4].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[4].Enabled = true;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[4].Text = "0";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[4].BackColor = Color.White;
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sNewBitField[4]);

            Label labelBitFieldName5 = new Label();
            TabPagesCtrls.aTabRegBitFields.sBitFieldName.Add(labelBitFieldName5);
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[5].AutoSize = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[5].Name = "labelBitFieldName5";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[5].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[5].Text = "5";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[5].ForeColor = Color.Black;
            // Bit 5 is placed at x = 260 - 100 = 160.
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[5].Location = new Point(160, 240);
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sBitFieldName[5]);
            Button button5 = new Button();
            TabPagesCtrls.aTabRegBitFields.sNewBitField.Add(button5);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[5].Tag = "1";//0: horizontal, 1:vertical            
            TabPagesCtrls.aTabRegBitFields.sNewBitField[5].Name = "Button5";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[5].Location = new Point(160, 260);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[5].Size = new Size(20, 20);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[5].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[5].Enabled = true;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[5].Text = "0";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[5].BackColor = Color.White;
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sNewBitField[5]);

            Label labelBitFieldName6 = new Label();
            TabPagesCtrls.aTabRegBitFields.sBitFieldName.Add(labelBitFieldName6);
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[6].AutoSize = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[6].Name = "labelBitFieldName6";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[6].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[6].Text = "6";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[6].ForeColor = Color.Black;
            // Bit 6 is placed at x = 260 - 120 = 140.
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[6].Location = new Point(140, 240);
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sBitFieldName[6]);
            Button button6 = new Button();
            TabPagesCtrls.aTabRegBitFields.sNewBitField.Add(button6);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[6].Tag = "1";//0: horizontal, 1:vertical            
            TabPagesCtrls.aTabRegBitFields.sNewBitField[6].Name = "Button6";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[6].Location = new Point(140, 260);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[6].Size = new Size(20, 20);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[6].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[6].Enabled = true;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[6].Text = "0";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[6].BackColor = Color.White;
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sNewBitField[6]);

            Label labelBitFieldName7 = new Label();
            TabPagesCtrls.aTabRegBitFields.sBitFieldName.Add(labelBitFieldName7);
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[7].AutoSize = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[7].Name = "labelBitFieldName7";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[7].Visible = true;
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[7].Text = "7";
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[7].ForeColor = Color.Black;
            // Bit 7 is placed at x = 260 - 140 = 120, the leftmost position.
            TabPagesCtrls.aTabRegBitFields.sBitFieldName[7].Location = new Point(120, 240);
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sBitFieldName[7]);

            Button button7 = new Button();
            TabPagesCtrls.aTabRegBitFields.sNewBitField.Add(button7);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[7].Tag = "1";//0: horizontal, 1:vertical            
            TabPagesCtrls.aTabRegBitFields.sNewBitField[7].Name = "Button7";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[7].Location = new Point(120, 260);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[7].Size = new Size(20, 20);
            TabPagesCtrls.aTabRegBitFields.sNewBitField[7].Visible = true;
            // Bit 7's button differs from the other seven: it is disabled, has empty text and a
            // gray background. It cannot be clicked and shows no bit value.
            TabPagesCtrls.aTabRegBitFields.sNewBitField[7].Enabled = false;
            TabPagesCtrls.aTabRegBitFields.sNewBitField[7].Text = "";
            TabPagesCtrls.aTabRegBitFields.sNewBitField[7].BackColor = Color.Gray;
            TabPagesCtrls.sTabPanels[1].Controls.Add(TabPagesCtrls.aTabRegBitFields.sNewBitField[7]);
            //------------------------------adding the panels to the Tab------------------------------
            Tabs[0].Controls.Add(TabPagesCtrls.sTabPanels[0]);
            // Both panels go onto Tabs[0] only, so every row and bit control built above belongs
            // to the first page. Later pages keep no children from this class.
            Tabs[0].Controls.Add(TabPagesCtrls.sTabPanels[1]);
        }

        //----------------------------------------------------------------------------------
        public void HDCP_TabRegIndexing()
        {
            // Sets bridge 0's group index to 0 and appends register indices 0 to 23, one per row
            // the constructor built. Bridges are addressed by fixed indices up to 10. With fewer
            // than 11 tabs, this method throws IndexOutOfRangeException partway through, after the
            // lower bridges are already filled.
            CtrlModelBridge_CP[0].nTabFuncGrpIndex = 0;
            // Add appends rather than replaces. Calling this method twice, or after
            // DTCP_TabRegIndexing, leaves duplicates; two calls give bridge 0 a list of 48
            // entries.
            CtrlModelBridge_CP[0].nTabRegIndex.Add(0);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(1);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(2);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(3);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(4);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(5);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(6);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(7);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(8);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(9);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(10);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(11);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(12);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(13);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(14);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(15);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(16);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(17);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(18);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(19);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(20);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(21);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(22);
            // Bridge 0 ends with 24 entries, and position k holds the value k for k from 0 to 23.
            CtrlModelBridge_CP[0].nTabRegIndex.Add(23);

            // Bridge 1 gets group index 1 and the 16 indices 0 to 15, eight fewer than bridge 0.
            // Running total after this bridge: 24 + 16 = 40 entries.
            CtrlModelBridge_CP[1].nTabFuncGrpIndex = 1;
            CtrlModelBridge_CP[1].nTabRegIndex.Add(0);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(1);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(2);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(3);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(4);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(5);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(6);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(7);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(8);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(9);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(10);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(11);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(12);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(13);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(14);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(15);

            // Bridge 2 repeats bridge 1's 16-entry list with group index 2, bringing the running
            // total to 56.
            CtrlModelBridge_CP[2].nTabFuncGrpIndex = 2;
            CtrlModelBridge_CP[2].nTabRegIndex.Add(0);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(1);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(2);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(3);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(4);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(5);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(6);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(7);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(8);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(9);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(10);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(11);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(12);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(13);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(14);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(15);

            // Bridge 3 gets the same 16 indices with group index 3; the running total reaches 72.
            CtrlModelBridge_CP[3].nTabFuncGrpIndex = 3;
            CtrlModelBridge_CP[3].nTabRegIndex.Add(0);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(1);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(2);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(3);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(4);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(5);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(6);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(7);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(8);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(9);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(10);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(11);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(12);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(13);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(14);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(15);

            // Bridge 4 gets the same 16 indices with group index 4; the running total reaches 88.
            CtrlModelBridge_CP[4].nTabFuncGrpIndex = 4;
            CtrlModelBridge_CP[4].nTabRegIndex.Add(0);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(1);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(2);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(3);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(4);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(5);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(6);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(7);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(8);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(9);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(10);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(11);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(12);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(13);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(14);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(15);

            // Bridge 5 gets the same 16 indices with group index 5; the running total reaches 104.
            CtrlModelBridge_CP[5].nTabFuncGrpIndex = 5;
            CtrlModelBridge_CP[5].nTabRegIndex.Add(0);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(1);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(2);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(3);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(4);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(5);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(6);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(7);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(8);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(9);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(10);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(11);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(12);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(13);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(14);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(15);

            // Bridge 6 gets the same 16 indices with group index 6; the running total reaches 120.
            CtrlModelBridge_CP[6].nTabFuncGrpIndex = 6;
            CtrlModelBridge_CP[6].nTabRegIndex.Add(0);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(1);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(2);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(3);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(4);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(5);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(6);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(7);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(8);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(9);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(10);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(11);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(12);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(13);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(14);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(15);

            // Bridge 7 gets the same 16 indices with group index 7; the running total reaches 136.
            CtrlModelBridge_CP[7].nTabFuncGrpIndex = 7;
            CtrlModelBridge_CP[7].nTabRegIndex.Add(0);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(1);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(2);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(3);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(4);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(5);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(6);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(7);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(8);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(9);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(10);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(11);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(12);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(13);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(14);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(15);

            // Bridge 8 is the last with 16 indices. DTCP_TabRegIndexing fills bridges 0 to 8
            // identically, so the two methods differ only in bridges 9 and 10.
            CtrlModelBridge_CP[8].nTabFuncGrpIndex = 8;
            CtrlModelBridge_CP[8].nTabRegIndex.Add(0);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(1);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(2);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(3);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(4);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(5);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(6);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(7);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(8);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(9);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(10);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(11);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(12);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(13);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(14);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(15);

            // Bridge 9 gets only the 14 indices 0 to 13. Together with bridge 10, these are the
            // shortest lists this method builds.
            CtrlModelBridge_CP[9].nTabFuncGrpIndex = 9;
            CtrlModelBridge_CP[9].nTabRegIndex.Add(0);
            CtrlModelBridge_CP[9].nTabRegIndex.Add(1);
            CtrlModelBridge_CP[9].nTabRegIndex.Add(2);
            CtrlModelBridge_CP[9].nTabRegIndex.Add(3);
            CtrlModelBridge_CP[9].nTabRegIndex.Add(4);
            CtrlModelBridge_CP[9].nTabRegIndex.Add(5);
            CtrlModelBridge_CP[9].nTabRegIndex.Add(6);
            CtrlModelBridge_CP[9].nTabRegIndex.Add(7);
            CtrlModelBridge_CP[9].nTabRegIndex.Add(8);
            CtrlModelBridge_CP[9].nTabRegIndex.Add(9);
            CtrlModelBridge_CP[9].nTabRegIndex.Add(10);
            CtrlModelBridge_CP[9].nTabRegIndex.Add(11);
            CtrlModelBridge_CP[9].nTabRegIndex.Add(12);
            // Bridge 9's list ends at 13 with no gaps. The DTCP version of this bridge instead
            // leaves out 4 and 5.
            CtrlModelBridge_CP[9].nTabRegIndex.Add(13);

            // Bridge 10 is the highest index this method touches. It mirrors bridge 9 with group
            // index 10 and indices 0 to 13.
            CtrlModelBridge_CP[10].nTabFuncGrpIndex = 10;
            CtrlModelBridge_CP[10].nTabRegIndex.Add(0);
            CtrlModelBridge_CP[10].nTabRegIndex.Add(1);
            CtrlModelBridge_CP[10].nTabRegIndex.Add(2);
            CtrlModelBridge_CP[10].nTabRegIndex.Add(3);
            CtrlModelBridge_CP[10].nTabRegIndex.Add(4);
            CtrlModelBridge_CP[10].nTabRegIndex.Add(5);
            CtrlModelBridge_CP[10].nTabRegIndex.Add(6);
            CtrlModelBridge_CP[10].nTabRegIndex.Add(7);
            CtrlModelBridge_CP[10].nTabRegIndex.Add(8);
            CtrlModelBridge_CP[10].nTabRegIndex.Add(9);
            CtrlModelBridge_CP[10].nTabRegIndex.Add(10);
            CtrlModelBridge_CP[10].nTabRegIndex.Add(11);
            CtrlModelBridge_CP[10].nTabRegIndex.Add(12);
            // After this call the lists hold 24 + 8 * 16 + 14 + 14 = 180 entries. Bridges past
            // index 10, if the filter produced more tabs, are left untouched.
            CtrlModelBridge_CP[10].nTabRegIndex.Add(13);
        }
        public void DTCP_TabRegIndexing()
        {
            // Fills bridges 0 to 10 with the same group indices as HDCP_TabRegIndexing. Bridges 0
            // to 8 receive exactly the same lists; only bridges 9 and 10 differ. It has the same
            // 11-bridge requirement and also only appends, so running both methods on one instance
            // concatenates their lists.
            CtrlModelBridge_CP[0].nTabFuncGrpIndex = 0;
            CtrlModelBridge_CP[0].nTabRegIndex.Add(0);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(1);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(2);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(3);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(4);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(5);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(6);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(7);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(8);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(9);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(10);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(11);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(12);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(13);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(14);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(15);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(16);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(17);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(18);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(19);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(20);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(21);
            CtrlModelBridge_CP[0].nTabRegIndex.Add(22);
            // Bridge 0 ends with 24 entries, 0 to 23, the same as in the HDCP variant.
            CtrlModelBridge_CP[0].nTabRegIndex.Add(23);

            // Bridge 1 gets group index 1 and indices 0 to 15, as in the HDCP variant.
            CtrlModelBridge_CP[1].nTabFuncGrpIndex = 1;
            CtrlModelBridge_CP[1].nTabRegIndex.Add(0);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(1);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(2);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(3);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(4);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(5);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(6);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(7);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(8);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(9);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(10);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(11);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(12);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(13);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(14);
            CtrlModelBridge_CP[1].nTabRegIndex.Add(15);

            // Bridge 2 gets group index 2 and the same 16 indices; the running total is 56.
            CtrlModelBridge_CP[2].nTabFuncGrpIndex = 2;
            CtrlModelBridge_CP[2].nTabRegIndex.Add(0);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(1);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(2);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(3);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(4);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(5);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(6);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(7);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(8);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(9);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(10);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(11);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(12);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(13);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(14);
            CtrlModelBridge_CP[2].nTabRegIndex.Add(15);

            // Bridge 3 gets group index 3 and the same 16 indices; the running total is 72.
            CtrlModelBridge_CP[3].nTabFuncGrpIndex = 3;
            CtrlModelBridge_CP[3].nTabRegIndex.Add(0);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(1);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(2);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(3);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(4);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(5);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(6);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(7);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(8);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(9);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(10);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(11);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(12);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(13);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(14);
            CtrlModelBridge_CP[3].nTabRegIndex.Add(15);

            // Bridge 4 gets group index 4 and the same 16 indices; the running total is 88.
            CtrlModelBridge_CP[4].nTabFuncGrpIndex = 4;
            CtrlModelBridge_CP[4].nTabRegIndex.Add(0);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(1);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(2);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(3);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(4);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(5);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(6);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(7);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(8);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(9);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(10);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(11);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(12);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(13);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(14);
            CtrlModelBridge_CP[4].nTabRegIndex.Add(15);

            // Bridge 5 gets group index 5 and the same 16 indices; the running total is 104.
            CtrlModelBridge_CP[5].nTabFuncGrpIndex = 5;
            CtrlModelBridge_CP[5].nTabRegIndex.Add(0);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(1);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(2);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(3);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(4);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(5);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(6);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(7);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(8);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(9);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(10);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(11);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(12);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(13);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(14);
            CtrlModelBridge_CP[5].nTabRegIndex.Add(15);

            // Bridge 6 gets group index 6 and the same 16 indices; the running total is 120.
            CtrlModelBridge_CP[6].nTabFuncGrpIndex = 6;
            CtrlModelBridge_CP[6].nTabRegIndex.Add(0);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(1);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(2);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(3);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(4);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(5);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(6);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(7);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(8);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(9);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(10);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(11);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(12);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(13);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(14);
            CtrlModelBridge_CP[6].nTabRegIndex.Add(15);

            // Bridge 7 gets group index 7 and the same 16 indices; the running total is 136.
            CtrlModelBridge_CP[7].nTabFuncGrpIndex = 7;
            CtrlModelBridge_CP[7].nTabRegIndex.Add(0);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(1);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(2);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(3);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(4);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(5);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(6);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(7);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(8);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(9);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(10);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(11);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(12);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(13);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(14);
            CtrlModelBridge_CP[7].nTabRegIndex.Add(15);

            // Bridge 8 gets group index 8 and the same 16 indices; the running total is 152, equal
            // to HDCP at this point.
            CtrlModelBridge_CP[8].nTabFuncGrpIndex = 8;
            CtrlModelBridge_CP[8].nTabRegIndex.Add(0);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(1);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(2);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(3);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(4);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(5);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(6);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(7);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(8);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(9);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(10);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(11);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(12);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(13);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(14);
            CtrlModelBridge_CP[8].nTabRegIndex.Add(15);

            // Bridge 9 gets 0, 1, 2, 3, then 6 to 13: twelve entries. From position 4 on, list
            // position and stored value differ; position 4 holds 6 and position 11 holds 13.
            CtrlModelBridge_CP[9].nTabFuncGrpIndex = 9;
            CtrlModelBridge_CP[9].nTabRegIndex.Add(0);
            CtrlModelBridge_CP[9].nTabRegIndex.Add(1);
            CtrlModelBridge_CP[9].nTabRegIndex.Add(2);
            CtrlModelBridge_CP[9].nTabRegIndex.Add(3);
            // This Add follows Add(3) directly, leaving out 4 and 5. Bridge 10 has the same gap,
            // and these two are the only gaps in any list either method builds.
            CtrlModelBridge_CP[9].nTabRegIndex.Add(6);
            CtrlModelBridge_CP[9].nTabRegIndex.Add(7);
            CtrlModelBridge_CP[9].nTabRegIndex.Add(8);
            CtrlModelBridge_CP[9].nTabRegIndex.Add(9);
            CtrlModelBridge_CP[9].nTabRegIndex.Add(10);
            CtrlModelBridge_CP[9].nTabRegIndex.Add(11);
            CtrlModelBridge_CP[9].nTabRegIndex.Add(12);
            // Bridge 9 ends at 13 with 12 entries, two fewer than the 14 HDCP gives this bridge.
            CtrlModelBridge_CP[9].nTabRegIndex.Add(13);

            // Bridge 10 repeats bridge 9's gapped list with group index 10.
            CtrlModelBridge_CP[10].nTabFuncGrpIndex = 10;
            CtrlModelBridge_CP[10].nTabRegIndex.Add(0);
            CtrlModelBridge_CP[10].nTabRegIndex.Add(1);
            CtrlModelBridge_CP[10].nTabRegIndex.Add(2);
            CtrlModelBridge_CP[10].nTabRegIndex.Add(3);
            // Same jump from 3 to 6 as in bridge 9, so bridge 10 also has 12 entries.
            CtrlModelBridge_CP[10].nTabRegIndex.Add(6);
            CtrlModelBridge_CP[10].nTabRegIndex.Add(7);
            CtrlModelBridge_CP[10].nTabRegIndex.Add(8);
            CtrlModelBridge_CP[10].nTabRegIndex.Add(9);
            CtrlModelBridge_CP[10].nTabRegIndex.Add(10);
            CtrlModelBridge_CP[10].nTabRegIndex.Add(11);
            CtrlModelBridge_CP[10].nTabRegIndex.Add(12);
            // After this call the lists hold 24 + 8 * 16 + 12 + 12 = 176 entries, against 180
            // after HDCP_TabRegIndexing.
            CtrlModelBridge_CP[10].nTabRegIndex.Add(13);
        }
    }
}
