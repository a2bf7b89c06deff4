/*
 * Shows one bus node's stream usage in a read-only grid, with slot totals and bandwidth figures
 * under it and a red or green indicator. The node constructor scales the controls and then calls
 * loadNodeLevelStreamView. That method clears the grid and walks the node's sink, source and
 * pass-thru lists. For each stream it looks up the starting slot in a name-keyed map, builds a
 * slot string with GetSlotInfo and appends a row with UpdateStreamInfo. UpdateTunnelInfo then
 * appends tunnel and leak rows. calculateNodeBW fills four fields, which the load formats and
 * checks against a 48.0 limit. Double-clicking a row finds the matching entry in the shared
 * StreamInfo list by ID and name and opens its definition dialog.
 */
using A2B;
using A2B.NodeProperties;
using A2B.Properties;
using A2B.utility;
using Analog.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace A2B
{
    /// <summary>
    /// A read-only page for a single node's streams. The parameterless constructor only builds the
    /// controls, while the node constructor also scales them and fills the grid. GetSlotInfo can
    /// widen the Bus Slots column as it runs, and that width persists across later loads on the
    /// same instance.
    /// </summary>
    public class adi_a2b_nodelevel_streaminfo_page : UserControl
    {
        /// <summary>
        /// These fields hold the bandwidth computed on the last load, in the same Mbps units shown
        /// in the text boxes.
        /// </summary>
        double UpBWAused = 0;
        /// <summary>
        /// DnBWBused is paired with UpBWBused in the B-side sum check and with UpBWAused in one of
        /// the cross checks.
        /// </summary>
        double DnBWBused = 0;
        double UpBWBused = 0;
        double DnBWAused = 0;
        /// <summary>
        /// Both "Used" strings hold the same text, and UpdateStreamInfo compares Action by content.
        /// If one of them is changed, rows built with it no longer get the skip adjustment.
        /// </summary>
        readonly string UsedDwn = "Used";
        readonly string UsedUp = "Used";
        /// <summary>
        /// The "Added" strings are only written into Status cells. No comparison reads them, so
        /// changing their text does not change any slot count.
        /// </summary>
        readonly string AddedDwn = "Added";
        readonly string AddedUp = "Added";
        /// <summary>
        /// Up lists are labelled Outgoing and down lists Incoming. This holds for stream rows,
        /// tunnel rows and leak rows alike.
        /// </summary>
        readonly string DirectionUP = "Outgoing";
        readonly string DirectionDwn = "Incoming";
        /// <summary>
        /// These pass-thru strings label pass lists on slave nodes and also tunnel and leak rows
        /// where the node is not the active participant.
        /// </summary>
        readonly string PassInfoUP = "Pass-thru";
        readonly string PassInfoDwn = "Pass-thru";

        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The panel is the page's only direct child. The grid and the statistics group are placed
        /// inside it.
        /// </summary>
        public Panel pnlNodeLevelStreamView;
        /// <summary>
        /// Columns run in the order ID, name, type, status, direction, slots and bus slots. The
        /// double-click handler reads cells 0 and 1 by position, so this order must stay.
        /// </summary>
        private DataGridView dgNodeLevelStreamView;
        private GroupBox gpBxNodeLevelStats;
        /// <summary>
        /// This groupBox4 is the Bandwidth group. It holds the LED and the four Mbps boxes.
        /// </summary>
        private GroupBox groupBox4;
        private Label lblBwBside;
        private Label lblBwAside;
        /// <summary>
        /// The bandwidth and slot text boxes are disabled, so users can only read them.
        /// loadNodeLevelStreamView writes their text, and for the bandwidth boxes also their back
        /// color.
        /// </summary>
        private TextBox txtBxDnBwAUsed;
        private TextBox txtBxDnBwBUsed;
        private TextBox txtBxUpBwAUsed;
        private Label lblOutgoingBW;
        private TextBox txtBxUpBwBUsed;
        private Label lblIncomingBW;
        /// <summary>
        /// This groupBox3 is the Outgoing Slots group. It holds txtBxNumUpSlotsA and
        /// txtBxNumDnSlotsB on its Total row, and the two Contribute boxes on its Added row.
        /// </summary>
        private GroupBox groupBox3;
        private Label lblOutBside;
        private Label lblOutAside;
        private TextBox txtBxContributeUp;
        private TextBox txtBxContributeDwn;
        private TextBox txtBxNumDnSlotsA;
        private Label lblAddedSlots;
        private TextBox txtBxNumDnSlotsB;
        private Label lblOutgoingSlots;
        /// <summary>
        /// This groupBox2 is the Incoming Slots group. It holds txtBxNumDnSlotsA and
        /// txtBxNumUpSlotsB on its Incoming row, and the two Consume boxes on its Used row.
        /// </summary>
        private GroupBox groupBox2;
        private TextBox txtBxConsumeDwn;
        private TextBox txtBxConsumeUp;
        private TextBox txtBxNumUpSlotsA;
        private Label lblInBside;
        private Label lblUsedSlots;
        private TextBox txtBxNumUpSlotsB;
        private Label lblInAside;
        private Label lblIncomingSlots;
        /// <summary>
        /// The LED has no image until a load runs with automatic slot calculation on. After that,
        /// it shows either Green_led or Red_led.
        /// </summary>
        private PictureBox picBxBW;
        /// <summary>
        /// Cell 0 of every row comes from this column. It holds a stream or tunnel ID that the
        /// double-click handler unboxes as an int.
        /// </summary>
        private DataGridViewTextBoxColumn dgStreamID;
        /// <summary>
        /// The header reads "Stream Name" by default. The node constructor renames it to "Link_ID"
        /// for nodes where IsDemeter returns false.
        /// </summary>
        private DataGridViewTextBoxColumn dgStreamName;
        private DataGridViewTextBoxColumn dgStreamType;
        private DataGridViewTextBoxColumn dgStatus;
        private DataGridViewTextBoxColumn dgStreamDirection;
        private DataGridViewTextBoxColumn dgStreamSlotsUsed;
        /// <summary>
        /// The designer width is 105. GetSlotInfo uses 105 as its base when it widens this column
        /// for long slot lists.
        /// </summary>
        private DataGridViewTextBoxColumn dgStreamBusSlots;

        /// <summary>
        /// This builds the controls with designer positions only. Nothing is scaled or loaded, so
        /// the grid stays empty until loadNodeLevelStreamView is called.
        /// </summary>
        public adi_a2b_nodelevel_streaminfo_page()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// pNode must be non-null, because it is dereferenced for IsDemeter before any loading
        /// happens.
        /// </summary>
        public adi_a2b_nodelevel_streaminfo_page(SizeF CurrScaleDimension, ADI_A2B_NODE pNode)
        {
            // The columns and controls exist only after InitializeComponent. The header rename and
            // the scaling below depend on it running first.
            InitializeComponent();

            // For nodes other than those reported by IsDemeter, the name column is titled Link_ID
            // instead.
            if (!pNode.IsDemeter())
            {
                dgStreamName.HeaderText = "Link_ID";
            }

            // Controls are scaled before the grid is filled. This way a Bus Slots width widened by
            // GetSlotInfo is not reset afterwards.
            ScaleStreamViewTab(CurrScaleDimension);
            loadNodeLevelStreamView(pNode);
        }


        /// <summary>
        /// Runs when a cell is double-clicked. It brings an open scheduling window to the front if
        /// one exists; otherwise it opens the definition dialog for the stream whose ID and name
        /// match the clicked row.
        /// </summary>
        private void dgNodeLevelStreamView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            bool bModuleSchedOpen = false;
            string SearchStreamName = "";
            // These starting values are overwritten just before the row search, which sets the
            // same pair again.
            int SearchStreamId = 0xfffff;

            // The scheduling window is found by its exact title text. If the title changes, it
            // will not be detected, and the stream dialog opens alongside it.
            foreach (Form f in Application.OpenForms)
            {
                if (f.Text == "Module Scheduling")
                {
                    bModuleSchedOpen = true;
                    // The first form with a matching title gets focus, and the search stops there.
                    // That flag later stops the stream dialog from opening.
                    f.Focus();
                    break;
                }
            }

            // item stays null when no shared stream matches. In that case the dialog step below is
            // skipped.
            RALDAREN_A2B_STREAM item = null;
            SearchStreamName = "";
            SearchStreamId = 0xfffff;
            // The double-clicked row is used, as SelectionChanged clears every selection at once.
            // On the header row (index -1) the search keeps the 0xfffff ID and an empty name, so
            // normally no stream matches and no dialog opens.
            for (int i = 0; i < dgNodeLevelStreamView.Rows.Count; i++)
            {
                // The loop only serves to find row e.RowIndex. An index outside the grid's rows
                // matches nothing, so the search values keep their starting settings.
                if (i == e.RowIndex)
                {
                    // This cast needs cell 0 to hold an int. Stream and tunnel IDs are written to
                    // that cell by the row builders.
                    SearchStreamId = (int)(dgNodeLevelStreamView.Rows[i].Cells[0].Value);
                    SearchStreamName = dgNodeLevelStreamView.Rows[i].Cells[1].Value.ToString();
                    break;
                }
            }

            // Any exception in the lookup or in showing the dialog is reported as the stream name
            // being unavailable.
            try
            {
                // A linear scan of the shared list, where the first entry matching both name and
                // ID wins.
                for (int i = 0; i < ADI_A2B_SharedObjects.StreamInfo.Count; i++)
                {
                    // A stream must match on both name and ID. This matters because tunnel rows
                    // share an ID and name across their two directions.
                    if ((ADI_A2B_SharedObjects.StreamInfo[i].StreamName == SearchStreamName) && (ADI_A2B_SharedObjects.StreamInfo[i].StreamID == SearchStreamId))
                    {
                        item = ADI_A2B_SharedObjects.StreamInfo[i];
                        break;
                    }

                }

                // The definition dialog is modal and opens only when the scheduling window was not
                // found open.
                if (!bModuleSchedOpen && (item != null))
                {
                    // ShowDialog blocks this handler until the dialog is closed.
                    var streamdef = new StreamDef(item);
                    streamdef.ShowDialog();
                }
            }
            catch (Exception)
            {
                // This is the single message shown for every failure inside the try block, whether
                // in the lookup or in the dialog.
                SigmaMessageBox.Show("Stream Name not avaliable", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each bandwidth figure is the slot count times 48, divided by 1000, and shown as Mbps.
        /// For example, 10 slots give 10 * 48 / 1000 = 0.48 Mbps. The results land in the four
        /// fields and are read right after by the limit checks in loadNodeLevelStreamView.
        /// </summary>
        private void calculateNodeBW(ADI_A2B_NODE pNode)
        {
            // The literals 48.0 and 1000.0 keep the arithmetic in double. One slot gives 48.0 /
            // 1000.0 = 0.048 rather than being truncated.
            UpBWAused = (pNode.BWInfo.nUpBWA * 48.0) / 1000.0;

            // Each field uses its own count from BWInfo. The down B figure comes from nDwnBWB, not
            // from any slot total shown in the grid.
            DnBWBused = (pNode.BWInfo.nDwnBWB * 48.0) / 1000.0;

            // The up B figure comes from nUpBWB. It appears in txtBxUpBwBUsed, which the designer
            // places on the Incoming row of the Bandwidth group.
            UpBWBused = (pNode.BWInfo.nUpBWB * 48.0) / 1000.0;

            // The down A figure comes from nDwnBWA. It appears in txtBxDnBwAUsed, also on the
            // Incoming row.
            DnBWAused = (pNode.BWInfo.nDwnBWA * 48.0) / 1000.0;
        }

        /// <summary>
        /// Public, so it can be called again to refresh the same page. Each call starts by clearing
        /// the grid, so rows never pile up across reloads.
        /// </summary>
        public void loadNodeLevelStreamView(ADI_A2B_NODE pNode)
        {
            // The rows are cleared before any early return. Even when nothing is loaded, rows from
            // an earlier node disappear.
            dgNodeLevelStreamView.Rows.Clear();
            // isMaster affects only the sink lists. There it decides whether nChnSkip is
            // subtracted from the slot count.
            var isMaster = pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER;

            // With no stream settings, the grid stays cleared and the slot and bandwidth boxes
            // keep whatever an earlier load wrote.
            if (ADI_A2B_SharedObjects.StreamSettings == null)
            {
                return;
            }

            // The method returns only when all four lists are null. If just some are null, those
            // lists are skipped one by one below.
            if (pNode.DwnSinkStreamList == null && pNode.UpSinkStreamList == null && pNode.DwnSourceStreamList == null && pNode.UpSourceStreamList == null)
            {
                return;
            }

            // Rows, totals and bandwidth are filled only while automatic slot calculation is on.
            // Otherwise the grid is left empty after the clear above.
            if (ADI_A2B_SharedObjects.StreamSettings.bAutoSlotCalc == true)
            {
                //  Populate Streams INFO
                if (pNode.DwnSinkStreamList != null)
                {
                    // Each down sink adds one Tomato-colored "Used" row labelled Incoming.
                    for (int i = 0; i < pNode.DwnSinkStreamList.Count; i++)
                    {
                        var SlotInfo = "";
                        int SlotIndex = 0;
                        int NumOfSlots;

                        if (isMaster)
                        {
                            // A master shows the full nNumSlots bus slots. For example, 8 slots
                            // with 2 skipped still list 8 slots.
                            NumOfSlots = pNode.DwnSinkStreamList[i].nNumSlots;
                        }
                        else
                        {
                            // A non-master sink shows nNumSlots minus nChnSkip bus slots. For
                            // example, 8 slots with 2 skipped list 6 slots. The master uses the
                            // full count. UpdateStreamInfo applies the same rule to the Slots
                            // column, so the two cells agree.
                            NumOfSlots = pNode.DwnSinkStreamList[i].nNumSlots - pNode.DwnSinkStreamList[i].nChnSkip;
                        }

                        // Both the row and the skip-adjusted slot count come from this same list
                        // entry.
                        var DwnSink = pNode.DwnSinkStreamList[i];
                        var Action = UsedDwn;
                        var StreamName = DwnSink.StreamName;

                        // The slot index is looked up by stream name. Dictionary indexing throws
                        // if the name has no entry, so every stream in the list needs a matching
                        // key in DwnConsumeSlotIndexByName. The same holds for the other lists and
                        // their maps below.
                        SlotIndex = pNode.DwnConsumeSlotIndexByName[StreamName];
                        // SlotInfo becomes NumOfSlots consecutive numbers starting at SlotIndex. A
                        // skip-adjusted count of zero or less gives an empty Bus Slots cell.
                        GetSlotInfo(ref SlotInfo, NumOfSlots, SlotIndex, "D");

                        // isMaster is passed on so that the Slots column uses the same count as
                        // the slot string built above.
                        UpdateStreamInfo(DwnSink, Color.Tomato, Action, SlotInfo, DirectionDwn, isMaster);
                    }
                }

                if (pNode.UpSinkStreamList != null)
                {
                    // Up sinks follow the down sink rules, but use the up consume map and the
                    // Outgoing label.
                    for (int i = 0; i < pNode.UpSinkStreamList.Count; i++)
                    {
                        var SlotInfo = "";
                        int SlotIndex = 0;
                        int NumOfSlots;

                        if (isMaster)
                        {
                            NumOfSlots = pNode.UpSinkStreamList[i].nNumSlots;
                        }
                        else
                        {
                            // The same skip rule applies here. For example, 4 slots with 1 skipped
                            // list 3 slots on a non-master node.
                            NumOfSlots = pNode.UpSinkStreamList[i].nNumSlots - pNode.UpSinkStreamList[i].nChnSkip;
                        }

                        var UpSink = pNode.UpSinkStreamList[i];
                        var Action = UsedUp;
                        var StreamName = UpSink.StreamName;

                        // A stream name missing from UpConsumeSlotIndexByName throws
                        // KeyNotFoundException, and the load stops there.
                        SlotIndex = pNode.UpConsumeSlotIndexByName[StreamName];
                        GetSlotInfo(ref SlotInfo, NumOfSlots, SlotIndex, "U");

                        UpdateStreamInfo(UpSink, Color.Tomato, Action, SlotInfo, DirectionUP, isMaster);
                    }
                }

                if (pNode.DwnSourceStreamList != null)
                {
                    // Down sources add LightGreen "Added" rows. They always use the full
                    // nNumSlots, with no skip adjustment.
                    for (int i = 0; i < pNode.DwnSourceStreamList.Count; i++)
                    {
                        var Action = AddedDwn;
                        int SlotIndex = 0;
                        var SlotInfo = "";
                        var DwnSource = pNode.DwnSourceStreamList[i];
                        var StreamName = DwnSource.StreamName;

                        // Source streams take their start slot from the contribute map, not from
                        // the consume map the sinks use.
                        SlotIndex = pNode.DwnContributeSlotIndexByName[StreamName];
                        // The full slot count is used here, so Bus Slots and the Slots column both
                        // show nNumSlots.
                        GetSlotInfo(ref SlotInfo, DwnSource.nNumSlots, SlotIndex, "D");

                        // No master flag is passed. The "Added" text already sends the row to the
                        // full-count branch in UpdateStreamInfo.
                        UpdateStreamInfo(DwnSource, Color.LightGreen, Action, SlotInfo, DirectionDwn);
                    }
                }

                if (pNode.UpSourceStreamList != null)
                {
                    // Up sources mirror down sources, using the up contribute map and the Outgoing
                    // label.
                    for (int i = 0; i < pNode.UpSourceStreamList.Count; i++)
                    {
                        var Action = AddedUp;
                        int SlotIndex = 0;
                        var SlotInfo = "";
                        var UpSource = pNode.UpSourceStreamList[i];
                        var StreamName = UpSource.StreamName;

                        // The lookup uses the same name-keyed pattern, so every up source needs an
                        // entry in UpContributeSlotIndexByName.
                        SlotIndex = pNode.UpContributeSlotIndexByName[StreamName];
                        GetSlotInfo(ref SlotInfo, UpSource.nNumSlots, SlotIndex, "U");

                        UpdateStreamInfo(UpSource, Color.LightGreen, Action, SlotInfo, DirectionUP);
                    }
                }

                // Pass-thru rows are listed only for slave nodes. A master never shows them, even
                // if its pass lists are filled.
                if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                {
                    if (pNode.PassDNStreamList != null)
                    {
                        // Each down pass stream adds a Yellow pass-thru row labelled Incoming,
                        // with the full nNumSlots.
                        for (int i = 0; i < pNode.PassDNStreamList.Count; i++)
                        {
                            var Action = PassInfoDwn;
                            int SlotIndex = 0;
                            var SlotInfo = "";
                            var DwnPass = pNode.PassDNStreamList[i];
                            var StreamName = DwnPass.StreamName;

                            // Pass streams use their own index map, separate from the consume and
                            // contribute maps.
                            SlotIndex = pNode.PassDwnSlotIndexByName[StreamName];
                            GetSlotInfo(ref SlotInfo, DwnPass.nNumSlots, SlotIndex, "D");

                            UpdateStreamInfo(DwnPass, Color.Yellow, Action, SlotInfo, DirectionDwn);
                        }
                    }

                    if (pNode.PassUPStreamList != null)
                    {
                        // Up pass streams mirror the down pass rows, with the Outgoing label and
                        // the PassUpSlotIndexByName map.
                        for (int i = 0; i < pNode.PassUPStreamList.Count; i++)
                        {
                            var Action = PassInfoUP;
                            int SlotIndex;
                            var SlotInfo = "";
                            var UpPass = pNode.PassUPStreamList[i];
                            var StreamName = UpPass.StreamName;

                            // A missing name here stops the load before the tunnel rows, totals
                            // and bandwidth checks run.
                            SlotIndex = pNode.PassUpSlotIndexByName[StreamName];
                            GetSlotInfo(ref SlotInfo, UpPass.nNumSlots, SlotIndex, "U");

                            UpdateStreamInfo(UpPass, Color.Yellow, Action, SlotInfo, DirectionUP);
                        }
                    }
                }


                // Tunnel rows are appended after all stream rows, so they always appear at the
                // bottom of the grid.
                UpdateTunnelInfo(pNode);

                //  Update Node's BW INFO
                calculateNodeBW(pNode);

                // The down A-side total goes into the Incoming Slots group and the down B-side
                // total into the Outgoing Slots group, following the designer's placement of these
                // boxes.
                txtBxNumDnSlotsA.Text = pNode.BWInfo.nTotalDN_A.ToString();
                txtBxNumDnSlotsB.Text = pNode.BWInfo.nTotalDN_B.ToString();
                // The up A-side total goes into the Outgoing Slots group and the up B-side total
                // into the Incoming Slots group.
                txtBxNumUpSlotsA.Text = pNode.BWInfo.nTotalUP_A.ToString();
                txtBxNumUpSlotsB.Text = pNode.BWInfo.nTotalUP_B.ToString();
                // The consume counts fill the Used row of the Incoming group. The contributed
                // counts fill the Added row of the Outgoing group.
                txtBxConsumeDwn.Text = pNode.BWInfo.nConsumeDwn.ToString();
                txtBxConsumeUp.Text = pNode.BWInfo.nConsumeUP.ToString();
                txtBxContributeDwn.Text = pNode.BWInfo.nContributedDwn.ToString();
                txtBxContributeUp.Text = pNode.BWInfo.nContributedUP.ToString();

                // "0.######" shows up to six decimals and drops trailing zeros. For example, 0.48
                // prints as "0.48 Mbps" and zero prints as "0 Mbps".
                txtBxUpBwAUsed.Text = string.Format("{0:0.######} Mbps", UpBWAused);
                txtBxDnBwBUsed.Text = string.Format("{0:0.######} Mbps", DnBWBused);
                txtBxUpBwBUsed.Text = string.Format("{0:0.######} Mbps", UpBWBused);
                txtBxDnBwAUsed.Text = string.Format("{0:0.######} Mbps", DnBWAused);

                // All four boxes and the LED are reset to green before the checks. The panel is
                // reloaded for each node, so this clears any red left over from an earlier load.
                txtBxUpBwAUsed.BackColor = Color.LightGreen;
                txtBxDnBwAUsed.BackColor = Color.LightGreen;
                txtBxUpBwBUsed.BackColor = Color.LightGreen;
                txtBxDnBwBUsed.BackColor = Color.LightGreen;
                picBxBW.Image = Properties.Resources.Green_led;

                // Each side is tested alone against 48.0. After that, every pairing of an up
                // figure with a down figure is tested against the same limit, so 30 + 20 = 50
                // turns both boxes red even though each is below 48 by itself. These checks only
                // ever set red. The green reset above must therefore run first, or a node that
                // drops back under the limit would stay red.
                if (UpBWAused > 48.0)
                {
                    // In slot terms, a single figure turns red only above 1000 slots, because 1000
                    // * 48 / 1000 = 48.0 is not above the limit. Any checked pair turns red once
                    // its slot counts add up past 1000.
                    txtBxUpBwAUsed.BackColor = Color.LightSalmon;
                    picBxBW.Image = Properties.Resources.Red_led;
                }
                // Every check that fails sets the LED to red, so the LED ends red if any one of
                // the checks failed.
                if (DnBWBused > 48.0)
                {
                    txtBxDnBwBUsed.BackColor = Color.LightSalmon;
                    picBxBW.Image = Properties.Resources.Red_led;
                }
                if (DnBWAused > 48.0)
                {
                    txtBxDnBwAUsed.BackColor = Color.LightSalmon;
                    picBxBW.Image = Properties.Resources.Red_led;
                }
                if (UpBWBused > 48.0)
                {
                    txtBxUpBwBUsed.BackColor = Color.LightSalmon;
                    picBxBW.Image = Properties.Resources.Red_led;
                }
                // This is the B-side sum. For example, 600 up plus 500 down slots give 28.8 + 24.0
                // = 52.8, which turns both B boxes red.
                if ((UpBWBused + DnBWBused) > 48.0)
                {
                    txtBxUpBwBUsed.BackColor = Color.LightSalmon;
                    txtBxDnBwBUsed.BackColor = Color.LightSalmon;
                    picBxBW.Image = Properties.Resources.Red_led;
                }
                // This is the A-side sum, with the same limit as the B-side sum.
                if ((UpBWAused + DnBWAused) > 48.0)
                {
                    txtBxUpBwAUsed.BackColor = Color.LightSalmon;
                    txtBxDnBwAUsed.BackColor = Color.LightSalmon;
                    picBxBW.Image = Properties.Resources.Red_led;
                }
                // This cross check pairs up B with down A. It can turn red even when both the
                // A-side and the B-side sums are under 48.
                if ((UpBWBused + DnBWAused) > 48.0)
                {
                    txtBxUpBwBUsed.BackColor = Color.LightSalmon;
                    txtBxDnBwAUsed.BackColor = Color.LightSalmon;
                    picBxBW.Image = Properties.Resources.Red_led;
                }
                // The last cross check pairs up A with down B. Together these four checks cover
                // every up-down pairing.
                if ((UpBWAused + DnBWBused) > 48.0)
                {
                    txtBxUpBwAUsed.BackColor = Color.LightSalmon;
                    txtBxDnBwBUsed.BackColor = Color.LightSalmon;
                    picBxBW.Image = Properties.Resources.Red_led;
                }

                // Selection is cleared again after loading, so no row looks chosen once the page
                // appears.
                dgNodeLevelStreamView.ClearSelection();
            }
        }

        /// <summary>
        /// Builds a comma-separated list of consecutive slot numbers starting at SlotIndex. For
        /// example, 3 slots from index 5 give "5,6,7". A count of zero or less leaves the string
        /// empty. Any earlier content of busslots is discarded.
        /// </summary>
        private void GetSlotInfo(ref string busslots, int nNumSlots, int SlotIndex, string up_down)
        {
            // The ref string is reset first, so callers can reuse one variable across calls.
            busslots = "";
            // A count of zero or less skips the loop, which leaves the string empty and the column
            // width unchanged.
            for (int i = 0; i < nNumSlots; i++)
            {
                // Slot numbers are plain offsets from SlotIndex. For example, index 12 with 2
                // slots gives "12,13".
                busslots += (SlotIndex + i).ToString();

                // A comma follows every number except the last, so the list never ends with a
                // comma.
                if (i != (nNumSlots - 1))
                {
                    busslots += ',';
                }
            }

            // Strings longer than 20 characters widen the Bus Slots column by 4 pixels per extra
            // character. For example, 25 characters give 105 + 5 * 4 = 125. The column is only
            // widened here, never narrowed, so it keeps the widest width reached.
            if (busslots.Length > 20)
            {
                var length_increase = (busslots.Length - 20);
                dgStreamBusSlots.Width = 105 + (length_increase * 4);
            }
        }

        /// <summary>
        /// Appends one row for a stream and fills it through the last row index. Because of this,
        /// Rows.Add must come before the cell writes.
        /// </summary>
        private void UpdateStreamInfo(RALDAREN_A2B_STREAM CurrStream, Color ColorInfo, string Action, string SlotInfo, string FlowInfo, bool Master = false)
        {
            //  For Streams list, update streams list and view selected..
            dgNodeLevelStreamView.Rows.Add();

            // The double-click handler unboxes this cell as an int, so the value stored here must
            // be a boxed int.
            dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamID"].Value = CurrStream.StreamID;
            dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamName"].Value = CurrStream.StreamName;
            // Stream rows are always typed "I2S", while tunnel and leak rows are typed "I2C".
            dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamType"].Value = "I2S";

            // The color goes on the Status cell only, not on the whole row.
            dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStatus"].Style.BackColor = ColorInfo;
            dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStatus"].Value = Action;

            // Only a non-master "Used" row subtracts nChnSkip. Master defaults to false, and added
            // and pass-thru rows pass no flag, but those take the else branch anyway because their
            // Action text is "Added" or "Pass-thru".
            if (!Master && (Action == UsedDwn || Action == UsedUp))
            {
                // For example, a non-master "Used" row with 8 slots and 2 skipped shows 6 here.
                // The sink builders list the same 6 bus slots.
                dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamSlotsUsed"].Value = CurrStream.nNumSlots - CurrStream.nChnSkip;
            }
            else
            {
                dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamSlotsUsed"].Value = CurrStream.nNumSlots;
            }

            // FlowInfo is the Incoming or Outgoing label that the caller chose from the list's
            // direction.
            dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamDirection"].Value = FlowInfo;
            // SlotInfo is the string GetSlotInfo built earlier. It is stored as is, with no check
            // against the Slots count.
            dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamBusSlots"].Value = SlotInfo;

            // This sets the same alternating style on every call. Repeating it for each row has no
            // further effect.
            dgNodeLevelStreamView.AlternatingRowsDefaultCellStyle.BackColor = SystemColors.Control;
            // Selection is cleared after each append, so a newly added row is never left
            // highlighted.
            dgNodeLevelStreamView.ClearSelection();
        }

        /// <summary>
        /// A scheduled tunnel gives two rows, one downstream and one upstream, both with the same
        /// ID and name. At the start of the tunnel, the status shows the node's tunnel position in
        /// sky blue. At any other role it shows pass-thru in gray.
        /// </summary>
        private void UpdateTunnelInfo(ADI_A2B_NODE pNode)
        {
            // One slot string and one direction variable are reused for every tunnel and leak row.
            // Each one is rebuilt before its row is added.
            var BusSlotInfo = "";
            // The first tunnel row is the downstream one, so the direction starts as Incoming.
            var FlowInfo = DirectionDwn;

            // A tunnel with no stream, or one that is not scheduled, adds no tunnel rows. The leak
            // lists below are still walked either way.
            if (pNode.TunnelInfo.tunnelstream != null && pNode.TunnelInfo.tunnelstream.schedule)
            {
                // Downstream tunnel slots start at dwnOffset and run for numDwnSlots.
                GetSlotInfo(ref BusSlotInfo, pNode.TunnelInfo.tunnelstream.numDwnSlots, pNode.TunnelInfo.tunnelstream.dwnOffset, "D");

                // The row is appended before its cells are filled, because every write below
                // targets the last row.
                dgNodeLevelStreamView.Rows.Add();
                //  Downstream Scheduled Tunnel
                dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamID"].Value = pNode.TunnelInfo.tunnelstream.tunnelID;
                dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamName"].Value = pNode.TunnelInfo.tunnelstream.tunnelName;
                dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamType"].Value = "I2C";
                // Only the ACTIVE role shows the node's tunnel position text in sky blue. Every
                // other role shows pass-thru in gray.
                if (pNode.TunnelInfo.role == RALDAREN_A2B_TUNNEL_PARICIPENT.ACTIVE)
                {
                    dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStatus"].Style.BackColor = Color.SkyBlue;
                    // The status text comes from GetTunnelPosition, not from one of the fixed
                    // strings.
                    dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStatus"].Value = pNode.GetTunnelPosition();
                }
                else
                {
                    dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStatus"].Value = PassInfoDwn;
                    dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStatus"].Style.BackColor = Color.LightGray;
                }
                dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamDirection"].Value = FlowInfo;
                // The Slots cell shows numDwnSlots without any skip adjustment.
                dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamSlotsUsed"].Value = pNode.TunnelInfo.tunnelstream.numDwnSlots;
                dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamBusSlots"].Value = BusSlotInfo;

                // The shared variables are reset before the upstream row, so downstream values do
                // not carry over.
                BusSlotInfo = "";
                FlowInfo = DirectionUP;

                // Upstream tunnel slots start at upOffset and run for numUpSlots.
                GetSlotInfo(ref BusSlotInfo, pNode.TunnelInfo.tunnelstream.numUpSlots, pNode.TunnelInfo.tunnelstream.upOffset, "U");
                dgNodeLevelStreamView.Rows.Add();
                //  Upstream Scheduled Tunnel
                dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamID"].Value = pNode.TunnelInfo.tunnelstream.tunnelID;
                dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamName"].Value = pNode.TunnelInfo.tunnelstream.tunnelName;
                dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamType"].Value = "I2C";
                // The upstream row uses the same role rule as the downstream one, so both rows
                // share one status.
                if (pNode.TunnelInfo.role == RALDAREN_A2B_TUNNEL_PARICIPENT.ACTIVE)
                {
                    dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStatus"].Style.BackColor = Color.SkyBlue;
                    dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStatus"].Value = pNode.GetTunnelPosition();
                }
                else
                {
                    dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStatus"].Style.BackColor = Color.LightGray;
                    dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStatus"].Value = PassInfoUP;
                }
                dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamDirection"].Value = FlowInfo;
                // The upstream Slots cell shows numUpSlots, which can differ from the downstream
                // count.
                dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamSlotsUsed"].Value = pNode.TunnelInfo.tunnelstream.numUpSlots;
                dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamBusSlots"].Value = BusSlotInfo;
            }

            // Only leaks marked schedule get a row. Each leak adds a single pass-thru row in its
            // own direction.
            for (int i = 0; i < pNode.TunnelInfo.dwnstreamLeak.Count; i++)
            {
                // TunnelInfo and both leak lists are read with no null check. They must exist even
                // when the node has no tunnel.
                if (pNode.TunnelInfo.dwnstreamLeak[i].schedule == true)
                {
                    BusSlotInfo = "";
                    FlowInfo = DirectionDwn;
                    // Each scheduled downstream leak lists numDwnSlots slots from dwnOffset.
                    GetSlotInfo(ref BusSlotInfo, pNode.TunnelInfo.dwnstreamLeak[i].numDwnSlots, pNode.TunnelInfo.dwnstreamLeak[i].dwnOffset, "D");
                    dgNodeLevelStreamView.Rows.Add();
                    //  Downstream leak
                    dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamID"].Value = pNode.TunnelInfo.dwnstreamLeak[i].tunnelID;
                    dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamName"].Value = pNode.TunnelInfo.dwnstreamLeak[i].tunnelName;
                    dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamType"].Value = "I2C";
                    dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStatus"].Value = PassInfoDwn;
                    dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStatus"].Style.BackColor = Color.LightGray;
                    dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamDirection"].Value = FlowInfo;
                    // Leak rows are always gray pass-thru rows, whatever the node's tunnel role.
                    dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamSlotsUsed"].Value = pNode.TunnelInfo.dwnstreamLeak[i].numDwnSlots;
                    dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamBusSlots"].Value = BusSlotInfo;
                }
            }

            // Upstream leaks are walked after all downstream leaks, so they appear last in the
            // grid.
            for (int i = 0; i < pNode.TunnelInfo.UpstreamLeak.Count; i++)
            {
                if (pNode.TunnelInfo.UpstreamLeak[i].schedule == true)
                {
                    BusSlotInfo = "";
                    FlowInfo = DirectionUP;
                    // The slot list for an upstream leak starts at upOffset and runs for
                    // numUpSlots.
                    GetSlotInfo(ref BusSlotInfo, pNode.TunnelInfo.UpstreamLeak[i].numUpSlots, pNode.TunnelInfo.UpstreamLeak[i].upOffset, "D");

                    dgNodeLevelStreamView.Rows.Add();
                    //  Upstream Leak
                    dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamID"].Value = pNode.TunnelInfo.UpstreamLeak[i].tunnelID;
                    dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamName"].Value = pNode.TunnelInfo.UpstreamLeak[i].tunnelName;
                    dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamType"].Value = "I2C";
                    dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStatus"].Value = PassInfoUP;
                    dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStatus"].Style.BackColor = Color.LightGray;
                    dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamDirection"].Value = FlowInfo;
                    dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamSlotsUsed"].Value = pNode.TunnelInfo.UpstreamLeak[i].numUpSlots;
                    dgNodeLevelStreamView.Rows[dgNodeLevelStreamView.Rows.Count - 1].Cells["dgStreamBusSlots"].Value = BusSlotInfo;

                }
            }

            // This matches the style set by UpdateStreamInfo. It still applies when only tunnel
            // rows were added.
            dgNodeLevelStreamView.AlternatingRowsDefaultCellStyle.BackColor = SystemColors.Control;
            dgNodeLevelStreamView.ClearSelection();
        }

        /// <summary>
        /// The base coordinates repeat the designer values, so both places must change together.
        /// Each point and size is scaled by the current scale factor.
        /// </summary>
        private void ScaleStreamViewTab(SizeF CurrScaleDimension)
        {
            // Each call scales a designer point. The panel's origin at (12, 12) becomes the scaled
            // origin.
            pnlNodeLevelStreamView.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(12, 12));
            // Sizes are built by passing a scaled Point to the Size(Point) constructor, so width
            // and height use the same scaling as locations.
            pnlNodeLevelStreamView.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(507, 500)));

            // The stats group sits directly below the grid: the grid spans y 0 to 382 and the
            // group starts at y 383.
            gpBxNodeLevelStats.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(3, 383));
            gpBxNodeLevelStats.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(501, 115)));

            // The three group boxes sit side by side at x 4, 163 and 323 inside the stats group.
            groupBox4.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(323, 16));
            groupBox4.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(172, 95)));

            // The locations of child controls are relative to their own group box, not to the
            // panel.
            lblBwBside.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(124, 23));
            lblBwBside.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(38, 13)));

            picBxBW.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(19, 19));
            picBxBW.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(26, 17)));

            lblBwAside.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(75, 22));
            lblBwAside.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(38, 13)));

            txtBxDnBwAUsed.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(78, 39));
            txtBxDnBwAUsed.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(35, 20)));

            txtBxDnBwBUsed.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(127, 65));
            txtBxDnBwBUsed.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(35, 20)));

            txtBxUpBwAUsed.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(78, 65));
            txtBxUpBwAUsed.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(35, 20)));
            
            lblOutgoingBW.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(7, 68));
            lblOutgoingBW.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(50, 13)));

            txtBxUpBwBUsed.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(127, 40));
            txtBxUpBwBUsed.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(35, 20)));
            
            lblIncomingBW.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(7, 42));
            lblIncomingBW.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(50, 13)));

            groupBox3.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(163, 16));
            groupBox3.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(150, 95)));

            lblOutBside.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(106, 23));
            lblOutBside.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(38, 13)));

            lblOutAside.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(62, 23));
            lblOutAside.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(38, 13)));

            txtBxNumUpSlotsA.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(65, 40));
            txtBxNumUpSlotsA.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(30, 20)));

            txtBxContributeUp.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(66, 65));
            txtBxContributeUp.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(30, 20)));

            txtBxContributeDwn.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(109, 65));
            txtBxContributeDwn.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(30, 20)));

            lblAddedSlots.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(4, 69));
            lblAddedSlots.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(38, 13)));

            txtBxNumDnSlotsB.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(109, 40));
            txtBxNumDnSlotsB.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(30, 20)));

            lblOutgoingSlots.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(4, 43));
            lblOutgoingSlots.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(50, 13)));
            
            groupBox2.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(4, 16));
            groupBox2.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(150, 95)));

            txtBxConsumeDwn.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(65, 65));
            txtBxConsumeDwn.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(30, 20)));

            txtBxConsumeUp.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(108, 65));
            txtBxConsumeUp.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(30, 20)));

            lblInBside.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(105, 23));
            lblInBside.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(38, 13)));

            txtBxNumDnSlotsA.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(65, 39));
            txtBxNumDnSlotsA.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(30, 20)));

            lblUsedSlots.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(4, 68));
            lblUsedSlots.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(32, 13)));

            txtBxNumUpSlotsB.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(108, 40));
            txtBxNumUpSlotsB.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(30, 20)));

            lblInAside.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(61, 23));
            lblInAside.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(38, 13)));

            lblIncomingSlots.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(4, 43));
            lblIncomingSlots.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(50, 13)));

            // The grid is placed last. Each control is set on its own, so the order of these steps
            // does not change the result.
            dgNodeLevelStreamView.Location = ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(1, 0));
            dgNodeLevelStreamView.Size = new Size(ScaleCoordinates.ScaleLocCoordinates(CurrScaleDimension, new Point(505, 382)));
        }

        /// <summary>
        /// Any selection is cleared as soon as it is made, so the grid always appears unselected.
        /// </summary>
        private void dgNodeLevelStreamView_SelectionChanged(object sender, EventArgs e)
        {
            //  Clear any cell selections sothat we don't confuse the user in the UI.
            dgNodeLevelStreamView.ClearSelection();
        }

        /// <summary>
        /// The container is released only on an explicit dispose, and only when it exists. Base
        /// disposal always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control with its designer position, then wires SelectionChanged and
        /// CellDoubleClick. The grid is made read-only, with full-row selection, single selection
        /// and no user-added rows. The page itself is set to 551 by 550, and ScaleStreamViewTab
        /// does not rescale that size.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle gridCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle streamIdStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle streamNameStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle streamTypeStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle statusStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle directionStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle slotsUsedStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle busSlotsStyle = new DataGridViewCellStyle();
            pnlNodeLevelStreamView = new Panel();
            gpBxNodeLevelStats = new GroupBox();
            groupBox4 = new GroupBox();
            lblBwBside = new Label();
            picBxBW = new PictureBox();
            lblBwAside = new Label();
            txtBxDnBwAUsed = new TextBox();
            txtBxDnBwBUsed = new TextBox();
            txtBxUpBwAUsed = new TextBox();
            lblOutgoingBW = new Label();
            txtBxUpBwBUsed = new TextBox();
            lblIncomingBW = new Label();
            groupBox3 = new GroupBox();
            lblOutBside = new Label();
            lblOutAside = new Label();
            txtBxNumUpSlotsA = new TextBox();
            txtBxContributeUp = new TextBox();
            txtBxContributeDwn = new TextBox();
            lblAddedSlots = new Label();
            txtBxNumDnSlotsB = new TextBox();
            lblOutgoingSlots = new Label();
            groupBox2 = new GroupBox();
            txtBxConsumeDwn = new TextBox();
            txtBxConsumeUp = new TextBox();
            lblInBside = new Label();
            txtBxNumDnSlotsA = new TextBox();
            lblUsedSlots = new Label();
            txtBxNumUpSlotsB = new TextBox();
            lblInAside = new Label();
            lblIncomingSlots = new Label();
            dgNodeLevelStreamView = new DataGridView();
            dgStreamID = new DataGridViewTextBoxColumn();
            dgStreamName = new DataGridViewTextBoxColumn();
            dgStreamType = new DataGridViewTextBoxColumn();
            dgStatus = new DataGridViewTextBoxColumn();
            dgStreamDirection = new DataGridViewTextBoxColumn();
            dgStreamSlotsUsed = new DataGridViewTextBoxColumn();
            dgStreamBusSlots = new DataGridViewTextBoxColumn();
            pnlNodeLevelStreamView.SuspendLayout();
            gpBxNodeLevelStats.SuspendLayout();
            groupBox4.SuspendLayout();
            ((ISupportInitialize)picBxBW).BeginInit();
            groupBox3.SuspendLayout();
            groupBox2.SuspendLayout();
            ((ISupportInitialize)dgNodeLevelStreamView).BeginInit();
            SuspendLayout();
            // 
            // pnlNodeLevelStreamView
            // 
            pnlNodeLevelStreamView.BackColor = Color.MintCream;
            pnlNodeLevelStreamView.Controls.Add(gpBxNodeLevelStats);
            pnlNodeLevelStreamView.Controls.Add(dgNodeLevelStreamView);
            pnlNodeLevelStreamView.Location = new Point(12, 12);
            pnlNodeLevelStreamView.Name = "pnlNodeLevelStreamView";
            pnlNodeLevelStreamView.Size = new Size(507, 500);
            pnlNodeLevelStreamView.TabIndex = 0;
            // 
            // gpBxNodeLevelStats
            // 
            gpBxNodeLevelStats.Controls.Add(groupBox4);
            gpBxNodeLevelStats.Controls.Add(groupBox3);
            gpBxNodeLevelStats.Controls.Add(groupBox2);
            gpBxNodeLevelStats.Location = new Point(3, 383);
            gpBxNodeLevelStats.Name = "gpBxNodeLevelStats";
            gpBxNodeLevelStats.Size = new Size(501, 115);
            gpBxNodeLevelStats.TabIndex = 42;
            gpBxNodeLevelStats.TabStop = false;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(lblBwBside);
            groupBox4.Controls.Add(picBxBW);
            groupBox4.Controls.Add(lblBwAside);
            groupBox4.Controls.Add(txtBxDnBwAUsed);
            groupBox4.Controls.Add(txtBxDnBwBUsed);
            groupBox4.Controls.Add(txtBxUpBwAUsed);
            groupBox4.Controls.Add(lblOutgoingBW);
            groupBox4.Controls.Add(txtBxUpBwBUsed);
            groupBox4.Controls.Add(lblIncomingBW);
            groupBox4.Location = new Point(323, 16);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(172, 95);
            groupBox4.TabIndex = 45;
            groupBox4.TabStop = false;
            groupBox4.Text = "Bandwidth";
            // 
            // lblBwBside
            // 
            lblBwBside.AutoSize = true;
            lblBwBside.Location = new Point(124, 23);
            lblBwBside.Name = "lblBwBside";
            lblBwBside.Size = new Size(38, 13);
            lblBwBside.TabIndex = 39;
            lblBwBside.Text = "B-side";
            // 
            // picBxBW
            // 
            picBxBW.Location = new Point(19, 19);
            picBxBW.Name = "picBxBW";
            picBxBW.Size = new Size(26, 17);
            picBxBW.TabIndex = 43;
            picBxBW.TabStop = false;
            // 
            // lblBwAside
            // 
            lblBwAside.AutoSize = true;
            lblBwAside.Location = new Point(75, 22);
            lblBwAside.Name = "lblBwAside";
            lblBwAside.Size = new Size(38, 13);
            lblBwAside.TabIndex = 40;
            lblBwAside.Text = "A-side";
            // 
            // txtBxDnBwAUsed
            // 
            txtBxDnBwAUsed.Enabled = false;
            txtBxDnBwAUsed.Location = new Point(78, 39);
            txtBxDnBwAUsed.Name = "txtBxDnBwAUsed";
            txtBxDnBwAUsed.Size = new Size(35, 20);
            txtBxDnBwAUsed.TabIndex = 38;
            // 
            // txtBxDnBwBUsed
            // 
            txtBxDnBwBUsed.Enabled = false;
            txtBxDnBwBUsed.Location = new Point(127, 65);
            txtBxDnBwBUsed.Name = "txtBxDnBwBUsed";
            txtBxDnBwBUsed.Size = new Size(35, 20);
            txtBxDnBwBUsed.TabIndex = 37;
            // 
            // txtBxUpBwAUsed
            // 
            txtBxUpBwAUsed.Enabled = false;
            txtBxUpBwAUsed.Location = new Point(78, 65);
            txtBxUpBwAUsed.Name = "txtBxUpBwAUsed";
            txtBxUpBwAUsed.Size = new Size(35, 20);
            txtBxUpBwAUsed.TabIndex = 33;
            // 
            // lblOutgoingBW
            // 
            lblOutgoingBW.AutoSize = true;
            lblOutgoingBW.Location = new Point(7, 68);
            lblOutgoingBW.Name = "lblOutgoingBW";
            lblOutgoingBW.Size = new Size(50, 13);
            lblOutgoingBW.TabIndex = 32;
            lblOutgoingBW.Text = "Outgoing";
            // 
            // txtBxUpBwBUsed
            // 
            txtBxUpBwBUsed.Enabled = false;
            txtBxUpBwBUsed.Location = new Point(127, 40);
            txtBxUpBwBUsed.Name = "txtBxUpBwBUsed";
            txtBxUpBwBUsed.Size = new Size(35, 20);
            txtBxUpBwBUsed.TabIndex = 31;
            // 
            // lblIncomingBW
            // 
            lblIncomingBW.AutoSize = true;
            lblIncomingBW.Location = new Point(7, 42);
            lblIncomingBW.Name = "lblIncomingBW";
            lblIncomingBW.Size = new Size(50, 13);
            lblIncomingBW.TabIndex = 31;
            lblIncomingBW.Text = "Incoming";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(lblOutBside);
            groupBox3.Controls.Add(lblOutAside);
            groupBox3.Controls.Add(txtBxNumUpSlotsA);
            groupBox3.Controls.Add(txtBxContributeUp);
            groupBox3.Controls.Add(txtBxContributeDwn);
            groupBox3.Controls.Add(lblAddedSlots);
            groupBox3.Controls.Add(txtBxNumDnSlotsB);
            groupBox3.Controls.Add(lblOutgoingSlots);
            groupBox3.Location = new Point(163, 16);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(150, 95);
            groupBox3.TabIndex = 45;
            groupBox3.TabStop = false;
            groupBox3.Text = "Outgoing Slots";
            // 
            // lblOutBside
            // 
            lblOutBside.AutoSize = true;
            lblOutBside.Location = new Point(106, 23);
            lblOutBside.Name = "lblOutBside";
            lblOutBside.Size = new Size(38, 13);
            lblOutBside.TabIndex = 39;
            lblOutBside.Text = "B-side";
            // 
            // lblOutAside
            // 
            lblOutAside.AutoSize = true;
            lblOutAside.Location = new Point(62, 23);
            lblOutAside.Name = "lblOutAside";
            lblOutAside.Size = new Size(38, 13);
            lblOutAside.TabIndex = 40;
            lblOutAside.Text = "A-side";
            // 
            // txtBxNumUpSlotsA
            // 
            txtBxNumUpSlotsA.Enabled = false;
            txtBxNumUpSlotsA.Location = new Point(65, 40);
            txtBxNumUpSlotsA.Name = "txtBxNumUpSlotsA";
            txtBxNumUpSlotsA.Size = new Size(30, 20);
            txtBxNumUpSlotsA.TabIndex = 33;
            // 
            // txtBxContributeUp
            // 
            txtBxContributeUp.Enabled = false;
            txtBxContributeUp.Location = new Point(66, 65);
            txtBxContributeUp.Name = "txtBxContributeUp";
            txtBxContributeUp.Size = new Size(30, 20);
            txtBxContributeUp.TabIndex = 38;
            // 
            // txtBxContributeDwn
            // 
            txtBxContributeDwn.Enabled = false;
            txtBxContributeDwn.Location = new Point(109, 65);
            txtBxContributeDwn.Name = "txtBxContributeDwn";
            txtBxContributeDwn.Size = new Size(30, 20);
            txtBxContributeDwn.TabIndex = 37;
            // 
            // lblAddedSlots
            // 
            lblAddedSlots.AutoSize = true;
            lblAddedSlots.Location = new Point(4, 69);
            lblAddedSlots.Name = "lblAddedSlots";
            lblAddedSlots.Size = new Size(38, 13);
            lblAddedSlots.TabIndex = 32;
            lblAddedSlots.Text = "Added";
            // 
            // txtBxNumDnSlotsB
            // 
            txtBxNumDnSlotsB.Enabled = false;
            txtBxNumDnSlotsB.Location = new Point(109, 40);
            txtBxNumDnSlotsB.Name = "txtBxNumDnSlotsB";
            txtBxNumDnSlotsB.Size = new Size(30, 20);
            txtBxNumDnSlotsB.TabIndex = 31;
            // 
            // lblOutgoingSlots
            // 
            lblOutgoingSlots.AutoSize = true;
            lblOutgoingSlots.Location = new Point(4, 43);
            lblOutgoingSlots.Name = "lblOutgoingSlots";
            lblOutgoingSlots.Size = new Size(50, 13);
            lblOutgoingSlots.TabIndex = 31;
            lblOutgoingSlots.Text = "Total";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(txtBxConsumeDwn);
            groupBox2.Controls.Add(txtBxConsumeUp);
            groupBox2.Controls.Add(lblInBside);
            groupBox2.Controls.Add(txtBxNumDnSlotsA);
            groupBox2.Controls.Add(lblUsedSlots);
            groupBox2.Controls.Add(txtBxNumUpSlotsB);
            groupBox2.Controls.Add(lblInAside);
            groupBox2.Controls.Add(lblIncomingSlots);
            groupBox2.Location = new Point(4, 16);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(150, 95);
            groupBox2.TabIndex = 44;
            groupBox2.TabStop = false;
            groupBox2.Text = "Incoming Slots";
            // 
            // txtBxConsumeDwn
            // 
            txtBxConsumeDwn.Enabled = false;
            txtBxConsumeDwn.Location = new Point(65, 65);
            txtBxConsumeDwn.Name = "txtBxConsumeDwn";
            txtBxConsumeDwn.Size = new Size(30, 20);
            txtBxConsumeDwn.TabIndex = 38;
            // 
            // txtBxConsumeUp
            // 
            txtBxConsumeUp.Enabled = false;
            txtBxConsumeUp.Location = new Point(108, 65);
            txtBxConsumeUp.Name = "txtBxConsumeUp";
            txtBxConsumeUp.Size = new Size(30, 20);
            txtBxConsumeUp.TabIndex = 37;
            // 
            // lblInBside
            // 
            lblInBside.AutoSize = true;
            lblInBside.Location = new Point(105, 23);
            lblInBside.Name = "lblInBside";
            lblInBside.Size = new Size(38, 13);
            lblInBside.TabIndex = 31;
            lblInBside.Text = "B-side";
            // 
            // txtBxNumDnSlotsA
            // 
            txtBxNumDnSlotsA.Enabled = false;
            txtBxNumDnSlotsA.Location = new Point(65, 39);
            txtBxNumDnSlotsA.Name = "txtBxNumDnSlotsA";
            txtBxNumDnSlotsA.Size = new Size(30, 20);
            txtBxNumDnSlotsA.TabIndex = 33;
            // 
            // lblUsedSlots
            // 
            lblUsedSlots.AutoSize = true;
            lblUsedSlots.Location = new Point(4, 68);
            lblUsedSlots.Name = "lblUsedSlots";
            lblUsedSlots.Size = new Size(32, 13);
            lblUsedSlots.TabIndex = 32;
            lblUsedSlots.Text = "Used";
            // 
            // txtBxNumUpSlotsB
            // 
            txtBxNumUpSlotsB.Enabled = false;
            txtBxNumUpSlotsB.Location = new Point(108, 40);
            txtBxNumUpSlotsB.Name = "txtBxNumUpSlotsB";
            txtBxNumUpSlotsB.Size = new Size(30, 20);
            txtBxNumUpSlotsB.TabIndex = 31;
            // 
            // lblInAside
            // 
            lblInAside.AutoSize = true;
            lblInAside.Location = new Point(61, 23);
            lblInAside.Name = "lblInAside";
            lblInAside.Size = new Size(38, 13);
            lblInAside.TabIndex = 32;
            lblInAside.Text = "A-side";
            // 
            // lblIncomingSlots
            // 
            lblIncomingSlots.AutoSize = true;
            lblIncomingSlots.Location = new Point(4, 43);
            lblIncomingSlots.Name = "lblIncomingSlots";
            lblIncomingSlots.Size = new Size(50, 13);
            lblIncomingSlots.TabIndex = 31;
            lblIncomingSlots.Text = "Incoming";
            // 
            // dgNodeLevelStreamView
            // 
            dgNodeLevelStreamView.AllowUserToAddRows = false;
            dgNodeLevelStreamView.AllowUserToDeleteRows = false;
            dgNodeLevelStreamView.AllowUserToResizeRows = false;
            dgNodeLevelStreamView.BackgroundColor = Color.MintCream;
            dgNodeLevelStreamView.BorderStyle = BorderStyle.None;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = SystemColors.InactiveCaption;
            columnHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            columnHeaderStyle.ForeColor = SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            dgNodeLevelStreamView.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            dgNodeLevelStreamView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgNodeLevelStreamView.Columns.AddRange(new DataGridViewColumn[] {
                dgStreamID,
                dgStreamName,
                dgStreamType,
                dgStatus,
                dgStreamDirection,
                dgStreamSlotsUsed,
                dgStreamBusSlots});
            gridCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridCellStyle.BackColor = SystemColors.Window;
            gridCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            gridCellStyle.ForeColor = SystemColors.ControlText;
            gridCellStyle.SelectionBackColor = SystemColors.Highlight;
            gridCellStyle.SelectionForeColor = SystemColors.HighlightText;
            gridCellStyle.WrapMode = DataGridViewTriState.False;
            dgNodeLevelStreamView.DefaultCellStyle = gridCellStyle;
            dgNodeLevelStreamView.EditMode = DataGridViewEditMode.EditProgrammatically;
            dgNodeLevelStreamView.EnableHeadersVisualStyles = false;
            dgNodeLevelStreamView.Location = new Point(1, 0);
            dgNodeLevelStreamView.MultiSelect = false;
            dgNodeLevelStreamView.Name = "dgNodeLevelStreamView";
            dgNodeLevelStreamView.ReadOnly = true;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rowHeaderStyle.ForeColor = SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            dgNodeLevelStreamView.RowHeadersDefaultCellStyle = rowHeaderStyle;
            dgNodeLevelStreamView.RowHeadersVisible = false;
            dgNodeLevelStreamView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgNodeLevelStreamView.Size = new Size(505, 382);
            dgNodeLevelStreamView.TabIndex = 41;
            dgNodeLevelStreamView.SelectionChanged += new EventHandler(dgNodeLevelStreamView_SelectionChanged);
            dgNodeLevelStreamView.CellDoubleClick += new DataGridViewCellEventHandler(dgNodeLevelStreamView_CellDoubleClick);
            // 
            // dgStreamID
            // 
            streamIdStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            streamIdStyle.BackColor = SystemColors.Window;
            streamIdStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            streamIdStyle.ForeColor = SystemColors.WindowText;
            streamIdStyle.SelectionBackColor = SystemColors.Highlight;
            streamIdStyle.SelectionForeColor = SystemColors.HighlightText;
            streamIdStyle.WrapMode = DataGridViewTriState.False;
            dgStreamID.DefaultCellStyle = streamIdStyle;
            dgStreamID.HeaderText = "ID";
            dgStreamID.Name = "dgStreamID";
            dgStreamID.ReadOnly = true;
            dgStreamID.Width = 35;
            // 
            // dgStreamName
            // 
            streamNameStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgStreamName.DefaultCellStyle = streamNameStyle;
            dgStreamName.HeaderText = "Stream Name";
            dgStreamName.Name = "dgStreamName";
            dgStreamName.ReadOnly = true;
            dgStreamName.Width = 135;
            // 
            // dgStreamType
            // 
            streamTypeStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgStreamType.DefaultCellStyle = streamTypeStyle;
            dgStreamType.HeaderText = "Type";
            dgStreamType.Name = "dgStreamType";
            dgStreamType.ReadOnly = true;
            dgStreamType.Width = 45;
            // 
            // dgStatus
            // 
            statusStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgStatus.DefaultCellStyle = statusStyle;
            dgStatus.HeaderText = "Status";
            dgStatus.Name = "dgStatus";
            dgStatus.ReadOnly = true;
            dgStatus.Width = 55;
            // 
            // dgStreamDirection
            // 
            directionStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            directionStyle.BackColor = SystemColors.Window;
            directionStyle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            directionStyle.ForeColor = SystemColors.WindowText;
            directionStyle.SelectionBackColor = SystemColors.Highlight;
            directionStyle.SelectionForeColor = SystemColors.HighlightText;
            directionStyle.WrapMode = DataGridViewTriState.False;
            dgStreamDirection.DefaultCellStyle = directionStyle;
            dgStreamDirection.HeaderText = "Direction";
            dgStreamDirection.Name = "dgStreamDirection";
            dgStreamDirection.ReadOnly = true;
            dgStreamDirection.Width = 80;
            // 
            // dgStreamSlotsUsed
            // 
            slotsUsedStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            slotsUsedStyle.BackColor = SystemColors.Window;
            slotsUsedStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            slotsUsedStyle.ForeColor = SystemColors.ControlText;
            slotsUsedStyle.SelectionBackColor = SystemColors.Highlight;
            slotsUsedStyle.SelectionForeColor = SystemColors.HighlightText;
            slotsUsedStyle.WrapMode = DataGridViewTriState.False;
            dgStreamSlotsUsed.DefaultCellStyle = slotsUsedStyle;
            dgStreamSlotsUsed.HeaderText = "Slots";
            dgStreamSlotsUsed.Name = "dgStreamSlotsUsed";
            dgStreamSlotsUsed.ReadOnly = true;
            dgStreamSlotsUsed.Width = 38;
            // 
            // dgStreamBusSlots
            // 
            busSlotsStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            busSlotsStyle.BackColor = SystemColors.Window;
            busSlotsStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            busSlotsStyle.ForeColor = SystemColors.WindowText;
            busSlotsStyle.SelectionBackColor = SystemColors.Highlight;
            busSlotsStyle.SelectionForeColor = SystemColors.HighlightText;
            busSlotsStyle.WrapMode = DataGridViewTriState.False;
            dgStreamBusSlots.DefaultCellStyle = busSlotsStyle;
            dgStreamBusSlots.HeaderText = "Bus Slots";
            dgStreamBusSlots.Name = "dgStreamBusSlots";
            dgStreamBusSlots.ReadOnly = true;
            dgStreamBusSlots.Width = 105;
            // 
            // adi_a2b_nodelevel_streaminfo_page
            // 
            Controls.Add(pnlNodeLevelStreamView);
            Name = "adi_a2b_nodelevel_streaminfo_page";
            Size = new Size(551, 550);
            pnlNodeLevelStreamView.ResumeLayout(false);
            gpBxNodeLevelStats.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            ((ISupportInitialize)picBxBW).EndInit();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((ISupportInitialize)dgNodeLevelStreamView).EndInit();
            ResumeLayout(false);
        }
    }
}
