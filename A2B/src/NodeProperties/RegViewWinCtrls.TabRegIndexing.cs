
/*
 * Fills, for each register view tab, the list of function-group positions that tab displays, using
 * one of two fixed layouts: 14 tabs for the main node and 16 for a subordinate node. Both layout
 * methods write into the shared CtrlModelBridge entries. Each entry gets a group index equal to
 * its own array position, and positions are appended to its nTabRegIndex list in display order.
 * Neither method clears existing lists, so calling both on one set of bridges mixes the two
 * layouts entry by entry. VersionInfo recomputes version values from GraphUtility on every read,
 * and BwParams holds bandwidth inputs with their defaults.
 */
using System;

using System.Windows.Forms;
using System.Xml.Serialization;




using A2BAnalyzer;

namespace A2B.NodeProperties
{
    public partial class RegViewWinCtrls
    {
        // CtrlModelBridge (RegViewWinCtrls.cs) needs one entry per view tab, at least 14 for the
        // main node and 16 for a subordinate node, each with its nTabRegIndex list created, before
        // either indexing method is called.

        /// <summary>
        /// Fills the tab layout for the main node. Each nTabRegIndex value is a position within
        /// that tab's function group, not a register address. Every call appends, so calling it
        /// twice on the same bridges duplicates every entry.
        /// </summary>
        public void Master_TabRegIndexing()
        {
            // Each tab's nTabFuncGrpIndex equals its array position, so tab order and group order
            // stay the same.
            CtrlModelBridge[0].nTabFuncGrpIndex = 0; // General
            // The General list ends with 12 entries in this order: 0 through 10, then 13. List
            // index 11 therefore holds position 13, and from that entry on the list index and the
            // group position no longer match.
            CtrlModelBridge[0].nTabRegIndex.Add(0);// IC_VERSION
            CtrlModelBridge[0].nTabRegIndex.Add(1);// VENDOR
            CtrlModelBridge[0].nTabRegIndex.Add(2);// PRODUCT
            CtrlModelBridge[0].nTabRegIndex.Add(3);// VERSION
            CtrlModelBridge[0].nTabRegIndex.Add(4);// CFG_A2B_0
            CtrlModelBridge[0].nTabRegIndex.Add(5);// CFG_A2B_1
            CtrlModelBridge[0].nTabRegIndex.Add(6);// CFG_A2B_2
            CtrlModelBridge[0].nTabRegIndex.Add(7);// CFG_A2B_3
            CtrlModelBridge[0].nTabRegIndex.Add(8);// CFG_A2B_4
            CtrlModelBridge[0].nTabRegIndex.Add(9);// CFG_A2B_6
            CtrlModelBridge[0].nTabRegIndex.Add(10);//INTTYPE
            // Position 13 follows position 10, so positions 11 and 12 of this group are not shown
            // on this tab.
            CtrlModelBridge[0].nTabRegIndex.Add(13);//NODE_ADDR
            
            // Thirteen positions, 0 to 12, and the last two carry no label. The subordinate layout
            // builds an identical list for its own tab 1, but each method has its own Add calls,
            // so editing one list leaves the other unchanged.
            CtrlModelBridge[1].nTabFuncGrpIndex = 1; //Gpio1
            CtrlModelBridge[1].nTabRegIndex.Add(0); //GPIODAT
            CtrlModelBridge[1].nTabRegIndex.Add(1); //GPIODS
            CtrlModelBridge[1].nTabRegIndex.Add(2); //GPIOIN
            CtrlModelBridge[1].nTabRegIndex.Add(3); //GPIOOEN
            CtrlModelBridge[1].nTabRegIndex.Add(4); //GPIORSLCTL
            CtrlModelBridge[1].nTabRegIndex.Add(5); //GPIOODAT
            CtrlModelBridge[1].nTabRegIndex.Add(6); //GPIOOTYP
            CtrlModelBridge[1].nTabRegIndex.Add(7); //GPIOPLEV
            CtrlModelBridge[1].nTabRegIndex.Add(8); //GPIOTRI
            CtrlModelBridge[1].nTabRegIndex.Add(9); //REACTINTEN
            CtrlModelBridge[1].nTabRegIndex.Add(10); //REACTINTPND
            CtrlModelBridge[1].nTabRegIndex.Add(11);
            CtrlModelBridge[1].nTabRegIndex.Add(12);

            // Eleven positions, 0 to 10, whereas the subordinate Slot tab stops at 9 and has ten
            // entries.
            CtrlModelBridge[2].nTabFuncGrpIndex = 2; //Slot
            CtrlModelBridge[2].nTabRegIndex.Add(0); //SLOT0_FORMAT
            CtrlModelBridge[2].nTabRegIndex.Add(1); //SLOT0_SAMPCTL
            CtrlModelBridge[2].nTabRegIndex.Add(2); //SLOT1_FORMAT
            CtrlModelBridge[2].nTabRegIndex.Add(3); //SLOT1_SAMPCTL
            CtrlModelBridge[2].nTabRegIndex.Add(4); //SLOT2_FORMAT
            CtrlModelBridge[2].nTabRegIndex.Add(5); //SLOT2_SAMPCTL
            CtrlModelBridge[2].nTabRegIndex.Add(6); //SLOT3_FORMAT
            CtrlModelBridge[2].nTabRegIndex.Add(7); //SLOT3_SAMPCTL
            // The entries at positions 8 and 9 carry the same trailing label; the position value
            // decides what is shown, not the label.
            CtrlModelBridge[2].nTabRegIndex.Add(8); //SLOT4_SAMPCTL
            CtrlModelBridge[2].nTabRegIndex.Add(9); //SLOT4_SAMPCTL
            // Position 10 is the one Slot entry listed here that the subordinate layout does not
            // list.
            CtrlModelBridge[2].nTabRegIndex.Add(10);//CH1S0MASK 

            // Thirteen positions, 0 to 12; the subordinate I2C tab lists the same run and then
            // adds 13.
            CtrlModelBridge[3].nTabFuncGrpIndex = 3; //I2C /Cstm1
            CtrlModelBridge[3].nTabRegIndex.Add(0); //I2CDEV
            CtrlModelBridge[3].nTabRegIndex.Add(1); //I2CDEVADDR
            CtrlModelBridge[3].nTabRegIndex.Add(2); //I2CCFG
            CtrlModelBridge[3].nTabRegIndex.Add(3); //I2CSHORTADDR
            CtrlModelBridge[3].nTabRegIndex.Add(4); //I2CMAP0
            CtrlModelBridge[3].nTabRegIndex.Add(5); //I2CMAP1
            CtrlModelBridge[3].nTabRegIndex.Add(6); //I2CMAP2
            CtrlModelBridge[3].nTabRegIndex.Add(7); //I2CMAP3
            CtrlModelBridge[3].nTabRegIndex.Add(8); //I2CMAP4
            CtrlModelBridge[3].nTabRegIndex.Add(9); //I2CMAP5
            CtrlModelBridge[3].nTabRegIndex.Add(10);//I2CMAP6
            CtrlModelBridge[3].nTabRegIndex.Add(11);//I2CMAP7
            CtrlModelBridge[3].nTabRegIndex.Add(12); // I2CMAP8

            // Eleven positions, 0 to 10; position 10 (PWMCTL) is listed only in this layout.
            CtrlModelBridge[4].nTabFuncGrpIndex = 4; //PWM / CSTM 2
            CtrlModelBridge[4].nTabRegIndex.Add(0);//PWMCYH
            CtrlModelBridge[4].nTabRegIndex.Add(1);//PWMCYL
            CtrlModelBridge[4].nTabRegIndex.Add(2);//PWMDISCH
            CtrlModelBridge[4].nTabRegIndex.Add(3);//PWMDISCL
            CtrlModelBridge[4].nTabRegIndex.Add(4);//PWMOFSH
            CtrlModelBridge[4].nTabRegIndex.Add(5);//PWMOFSL
            CtrlModelBridge[4].nTabRegIndex.Add(6);//PWMPATRN
            CtrlModelBridge[4].nTabRegIndex.Add(7);//PWMSEL
            CtrlModelBridge[4].nTabRegIndex.Add(8);//PWMTRAN
            CtrlModelBridge[4].nTabRegIndex.Add(9);//PWMGRAD
            CtrlModelBridge[4].nTabRegIndex.Add(10);//PWMCTL
           
           
            // Only positions 0 to 4 are shown here, while the subordinate MBOX tab continues to 10
            // with six unlabeled entries.
            CtrlModelBridge[5].nTabFuncGrpIndex = 5; //MBOX
            CtrlModelBridge[5].nTabRegIndex.Add(0);//MBOXACPT
            CtrlModelBridge[5].nTabRegIndex.Add(1);//MBOXCTL
            CtrlModelBridge[5].nTabRegIndex.Add(2);//MBOXFLSH
            CtrlModelBridge[5].nTabRegIndex.Add(3);//MBOXINTSRC
            CtrlModelBridge[5].nTabRegIndex.Add(4);//MBOXSTAT
            
            // Five positions, 0 to 4, the same list the subordinate layout builds for its tab 6.
            CtrlModelBridge[6].nTabFuncGrpIndex = 6; //INTERRUPTS
            CtrlModelBridge[6].nTabRegIndex.Add(0); //HWEN_INT
            CtrlModelBridge[6].nTabRegIndex.Add(1); //IINTSRC
            CtrlModelBridge[6].nTabRegIndex.Add(2); //INTSRC
            CtrlModelBridge[6].nTabRegIndex.Add(3); //TESTINTEN
            CtrlModelBridge[6].nTabRegIndex.Add(4); //TESTINTPND
            
            
            // Eleven positions, 0 to 10, against only 0 to 3 in the subordinate PDM tab.
            CtrlModelBridge[7].nTabFuncGrpIndex = 7; //PDM
            CtrlModelBridge[7].nTabRegIndex.Add(0);//PDMBCCTL
            CtrlModelBridge[7].nTabRegIndex.Add(1);//PDMCS
            CtrlModelBridge[7].nTabRegIndex.Add(2);//PDMIN
            CtrlModelBridge[7].nTabRegIndex.Add(3);//PDMOUT
            CtrlModelBridge[7].nTabRegIndex.Add(4);//PDMPOLY
            CtrlModelBridge[7].nTabRegIndex.Add(5);//PDMSAIFCTL
            CtrlModelBridge[7].nTabRegIndex.Add(6);//PDMSLOT
            CtrlModelBridge[7].nTabRegIndex.Add(7);//PDMSLOT0M
            CtrlModelBridge[7].nTabRegIndex.Add(8);//PDMSLOT1M
            CtrlModelBridge[7].nTabRegIndex.Add(9);//PDMSLOT2M
            CtrlModelBridge[7].nTabRegIndex.Add(10);//PDMSLOT3M
            
        
            // Diagnostics sit at tab and group 8 in this layout but at 10 in the subordinate one,
            // where two extra positions, 10 and 11, follow TXDUTY.
            CtrlModelBridge[8].nTabFuncGrpIndex = 8; //DIAGNOSTIC
            CtrlModelBridge[8].nTabRegIndex.Add(0);//BUSMON
            CtrlModelBridge[8].nTabRegIndex.Add(1);//ERRCNT
            CtrlModelBridge[8].nTabRegIndex.Add(2);//LINTEST
            CtrlModelBridge[8].nTabRegIndex.Add(3);//PINTEST
            CtrlModelBridge[8].nTabRegIndex.Add(4);//TSTDAC0
            CtrlModelBridge[8].nTabRegIndex.Add(5);//TSTINTV
            CtrlModelBridge[8].nTabRegIndex.Add(6);//TSTVREG
            CtrlModelBridge[8].nTabRegIndex.Add(7);//TSTBRES0
            CtrlModelBridge[8].nTabRegIndex.Add(8);//TSTBRES1
            CtrlModelBridge[8].nTabRegIndex.Add(9);//TXDUTY
        
            // The largest tab in this layout: 32 contiguous unlabeled positions, 0 to 31. The
            // subordinate layout builds the same 32 entries at index 11 instead of 9.
            CtrlModelBridge[9].nTabFuncGrpIndex = 9;// Gpio2
            CtrlModelBridge[9].nTabRegIndex.Add(0);
            CtrlModelBridge[9].nTabRegIndex.Add(1);
            CtrlModelBridge[9].nTabRegIndex.Add(2);
            CtrlModelBridge[9].nTabRegIndex.Add(3);
            CtrlModelBridge[9].nTabRegIndex.Add(4);
            CtrlModelBridge[9].nTabRegIndex.Add(5);
            CtrlModelBridge[9].nTabRegIndex.Add(6);
            CtrlModelBridge[9].nTabRegIndex.Add(7);
            CtrlModelBridge[9].nTabRegIndex.Add(8);
            CtrlModelBridge[9].nTabRegIndex.Add(9);
            CtrlModelBridge[9].nTabRegIndex.Add(10);
            CtrlModelBridge[9].nTabRegIndex.Add(11);
            CtrlModelBridge[9].nTabRegIndex.Add(12);
            CtrlModelBridge[9].nTabRegIndex.Add(13);
            CtrlModelBridge[9].nTabRegIndex.Add(14);
            CtrlModelBridge[9].nTabRegIndex.Add(15);
            CtrlModelBridge[9].nTabRegIndex.Add(16);
            CtrlModelBridge[9].nTabRegIndex.Add(17);
            CtrlModelBridge[9].nTabRegIndex.Add(18);
            CtrlModelBridge[9].nTabRegIndex.Add(19);
            CtrlModelBridge[9].nTabRegIndex.Add(20);
            CtrlModelBridge[9].nTabRegIndex.Add(21);
            CtrlModelBridge[9].nTabRegIndex.Add(22);
            CtrlModelBridge[9].nTabRegIndex.Add(23);
            CtrlModelBridge[9].nTabRegIndex.Add(24);
            CtrlModelBridge[9].nTabRegIndex.Add(25);
            CtrlModelBridge[9].nTabRegIndex.Add(26);
            CtrlModelBridge[9].nTabRegIndex.Add(27);
            CtrlModelBridge[9].nTabRegIndex.Add(28);
            CtrlModelBridge[9].nTabRegIndex.Add(29);
            CtrlModelBridge[9].nTabRegIndex.Add(30);
            CtrlModelBridge[9].nTabRegIndex.Add(31);

            // TDM holds eight positions, 0 to 7, at index 10. In the subordinate layout it moves
            // to index 8 and runs to position 10.
            CtrlModelBridge[10].nTabFuncGrpIndex = 10; //TDM
            CtrlModelBridge[10].nTabRegIndex.Add(0);
            CtrlModelBridge[10].nTabRegIndex.Add(1);
            CtrlModelBridge[10].nTabRegIndex.Add(2);
            CtrlModelBridge[10].nTabRegIndex.Add(3);
            CtrlModelBridge[10].nTabRegIndex.Add(4);
            CtrlModelBridge[10].nTabRegIndex.Add(5);
            CtrlModelBridge[10].nTabRegIndex.Add(6);
            CtrlModelBridge[10].nTabRegIndex.Add(7);

            // The list ends with 25 entries: four from 0 to 3, then 21 from 9 to 29. List index 4
            // therefore already holds position 9, and list index 24 holds position 29.
            CtrlModelBridge[11].nTabFuncGrpIndex = 11; // PLL
            CtrlModelBridge[11].nTabRegIndex.Add(0);//CLKCFG
            CtrlModelBridge[11].nTabRegIndex.Add(1);//CLKTCTL                               
            CtrlModelBridge[11].nTabRegIndex.Add(2);//  PLLCTL
            CtrlModelBridge[11].nTabRegIndex.Add(3);//PLLIDIV
            // Positions 4 to 8 are left out of this tab; only 0-3 and 9-29 appear.
            CtrlModelBridge[11].nTabRegIndex.Add(9);
            CtrlModelBridge[11].nTabRegIndex.Add(10);
            CtrlModelBridge[11].nTabRegIndex.Add(11);
            CtrlModelBridge[11].nTabRegIndex.Add(12);
            CtrlModelBridge[11].nTabRegIndex.Add(13);
            CtrlModelBridge[11].nTabRegIndex.Add(14);
            CtrlModelBridge[11].nTabRegIndex.Add(15);
            CtrlModelBridge[11].nTabRegIndex.Add(16);
            CtrlModelBridge[11].nTabRegIndex.Add(17);
            CtrlModelBridge[11].nTabRegIndex.Add(18);
            CtrlModelBridge[11].nTabRegIndex.Add(19);
            CtrlModelBridge[11].nTabRegIndex.Add(20);
            CtrlModelBridge[11].nTabRegIndex.Add(21);
            CtrlModelBridge[11].nTabRegIndex.Add(22);
            CtrlModelBridge[11].nTabRegIndex.Add(23);
            CtrlModelBridge[11].nTabRegIndex.Add(24);
            CtrlModelBridge[11].nTabRegIndex.Add(25);
            CtrlModelBridge[11].nTabRegIndex.Add(26);
            CtrlModelBridge[11].nTabRegIndex.Add(27);
            CtrlModelBridge[11].nTabRegIndex.Add(28);
            CtrlModelBridge[11].nTabRegIndex.Add(29);

            // Twelve positions, 0 to 11. Index 12 in the subordinate layout carries a different
            // label and only eight positions, so the two layouts share the index but not the list.
            CtrlModelBridge[12].nTabFuncGrpIndex = 12;//ADC
            CtrlModelBridge[12].nTabRegIndex.Add(0);
            CtrlModelBridge[12].nTabRegIndex.Add(1);
            CtrlModelBridge[12].nTabRegIndex.Add(2);
            CtrlModelBridge[12].nTabRegIndex.Add(3);
            CtrlModelBridge[12].nTabRegIndex.Add(4);
            CtrlModelBridge[12].nTabRegIndex.Add(5);
            CtrlModelBridge[12].nTabRegIndex.Add(6);
            CtrlModelBridge[12].nTabRegIndex.Add(7);
            CtrlModelBridge[12].nTabRegIndex.Add(8);
            CtrlModelBridge[12].nTabRegIndex.Add(9);
            CtrlModelBridge[12].nTabRegIndex.Add(10);
            CtrlModelBridge[12].nTabRegIndex.Add(11);

            // This is the last tab of this layout. Nothing at index 14 or above is touched, so in
            // a larger bridge array those entries keep whatever lists they already held.
            CtrlModelBridge[13].nTabFuncGrpIndex = 13;//CSTM3
            // This tab holds only positions 2, 9 and 15 of its group.
            CtrlModelBridge[13].nTabRegIndex.Add(2);
            CtrlModelBridge[13].nTabRegIndex.Add(9);
            CtrlModelBridge[13].nTabRegIndex.Add(15);
        }


