/*
 * Rebuilds the audio routing grid and the shared routing-table rows in
 * ADI_A2B_AUDIO_ROUTING_TABLE_PROP from the node graph held in ADI_A2B_SharedObjects.A2BGraph.
 * When bSlaveToSlaveComm is set, the slot lists come from the master node's DNSLOTS/UPSLOTS
 * registers. Otherwise they come from each slave's LDNSLOTS/LUPSLOTS registers, and the saved rows
 * are reconciled against the nodes listed as added or removed and against changed slot counts.
 * Both paths then write sink IDs and downstream slots into the rows, refill the labels and combo
 * boxes, and resize the group boxes. They hide the rows that are not used and call
 * Color_UpstreamSlots last.
 */
using A2B.NodeProperties;
using A2BAnalyzer;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace A2B
{
    public partial class adi_a2b_audioroutingtab : Form
    {
        #region private function to update and also bring into sync the node.xml's A2B_TX_MAPPING/A2B_RX_MAPPING fields based on the user selection on the GUI
        /// <summary>
        /// Works on one shared table: the first nCodecDACCh rows are codec rows (sink -1), and the
        /// rest are one row per downstream slot. bTableInitialized picks between building default
        /// rows and adjusting the rows kept from the last call.
        /// </summary>
        private void Update_AudioRouting_Table_GUI()
        {
            // Stays true from here until the final statement, so it covers every Items and
            // SelectedItem change made below.
            isUpdateComBoBox = true;

            #region Audio Routing for S2S Communication
            // Channel counts are read fresh on each call. The nPrev* copies record the counts this
            // table was built with.
            nMaxCh = ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nMaxCh;
            nCodecDACCh = ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nDACCh;
            nCodecADCCh = ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nADCCh;
            nPrevAdcCh = nCodecADCCh;
            nPrevDacCh = nCodecDACCh;

            // Both arrays are recreated on each call. In the per-slave path, entries for nodes
            // without slots stay null, and the later loops check for that.
            aChannelsDwnStr = new ADI_A2B_AUDIO_CHANNEL_CONFIG[nMaxCh + 1];
            aChannelsUpStr = new ADI_A2B_AUDIO_CHANNEL_CONFIG[nMaxCh];
            // The mapping names set in Initialize_ObjectComponents are kept; the array follows the
            // DAC count.
            Array.Resize(ref AUDIO_ROUTING_MAPPING, nMaxCh + nCodecDACCh);

            // CommentsART holds the codec DAC entries first, then one entry per node, for the
            // current DAC count. If nCodecDACCh were 8, "Node0 slot" would land at index 8 and
            // "Node3 slot" at index 11.
            this.CommentsART = new String[nMaxCh + nCodecDACCh];
            // Codec entries take indices 0..nCodecDACCh-1 and node entries follow, so every node
            // index is offset by the DAC count.
            for (int i = 0; i < nCodecDACCh; i++)
            {
                CommentsART[i] = "ADAU1952_DAC" + i + " slot";
            }
            for (int i = 0; i < nMaxCh; i++)
            {
                CommentsART[i + nCodecDACCh] = "Node" + i + " slot";
            }

            // The master node is looked up first. Its slot registers drive the slave-to-slave
            // path, and its slave count bounds the per-slave walk.
            int idx = GraphUtility.raldaren_a2b_getMasterNodeIndex(ADI_A2B_SharedObjects.A2BGraph, 0);
            pNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[idx];

            nSlaveNodes = pNode.nNumSlaveNodesContdToMaster;

            if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bSlaveToSlaveComm == true)
            {
                ADI_A2B_AUDIO_CHANNEL_CONFIG oChannelsDwnStr = new ADI_A2B_AUDIO_CHANNEL_CONFIG();
                ADI_A2B_AUDIO_CHANNEL_CONFIG oChannelsUpStr = new ADI_A2B_AUDIO_CHANNEL_CONFIG();
                // Each downstream slot gets its own entry with source ID -3, and its colour is
                // taken from aColorSlaves by slot number. aColorSlaves therefore needs at least
                // DNSLOTS entries, and aChannelsDwnStr at least DNSLOTS + 1.
                for (int i = 0; i < pNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS; i++)
                {
                    oChannelsUpStr = new ADI_A2B_AUDIO_CHANNEL_CONFIG();
                    oChannelsUpStr.aSlots.Add(i);
                    oChannelsUpStr.nSlaveID = -3;
                    oChannelsUpStr.oSlaveColor = this.aColorSlaves[i];
                    oChannelsDwnStr.sSlaveLabel = "CH" + i.ToString();
                    aChannelsDwnStr[i] = oChannelsUpStr;
                }
                // Here the totals are set from the registers and are not accumulated: the master
                // receives the upstream slots and transmits the downstream ones.
                nTotalRxSlots = pNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;
                // The upstream entries mirror the downstream loop, one per UPSLOTS slot, all
                // tagged -3, stored in aChannelsUpStr.
                for (int i = 0; i < pNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS; i++)
                {
                    oChannelsDwnStr = new ADI_A2B_AUDIO_CHANNEL_CONFIG();
                    oChannelsDwnStr.aSlots.Add(i);
                    oChannelsDwnStr.nSlaveID = -3;
                    oChannelsDwnStr.oSlaveColor = this.aColorSlaves[i];
                    oChannelsDwnStr.sSlaveLabel = "CH" + i.ToString();
                    aChannelsUpStr[i] = oChannelsDwnStr;
                }
                nTotalTxSlots = pNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;

                // On the first build this makes nCodecDACCh codec rows sourced from -1 (Master),
                // followed by one row per downstream slot sourced from -3.
                if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bTableInitialized == false)
                {
                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals = new List<ADI_A2B_ROUTING_TABLE>();
                    for (int i = 0; i < nCodecDACCh; i++)
                    {
                        ADI_A2B_ROUTING_TABLE aRoutes = new ADI_A2B_ROUTING_TABLE();
                        aRoutes.nSrcSlaveID = -1;
                        aRoutes.nUpStrSlotNum = 0;
                        ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.Add(aRoutes);
                    }
                    for (int i = 0; i < nTotalTxSlots; i++)
                    {
                        ADI_A2B_ROUTING_TABLE aRoutes = new ADI_A2B_ROUTING_TABLE();
                        aRoutes.nSrcSlaveID = aChannelsDwnStr[i].nSlaveID;
                        aRoutes.nUpStrSlotNum = 0;
                        ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.Add(aRoutes);
                    }
                }
                else
                {
                    // Every saved row takes its upstream slot from aChannelMapping. Codec rows
                    // (sink -1) index it by their downstream slot, and other rows add nCodecDACCh.
                    // Example: with 4 DAC channels, a row at downstream slot 3 reads
                    // aChannelMapping[7]. A mapped value of 240 or more has 240 subtracted, so 243
                    // becomes 3.
                    for (int i = 0; i < ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.Count; i++)
                    {
                        int nOffset = nCodecDACCh;
                        if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nSinkSlaveID == -1)
                            nOffset = 0;
                        ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nUpStrSlotNum =
                            ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping[ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nDwnStrSlotNum + nOffset];
                        if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nUpStrSlotNum >= 240)
                            ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nUpStrSlotNum -= 240;
                    }
                }

                int idxOfSlave = 0;
                // Codec rows are fixed here on every call: sink -1 and downstream slot equal to
                // the row index. This overwrites whatever the rows held before.
                for (int i = 0; i < nCodecDACCh; i++)
                {
                    Label aLabelCodecRxSlot = ((Label)aLabelSink[i]);
                    Label aLabelCodecTxSlot = ((Label)aLabelTxSlot[i]);

                    aLabelCodecRxSlot.Text = "ADAU1761";
                    aLabelCodecTxSlot.Text = i.ToString();
                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nSinkSlaveID = -1;
                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nDwnStrSlotNum = i;
                    aLabelCodecRxSlot.Visible = true;
                    aLabelCodecTxSlot.Visible = true;
                }

                // Row labels and table rows after the codec block follow the downstream slot
                // order. Each row's sink ID and downstream slot come from the matching
                // aChannelsDwnStr entry.
                for (int i = 0; i < nTotalTxSlots; i++)
                {
                    Label aLabelCodecRxSlot = ((Label)aLabelSink[idxOfSlave + nCodecDACCh]);
                    Label aLabelCodecTxSlot = ((Label)aLabelTxSlot[idxOfSlave + nCodecDACCh]);

                    aLabelCodecRxSlot.Text = "CODEC";
                    aLabelCodecTxSlot.Text = i.ToString();
                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[idxOfSlave + nCodecDACCh].nSinkSlaveID = aChannelsDwnStr[i].nSlaveID;
                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[idxOfSlave + nCodecDACCh].nDwnStrSlotNum = (int)aChannelsDwnStr[i].aSlots[0];
                    idxOfSlave++;
                    aLabelCodecRxSlot.Visible = true;
                    aLabelCodecTxSlot.Visible = true;
                }

                // These are filled by the loop below with the last visible combo's size and
                // bottom-right corner, and are used only for the resize that follows. The old
                // group box sizes are kept so the catch block can restore them.
                Size oLocComBoxSizeLocGrpBoxRx = new Size();
                Point oLocComBoxSizeLocGrpBoxTx = new Point();
                oLocComBoxSizeLocGrpBoxRx.Height = 0;
                oLocComBoxSizeLocGrpBoxRx.Width = 0;
                Size[] arrPrevGrpBoxSize = new Size[2];
                arrPrevGrpBoxSize[0] = this.groupBox1.Size;
                arrPrevGrpBoxSize[1] = this.groupBox2.Size;

                // Each visible row's source combo gets the same three fixed items. A source ID of
                // -2 selects the first item, -1 selects "Master", and any other ID selects
                // "Slave". The upstream-slot combo is set only when the table had already been
                // built by an earlier call.
                for (int i = 0; i < nTotalTxSlots + nCodecDACCh; i++)
                {

                    ComboBox cmboSrcSlave = ((ComboBox)aComboBoxSrc[i]);
                    ComboBox cmboRxSlot = ((ComboBox)aComboBoxRxSlot[i]);

                    cmboSrcSlave.Visible = true;
                    cmboRxSlot.Visible = true;
                    oLocComBoxSizeLocGrpBoxTx = cmboSrcSlave.Location + cmboSrcSlave.Size;
                    oLocComBoxSizeLocGrpBoxRx = cmboSrcSlave.Size;

                    cmboSrcSlave.Items.Clear();
                    cmboSrcSlave.Items.Add("ADAU1761");
                    cmboSrcSlave.Items.Add("Master");
                    cmboSrcSlave.Items.Add("Slave");

                    if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nSrcSlaveID == -2)
                    {
                        cmboSrcSlave.SelectedItem = "ADAU1761";
                    }
                    else
                    {
                        if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nSrcSlaveID == -1)
                        {
                            cmboSrcSlave.SelectedItem = "Master";
                        }
                        else
                        {

                            if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nSrcSlaveID == -3)
                            {
                                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nSrcSlaveID = -3;
                            }
                            cmboSrcSlave.SelectedItem = "Slave";
                        }

                        if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bTableInitialized == true)
                        {
                            cmboRxSlot.SelectedItem = ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nUpStrSlotNum;
                        }
                    }
                }

                #region increase size of group box-1
                // If the last combo's bottom edge lies inside panel1, scrolling is turned off.
                // Otherwise both group boxes keep their own widths and get a height of combo
                // height plus that bottom Y. Example: a 21-pixel combo ending at Y=600 gives a
                // height of 621, and panel1 scrolls.
                try
                {
                    if (oLocComBoxSizeLocGrpBoxTx.Y < this.panel1.Size.Height)
                    {
                        panel1.AutoScroll = false;
                    }
                    else
                    {
                        oLocComBoxSizeLocGrpBoxRx.Width = panel1.Size.Width;
                        oLocComBoxSizeLocGrpBoxRx.Height += oLocComBoxSizeLocGrpBoxTx.Y;

                        oLocComBoxSizeLocGrpBoxRx.Width = groupBox1.Size.Width;
                        this.groupBox1.Size = oLocComBoxSizeLocGrpBoxRx;
                        oLocComBoxSizeLocGrpBoxRx.Width = groupBox2.Size.Width;
                        this.groupBox2.Size = oLocComBoxSizeLocGrpBoxRx;
                        panel1.AutoScroll = true;
                    }
                }
                catch
                {
                    this.groupBox1.Size = arrPrevGrpBoxSize[0];
                    this.groupBox2.Size = arrPrevGrpBoxSize[1];
                    panel1.AutoScroll = true;
                }
                #endregion increase size of group box-1

                // Every row past the used ones is hidden. aLabelSink's count bounds the loop, so
                // the other three control lists need at least as many entries.
                for (int i = nTotalTxSlots + nCodecDACCh; i < aLabelSink.Count; i++)
                {
                    Label aLabelCodecRxSlot = ((Label)aLabelSink[i]);
                    Label aLabelCodecTxSlot = ((Label)aLabelTxSlot[i]);
                    ComboBox aComboBoxCodecRxSlot = ((ComboBox)aComboBoxRxSlot[i]);
                    ComboBox aComboBoxCodecSrcSlave = ((ComboBox)aComboBoxSrc[i]);
                    aLabelCodecRxSlot.Visible = false;
                    aLabelCodecTxSlot.Visible = false;
                    aComboBoxCodecRxSlot.Visible = false;
                    aComboBoxCodecSrcSlave.Visible = false;
                }
                // Called only after all rows, sources and slots are in place, since the colouring
                // reads the finished table.
                Color_UpstreamSlots();

                // Setting this makes the next call take the adjusting path instead of rebuilding
                // default rows.
                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bTableInitialized = true;
            }
            else
            {
                ADI_A2B_AUDIO_CHANNEL_CONFIG oChannelsDwnStr = new ADI_A2B_AUDIO_CHANNEL_CONFIG();
                ADI_A2B_AUDIO_CHANNEL_CONFIG oChannelsUpStr = new ADI_A2B_AUDIO_CHANNEL_CONFIG();

                // Nodes are walked from last to first, and slot numbers count on from the running
                // totals plus one. The farther node therefore gets the lower numbers, and each
                // lower node ID gets higher ones. Totals and node lists start afresh on each call.
                nTotalRxSlots = -1;
                nTotalTxSlots = -1;
                aNodesDwnStr.Clear();
                aNodesUpStr.Clear();
                aNodesDwnStrLbl.Clear();
                aNodesUpStrLbl.Clear();
                // Example: if nodes 2, 1 and 0 have 2, 1 and 2 local downstream slots, node 2 gets
                // 0 and 1, node 1 gets 2, and node 0 gets 3 and 4. nTotalRxSlots then ends at 4,
                // one less than the slot count.
                for (int i = nSlaveNodes - 1; i >= 0; i--)
                {
                    oChannelsDwnStr = new ADI_A2B_AUDIO_CHANNEL_CONFIG();
                    oChannelsUpStr = new ADI_A2B_AUDIO_CHANNEL_CONFIG();
                    int idx1 = GraphUtility.raldaren_a2b_getSlaveNodeIndex(ADI_A2B_SharedObjects.A2BGraph, (ushort)i);
                    pNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[idx1];

                    for (int j = 0; j < pNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS; j++)
                    {
                        // The -1 start is why slot numbers are computed as total + j + 1 and why
                        // later loops use nTotalRxSlots + 1 as the count.
                        oChannelsUpStr.aSlots.Add(nTotalRxSlots + j + 1);
                    }
                    nTotalRxSlots += pNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS;
                    for (int j = 0; j < pNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS; j++)
                    {
                        oChannelsDwnStr.aSlots.Add(nTotalTxSlots + j + 1);
                    }
                    nTotalTxSlots += pNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS;


                    // The local upstream slots end up in aChannelsUpStr, and the local downstream
                    // slots in aChannelsDwnStr. A node without slots in a direction is left out of
                    // that direction's node list and label list.
                    if (oChannelsDwnStr.aSlots.Count != 0)
                    {
                        oChannelsDwnStr.nSlaveID = i;
                        // Because nodes are visited from the highest ID down, aNodesUpStr[0] is
                        // the highest-numbered node that has upstream slots. Later code uses it,
                        // with its first slot, as the default source for a row.
                        aNodesUpStr.Add(i);
                        aNodesUpStrLbl.Add("Slave " + i.ToString());
                        oChannelsDwnStr.oSlaveColor = this.aColorSlaves[i];
                        oChannelsDwnStr.sSlaveLabel = "Node" + i.ToString();
                        aChannelsUpStr[i] = oChannelsDwnStr;

                    }
                    if (oChannelsUpStr.aSlots.Count != 0)
                    {
                        oChannelsUpStr.nSlaveID = i;
                        aNodesDwnStr.Add(i);
                        aNodesDwnStrLbl.Add("Slave " + i.ToString());
                        oChannelsUpStr.oSlaveColor = this.aColorSlaves[i];
                        oChannelsDwnStr.sSlaveLabel = "Node" + i.ToString();
                        aChannelsDwnStr[i] = oChannelsUpStr;

                    }
                }

                // On the first build, codec rows take upstream slot i, and every slave downstream
                // slot gets a row defaulting to the first node in aNodesUpStr. This path needs at
                // least one node with upstream slots, or aNodesUpStr[0] has nothing to read.
                if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bTableInitialized == false)
                {
                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals = new List<ADI_A2B_ROUTING_TABLE>();
                    for (int i = 0; i < nCodecDACCh; i++)
                    {
                        ADI_A2B_ROUTING_TABLE aRoutes = new ADI_A2B_ROUTING_TABLE();
                        aRoutes.nSrcSlaveID = -1;
                        aRoutes.nUpStrSlotNum = i;
                        ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.Add(aRoutes);
                    }
                    for (int i = 0; i < nTotalRxSlots + 1; i++)
                    {
                        ADI_A2B_ROUTING_TABLE aRoutes = new ADI_A2B_ROUTING_TABLE();
                        aRoutes.nSrcSlaveID = (int)this.aNodesUpStr[0];
                        aRoutes.nUpStrSlotNum = (int)aChannelsUpStr[(int)this.aNodesUpStr[0]].aSlots[0];
                        ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.Add(aRoutes);
                    }
                }
                else
                {
                    // The slot remap is the same as in the slave-to-slave path: codec rows index
                    // aChannelMapping directly, other rows add nCodecDACCh, and values of 240 or
                    // more are reduced by 240.
                    for (int i = 0; i < ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.Count; i++)
                    {
                        int nOffset = nCodecDACCh;
                        if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nSinkSlaveID == -1)
                            nOffset = 0;
                        ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nUpStrSlotNum =
                            ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping[ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nDwnStrSlotNum + nOffset];
                        if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nUpStrSlotNum >= 240)
                            ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nUpStrSlotNum -= 240;
                    }

                    // Removed nodes are applied in two passes. The first deletes their rows whose
                    // sink is -3 and closes the gap in sink IDs. The second reassigns sources,
                    // shifts upstream slots and zeroes the node's saved upstream count.
                    if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesRemoved != null)
                    {
                        for (int i = 0; i < ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesRemoved.Count; i++)
                        {
                            idx = ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.FindIndex(x => x.nSrcSlaveID == (int)ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesRemoved[i] && x.nSinkSlaveID == -3);
                            // FindIndex runs again after each RemoveAt, so all matching rows go,
                            // however many there are, and their positions are never stale.
                            while (idx != -1)
                            {
                                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.RemoveAt(idx);
                                idx = ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.FindIndex(x => x.nSrcSlaveID == (int)ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesRemoved[i] && x.nSinkSlaveID == -3);
                            }
                            for (int j = 0; j < ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.Count; j++)
                            {
                                // Sink IDs above the removed node move down by one to follow the
                                // renumbered nodes. Example: with node 1 removed, a row sinking to
                                // node 3 now sinks to node 2.
                                if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[j].nSinkSlaveID > (int)ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesRemoved[i])
                                {
                                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[j].nSinkSlaveID--;
                                }
                            }
                        }

                        for (int i = 0; i < ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesRemoved.Count; i++)
                        {
                            // The removed node's upstream count is read before it is zeroed at the
                            // end of this iteration.
                            int nSlotsRemoved = ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNumSlotsUpstream[(int)ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesRemoved[i]];
                            for (int j = 0; j < ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.Count; j++)
                            {
                                // Rows fed by the removed node fall back to the default source,
                                // and sources above it are renumbered down. Example: node 1
                                // removed with 2 upstream slots moves a node-0 row at slot 4 to
                                // slot 2.
                                if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[j].nSrcSlaveID == (int)ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesRemoved[i])
                                {
                                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[j].nSrcSlaveID = (int)aNodesUpStr[0];
                                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[j].nUpStrSlotNum = (int)aChannelsUpStr[(int)aNodesUpStr[0]].aSlots[0];
                                }
                                else if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[j].nSrcSlaveID > (int)ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesRemoved[i])
                                {
                                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[j].nSrcSlaveID--;
                                }
                                else if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[j].nSrcSlaveID >= 0)
                                {   // It is upstream slave and if this slave is below it, it should just reduce
                                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[j].nUpStrSlotNum -= nSlotsRemoved;
                                }
                            }
                            int ndx = (int)ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesRemoved[i];
                            ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNumSlotsUpstream[ndx] = 0;
                        }

                    }
                    // Added nodes are applied the same way in reverse. First, placeholder rows
                    // with source and sink -3 are inserted for each downstream slot of the new
                    // node, and sink IDs above it go up.
                    if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded != null)
                    {
                        for (int i = 0; i < ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded.Count; i++)
                        {
                            int nSlotsAdded;
                            if (aChannelsDwnStr[(int)ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded[i]] != null)
                            {
                                nSlotsAdded = aChannelsDwnStr[(int)ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded[i]].aSlots.Count;
                                for (int j = 0; j < nSlotsAdded; j++)
                                {
                                    ADI_A2B_ROUTING_TABLE oRALDAREN_A2B_ROUTING_TABLE = new ADI_A2B_ROUTING_TABLE();
                                    oRALDAREN_A2B_ROUTING_TABLE.nSrcSlaveID = -3;
                                    oRALDAREN_A2B_ROUTING_TABLE.nSinkSlaveID = -3;
                                    // The placeholder goes before the first row whose source is
                                    // above the new ID and whose sink is at least the new ID. If
                                    // there is none, it goes at the end.
                                    idx = ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.FindIndex(x => x.nSrcSlaveID > (int)ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded[i] && x.nSinkSlaveID > (int)((int)ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded[i] - 1));
                                    if (idx != -1)
                                        ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.Insert(idx, oRALDAREN_A2B_ROUTING_TABLE);
                                    else
                                        ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.Add(oRALDAREN_A2B_ROUTING_TABLE);
                                }
                            }
                            for (int j = 0; j < ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.Count; j++)
                            {
                                if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[j].nSinkSlaveID > (int)ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded[i])
                                {
                                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[j].nSinkSlaveID++;
                                }
                            }
                        }
                        idx = 0;
                        // Second pass: rows sourced from lower-numbered nodes move up by the new
                        // node's upstream slot count, and then sources at or above the new ID are
                        // renumbered up. Example: node 1 added with 2 slots moves a node-0 row
                        // from slot 3 to 5, and a node-1 row becomes node 2.
                        for (int i = 0; i < ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded.Count; i++)
                        {
                            int nSlotsAdded;
                            if (aChannelsUpStr[(int)ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded[i]] != null)
                            {
                                nSlotsAdded = aChannelsUpStr[(int)ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded[i]].aSlots.Count;
                                for (int j = 0; j < ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.Count; j++)
                                {
                                    if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[j].nSrcSlaveID < (int)ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded[i]
                                    && ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[j].nSrcSlaveID >= 0)
                                    {
                                        ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[j].nUpStrSlotNum += nSlotsAdded;
                                    }
                                }
                            }
                            for (int j = 0; j < ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.Count; j++)
                            {
                                if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[j].nSrcSlaveID >= (int)ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded[i])
                                {
                                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[j].nSrcSlaveID++;
                                }
                            }
                        }
                    }
                    // This walks the downstream run of each existing node, starting after the
                    // codec rows. It counts the consecutive rows sharing the sink ID found at idx
                    // and compares that count with the node's current downstream slot count.
                    idx = nCodecDACCh;
                    for (int i = 0; i < aNodesDwnStr.Count; i++)
                    {
                        // Get the current rx slots 
                        int nPrevRXSlots = 0;
                        // Rows for added nodes were already inserted above, so idx just moves past
                        // them by the node's slot count.
                        if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded != null && ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded.Contains((int)aNodesDwnStr[i]))
                        {
                            idx += aChannelsDwnStr[(int)aNodesDwnStr[i]].aSlots.Count;
                            continue;
                        }
                        int idxCOde = ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[idx].nSinkSlaveID;
                        while (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[idx].nSinkSlaveID == idxCOde)
                        {
                            nPrevRXSlots++;
                            idx++;
                            if (idx >= ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.Count())
                            {
                                break;
                            }
                        }
                        // A positive difference inserts default rows at the end of the run, and a
                        // negative one removes rows from its end. Example: a run of 2 rows for a
                        // node now owning 3 slots gets one default row inserted at idx.
                        int diff = aChannelsDwnStr[(int)aNodesDwnStr[i]].aSlots.Count - nPrevRXSlots;
                        for (int j = 0; j < Math.Abs(diff); j++)
                        {
                            if (diff > 0)
                            {
                                ADI_A2B_ROUTING_TABLE aRoutes = new ADI_A2B_ROUTING_TABLE();
                                aRoutes.nSrcSlaveID = (int)this.aNodesUpStr[0];
                                aRoutes.nUpStrSlotNum = (int)aChannelsUpStr[(int)this.aNodesUpStr[0]].aSlots[0];
                                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.Insert(idx, aRoutes);
                                idx++;
                            }
                            else
                            {
                                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.RemoveAt(idx - 1);
                                idx--;
                            }
                        }
                    }

                    // This handles existing nodes whose upstream slot count changed since the last
                    // call, using the counts stored in aNumSlotsUpstream. idxOfSlave walks that
                    // saved array and skips indices of removed nodes.
                    int idxOfSlave = 0;
                    for (int i = 0; i < aChannelsUpStr.Count(); i++)
                    {
                        if (aChannelsUpStr[i] != null)
                        {
                            // If this node is added, we have already adjusted the upstream slot numbers
                            if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesRemoved != null && ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesRemoved.Contains(idxOfSlave))
                                idxOfSlave++;
                            if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded != null && ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded.Contains(aChannelsUpStr[i].nSlaveID))
                                continue;
                            else
                            {
                                if (aChannelsUpStr[i].aSlots.Count != ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNumSlotsUpstream[idxOfSlave])
                                {
                                    // Example: if node 2 went from 2 to 3 upstream slots, rows
                                    // sourced from nodes 0 and 1 move up by one slot. Rows from
                                    // node 2 whose slot is no longer in its list fall back to the
                                    // default source.
                                    int nSlotDifference = aChannelsUpStr[i].aSlots.Count - ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNumSlotsUpstream[idxOfSlave];
                                    for (int j = 0; j < ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.Count; j++)
                                    {
                                        if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[j].nSrcSlaveID < aChannelsUpStr[i].nSlaveID &&
                                            ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[j].nSrcSlaveID >= 0)
                                        {
                                            ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[j].nUpStrSlotNum += nSlotDifference;
                                        }
                                        if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[j].nSrcSlaveID == aChannelsUpStr[i].nSlaveID &&
                                            !aChannelsUpStr[i].aSlots.Contains(ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[j].nUpStrSlotNum))
                                        {
                                            ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[j].nSrcSlaveID = (int)aNodesUpStr[0];
                                            ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[j].nUpStrSlotNum = (int)aChannelsUpStr[(int)aNodesUpStr[0]].aSlots[0];
                                        }
                                    }
                                }
                                idxOfSlave++;
                            }
                        }
                    }
                    // Both change lists are emptied so the next call does not apply the same
                    // additions or removals again.
                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesAdded = new ArrayList();
                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNodesRemoved = new ArrayList();
                }

                // Stores each node's current upstream slot count. The next call compares against
                // these counts to detect changes, and uses them to size shifts after a removal.
                for (int i = 0; i < aChannelsUpStr.Count(); i++)
                {
                    if (aChannelsUpStr[i] != null)
                    {
                        ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aNumSlotsUpstream[i] = aChannelsUpStr[i].aSlots.Count;
                    }
                }
                // idx is reused here as the running row offset past the codec rows.
                idx = 0;
                for (int i = 0; i < nCodecDACCh; i++)
                {
                    Label aLabelCodecRxSlot = ((Label)aLabelSink[i]);
                    Label aLabelCodecTxSlot = ((Label)aLabelTxSlot[i]);

                    aLabelCodecRxSlot.Text = "ADAU1761";
                    aLabelCodecTxSlot.Text = i.ToString();
                    aLabelCodecRxSlot.Visible = true;
                    aLabelCodecTxSlot.Visible = true;
                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nSinkSlaveID = -1;
                    ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nDwnStrSlotNum = i;
                }

                // Rows are labelled in aNodesDwnStr order, from the highest node ID down, one per
                // downstream slot. The table must hold at least nCodecDACCh + nTotalRxSlots + 1
                // rows for these indices.
                for (int i = 0; i < aNodesDwnStr.Count; i++)
                {
                    for (int j = (int)aNodesDwnStr[i], k = 0; k < aChannelsDwnStr[j].aSlots.Count; k++)
                    {
                        Label aLabelCodecRxSlot = ((Label)aLabelSink[idx + nCodecDACCh]);
                        Label aLabelCodecTxSlot = ((Label)aLabelTxSlot[idx + nCodecDACCh]);
                        aLabelCodecRxSlot.Text = "Slave " + aChannelsDwnStr[j].nSlaveID.ToString();
                        aLabelCodecTxSlot.Text = aChannelsDwnStr[j].aSlots[k].ToString();
                        aLabelCodecRxSlot.Visible = true;
                        aLabelCodecTxSlot.Visible = true;
                        ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[idx + nCodecDACCh].nSinkSlaveID = aChannelsDwnStr[j].nSlaveID;
                        ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[idx + nCodecDACCh].nDwnStrSlotNum = (int)aChannelsDwnStr[j].aSlots[k];
                        idx++;
                    }
                }

                Size oLocComBoxSizeLocGrpBoxRx = new Size();
                Point oLocComBoxSizeLocGrpBoxTx = new Point();
                oLocComBoxSizeLocGrpBoxRx.Height = 0;
                oLocComBoxSizeLocGrpBoxRx.Width = 0;
                Size[] arrPrevGrpBoxSize = new Size[2];
                arrPrevGrpBoxSize[0] = this.groupBox1.Size;
                arrPrevGrpBoxSize[1] = this.groupBox2.Size;

                // The bound is inclusive because nTotalRxSlots is the slot count minus one. The
                // source combo lists the two fixed items and then one label per node in
                // aNodesUpStr.
                for (int i = 0; i <= nTotalRxSlots + nCodecDACCh; i++)
                {

                    ComboBox cmboSrcSlave = ((ComboBox)aComboBoxSrc[i]);
                    ComboBox cmboRxSlot = ((ComboBox)aComboBoxRxSlot[i]);
                    oLocComBoxSizeLocGrpBoxTx = cmboSrcSlave.Location + cmboSrcSlave.Size;
                    oLocComBoxSizeLocGrpBoxRx = cmboSrcSlave.Size;

                    cmboSrcSlave.Items.Clear();
                    cmboSrcSlave.Items.Add("ADAU1761");
                    cmboSrcSlave.Items.Add("Master");
                    cmboSrcSlave.Items.AddRange(aNodesUpStrLbl.ToArray());
                    cmboSrcSlave.Visible = true;
                    cmboRxSlot.Visible = true;

                    if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nSrcSlaveID == -2)
                    {
                        cmboSrcSlave.SelectedItem = "ADAU1761";
                    }
                    else
                    {
                        if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nSrcSlaveID == -1)
                        {
                            cmboSrcSlave.SelectedItem = "Master";
                        }
                        else
                        {
                            // Node got removed when assigned to the codec, or it has no upstream slots left
                            if (!aNodesUpStr.Contains(ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nSrcSlaveID))
                            {
                                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nSrcSlaveID = (int)aNodesUpStr[0];
                                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nUpStrSlotNum = (int)aChannelsUpStr[(int)aNodesUpStr[0]].aSlots[0];
                            }
                            // The source ID is in aNodesUpStr by now.
                            int idxSlave = aNodesUpStr.IndexOf(ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nSrcSlaveID);
                            cmboSrcSlave.SelectedItem = aNodesUpStrLbl[idxSlave];
                        }

                        if (ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bTableInitialized == true)
                        {
                            cmboRxSlot.SelectedItem = ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nUpStrSlotNum;
                        }
                    }
                }

                #region increase size of group box-1
                // This resize follows the same rule as the slave-to-slave path: group boxes grow
                // to the last combo's bottom edge only when it passes panel1's height.
                try
                {
                    if (oLocComBoxSizeLocGrpBoxTx.Y < this.panel1.Size.Height)
                    {
                        panel1.AutoScroll = false;
                    }
                    else
                    {
                        oLocComBoxSizeLocGrpBoxRx.Width = panel1.Size.Width;
                        oLocComBoxSizeLocGrpBoxRx.Height += oLocComBoxSizeLocGrpBoxTx.Y;

                        oLocComBoxSizeLocGrpBoxRx.Width = groupBox1.Size.Width;
                        this.groupBox1.Size = oLocComBoxSizeLocGrpBoxRx;
                        oLocComBoxSizeLocGrpBoxRx.Width = groupBox2.Size.Width;
                        this.groupBox2.Size = oLocComBoxSizeLocGrpBoxRx;
                        panel1.AutoScroll = true;
                    }
                }
                catch
                {
                    this.groupBox1.Size = arrPrevGrpBoxSize[0];
                    this.groupBox2.Size = arrPrevGrpBoxSize[1];
                    panel1.AutoScroll = true;
                }
                #endregion increase size of group box-1

                // The first unused row is nTotalRxSlots + 1 + nCodecDACCh, and every row from
                // there on is hidden.
                for (int i = nTotalRxSlots + 1 + nCodecDACCh; i < aLabelSink.Count; i++)
                {
                    Label aLabelCodecRxSlot = ((Label)aLabelSink[i]);
                    Label aLabelCodecTxSlot = ((Label)aLabelTxSlot[i]);
                    ComboBox aComboBoxCodecRxSlot = ((ComboBox)aComboBoxRxSlot[i]);
                    ComboBox aComboBoxCodecSrcSlave = ((ComboBox)aComboBoxSrc[i]);
                    aLabelCodecRxSlot.Visible = false;
                    aLabelCodecTxSlot.Visible = false;
                    aComboBoxCodecRxSlot.Visible = false;
                    aComboBoxCodecSrcSlave.Visible = false;
                }
                Color_UpstreamSlots();

                ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bTableInitialized = true;
            }

            // Cleared only after both paths have finished setting every combo selection.
            isUpdateComBoBox = false;
            #endregion Audio Routing for S2S Communication
        }
        #endregion private function to update and also bring into sync the node.xml's A2B_TX_MAPPING/A2B_RX_MAPPING fields based on the user selection on the GUI
    }
}
