/*
 * Drives the audio routing tab. It colors the codec and network slot boxes and reacts to source
 * and slot combo changes by updating the channel mapping and routing table in
 * NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP. It also writes that mapping out as a C header.
 * Both the slot box lists and the mapping keep the converter channels first: boxes 0 to 7 belong
 * to the codec and box 8 onward to network slots, while aChannelMapping holds the DAC channels
 * before its nMaxCh network entries. A source combo change refills its row's slot combo, and the
 * slot choice then becomes a mapping value that WriteAudioRoutingTabFile turns into #define lines.
 * The ADC and DAC count boxes resize this shared state and then rebuild the mapping and the GUI.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Analog.Logging;


namespace A2B
{
    public partial class adi_a2b_audioroutingtab : System.Windows.Forms.Form
    {
        #region Color Slots

        /// <summary>
        /// Paints the receive slot boxes and the legend in one of two layouts. In slave-to-slave
        /// mode the upstream groups are taken in order 0 to nTotalRxSlots - 1. Otherwise they
        /// follow aNodesUpStr, which gives the node ID used to index aChannelsUpStr. Both layouts
        /// then gray out the tail of both box lists, hide unused DAC boxes and label the DAC boxes
        /// from the routing table.
        /// </summary>
        private void Color_UpstreamSlots()
        {
            if (NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bSlaveToSlaveComm)
            {
                // The eight codec boxes are right-aligned: with nCodecADCCh = 6, boxes 0 and 1 are
                // hidden and boxes 2 to 7 turn gold.
                for (int i = 0; i < 8 - nCodecADCCh; i++)
                {
                    ((TextBox)aTxtBoxRxSlots[i]).Visible = false;
                }

                for (int i = 8 - nCodecADCCh; i < 8; i++)
                {
                    TextBox textbox = (TextBox)aTxtBoxRxSlots[i];
                    textbox.BackColor = Color.Gold;
                    textbox.Text = "ADC CHs";
                    textbox.Visible = true;
                }

                // Legend entry 0 is reserved for the ADC channels, so the upstream groups use
                // legend entries from 1 onward.
                TextBox txtbox = (TextBox)aTxtBoxLegend[0];
                txtbox.BackColor = Color.Gold;
                txtbox.Visible = true;
                Label label = (Label)aLabelLegend[0];
                label.Text = "ADC Channels";
                label.Visible = true;

                // j walks the receive boxes from 8, the first box after the codec area, and each
                // group takes aSlots.Count consecutive boxes; groups of 2 and 3 slots fill boxes 8
                // to 9 and 10 to 12.
                int j = 8;
                int nNumSlot;

                for (int k = 0; k < nTotalRxSlots; k++)
                {
                    nNumSlot = aChannelsUpStr[k].aSlots.Count;
                    for (int i = 0; i < nNumSlot; i++)
                    {
                        TextBox textbox2 = (TextBox)aTxtBoxRxSlots[j];
                        textbox2.BackColor = aChannelsUpStr[k].oSlaveColor;
                        textbox2.Text = aChannelsUpStr[k].sSlaveLabel;
                        textbox2.Visible = true;
                        j++;
                    }
                    
                    // Legend entry k + 1 names the group by its position k in aChannelsUpStr.
                    TextBox txtboxSlave = (TextBox)aTxtBoxLegend[k+1];
                    txtboxSlave.BackColor = aChannelsUpStr[k].oSlaveColor;
                    txtboxSlave.Visible = true;
                    Label lblSlave = (Label)aLabelLegend[k + 1];
                    lblSlave.Text = "Slave Node: " + k.ToString();
                    lblSlave.Visible = true;
                }
                // Color others to Read only type
                int nSlot;
                // Boxes from 8 + nTotalRxSlots onward are shown gray with their text cleared; the
                // transmit list is treated the same way from 8 + nTotalTxSlots.
                for (nSlot = 8 + nTotalRxSlots; nSlot < aTxtBoxRxSlots.Count; nSlot++)
                {
                    TextBox textbox = (TextBox)aTxtBoxRxSlots[nSlot];
                    textbox.Visible = true;
                    textbox.BackColor = System.Drawing.Color.LightGray;
                    textbox.Text = "";
                }
                for (nSlot = 8 + nTotalTxSlots; nSlot < aTxtBoxTxSlots.Count; nSlot++)
                {
                    TextBox textbox = (TextBox)aTxtBoxTxSlots[nSlot];
                    textbox.Visible = true;
                    textbox.BackColor = System.Drawing.Color.LightGray;
                    textbox.Text = "";
                }


                // setting visibility of the codec channel boxes. The unused channel boxes are not visible
                for (int i = 0; i < 8 - nCodecDACCh; i++)
                {
                    ((TextBox)aTxtBoxTxSlots[i]).Visible = false;
                }

                // Color the ones with audio routing

                TextBox textbox1;

                // Row j of the routing table is shown on transmit box j + 8 - nCodecDACCh, so with
                // nCodecDACCh = 6 row 0 lands on box 2. Each box shows the row's sink ID, or "Not
                // used" when nSinkSlaveID is -1.
                for (j = 0; j < NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.Count; j++)
                {
                    textbox1 = (TextBox)aTxtBoxTxSlots[j + (8 - nCodecDACCh)];
                        textbox1.Text = "DAC CH: " + NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[j].nSinkSlaveID.ToString();

                        if (NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[j].nSinkSlaveID == -1)
                        {
                            textbox1.Text = "Not used";
                        }
                    
                    
                    textbox1.Visible = true;
                }



            }
            else
            {
                // Without slave-to-slave communication the groups follow aNodesUpStr, whose
                // entries are node IDs; nCurrentSlot plays the role j plays in the other branch.
                int nCurrentSlot;

                for (int i = 0; i < 8 - nCodecADCCh; i++)
                {
                    ((TextBox)aTxtBoxRxSlots[i]).Visible = false;
                }

                for (int i = 8 - nCodecADCCh; i < 8; i++)
                {
                    TextBox textbox = (TextBox)aTxtBoxRxSlots[i];
                    textbox.BackColor = Color.Gold;
                    textbox.Text = "ADC CHs";
                    textbox.Visible = true;
                }

                TextBox txtbox = (TextBox)aTxtBoxLegend[0];
                txtbox.BackColor = Color.Gold;
                txtbox.Visible = true;
                Label label = (Label)aLabelLegend[0];
                label.Text = "ADC Channels";
                label.Visible = true;

                nCurrentSlot = 8;
                int nNumSlot;

                for (int i = 0; i < aNodesUpStr.Count; i++)
                {
                    // Convert.ToInt32 turns the stored node ID into the index into aChannelsUpStr,
                    // and that group's aSlots.Count boxes are filled from nCurrentSlot onward.
                    nNumSlot = aChannelsUpStr[Convert.ToInt32(aNodesUpStr[i])].aSlots.Count;
                    for (int j = 0; j < nNumSlot; j++)
                    {
                        TextBox textbox = (TextBox)aTxtBoxRxSlots[nCurrentSlot];
                        textbox.BackColor = aChannelsUpStr[Convert.ToInt32(aNodesUpStr[i])].oSlaveColor;
                        textbox.Text = aChannelsUpStr[Convert.ToInt32(aNodesUpStr[i])].sSlaveLabel;
                        textbox.Visible = true;
                        nCurrentSlot++;
                    }
                    

                    TextBox txtboxSlave = (TextBox)aTxtBoxLegend[i + 1];
                    txtboxSlave.BackColor = aChannelsUpStr[Convert.ToInt32(aNodesUpStr[i])].oSlaveColor;
                    txtboxSlave.Visible = true;
                    Label lblSlave = (Label)aLabelLegend[i + 1];
                    // Here the legend label carries the node ID from aNodesUpStr rather than the
                    // group position.
                    lblSlave.Text = "Node: " + aNodesUpStr[i].ToString();
                    lblSlave.Visible = true;
                }
                // Color others to Read only type
                int nSlot;
                // In this branch the receive list is grayed from nTotalTxSlots + 9 and the
                // transmit list from nTotalRxSlots + 9, and the box text is kept.
                for (nSlot = nTotalTxSlots + 1 + 8; nSlot < aTxtBoxRxSlots.Count; nSlot++)
                {
                    TextBox textbox = (TextBox)aTxtBoxRxSlots[nSlot];
                    textbox.Visible = true;
                    textbox.BackColor = System.Drawing.Color.LightGray;
                }
                for (nSlot = nTotalRxSlots + 1 + 8; nSlot < aTxtBoxTxSlots.Count; nSlot++)
                {
                    TextBox textbox = (TextBox)aTxtBoxTxSlots[nSlot];
                    textbox.Visible = true;
                    textbox.BackColor = System.Drawing.Color.LightGray;
                }


                // setting visibility of the codec channel boxes. The unused channel boxes are not visible
                for (int i = 0; i < 8 - nCodecDACCh; i++)
                {
                    ((TextBox)aTxtBoxTxSlots[i]).Visible = false;
                }

                // Color the ones with audio routing

                TextBox textbox1;

                // Same row-to-box placement as the slave-to-slave branch, with the prefix "ADC CH:
                // " in front of the sink ID.
                for (int i = 0; i < NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.Count; i++)
                {
                    textbox1 = (TextBox)aTxtBoxTxSlots[i + (8 - nCodecDACCh)];
                    textbox1.Text = "ADC CH: " + NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nSinkSlaveID.ToString();
                    if (NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nSinkSlaveID == -1)
                    {
                        textbox1.Text = "Not used";
                    }
                    textbox1.Visible = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Opens a new save dialog that defaults to adi_audioRoutingTable.h. On OK the header is
        /// written to the chosen path; on cancel nothing happens.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.Filter = "(adi_audioRoutingTable.h)|*.h";
            saveFileDialog1.Title = "Save your channel mapping table";
            saveFileDialog1.FileName  = "adi_audioRoutingTable.h";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                WriteAudioRoutingTabFile(saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Builds the whole header in memory and writes it with one call, so a failure while
        /// building leaves no file behind. The text consists of a banner with the current year and
        /// creation time, an include guard, the switch routing macro and one line per mapping
        /// entry.
        /// </summary>
        public void WriteAudioRoutingTabFile(string sCFileName)
        {
            string CurYear;
            CurYear = DateTime.Now.Year.ToString();
            string sHFileContent = "";

            sHFileContent = "/**\r\n" +
         "********************************************************************************\r\n" +
         "*\r\n" +
         "*    Â© Copyright 1994 - " + CurYear + " Analog Devices, Inc. All rights reserved.\r\n" +
         "*\r\n" +
         "*    History\r\n" +
         "*    Created   : " + DateTime.Now.ToLongDateString() + "   " + DateTime.Now.ToLongTimeString() + "\r\n" +
         "********************************************************************************\r\n" +
         "*/\r\n";

            sHFileContent += "\r\n";
            sHFileContent += "\r\n";
            sHFileContent += "#ifndef ADI_AUDIO_ROUTING_TABLE_H_\r\n";
            sHFileContent += "#define ADI_AUDIO_ROUTING_TABLE_H_\r\n";
            sHFileContent += "\r\n";
            sHFileContent += "#define ADI_A2B_SWITCH_ROUTING_MO_EN                                         (1u << 0u)              /* Controls the A2B switch routing between A2B transceiver and Core SPORts */\r\n";

            // The table covers the converter DAC slots and the nMaxCh network slots, as many
            // entries as CommentsART holds.
            uint uiMaxNumSlots = (uint)(nMaxCh + nCodecDACCh);
            try
            {
                // Each mapping value picks its line. Values below 240 index AUDIO_ROUTING_MAPPING
                // directly, and 255 gives a bare #define of CommentsART[i]. Values 240 to 254 are
                // ADC channels, stored as 240 plus the channel, whose lines sit after the first
                // nMaxCh table entries.
                for (int i = 0; i < uiMaxNumSlots; i++)
                {
                    {
                        if ((NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping[i] != 0xFF) && (NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping[i] < 240))        // default is 0xFF
                        {
                            sHFileContent += AUDIO_ROUTING_MAPPING[(int)NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping[i]] + CommentsART[i] + "\r\n";
                        }
                        else if (NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping[i] == 255)
                        {
                            // 255 is the value ComboBoxRxSlot_ValueChanged stores when the source
                            // is ADAU1761, so such a slot gets only its name from CommentsART.
                            sHFileContent += "#define " + CommentsART[i] + "\r\n";
                        }
                        else if (NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping[i] >= 240)
                        {
                            // A stored value of 243 gives k = 3 and takes
                            // AUDIO_ROUTING_MAPPING[nMaxCh + 3].
                            int k = NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping[i] - 240;

                            sHFileContent += AUDIO_ROUTING_MAPPING[nMaxCh + k] + CommentsART[i] + "\r\n";
                        }
                    }
                }
                sHFileContent += "\r\n";
                sHFileContent += "\r\n";
                sHFileContent += "#endif\r\n";
                sHFileContent += "\r\n";
                sHFileContent += "\r\n";

                // Reached only after every entry is formatted; WriteAllText replaces any existing
                // file at that path.
                System.IO.File.WriteAllText(sCFileName, sHFileContent);
            }
            catch (Exception exc)
            {
                // Any exception, from an index out of range while formatting or from the write
                // itself, ends here as a message box and is not rethrown.
                SigmaMessageBox.Show("Error while writing the existing project details /n/r" + exc.Message);

            }

        }

        #region ComboBox Source and RxSlot
        /// <summary>
        /// Refills row nComboBoxNum's slot combo to match the chosen source and records that source
        /// in the routing entry with the same index. The recorded value is -1 for Master ADC
        /// channels, -2 for ADAU1761, -3 for any slave in slave-to-slave mode, and otherwise the
        /// node ID.
        /// </summary>
        void ComboBoxSource_ValueChanged(int nComboBoxNum)
        {
            ComboBox cSrc = (ComboBox)aComboBoxRxSlot[nComboBoxNum];
            ComboBox cbSource = (ComboBox)aComboBoxSrc[nComboBoxNum];
            // Clearing first keeps the previous source's slots out of the list, even when no
            // source is selected.
            cSrc.Items.Clear();

            if (cbSource.SelectedItem != null)
            {
                if ((string)cbSource.SelectedItem == "Master")
                {
                    int j;

                    j = 0;
                    for (int i = 0; i < nCodecADCCh; i++)
                    {
                        // Items are boxed ints 0 to nCodecADCCh - 1, which
                        // ComboBoxRxSlot_ValueChanged casts back with (int).
                        cSrc.Items.Add(j++);
                    }
                    // Selecting item 0 raises SelectedIndexChanged on the slot combo.
                    // comboBoxRxSlot_SelectedIndexChanged turns that event into a
                    // ComboBoxRxSlot_ValueChanged call for this row, so the mapping follows the
                    // new source at once.
                    cSrc.SelectedItem = cSrc.Items[0];
                    NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[nComboBoxNum].nSrcSlaveID = -1;           // ADC nodes
                }
                else if ((string)cbSource.SelectedItem == "ADAU1761")
                {
                    cSrc.Items.Add("Ambient DataBackbone");
                    cSrc.SelectedItem = cSrc.Items[0];
                    NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[nComboBoxNum].nSrcSlaveID = -2;     // Ambient Databackbone , not used.
                }
                else
                {
                    if (NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bSlaveToSlaveComm)
                    {
                        // In slave-to-slave mode the list offers every upstream group index from 0
                        // to nTotalRxSlots - 1 instead of one node's slots.
                        for (int i = 0; i < nTotalRxSlots; i++)
                        {
                            cSrc.Items.Add(i);
                        }
                        cSrc.SelectedItem = cSrc.Items[0];
                        NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[nComboBoxNum].nSrcSlaveID = -3;          // Not connected to codec (Node communication)
                    }
                    else
                    {
                        // The selected text is a label from aNodesUpStrLbl. Its position gives the
                        // node ID at the same index in aNodesUpStr, and that node's upstream slots
                        // fill the list.
                        int nIndex = aNodesUpStrLbl.IndexOf(cbSource.SelectedItem.ToString());
                        cSrc.Items.AddRange(aChannelsUpStr[(int)aNodesUpStr[nIndex]].aSlots.ToArray());
                        cSrc.SelectedItem = cSrc.Items[0];
                        NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[nComboBoxNum].nSrcSlaveID = (int)aNodesUpStr[nIndex];
                    }
                }
            }
        }

        /// <summary>
        /// Turns the row's source and slot choice into a mapping value and a color for the row's
        /// transmit box. The Tx slot label holds the slot number nSlotID. A sink of ADAU1761 is a
        /// local DAC channel stored at aChannelMapping[nSlotID]; any other sink is a network slot
        /// stored at nCodecDACCh + nSlotID and drawn on box nSlotID + 8. The routing entry at the
        /// same index gets nUpStrSlotNum unless isUpdateComBoBox is set.
        /// </summary>
        void ComboBoxRxSlot_ValueChanged(int nComboBoxNum)
        {
            ComboBox cSrc = (ComboBox)aComboBoxRxSlot[nComboBoxNum];

            if (cSrc.SelectedItem != null)
            {
                //Variables
                ComboBox cbSource = (ComboBox)aComboBoxSrc[nComboBoxNum];
                Label lSlotID = (Label)aLabelTxSlot[nComboBoxNum];
                Label lSinkID = (Label)aLabelSink[nComboBoxNum];
                int nSlotID = Convert.ToInt32(lSlotID.Text);

                // ADAU1761 as the source stores 255, which WriteAudioRoutingTabFile writes as a
                // bare #define, and grays the box.
                if (cbSource.SelectedItem.ToString() == "ADAU1761")
                {
                    int nSinkSlotOffset = 8;

                    if (lSinkID.Text == "ADAU1761")
                    {
                        nSinkSlotOffset = 8 - nCodecDACCh;
                        NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping[nSlotID] = 255;
                        ((TextBox)aTxtBoxTxSlots[nSinkSlotOffset + (nCodecDACCh - nSlotID)]).BackColor = System.Drawing.Color.LightGray;
                    }
                    else
                    {
                        NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping[nCodecDACCh + nSlotID] = 255;
                        ((TextBox)aTxtBoxTxSlots[nSlotID + nSinkSlotOffset]).BackColor = System.Drawing.Color.LightGray;

                    }

                    // While isUpdateComBoBox is set, only the mapping and colors are refreshed and
                    // the stored routing entry keeps its slot number.
                    if (!isUpdateComBoBox)
                        NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[(lSinkID.Text == "ADAU1761") ? nSlotID : nCodecDACCh + nSlotID].nUpStrSlotNum = 0;
                }
                else
                    if (cbSource.SelectedItem.ToString() == "Master")
                {
                    // nSelectChannel is the chosen ADC channel: channel 2 is stored as 242. For a
                    // network sink with nCodecDACCh = 6 and slot 3, mapping entry 9 gets that
                    // value and box 11 turns gold.
                    int nSelectChannel;
                    nSelectChannel = (int)cSrc.SelectedItem;

                    if (lSinkID.Text == "ADAU1761")
                    {
                        // For a DAC sink the box index (nCodecDACCh - nSlotID - 1) + 8 -
                        // nCodecDACCh reduces to 7 - nSlotID, so DAC channel 0 lands on box 7.
                        int nSinkSlotOffset = (8 - nCodecDACCh);

                        //ADC Slot before DAC Slot
                        NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping[nSlotID] = 240 + nSelectChannel;
                        ((TextBox)aTxtBoxTxSlots[(nCodecDACCh - nSlotID - 1) + nSinkSlotOffset]).BackColor = System.Drawing.Color.Gold;

                        if (!isUpdateComBoBox)
                            NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[nSlotID].nUpStrSlotNum = nSelectChannel;
                    }
                    else
                    {

                        //DAC slot before ADC slot
                        NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping[nCodecDACCh + nSlotID] = 240 + nSelectChannel;
                        ((TextBox)aTxtBoxTxSlots[nSlotID + 8]).BackColor = System.Drawing.Color.Gold;

                        if (!isUpdateComBoBox)
                            NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[nCodecDACCh + nSlotID].nUpStrSlotNum = nSelectChannel;
                    }
                }
                else
                {
                    // Slave-to-slave mode stores the chosen slave index itself, a value below 240,
                    // so its header line comes straight from AUDIO_ROUTING_MAPPING; the box takes
                    // that slave's color.
                    if (NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bSlaveToSlaveComm)
                    {
                        //Selected Slave
                        Int32 nSelectSlave, nSinkSlotOffset;
                        nSelectSlave = (int)cSrc.SelectedItem;
                        if (lSinkID.Text == "ADAU1761")
                        {

                            nSinkSlotOffset = 8 - nCodecDACCh;
                            //DAC slot before ADC slot
                            NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping[nSlotID] = nSelectSlave;        
                            ((TextBox)aTxtBoxTxSlots[(nCodecDACCh - nSlotID) + nSinkSlotOffset]).BackColor = aChannelsUpStr[nSelectSlave].oSlaveColor;

                            if (!isUpdateComBoBox)
                                NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[nSlotID].nUpStrSlotNum = nSelectSlave;
                        }
                        else
                        {
                            //ADC slot before DAC slot
                            NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping[nCodecDACCh + nSlotID] = nSelectSlave;
                            ((TextBox)aTxtBoxTxSlots[nSlotID + 8]).BackColor = aChannelsUpStr[nSelectSlave].oSlaveColor;
                            // The downstream group at index nSlotID takes over the box's new color
                            // and its current text; this method leaves the text as it is.
                            aChannelsDwnStr[nSlotID].oSlaveColor = ((TextBox)aTxtBoxTxSlots[nSlotID + 8]).BackColor;
                            aChannelsDwnStr[nSlotID].sSlaveLabel = ((TextBox)aTxtBoxTxSlots[nSlotID + 8]).Text;

                            if (!isUpdateComBoBox)
                                NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[nSlotID + nCodecDACCh].nUpStrSlotNum = nSelectSlave;
                        }
                    }
                    else
                    {
                        // Otherwise the stored value is the chosen upstream slot number, and the
                        // color comes from the source node, found through its label in
                        // aNodesUpStrLbl.
                        Int32 nSelectNode, nSelectSlot, nSinkSlotOffset;

                        nSelectSlot = (int)cSrc.SelectedItem;
                        if (lSinkID.Text == "ADAU1761")
                        {

                            nSinkSlotOffset = 8 - nCodecDACCh;     //if transceiver has 6DAC, slots 0 and 1 are always unused.
                            //DAC slot before ADC slot
                            NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping[nSlotID] = nSelectSlot;
                            int nNodeIndex = aNodesUpStrLbl.IndexOf(cbSource.SelectedItem.ToString());
                            int nSelectNode1 = (int)aNodesUpStr[nNodeIndex];


                            ((TextBox)aTxtBoxTxSlots[(nCodecDACCh - nSlotID - 1) + nSinkSlotOffset]).BackColor = aChannelsUpStr[nSelectNode1].oSlaveColor;

                            if (!isUpdateComBoBox)
                                NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[nSlotID].nUpStrSlotNum = nSelectSlot;
                        }
                        else
                        {
                            //ADC slot before DAC slot
                            int nSinkNodeIndex = aNodesDwnStrLbl.IndexOf(lSinkID.Text);
                            // The sink's downstream record is found through its label in
                            // aNodesDwnStrLbl, so in this mode aChannelsDwnStr is indexed by node
                            // ID rather than by slot.
                            int nSinkNode = (int)aNodesDwnStr[nSinkNodeIndex];

                            int nNodeIndex = aNodesUpStrLbl.IndexOf(cbSource.SelectedItem.ToString());
                            nSelectNode = (int)aNodesUpStr[nNodeIndex];


                            NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping[nCodecDACCh + nSlotID] = nSelectSlot;
                            ((TextBox)aTxtBoxTxSlots[nSlotID + 8]).BackColor = aChannelsUpStr[nSelectNode].oSlaveColor;

                            aChannelsDwnStr[nSinkNode].oSlaveColor = ((TextBox)aTxtBoxTxSlots[nSlotID + 8]).BackColor;
                            aChannelsDwnStr[nSinkNode].sSlaveLabel = ((TextBox)aTxtBoxTxSlots[nSlotID + 8]).Text;

                            if (!isUpdateComBoBox)
                            {
                                NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[nSlotID + nCodecDACCh].nUpStrSlotNum = nSelectSlot;
                            }
                        }

                    }
                }
            }
        }
        #endregion

        #region Event Handling

        /// <summary>
        /// Each row's controls sit at the same index in the lists aComboBoxSrc, aComboBoxRxSlot,
        /// aLabelTxSlot and aLabelSink, so the sender's position identifies the row.
        /// </summary>
        private void comboBoxSrc_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;

            ComboBoxSource_ValueChanged(aComboBoxSrc.IndexOf(cb));
        }

        private void comboBoxRxSlot_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;

            ComboBoxRxSlot_ValueChanged(aComboBoxRxSlot.IndexOf(cb));
        }

        private void tabPage2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Forwards to tabPage2_Click, whose body is empty, so a click here does nothing more.
        /// </summary>
        private void tabCtrl1_Click(object sender, EventArgs e)
        {
            tabPage2_Click(sender, e);
        }
        #endregion

        /// <summary>
        /// Ignored until bTableInitialized is set. A valid count from 2 to 8 is stored, and rows
        /// fed by Master ADC channels (nSrcSlaveID -1) that point past the new count are reset to
        /// channel 0. For example, going from 8 to 4 channels sends a row on channel 6 back to 0.
        /// The mapping and GUI are then rebuilt from the table.
        /// </summary>
        private void txtnADCCh_TextChanged(object sender, EventArgs e)
        {
            if (NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bTableInitialized == true)
            {
                TextBox Txtbox = (TextBox)sender;
                int nChannels;
                if (int.TryParse(Txtbox.Text, out nChannels) && (nChannels <= 8) && (nChannels >= 2))
                {
                    NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nADCCh = Convert.ToInt32(Txtbox.Text);
                    nPrevAdcCh = NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nADCCh;

                    // The loop covers the DAC rows plus nTotalTxSlots network rows, the same
                    // DAC-first layout the mapping uses.
                    for (int i = 0; i < nTotalTxSlots + NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nDACCh; i++)
                    {
                        if (NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nSrcSlaveID == -1)
                        {
                            if (NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nUpStrSlotNum >= NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nADCCh)
                            {
                                NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals[i].nUpStrSlotNum = 0;
                            }
                        }
                    }

                    Update_ChannelMapping_Table();
                    Update_AudioRouting_Table_GUI();
                }
                else
                {
                    Analog.Logging.SigmaMessageBox.Show("Number of ADC channels range: maximum " + 8 + " ADC channels, minimum " + 2 + ".", "Invalid Number of Channels",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    // Setting the text back to the stored count raises TextChanged again. That
                    // value passes the range check, so the valid path reruns with the old count.
                    Txtbox.Text = NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nADCCh.ToString();
                }
            }
        }

        /// <summary>
        /// Works like txtnADCCh_TextChanged, but the DAC count also sets the size of
        /// aChannelMapping and the number of DAC rows at the front of aAudioRoutingTableVals.
        /// nPrevDacCh serves as the count before this change.
        /// </summary>
        private void txtnDACCh_TextChanged(object sender, EventArgs e)
        {
            if (NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.bTableInitialized == true)
            {
                TextBox Txtbox = (TextBox)sender;
                int nChannels;
                if (int.TryParse(Txtbox.Text, out nChannels) && (nChannels <= 8) && (nChannels >= 2))
                {
                    NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nDACCh = Convert.ToInt32(Txtbox.Text);
                    // The channel mapping holds the DAC channels and then the nMaxCh slots, as many
                    // entries as the table written holds.
                    Array.Resize(ref NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping, nMaxCh + NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nDACCh);
                    // Array.Resize keeps entries from index 0 and cuts or pads only at the end, so
                    // it does not move the network entries that follow the DAC area.
                    if (NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nDACCh - nPrevDacCh >= 0)
                    {
                        // Growing inserts one unused row (source -1, sink -1) per new channel
                        // right after the old DAC rows, which pushes the network rows back. Going
                        // from 4 to 6 inserts rows at 4 and 5 with nDwnStrSlotNum 4 and 5.
                        for (int i = NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nDACCh - nPrevDacCh, j = 0; j < i; j++)
                        {
                            NodeProperties.ADI_A2B_ROUTING_TABLE read = new NodeProperties.ADI_A2B_ROUTING_TABLE();
                            read.nSrcSlaveID = -1;                                              // not connected to adc
                            read.nSinkSlaveID = -1;                                             // codec unused channel
                            read.nDwnStrSlotNum = (nPrevDacCh + j);
                            read.nUpStrSlotNum = 0;
                            NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.Insert(nPrevDacCh + j, read);
                        }
                    }
                    else
                    {
                        // Shrinking removes at index nDACCh repeatedly, and each removal shifts
                        // the list, so going from 6 to 4 drops the old rows 4 and 5.
                        for (int i = nPrevDacCh - NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nDACCh, j = 0; j < i; j++)
                        {
                            NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aAudioRoutingTableVals.RemoveAt(Convert.ToInt32(Txtbox.Text));
                        }
                    }
                    Update_ChannelMapping_Table();
                    // nPrevDacCh changes only after Update_ChannelMapping_Table, so that call
                    // still sees the old count; it has to be set before the next change arrives.
                    nPrevDacCh = NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nDACCh;
                    Update_AudioRouting_Table_GUI();
                }
                else
                {
                    Analog.Logging.SigmaMessageBox.Show("Number of DAC channels range: maximum " + 8 + " DAC channels, minimum " + 2 + ".", "Invalid Number of Channels",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    Txtbox.Text = NodeProperties.ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nDACCh.ToString();
                }

            }

        }
    }
}
