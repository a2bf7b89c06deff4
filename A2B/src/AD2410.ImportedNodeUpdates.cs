/*
 * Brings A2B node lists and the controls drawn for them in line with imported node data. Two
 * helpers work on ArrayLists of ADI_A2B_NODE: one swaps a replacement entry in at the same index,
 * and the other two link node IDs to the bActive flag, one reading it and one setting it. Two
 * static methods walk the shared algorithmarrayCopy list. The first refreshes the master or slave
 * control whose node matches by ID and type. The second finds peripheral blocks linked to the node
 * with the given ID and copies the matching imported connected-device entry into each block's
 * control and cell. Both static methods do nothing while algorithmarrayCopy is null.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Resources;
using System.Windows.Forms;
using Analog.BaseLib;
using Analog.BaseLib.Algorithm;
using Analog.BaseLib.IC;
using Analog.BaseLib.Pin;
using Analog.SStudioScripting;
using Infragistics.Win;
using Northwoods.Go;
using A2B.NodeProperties;

namespace A2B
{
    public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
    {
        /// <summary>
        /// Replaces, in place, every entry that matches nNode on all three of eType, nID and
        /// nA2BSrcNodeID. An entry that matches on only one or two of them is left alone. Entries
        /// that are not RALDAREN_A2B_NODE are skipped. nNodeId is not read.
        /// </summary>
        private void SearchAndReplaceObject(uint nNodeId, ArrayList NodeArray, ADI_A2B_NODE nNode)
        {
            int i;
            ADI_A2B_NODE tNode;
            for (i = 0; i < NodeArray.Count; i++)
            {
                if (NodeArray[i] is ADI_A2B_NODE)
                {
                    tNode = (ADI_A2B_NODE)NodeArray[i];

                    if (tNode.eType == nNode.eType)
                    {
                        if (tNode.nID == nNode.nID)
                        {
                            if (tNode.nA2BSrcNodeID == nNode.nA2BSrcNodeID)
                            {
                                // RemoveAt followed by Insert at the same index swaps the entry
                                // without shifting any other element, so i stays valid and the
                                // scan goes on. A second entry with the same three keys further on
                                // is also replaced by the same nNode object.
                                NodeArray.RemoveAt(i);
                                NodeArray.Insert(i, nNode);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For every ID in NodeIdArr, scans the whole of NodeArr and assigns bActive = 0 on each
        /// ADI_A2B_NODE whose nID equals it. The cost is IDs times entries. Entries of other types
        /// are passed over. An ID that matches nothing is ignored, and an empty NodeIdArr leaves
        /// NodeArr untouched.
        /// </summary>
        public void SetActiveSlaveNodeIds(ArrayList NodeArr, ArrayList NodeIdArr)
        {
            int i,j;
            ADI_A2B_NODE tNode;
            for (i = 0; i < NodeIdArr.Count; i++)
            {
                for (j = 0; j < NodeArr.Count; j++)
                {
                    if (NodeArr[j] is ADI_A2B_NODE)
                    {
                        tNode = (ADI_A2B_NODE)NodeArr[j];
                        // Unboxing with (ushort) only succeeds when the element is a boxed ushort.
                        // An int or other boxed type in NodeIdArr throws InvalidCastException, so
                        // callers must fill the list with ushort values.
                        if (tNode.nID == (ushort)NodeIdArr[i])
                        {
                            tNode.bActive = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends to NodeIdArr the nID of each ADI_A2B_NODE in NodeArr whose bActive is 0, in list
        /// order. NodeIdArr is not cleared first, so earlier contents stay and duplicates are
        /// possible if the same list is passed twice. The IDs it collects are the form that
        /// SetActiveSlaveNodeIds reads back.
        /// </summary>
        public void GetActiveSlaveNodeIds(ArrayList NodeArr, ArrayList NodeIdArr)
        {
            int i;
            ADI_A2B_NODE tNode;
            for (i = 0; i < NodeArr.Count; i++)
            {
                if (NodeArr[i] is ADI_A2B_NODE)
                {
                    tNode = (ADI_A2B_NODE)NodeArr[i];
                    if (tNode.bActive == 0)
                    {
                        NodeIdArr.Add(tNode.nID);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the first master or slave block whose cell node has the same nID and eType as
        /// RefA2BNode and refreshes its control. The part-number selection and pin labels come from
        /// the cell's own nNode, not from RefA2BNode, so the cell's node must already hold the new
        /// part number before this is called. Only the first match is handled, and nothing happens
        /// if there is no match.
        /// </summary>
        public static void UpdateA2BNodeCtrlPartNum(ADI_A2B_NODE RefA2BNode)
        {
            int i;
            if (algorithmarrayCopy != null)
            {   // Find the matching node and update its control
                for (i = 0; i < algorithmarrayCopy.Count; i++)
                {
                    BaseAlgorithm t = (BaseAlgorithm)algorithmarrayCopy[i];
                    // Each algorithm is expected to carry at least one control. The first one
                    // decides whether the block is treated as a slave, a master, or skipped.
                    UserControl c = (UserControl)t.algcontrols[0];
                    if ((c is A2B.adi_a2b_slave_Base_ctrl))
                    {
                        a2b_slave_cell tmpCell = (a2b_slave_cell)t.Cell;
                        if ((RefA2BNode.nID == tmpCell.nNode.nID) && (RefA2BNode.eType == tmpCell.nNode.eType))
                        {
                            var Ctrl = (A2B.adi_a2b_slave_Base_ctrl)tmpCell.controlarr[0];
                            // The selected index is set first and the pin labels second. The
                            // labels are updated through a ref to the cell's own node, so any
                            // change the control makes lands in that node.
                            Ctrl.UpdateSelectedIndexfromPartNum(tmpCell.nNode.ePartNum);
                            Ctrl.PinLabelUpdateFromPartNum(ref tmpCell.nNode);
                            // Flush through the changes to the control
                            c.Update();
                            // The search stops at the first slave match, so later blocks with the
                            // same ID and type are not refreshed.
                            break;
                        }
                    }
                    else if ((c is A2B.adi_a2b_master_Base_ctrl))
                    {
                        a2b_master_cell tmpCell = (a2b_master_cell)t.Cell;
                        if ((RefA2BNode.nID == tmpCell.nNode.nID) && (RefA2BNode.eType == tmpCell.nNode.eType))
                        {
                            var Ctrl = (A2B.adi_a2b_master_Base_ctrl)tmpCell.controlarr[0];
                            Ctrl.UpdateSelectedIndexfromPartNum(tmpCell.nNode.ePartNum);
                            Ctrl.PinLabelUpdateFromPartNum(ref tmpCell.nNode);
                            // Masters also get their I2S pin check boxes re-evaluated from the
                            // cell. Slaves do not take this step.
                            tmpCell.UpdateI2SPinCheckBoxStatus(tmpCell);
                            // Flush through the changes to the control
                            c.Update();
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Copies imported peripheral settings from RefA2BNode into the peripheral blocks on the
        /// canvas. For each peripheral algorithm, it looks at the first linked pin in the expected
        /// direction and takes that pin's first link. The slave end of the link (the master end for
        /// the second source kind) must have the same nID as RefA2BNode. It then looks for a
        /// connected-device entry of the block's device type at the block's I2C address, and pushes
        /// that entry's address, channel counts, pin-use flags and programming file into the
        /// block's control and cell.
        /// </summary>
        public static void UpdateImportedDataToPeripherals(ADI_A2B_NODE RefA2BNode)
        {
            int  i, j;
            if (algorithmarrayCopy != null)
            {   
                i = algorithmarrayCopy.Count;
                j = 0;
                // i counts down from Count while j indexes upward, so every algorithm is visited
                // once in list order. An empty list runs the body zero times.
                while (i != 0)
                {
                    BaseAlgorithm t = (BaseAlgorithm)algorithmarrayCopy[j++];

                    if (t is a2b_pdnode_ss_algo)
                    {
                        int pin;
                        for (pin = 0; pin < t.Pins.Count; pin++)
                        {
                            BasePin tPin = (BasePin)t.Pins[pin];
                            // Only pins that have a linked algorithm and point outward are used.
                            // The break at the end of this branch means that at most the first
                            // such pin of a block is ever examined.
                            if (tPin.LinkedAlg != null) // Find a pin that is linked (output pin)
                            {
                                if (tPin.Direction == BasePin.PinDirection.Out)
                                {
                                    IGoLink tLink = tPin.Links.First;
                                    a2b_pd_ss_cell tCell;
                                    a2b_slave_cell sCell;
                                    // The link may run in either direction, so whichever end is
                                    // the slave cell is taken as the slave, and the other end is
                                    // cast to the peripheral cell type. If neither end is a slave
                                    // cell, the pin loop ends and the block is left unchanged.
                                    if (tLink.FromNode is a2b_slave_cell)
                                    {
                                        tCell = (a2b_pd_ss_cell)tLink.ToNode;
                                        sCell = (a2b_slave_cell)tLink.FromNode;
                                    }
                                    else if (tLink.ToNode is a2b_slave_cell)
                                    {
                                        tCell = (a2b_pd_ss_cell)tLink.FromNode;
                                        sCell = (a2b_slave_cell)tLink.ToNode;
                                    }
                                    else
                                        break;
                                    // Only the node ID is compared here, not eType, so a master
                                    // and a slave with the same nID cannot be told apart at this
                                    // point.
                                    if (RefA2BNode.nID == sCell.nNode.nID)
                                    {
                                        adi_a2b_slave_Base_ctrl tt = (adi_a2b_slave_Base_ctrl)sCell.controlarr[0];
                                        // For this kind of block, the slave control's pin labels
                                        // are refreshed from the imported node through a ref. Any
                                        // change the control makes is therefore written back into
                                        // RefA2BNode before its connected entries are read below.
                                        tt.PinLabelUpdateFromPartNum(ref RefA2BNode);

                                        // The loop bound is the cell node's nConnectedToCount, but
                                        // entries are read from RefA2BNode.nConnectedTo. The
                                        // imported array must have at least that many elements, or
                                        // indexing throws.
                                        for (int h = 0; h < sCell.nNode.nConnectedToCount; h++)
                                        {
                                            // An entry is chosen when its device type is audio
                                            // source/sink and its I2C address equals the address
                                            // the peripheral cell already holds. With cell address
                                            // 0x68, only an imported source/sink entry at 0x68 is
                                            // applied, and only the first such entry.
                                            if (((RefA2BNode.nConnectedTo[h].eDeviceType == RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE_SINK)) && (RefA2BNode.nConnectedTo[h].nI2CAddress == tCell.nConnectedTo.nI2CAddress))
                                            {
                                                // A fresh peripheral cell is created only to hold
                                                // the chosen entry in its nConnectedTo. Every value
                                                // below is read back from that holder.
                                                a2b_pd_ss_cell tempADDev = new a2b_pd_ss_cell();
                                                tempADDev.nConnectedTo = RefA2BNode.nConnectedTo[h];

                                                tCell.nConnectedTo.sProgrammingFile = tempADDev.nConnectedTo.sProgrammingFile;

                                                var s = (adi_a2b_peripheraldev_ss_ctrl)tCell.controlarr[0];
                                                // The address is shown as uppercase hex with no
                                                // padding and a 0x prefix. For example, 104 becomes
                                                // "0x68" and 10 becomes "0xA".
                                                s.I2CAdr = "0x" + string.Format("{0:X}", tempADDev.nConnectedTo.nI2CAddress);
                                                s.Tx0ChVal = tempADDev.nConnectedTo.nNumLocalTx0Chnls;
                                                s.Tx1ChVal = tempADDev.nConnectedTo.nNumLocalTx1Chnls;
                                                s.Rx0ChVal = tempADDev.nConnectedTo.nNumLocalRx0Chnls;
                                                s.Rx1ChVal = tempADDev.nConnectedTo.nNumLocalRx1Chnls;
                                                // Convert.ToBoolean turns any non-zero flag into a
                                                // checked box and zero into an unchecked one. For
                                                // example, bI2CInterfaceInUse = 1 checks chkBxI2C.
                                                s.chkBxI2C.Checked = Convert.ToBoolean(tempADDev.nConnectedTo.bI2CInterfaceInUse);
                                                s.chkBxTx0Pin.Checked = Convert.ToBoolean(tempADDev.nConnectedTo.bTx0PinInUse);
                                                s.chkBxTx1Pin.Checked = Convert.ToBoolean(tempADDev.nConnectedTo.bTx1PinInUse);
                                                s.chkBxRx0Pin.Checked = Convert.ToBoolean(tempADDev.nConnectedTo.bRx0PinInUse);
                                                s.chkBxRx1Pin.Checked = Convert.ToBoolean(tempADDev.nConnectedTo.bRx1PinInUse);
                                                break;
                                            }
                                        }
                                    }
                                    // Reached whether or not the IDs or addresses matched, so
                                    // after the first outward linked pin no further pins of this
                                    // block are looked at.
                                    break;
                                }
                            }
                        }
                    }
                    else if (t is a2b_pdnode_src_algo)
                    {
                        int pin;
                        for (pin = 0; pin < t.Pins.Count; pin++)
                        {
                            BasePin tPin = (BasePin)t.Pins[pin];
                            // Source blocks follow the same outward-pin, slave-end and ID test.
                            // Their controls have only Tx counts and Tx pin boxes, and the entry
                            // must be of type audio source.
                            if (tPin.LinkedAlg != null) // Find a pin that is linked (output pin)
                            {
                                if (tPin.Direction == BasePin.PinDirection.Out)
                                {
                                    IGoLink tLink = tPin.Links.First;
                                    a2b_pd_src_cell tCell;
                                    a2b_slave_cell sCell;
                                    if (tLink.FromNode is a2b_slave_cell)
                                    {
                                        tCell = (a2b_pd_src_cell)tLink.ToNode;
                                        sCell = (a2b_slave_cell)tLink.FromNode;
                                    }
                                    else if (tLink.ToNode is a2b_slave_cell)
                                    {
                                        tCell = (a2b_pd_src_cell)tLink.FromNode;
                                        sCell = (a2b_slave_cell)tLink.ToNode;
                                    }
                                    else
                                        break;

                                    if (RefA2BNode.nID == sCell.nNode.nID)
                                    {
                                        adi_a2b_slave_Base_ctrl tt = (adi_a2b_slave_Base_ctrl)sCell.controlarr[0];
                                        // As with source/sink blocks, the slave control's pin
                                        // labels are refreshed from RefA2BNode before the entries
                                        // are searched.
                                        tt.PinLabelUpdateFromPartNum(ref RefA2BNode);

                                        for (int h = 0; h < sCell.nNode.nConnectedToCount; h++)
                                        {
                                            if ((RefA2BNode.nConnectedTo[h].eDeviceType == RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE) && (RefA2BNode.nConnectedTo[h].nI2CAddress == tCell.nConnectedTo.nI2CAddress))
                                            {
                                                a2b_pd_src_cell tempADDev = new a2b_pd_src_cell();
                                                tempADDev.nConnectedTo = RefA2BNode.nConnectedTo[h];

                                                var s = (raldaren_a2b_peripheraldev_src_ctrl)tCell.controlarr[0];

                                                s.I2CAdr = "0x" + string.Format("{0:X}", tempADDev.nConnectedTo.nI2CAddress);
                                                s.Tx0ChVal = tempADDev.nConnectedTo.nNumLocalTx0Chnls;
                                                s.Tx1ChVal = tempADDev.nConnectedTo.nNumLocalTx1Chnls;
                                                s.chkBxI2C.Checked = Convert.ToBoolean(tempADDev.nConnectedTo.bI2CInterfaceInUse);
                                                s.chkBxTx0Pin.Checked = Convert.ToBoolean(tempADDev.nConnectedTo.bTx0PinInUse);
                                                s.chkBxTx1Pin.Checked = Convert.ToBoolean(tempADDev.nConnectedTo.bTx1PinInUse);
                                                // Here the programming file is copied into the cell
                                                // after the control fields are set. The source/sink
                                                // branch copies it before them, so it is the only
                                                // per-cell field this method writes outside the
                                                // control.
                                                tCell.nConnectedTo.sProgrammingFile = tempADDev.nConnectedTo.sProgrammingFile;
                                                break;
                                            }
                                        }
                                    }
                                    // The pin loop ends after the first outward linked pin,
                                    // whether or not an entry was applied.
                                    break;
                                }
                            }
                        }
                    }
                    else if (t is a2b_pdnode_src2_algo)
                    {
                        int pin;
                        for (pin = 0; pin < t.Pins.Count; pin++)
                        {
                            BasePin tPin = (BasePin)t.Pins[pin];
                            if (tPin.LinkedAlg != null) // Find a pin that is linked (input pin)
                            {
                                // This second source kind is reached through an inward pin, and
                                // the far end of its link must be a master cell rather than a
                                // slave cell. The ID test is made against the master's node.
                                if (tPin.Direction == BasePin.PinDirection.In)
                                {
                                    IGoLink tLink = tPin.Links.First;
                                    a2b_pd_src_cell tCell;
                                    a2b_master_cell inCell;

                                    
                                    if (tLink.FromNode is a2b_master_cell)
                                    {
                                        tCell = (a2b_pd_src_cell)tLink.ToNode;
                                        inCell = (a2b_master_cell)tLink.FromNode;
                                    }
                                    else if (tLink.ToNode is a2b_master_cell)
                                    {
                                        tCell = (a2b_pd_src_cell)tLink.FromNode;
                                        inCell = (a2b_master_cell)tLink.ToNode;
                                    }
                                    else
                                        break;

                                    if (RefA2BNode.nID == inCell.nNode.nID)
                                    {
                                        adi_a2b_master_Base_ctrl tt = (adi_a2b_master_Base_ctrl)inCell.controlarr[0];
                                        tt.PinLabelUpdateFromPartNum(ref RefA2BNode);

                                        // The entry count comes from the master cell's node, while
                                        // entries are read from RefA2BNode. Only the address and
                                        // the two Tx counts are pushed to the control, with no
                                        // pin-use boxes.
                                        for (int h = 0; h < inCell.nNode.nConnectedToCount; h++)
                                        {
                                            if ((RefA2BNode.nConnectedTo[h].eDeviceType == RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SOURCE) && (RefA2BNode.nConnectedTo[h].nI2CAddress == tCell.nConnectedTo.nI2CAddress))
                                            {
                                                a2b_pd_src_cell tempADDev = new a2b_pd_src_cell();
                                                tempADDev.nConnectedTo = RefA2BNode.nConnectedTo[h];
                                                var s = (raldaren_a2b_peripheraldev_src_ctrl)tCell.controlarr[0];
                                                s.I2CAdr = "0x" + string.Format("{0:X}", tempADDev.nConnectedTo.nI2CAddress);
                                                s.Tx0ChVal = tempADDev.nConnectedTo.nNumLocalTx0Chnls;
                                                s.Tx1ChVal = tempADDev.nConnectedTo.nNumLocalTx1Chnls;
                                                tCell.nConnectedTo.sProgrammingFile = tempADDev.nConnectedTo.sProgrammingFile;
                                                break;
                                            }
                                        }
                                    }
                                    // As in the other branches, only the first inward linked pin
                                    // of this block is considered.
                                    break;
                                }
                            }
                        }
                    }
                    else if (t is a2b_pdnode_snk_algo)
                    {
                        int pin;
                        for (pin = 0; pin < t.Pins.Count; pin++)
                        {
                            BasePin tPin = (BasePin)t.Pins[pin];
                            // Sink blocks use the same outward-pin and slave-end test. No pin
                            // labels are refreshed here, and the entry must be of type audio sink.
                            if (tPin.LinkedAlg != null) // Find a pin that is linked (output pin)
                            {
                                if (tPin.Direction == BasePin.PinDirection.Out)
                                {
                                    IGoLink tLink = tPin.Links.First;
                                    a2b_pd_snk_cell tCell;
                                    a2b_slave_cell sCell;
                                    if (tLink.FromNode is a2b_slave_cell)
                                    {
                                        tCell = (a2b_pd_snk_cell)tLink.ToNode;
                                        sCell = (a2b_slave_cell)tLink.FromNode;
                                    }
                                    else if (tLink.ToNode is a2b_slave_cell)
                                    {
                                        tCell = (a2b_pd_snk_cell)tLink.FromNode;
                                        sCell = (a2b_slave_cell)tLink.ToNode;
                                    }
                                    else
                                        break;

                                    if (RefA2BNode.nID == sCell.nNode.nID)
                                    {
                                        for (int h = 0; h < sCell.nNode.nConnectedToCount; h++)
                                        {
                                            if (((RefA2BNode.nConnectedTo[h].eDeviceType == RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SINK)) && (RefA2BNode.nConnectedTo[h].nI2CAddress == tCell.nConnectedTo.nI2CAddress))
                                            {
                                                a2b_pd_snk_cell tempADDev = new a2b_pd_snk_cell();
                                                tempADDev.nConnectedTo = RefA2BNode.nConnectedTo[h];
                                                var s = (adi_a2b_peripheraldev_snk_ctrl)tCell.controlarr[0];
                                                s.I2CAdr = "0x" + string.Format("{0:X}", tempADDev.nConnectedTo.nI2CAddress);
                                                // Only Rx counts and Rx pin boxes are set for sinks,
                                                // along with the I2C box and the address.
                                                s.Rx0ChVal = tempADDev.nConnectedTo.nNumLocalRx0Chnls;
                                                s.Rx1ChVal = tempADDev.nConnectedTo.nNumLocalRx1Chnls;
                                                s.chkBxI2C.Checked = Convert.ToBoolean(tempADDev.nConnectedTo.bI2CInterfaceInUse);
                                                s.chkBxRx0Pin.Checked = Convert.ToBoolean(tempADDev.nConnectedTo.bRx0PinInUse);
                                                s.chkBxRx1Pin.Checked = Convert.ToBoolean(tempADDev.nConnectedTo.bRx1PinInUse);
                                                tCell.nConnectedTo.sProgrammingFile = tempADDev.nConnectedTo.sProgrammingFile;
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                    }

                    else if (t is a2b_pdnode_ahost_algo)
                    {
                        int pin;
                        for (pin = 0; pin < t.Pins.Count; pin++)
                        {
                            BasePin tPin = (BasePin)t.Pins[pin];
                            // Audio host blocks use the same outward-pin and slave-end test. The
                            // entry must be of type audio host, and no pin labels are refreshed.
                            if (tPin.LinkedAlg != null) // Find a pin that is linked (output pin)
                            {
                                if (tPin.Direction == BasePin.PinDirection.Out)
                                {
                                    IGoLink tLink = tPin.Links.First;
                                    a2b_pd_ahost_cell tCell;
                                    a2b_slave_cell sCell;
                                    if (tLink.FromNode is a2b_slave_cell)
                                    {
                                        tCell = (a2b_pd_ahost_cell)tLink.ToNode;
                                        sCell = (a2b_slave_cell)tLink.FromNode;
                                    }
                                    else if (tLink.ToNode is a2b_slave_cell)
                                    {
                                        tCell = (a2b_pd_ahost_cell)tLink.FromNode;
                                        sCell = (a2b_slave_cell)tLink.ToNode;
                                    }
                                    else
                                        break;
                                    if (RefA2BNode.nID == sCell.nNode.nID)
                                    {
                                        for (int h = 0; h < sCell.nNode.nConnectedToCount; h++)
                                        {
                                            if (((RefA2BNode.nConnectedTo[h].eDeviceType == RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_HOST)) && (RefA2BNode.nConnectedTo[h].nI2CAddress == tCell.nConnectedTo.nI2CAddress))
                                            {
                                                a2b_pd_ahost_cell tempADDev = new a2b_pd_ahost_cell();
                                                tempADDev.nConnectedTo = RefA2BNode.nConnectedTo[h];
                                                var s = (raldaren_a2b_peripheraldev_ahost_ctrl)tCell.controlarr[0];
                                                s.I2CAdr = "0x" + string.Format("{0:X}", tempADDev.nConnectedTo.nI2CAddress);
                                                // The control's Rx fields take the entry's local Tx
                                                // counts, and its Tx fields take the local Rx
                                                // counts. For example, an entry with
                                                // nNumLocalTx0Chnls = 2 and nNumLocalRx0Chnls = 4
                                                // sets Rx0ChVal to 2 and Tx0ChVal to 4.
                                                s.Rx0ChVal = tempADDev.nConnectedTo.nNumLocalTx0Chnls;
                                                s.Rx1ChVal = tempADDev.nConnectedTo.nNumLocalTx1Chnls;
                                                s.Tx0ChVal = tempADDev.nConnectedTo.nNumLocalRx0Chnls;
                                                s.Tx1ChVal = tempADDev.nConnectedTo.nNumLocalRx1Chnls;
                                                tCell.nConnectedTo.sProgrammingFile = tempADDev.nConnectedTo.sProgrammingFile;
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    else if (t is a2b_pdnode_i2c_algo)
                    {
                        int pin;
                        for (pin = 0; pin < t.Pins.Count; pin++)
                        {
                            BasePin tPin = (BasePin)t.Pins[pin];
                            // Generic I2C device blocks use the same outward-pin and slave-end
                            // test. Only the address and the programming file are carried over.
                            if (tPin.LinkedAlg != null) // Find a pin that is linked (output pin)
                            {
                                if (tPin.Direction == BasePin.PinDirection.Out)
                                {
                                    IGoLink tLink = tPin.Links.First;
                                    a2b_pd_i2c_cell tCell;
                                    a2b_slave_cell sCell;
                                    if (tLink.FromNode is a2b_slave_cell)
                                    {
                                        tCell = (a2b_pd_i2c_cell)tLink.ToNode;
                                        sCell = (a2b_slave_cell)tLink.FromNode;
                                    }
                                    else if (tLink.ToNode is a2b_slave_cell)
                                    {
                                        tCell = (a2b_pd_i2c_cell)tLink.FromNode;
                                        sCell = (a2b_slave_cell)tLink.ToNode;
                                    }
                                    else
                                        break;

                                    if (RefA2BNode.nID == sCell.nNode.nID)
                                    {
                                        for (int h = 0; h < sCell.nNode.nConnectedToCount; h++)
                                        {
                                            // Only an entry of generic I2C device type at the
                                            // cell's current I2C address is applied. The first one
                                            // found ends the search.
                                            if (((RefA2BNode.nConnectedTo[h].eDeviceType == RALDAREN_A2B_DEVICE_TYPE.A2B_GENERIC_I2C_DEVICE)) && (RefA2BNode.nConnectedTo[h].nI2CAddress == tCell.nConnectedTo.nI2CAddress))
                                            {
                                                a2b_pd_i2c_cell tempADDev = new a2b_pd_i2c_cell();
                                                tempADDev.nConnectedTo = RefA2BNode.nConnectedTo[h];
                                                var s = (adi_a2b_peripheraldev_i2c_ctrl)tCell.controlarr[0];
                                                s.I2CAdr = "0x" + string.Format("{0:X}", tempADDev.nConnectedTo.nI2CAddress);
                                                tCell.nConnectedTo.sProgrammingFile = tempADDev.nConnectedTo.sProgrammingFile;
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    // Counts down the algorithms still to visit. Reaching zero ends the walk after
                    // the last index.
                    i--;
                }
            }
        }  
    }
}
