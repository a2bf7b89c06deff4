/*
 * Builds the ordered node list for the drawn network and checks it. PopulateA2BGraphInfo clears
 * NodeArr and resets per-cell state. It then walks graphNodes in order, numbering main and sub
 * nodes, passing processor IDs, I2C addresses and disabled flags down each chain, and recording
 * peripherals on the node or target processor they are wired to. A backward pass over NodeArr then
 * adds slot counts from the far end of each chain into its source node and flags any AD241x source
 * whose combined upstream and downstream slots exceed 64. The later steps work on the
 * A2BGraphNodes field and the ADI_A2B_SharedObjects state: they run the stream and tunnel sync
 * helpers, derive main-node slot registers, copy the target processor's peripheral list onto the
 * first root main node, and return the validation result.
 */
namespace A2B
{
    using Analog.BaseLib;
    using Analog.BaseLib.Algorithm;
    using Analog.BaseLib.Channel;
    using Analog.BaseLib.IC;
    using Analog.BaseLib.Pin;
    using Analog.Logging;
    using Analog.SStudioScripting;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using A2B.NodeProperties;
    using A2B.utility;

    using Northwoods.Go;

    using ADICtrls;

    public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
    {
        /// <summary>
        /// Returns false when the slot pass finds an AD241x source node whose combined upstream and
        /// downstream slots exceed 64, or when CheckForInconsistentSettings rejects the final
        /// graph; otherwise it returns true. Besides filling NodeArr, it writes the fields _tpCell,
        /// nProcessorID and sProjectName, the ADI_A2B_SharedObjects references, and many cell and
        /// node properties. It therefore changes the schematic's cells as well as building the
        /// list. Exceptions in the slot pass and in the stream sync are caught, and the method
        /// carries on.
        /// </summary>
        private bool PopulateA2BGraphInfo(ArrayList graphNodes, ArrayList NodeArr)
        {
            a2b_master_cell _master_cell;
            a2b_slave_cell _slave_cell, _slave_cell_prev;
            a2b_tp_cell _tpcell;
            // masterCount counts the main nodes seen so far. masterIdStep spaces their IDs 0x100
            // apart, so main node n gets ID n*0x100 (0, 0x100, 0x200...). Sub nodes below it number
            // upward from that base.
            uint masterCount = 0x0;
            uint masterIdStep = 0x100;
            // Starts true and is cleared only by the 64-slot check in the slot pass. The closing
            // CheckForInconsistentSettings call runs only while it is still true.
            bool bValid = true;
            // NodeArr is rebuilt on each call, so its entries come only from the walk below.
            // commandInfo.Commands is emptied at the same point.
            NodeArr.Clear();
            commandInfo.Commands.Clear();



            // First pass over every algorithm. Each linked output pin on a main or sub node cell
            // triggers AutoCalcPropertyInit, so a cell with several linked outputs is initialized
            // once per such pin. This pass finishes over the whole list before the numbering walk
            // starts.
            foreach (BaseAlgorithm _algo in graphNodes)
            {
                foreach (BasePin _pin in _algo.Pins)
                {
                    if (_pin.LinkedAlg != null)
                    {
                        if (_pin.Direction == BasePin.PinDirection.Out)
                        {
                            if (_algo.Cell is a2b_master_cell)
                            {
                                _master_cell = (a2b_master_cell)_algo.Cell;
                                _master_cell.AutoCalcPropertyInit();
                            }
                            else if (_algo.Cell is a2b_slave_cell)
                            {
                                _slave_cell = (a2b_slave_cell)_algo.Cell;
                                _slave_cell.AutoCalcPropertyInit();
                            }
                        }
                        else if (_algo.Cell is a2b_tp_cell)
                        {
                            // Reached for linked pins whose direction is not Out. Zeroing the
                            // target processor's count makes the peripheral branches below append
                            // to nConnectedTo from index 0, not after entries left by an earlier
                            // call.
                            _tpcell = (a2b_tp_cell)_algo.Cell;
                            _tpcell.oTargetProperties.nConnectedToCount = 0;
                        }
                    }
                }
            }



            // Only the first target processor reached through a link to a main node is added to
            // NodeArr. Later matches still update the shared stream objects and _tpCell.
            bool tpnodeadded = false;
            // graphNodes is read by position through index, and count holds how many elements
            // remain to be handled.
            int count = graphNodes.Count;
            int index = 0;
            // count is decremented in every branch, including the one for an element matching
            // none of the node types, so the loop stops at the end of graphNodes.
            while (count != 0)
            {
                BaseAlgorithm algo = (BaseAlgorithm)graphNodes[index];
                index++;
                // Dispatch by algorithm type. In this else-if chain, an algorithm matching more
                // than one type is handled only by the first matching branch. Later branches read
                // IDs, addresses and disabled flags written by earlier iterations. Results
                // therefore depend on graphNodes listing a main node before the sub nodes and
                // peripherals linked to it.
                if (algo is a2b_tpnode_algo)
                {
                    foreach (BasePin _pin in algo.Pins)
                    {
                        if ((_pin.LinkedAlg != null) && (_pin.Direction == BasePin.PinDirection.In))
                        {
                            // The enumerator is advanced exactly LinksCount times, one link per
                            // step. Each link is checked for a target processor cell at either
                            // end.
                            int linksCount = _pin.LinksCount;
                            GoPortLinkEnumerator enumerator12 = _pin.Links.GetEnumerator();
                            for (int k = 0; k < linksCount; k++)
                            {
                                enumerator12.MoveNext();
                                IGoLink current = enumerator12.Current;
                                if ((current.FromNode is a2b_tp_cell) || (current.ToNode is a2b_tp_cell))
                                {
                                    // A link can be drawn either way, so both orientations are
                                    // tested. The two branches differ only in which end is taken
                                    // as the target processor cell and which as the main node
                                    // cell.
                                    if (current.ToNode is a2b_tp_cell && current.FromNode is a2b_master_cell)
                                    {
                                        // The field _tpCell and the shared StreamInfo,
                                        // StreamSettings and tunnelList are overwritten on every
                                        // matching link, so with several such links the last one
                                        // processed wins. sTPName takes the cell's display text.
                                        _tpCell = _tpcell = (a2b_tp_cell)current.ToNode;
                                        A2B.NodeProperties.ADI_A2B_SharedObjects.StreamInfo = _tpcell.aStreamList;
                                        A2B.NodeProperties.ADI_A2B_SharedObjects.StreamSettings = _tpcell.aStreamSettings;
                                        A2B.NodeProperties.ADI_A2B_SharedObjects.tunnelList = _tpcell.tunnelList;
                                        _tpcell.oTargetProperties.sTPName = _tpcell.Text;
                                        _master_cell = (a2b_master_cell)current.FromNode;
                                        if (!tpnodeadded)
                                        {
                                            NodeArr.Add(_tpcell.oTargetProperties);
                                            tpnodeadded = true;
                                        }
                                    }
                                    else if (current.FromNode is a2b_tp_cell && current.ToNode is a2b_master_cell)
                                    {
                                        _tpCell = _tpcell = (a2b_tp_cell)current.FromNode;
                                        A2B.NodeProperties.ADI_A2B_SharedObjects.StreamInfo = _tpcell.aStreamList;
                                        A2B.NodeProperties.ADI_A2B_SharedObjects.StreamSettings = _tpcell.aStreamSettings;
                                        A2B.NodeProperties.ADI_A2B_SharedObjects.tunnelList = _tpcell.tunnelList;
                                        _tpcell.oTargetProperties.sTPName = _tpcell.Text;
                                        _master_cell = (a2b_master_cell)current.ToNode;
                                        if (!tpnodeadded)
                                        {
                                            NodeArr.Add(_tpcell.oTargetProperties);
                                            tpnodeadded = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Every branch decrements count once per algorithm, whatever its pins held.
                    count--;
                }
                else if (algo is a2b_mnode_basealgo)
                {
                    foreach (BasePin _pin in algo.Pins)
                    {
                        if ((_pin.LinkedAlg != null) && (_pin.Direction == BasePin.PinDirection.Out))
                        {
                            // The I2C output pin carries the link that defines this main node's
                            // place in the network. It is either the host (a root main node) or a
                            // sub node (a cascaded main node).
                            if (_pin.Name == "I2C")
                            {
                                // Only the first link on the I2C pin is examined.
                                IGoLink current = _pin.Links.First;
                                if ((current.FromNode is a2b_tp_cell) || (current.ToNode is a2b_tp_cell))
                                {
                                    if (current.ToNode is a2b_master_cell)
                                    {
                                        _master_cell = (a2b_master_cell)current.ToNode;
                                        _tpcell = (a2b_tp_cell)current.FromNode;
                                        // A root main node takes its processor ID from the target
                                        // processor it is wired to. The same value goes into this
                                        // instance's nProcessorID field, so with several root main
                                        // nodes the last one processed sets the field.
                                        _master_cell.nNode.nProcessorID = _tpcell.oTargetProperties.nProcessorID;
                                        _master_cell.nNode.NodeName = _master_cell.Text;
                                        nProcessorID = _master_cell.nNode.nProcessorID;
                                    }
                                    else
                                    {
                                        _master_cell = (a2b_master_cell)current.FromNode;
                                        _tpcell = (a2b_tp_cell)current.ToNode;
                                        _master_cell.nNode.nProcessorID = _tpcell.oTargetProperties.nProcessorID;
                                        _master_cell.nNode.NodeName = _master_cell.Text;
                                        nProcessorID = _master_cell.nNode.nProcessorID;
                                    }
                                    // IDs come from masterCount, which increases once per main
                                    // node numbered here, root or cascaded, in walk order.
                                    // Example: the second main node reached gets 1 * 0x100 =
                                    // 0x100.
                                    _master_cell.nNode.nID = (ushort)(masterCount * masterIdStep);
                                    _master_cell.nNode.NodeName = _master_cell.Text;
                                    masterCount++;
                                    // 0xff in nA2BSrcNodeID marks a root main node fed by the
                                    // target processor. The peripheral input branches and the
                                    // final copy of the target's connected list both test for this
                                    // value.
                                    _master_cell.nNode.nA2BSrcNodeID = 0xff;
                                    (algo.algcontrols[0] as adi_a2b_master_Base_ctrl).UpdateSelectedIndexfromPartNum(_master_cell.nNode.ePartNum);
                                    if (_channel != null)
                                    {
                                        // Both I2C addresses are overridden only when _channel is
                                        // set, and each only when its field (nA2BMasterI2CAddress
                                        // or nA2BBusI2CAddress) is nonzero. A zero field keeps the
                                        // node's own address.
                                        _master_cell.nNode.oProperties.nMasterI2CAddress = (ushort)((nA2BMasterI2CAddress != 0) ? nA2BMasterI2CAddress : _master_cell.nNode.oProperties.nMasterI2CAddress);
                                        _master_cell.nNode.oProperties.nBusI2CAddress = (ushort)((nA2BBusI2CAddress != 0) ? nA2BBusI2CAddress : _master_cell.nNode.oProperties.nBusI2CAddress);
                                    }
                                    // In this branch the root main node is added whether or not it
                                    // is disabled, unlike a cascaded main node below.
                                    NodeArr.Add(_master_cell.nNode);
                                    _master_cell.UpdateAddonGraphProp();
                                    // continue moves to the next pin, so the sub node test below
                                    // is skipped for this link.
                                    continue;
                                }
                                // A main node whose I2C link comes from a sub node is a cascaded
                                // main node. It gets the next masterCount-based ID, the sub node's
                                // processor ID, and the sub node's nID as nA2BSrcNodeID, which the
                                // slot pass uses to find its source.
                                if ((current.FromNode is a2b_slave_cell) || (current.ToNode is a2b_slave_cell))
                                {
                                    if (current.ToNode is a2b_master_cell)
                                    {
                                        _master_cell = (a2b_master_cell)current.ToNode;
                                        _slave_cell = (a2b_slave_cell)current.FromNode;
                                    }
                                    else
                                    {
                                        _master_cell = (a2b_master_cell)current.FromNode;
                                        _slave_cell = (a2b_slave_cell)current.ToNode;
                                    }
                                    _master_cell.nNode.nID = (ushort)(masterCount * masterIdStep);
                                    _master_cell.nNode.NodeName = _master_cell.Text;
                                    _master_cell.nNode.nProcessorID = _slave_cell.nNode.nProcessorID;
                                    masterCount++;
                                    _master_cell.nNode.nA2BSrcNodeID = _slave_cell.nNode.nID;
                                    (algo.algcontrols[0] as adi_a2b_master_Base_ctrl).UpdateSelectedIndexfromPartNum(_master_cell.nNode.ePartNum);
                                    if (_channel != null)
                                    {
                                        _master_cell.nNode.oProperties.nMasterI2CAddress = (ushort)((nA2BMasterI2CAddress != 0) ? nA2BMasterI2CAddress : _master_cell.nNode.oProperties.nMasterI2CAddress);
                                        _master_cell.nNode.oProperties.nBusI2CAddress = (ushort)((nA2BBusI2CAddress != 0) ? nA2BBusI2CAddress : _master_cell.nNode.oProperties.nBusI2CAddress);
                                    }
                                    // The disabled flag is only ever set here, never cleared, so a
                                    // node already disabled stays disabled. A disabled source sub
                                    // node also disables the cascaded main node.
                                    if (_slave_cell.nNode.bDisabled)
                                    {
                                        _master_cell.nNode.bDisabled = true;
                                    }
                                    (_master_cell.controlarr[0] as adi_a2b_master_Base_ctrl).Enabled = false;
                                    // The control is disabled just above and re-enabled only for
                                    // an enabled node. Disabled cascaded main nodes are left out
                                    // of NodeArr, so they take no part in the slot pass.
                                    if (!_master_cell.nNode.bDisabled)
                                    {
                                        (_master_cell.controlarr[0] as adi_a2b_master_Base_ctrl).Enabled = true;
                                        NodeArr.Add(_master_cell.nNode);
                                        _master_cell.UpdateAddonGraphProp();
                                    }
                                }
                            }
                            else
                            {
                                // Other linked output pins of a main node: the main node cell is
                                // taken from whichever end of the first link holds it.
                                // RegUpdateBasedonSchematic updates it from this pin, and the node
                                // is then passed to SearchAndReplaceObject under its nID.
                                IGoLink current = _pin.Links.First;
                                _master_cell = null;
                                if (current.FromNode is a2b_master_cell)
                                {
                                    _master_cell = (a2b_master_cell)current.FromNode;
                                }
                                else if (current.ToNode is a2b_master_cell)
                                {
                                    _master_cell = (a2b_master_cell)current.ToNode;
                                }
                                _master_cell.RegUpdateBasedonSchematic(_pin, algo);
                                if (_master_cell != null)
                                {
                                    SearchAndReplaceObject(_master_cell.nNode.nID, NodeArr, _master_cell.nNode);
                                }
                            }
                        }
                    }
                    count--;
                }
                else if (algo is a2b_snode_basealgo)
                {
                    foreach (BasePin _pin in algo.Pins)
                    {
                        if (_pin.LinkedAlg != null)
                        {
                            if (_pin.Direction == BasePin.PinDirection.Out)
                            {
                                // Sub node output pins are read through _pin.Link rather than the
                                // Links collection.
                                IGoLink current = (IGoLink)_pin.Link;
                                // A sub node wired straight to a main node is the first sub node
                                // of that chain and takes the main node's own nID. For example,
                                // the first sub node below main node 0x100 is also 0x100. The
                                // lookups by _masterNode.nID + k near the end rely on this
                                // numbering.
                                if ((current.FromNode is a2b_master_cell) || (current.ToNode is a2b_master_cell))
                                {
                                    if (current.ToNode is a2b_master_cell)
                                    {
                                        _master_cell = (a2b_master_cell)current.ToNode;
                                        _slave_cell = (a2b_slave_cell)current.FromNode;
                                    }
                                    else
                                    {
                                        _master_cell = (a2b_master_cell)current.FromNode;
                                        _slave_cell = (a2b_slave_cell)current.ToNode;
                                    }
                                    _slave_cell.nNode.nID = _master_cell.nNode.nID;
                                    _slave_cell.nNode.NodeName = _slave_cell.Text;
                                    _slave_cell.nNode.nProcessorID = _master_cell.nNode.nProcessorID;
                                    _slave_cell.nNode.nA2BSrcNodeID = _master_cell.nNode.nID;
                                    (algo.algcontrols[0] as adi_a2b_slave_Base_ctrl).UpdateSelectedIndexfromPartNum(_slave_cell.nNode.ePartNum);
                                    // I2C addresses and the disabled flag pass from the main node
                                    // to this sub node, so disabling a main node carries down its
                                    // chain as the walk proceeds.
                                    _slave_cell.nNode.oProperties.nMasterI2CAddress = _master_cell.nNode.oProperties.nMasterI2CAddress;
                                    _slave_cell.nNode.oProperties.nBusI2CAddress = _master_cell.nNode.oProperties.nBusI2CAddress;
                                    if (_master_cell.nNode.bDisabled)
                                    {
                                        _slave_cell.nNode.bDisabled = true;
                                    }
                                    // UpdateCellControl runs for enabled and disabled sub nodes
                                    // alike; only enabled ones are added to NodeArr.
                                    _slave_cell.UpdateCellControl();
                                    if (!_slave_cell.nNode.bDisabled)
                                    {
                                        NodeArr.Add(_slave_cell.nNode);
                                        _slave_cell.UpdateAddonGraphProp();
                                        continue;
                                    }
                                    continue;
                                }
                                // Sub node linked to another sub node: the end whose nID equals
                                // 0xffff is numbered here, as the other end's nID plus one.
                                // Example: a previous node 0x101 gives 0x102, with nA2BSrcNodeID
                                // 0x101. If neither end equals 0xffff, nothing is updated for this
                                // link.
                                if ((current.FromNode is a2b_slave_cell) || (current.ToNode is a2b_slave_cell))
                                {
                                    if (((a2b_slave_cell)current.ToNode).nNode.nID == 0xffff)
                                    {
                                        _slave_cell = (a2b_slave_cell)current.ToNode;
                                        _slave_cell_prev = (a2b_slave_cell)current.FromNode;
                                        _slave_cell.nNode.nID = (ushort)(_slave_cell_prev.nNode.nID + 1);
                                        _slave_cell.nNode.NodeName = _slave_cell.Text;
                                        _slave_cell.nNode.NodeName = _slave_cell.Text;
                                        _slave_cell.nNode.nProcessorID = _slave_cell_prev.nNode.nProcessorID;
                                        _slave_cell.nNode.nA2BSrcNodeID = _slave_cell_prev.nNode.nID;
                                        (algo.algcontrols[0] as adi_a2b_slave_Base_ctrl).UpdateSelectedIndexfromPartNum(_slave_cell.nNode.ePartNum);
                                        // Addresses, processor ID and the disabled flag come from
                                        // the previous sub node. That node got them from its own
                                        // source, so they pass along the whole chain.
                                        _slave_cell.nNode.oProperties.nMasterI2CAddress = _slave_cell_prev.nNode.oProperties.nMasterI2CAddress;
                                        _slave_cell.nNode.oProperties.nBusI2CAddress = _slave_cell_prev.nNode.oProperties.nBusI2CAddress;
                                        if (_slave_cell_prev.nNode.bDisabled)
                                        {
                                            _slave_cell.nNode.bDisabled = true;
                                        }
                                        _slave_cell.UpdateCellControl();
                                        if (!_slave_cell.nNode.bDisabled)
                                        {
                                            NodeArr.Add(_slave_cell.nNode);
                                            _slave_cell.UpdateAddonGraphProp();
                                            continue;
                                        }
                                        continue;
                                    }
                                    // Same steps as the case above, for a link drawn in the other
                                    // direction.
                                    if (((a2b_slave_cell)current.FromNode).nNode.nID == 0xffff)
                                    {
                                        _slave_cell = (a2b_slave_cell)current.FromNode;
                                        _slave_cell_prev = (a2b_slave_cell)current.ToNode;
                                        _slave_cell.nNode.nID = (ushort)(_slave_cell_prev.nNode.nID + 1);
                                        _slave_cell.nNode.NodeName = _slave_cell.Text;
                                        _slave_cell.nNode.nProcessorID = _slave_cell_prev.nNode.nProcessorID;
                                        _slave_cell.nNode.nA2BSrcNodeID = _slave_cell_prev.nNode.nID;
                                        (algo.algcontrols[0] as adi_a2b_slave_Base_ctrl).UpdateSelectedIndexfromPartNum(_slave_cell.nNode.ePartNum);
                                        _slave_cell.nNode.oProperties.nMasterI2CAddress = _slave_cell_prev.nNode.oProperties.nMasterI2CAddress;
                                        _slave_cell.nNode.oProperties.nBusI2CAddress = _slave_cell_prev.nNode.oProperties.nBusI2CAddress;
                                        if (_slave_cell_prev.nNode.bDisabled)
                                        {
                                            _slave_cell.nNode.bDisabled = true;
                                        }
                                        _slave_cell.UpdateCellControl();
                                        if (!_slave_cell.nNode.bDisabled)
                                        {
                                            NodeArr.Add(_slave_cell.nNode);
                                            _slave_cell.UpdateAddonGraphProp();
                                        }
                                    }
                                }
                            }
                            else if (_pin.Direction == BasePin.PinDirection.In)
                            {
                                // Input pins of a sub node: the first link gives the sub node
                                // cell, and the pin's GPToolTipName selects what is updated.
                                IGoLink current = _pin.Links.First;
                                _slave_cell = null;
                                if (current.FromNode is a2b_slave_cell)
                                {
                                    _slave_cell = (a2b_slave_cell)current.FromNode;
                                }
                                else if (current.ToNode is a2b_slave_cell)
                                {
                                    _slave_cell = (a2b_slave_cell)current.ToNode;
                                }
                                if (_pin.GPToolTipName == "Rx0")
                                {
                                    _slave_cell.UpdateRx0Info();
                                }
                                else if (_pin.GPToolTipName == "Rx1")
                                {
                                    _slave_cell.UpdateRx1Info(_pin.PinIndex);
                                }
                                else if (_pin.GPToolTipName == "I2S In")
                                {
                                    // The OR sets bit 0 for I2S In and bit 1 for I2S Out. Neither
                                    // bit is cleared here, so a node with both pins linked ends
                                    // with both low bits set, 3 in those bits.
                                    _slave_cell.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 1;
                                }
                                else if (_pin.GPToolTipName == "I2S Out")
                                {
                                    _slave_cell.nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG |= 2;
                                }
                                // The updated node is passed back to SearchAndReplaceObject under
                                // its nID.
                                if (_slave_cell != null)
                                {
                                    SearchAndReplaceObject(_slave_cell.nNode.nID, NodeArr, _slave_cell.nNode);
                                }
                            }
                        }
                    }
                    count--;
                }
                else if (algo is a2b_pdnode_ahost_algo)
                {
                    // Audio host peripheral. Its output link may go to a sub node or to the target
                    // processor, and its input link may come from a main node.
                    a2b_pd_ahost_cell _pdahost_cell;
                    foreach (BasePin _pin in algo.Pins)
                    {
                        if (_pin.LinkedAlg != null)
                        {
                            if (_pin.Direction == BasePin.PinDirection.Out)
                            {
                                IGoLink current = _pin.Links.First;
                                if ((current.FromNode is a2b_slave_cell) || (current.ToNode is a2b_slave_cell))
                                {
                                    if (current.FromNode is a2b_slave_cell)
                                    {
                                        _pdahost_cell = (a2b_pd_ahost_cell)current.ToNode;
                                        _slave_cell = (a2b_slave_cell)current.FromNode;
                                    }
                                    else
                                    {
                                        _pdahost_cell = (a2b_pd_ahost_cell)current.FromNode;
                                        _slave_cell = (a2b_slave_cell)current.ToNode;
                                    }
                                    // For a sub node link, only the 16-entry cap is checked: at 16
                                    // or more connected devices the host gets nInstNum 0xff. No
                                    // entry is added to the sub node here.
                                    if (_slave_cell.nNode.nConnectedToCount >= 16)
                                    {
                                        _pdahost_cell.nInstNum = 0xff;
                                    }
                                    continue;
                                }
                                if ((current.FromNode is a2b_tp_cell) || (current.ToNode is a2b_tp_cell))
                                {
                                    if (current.FromNode is a2b_tp_cell)
                                    {
                                        _pdahost_cell = (a2b_pd_ahost_cell)current.ToNode;
                                        _tpcell = (a2b_tp_cell)current.FromNode;
                                    }
                                    else
                                    {
                                        _pdahost_cell = (a2b_pd_ahost_cell)current.FromNode;
                                        _tpcell = (a2b_tp_cell)current.ToNode;
                                    }
                                    // Up to 16 devices are recorded per target processor. The host
                                    // is stored at index nConnectedToCount and takes that index as
                                    // nInstNum, then the count grows. Example: with 2 devices
                                    // already recorded, this one goes to index 2, gets nInstNum 2,
                                    // and the count becomes 3. At 16 it gets nInstNum 0xff
                                    // instead.
                                    if (_tpcell.oTargetProperties.nConnectedToCount < 16u)
                                    {
                                        // nConnectedNodeId 0xff marks a peripheral attached to the
                                        // target processor; the sub node path of the generic
                                        // peripheral branch stores the sub node's nID there
                                        // instead.
                                        _pdahost_cell.nConnectedNodeId = 0xff;
                                        _pdahost_cell.nProcessorID = _tpcell.oTargetProperties.nProcessorID;
                                        _pdahost_cell.nConnectedTo.sDeviceName = _pdahost_cell.Text;
                                        _tpcell.oTargetProperties.nConnectedTo[(int)_tpcell.oTargetProperties.nConnectedToCount] = _pdahost_cell.nConnectedTo;
                                        _pdahost_cell.nInstNum = (ushort)_tpcell.oTargetProperties.nConnectedToCount;
                                        _tpcell.oTargetProperties.nConnectedToCount++;
                                        // The first ADI_A2B_TARGET_PROPERTIES entry in NodeArr is
                                        // replaced with the updated target properties. If NodeArr
                                        // is still empty, the target is inserted at position 0
                                        // instead. If NodeArr has entries but none of this type,
                                        // no target entry is added.
                                        if (NodeArr.Count > 0)
                                        {
                                            for (int i = 0; i < NodeArr.Count; i++)
                                            {
                                                if (NodeArr[i] is A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES)
                                                {
                                                    NodeArr[i] = _tpcell.oTargetProperties;
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            NodeArr.Insert(0, _tpcell.oTargetProperties);
                                        }
                                        continue;
                                    }
                                    _pdahost_cell.nInstNum = 0xff;
                                    continue;
                                }
                            }
                            if (_pin.Direction == BasePin.PinDirection.In)
                            {
                                // The input side uses the last link on the pin.
                                IGoLink current = _pin.Links.Last;
                                if ((current.FromNode is a2b_master_cell) || (current.ToNode is a2b_master_cell))
                                {
                                    if (current.FromNode is a2b_master_cell)
                                    {
                                        _pdahost_cell = (a2b_pd_ahost_cell)current.ToNode;
                                        _master_cell = (a2b_master_cell)current.FromNode;
                                    }
                                    else
                                    {
                                        _pdahost_cell = (a2b_pd_ahost_cell)current.FromNode;
                                        _master_cell = (a2b_master_cell)current.ToNode;
                                    }
                                    // Only cascaded main nodes (nA2BSrcNodeID not 0xff) collect
                                    // the peripheral in their own nConnectedTo list. Root main
                                    // nodes receive the target processor's list near the end of
                                    // the method instead. After one append, break leaves the pin
                                    // loop.
                                    if (_master_cell.nNode.nA2BSrcNodeID != 0xff)
                                    {
                                        _master_cell.nNode.nConnectedTo[(int)_master_cell.nNode.nConnectedToCount] = _pdahost_cell.nConnectedTo;
                                        _master_cell.nNode.nConnectedToCount++;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    count--;
                }
                else if (algo is a2b_pdnode_src2_algo)
                {
                    // Source peripheral: same handling as the audio host branch above, using
                    // a2b_pd_src_cell.
                    a2b_pd_src_cell _srccell;
                    foreach (BasePin _pin in algo.Pins)
                    {
                        if (_pin.LinkedAlg != null)
                        {
                            if (_pin.Direction == BasePin.PinDirection.Out)
                            {
                                IGoLink current = _pin.Links.First;
                                if ((current.FromNode is a2b_slave_cell) || (current.ToNode is a2b_slave_cell))
                                {
                                    if (current.FromNode is a2b_slave_cell)
                                    {
                                        _srccell = (a2b_pd_src_cell)current.ToNode;
                                        _slave_cell = (a2b_slave_cell)current.FromNode;
                                    }
                                    else
                                    {
                                        _srccell = (a2b_pd_src_cell)current.FromNode;
                                        _slave_cell = (a2b_slave_cell)current.ToNode;
                                    }
                                    if (_slave_cell.nNode.nConnectedToCount >= 16)
                                    {
                                        _srccell.nInstNum = 0xff;
                                    }
                                    continue;
                                }
                                if ((current.FromNode is a2b_tp_cell) || (current.ToNode is a2b_tp_cell))
                                {
                                    if (current.FromNode is a2b_tp_cell)
                                    {
                                        _srccell = (a2b_pd_src_cell)current.ToNode;
                                        _tpcell = (a2b_tp_cell)current.FromNode;
                                    }
                                    else
                                    {
                                        _srccell = (a2b_pd_src_cell)current.FromNode;
                                        _tpcell = (a2b_tp_cell)current.ToNode;
                                    }
                                    if (_tpcell.oTargetProperties.nConnectedToCount < 16u)
                                    {
                                        _srccell.nConnectedNodeId = 0xff;
                                        _srccell.nProcessorID = _tpcell.oTargetProperties.nProcessorID;
                                        _srccell.nConnectedTo.sDeviceName = _srccell.Text;
                                        _tpcell.oTargetProperties.nConnectedTo[(int)_tpcell.oTargetProperties.nConnectedToCount] = _srccell.nConnectedTo;
                                        _srccell.nInstNum = (ushort)_tpcell.oTargetProperties.nConnectedToCount;
                                        _tpcell.oTargetProperties.nConnectedToCount++;

                                        if (NodeArr.Count > 0)
                                        {
                                            for (int i = 0; i < NodeArr.Count; i++)
                                            {
                                                if (NodeArr[i] is A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES)
                                                {
                                                    NodeArr[i] = _tpcell.oTargetProperties;
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            NodeArr.Insert(0, _tpcell.oTargetProperties);
                                        }
                                        continue;
                                    }
                                    _srccell.nInstNum = 0xff;
                                    continue;
                                }
                            }
                            if (_pin.Direction == BasePin.PinDirection.In)
                            {
                                IGoLink current = _pin.Links.Last;
                                if ((current.FromNode is a2b_master_cell) || (current.ToNode is a2b_master_cell))
                                {
                                    if (current.FromNode is a2b_master_cell)
                                    {
                                        _srccell = (a2b_pd_src_cell)current.ToNode;
                                        _master_cell = (a2b_master_cell)current.FromNode;
                                    }
                                    else
                                    {
                                        _srccell = (a2b_pd_src_cell)current.FromNode;
                                        _master_cell = (a2b_master_cell)current.ToNode;
                                    }
                                    if (_master_cell.nNode.nA2BSrcNodeID != 0xff)
                                    {
                                        _master_cell.nNode.nConnectedTo[(int)_master_cell.nNode.nConnectedToCount] = _srccell.nConnectedTo;
                                        _master_cell.nNode.nConnectedToCount++;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    count--;
                }
                else if (algo is a2b_pdnode_base_algo)
                {
                    // Generic peripheral. Only the first linked output pin is processed, because
                    // every path through it ends the pin loop with break.
                    a2b_pd_base_cell _a2b_pd_base_cell;
                    foreach (BasePin _pin in algo.Pins)
                    {
                        if ((_pin.LinkedAlg != null) && (_pin.Direction == BasePin.PinDirection.Out))
                        {
                            IGoLink current = _pin.Links.First;
                            if ((current.FromNode is a2b_slave_cell) || (current.ToNode is a2b_slave_cell))
                            {
                                if (current.FromNode is a2b_slave_cell)
                                {
                                    _a2b_pd_base_cell = (a2b_pd_base_cell)current.ToNode;
                                    _slave_cell = (a2b_slave_cell)current.FromNode;
                                }
                                else
                                {
                                    _a2b_pd_base_cell = (a2b_pd_base_cell)current.FromNode;
                                    _slave_cell = (a2b_slave_cell)current.ToNode;
                                }
                                // A sub node records up to 16 peripherals. The peripheral copies
                                // the sub node's ID, node reference, processor ID and I2C
                                // addresses. It is stored at index nConnectedToCount and takes
                                // that index as nInstNum.
                                if (_slave_cell.nNode.nConnectedToCount < 16)
                                {
                                    _a2b_pd_base_cell.nConnectedNodeId = _slave_cell.nNode.nID;
                                    _a2b_pd_base_cell.nConnectedNode = _slave_cell.nNode;
                                    _a2b_pd_base_cell.nProcessorID = _slave_cell.nNode.nProcessorID;
                                    _a2b_pd_base_cell.nMasterI2CAddress = _slave_cell.nNode.oProperties.nMasterI2CAddress;
                                    _a2b_pd_base_cell.nBusI2CAddress = _slave_cell.nNode.oProperties.nBusI2CAddress;
                                    _a2b_pd_base_cell.nConnectedTo.sDeviceName = _a2b_pd_base_cell.Text;
                                    _slave_cell.nNode.nConnectedTo[(int)_slave_cell.nNode.nConnectedToCount] = _a2b_pd_base_cell.nConnectedTo;
                                    _a2b_pd_base_cell.nInstNum = _slave_cell.nNode.nConnectedToCount;
                                    // UpdateSlotCalcFromPeripheral runs after the entry is stored
                                    // but before the count grows, so nConnectedToCount still
                                    // equals the new entry's index at that point.
                                    _slave_cell.UpdateSlotCalcFromPeripheral();
                                    _slave_cell.nNode.nConnectedToCount++;
                                    // The sub node is passed back to SearchAndReplaceObject under
                                    // its nID. The peripheral's control is then enabled or
                                    // disabled to match the sub node's bDisabled flag.
                                    SearchAndReplaceObject(_slave_cell.nNode.nID, NodeArr, _slave_cell.nNode);
                                    if (_slave_cell.nNode.bDisabled)
                                    {
                                        (_a2b_pd_base_cell.controlarr[0] as adi_a2b_peripheraldev_base_ctrl).Enabled = false;
                                        break;
                                    }
                                    (_a2b_pd_base_cell.controlarr[0] as adi_a2b_peripheraldev_base_ctrl).Enabled = true;
                                    break;
                                }
                                // At the 16-entry cap the peripheral is not recorded and gets
                                // nInstNum 0xff.
                                _a2b_pd_base_cell.nInstNum = 0xff;
                                break;
                            }
                            if ((current.FromNode is a2b_tp_cell) || (current.ToNode is a2b_tp_cell))
                            {
                                if (current.FromNode is a2b_tp_cell)
                                {
                                    _a2b_pd_base_cell = (a2b_pd_base_cell)current.ToNode;
                                    _tpcell = (a2b_tp_cell)current.FromNode;
                                }
                                else
                                {
                                    _a2b_pd_base_cell = (a2b_pd_base_cell)current.FromNode;
                                    _tpcell = (a2b_tp_cell)current.ToNode;
                                }
                                // Target processor link: the same recording and NodeArr update as
                                // in the audio host branch. Each path ends the pin loop with
                                // break, whether the target entry was replaced or inserted.
                                if (_tpcell.oTargetProperties.nConnectedToCount < 16u)
                                {
                                    _a2b_pd_base_cell.nConnectedNodeId = 0xff;
                                    _a2b_pd_base_cell.nProcessorID = _tpcell.oTargetProperties.nProcessorID;
                                    _a2b_pd_base_cell.nConnectedTo.sDeviceName = _a2b_pd_base_cell.Text;
                                    _tpcell.oTargetProperties.nConnectedTo[(int)_tpcell.oTargetProperties.nConnectedToCount] = _a2b_pd_base_cell.nConnectedTo;
                                    _a2b_pd_base_cell.nInstNum = (ushort)_tpcell.oTargetProperties.nConnectedToCount;
                                    _tpcell.oTargetProperties.nConnectedToCount++;
                                    if (NodeArr.Count > 0)
                                    {
                                        for (int i = 0; i < NodeArr.Count; i++)
                                        {
                                            if (NodeArr[i] is A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES)
                                            {
                                                NodeArr[i] = _tpcell.oTargetProperties;
                                                break;
                                            }
                                        }
                                        break;
                                    }
                                    NodeArr.Insert(0, _tpcell.oTargetProperties);
                                    break;
                                }
                                _a2b_pd_base_cell.nInstNum = 0xff;
                                break;
                            }
                            break;
                        }
                    }
                    count--;
                }
                else
                {
                    // Algorithms of any other type are skipped but still counted down.
                    count--;
                }
            }
            // Slot pass. First, every node's SWCTL bit 0 is cleared, and AD241x nodes have
            // UPSLOTS/DNSLOTS zeroed. Then, once nodeIndex reaches the end, slots are summed from the
            // last node back toward the first.
            try
            {
                ADI_A2B_NODE _node;
                ADI_A2B_NODE _nodesrc;
                // maxBcastSlotNum is the largest BCDNSLOTS seen in the backward pass. It is not
                // reset between chains, so it covers every node processed before the check at j ==
                // 1.
                ushort maxBcastSlotNum = 0;
                int nodeIndex = 0;
                // The loop body first runs the forward clearing step for each index. Once
                // nodeIndex passes the end, it runs the backward pass once and leaves through the
                // break at the end of that pass.
                while (true)
                {
                    if (nodeIndex >= NodeArr.Count)
                    {
                        // Runs from the last entry down to index 1; index 0 is never a child,
                        // since nothing precedes it. Going backward means a node's slot registers
                        // already include everything below it before they are added to its source.
                        // Example: for M, S0, S1, S1 adds into S0 first, then S0, now holding S1's
                        // totals, adds into M.
                        for (int i = NodeArr.Count - 1; i > 0; i--)
                        {
                            if (NodeArr[i] is A2B.NodeProperties.ADI_A2B_NODE)
                            {
                                _node = (ADI_A2B_NODE)NodeArr[i];
                                for (int j = i - 1; j >= 0; j--)
                                {
                                    if (NodeArr[j] is A2B.NodeProperties.ADI_A2B_NODE)
                                    {
                                        _nodesrc = (ADI_A2B_NODE)NodeArr[j];
                                        // The nearest preceding ADI_A2B_NODE whose nID equals this
                                        // node's nA2BSrcNodeID is taken as the source, and the
                                        // search stops there. Nearest matters because a main node
                                        // and its first sub node share an nID. For a second sub
                                        // node with source 0x100, the first sub node is found
                                        // before the main node.
                                        if (_nodesrc.nID == _node.nA2BSrcNodeID)
                                        {
                                            // A cascaded main node fed by a sub node: the sub
                                            // node's local slot registers are raised to cover any
                                            // shortfall between the cascaded node's slot registers
                                            // and its audio host channels.
                                            if ((_nodesrc.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE) && (_node.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER))
                                            {
                                                ushort totaldwnslots = 0;
                                                ushort totalupslots = 0;
                                                uint audioHostAvailable = 0;
                                                // Totals come from the cascaded main node's audio
                                                // host entries: Tx0 plus Tx1 channels count as
                                                // downstream, and Rx0 plus Rx1 as upstream. Example:
                                                // one host with 2 and 2 Tx channels and 1 and 1 Rx
                                                // channels gives 4 down and 2 up.
                                                for (int k = 0; k < _node.nConnectedToCount; k++)
                                                {
                                                    if (_node.nConnectedTo[k].eDeviceType == RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_HOST)
                                                    {
                                                        audioHostAvailable = 1;
                                                        totaldwnslots = (ushort)(totaldwnslots + _node.nConnectedTo[k].nNumLocalTx0Chnls + _node.nConnectedTo[k].nNumLocalTx1Chnls);
                                                        totalupslots = (ushort)(totalupslots + _node.nConnectedTo[k].nNumLocalRx0Chnls + _node.nConnectedTo[k].nNumLocalRx1Chnls);
                                                    }
                                                }
                                                // Without an audio host, totaldwnslots takes the
                                                // node's UPSLOTS and totalupslots takes its DNSLOTS.
                                                if (audioHostAvailable == 0)
                                                {
                                                    totaldwnslots = (ushort)(totaldwnslots + _node.oProperties.nCTLRegister.nREG_A2B_UPSLOTS);
                                                    totalupslots = (ushort)(totalupslots + _node.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);
                                                }
                                                if (A2B.NodeProperties.GraphUtility.CheckIfPartNumIsAD241x(_nodesrc.ePartNum))
                                                {
                                                    // Only a shortfall is added to an AD241x source.
                                                    // Example: node UPSLOTS 6 against totaldwnslots 4
                                                    // adds 2 to the source's LUPSLOTS. With no audio
                                                    // host, each total equals the register it is
                                                    // compared with, so nothing is added.
                                                    if (totaldwnslots < _node.oProperties.nCTLRegister.nREG_A2B_UPSLOTS)
                                                    {
                                                        _nodesrc.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = (ushort)(_nodesrc.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS + (_node.oProperties.nCTLRegister.nREG_A2B_UPSLOTS - totaldwnslots));
                                                    }
                                                    if (totalupslots < _node.oProperties.nCTLRegister.nREG_A2B_DNSLOTS)
                                                    {
                                                        _nodesrc.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = (ushort)(_nodesrc.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS + (_node.oProperties.nCTLRegister.nREG_A2B_DNSLOTS - totalupslots));
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Ordinary chain link: the source gets SWCTL bit 0
                                                // set. The forward step cleared this bit on every
                                                // node, so within this pass it is set only on nodes
                                                // found as sources here.
                                                _nodesrc.oProperties.nCTLRegister.nREG_A2B_SWCTL |= 1;
                                                bool _nodesrcIsAD241x = GraphUtility.CheckIfPartNumIsAD241x(_nodesrc.ePartNum);
                                                bool _nodeIsAD241x = GraphUtility.CheckIfPartNumIsAD241x(_node.ePartNum);
                                                if (_nodesrcIsAD241x)
                                                {
                                                    // An AD241x source adds the node's LUPSLOTS plus
                                                    // UPSLOTS to its own UPSLOTS. Example: node LUPSLOTS
                                                    // 2 and UPSLOTS 3 raise the source's UPSLOTS by 5.
                                                    _nodesrc.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = (ushort)(_nodesrc.oProperties.nCTLRegister.nREG_A2B_UPSLOTS + (_node.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS + _node.oProperties.nCTLRegister.nREG_A2B_UPSLOTS));
                                                }
                                                if (_nodeIsAD241x)
                                                {
                                                    // For an AD241x node, broadcast slots are taken out
                                                    // of its local downstream count, never going below
                                                    // zero. Example: LDNSLOTS 5 and BCDNSLOTS 2 leave
                                                    // LDNSLOTS 3. LDNSLOTS 1 and BCDNSLOTS 4 set
                                                    // BCDNSLOTS to 1 and LDNSLOTS to 0.
                                                    if (_node.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS >= _node.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS)
                                                    {
                                                        _node.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = (ushort)(_node.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS - _node.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS);
                                                    }
                                                    else
                                                    {
                                                        _node.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS = (ushort)_node.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS;
                                                        _node.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = 0;
                                                    }
                                                }
                                                if (_node.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS > maxBcastSlotNum)
                                                {
                                                    maxBcastSlotNum = _node.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS;
                                                }
                                                if (_nodesrcIsAD241x)
                                                {
                                                    // The summing path is used when the node is AD241x
                                                    // or its LDNSLOTS has bit 7 clear; only the low 7
                                                    // bits of LDNSLOTS are added. The source's own
                                                    // broadcast slots are then subtracted, floored at
                                                    // zero. Example: source DNSLOTS 0, node LDNSLOTS 3
                                                    // and DNSLOTS 4 give 7; source BCDNSLOTS 2 leaves 5.
                                                    if (_nodeIsAD241x || ((_node.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 128) == 0))
                                                    {
                                                        _nodesrc.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = (ushort)((_nodesrc.oProperties.nCTLRegister.nREG_A2B_DNSLOTS + (_node.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x7f)) + _node.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);
                                                        if (_nodesrc.oProperties.nCTLRegister.nREG_A2B_DNSLOTS > _nodesrc.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS)
                                                        {
                                                            _nodesrc.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = (ushort)(_nodesrc.oProperties.nCTLRegister.nREG_A2B_DNSLOTS - _nodesrc.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS);
                                                        }
                                                        else
                                                        {
                                                            _nodesrc.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = 0;
                                                        }
                                                    }
                                                    else //code to fith 242 downward slots
                                                    {
                                                        // Otherwise the node's four DNMASK bytes are read as
                                                        // a 32-bit slot mask, with byte i2 holding slots
                                                        // i2*8 to i2*8+7.
                                                        int downslotNum = 0;
                                                        int[] maskBits = new int[4];
                                                        bool slotBitFound = false;
                                                        maskBits[0] = _node.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0;
                                                        maskBits[1] = _node.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1;
                                                        maskBits[2] = _node.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2;
                                                        maskBits[3] = _node.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3;
                                                        // Both loops run in ascending order and overwrite
                                                        // downslotNum at each set bit, so it ends as the
                                                        // highest set slot. Example: if the highest set bit
                                                        // is bit 2 of DNMASK1, this gives 8 + 2 = 10, and 11
                                                        // after the increment below. With no bit set, it
                                                        // stays 0.
                                                        for (int i2 = 0; i2 < 4; i2++)
                                                        {
                                                            for (int bit = 0; bit < 8; bit++)
                                                            {
                                                                if ((maskBits[i2] & (1 << bit)) != 0)
                                                                {
                                                                    downslotNum = (i2 * 8) + bit;
                                                                    slotBitFound = true;
                                                                }
                                                            }
                                                        }
                                                        if (slotBitFound)
                                                        {
                                                            // keep as is, since the last index refers to 0 based indexing
                                                            downslotNum++;
                                                        }
                                                        // The mask count is raised to the node's DNSLOTS if
                                                        // it is smaller. The source's DNSLOTS is set to the
                                                        // part above the source's BCDNSLOTS; if the count
                                                        // does not exceed BCDNSLOTS, the source's DNSLOTS is
                                                        // left as it was.
                                                        if (downslotNum < _node.oProperties.nCTLRegister.nREG_A2B_DNSLOTS)
                                                        {
                                                            downslotNum = _node.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
                                                        }
                                                        if (downslotNum > _nodesrc.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS)
                                                        {
                                                            _nodesrc.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = (UInt16)(downslotNum - _nodesrc.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS);
                                                        }
                                                    }

                                                }

                                                // When the source sits at index 1 of NodeArr and is
                                                // AD241x, the largest broadcast count seen so far is
                                                // added to its DNSLOTS. Its combined upstream and
                                                // downstream count is then checked against 64.
                                                // Example: DNSLOTS 40 and UPSLOTS 30 give 70, which
                                                // shows the warning and makes the method return
                                                // false.
                                                if (j == 1)
                                                {
                                                    if (_nodesrcIsAD241x)
                                                    {
                                                        _nodesrc.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = (ushort)(_nodesrc.oProperties.nCTLRegister.nREG_A2B_DNSLOTS + maxBcastSlotNum);
                                                        if ((ushort)(_nodesrc.oProperties.nCTLRegister.nREG_A2B_DNSLOTS + _nodesrc.oProperties.nCTLRegister.nREG_A2B_UPSLOTS) > 64)
                                                        {
                                                            SigmaMessageBox.Show(
                                                                "One or more nodes have combined Upstream + Downstream stream slots exceeding " + 64 + ".\nIn a mixed AD241x/AD242x network, this is an illegal configuration and will fail to run on a platform board.",
                                                                "Warning",
                                                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                            bValid = false;
                                                        }
                                                    }

                                                }
                                            }
                                            // The updated source is passed back to
                                            // SearchAndReplaceObject. The break ends the search,
                                            // so each node adds into one source only.
                                            SearchAndReplaceObject(_nodesrc.nID, NodeArr, _nodesrc);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        // Ends the outer while once the backward pass has run.
                        break;
                    }
                    else if (NodeArr[nodeIndex] is A2B.NodeProperties.ADI_A2B_NODE)
                    {
                        // Forward step: AD241x nodes start with UPSLOTS and DNSLOTS at 0, and
                        // every node has SWCTL bit 0 cleared. The backward pass adds into these
                        // registers with +=, so without the reset a second call would add onto the
                        // totals left by the first.
                        _node = (ADI_A2B_NODE)NodeArr[nodeIndex];
                        if (GraphUtility.CheckIfPartNumIsAD241x(_node.ePartNum))
                        {
                            _node.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = 0;
                            _node.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = 0;
                        }
                        _node.oProperties.nCTLRegister.nREG_A2B_SWCTL &= unchecked((byte)~1);
                    }
                    nodeIndex++;
                }
            }
            catch (Exception exception)
            {
                // Any exception in the slot pass is shown with its message, and the method carries
                // on; bValid is not changed by it.
                SigmaMessageBox.Show("Cannot retrieve the nodes or programs information: " + exception.Message);
            }

            // The design document's location becomes the project name.
            sProjectName = (Document as IDesignDoc).Location;

            // From here on the method works on the A2BGraphNodes field, not the NodeArr argument.
            // It publishes that field and A2BCPRegGraphNodes through ADI_A2B_SharedObjects.
            A2B.NodeProperties.ADI_A2B_SharedObjects.A2BGraph = A2BGraphNodes;
            A2B.NodeProperties.ADI_A2B_SharedObjects.CPRegGraph = A2BCPRegGraphNodes;
            try
            {
                // The sync helpers run in this order on the stream and tunnel lists published from
                // the target processor cell. Any exception from them is swallowed, and later steps
                // run on whatever state they left. The tunnel step gets auto slot calculation only
                // when the network has no AD241x node and bAutoSlotCalc is set.
                GraphUtility.UpdateSlavesConnectedToMaster(A2BGraphNodes, false);
                GraphUtility.StreamGraphSync(ref A2B.NodeProperties.ADI_A2B_SharedObjects.StreamInfo, ref A2BGraphNodes, ref A2B.NodeProperties.ADI_A2B_SharedObjects.tunnelList);
                GraphUtility.GraphUpdateFromStreamInfo(ref A2B.NodeProperties.ADI_A2B_SharedObjects.StreamInfo, ref A2BGraphNodes, true);
                GraphUtility.GraphUpdateFromTunnelInfo(ref A2B.NodeProperties.ADI_A2B_SharedObjects.tunnelList, ref A2BGraphNodes, (!GraphUtility.CheckIfNetworkHasAD241x() && bAutoSlotCalc));
            }
            catch
            {

            }
            // Under the same condition, slots are calculated from streams automatically: only in a
            // network without AD241x nodes and with bAutoSlotCalc on.
            if (!GraphUtility.CheckIfNetworkHasAD241x() && bAutoSlotCalc)
            {
                GraphUtility.AutoSlotCalcFromStream(A2BGraphNodes, true);
            }

            // maxBcastSlots is declared outside the loop, so with several main nodes it carries
            // the largest broadcast count seen across all main nodes processed so far.
            int maxBcastSlots = 0;
            for (int i = 0; i < A2BGraphNodes.Count; i++)
            {
                if (A2BGraphNodes[i] is A2B.NodeProperties.ADI_A2B_NODE)
                {
                    ADI_A2B_NODE _masterNode = (ADI_A2B_NODE)A2BGraphNodes[i];
                    // UpdateSlavesConnectedToMaster and the two checks below run again for every
                    // ADI_A2B_NODE entry, before nNumSlaveNodesContdToMaster is read.
                    GraphUtility.UpdateSlavesConnectedToMaster(A2B.NodeProperties.ADI_A2B_SharedObjects.A2BGraph, false);
                    ushort slaveNodeId;
                    int slaveNodeIndex;
                    ADI_A2B_NODE _slaveNode;
                    bool slotEnhance = CheckForNetworkSlotEnhance();
                    // Main-node slot registers are set here only when slot enhancement applies and
                    // there are no data tunnels under auto slot calculation.
                    bool hasDataTunnels = GraphUtility.CheckIfNetworkHasDataTunnels() && bAutoSlotCalc;
                    if (_masterNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        if (slotEnhance && !hasDataTunnels)
                        {
                            for (int k = 0; k < _masterNode.nNumSlaveNodesContdToMaster; k++)
                            {
                                // The sub nodes of a main node are looked up by nID = main nID +
                                // k. This matches the walk, where the first sub node shares the
                                // main node's nID. Example: a main node 0x100 with 3 sub nodes
                                // checks 0x100, 0x101 and 0x102.
                                slaveNodeId = (ushort)(_masterNode.nID + k);
                                slaveNodeIndex = (byte)GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, slaveNodeId);
                                _slaveNode = (ADI_A2B_NODE)A2BGraphNodes[slaveNodeIndex];
                                if (maxBcastSlots < _slaveNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS)
                                {
                                    maxBcastSlots = _slaveNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS;
                                }
                            }
                            if (_masterNode.nNumSlaveNodesContdToMaster > 0)
                            {
                                // The first sub node, found under the main node's own nID,
                                // supplies the values for the main node's registers.
                                slaveNodeId = _masterNode.nID;
                                slaveNodeIndex = (byte)GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, slaveNodeId);
                                _slaveNode = (ADI_A2B_NODE)A2BGraphNodes[slaveNodeIndex];
                                _slaveNode.IsDemeter();
                                int dnSlots = _slaveNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
                                int upSlots = _slaveNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;
                                int localUpSlots = _slaveNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS;
                                // UPSLOTS is the sub node's upstream plus local upstream slots.
                                // Example: UPSLOTS 4 and LUPSLOTS 2 give 6.
                                _masterNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = (ushort)(upSlots + localUpSlots);
                                // With bit 7 of LDNSLOTS clear, DNSLOTS is the broadcast maximum
                                // plus the sub node's LDNSLOTS and DNSLOTS; example: 2 + 3 + 4 =
                                // 9. With bit 7 set, the count from GetMaxDwnSlotsFromMask is used
                                // instead, raised to the sub node's DNSLOTS if smaller.
                                if ((_slaveNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 128) == 0)
                                {
                                    int totalDnSlots = maxBcastSlots + _slaveNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS + _slaveNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
                                    _masterNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = (ushort)totalDnSlots;
                                }
                                else
                                {
                                    int lastSlot = 0;
                                    int maxDnSlots = _slaveNode.GetMaxDwnSlotsFromMask(ref lastSlot);
                                    if (maxDnSlots < dnSlots)
                                    {
                                        maxDnSlots = dnSlots;
                                    }
                                    _masterNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = (ushort)maxDnSlots;
                                }
                                try
                                {
                                    // In a network without AD241x nodes and with auto slot
                                    // calculation on, differing SourceStreamList and
                                    // DwnSourceStreamList counts on the main node produce a
                                    // one-line warning sent to the design document. Failures while
                                    // building or sending the warning are ignored.
                                    if (!GraphUtility.CheckIfNetworkHasAD241x() && bAutoSlotCalc && _masterNode.SourceStreamList.Count != _masterNode.DwnSourceStreamList.Count)
                                    {
                                        compileroutput = new List<string>();
                                        string message = "";
                                        message += "Warning: upstream and downstream source stream counts of the main node differ.";
                                        compileroutput.Add(message);
                                        try
                                        {
                                            ((IDesignDoc)_doc).SendCompilerOutputText(compileroutput);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }

            // Holds the last ADI_A2B_TARGET_PROPERTIES entry seen before the first root main node.
            ADI_A2B_TARGET_PROPERTIES _getprops = null;
            for (int i = 0; i < A2BGraphNodes.Count; i++)
            {
                if (A2BGraphNodes[i] is A2B.NodeProperties.ADI_A2B_NODE)
                {
                    ADI_A2B_NODE _node = (ADI_A2B_NODE)A2BGraphNodes[i];
                    // At the first root main node (type RALDAREN_A2B_MASTER with nA2BSrcNodeID
                    // 0xff), a target entry seen earlier supplies a DeepCopier.Duplicate copy of
                    // its nConnectedTo, plus its count. This way the peripherals recorded on the
                    // target processor appear on that main node. The loop then stops, and later
                    // entries are not touched.
                    if ((_node.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER) && (_node.nA2BSrcNodeID == 0xff))
                    {
                        if (_getprops != null)
                        {
                            _node.nConnectedTo = A2B.utility.DeepCopier.Duplicate(_getprops.nConnectedTo);
                            _node.nConnectedToCount = (ushort)_getprops.nConnectedToCount;
                        }
                        break;
                    }
                    // Nodes listed before the first root main node get SWCTL bit 0 set, unless the
                    // node is the last entry of the list.
                    if (i < (A2BGraphNodes.Count - 1))
                    {
                        _node.oProperties.nCTLRegister.nREG_A2B_SWCTL |= 1;
                    }
                }
                else if (A2BGraphNodes[i] is A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES)
                {
                    _getprops = (ADI_A2B_TARGET_PROPERTIES)A2BGraphNodes[i];
                }
            }
            // GetOverridesForStack runs on the finished list, after the connected-device copy
            // above.
            GetOverridesForStack(A2BGraphNodes);

            // _tpCell is set in the target processor branch of the walk; RefreshProps runs only
            // when it is non-null.
            if (_tpCell != null)
            {
                _tpCell.RefreshProps();
            }

            // The final consistency check runs only if the slot check passed, and its result
            // becomes the return value.
            if (bValid) bValid = A2B.utility.schematicValidation.CheckForInconsistentSettings(A2BGraphNodes);
            return bValid;

        }
    }
}