        /// <summary>
        /// Fills the tab layout for a subordinate node. This layout has 16 tabs, and several groups
        /// sit at different array positions than in the main layout: TDM is at 8, PLL at 9,
        /// diagnostics at 10 and GPIO2 at 11. Code that reads tabs by number must check the node
        /// type first. Like the main layout, it appends and does not clear existing entries.
        /// </summary>
        public void Slave_TabRegIndexing()
        {
            // Eleven entries: 0 to 9, then 12. Unlike the main General tab, neither position 10
            // nor 11 is listed here, so list index 10 holds position 12.
            CtrlModelBridge[0].nTabFuncGrpIndex = 0; // General
            CtrlModelBridge[0].nTabRegIndex.Add(0);// IC_VERSION
            CtrlModelBridge[0].nTabRegIndex.Add(1);// VENDOR
            CtrlModelBridge[0].nTabRegIndex.Add(2);// PRODUCT
            CtrlModelBridge[0].nTabRegIndex.Add(3);// VERSION
            CtrlModelBridge[0].nTabRegIndex.Add(4);// CFG_A2B_0
            CtrlModelBridge[0].nTabRegIndex.Add(5);// CFG_A2B_1
            CtrlModelBridge[0].nTabRegIndex.Add(6);// CFG_A2B_2
            CtrlModelBridge[0].nTabRegIndex.Add(7);// CFG_A2B_3
            CtrlModelBridge[0].nTabRegIndex.Add(8);// CFG_A2B_4
            CtrlModelBridge[0].nTabRegIndex.Add(9);// CFG_A2B_6
            // NODE_ADDR sits at position 12 here but at 13 on the main node, so the group layouts
            // differ between the two node types.
            CtrlModelBridge[0].nTabRegIndex.Add(12);//NODE_ADDR

            // Same 13 positions as the main Gpio1 tab, two of them unlabeled.
            CtrlModelBridge[1].nTabFuncGrpIndex = 1; //Gpio1
            CtrlModelBridge[1].nTabRegIndex.Add(0); //GPIODAT
            CtrlModelBridge[1].nTabRegIndex.Add(1); //GPIODS
            CtrlModelBridge[1].nTabRegIndex.Add(2); //GPIOIN
            CtrlModelBridge[1].nTabRegIndex.Add(3); //GPIOOEN
            CtrlModelBridge[1].nTabRegIndex.Add(4); //GPIORSLCTL
            CtrlModelBridge[1].nTabRegIndex.Add(5); //GPIOODAT
            CtrlModelBridge[1].nTabRegIndex.Add(6); //GPIOOTYP
            CtrlModelBridge[1].nTabRegIndex.Add(7); //GPIOPLEV
            CtrlModelBridge[1].nTabRegIndex.Add(8); //GPIOTRI
            CtrlModelBridge[1].nTabRegIndex.Add(9); //REACTINTEN
            CtrlModelBridge[1].nTabRegIndex.Add(10); //REACTINTPND
            CtrlModelBridge[1].nTabRegIndex.Add(11);
            CtrlModelBridge[1].nTabRegIndex.Add(12);

            // Ten positions, 0 to 9; the main layout lists position 10 after these.
            CtrlModelBridge[2].nTabFuncGrpIndex = 2; //Slot
            CtrlModelBridge[2].nTabRegIndex.Add(0); //SLOT0_FORMAT
            CtrlModelBridge[2].nTabRegIndex.Add(1); //SLOT0_SAMPCTL
            CtrlModelBridge[2].nTabRegIndex.Add(2); //SLOT1_FORMAT
            CtrlModelBridge[2].nTabRegIndex.Add(3); //SLOT1_SAMPCTL
            CtrlModelBridge[2].nTabRegIndex.Add(4); //SLOT2_FORMAT
            CtrlModelBridge[2].nTabRegIndex.Add(5); //SLOT2_SAMPCTL
            CtrlModelBridge[2].nTabRegIndex.Add(6); //SLOT3_FORMAT
            CtrlModelBridge[2].nTabRegIndex.Add(7); //SLOT3_SAMPCTL
            CtrlModelBridge[2].nTabRegIndex.Add(8); //SLOT4_SAMPCTL
            CtrlModelBridge[2].nTabRegIndex.Add(9); //SLOT4_SAMPCTL


            // Fourteen positions in all, 0 to 13, all contiguous.
            CtrlModelBridge[3].nTabFuncGrpIndex = 3; //I2C/ Cstm1
            CtrlModelBridge[3].nTabRegIndex.Add(0); //I2CDEV
            CtrlModelBridge[3].nTabRegIndex.Add(1); //I2CDEVADDR
            CtrlModelBridge[3].nTabRegIndex.Add(2); //I2CCFG
            CtrlModelBridge[3].nTabRegIndex.Add(3); //I2CSHORTADDR
            CtrlModelBridge[3].nTabRegIndex.Add(4); //I2CMAP0
            CtrlModelBridge[3].nTabRegIndex.Add(5); //I2CMAP1
            CtrlModelBridge[3].nTabRegIndex.Add(6); //I2CMAP2
            CtrlModelBridge[3].nTabRegIndex.Add(7); //I2CMAP3
            CtrlModelBridge[3].nTabRegIndex.Add(8); //I2CMAP4
            CtrlModelBridge[3].nTabRegIndex.Add(9); //I2CMAP5
            CtrlModelBridge[3].nTabRegIndex.Add(10);//I2CMAP6
            CtrlModelBridge[3].nTabRegIndex.Add(11);//I2CMAP7
            CtrlModelBridge[3].nTabRegIndex.Add(12); // I2CMAP8
            // Subordinate nodes add I2CMAP9, one entry more than the main node.
            CtrlModelBridge[3].nTabRegIndex.Add(13); // I2CMAP9

            // Ten positions, 0 to 9, so list index and group position match throughout this tab.
            CtrlModelBridge[4].nTabFuncGrpIndex = 4; //PWM /Cstm2
            CtrlModelBridge[4].nTabRegIndex.Add(0);//PWMCYH
            CtrlModelBridge[4].nTabRegIndex.Add(1);//PWMCYL
            CtrlModelBridge[4].nTabRegIndex.Add(2);//PWMDISCH
            CtrlModelBridge[4].nTabRegIndex.Add(3);//PWMDISCL
            CtrlModelBridge[4].nTabRegIndex.Add(4);//PWMOFSH
            CtrlModelBridge[4].nTabRegIndex.Add(5);//PWMOFSL
            CtrlModelBridge[4].nTabRegIndex.Add(6);//PWMPATRN
            CtrlModelBridge[4].nTabRegIndex.Add(7);//PWMSEL
            CtrlModelBridge[4].nTabRegIndex.Add(8);//PWMTRAN
            // Unlike the main node, the PWM tab ends at position 9 and has no position 10.
            CtrlModelBridge[4].nTabRegIndex.Add(9);//PWMGRAD
           

            // Eleven positions, 0 to 10. Positions 5 to 10 carry no label, and the main MBOX tab,
            // which stops at 4, does not list them.
            CtrlModelBridge[5].nTabFuncGrpIndex = 5; // MBOX
            CtrlModelBridge[5].nTabRegIndex.Add(0);//MBOXACPT
            CtrlModelBridge[5].nTabRegIndex.Add(1);//MBOXCTL
            CtrlModelBridge[5].nTabRegIndex.Add(2);//MBOXFLSH
            CtrlModelBridge[5].nTabRegIndex.Add(3);//MBOXINTSRC
            CtrlModelBridge[5].nTabRegIndex.Add(4);//MBOXSTAT
            CtrlModelBridge[5].nTabRegIndex.Add(5);
            CtrlModelBridge[5].nTabRegIndex.Add(6);
            CtrlModelBridge[5].nTabRegIndex.Add(7);
            CtrlModelBridge[5].nTabRegIndex.Add(8);
            CtrlModelBridge[5].nTabRegIndex.Add(9);
            CtrlModelBridge[5].nTabRegIndex.Add(10);

            // Identical to the main layout's tab 6: five positions, 0 to 4.
            CtrlModelBridge[6].nTabFuncGrpIndex = 6; //INTERRUPTS
            CtrlModelBridge[6].nTabRegIndex.Add(0); //HWEN_INT
            CtrlModelBridge[6].nTabRegIndex.Add(1); //IINTSRC
            CtrlModelBridge[6].nTabRegIndex.Add(2); //INTSRC
            CtrlModelBridge[6].nTabRegIndex.Add(3); //TESTINTEN
            CtrlModelBridge[6].nTabRegIndex.Add(4); //TESTINTPND

            // Only the first four PDM positions are listed, 0 to 3; the main layout goes on to 10.
            CtrlModelBridge[7].nTabFuncGrpIndex = 7; //PDM
            CtrlModelBridge[7].nTabRegIndex.Add(0);//PDMBCCTL
            CtrlModelBridge[7].nTabRegIndex.Add(1);//PDMCS
            CtrlModelBridge[7].nTabRegIndex.Add(2);//PDMIN
            CtrlModelBridge[7].nTabRegIndex.Add(3);//PDMOUT

            // From here the tab order departs from the main layout. Group index 8 names TDM here
            // but DIAGNOSTIC there, so a group number alone does not identify a group without
            // knowing which layout filled the bridges. TDM runs 0 to 10 here, eleven entries.
            CtrlModelBridge[8].nTabFuncGrpIndex = 8; //TDM
            CtrlModelBridge[8].nTabRegIndex.Add(0);
            CtrlModelBridge[8].nTabRegIndex.Add(1);
            CtrlModelBridge[8].nTabRegIndex.Add(2);
            CtrlModelBridge[8].nTabRegIndex.Add(3);
            CtrlModelBridge[8].nTabRegIndex.Add(4);
            CtrlModelBridge[8].nTabRegIndex.Add(5);
            CtrlModelBridge[8].nTabRegIndex.Add(6);
            CtrlModelBridge[8].nTabRegIndex.Add(7);
            CtrlModelBridge[8].nTabRegIndex.Add(8);
            CtrlModelBridge[8].nTabRegIndex.Add(9);
            CtrlModelBridge[8].nTabRegIndex.Add(10);

            // Ten contiguous positions, 0 to 9, unlike the main PLL tab, which skips 4 to 8 and
            // continues to 29.
            CtrlModelBridge[9].nTabFuncGrpIndex = 9; // PLL
            CtrlModelBridge[9].nTabRegIndex.Add(0);//CLKCFG
            CtrlModelBridge[9].nTabRegIndex.Add(1);//CLKTCTL                               
            CtrlModelBridge[9].nTabRegIndex.Add(2);//  PLLCTL
            CtrlModelBridge[9].nTabRegIndex.Add(3);//PLLIDIV
            CtrlModelBridge[9].nTabRegIndex.Add(4);
            CtrlModelBridge[9].nTabRegIndex.Add(5);
            CtrlModelBridge[9].nTabRegIndex.Add(6);
            CtrlModelBridge[9].nTabRegIndex.Add(7);
            CtrlModelBridge[9].nTabRegIndex.Add(8);
            CtrlModelBridge[9].nTabRegIndex.Add(9);
            
         

            // Twelve positions, 0 to 11. The first ten match the main diagnostics list, and 10 and
            // 11 are listed only here.
            CtrlModelBridge[10].nTabFuncGrpIndex = 10; // DIAG
            CtrlModelBridge[10].nTabRegIndex.Add(0);//BUSMON
            CtrlModelBridge[10].nTabRegIndex.Add(1);//ERRCNT
            CtrlModelBridge[10].nTabRegIndex.Add(2);//LINTEST
            CtrlModelBridge[10].nTabRegIndex.Add(3);//PINTEST
            CtrlModelBridge[10].nTabRegIndex.Add(4);//TSTDAC0
            CtrlModelBridge[10].nTabRegIndex.Add(5);//TSTINTV
            CtrlModelBridge[10].nTabRegIndex.Add(6);//TSTVREG
            CtrlModelBridge[10].nTabRegIndex.Add(7);//TSTBRES0
            CtrlModelBridge[10].nTabRegIndex.Add(8);//TSTBRES1
            CtrlModelBridge[10].nTabRegIndex.Add(9);//TXDUTY
            CtrlModelBridge[10].nTabRegIndex.Add(10);//BISECTSTAT
            CtrlModelBridge[10].nTabRegIndex.Add(11);//BUSTOTAL
            

            // The same 32 contiguous positions, 0 to 31, that the main layout gives its tab 9.
            CtrlModelBridge[11].nTabFuncGrpIndex = 11; // GPIO2
            
            CtrlModelBridge[11].nTabRegIndex.Add(0);
            CtrlModelBridge[11].nTabRegIndex.Add(1);
            CtrlModelBridge[11].nTabRegIndex.Add(2);
            CtrlModelBridge[11].nTabRegIndex.Add(3);
            CtrlModelBridge[11].nTabRegIndex.Add(4);
            CtrlModelBridge[11].nTabRegIndex.Add(5);
            CtrlModelBridge[11].nTabRegIndex.Add(6);
            CtrlModelBridge[11].nTabRegIndex.Add(7);
            CtrlModelBridge[11].nTabRegIndex.Add(8);
            CtrlModelBridge[11].nTabRegIndex.Add(9);
            CtrlModelBridge[11].nTabRegIndex.Add(10);
            CtrlModelBridge[11].nTabRegIndex.Add(11);
            CtrlModelBridge[11].nTabRegIndex.Add(12);
            CtrlModelBridge[11].nTabRegIndex.Add(13);
            CtrlModelBridge[11].nTabRegIndex.Add(14);
            CtrlModelBridge[11].nTabRegIndex.Add(15);
            CtrlModelBridge[11].nTabRegIndex.Add(16);
            CtrlModelBridge[11].nTabRegIndex.Add(17);
            CtrlModelBridge[11].nTabRegIndex.Add(18);
            CtrlModelBridge[11].nTabRegIndex.Add(19);
            CtrlModelBridge[11].nTabRegIndex.Add(20);
            CtrlModelBridge[11].nTabRegIndex.Add(21);
            CtrlModelBridge[11].nTabRegIndex.Add(22);
            CtrlModelBridge[11].nTabRegIndex.Add(23);
            CtrlModelBridge[11].nTabRegIndex.Add(24);
            CtrlModelBridge[11].nTabRegIndex.Add(25);
            CtrlModelBridge[11].nTabRegIndex.Add(26);
            CtrlModelBridge[11].nTabRegIndex.Add(27);
            CtrlModelBridge[11].nTabRegIndex.Add(28);
            CtrlModelBridge[11].nTabRegIndex.Add(29);
            CtrlModelBridge[11].nTabRegIndex.Add(30);
            CtrlModelBridge[11].nTabRegIndex.Add(31);
            

            // Eight positions, 0 to 7, under a label the main layout does not use for index 12.
            CtrlModelBridge[12].nTabFuncGrpIndex = 12;// AUDIO
            CtrlModelBridge[12].nTabRegIndex.Add(0);
            CtrlModelBridge[12].nTabRegIndex.Add(1);
            CtrlModelBridge[12].nTabRegIndex.Add(2);
            CtrlModelBridge[12].nTabRegIndex.Add(3);
            CtrlModelBridge[12].nTabRegIndex.Add(4);
            CtrlModelBridge[12].nTabRegIndex.Add(5);
            CtrlModelBridge[12].nTabRegIndex.Add(6);
            CtrlModelBridge[12].nTabRegIndex.Add(7);
           

            // Twenty-five entries, the same position set the main layout gives its PLL tab. As
            // there, list index 4 holds position 9.
            CtrlModelBridge[13].nTabFuncGrpIndex = 13;//CSTM3
            // Positions 4 to 8 are skipped, so this tab shows 0-3 and 9-29.
            CtrlModelBridge[13].nTabRegIndex.Add(0); // 412
            CtrlModelBridge[13].nTabRegIndex.Add(1);
            CtrlModelBridge[13].nTabRegIndex.Add(2);
            CtrlModelBridge[13].nTabRegIndex.Add(3);
            CtrlModelBridge[13].nTabRegIndex.Add(9);
            CtrlModelBridge[13].nTabRegIndex.Add(10);
            CtrlModelBridge[13].nTabRegIndex.Add(11);
            CtrlModelBridge[13].nTabRegIndex.Add(12);
            CtrlModelBridge[13].nTabRegIndex.Add(13);
            CtrlModelBridge[13].nTabRegIndex.Add(14);
            CtrlModelBridge[13].nTabRegIndex.Add(15);
            CtrlModelBridge[13].nTabRegIndex.Add(16);
            CtrlModelBridge[13].nTabRegIndex.Add(17);
            CtrlModelBridge[13].nTabRegIndex.Add(18);
            CtrlModelBridge[13].nTabRegIndex.Add(19);
            CtrlModelBridge[13].nTabRegIndex.Add(20);
            CtrlModelBridge[13].nTabRegIndex.Add(21);
            CtrlModelBridge[13].nTabRegIndex.Add(22);
            CtrlModelBridge[13].nTabRegIndex.Add(23);
            CtrlModelBridge[13].nTabRegIndex.Add(24);
        
            CtrlModelBridge[13].nTabRegIndex.Add(25);
            CtrlModelBridge[13].nTabRegIndex.Add(26);
            CtrlModelBridge[13].nTabRegIndex.Add(27);
            CtrlModelBridge[13].nTabRegIndex.Add(28);
            CtrlModelBridge[13].nTabRegIndex.Add(29);

            // Twelve contiguous positions, 0 to 11, on a tab the main layout does not fill.
            CtrlModelBridge[14].nTabFuncGrpIndex = 14;//CSTM4
            CtrlModelBridge[14].nTabRegIndex.Add(0);
            CtrlModelBridge[14].nTabRegIndex.Add(1);
            CtrlModelBridge[14].nTabRegIndex.Add(2);
            CtrlModelBridge[14].nTabRegIndex.Add(3);
            CtrlModelBridge[14].nTabRegIndex.Add(4);
            CtrlModelBridge[14].nTabRegIndex.Add(5);
            CtrlModelBridge[14].nTabRegIndex.Add(6);
            CtrlModelBridge[14].nTabRegIndex.Add(7);
            CtrlModelBridge[14].nTabRegIndex.Add(8);
            CtrlModelBridge[14].nTabRegIndex.Add(9);
            CtrlModelBridge[14].nTabRegIndex.Add(10);
            CtrlModelBridge[14].nTabRegIndex.Add(11);

            // Only subordinate nodes have this sixteenth tab; a bridge array of 15 entries throws
            // IndexOutOfRangeException here.
            CtrlModelBridge[15].nTabFuncGrpIndex = 15;//Custom5
            // A sparse list of three positions, 1, 8 and 14, so list index 2 maps to position 14.
            CtrlModelBridge[15].nTabRegIndex.Add(1);
            CtrlModelBridge[15].nTabRegIndex.Add(8);
            CtrlModelBridge[15].nTabRegIndex.Add(14);
        }
    }

    /// <summary>
    /// Static holder of version values. No property stores anything: each getter queries
    /// GraphUtility afresh, and every setter discards its value, so an assignment never changes
    /// what a later read returns.
    /// </summary>
    public static class VersionInfo
    {
        /// <summary>
        /// Version of the GUI as a single comparable number, derived from sGUIVersion on every
        /// read.
        /// </summary>
        public static uint nGUIVerisionID
        {
           get
            {
                // Expects at least four dot-separated parts; fewer throws
                // IndexOutOfRangeException, and a part that is not hex throws FormatException.
                string[] sVerID = sGUIVersion.Split('.');
                // Parts are read as base 16, not decimal, so "10" becomes 16.
                int majorNumber = Convert.ToInt32(sVerID[0], 16);//hexa to decimal
                // With base 16, Convert.ToInt32 also accepts a leading "0x" or "0X", so a part
                // such as "0x2" reads as 2 just like "2".
                int minorNumber = Convert.ToInt32(sVerID[1], 16);
                int patchNumber = Convert.ToInt32(sVerID[2], 16);
                int buildNumber = Convert.ToInt32(sVerID[3], 16);

                // Packs four hex fields into one byte each, major in the top byte; e.g. "1.2.A.3"
                // gives 0x01020A03. A field above 0xFF spills into the next byte, so each part
                // must stay within two hex digits.
                return (uint)(buildNumber + (patchNumber << 8) + (minorNumber << 16) + (majorNumber << 24));
               
            }
            // Empty setter: assignments are ignored and the value is always recomputed from
            // sGUIVersion.
            set { }
        }
        /// <summary>
        /// Product version string read from GraphUtility on every access; the setter discards any
        /// assigned value.
        /// </summary>
        public static string sGUIVersion
        {
            // Calls GraphUtility with the configurator product name on every access. Each read of
            // nGUIVerisionID goes through here once, so the packed number always reflects what
            // GraphUtility returns at that moment.
            get
            {
               return GraphUtility.GetProductVersion(A2B.HelperClasses.Constants.CONFIGURATOR_PRODUCT_NAME);
            }
            set { }
        }

        /// <summary>
        /// Setter is empty, so this value cannot be overridden.
        /// </summary>
        public static string sSigmaVersion
        {
            get
            {
                // Keeps only the first four characters of the file version; a version string
                // shorter than four characters throws ArgumentOutOfRangeException.
                return GraphUtility.GetFileVersion(A2B.HelperClasses.Constants.CONFIGURATOR_FILE_NAME).Substring(0,4);
            }
            set { }
        }

    }

    /// <summary>
    /// Bandwidth calculation inputs, serializable so they can be saved with a project.
    /// </summary>
    [Serializable()]
    public class BwParams
    {
        /// <summary>
        /// Cable delay in nanoseconds.
        /// </summary>
        public double cableDelayns;
        /// <summary>
        /// Sample rate in hertz, 48000 by default.
        /// </summary>
        public int SampleRateHz;
        /// <summary>
        /// Public field like the other two, set to true by the constructor.
        /// </summary>
        public bool ConservativeRespcyc;
        
        /// <summary>
        /// Defaults: 6.5 ns cable delay, a 48 kHz sample rate, and the conservative response-cycle
        /// option turned on.
        /// </summary>
        public BwParams()
        {
            // A newly constructed BwParams always starts from these three values. Callers may
            // overwrite the public fields afterwards.
            cableDelayns = 6.5;
            SampleRateHz = 48000;
            ConservativeRespcyc = true;
        }

    }
   
}
