/*
 * Runs a Windows Forms dialog in which streams are defined, given a source node and sink nodes,
 * and grouped into data tunnels, editing the caller's stream list, tunnel list and node graph in
 * place. The constructor keeps references to those lists and fills three tabs: a read-only
 * definitions grid, an assignment grid with one check-box column per slave of the first master,
 * and a tunnel grid laid out the same way. Cell handlers write each check or source change
 * straight into the lists. The grid handlers are detached while views are rebuilt, so cells
 * written by code are not read back as user edits. Apply, Download and closing the form push the
 * lists into the graph through GraphUtility and, with auto slot calculation on, run slot
 * calculation; definition and assignment changes raise eStreamConfigModifiedEvent with null
 * arguments, tunnel grid edits do not.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

using System.Windows.Forms;
using System.IO;


using A2B.NodeProperties;
using A2B.calc;
using A2B.utility;

using Analog.Logging;
using Sigmastudio_Resources;

namespace A2B
    {
    /// <summary>
    /// The fields hold the caller's lists and graph, not copies, so every edit made through the
    /// grids is already in those lists when the form closes; the closing handler then rewrites the
    /// graph from them.
    /// </summary>
    public class rennobex_stream_config : System.Windows.Forms.Form
        {
        /// <summary>
        /// Handlers are kept in hs and invoked with a null sender and null arguments whenever a
        /// stream definition, assignment, display mode or auto-slot setting changes here.
        /// </summary>
        public event EventHandler eStreamConfigModifiedEvent
            {
            add
                {
                hs += value;
                }
            remove
                {
                hs -= value;
                }
            }
        /// <summary>
        /// Node graph. Entries that are not RENNOBEX_NODE are skipped wherever the graph is
        /// scanned.
        /// </summary>
        private ArrayList _A2BGraph;
        /// <summary>
        /// Maps each node name to its source ID, filled by StreamAssign_DefineSourceList: the
        /// master first with -1, then each slave with the master's nID plus its address. Code reads
        /// it by position, taking entry 0 as the master and entry n + 1 as the slave at address n,
        /// and its keys become the column headers when names are shown.
        /// </summary>
        private Dictionary<string, int> _SourceIDByName;
        /// <summary>
        /// Same list object the caller passed; definition and assignment edits change it directly.
        /// </summary>
        private List<RALDAREN_A2B_STREAM> _StreamList;
        
        /// <summary>
        /// Same tunnel list the caller passed; tunnel grid rows are kept at the same indexes as its
        /// entries.
        /// </summary>
        private List<RALDAREN_A2B_TUNNEL_STREAM> _tunnellist;

        /// <summary>
        /// Graph indexes of the masters found by SharedGraphUtility.getAlltheMasters; only element
        /// 0 is read, since nNumMasterNode is capped at 1.
        /// </summary>
        private UInt32[] aMasterNodeIndex;

        /// <summary>
        /// Backing store for eStreamConfigModifiedEvent; each raise site checks it for null first.
        /// </summary>
        private EventHandler hs;
        /// <summary>
        /// True while EndEditOnce is inside EndEdit, so a nested call returns at once.
        /// </summary>
        private bool bEndingEdit;
        /// <summary>
        /// Set when the user cancels Apply at the invalid-source prompt, so Download writes no
        /// slots.
        /// </summary>
        private bool bSlotCalcCancelled;
        /// <summary>
        /// Source labels for the combo column when names are not shown: the no-source label first,
        /// then one label per slave address, in the same order as _SourceIDByName.
        /// </summary>
        private List<string> aSourceList;
        /// <summary>
        /// Masters handled, at most 1; 0 hides the assignment and tunnel tabs and makes
        /// CheckForInvalidAssignmnet return false.
        /// </summary>
        private byte nNumMasterNode;
                       
        /// <summary>
        /// Height of one grid row plus a pixel, used to grow and shrink the form with the stream
        /// count.
        /// </summary>
        private int Row_height;
        /// <summary>
        /// Receives the cell-property refresh after Apply or close, and the slot write on Download.
        /// </summary>
        private AD2410 Ad2410IC;
        /// <summary>
        /// The Add dialog while it is open; while non-null, a second Add click does nothing until
        /// FormClosed clears it.
        /// </summary>
        private StreamDef streamDefFrm;
        /// <summary>
        /// Same guard for the tunnel Add dialog.
        /// </summary>
        private TunnelDef tunnelFrm;
        private IContainer components;
        private Button btnStreamExport;
        private TabPage tbPageStreamAssign;
        private Label label1;
        private CheckBox chkBxDispName;
        private CheckBox chkBxAutoSlotCalc;
        /// <summary>
        /// Assignment grid: column 0 is the stream name, 1 the source combo, 2 the master check
        /// box, and 3 + n the slave at address n, so a destination ID d sits in column d + 3 and
        /// the master's -1 lands in column 2.
        /// </summary>
        private DataGridView DataGridStreamAssign;
        private DataGridViewTextBoxColumn Stream_Name;
        private DataGridViewComboBoxColumn StreamSource;
        private DataGridViewCheckBoxColumn Master;
        private TabPage TabPgStreamDefinition;
        /// <summary>
        /// Definitions grid, read-only with full-row selection; row i shows stream i, and the move
        /// and remove buttons rely on that match.
        /// </summary>
        private DataGridView dgStreamDefinition;
        private Button btnStreamRemove;
        private Button btnStreamEdit;
        private Button btnStreamAdd;
        private TabControl tbStreamConfiguration;
        private Button btnStreamMoveUp;
        private Button btnStreamMoveDown;
        private ToolTip tlTipStreamConfig;
        private TabPage tbPageDataTunnel;
        private CheckBox chkBxTunnelDispByName;
        /// <summary>
        /// Tunnel grid: columns 0 to 3 hold ID, name, down and up slot counts, column 4 the master,
        /// and 5 + n the slave at address n.
        /// </summary>
        private DataGridView dataGridTunnel;
        private Button btnStreamImport;
        private Button btSlotCalc;
        private Button btnTunnelRemove;
        private Button btnTunnelEdit;
        private Button btnTunnelAdd;
        private CheckBox chkBxTunnelWA;
        private Label label2;
        private Button btStreamDownload;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn dgvTunelNameColumn;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewCheckBoxColumn datagridTunnelColumnMaster;
        private Button btnSteamDelAll;
        private Button btnOptimized;
        private Button btnDefault;
        private DataGridViewTextBoxColumn ClmStreamID;
        private DataGridViewTextBoxColumn ClmStreamName;
        private DataGridViewTextBoxColumn ClmStreamFs;
        private DataGridViewTextBoxColumn ClmStreamDataWidth;
        private DataGridViewTextBoxColumn ClmStreamChannels;
        private DataGridViewTextBoxColumn ClmChannelSkip;
        
        /// <summary>
        /// Builds the controls only: no lists, graph or Ad2410IC are attached, no tab is filled,
        /// and the import and export buttons are left without click handlers.
        /// </summary>
        public rennobex_stream_config()
            {
            aMasterNodeIndex = new UInt32[4];
            aSourceList = new List<String>();
            nNumMasterNode = 1;
            InitializeComponent();
            CenterToScreen();
           
            }

        /// <summary>
        /// Keeps references to the caller's lists and graph, fills the definitions, assignment and
        /// tunnel tabs in that order, then sets the auto-slot controls and the form height. The
        /// tunnel tab is removed afterwards when GraphUtility.CheckIfNetworkHasAD243x returns
        /// false.
        /// </summary>
        public rennobex_stream_config(ref List<RALDAREN_A2B_STREAM> StreamList, ref List<RALDAREN_A2B_TUNNEL_STREAM> TunnelList, ref ArrayList A2BGraph, AD2410 Ad2410Ic)
            {
            aMasterNodeIndex = new UInt32[4];
            aSourceList = new List<String>();
            nNumMasterNode = 1;
            Ad2410IC = Ad2410Ic;
            InitializeComponent();
            CenterToScreen();
            // Made before any edit: the source combo's first edit asks for it, and Mono's grid,
            // told of a new binding context, ends that edit and drops its editing control.
            BindingContext = new BindingContext();
            // Create followed by Clear takes the dirty-state, value-changed and row handlers off
            // again, so the cells the loads below write are not read back as user edits; each load
            // attaches them at its end.
            StreamAssign_EventCreate();
            StreamAssign_EventClear();
            _StreamList = StreamList;
            _A2BGraph = A2BGraph;
            _tunnellist = TunnelList;

            // Stays empty until the assignment load fills it.
            _SourceIDByName = new Dictionary<string, int>();
            Row_height = DataGridStreamAssign.RowTemplate.Height + 1;

            // Import and export are wired here, not in InitializeComponent.
            btnStreamImport.Click += new System.EventHandler(btnStreamImport_Click);
            btnStreamExport.Click += new System.EventHandler(btnStreamExport_Click);

            // During Selecting, SelectedTab is still the tab being left on .NET (Mono has already
            // moved it), so Tab_changed refreshes e.TabPage, the tab being entered.
            tbStreamConfiguration.Selecting += new TabControlCancelEventHandler(Tab_changed);
            // A double click on a definition row opens the same edit dialog as the Edit button.
            dgStreamDefinition.CellDoubleClick += new DataGridViewCellEventHandler(dgStreamDefinition_CellDoubleClick);
            // A value the source combo cannot show ends in the message and form close of
            // DataGridStreamAssign_DataError.
            DataGridStreamAssign.DataError += new DataGridViewDataErrorEventHandler(DataGridStreamAssign_DataError);
            loadStreamDefinitionView(ref StreamList);
            loadStreamAssignmentView(ref StreamList, ref A2BGraph);
            // Must come after the assignment load: with tunnel names shown, headers are read from
            // _SourceIDByName, which only that load fills.
            loadTunnelConfigView(ref _tunnellist, ref _A2BGraph);


            // Runs after the loads, since it may force auto slot calculation off and disable Apply
            // and Download.
            UpdateAutoSlotSettings();
            updateFormHeightWidth();

            // The tunnel tab was already filled above; only its page is dropped from the tab
            // control.
            if (!GraphUtility.CheckIfNetworkHasAD243x())
                {
                tbStreamConfiguration.Controls.Remove(tbPageDataTunnel);
                }
            
            }

        /// <summary>
        /// Any grid data error, such as a source cell value missing from the combo items, shows the
        /// corrupt-data message and closes the form; closing runs StreamConfig_Closing, so the
        /// lists are still written into the graph.
        /// </summary>
        void DataGridStreamAssign_DataError(object sender, DataGridViewDataErrorEventArgs e)
            {
            SigmaMessageBox.Show(/*"Corrupted Data detected! Select a valid audio stream source.", "A2B Graph Configuration Error"*/ Strings.rennobex_stream_config_Corrupt_Data, Strings.rennobex_stream_config_Graph_Configuration_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Close();
            }
        
        /// <summary>
        /// Writes the lists into the graph before the form goes: slaves connected to the master,
        /// stream info, then tunnel info, each through GraphUtility. With auto slot calculation on,
        /// the invalid-source prompt can cancel the close; otherwise slot calculation runs and the
        /// visible cell properties are refreshed. Any exception is swallowed, and the close then
        /// goes ahead.
        /// </summary>
        private void StreamConfig_Closing(object sender, FormClosingEventArgs e)
            {
            try
            {
                A2B.NodeProperties.GraphUtility.UpdateSlavesConnectedToMaster(_A2BGraph, false);
                A2B.NodeProperties.GraphUtility.GraphUpdateFromStreamInfo(ref _StreamList, ref _A2BGraph, true);
                // Passes bAutoSlotCalc here, where Apply always passes true.
                A2B.NodeProperties.GraphUtility.GraphUpdateFromTunnelInfo(ref _tunnellist, ref _A2BGraph, bAutoSlotCalc);
               
              

                if (bAutoSlotCalc)
                {
                    if (CheckForInvalidAssignmnet())
                    {
                        if (SigmaMessageBox.Show(/*"Audio Source Isn't Valid, Do You want to Continue", "Stream Configuration Error"*/ Strings.rennobex_stream_config_Audio_Source_Isnt_Valid, Strings.rennobex_stream_config_Stream_Configuration_Error, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                        {
                            // The graph already holds the lists' content; only the slot
                            // calculation and the close are skipped.
                            e.Cancel = true;
                            return;
                        }
                    }

                    // Set only on this path; Apply runs the same calculation without setting it.
                    A2B.NodeProperties.GraphUtility.IsStreamConfigFrmClose = true;
                    A2B.NodeProperties.GraphUtility.AutoSlotCalcFromStream(_A2BGraph, true);              
                  }

                    // Runs whether or not auto slot calculation is on.
                    Ad2410IC.UpdateVisilbeCellProperties(AD2410.algorithmarrayCopy);
            }
            catch { }
            }


        /// <summary>
        /// Reloads the view of the tab being entered. Assignment and definition are matched by the
        /// tab's text. Any other tab is treated as the tunnel tab.
        /// </summary>
        private void Tab_changed(object sender, TabControlCancelEventArgs e)
            {
            // Each reload rebuilds rows from the lists, so changes made on another tab show up
            // here.
            if (e.TabPage.Text == Strings.rennobex_stream_config_Assignment)
                {
                    loadStreamAssignmentView(ref _StreamList, ref _A2BGraph);
                    
                }
            else if (e.TabPage.Text == /*"DEFINITIONS"*/ Strings.rennobex_stream_config_DEFINITIONS)
                {
                    loadStreamDefinitionView(ref _StreamList);

                
                }

            else
            {
                loadTunnelConfigView(ref _tunnellist,ref _A2BGraph);
            }
            
            }
        /// <summary>
        /// Height is the stream count times Row_height plus the minimum form height, capped at
        /// 1000; with the 300 minimum and a Row_height of 23, 10 streams give 530. The row add and
        /// remove handlers use a 700 cap instead.
        /// </summary>
        private void updateFormHeightWidth()
            {
            int newHeight = Math.Min(( _StreamList.Count) * Row_height + MinimumSize.Height, 1000);
            Height = newHeight;
            }

        /// <summary>
        /// Apply: rewrites the graph from the lists, tunnels always with true, then, when auto slot
        /// calculation is on, warns about a stream that lists its own source as a destination and
        /// runs GraphUtility.AutoSlotCalcFromStream. Download runs it first, and
        /// StreamOptimizationSecondlevel runs it before each bandwidth figure. Exceptions are
        /// swallowed.
        /// </summary>
        private void btSlotCalc_Click(object sender, EventArgs e)
        {
            try
            {
                A2B.NodeProperties.GraphUtility.UpdateSlavesConnectedToMaster(_A2BGraph, false);
                A2B.NodeProperties.GraphUtility.GraphUpdateFromStreamInfo(ref _StreamList, ref _A2BGraph, true);
                A2B.NodeProperties.GraphUtility.GraphUpdateFromTunnelInfo(ref _tunnellist, ref _A2BGraph, true);

                    // With auto slot calculation off, the graph is only updated from the lists and
                    // the cell properties refreshed.
                    if (bAutoSlotCalc)
                    { 
                    if (CheckForInvalidAssignmnet())
                    {
                        if (SigmaMessageBox.Show(/*"Audio Source Isn't Valid, Do You want to Continue", "Stream Configuration Error"*/ Strings.rennobex_stream_config_Audio_Source_Isnt_Valid, Strings.rennobex_stream_config_Stream_Configuration_Error, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)

                            {
                            // Cancel leaves the graph updated from the lists but skips the slot
                            // calculation, and the download that follows.
                            bSlotCalcCancelled = true;
                            return;
                            }
                    
                    }                      

                     // Reached when no stream targets its own source, or when the user chose to
                     // continue.
                     A2B.NodeProperties.GraphUtility.AutoSlotCalcFromStream(_A2BGraph,true);
                   }
                Ad2410IC.UpdateVisilbeCellProperties(AD2410.algorithmarrayCopy);
            }
            catch {
               
            }
        }

        /// <summary>
        /// Runs the same steps as Apply, then writes the current slots to the bus master, unless
        /// the user cancelled Apply at the invalid-source prompt.
        /// </summary>
        private void btStreamDownload_Click(object sender, EventArgs e)
            {
            // Cleared first so a cancel from an earlier Apply does not block this write.
            bSlotCalcCancelled = false;
            btSlotCalc_Click(sender, e);
            if (!bSlotCalcCancelled)
                Ad2410IC.WriteCurrentSlots(ref _A2BGraph, true);
            }


        /// <summary>
        /// Optimise: GraphUtility.OptimizeStream changes the list, StreamOptimizationSecondlevel
        /// may reorder it, the graph is rewritten and the visible tab reloads. It then reads
        /// register fields of each node and lists in one message every node whose fields, summed,
        /// exceed 1.
        /// </summary>
        private void btOptimize_Click(object sender, EventArgs e)
            {
            GraphUtility.OptimizeStream(ref _StreamList);

            StreamOptimizationSecondlevel(ref _StreamList, sender, e);

            GraphUtility.GraphUpdateFromStreamInfo(ref _StreamList, ref _A2BGraph, true);

            // Only the visible tab is reloaded; the others reload when entered.
            if (tbStreamConfiguration.SelectedTab.Text == /*"ASSIGNMENTS"*/ Strings.rennobex_stream_config_Assignment)
                {
                loadStreamAssignmentView(ref _StreamList, ref _A2BGraph);
                }
            else if (tbStreamConfiguration.SelectedTab.Text ==  /*"DEFINITIONS"*/ Strings.rennobex_stream_config_DEFINITIONS)
                {
                    loadStreamDefinitionView(ref _StreamList);
                }
            else
            {
                loadTunnelConfigView(ref _tunnellist, ref _A2BGraph);
            }


            bool bShowMessage = false;
            string sErrorNode = "";

            // Entries that are not ADI_A2B_NODE are skipped.
            for(int iA2BNODE = 0; iA2BNODE < _A2BGraph.Count; iA2BNODE++)
            {
                if(_A2BGraph[iA2BNODE] is ADI_A2B_NODE)
                { 
               
                    ADI_A2B_NODE A2bNode = (ADI_A2B_NODE)_A2BGraph[iA2BNODE];
                    int i2sRxEn;
                    int i2sTxEn = 0;

                    // IsDemeter nodes read one I2SCFG field; other nodes read two I2SCFG fields,
                    // and IsChiron nodes add an I2SGCFG field. Every node adds two PDMCTL fields.
                    if (A2bNode.IsDemeter())
                    {
                        i2sRxEn = ADI_A2B_REG_UTILITY.GetRegfield(A2bNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, 0x70, 4);
                    }
                    else
                    {
                        i2sRxEn = ADI_A2B_REG_UTILITY.GetRegfield(A2bNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, 0x10, 4) + ADI_A2B_REG_UTILITY.GetRegfield(A2bNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, 0x20, 5);

                        if (A2bNode.IsChiron())
                        {
                            i2sTxEn = ADI_A2B_REG_UTILITY.GetRegfield(A2bNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG, 0x08, 3);
                        }
                    }
                    int pdmIfEn = ADI_A2B_REG_UTILITY.GetRegfield(A2bNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL, 0x01, 0x00);
                    int pdm0En = ADI_A2B_REG_UTILITY.GetRegfield(A2bNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL, 0x04, 0x02);
                    // A sum over 1 marks the node: one I2SCFG field at 1 and the first PDMCTL
                    // field at 1 give 2; a single field above 1 marks it too.
                    if ((i2sRxEn + i2sTxEn + pdmIfEn + pdm0En) > 1)
                    {
                        bShowMessage = true;
                        // Names are joined with a comma and a space, the last one included.
                        sErrorNode = sErrorNode + A2bNode.NodeName + ", ";
                    }
                }
            }
            if (bShowMessage)
            {                
                SigmaMessageBox.Show(Strings.rennobex_stream_config_stream_Optimization_error + sErrorNode, Strings.rennobex_stream_config_ADILrnctrl, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            
            }

        /// <summary>
        /// Reorders streams whose source also feeds a higher node ID, comparing pairs that both
        /// also reach a lower ID than their source. A pair is swapped outright when another source
        /// lying between this source and the later stream's highest destination reaches at least as
        /// high as the earlier stream's highest destination; otherwise both orders are measured and
        /// the swap is kept only when total bandwidth drops. Each measurement runs Apply in full,
        /// prompts included, and recomputes response cycles.
        /// </summary>
        private void StreamOptimizationSecondlevel(ref List<RALDAREN_A2B_STREAM> StreamList, Object sender, EventArgs e)
            {
           //optimization second level
            BwCalc BwCalc = new BwCalc();
            // Graph entry 1 is taken as the master for every bandwidth computation below.
            ADI_A2B_NODE MasterNode = (ADI_A2B_NODE) _A2BGraph[1];

        // Per source ID: the highest destination ID among its streams.
        Dictionary<int, int> MaxStreamIDUp = new Dictionary<int, int>();
        // Per source ID: list index of its first stream with a destination above the source ID.
        Dictionary<int, int> DwnStrmUp = new Dictionary<int, int>();          
        // Per source ID: list index of its last such stream.
        Dictionary<int, int> LastStrmUp = new Dictionary<int, int>();
            
        for (int a = 0; a < StreamList.Count; a++)
            {
                RALDAREN_A2B_STREAM Strm = StreamList[a];
                // Streams without destinations are left out of all three maps.
                if (Strm.DestID.Count > 0)
                { 
                    if (MaxStreamIDUp.ContainsKey(Strm.StreamSourceNodeID) == false)
                    {
                        MaxStreamIDUp[Strm.StreamSourceNodeID] = Strm.DestID.Max();
                    }
                    else if (MaxStreamIDUp[Strm.StreamSourceNodeID] < Strm.DestID.Max())
                    {
                        MaxStreamIDUp[Strm.StreamSourceNodeID] = Strm.DestID.Max();
                    }

                    // Only streams reaching a higher ID than their source set the index range.
                    if (Strm.DestID.Any(t => t > Strm.StreamSourceNodeID))
                    {

                        if (DwnStrmUp.ContainsKey(Strm.StreamSourceNodeID) == false)
                        {
                            DwnStrmUp[Strm.StreamSourceNodeID] = a;
                            LastStrmUp[Strm.StreamSourceNodeID] = a;
                        }
                        else
                        {
                            LastStrmUp[Strm.StreamSourceNodeID] = a;
                        }
                    }
                }
            }
        

            // For each source, pairs i < j are drawn from the whole list between its first and
            // last recorded index, so streams of other sources lying in that range are compared
            // too.
            foreach (int source in DwnStrmUp.Keys)
            {
                for (int i = DwnStrmUp[source]; i < LastStrmUp[source]; i++)
                {
                    for (int j = i + 1; j <= LastStrmUp[source]; j++)
                    {
                        RALDAREN_A2B_STREAM strm_x = StreamList[i];
                        RALDAREN_A2B_STREAM strm_y = StreamList[j];

                        // Both streams need a destination below their own source, and the later
                        // one must reach a lower ID. For example, source 2 with stream 0 going to
                        // {1, 3} and stream 1 to {0, 3}: both reach below 2 and 0 < 1, so the pair
                        // is examined.
                        if ((strm_x.DestID.Any(x => x < strm_x.StreamSourceNodeID)) && (strm_y.DestID.Any(y => y < strm_y.StreamSourceNodeID)) && ((strm_y.DestID.Min() < strm_x.DestID.Min())))
                        {
                            // In that example no key lies strictly between 2 and 3, so the
                            // bandwidth comparison decides.
                            if (MaxStreamIDUp.Any(t => (t.Key > source) && (t.Key < strm_y.DestID.Max()) && (t.Value >= strm_x.DestID.Max())))
                            {
                                StreamList[(i)] = strm_y;
                                StreamList[(j)] = strm_x;

                            }
                            else
                            {
                                int firstOptimization = 0;
                                int secondOptimization = 0;


                                // Apply runs with the current order so the graph, and then BwCalc,
                                // see it.
                                btSlotCalc_Click(sender, e);
                                // Only the first node of master type is updated; the loop stops at
                                // it.
                                for (int ctrl = 0; ctrl < _A2BGraph.Count; ctrl++)
                                {
                                    if (_A2BGraph[ctrl] is ADI_A2B_NODE)
                                    {
                                        ADI_A2B_NODE mstNode;
                                        mstNode = (ADI_A2B_NODE)_A2BGraph[ctrl];
                                        if (mstNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                                        {
                                            if (mstNode.bAutoCalcMasterRespcycs == true)
                                            {
                                                // The node's generation picks the response-cycle
                                                // routine; bUpdateRespCycs also recomputes the
                                                // slaves' cycles.
                                                if (mstNode.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
                                                {
                                                    GraphUtility.AutoCalcMasterRespCycs_241x(mstNode);
                                                }
                                                else
                                                    GraphUtility.AutoCalcMasterRespCycs_242x(mstNode, false);
                                            }

                                            if (mstNode.bUpdateRespCycs == true)
                                            {
                                                GraphUtility.AutoCalculateSlaveRespCycs(mstNode);
                                            }


                                            break;
                                        }
                                    }
                                }

                                BwCalc.ComputeBw(_A2BGraph, MasterNode);
                                // Bandwidth with the current order.
                                firstOptimization = BwCalc.BwSummary.TotalBwUsed;

                                // Swapped, then measured the same way.
                                StreamList[(i)] = strm_y;
                                StreamList[(j)] = strm_x;

                                btSlotCalc_Click(sender, e);

                                for (int ctrl = 0; ctrl < _A2BGraph.Count; ctrl++)
                                {
                                    if (_A2BGraph[ctrl] is ADI_A2B_NODE)
                                    {
                                        ADI_A2B_NODE mstNode;
                                        mstNode = (ADI_A2B_NODE)_A2BGraph[ctrl];
                                        if (mstNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                                        {
                                            if (mstNode.bAutoCalcMasterRespcycs == true)
                                            {
                                                if (mstNode.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
                                                {
                                                    GraphUtility.AutoCalcMasterRespCycs_241x(mstNode);
                                                }
                                                else
                                                    GraphUtility.AutoCalcMasterRespCycs_242x(mstNode, false);
                                            }

                                            if (mstNode.bUpdateRespCycs == true)
                                            {
                                                GraphUtility.AutoCalculateSlaveRespCycs(mstNode);
                                            }

                                            break;
                                        }
                                    }
                                }
                                BwCalc.ComputeBw(_A2BGraph, MasterNode);
                                secondOptimization = BwCalc.BwSummary.TotalBwUsed;

                                // A tie or a worse result restores the order, so only a strictly
                                // lower TotalBwUsed keeps the swap.
                                if (firstOptimization <= secondOptimization)
                                {
                                    StreamList[(i)] = strm_x;
                                    StreamList[(j)] = strm_y;

                                }
                            }

                        }
                    }
                }

            }
            }
          
       /// <summary>
       /// Default: GraphUtility.DefaultStream changes the list, the graph is rewritten from it and
       /// the visible tab reloads; unlike Optimise, no register check follows.
       /// </summary>
       private void btDefault_Click(object sender, EventArgs e)
            {
            GraphUtility.DefaultStream(ref _StreamList);

            GraphUtility.GraphUpdateFromStreamInfo(ref _StreamList, ref _A2BGraph, true);

            if (tbStreamConfiguration.SelectedTab.Text == /*"ASSIGNMENTS"*/ Strings.rennobex_stream_config_Assignment)
                {
                loadStreamAssignmentView(ref _StreamList, ref _A2BGraph);
                }
            else if (tbStreamConfiguration.SelectedTab.Text == /*"DEFINITIONS"*/ Strings.rennobex_stream_config_DEFINITIONS)
                {
                loadStreamDefinitionView(ref _StreamList);
                }
            else
            {
                loadTunnelConfigView(ref _tunnellist, ref _A2BGraph);
            }
            }

        /// <summary>
        /// Stored in ADI_A2B_SharedObjects.StreamSettings, so the choice outlives this form and is
        /// shared with anything else reading those settings.
        /// </summary>
        public bool AudDispByName
            {
            get
                {
                return ADI_A2B_SharedObjects.StreamSettings.bAudAssignViewByName;
                }
            set
                {
                    ADI_A2B_SharedObjects.StreamSettings.bAudAssignViewByName = value;
                }
            }

        /// <summary>
        /// Same for the tunnel grid's headers.
        /// </summary>
        public bool TunnelDispByName
        {
            get
            {
                return ADI_A2B_SharedObjects.StreamSettings.bTunnelAssignViewByName;
            }
            set
            {
                ADI_A2B_SharedObjects.StreamSettings.bTunnelAssignViewByName = value;
            }
        }

        /// <summary>
        /// The getter reads false when StreamSettings is null. The setter writes the setting,
        /// enables Apply and Download to match, and UpdateCalcView may then disable them again for
        /// the schematic status.
        /// </summary>
        public bool bAutoSlotCalc
            {
            get
                {
                return (ADI_A2B_SharedObjects.StreamSettings != null) && ADI_A2B_SharedObjects.StreamSettings.bAutoSlotCalc;
                }
            set
                {
                ADI_A2B_SharedObjects.StreamSettings.bAutoSlotCalc = value;
                btSlotCalc.Enabled = value;
                btStreamDownload.Enabled = value;
                UpdateCalcView();
                }
            }

        /// <summary>
        /// Inverse of bApplyTunnelWorkAround: true means the flag is cleared; reads false when
        /// StreamSettings is null.
        /// </summary>
        public bool bStrictBound
            {
            get
                {
                return (ADI_A2B_SharedObjects.StreamSettings != null) && !ADI_A2B_SharedObjects.StreamSettings.bApplyTunnelWorkAround;
                }
            set
                {
                ADI_A2B_SharedObjects.StreamSettings.bApplyTunnelWorkAround = !(value);
                }
            }

        /// <summary>
        /// Builds the slave columns on the first call only, then refills every row from the list.
        /// The first call counts masters, hides the tab when there are none, fills the source
        /// lists, and adds one 50-wide check-box column per slave connected to the first master.
        /// </summary>
        private void loadStreamAssignmentView(ref List<RALDAREN_A2B_STREAM> StreamList, ref ArrayList A2BGraph)
            {
            DataGridStreamAssign.AutoGenerateColumns = false;

            ADI_A2B_NODE a2bNode = null;
            List<string> sourceTitleList = null;
            // True only while the grid still has just its three designer columns; later calls keep
            // the columns built from the graph as it was then.
            if (DataGridStreamAssign.Columns.Count - 3 == 0)
                {

                nNumMasterNode = (byte)SharedGraphUtility.getAlltheMasters(A2BGraph, ref aMasterNodeIndex);
                // Capped to one, so only the first master's slaves get columns.
                if (nNumMasterNode > 1)
                    {
                    nNumMasterNode = 1;
                    }

                if (nNumMasterNode == 0)
                    {
                    tbPageStreamAssign.Enabled = false;
                    tbPageStreamAssign.Visible = false;
                    // Returns before the rows are filled and before the handlers are attached
                    // again.
                    return;
                    }

                StreamAssign_DefineSourceList();


                sourceTitleList = new List<string>();
                if (AudDispByName)
                    {

                    sourceTitleList = new List<string>(_SourceIDByName.Keys);
                    }
                for (int nMasterNode = 0; nMasterNode < nNumMasterNode; nMasterNode++)
                    {
                    UInt32 masterID = aMasterNodeIndex[nMasterNode];
                    a2bNode = (ADI_A2B_NODE)A2BGraph[(int)masterID];

                    for (int nAddr = 0; nAddr < a2bNode.nNumSlaveNodesContdToMaster; nAddr++)
                        {
                        DataGridViewCellStyle DataGridViewCellStyle_sinkHeaderCell = new DataGridViewCellStyle();
                        DataGridViewCellStyle_sinkHeaderCell.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        DataGridViewCellStyle_sinkHeaderCell.BackColor = SystemColors.Window;
                        DataGridViewCellStyle_sinkHeaderCell.Font = new Font(/*"Microsoft Sans Serif"*/ Strings.sMicrosoftSansSerif, 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        DataGridViewCellStyle_sinkHeaderCell.ForeColor = SystemColors.WindowText;
                        DataGridViewCellStyle_sinkHeaderCell.NullValue = false;
                        DataGridViewCellStyle_sinkHeaderCell.SelectionBackColor = SystemColors.Highlight;
                        DataGridViewCellStyle_sinkHeaderCell.SelectionForeColor = SystemColors.HighlightText;
                        DataGridViewCellStyle_sinkHeaderCell.WrapMode = DataGridViewTriState.True;
                        DataGridViewCheckBoxColumn sinkHeader = new DataGridViewCheckBoxColumn();
                        sinkHeader.ValueType = typeof(Boolean);
                        sinkHeader.TrueValue = true;
                        sinkHeader.FalseValue = false;
                        sinkHeader.Width = 50;
                        sinkHeader.Name = Strings.rennobex_stream_config_Sink + nAddr;
                        sinkHeader.DefaultCellStyle = DataGridViewCellStyle_sinkHeaderCell;
                        // Fixed width, as the master column's: Mono sizes the name column's fill
                        // without counting columns sized by their header, and so lays these
                        // beyond the grid's view.
                        sinkHeader.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        if (AudDispByName == false)
                            {
                            sinkHeader.HeaderText = /*"Node "*/ Strings.Node + nAddr;
                            }
                            else
                            {
                            // Entry 0 of the names is the master, so the slave at address n takes
                            // entry n + 1.
                            sinkHeader.HeaderText = sourceTitleList[nAddr + 1];
                            }
                        DataGridStreamAssign.Columns.Add(sinkHeader);
                        // The name column narrows by each added width while over 150: from 300,
                        // four slaves leave 250, 200, 150 and then 150.
                        if (Stream_Name.Width > 150)
                            {
                            Stream_Name.Width = Stream_Name.Width - sinkHeader.Width;
                            }
                        }
                    }

                }
            // An exception while filling, such as a destination ID with no matching column, is
            // swallowed and leaves the later streams without rows.
            try
                {
                    UpdateAssignment(ref StreamList);
                }
            catch { }
        

            DataGridStreamAssign.EndEdit();
            DataGridStreamAssign.ClearSelection();
            // Setting Checked raises chkBxDispName_CheckedChanged only when the value differs.
            chkBxDispName.Checked = AudDispByName;
            StreamAssign_EventAdd();
            }

        /// <summary>
        /// Only disables: Download is turned off unless the status equals the online string, and
        /// Apply is turned off when it equals the none or offline string. No status turns either
        /// button back on.
        /// </summary>
        private void UpdateCalcView()
            {
            string currStatus = SchematicInfo.SchematicStatus;

            if (currStatus != /*"Online"*/ Strings.rennobex_stream_config_Onlinestatus)
                {
                btStreamDownload.Enabled = false;
                }
            if ((currStatus == /*"None"*/ Strings.rennobex_stream_config_Noneatatus) || (currStatus == /*"Offline"*/ Strings.rennobex_stream_config_Offline))
                {
                btSlotCalc.Enabled = false;
                }

            }

        /// <summary>
        /// When GraphUtility.CheckIfNetworkHasAD241x returns false, the check boxes take the shared
        /// settings and Apply and Download follow the auto-slot setting. Otherwise auto slot
        /// calculation is forced off in the shared settings, and its check box, Apply and Download
        /// are disabled.
        /// </summary>
        private void UpdateAutoSlotSettings()
            {
            if (GraphUtility.CheckIfNetworkHasAD241x() == false)
                {
                // A changed Checked raises chkBxAutoSlotCalc_CheckedChanged, which writes the same
                // value back and raises the modified event.
                chkBxAutoSlotCalc.Checked = bAutoSlotCalc;
                chkBxAutoSlotCalc.Enabled = true;
                chkBxTunnelWA.Checked = bStrictBound;

                btSlotCalc.Enabled = bAutoSlotCalc;
                btStreamDownload.Enabled = bAutoSlotCalc;

                UpdateCalcView();
                }
            else
                {
                // Writing through the property persists the off state in the shared settings; the
                // buttons it touches are disabled just below.
                bAutoSlotCalc = false;
                chkBxAutoSlotCalc.Checked = false;

                chkBxAutoSlotCalc.ForeColor = Color.Black;
                chkBxAutoSlotCalc.BackColor = Color.Transparent;
                chkBxAutoSlotCalc.Enabled = false;


                btSlotCalc.Enabled = false;
                btSlotCalc.ForeColor = Color.Black;
                btSlotCalc.BackColor = Color.Transparent;

                btStreamDownload.Enabled = false;
                btStreamDownload.ForeColor = Color.Black;
                btStreamDownload.BackColor = Color.Transparent;
                }
            }

        /// <summary>
        /// Rebuilds every assignment row with handlers detached: name, source, and a checked blue
        /// cell for each destination, gray when the destination is the stream's own source. A
        /// second pass locks the column whose header text equals the stream's StreamSource string:
        /// unchecked, read-only and gray.
        /// </summary>
        public void UpdateAssignment(ref List<RALDAREN_A2B_STREAM> StreamList)
            {
            StreamAssign_EventClear();

            DataGridStreamAssign.Rows.Clear();
            DataGridStreamAssign.AlternatingRowsDefaultCellStyle.BackColor = SystemColors.Control;
            for (int nSrt = 0; nSrt < StreamList.Count; nSrt++)
                {
                DataGridStreamAssign.Rows.Add();
                ((DataGridViewTextBoxCell)DataGridStreamAssign.Rows[nSrt].Cells[0]).Value = StreamList[nSrt].StreamName;

                // The source cell needs the row to exist, so this follows Rows.Add.
                StreamAssign_InitStreamSource(ref StreamList, nSrt);

                for (int nRecIndex = 0; nRecIndex < StreamList[nSrt].DestID.Count; nRecIndex++)
                    {
                    // Destination ID d is checked in column d + 3; a master destination of -1
                    // lands in column 2.
                    int nRecDeivceIndex = StreamList[nSrt].DestID[nRecIndex];
                    ((DataGridViewCheckBoxCell)DataGridStreamAssign.Rows[nSrt].Cells[3 + nRecDeivceIndex]).Value = true;
                    DataGridStreamAssign.Rows[nSrt].Cells[3 + nRecDeivceIndex].Style.BackColor = Color.LightSkyBlue;

                    // Gray marks the case CheckForInvalidAssignmnet reports.
                    if (nRecDeivceIndex == StreamList[nSrt].StreamSourceNodeID)
                        {
                        DataGridStreamAssign.Rows[nSrt].Cells[3 + nRecDeivceIndex].Style.BackColor = Color.LightGray;
                        }
                    }
                }

            for (int nStream = 0; nStream < StreamList.Count; nStream++)
                {
                string streamSourceName = StreamList[nStream].StreamSource;
                // Starts at the master column; the match is by header text, so a column is locked
                // only when its header shows the same text as StreamSource.
                for (int c = 2; c < DataGridStreamAssign.Columns.Count; c++)
                    {
                    string strCommp = DataGridStreamAssign.Columns[c].HeaderText;

                    if (streamSourceName == strCommp)
                        {
                        ((DataGridViewCheckBoxCell)DataGridStreamAssign.Rows[nStream].Cells[c]).Value = false;
                        ((DataGridViewCheckBoxCell)DataGridStreamAssign.Rows[nStream].Cells[c]).ReadOnly = true;
                        ((DataGridViewCheckBoxCell)DataGridStreamAssign.Rows[nStream].Cells[c]).Style.BackColor = Color.LightGray;
                        ((DataGridViewCheckBoxCell)DataGridStreamAssign.Rows[nStream].Cells[c]).Style.SelectionBackColor = Color.LightGray;
                        break;
                        }

                    }
                }
            StreamAssign_EventAdd();
            }



            

        /// <summary>
        /// Fills the combo labels and the name-to-ID map for each handled master, then loads the
        /// combo items for the current display mode.
        /// </summary>
        private void StreamAssign_DefineSourceList()
            {
            UInt16 slvID;
            int graphIndex;

            ADI_A2B_NODE a2bNode = null;
            _SourceIDByName.Clear();
            for (int nMasterNode = 0; nMasterNode < nNumMasterNode; nMasterNode++)
                {
                UInt32 masterID = aMasterNodeIndex[nMasterNode];
                a2bNode = (ADI_A2B_NODE)_A2BGraph[(int)masterID];
                // The no-source label pairs with the master's name and ID -1.
                aSourceList.Add(/*"Node  None"*/ Strings.rennobex_stream_config_NodeNone);
                _SourceIDByName.Add(a2bNode.NodeName, -1);
                for (int nAddr = 0; nAddr < a2bNode.nNumSlaveNodesContdToMaster; nAddr++)
                    {
                    aSourceList.Add(Strings.rennobex_stream_config_Node + nAddr);
                    // Slave IDs follow the master's nID: with nID 5, address 2 gives ID 7.
                    slvID = (UInt16)(a2bNode.nID + (UInt16)nAddr);
                    graphIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(_A2BGraph, slvID);
                    ADI_A2B_NODE slaveNode = (ADI_A2B_NODE)_A2BGraph[graphIndex];
                    // Two nodes with the same NodeName make Add throw, and the assignment load
                    // does not catch it.
                    _SourceIDByName.Add(slaveNode.NodeName, slvID);
                    }
                }

            List<string> sourceList = aSourceList;
            if (AudDispByName)
                {
                sourceList = new List<string>(_SourceIDByName.Keys);
                }

            // Given as the column's items, in place of the layout's fixed "Node 0".."Node 3": a
            // data source is bound through one position for all rows in Mono's combo editor, which
            // then shows, and on leaving writes, the last row's choice instead of the cell's own.
            StreamSource.Items.Clear();
            StreamSource.Items.AddRange(sourceList.ToArray());
            }

        /// <summary>
        /// Sets row i's source cell from the stream, doing nothing when the row does not exist. The
        /// value must be one of the combo items or the grid raises DataError and the form closes,
        /// so number labels are built with the same prefix as in StreamAssign_DefineSourceList.
        /// </summary>
        private void StreamAssign_InitStreamSource(ref List<RALDAREN_A2B_STREAM> StreamList, int i)
            {
            if (i < DataGridStreamAssign.Rows.Count)
                {
                if (AudDispByName == false)
                    {
                    // -1 shows the no-source label.
                    if (StreamList[i].StreamSourceNodeID != -1)
                        {

                        ((DataGridViewComboBoxCell)DataGridStreamAssign.Rows[i].Cells[1]).Value = Strings.rennobex_stream_config_Node + StreamList[i].StreamSourceNodeID;
                        }
                    else
                        {
                        ((DataGridViewComboBoxCell)DataGridStreamAssign.Rows[i].Cells[1]).Value = /*"Node  None"*/ Strings.rennobex_stream_config_NodeNone;
                        }
                    }
                else
                    {
                    // An empty source is replaced by the first map key, the master's name, written
                    // into _StreamList.
                    if (StreamList[i].StreamSource == "")
                        {
                        _StreamList[i].StreamSource = _SourceIDByName.ElementAt(0).Key;
                        }
                    ((DataGridViewComboBoxCell)DataGridStreamAssign.Rows[i].Cells[1]).Value = StreamList[i].StreamSource;
                    }
                }
            }

        /// <summary>
        /// Commits a check or combo change at once, so CellValueChanged runs on the click rather
        /// than when the cell is left, then raises the modified event.
        /// </summary>
        private void StreamAssign_CellDirtyStateChanged(object sender, EventArgs e)
            {
            if (DataGridStreamAssign.IsCurrentCellDirty)
                {
                DataGridStreamAssign.CommitEdit(DataGridViewDataErrorContexts.Commit);
    
                if (hs != null)
                    {
                    hs(null, null);
                    }                              
                }
            }

        /// <summary>
        /// Cleared so a clicked cell shows no highlight.
        /// </summary>
        private void StreamAssign_CellClick(object sender, DataGridViewCellEventArgs e)
            {
            ((DataGridView)sender).ClearSelection();
            }

        /// <summary>
        /// Writes a user's change back to the stream list. A source change sets StreamSourceNodeID
        /// and StreamSource and recolors the row; a check change adds or removes the destination
        /// ID, the column index minus 3. Changes reported for row -1 are ignored.
        /// </summary>
        private void StreamAssign_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
            {
            DataGridView dataGridView = (DataGridView)sender;
            dataGridView.ClearSelection();
            if (e.RowIndex == -1)
                {
                return;
                }

            DataGridViewCell dgvCell = dataGridView[e.ColumnIndex, e.RowIndex];
            if (e.ColumnIndex == 1)
                {
                string s = (string)((DataGridViewComboBoxCell)dgvCell).Value;
                dgvCell.ToolTipText = s;

                if (!AudDispByName)
                    {
                    // In number mode the ID is the second whitespace-separated word: a label of
                    // Node 2 splits into Node and 2, gives ID 2, and takes StreamSource from map
                    // entry 3.
                    string[] sourcenode = s.Split();
                    if (s == Strings.rennobex_stream_config_NodeNone)
                        {
                        // No source stores -1 and the master's name.
                        _StreamList[e.RowIndex].StreamSourceNodeID = -1;
                        _StreamList[e.RowIndex].StreamSource = _SourceIDByName.ElementAt(0).Key;
                        }
                    else
                        {
                        _StreamList[e.RowIndex].StreamSourceNodeID = int.Parse(sourcenode[1]);
                        _StreamList[e.RowIndex].StreamSource = _SourceIDByName.ElementAt(_StreamList[e.RowIndex].StreamSourceNodeID + 1).Key;
                        }
                    }
                else
                    {
                    // In name mode the label is the map key itself.
                    int index = _SourceIDByName[s];

                    _StreamList[e.RowIndex].StreamSourceNodeID = index;
                    _StreamList[e.RowIndex].StreamSource = s;
                    }

                // Recoloring locks the cell of the new source.
                UpdateAssignmentColor(e.RowIndex, sender);

                DataGridStreamAssign.Invalidate();
                }

            else if (e.ColumnIndex > 1)
                {
                int rowIndex = e.RowIndex;

                // Column 2, the master, stores ID -1 here, the same ID a master source uses.
                if ((Boolean)(dgvCell.Value) == true)
                    {
                    // Contains keeps DestID free of duplicates.
                    if (!_StreamList[rowIndex].DestID.Contains(e.ColumnIndex - 3))
                        {
                        _StreamList[rowIndex].DestID.Add(e.ColumnIndex - 3);
                        }
                    dgvCell.Style.BackColor = Color.LightSkyBlue;

                    if (_StreamList[rowIndex].StreamSourceNodeID == e.ColumnIndex - 3)
                        {
                        dgvCell.Style.BackColor = Color.LightGray;
                        }

                    }
                else
                    {
                    _StreamList[rowIndex].DestID.Remove(e.ColumnIndex - 3);
                    dgvCell.Style.BackColor = SystemColors.Window;
                    }
                DataGridStreamAssign.Invalidate();
                }

            // Ends the edit the commit left open, once.
            EndEditOnce(dataGridView);
            }

        /// <summary>
        /// Ends the edit a committed value came from. Mono's EndEdit commits the value once more
        /// while the cell is still in edit mode and raises CellValueChanged again for it, which
        /// would end the edit again without end; .NET raises nothing for an unchanged value.
        /// </summary>
        private void EndEditOnce(DataGridView dataGridView)
            {
            if (bEndingEdit)
                {
                return;
                }
            // The flag brackets EndEdit so the CellValueChanged it raises again reaches the early
            // return instead of another EndEdit.
            bEndingEdit = true;
            dataGridView.EndEdit();
            bEndingEdit = false;
            }


        /// <summary>
        /// Recolors a row after its source changes: every node column is reset to editable white
        /// except the one whose header matches the source cell, which is unchecked, read-only and
        /// gray. It then marks each destination blue, or unchecks and locks it when it equals
        /// StreamSourceNodeID.
        /// </summary>
        private void UpdateAssignmentColor(int row, Object sender)
            {
            DataGridView dataGridView = (DataGridView)sender;
            string streamSrc = (string)((DataGridViewComboBoxCell)dataGridView.Rows[row].Cells[1]).Value;

            for (int nCol = 2; nCol < dataGridView.Rows[row].Cells.Count; nCol++)
                {

                string strCommp = dataGridView.Columns[nCol].HeaderText;

                dataGridView.Columns[nCol].HeaderCell.Style.BackColor = SystemColors.GradientInactiveCaption;


                if (streamSrc != strCommp)
                    {
                    dataGridView.Rows[row].Cells[nCol].ReadOnly = false;
                    dataGridView.Rows[row].Cells[nCol].Style.BackColor = SystemColors.Window;
                    dataGridView.Rows[row].Cells[nCol].Style.SelectionBackColor = SystemColors.Window;
                    }
                else
                    {
                    dataGridView.Rows[row].Cells[nCol].Value = false;
                    dataGridView.Rows[row].Cells[nCol].ReadOnly = true;
                    dataGridView.Rows[row].Cells[nCol].Style.BackColor = Color.LightGray;
                    dataGridView.Rows[row].Cells[nCol].Style.SelectionBackColor = Color.LightGray;

                    }
                }
            for (int nRecIndex = 0; nRecIndex < _StreamList[row].DestID.Count; nRecIndex++)
                {
                DataGridViewCell currCell = dataGridView[_StreamList[row].DestID[nRecIndex] + 3, row];

                if (_StreamList[row].DestID[nRecIndex] == _StreamList[row].StreamSourceNodeID)
                    {
                    currCell.Value = false;
                    currCell.ReadOnly = true;
                    currCell.Style.BackColor = Color.LightGray;
                    currCell.Style.SelectionBackColor = Color.LightGray;
                    }
                else
                    {
                    currCell.ReadOnly = false;
                    currCell.Style.BackColor = Color.LightSkyBlue;
                    currCell.Style.SelectionBackColor = Color.LightSkyBlue;
                    }
                }
            }

        /// <summary>
        /// Detaches the assignment grid's dirty, value, click and enter handlers and the definition
        /// grid's row handlers.
        /// </summary>
        private void StreamAssign_EventClear()
            {
            DataGridStreamAssign.CurrentCellDirtyStateChanged -= new EventHandler(StreamAssign_CellDirtyStateChanged);
            DataGridStreamAssign.CellValueChanged -= new DataGridViewCellEventHandler(StreamAssign_CellValueChanged);
            DataGridStreamAssign.CellClick -= new DataGridViewCellEventHandler(StreamAssign_CellClick);
            DataGridStreamAssign.CellEnter -= new DataGridViewCellEventHandler(StreamAssign_CellEnter);

            dgStreamDefinition.RowsAdded -= new DataGridViewRowsAddedEventHandler(dgStreamDefinition_RowsAdded);
            dgStreamDefinition.RowsRemoved -= new DataGridViewRowsRemovedEventHandler(dgStreamDefinition_RowsRemoved);
            }

        /// <summary>
        /// Attaches the same handlers again; the loads call it after writing cells.
        /// </summary>
        private void StreamAssign_EventAdd()
            {
            DataGridStreamAssign.CurrentCellDirtyStateChanged += new EventHandler(StreamAssign_CellDirtyStateChanged);
            DataGridStreamAssign.CellValueChanged += new DataGridViewCellEventHandler(StreamAssign_CellValueChanged);
            DataGridStreamAssign.CellClick += new DataGridViewCellEventHandler(StreamAssign_CellClick);
            DataGridStreamAssign.CellEnter += new DataGridViewCellEventHandler(StreamAssign_CellEnter);
            dgStreamDefinition.RowsAdded += new DataGridViewRowsAddedEventHandler(dgStreamDefinition_RowsAdded);
            dgStreamDefinition.RowsRemoved += new DataGridViewRowsRemovedEventHandler(dgStreamDefinition_RowsRemoved);
            DataGridStreamAssign.ColumnAdded += new DataGridViewColumnEventHandler(DataGridStreamAssign_ColumnAdded);
            }
        /// <summary>
        /// Called only by the constructor, which clears these again straight away.
        /// </summary>
        private void StreamAssign_EventCreate()
            {
            DataGridStreamAssign.CurrentCellDirtyStateChanged += new EventHandler(StreamAssign_CellDirtyStateChanged);
            DataGridStreamAssign.CellValueChanged += new DataGridViewCellEventHandler(StreamAssign_CellValueChanged);
            DataGridStreamAssign.CellClick += new DataGridViewCellEventHandler(StreamAssign_CellClick);
            DataGridStreamAssign.CellEnter += new DataGridViewCellEventHandler(StreamAssign_CellEnter);

            dgStreamDefinition.RowsAdded += new DataGridViewRowsAddedEventHandler(dgStreamDefinition_RowsAdded);
            dgStreamDefinition.RowsRemoved += new DataGridViewRowsRemovedEventHandler(dgStreamDefinition_RowsRemoved);
            }

        /// <summary>
        /// Returns true at the first stream that lists its own source ID among its destinations,
        /// for example a stream with source -1 and the master column checked; false when none does
        /// or no master is handled.
        /// </summary>
        private bool CheckForInvalidAssignmnet()
            {
            if (nNumMasterNode == 0)
                {
                return false;
                }
            for (int nStream = 0; nStream < _StreamList.Count; nStream++)
                {
                for (int nRecIndex = 0; nRecIndex < _StreamList[nStream].DestID.Count; nRecIndex++)
                    {
                    if (_StreamList[nStream].DestID[nRecIndex] == _StreamList[nStream].StreamSourceNodeID)
                        {
                        return true;
                        }
                    }
                }
            return false;
            }




        /// <summary>
        /// Entering the source column starts editing and opens the drop-down, so a single click
        /// shows the choices.
        /// </summary>
        private void StreamAssign_CellEnter(object sender, DataGridViewCellEventArgs e)
            {
            if (e.ColumnIndex == 1)
                {
                    DataGridView dataGridView = sender as DataGridView;
                    dataGridView.BeginEdit(true);

                    ((ComboBox)dataGridView.EditingControl).DroppedDown = true;
                }
            }

        private void DataGridStreamAssign_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
            {
            }

        /// <summary>
        /// Switches the assignment view between node labels and node names: writes the setting,
        /// swaps the combo items, resets every row's source cell and renames the headers, all with
        /// handlers detached, then raises the modified event.
        /// </summary>
        private void chkBxDispName_CheckedChanged(object sender, EventArgs e)
            {
            StreamAssign_EventClear();
            AudDispByName = chkBxDispName.Checked;

            List<string> sourceList = aSourceList;
            if (AudDispByName)
                {
                sourceList = new List<string>(_SourceIDByName.Keys);
                }

            // Items are replaced before the cells are set, since a cell value missing from the
            // items raises DataError.
            StreamSource.Items.Clear();
            StreamSource.Items.AddRange(sourceList.ToArray());

            for (int nStream = 0; nStream < _StreamList.Count; nStream++)
                {
                StreamAssign_InitStreamSource(ref _StreamList, nStream);
                }

            if (AudDispByName == false)
                {
                Master.HeaderText = /*"Node"*/ Strings.Node;
                }
            else
                {
                // Entry 0 is the master's name.
                Master.HeaderText = sourceList[0];
                }

            for (int i = 3; i < DataGridStreamAssign.ColumnCount; i++)
                {
                DataGridViewCheckBoxColumn checkCol = (DataGridViewCheckBoxColumn)DataGridStreamAssign.Columns[i];

                if (AudDispByName == false)
                    {
                    checkCol.HeaderText = Strings.rennobex_stream_config_Node + (i - 3).ToString();
                    }
                else
                    {
                    // Column 3, address 0, takes entry 1: the column index minus 2.
                    checkCol.HeaderText = sourceList[i - 2];
                    }
                }
            StreamAssign_EventAdd();
            if (hs != null)
                {
                hs(null, null);
                }
            }

        //----------------------------------------------------------------------------------------------------------
        //--------------------------------------Definition Tab View Contol-------------------------------
        //----------------------------------------------------------------------------------------------------------

        private void loadStreamDefinitionView(ref List<RALDAREN_A2B_STREAM> StreamList)
            {
            // Row handlers are off so adding rows neither resizes the form nor raises the modified
            // event once per row.
            StreamAssign_EventClear();
            dgStreamDefinition.Rows.Clear();

            for (int i = 0; i < StreamList.Count; i++)
                {
                RALDAREN_A2B_STREAM strm = StreamList[i];
                string id = strm.StreamID.ToString();
                string name = strm.StreamName;
                int numChannels = strm.nNumCh;
                int fs = strm.SamplingRate;
                int width = strm.nWidth;
                int chnSkip = strm.nChnSkip;



                dgStreamDefinition.Rows.Add();
                dgStreamDefinition.Rows[dgStreamDefinition.Rows.Count - 1].Cells[0].Value = id;
                dgStreamDefinition.Rows[dgStreamDefinition.Rows.Count - 1].Cells[1].Value = name;
                dgStreamDefinition.Rows[dgStreamDefinition.Rows.Count - 1].Cells[2].Value = fs;
                dgStreamDefinition.Rows[dgStreamDefinition.Rows.Count - 1].Cells[3].Value = width;
                dgStreamDefinition.Rows[dgStreamDefinition.Rows.Count - 1].Cells[4].Value = Convert.ToDecimal(numChannels);
                dgStreamDefinition.Rows[dgStreamDefinition.Rows.Count - 1].Cells[5].Value = chnSkip;
                }
            dgStreamDefinition.AlternatingRowsDefaultCellStyle.BackColor = SystemColors.Control;
            dgStreamDefinition.ClearSelection();
            StreamAssign_EventAdd();
            }
        /// <summary>
        /// Grows the form for a new row: list count plus one, times Row_height, plus the minimum
        /// height, capped at 700. With Row_height 23 and 4 streams that is 5 × 23 + 300 = 415.
        /// </summary>
        private void dgStreamDefinition_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
            {
            int newHeight = Math.Min((_StreamList.Count + 1) * Row_height + MinimumSize.Height, 700);
            Height = newHeight;
            if (hs != null)
                {
                hs(null, null);
                }


            }

        /// <summary>
        /// Shrinks the form the same way, with the list count minus one.
        /// </summary>
        private void dgStreamDefinition_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
            {
            int newHeight = Math.Min((_StreamList.Count - 1) * Row_height + MinimumSize.Height, 700);
            Height = newHeight;
            if (hs != null)
                {
                hs(null, null);
                }
            }


        /// <summary>
        /// After a Yes, empties the list and reloads both stream views; tunnels are left as they
        /// are. Exceptions are shown with their message.
        /// </summary>
        private void btnSteamDelAll_Click(object sender, EventArgs e)
            {
                try
                {
                    if (DialogResult.Yes == SigmaMessageBox.Show(/*"Are you sure you want to clear all the current stream configuration ? "*/ Strings.rennobex_stream_config_Are_you_sure, Strings.rennobex_stream_config_Warning_Header, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                    {
                        _StreamList.Clear();
                        loadStreamDefinitionView(ref _StreamList);
                        loadStreamAssignmentView(ref _StreamList, ref _A2BGraph);
                        if (hs != null)
                        {
                            hs(null, null);
                        }


                    }
                }
                catch(Exception ex)
                {
                    SigmaMessageBox.Show(Strings.rennobex_stream_config_Exception_deleteStream_Info + ex.Message);
                }
            }
        /// <summary>
        /// Opens a csv file and passes it to ExportImportUtility.ImportStreamConfigFile with both
        /// flags false; only a true result reloads the stream views and raises the modified event.
        /// Exceptions are shown with their message.
        /// </summary>
        private void btnStreamImport_Click(object sender, EventArgs e)
            {
            try
                {
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.AddExtension = true;
                fileDialog.Title = /*"Import Stream configuration"*/ Strings.rennobex_stream_config_Import_Stream_config;
                fileDialog.Filter = /*"Stream Files (*.csv*)|*.csv*"*/ Strings.rennobex_stream_config_Stream_Files;
                if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                    if (ExportImportUtility.ImportStreamConfigFile(fileDialog.FileName, ref _StreamList, _A2BGraph, false, false))
                        {
                        loadStreamDefinitionView(ref _StreamList);
                        loadStreamAssignmentView(ref _StreamList, ref _A2BGraph);
                        if (hs != null)
                            {
                            hs(null, null);
                            }
                        }
                    }
                }

            catch (Exception asd)
                {
                SigmaMessageBox.Show(Strings.rennobex_stream_config_Exc_Stream_import_Error_Info + asd.Message);
                }
            }


        /// <summary>
        /// Saves the list through ExportImportUtility.ExportStreamConfigFile, passing the name map
        /// as the assignment load last filled it.
        /// </summary>
        private void btnStreamExport_Click(object sender, EventArgs e)
            {
            try
                {

                SaveFileDialog fd = new SaveFileDialog();
                fd.AddExtension = true;
                fd.Title = /*"Export Stream configuration Definition File"*/ Strings.rennobex_stream_config_Export_Stream_config;
                fd.Filter = /*"Stream Files (*.csv*)|*.csv*"*/ Strings.rennobex_stream_config_Stream_Files;
                fd.FileName = Strings.Stream_Config_file;// "stream_config"
                if (fd.ShowDialog() == DialogResult.OK)
                    {
                    ExportImportUtility.ExportStreamConfigFile(fd.FileName, _StreamList, _SourceIDByName);
                    }

                fd.Dispose();
                }

            catch (Exception ee)
                {
                SigmaMessageBox.Show(Strings.rennobex_stream_config_Export_Error_Info + ee.Message);
                }
            }

        private void chkBxAutoSlotCalc_CheckedChanged(object sender, EventArgs e)
            {
            // The property setter also updates Apply and Download.
            bAutoSlotCalc = chkBxAutoSlotCalc.Checked;
            if (hs != null)
                {
                hs(null, null);
                }
            }
        /// <summary>
        /// Moves the first selected row up by one. The same move is made in
        /// RENNOBEX_SharedObjects.StreamInfo, so grid rows and list entries keep matching indexes.
        /// Nothing happens when the top row is selected.
        /// </summary>
        private void btnStreamMoveUp_Click(object sender, EventArgs e)
            {
            for (int row = 0; row < dgStreamDefinition.Rows.Count; row++)
                {
                if (dgStreamDefinition.Rows[row].Selected && row - 1 >= 0)
                    {
                    DataGridViewRow currRow = dgStreamDefinition.Rows[row];
                    // While the row handlers are attached, removing and inserting raise
                    // RowsRemoved and RowsAdded, each resizing the form and raising the modified
                    // event before the explicit raise below.
                    dgStreamDefinition.Rows.Remove(currRow);
                    // Rows move in step with ADI_A2B_SharedObjects.StreamInfo, not _StreamList;
                    // they stay aligned only when both are the same list.
                    RALDAREN_A2B_STREAM streamtmp = ADI_A2B_SharedObjects.StreamInfo[row];

                    ADI_A2B_SharedObjects.StreamInfo.RemoveAt(row);
                    // The removed row object is put back, so its cell values travel with it.
                    dgStreamDefinition.Rows.Insert(row - 1, currRow);

                    ADI_A2B_SharedObjects.StreamInfo.Insert(row - 1, streamtmp);
                    dgStreamDefinition.ClearSelection();
                    // Reselected so repeated clicks keep moving the same stream.
                    dgStreamDefinition.Rows[row - 1].Selected = true;
                    if (hs != null)
                        {
                        hs(null, null);
                        }
                    break;
                    }
                }
            }

        private void btnStreamMoveDown_Click(object sender, EventArgs e)
            {
            for (int row = 0; row < dgStreamDefinition.Rows.Count; row++)
                {
                // The last row cannot move down.
                if (dgStreamDefinition.Rows[row].Selected && row + 1 < dgStreamDefinition.Rows.Count)
                    {
                    DataGridViewRow currRow = dgStreamDefinition.Rows[row];
                    dgStreamDefinition.Rows.Remove(currRow);
                    RALDAREN_A2B_STREAM streamtmp = ADI_A2B_SharedObjects.StreamInfo[row];

                    ADI_A2B_SharedObjects.StreamInfo.RemoveAt(row);
                    dgStreamDefinition.Rows.Insert(row + 1, currRow);
                    ADI_A2B_SharedObjects.StreamInfo.Insert(row + 1, streamtmp);
                    dgStreamDefinition.ClearSelection();
                    dgStreamDefinition.Rows[row + 1].Selected = true;

                    if (hs != null)
                        {
                        hs(null, null);
                        }
                    break;
                    }

                }
            }

        /// <summary>
        /// Opens the edit dialog for the first selected row, handing it the grid itself; the
        /// dialog's edit event relays to the modified event.
        /// </summary>
        private void dgStreamDefinition_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
            {
            for (int row = 0; row < dgStreamDefinition.Rows.Count; row++)
                {
                if (dgStreamDefinition.Rows[row].Selected)
                    {
                    StreamDef streamFrm = new StreamDef(ref dgStreamDefinition,/*"EDIT"*/Strings.rennobex_stream_config_EDIT);
                    streamFrm.eStreamEdit_Event += new EventHandler(nStreamDefEdit_Event);
                    streamFrm.ShowDialog();
                    return;
                    }
                }
            }

        private void btnStreamRemove_Click(object sender, EventArgs e)
            {
            for (int row = 0; row < dgStreamDefinition.Rows.Count; row++)
                {
                if (dgStreamDefinition.Rows[row].Selected)
                    {
                    // Grid row and StreamInfo entry go at the same index; RowsRemoved resizes the
                    // form and raises the modified event.
                    dgStreamDefinition.Rows.RemoveAt(row);
                    ADI_A2B_SharedObjects.StreamInfo.RemoveAt(row);
                   

                    
                    return;
                    }
                }
            }

        /// <summary>
        /// Same dialog as a double click on the row.
        /// </summary>
        private void btnStreamEdit_Click(object sender, EventArgs e)
            {
            for (int row = 0; row < dgStreamDefinition.Rows.Count; row++)
                {
                if (dgStreamDefinition.Rows[row].Selected)
                    {
                    StreamDef streamFrm = new StreamDef(ref dgStreamDefinition, /*"EDIT"*/Strings.rennobex_stream_config_EDIT);
                    streamFrm.eStreamEdit_Event += new EventHandler(nStreamDefEdit_Event);
                    streamFrm.ShowDialog();
                    return;
                    }
                }
            }

        /// <summary>
        /// Relays a dialog's edit to eStreamConfigModifiedEvent.
        /// </summary>
        private void nStreamDefEdit_Event(object sender, EventArgs eve)
            {
            if (hs != null)
                {
                hs(null, null);
                }
            }

        /// <summary>
        /// Opens the add dialog on the definitions grid unless one is already open.
        /// </summary>
        private void btnStreamAdd_Click(object sender, EventArgs e)
            {
            if (streamDefFrm == null)
                {
                streamDefFrm = new StreamDef(ref dgStreamDefinition, /*"ADD"*/ Strings.rennobex_stream_config_ADD);
                streamDefFrm.eStreamEdit_Event += new EventHandler(nStreamDefEdit_Event);
                streamDefFrm.FormClosed += new FormClosedEventHandler(Streamdeffrm_FormClosed);
                streamDefFrm.ShowDialog();
                }
            }

        /// <summary>
        /// Clears the guard so Add works again.
        /// </summary>
        private void Streamdeffrm_FormClosed(object sender, FormClosedEventArgs e)
            {
            streamDefFrm = null;
            }




//----------------------------------------------------------------------------------------------------------

       //--------------------------------------Data Tunnel Tab View -------------------------------
 //----------------------------------------------------------------------------------------------------------

        private void loadTunnelConfigView(ref List<RALDAREN_A2B_TUNNEL_STREAM> tunnelList, ref ArrayList A2BGraph)

        {
            // Mirror of the assignment load for tunnels: slave columns are built once, when the
            // grid has its five designer columns, each enabled only if that slave's IsDemeter is
            // true, and rows are refilled on every call.
            dataGridTunnel.AutoGenerateColumns = false;

            ADI_A2B_NODE a2bNode = null;
            List<string> sourceTitleList = null;
            // True only on the first call.
            if (dataGridTunnel.Columns.Count - 5 == 0)
            {

                nNumMasterNode = (byte)SharedGraphUtility.getAlltheMasters(A2BGraph, ref aMasterNodeIndex);
                if (nNumMasterNode > 1)
                {
                    nNumMasterNode = 1;
                }

                if (nNumMasterNode == 0)
                {
                    tbPageDataTunnel.Enabled = false;
                    tbPageDataTunnel.Visible = false;
                    // Returns before rows are filled and handlers attached.
                    return;
                }



                sourceTitleList = new List<string>();
                if (TunnelDispByName)
                {

                    // Reads _SourceIDByName as the assignment load filled it.
                    sourceTitleList = new List<string>(_SourceIDByName.Keys);
                }
                for (int nMasterNode = 0; nMasterNode < nNumMasterNode; nMasterNode++)
                {
                    UInt32 masterID = aMasterNodeIndex[nMasterNode];
                    a2bNode = (ADI_A2B_NODE)A2BGraph[(int)masterID];

                    for (int nAddr = 0; nAddr < a2bNode.nNumSlaveNodesContdToMaster; nAddr++)
                    {
                        DataGridViewCellStyle DataGridViewCellStyle_sinkHeaderCell = new DataGridViewCellStyle();
                        DataGridViewCellStyle_sinkHeaderCell.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        DataGridViewCellStyle_sinkHeaderCell.BackColor = SystemColors.Window;
                        DataGridViewCellStyle_sinkHeaderCell.Font = new Font(/*"Microsoft Sans Serif"*/ Strings.sMicrosoftSansSerif, 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        DataGridViewCellStyle_sinkHeaderCell.ForeColor = SystemColors.WindowText;
                        DataGridViewCellStyle_sinkHeaderCell.NullValue = false;
                        DataGridViewCellStyle_sinkHeaderCell.SelectionBackColor = Color.Transparent;
                        DataGridViewCellStyle_sinkHeaderCell.SelectionForeColor = SystemColors.HighlightText;
                        DataGridViewCellStyle_sinkHeaderCell.WrapMode = DataGridViewTriState.True;
                        DataGridViewCheckBoxColumn sinkHeader = new DataGridViewCheckBoxColumn();
                        sinkHeader.ValueType = typeof(Boolean);
                        sinkHeader.TrueValue = true;
                        sinkHeader.FalseValue = false;
                        sinkHeader.Width = 50;
                        sinkHeader.Name = Strings.rennobex_stream_config_Sink + nAddr;
                        sinkHeader.DefaultCellStyle = DataGridViewCellStyle_sinkHeaderCell;
                        sinkHeader.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        if (TunnelDispByName == false)
                        {
                            sinkHeader.HeaderText = Strings.Node + nAddr;
                        }
                        else
                        {
                            // Entry n + 1 for address n, as in the assignment grid.
                            sinkHeader.HeaderText = sourceTitleList[nAddr + 1];
                        }
                        // Slave IDs are the master's nID plus the address.
                        UInt16 slvID = (UInt16)(a2bNode.nID + (UInt16)nAddr);
                        ADI_A2B_NODE slaveNode = GraphUtility.raldaren_a2bGetNode(A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, slvID);

                        // Column default style only; updateTunnelConstraint sets each cell again.
                        UpdateTunnelDgvChkBoxColumn(sinkHeader, slaveNode.IsDemeter() ? "true" : "false");
                        dataGridTunnel.Columns.Add(sinkHeader);
                        if (dgvTunelNameColumn.Width > 150)
                        {
                            dgvTunelNameColumn.Width = dgvTunelNameColumn.Width - sinkHeader.Width;

                        }
                    }
                }

            }
            try
            {
                // Any exception while filling rows is swallowed.
                UpdateTunnelAssign(tunnelList);
            }
            catch { }


            dataGridTunnel.EndEdit();
            dataGridTunnel.ClearSelection();
            chkBxTunnelDispByName.Checked = TunnelDispByName;
            TunnelConfig_EventAdd();
        }



        /// <summary>
        /// Refills tunnel rows with ID, name and down and up slot counts, with tunnel handlers
        /// detached, then applies the constraints. loadTunnelConfigView attaches the tunnel
        /// handlers after this returns.
        /// </summary>
        public void UpdateTunnelAssign(List<RALDAREN_A2B_TUNNEL_STREAM> TunnelList)
        {
            TunnelConfig_EventRemove();
            dataGridTunnel.Rows.Clear();
            for (int nSrt = 0; nSrt < TunnelList.Count; nSrt++)
            {
                dataGridTunnel.Rows.Add();
                ((DataGridViewTextBoxCell)dataGridTunnel.Rows[nSrt].Cells[0]).Value = TunnelList[nSrt].tunnelID;//Tunnel ID
                ((DataGridViewTextBoxCell)dataGridTunnel.Rows[nSrt].Cells[1]).Value = TunnelList[nSrt].tunnelName;//Tunnel name
                ((DataGridViewTextBoxCell)dataGridTunnel.Rows[nSrt].Cells[2]).Value = TunnelList[nSrt].numDwnSlots;//No of Down
                ((DataGridViewTextBoxCell)dataGridTunnel.Rows[nSrt].Cells[3]).Value = TunnelList[nSrt].numUpSlots;//No of Up

            }

            updateTunnelConstraint(TunnelList);
            StreamAssign_EventAdd();
        }

        /// <summary>
        /// Sets which tunnel cells can be checked, then checks each tunnel's members. A cell is
        /// first enabled only when its node's IsDemeter is true; then no row may use a column
        /// inside another tunnel's span, and a tunnel's own row is cut off beyond the nearest
        /// tunnel on each side. First and Last are taken as lowest and highest address, which holds
        /// while memberNodeID is sorted, as CellValueChanged keeps it.
        /// </summary>
        public void updateTunnelConstraint(List<RALDAREN_A2B_TUNNEL_STREAM> TunnelList)
        {

            // Uses the graph in ADI_A2B_SharedObjects and the first master found by the last load.
            UInt32 masterID = aMasterNodeIndex[0];
            ADI_A2B_NODE masterNode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[(int)masterID];

            foreach (DataGridViewRow row in dataGridTunnel.Rows)
            {
                // Column 4, the master cell, follows the master's IsDemeter.
                UpdateTunnelDgvChkBox(row.Cells[4] as DataGridViewCheckBoxCell, masterNode.IsDemeter() ? "true" : "false");
            }


            foreach (DataGridViewRow row in dataGridTunnel.Rows)
            {
                for (int nCol = 5; nCol < dataGridTunnel.ColumnCount; nCol++)
                {
                    int columnIndex = nCol - 5;

                    // Column 5 + n maps to the slave at address n.
                    UInt16 slvID = (UInt16)(masterNode.nID + (UInt16)columnIndex);
                    ADI_A2B_NODE slaveNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, slvID);

                    string curval = slaveNode.IsDemeter() ? "true" : "false";
                    UpdateTunnelDgvChkBox(row.Cells[nCol] as DataGridViewCheckBoxCell, curval);

                }
            }
            for (int nTunnel = 0; nTunnel < TunnelList.Count; nTunnel++)
            {
                if (TunnelList[nTunnel].memberNodeID.Count > 0)
                {
                    foreach (DataGridViewRow row in dataGridTunnel.Rows)
                    {
                        // Other rows lose the columns from this tunnel's first to last member:
                        // with tunnel A on {1, 2}, columns 6 and 7 are disabled in every other
                        // row.
                        if (nTunnel != row.Index)
                        {
                            for (int i = TunnelList[nTunnel].memberNodeID.First() + 5; i <= TunnelList[nTunnel].memberNodeID.Last() + 5; i++)
                            {
                                UpdateTunnelDgvChkBox(row.Cells[i] as DataGridViewCheckBoxCell, "false");
                            }

                        }
                        else
                        {
                            // Own row: if a tunnel reaches above this one's last member, columns
                            // past the nearest such tunnel's last member are disabled. With A on
                            // {1, 2} and B on {4, 5}, A's row loses columns 11 on, addresses 6 and
                            // up; B's span, columns 9 and 10, was already disabled for it above.
                            if (TunnelList.Exists(x => x.memberNodeID.Any(y => y > TunnelList[nTunnel].memberNodeID.Last())))
                            {
                                for (int i = TunnelList.FindAll(x => x.memberNodeID.Any(y => y > TunnelList[nTunnel].memberNodeID.Last())).Min(x => x.memberNodeID.Last()) + 6; i < dataGridTunnel.ColumnCount; i++)
                                {
                                    UpdateTunnelDgvChkBox(row.Cells[i] as DataGridViewCheckBoxCell, "false");
                                }
                            }
                            // Likewise below: for B, A is the nearest tunnel reaching lower, and
                            // its first member 1 disables columns 4 and 5, the master and address
                            // 0; A's span covers columns 6 and 7, so B can still take address 3.
                            if (TunnelList.Exists(x => x.memberNodeID.Any(y => y < TunnelList[nTunnel].memberNodeID.First())))
                            {
                                for (int i = 4; i < TunnelList.FindAll(x => x.memberNodeID.Any(y => y < TunnelList[nTunnel].memberNodeID.First())).Max(x => x.memberNodeID.First()) + 5; i++)
                                {
                                    UpdateTunnelDgvChkBox(row.Cells[i] as DataGridViewCheckBoxCell, "false");
                                }
                            }
                        }
                    }
                }
            }
            for (int nTunnel = 0; nTunnel < TunnelList.Count; nTunnel++)
            {

                for (int nSlave = 0; nSlave < TunnelList[nTunnel].memberNodeID.Count; nSlave++)
                {
                    // Members are checked and blue last, over the styles set above.
                    int cellID = TunnelList[nTunnel].memberNodeID[nSlave];
                    ((DataGridViewCheckBoxCell)dataGridTunnel.Rows[nTunnel].Cells[5 + cellID]).Value = true;
                    dataGridTunnel.Rows[nTunnel].Cells[5 + cellID].Style.BackColor = Color.LightSkyBlue;
                }
            }

        }

        /// <summary>
        /// Opens the add dialog on the tunnel grid unless one is open; constraints are recomputed
        /// when it closes.
        /// </summary>
        private void btnTunnelAdd_Click(object sender, EventArgs e)
        {
            if (tunnelFrm == null)
            {
                tunnelFrm = new TunnelDef(ref dataGridTunnel, /*"ADD"*/ Strings.rennobex_stream_config_ADD);
                tunnelFrm.FormClosed += new FormClosedEventHandler(TunnelFrm_FormClosed);
                tunnelFrm.ShowDialog();

            }
        }

        void TunnelFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            tunnelFrm = null;

            updateTunnelConstraint(_tunnellist);

        }
        /// <summary>
        /// Removes the first selected tunnel. For a tunnel of two or more members its span is
        /// enabled in every row first; then the row and list entry go at the same index and
        /// updateTunnelConstraint rebuilds every cell's state.
        /// </summary>
        private void btnTunnelRemove_Click(object sender, EventArgs e)
        {
            for (int nTunnel = 0; nTunnel < dataGridTunnel.Rows.Count; nTunnel++)
            {
                if (dataGridTunnel.Rows[nTunnel].Selected)
                {
                    if (_tunnellist[nTunnel].memberNodeID.Count > 1)
                    {
                        int firstColmn = _tunnellist[nTunnel].memberNodeID.First() + 5;
                        int lastColmn = _tunnellist[nTunnel].memberNodeID.Last() + 5;
                        foreach (DataGridViewRow row in dataGridTunnel.Rows)
                        {
                            for (int i = firstColmn; i <= lastColmn; i++)
                            {
                                UpdateTunnelDgvChkBox(row.Cells[i] as DataGridViewCheckBoxCell, "true");
                            }
                        }

                    }

                    dataGridTunnel.Rows.RemoveAt(nTunnel);
                    _tunnellist.RemoveAt(nTunnel);


                    dataGridTunnel.ClearSelection();
                    dataGridTunnel.Invalidate();
                    dataGridTunnel.EndEdit();

                    updateTunnelConstraint(_tunnellist);
                    return;
                }
            }
        }

        /// <summary>
        /// Opens the edit dialog for the first selected tunnel row.
        /// </summary>
        private void btnTunnelEdit_Click(object sender, EventArgs e)
        {
            for (int nTunnel = 0; nTunnel < dataGridTunnel.Rows.Count; nTunnel++)
            {
                if (dataGridTunnel.Rows[nTunnel].Selected)
                {


                    TunnelDef tunnelFrm = new TunnelDef(ref dataGridTunnel,/*"EDIT"*/Strings.rennobex_stream_config_EDIT);
                    tunnelFrm.ShowDialog();
                    return;
                }
            }
        }
        /// <summary>
        /// Attaches the tunnel grid's dirty, value and click handlers.
        /// </summary>
        private void TunnelConfig_EventAdd()
        {

            dataGridTunnel.CurrentCellDirtyStateChanged += new EventHandler(dataGridTunnel_CellDirtyStateChanged);
            dataGridTunnel.CellValueChanged += new DataGridViewCellEventHandler(dataGridTunnel_CellValueChanged);
            dataGridTunnel.CellClick += new DataGridViewCellEventHandler(dataGridTunnel_CellClick);

        }


        /// <summary>
        /// Detaches the same three handlers.
        /// </summary>
        void TunnelConfig_EventRemove()
        {
            dataGridTunnel.CurrentCellDirtyStateChanged -= new EventHandler(dataGridTunnel_CellDirtyStateChanged);
            dataGridTunnel.CellValueChanged -= new DataGridViewCellEventHandler(dataGridTunnel_CellValueChanged);
            dataGridTunnel.CellClick -= new DataGridViewCellEventHandler(dataGridTunnel_CellClick);
        }


        /// <summary>
        /// Commits a check at once so CellValueChanged runs on the click.
        /// </summary>
        private void dataGridTunnel_CellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridTunnel.IsCurrentCellDirty)
            {
                dataGridTunnel.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Selection is cleared only for clicks on node columns.
        /// </summary>
        private void dataGridTunnel_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            DataGridView dataGridView = (DataGridView)sender;
            if (e.ColumnIndex > 3)
            {
                dataGridView.ClearSelection();
            }


        }

        /// <summary>
        /// Writes a tunnel check into memberNodeID and recomputes the constraints; only columns
        /// above 3, the node columns, are handled.
        /// </summary>
        private void dataGridTunnel_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            if (e.RowIndex == -1)
            {
                return;
            }

            DataGridViewCell dgvCell = dataGridView[e.ColumnIndex, e.RowIndex];
            if (e.ColumnIndex > 3)
            {
                dataGridView.ClearSelection();
                int rowIndex = e.RowIndex;
                // Column 4 gives -1, the master; column 7 gives address 2.
                int cellID = e.ColumnIndex - 5;

                if ((Boolean)(dgvCell.Value) == true)
                {
                    if (!_tunnellist[rowIndex].memberNodeID.Contains(cellID))
                    {
                        _tunnellist[rowIndex].memberNodeID.Add(cellID);
                        // Sorted so updateTunnelConstraint's First and Last are the lowest and
                        // highest member.
                        _tunnellist[rowIndex].memberNodeID.Sort();
                    }
                    dgvCell.Style.BackColor = Color.LightSkyBlue;
                    // Detached while the member cells are set again: Mono raises CellValueChanged
                    // for a value set equal to the one the cell has.
                    TunnelConfig_EventRemove();
                    updateTunnelConstraint(_tunnellist);
                    TunnelConfig_EventAdd();
                }
                else
                {
                    // Removing an ID that is not in the list changes nothing.
                    _tunnellist[rowIndex].memberNodeID.Remove(cellID);
                    _tunnellist[rowIndex].memberNodeID.Sort();
                    dgvCell.Style.BackColor = SystemColors.Window;
                    TunnelConfig_EventRemove();
                    updateTunnelConstraint(_tunnellist);
                    TunnelConfig_EventAdd();
                }
                dataGridView.Invalidate();
                EndEditOnce(dataGridView);
            }


        }


        /// <summary>
        /// Only the exact string true enables the cell; any other string locks it, flat and gray.
        /// </summary>
        private void UpdateTunnelDgvChkBox(DataGridViewCheckBoxCell cell, string en)
        {
            if (en == "true")
            {
                cell.ReadOnly = false;
                cell.FlatStyle = FlatStyle.Standard;

                cell.Style.ForeColor = SystemColors.WindowText;
                cell.Style.BackColor = SystemColors.Window;
            }
            else
            {
                cell.ReadOnly = true;
                cell.FlatStyle = FlatStyle.Flat;

                cell.Style.ForeColor = Color.LightGray;
                cell.Style.BackColor = Color.LightGray;

            }
        }
        /// <summary>
        /// Only the exact string false locks the column; any other string enables it, the reverse
        /// default of UpdateTunnelDgvChkBox.
        /// </summary>
        private void UpdateTunnelDgvChkBoxColumn(DataGridViewCheckBoxColumn cell, string en)
        {
            if (en == "false")
            {
                cell.ReadOnly = true;
                cell.FlatStyle = FlatStyle.Flat;
                cell.DefaultCellStyle.ForeColor = Color.LightGray;
                cell.DefaultCellStyle.BackColor = Color.LightGray;
            }
            else
            {
                cell.ReadOnly = false;
                cell.FlatStyle = FlatStyle.Standard;
                cell.DefaultCellStyle.ForeColor = SystemColors.WindowText;
                cell.DefaultCellStyle.BackColor = SystemColors.Window;

            }
        }

        /// <summary>
        /// Switches tunnel headers between labels and names with handlers detached.
        /// </summary>
        private void chkBxTunnelDispName_CheckedChanged(object sender, EventArgs e)
        {
            TunnelConfig_EventRemove();

            TunnelDispByName = chkBxTunnelDispByName.Checked;
            TunnelHeaderDispUpdate();
            TunnelConfig_EventAdd();
        }

        /// <summary>
        /// Renames the tunnel node headers: column 5 + n takes entry n + 1 of the names, and the
        /// master column takes entry 0.
        /// </summary>
        private void TunnelHeaderDispUpdate()
        {

            List<string> sourceList = aSourceList;
            if (TunnelDispByName)
            {
                sourceList = new List<string>(_SourceIDByName.Keys);
            }

            if (TunnelDispByName == false)
            {
                datagridTunnelColumnMaster.HeaderText = /*"Node"*/ Strings.Node;
            }
            else
            {
                datagridTunnelColumnMaster.HeaderText = sourceList[0];
            }

            for (int i = 5; i < dataGridTunnel.ColumnCount; i++)
            {
                DataGridViewCheckBoxColumn checkCol = (DataGridViewCheckBoxColumn)dataGridTunnel.Columns[i];

                if (TunnelDispByName == false)
                {
                    checkCol.HeaderText = Strings.rennobex_stream_config_Node + (i - 5).ToString();
                }
                else
                {
                    checkCol.HeaderText = sourceList[i - 4];
                }
            }

        }
        private void chkBxTunnelWA_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means strict bound, stored as bApplyTunnelWorkAround cleared.
            bStrictBound = chkBxTunnelWA.Checked;


        }

        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        /// <summary>
        /// Designer layout. It adds the fixed columns the loads count on: three in the assignment
        /// grid, six in the definitions grid and five in the tunnel grid. The source combo's fixed
        /// items are replaced by StreamAssign_DefineSourceList, and the import and export buttons
        /// get no click handler here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(rennobex_stream_config));
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            btnStreamExport = new Button();
            tbPageStreamAssign = new TabPage();
            label1 = new Label();
            chkBxDispName = new CheckBox();
            DataGridStreamAssign = new DataGridView();
            Stream_Name = new DataGridViewTextBoxColumn();
            StreamSource = new DataGridViewComboBoxColumn();
            Master = new DataGridViewCheckBoxColumn();
            chkBxAutoSlotCalc = new CheckBox();
            TabPgStreamDefinition = new TabPage();
            btnSteamDelAll = new Button();
            btnStreamImport = new Button();
            btnStreamMoveUp = new Button();
            btnStreamMoveDown = new Button();
            dgStreamDefinition = new DataGridView();
            ClmStreamID = new DataGridViewTextBoxColumn();
            ClmStreamName = new DataGridViewTextBoxColumn();
            ClmStreamFs = new DataGridViewTextBoxColumn();
            ClmStreamDataWidth = new DataGridViewTextBoxColumn();
            ClmStreamChannels = new DataGridViewTextBoxColumn();
            ClmChannelSkip = new DataGridViewTextBoxColumn();
            btnStreamRemove = new Button();
            btnStreamEdit = new Button();
            btnStreamAdd = new Button();
            btnOptimized = new Button();
            tbStreamConfiguration = new TabControl();
            tbPageDataTunnel = new TabPage();
            label2 = new Label();
            btnTunnelRemove = new Button();
            btnTunnelEdit = new Button();
            chkBxTunnelWA = new CheckBox();
            btnTunnelAdd = new Button();
            chkBxTunnelDispByName = new CheckBox();
            dataGridTunnel = new DataGridView();
            Column1 = new DataGridViewTextBoxColumn();
            dgvTunelNameColumn = new DataGridViewTextBoxColumn();
            Column3 = new DataGridViewTextBoxColumn();
            Column2 = new DataGridViewTextBoxColumn();
            datagridTunnelColumnMaster = new DataGridViewCheckBoxColumn();
            tlTipStreamConfig = new ToolTip(components);
            btSlotCalc = new Button();
            btStreamDownload = new Button();
            btnDefault = new Button();
            tbPageStreamAssign.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DataGridStreamAssign).BeginInit();
            TabPgStreamDefinition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgStreamDefinition).BeginInit();
            tbStreamConfiguration.SuspendLayout();
            tbPageDataTunnel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridTunnel).BeginInit();
            SuspendLayout();
            // 
            // btnStreamExport
            // 
            btnStreamExport.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnStreamExport.Image = (Image)resources.GetObject("btnStreamExport.Image");
            btnStreamExport.Location = new Point(375, 8);
            btnStreamExport.Name = "btnStreamExport";
            btnStreamExport.Size = new Size(28, 26);
            btnStreamExport.TabIndex = 37;
            tlTipStreamConfig.SetToolTip(btnStreamExport, /*"Export Stream Definition File"*/ Strings.rennobex_stream_config_Export_Stream_config);
            btnStreamExport.UseVisualStyleBackColor = true;
            // 
            // tbPageStreamAssign
            // 
            tbPageStreamAssign.BackColor = Color.MintCream;
            tbPageStreamAssign.Controls.Add(label1);
            tbPageStreamAssign.Controls.Add(chkBxDispName);
            tbPageStreamAssign.Controls.Add(DataGridStreamAssign);
            tbPageStreamAssign.Location = new Point(4, 22);
            tbPageStreamAssign.Name = "tbPageStreamAssign";
            tbPageStreamAssign.Padding = new Padding(3);
            tbPageStreamAssign.Size = new Size(562, 404);
            tbPageStreamAssign.TabIndex = 1;
            tbPageStreamAssign.Text = Strings.rennobex_stream_config_Assignment;//"ASSIGNMENTS"
            // 
            // label1
            // 
            label1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            label1.AutoSize = true;
            label1.Location = new Point(438, 14);
            label1.Name = "label1";
            label1.Size = new Size(120, 13);
            label1.TabIndex = 10;
            label1.Text = /*"Channel Ordering"*/ Strings.rennobex_stream_config_Channel_Ordering;
            // 
            // chkBxDispName
            // 
            chkBxDispName.AutoSize = true;
            chkBxDispName.Location = new Point(7, 10);
            chkBxDispName.Name = "chkBxDispName";
            chkBxDispName.Size = new Size(95, 17);
            chkBxDispName.TabIndex = 9;
            chkBxDispName.Text = /*"Display As"*/ Strings.rennobex_stream_config_Display;
            tlTipStreamConfig.SetToolTip(chkBxDispName, /*"Customize Source and Sinks names"*/ Strings.rennobex_stream_config_Customize_names);
            chkBxDispName.UseVisualStyleBackColor = true;
            chkBxDispName.CheckedChanged += new EventHandler(chkBxDispName_CheckedChanged);
            // 
            // DataGridStreamAssign
            // 
            DataGridStreamAssign.AllowUserToAddRows = false;
            DataGridStreamAssign.AllowUserToDeleteRows = false;
            DataGridStreamAssign.AllowUserToResizeRows = false;
            DataGridStreamAssign.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            DataGridStreamAssign.BackgroundColor = Color.MintCream;
            DataGridStreamAssign.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle.BackColor = SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle.Font = new Font(/*"Microsoft Sans Serif"*/ Strings.sMicrosoftSansSerif, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
            DataGridStreamAssign.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            DataGridStreamAssign.ColumnHeadersHeight = 34;
            DataGridStreamAssign.Columns.AddRange(new DataGridViewColumn[] { Stream_Name, StreamSource, Master });
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font(/*"Microsoft Sans Serif"*/ Strings.sMicrosoftSansSerif, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            DataGridStreamAssign.DefaultCellStyle = dataGridViewCellStyle2;
            DataGridStreamAssign.EnableHeadersVisualStyles = false;
            DataGridStreamAssign.Location = new Point(7, 40);
            DataGridStreamAssign.MinimumSize = new Size(550, 0);
            DataGridStreamAssign.MultiSelect = false;
            DataGridStreamAssign.Name = "DataGridStreamAssign";
            DataGridStreamAssign.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            DataGridStreamAssign.RowHeadersVisible = false;
            DataGridStreamAssign.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            DataGridStreamAssign.SelectionMode = DataGridViewSelectionMode.CellSelect;
            DataGridStreamAssign.Size = new Size(550, 320);
            DataGridStreamAssign.TabIndex = 8;
            DataGridStreamAssign.CellEnter += new DataGridViewCellEventHandler(StreamAssign_CellEnter);
            // 
            // Stream_Name
            // 
            Stream_Name.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Stream_Name.DataPropertyName = "StreamName";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font(/*"Microsoft Sans Serif"*/ Strings.sMicrosoftSansSerif, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Window;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            Stream_Name.DefaultCellStyle = dataGridViewCellStyle3;
            Stream_Name.HeaderText = /*"Name"*/ Strings.rennobex_stream_config_Name;
            Stream_Name.Name = "Stream_Name";
            Stream_Name.ReadOnly = true;
            Stream_Name.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // StreamSource
            // 
            StreamSource.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = SystemColors.Window;
            dataGridViewCellStyle4.Font = new Font(/*"Microsoft Sans Serif"*/ Strings.sMicrosoftSansSerif, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.False;
            StreamSource.DefaultCellStyle = dataGridViewCellStyle4;
            StreamSource.HeaderText = /*"Source"*/ Strings.rennobex_stream_config_Source;
            StreamSource.Items.AddRange(new object[] { /*"Node None"*/ Strings.rennobex_stream_config_NodeNone, /*"Node 0"*/ Strings.rennobex_stream_config_Node0, /*"Node 1"*/ Strings.rennobex_stream_config_Node1, /*"Node 2"*/ Strings.rennobex_stream_config_Node2, /*"Node 3"*/ Strings.rennobex_stream_config_Node3 });
            StreamSource.Name = "StreamSource";
            StreamSource.Width = 175;
            // 
            // Master
            // 
            Master.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = SystemColors.Window;
            dataGridViewCellStyle5.Font = new Font(/*"Microsoft Sans Serif"*/ Strings.sMicrosoftSansSerif, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle5.NullValue = false;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Window;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            Master.DefaultCellStyle = dataGridViewCellStyle5;
            Master.HeaderText = /*"Node"*/ Strings.Node;
            Master.Name = "Master";
            Master.Width = 45;
            // 
            // chkBxAutoSlotCalc
            // 
            chkBxAutoSlotCalc.AutoSize = true;
            chkBxAutoSlotCalc.Location = new Point(10, 15);
            chkBxAutoSlotCalc.Name = "chkBxAutoSlotCalc";
            chkBxAutoSlotCalc.Size = new Size(116, 17);
            chkBxAutoSlotCalc.TabIndex = 9;
            chkBxAutoSlotCalc.Text = /*" Auto Channel Mapping"*/ Strings.rennobex_stream_config_Auto_Channel_Mapping;
            tlTipStreamConfig.SetToolTip(chkBxAutoSlotCalc, /*"Enable / disable autoslot calculation"*/ Strings.rennobex_stream_config_Enable_autoslot_calc);
            chkBxAutoSlotCalc.UseVisualStyleBackColor = true;
            chkBxAutoSlotCalc.CheckedChanged += new EventHandler(chkBxAutoSlotCalc_CheckedChanged);
            // 
            // TabPgStreamDefinition
            // 
            TabPgStreamDefinition.BackColor = Color.MintCream;
            TabPgStreamDefinition.Controls.Add(btnSteamDelAll);
            TabPgStreamDefinition.Controls.Add(btnStreamImport);
            TabPgStreamDefinition.Controls.Add(btnStreamExport);
            TabPgStreamDefinition.Controls.Add(btnStreamMoveUp);
            TabPgStreamDefinition.Controls.Add(btnStreamMoveDown);
            TabPgStreamDefinition.Controls.Add(dgStreamDefinition);
            TabPgStreamDefinition.Controls.Add(btnStreamRemove);
            TabPgStreamDefinition.Controls.Add(btnStreamEdit);
            TabPgStreamDefinition.Controls.Add(btnStreamAdd);
            TabPgStreamDefinition.Location = new Point(4, 22);
            TabPgStreamDefinition.Name = "TabPgStreamDefinition";
            TabPgStreamDefinition.Padding = new Padding(3);
            TabPgStreamDefinition.Size = new Size(562, 404);
            TabPgStreamDefinition.TabIndex = 2;
            TabPgStreamDefinition.Text = /*"DEFINITIONS"*/ Strings.rennobex_stream_config_DEFINITIONS;
            // 
            // btnSteamDelAll
            // 
            btnSteamDelAll.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnSteamDelAll.Image = (Image)resources.GetObject("btnSteamDelAll.Image");
            btnSteamDelAll.Location = new Point(309, 9);
            btnSteamDelAll.Name = "btnSteamDelAll";
            btnSteamDelAll.Size = new Size(27, 26);
            btnSteamDelAll.TabIndex = 38;
            btnSteamDelAll.UseVisualStyleBackColor = true;
            btnSteamDelAll.Click += new EventHandler(btnSteamDelAll_Click);
            // 
            // btnStreamImport
            // 
            btnStreamImport.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnStreamImport.Image = (Image)resources.GetObject("btnStreamImport.Image");
            btnStreamImport.Location = new Point(342, 8);
            btnStreamImport.Name = "btnStreamImport";
            btnStreamImport.Size = new Size(27, 26);
            btnStreamImport.TabIndex = 38;
            tlTipStreamConfig.SetToolTip(btnStreamImport,/*"Import Stream Definition File"*/Strings.rennobex_stream_config_Import_Stream_config );
            btnStreamImport.UseVisualStyleBackColor = true;
            // 
            // btnStreamMoveUp
            // 
            btnStreamMoveUp.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnStreamMoveUp.Image = (Image)resources.GetObject("btnStreamMoveUp.Image");
            btnStreamMoveUp.Location = new Point(499, 9);
            btnStreamMoveUp.Name = "btnStreamMoveUp";
            btnStreamMoveUp.Size = new Size(24, 24);
            btnStreamMoveUp.TabIndex = 42;
            btnStreamMoveUp.Text = "...";
            tlTipStreamConfig.SetToolTip(btnStreamMoveUp, /*"Move Stream Up"*/Strings.rennobex_stream_config_Move_Stream_Up);
            btnStreamMoveUp.UseVisualStyleBackColor = true;
            btnStreamMoveUp.Click += new EventHandler(btnStreamMoveUp_Click);
            // 
            // btnStreamMoveDown
            // 
            btnStreamMoveDown.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnStreamMoveDown.Image = (Image)resources.GetObject("btnStreamMoveDown.Image");
            btnStreamMoveDown.Location = new Point(529, 9);
            btnStreamMoveDown.Name = "btnStreamMoveDown";
            btnStreamMoveDown.Size = new Size(24, 24);
            btnStreamMoveDown.TabIndex = 41;
            tlTipStreamConfig.SetToolTip(btnStreamMoveDown, /*"Move Stream Down"*/Strings.rennobex_stream_config_Move_Stream_Down);
            btnStreamMoveDown.UseVisualStyleBackColor = true;
            btnStreamMoveDown.Click += new EventHandler(btnStreamMoveDown_Click);
            // 
            // dgStreamDefinition
            // 
            dgStreamDefinition.AllowUserToAddRows = false;
            dgStreamDefinition.AllowUserToDeleteRows = false;
            dgStreamDefinition.AllowUserToResizeRows = false;
            dgStreamDefinition.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            dgStreamDefinition.BackgroundColor = Color.MintCream;
            dgStreamDefinition.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle6.Font = new Font(/*"Microsoft Sans Serif"*/ Strings.sMicrosoftSansSerif, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            dgStreamDefinition.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            dgStreamDefinition.ColumnHeadersHeight = 34;
            dgStreamDefinition.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgStreamDefinition.Columns.AddRange(new DataGridViewColumn[] { ClmStreamID, ClmStreamName, ClmStreamFs, ClmStreamDataWidth, ClmStreamChannels, ClmChannelSkip });
            dgStreamDefinition.EditMode = DataGridViewEditMode.EditProgrammatically;
            dgStreamDefinition.EnableHeadersVisualStyles = false;
            dgStreamDefinition.Location = new Point(7, 40);
            dgStreamDefinition.MultiSelect = false;
            dgStreamDefinition.Name = "dgStreamDefinition";
            dgStreamDefinition.ReadOnly = true;
            dgStreamDefinition.RowHeadersVisible = false;
            dgStreamDefinition.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgStreamDefinition.Size = new Size(550, 320);
            dgStreamDefinition.TabIndex = 40;
            // 
            // ClmStreamID
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = SystemColors.Window;
            dataGridViewCellStyle7.Font = new Font(/*"Microsoft Sans Serif"*/ Strings.sMicrosoftSansSerif, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.False;
            ClmStreamID.DefaultCellStyle = dataGridViewCellStyle7;
            ClmStreamID.HeaderText = /*"ID"*/ Strings.rennobex_stream_config_ID;
            ClmStreamID.Name = "ClmStreamID";
            ClmStreamID.ReadOnly = true;
            ClmStreamID.SortMode = DataGridViewColumnSortMode.NotSortable;
            ClmStreamID.Width = 70;
            // 
            // ClmStreamName
            // 
            ClmStreamName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ClmStreamName.HeaderText = /*"Name"*/ Strings.rennobex_stream_config_Name;
            ClmStreamName.Name = "ClmStreamName";
            ClmStreamName.ReadOnly = true;
            ClmStreamName.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ClmStreamFs
            // 
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = SystemColors.Window;
            dataGridViewCellStyle8.Font = new Font(/*"Microsoft Sans Serif"*/ Strings.sMicrosoftSansSerif, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            ClmStreamFs.DefaultCellStyle = dataGridViewCellStyle8;
            ClmStreamFs.HeaderText = /*"Fs(kHz)"*/ Strings.Fs_in_khz_header;
            ClmStreamFs.Name = "ClmStreamFs";
            ClmStreamFs.ReadOnly = true;
            ClmStreamFs.SortMode = DataGridViewColumnSortMode.NotSortable;
            ClmStreamFs.Width = 70;
            // 
            // ClmStreamDataWidth
            // 
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = SystemColors.Window;
            dataGridViewCellStyle9.Font = new Font(/*"Microsoft Sans Serif"*/ Strings.sMicrosoftSansSerif, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            ClmStreamDataWidth.DefaultCellStyle = dataGridViewCellStyle9;
            ClmStreamDataWidth.HeaderText = /*"Data Width"*/ Strings.rennobex_stream_config_Data_width;
            ClmStreamDataWidth.Name = "ClmStreamDataWidth";
            ClmStreamDataWidth.ReadOnly = true;
            ClmStreamDataWidth.SortMode = DataGridViewColumnSortMode.NotSortable;
            ClmStreamDataWidth.Width = 70;
            // 
            // ClmStreamChannels
            // 
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = SystemColors.Window;
            dataGridViewCellStyle10.Font = new Font(/*"Microsoft Sans Serif"*/ Strings.sMicrosoftSansSerif, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.True;
            ClmStreamChannels.DefaultCellStyle = dataGridViewCellStyle10;
            ClmStreamChannels.HeaderText = /*"Channels"*/ Strings.rennobex_stream_config_Channels;
            ClmStreamChannels.Name = "ClmStreamChannels";
            ClmStreamChannels.ReadOnly = true;
            ClmStreamChannels.SortMode = DataGridViewColumnSortMode.NotSortable;
            ClmStreamChannels.Width = 70;
            // 
            // ClmChannelSkip
            // 
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = Color.White;
            dataGridViewCellStyle12.Font = new Font(/*"Microsoft Sans Serif"*/ Strings.sMicrosoftSansSerif, 8.25F);
            dataGridViewCellStyle12.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = DataGridViewTriState.True;
            ClmChannelSkip.DefaultCellStyle = dataGridViewCellStyle12;
            ClmChannelSkip.HeaderText = /*"Ch Skip"*/ Strings.rennobex_stream_config_Ch_Skip;
            ClmChannelSkip.MinimumWidth = 12;
            ClmChannelSkip.Name = "ClmChannelSkip";
            ClmChannelSkip.ReadOnly = true;
            ClmChannelSkip.SortMode = DataGridViewColumnSortMode.NotSortable;
            ClmChannelSkip.ToolTipText = /*"Multiple of stream data-width is allowed "*/ Strings.rennobex_stream_config_Multiple_stream_data_width;
            ClmChannelSkip.Width = 70;
            // 
            // btnStreamRemove
            // 
            btnStreamRemove.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnStreamRemove.Image = (Image)resources.GetObject("btnStreamRemove.Image");
            btnStreamRemove.Location = new Point(439, 9);
            btnStreamRemove.Name = "btnStreamRemove";
            btnStreamRemove.Size = new Size(24, 24);
            btnStreamRemove.TabIndex = 39;
            btnStreamRemove.Text = "...";
            tlTipStreamConfig.SetToolTip(btnStreamRemove, /*"Remove Stream "*/Strings.rennobex_stream_config_Remove_Stream);
            btnStreamRemove.UseVisualStyleBackColor = true;
            btnStreamRemove.Click += new EventHandler(btnStreamRemove_Click);
            // 
            // btnStreamEdit
            // 
            btnStreamEdit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnStreamEdit.Image = (Image)resources.GetObject("btnStreamEdit.Image");
            btnStreamEdit.Location = new Point(469, 9);
            btnStreamEdit.Name = "btnStreamEdit";
            btnStreamEdit.Size = new Size(24, 24);
            btnStreamEdit.TabIndex = 38;
            tlTipStreamConfig.SetToolTip(btnStreamEdit, Strings.rennobex_stream_config_Edit_Stream);
            btnStreamEdit.UseVisualStyleBackColor = true;
            btnStreamEdit.Click += new EventHandler(btnStreamEdit_Click);
            // 
            // btnStreamAdd
            // 
            btnStreamAdd.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnStreamAdd.Image = (Image)resources.GetObject("btnStreamAdd.Image");
            btnStreamAdd.Location = new Point(409, 9);
            btnStreamAdd.Name = "btnStreamAdd";
            btnStreamAdd.Size = new Size(24, 24);
            btnStreamAdd.TabIndex = 37;
            tlTipStreamConfig.SetToolTip(btnStreamAdd, /*"Add Stream "*/Strings.rennobex_stream_config_Add_Stream);
            btnStreamAdd.UseVisualStyleBackColor = true;
            btnStreamAdd.Click += new EventHandler(btnStreamAdd_Click);
            // 
            // btnOptimized
            // 
            btnOptimized.BackColor = SystemColors.ControlLight;
            btnOptimized.Font = new Font(/*"Microsoft Sans Serif"*/ Strings.sMicrosoftSansSerif, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnOptimized.Location = new Point(314, 12);
            btnOptimized.Name = "btnOptimized";
            btnOptimized.Size = new Size(71, 21);
            btnOptimized.TabIndex = 13;
            btnOptimized.Text = /*"Optimise"*/ Strings.rennobex_stream_config_Optimise;
            tlTipStreamConfig.SetToolTip(btnOptimized, /*"Optimize stream length according to channel allocation in order to optimize BW utilization"*/ Strings.rennobex_stream_config_Optimize_stream_length);
            btnOptimized.UseVisualStyleBackColor = false;
            btnOptimized.Click += new EventHandler(btOptimize_Click);
            // 
            // tbStreamConfiguration
            // 
            tbStreamConfiguration.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            tbStreamConfiguration.Controls.Add(TabPgStreamDefinition);
            tbStreamConfiguration.Controls.Add(tbPageStreamAssign);
            tbStreamConfiguration.Controls.Add(tbPageDataTunnel);
            tbStreamConfiguration.Location = new Point(1, 45);
            tbStreamConfiguration.Name = "tbStreamConfiguration";
            tbStreamConfiguration.SelectedIndex = 0;
            tbStreamConfiguration.Size = new Size(570, 430);
            tbStreamConfiguration.TabIndex = 0;
            // 
            // tbPageDataTunnel
            // 
            tbPageDataTunnel.BackColor = Color.MintCream;
            tbPageDataTunnel.Controls.Add(label2);
            tbPageDataTunnel.Controls.Add(btnTunnelRemove);
            tbPageDataTunnel.Controls.Add(btnTunnelEdit);
            tbPageDataTunnel.Controls.Add(chkBxTunnelWA);
            tbPageDataTunnel.Controls.Add(btnTunnelAdd);
            tbPageDataTunnel.Controls.Add(chkBxTunnelDispByName);
            tbPageDataTunnel.Controls.Add(dataGridTunnel);
            tbPageDataTunnel.Location = new Point(4, 22);
            tbPageDataTunnel.Name = "tbPageDataTunnel";
            tbPageDataTunnel.Size = new Size(562, 404);
            tbPageDataTunnel.TabIndex = 4;
            tbPageDataTunnel.Text = /*"DATA TUNNELS"*/ Strings.rennobex_stream_config_DATA_TUNNELS;
            // 
            // label2
            // 
            label2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            label2.AutoSize = true;
            label2.Font = new Font(/*"Microsoft Sans Serif"*/ Strings.sMicrosoftSansSerif, 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new Point(401, 43);
            label2.Name = "label2";
            label2.Size = new Size(149, 13);
            label2.TabIndex = 43;
            label2.Text = /*"Tunnels are highlighted in blue "*/ Strings.rennobex_stream_config_Tunnels_highlighted;
            // 
            // btnTunnelRemove
            // 
            btnTunnelRemove.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnTunnelRemove.Image = (Image)resources.GetObject("btnTunnelRemove.Image");
            btnTunnelRemove.Location = new Point(498, 8);
            btnTunnelRemove.Name = "btnTunnelRemove";
            btnTunnelRemove.Size = new Size(24, 24);
            btnTunnelRemove.TabIndex = 42;
            btnTunnelRemove.Text = "...";
            tlTipStreamConfig.SetToolTip(btnTunnelRemove, /*"Remove Tunnel "*/Strings.rennobex_stream_config_Remove_Tunnel);
            btnTunnelRemove.UseVisualStyleBackColor = true;
            btnTunnelRemove.Click += new EventHandler(btnTunnelRemove_Click);
            // 
            // btnTunnelEdit
            // 
            btnTunnelEdit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnTunnelEdit.Image = (Image)resources.GetObject("btnTunnelEdit.Image");
            btnTunnelEdit.Location = new Point(528, 8);
            btnTunnelEdit.Name = "btnTunnelEdit";
            btnTunnelEdit.Size = new Size(24, 24);
            btnTunnelEdit.TabIndex = 41;
            tlTipStreamConfig.SetToolTip(btnTunnelEdit, /*"Edit Tunnel "*/Strings.rennobex_stream_config_Edit_Tunnel);
            btnTunnelEdit.UseVisualStyleBackColor = true;
            btnTunnelEdit.Click += new EventHandler(btnTunnelEdit_Click);
            // 
            // chkBxTunnelWA
            // 
            chkBxTunnelWA.AutoSize = true;
            chkBxTunnelWA.Location = new Point(120, 13);
            chkBxTunnelWA.Name = "chkBxTunnelWA";
            chkBxTunnelWA.Size = new Size(84, 17);
            chkBxTunnelWA.TabIndex = 9;
            chkBxTunnelWA.Text = /*"Strict Bound"*/ Strings.rennobex_stream_config_Strict_Bound;
            chkBxTunnelWA.UseVisualStyleBackColor = true;
            chkBxTunnelWA.CheckedChanged += new EventHandler(chkBxTunnelWA_CheckedChanged);
            // 
            // btnTunnelAdd
            // 
            btnTunnelAdd.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            btnTunnelAdd.Image = (Image)resources.GetObject("btnTunnelAdd.Image");
            btnTunnelAdd.Location = new Point(468, 8);
            btnTunnelAdd.Name = "btnTunnelAdd";
            btnTunnelAdd.Size = new Size(24, 24);
            btnTunnelAdd.TabIndex = 40;
            tlTipStreamConfig.SetToolTip(btnTunnelAdd, /*"Add Tunnel "*/Strings.rennobex_stream_config_Add_Tunnel);
            btnTunnelAdd.UseVisualStyleBackColor = true;
            btnTunnelAdd.Click += new EventHandler(btnTunnelAdd_Click);
            // 
            // chkBxTunnelDispByName
            // 
            chkBxTunnelDispByName.AutoSize = true;
            chkBxTunnelDispByName.Location = new Point(7, 12);
            chkBxTunnelDispByName.Name = "chkBxTunnelDispByName";
            chkBxTunnelDispByName.Size = new Size(95, 17);
            chkBxTunnelDispByName.TabIndex = 11;
            chkBxTunnelDispByName.Text = /*"Display As"*/ Strings.rennobex_stream_config_Display;
            tlTipStreamConfig.SetToolTip(chkBxTunnelDispByName, /*"Customize Source and Sinks names"*/ Strings.rennobex_stream_config_Customize_names);
            chkBxTunnelDispByName.UseVisualStyleBackColor = true;
            chkBxTunnelDispByName.CheckedChanged += new EventHandler(chkBxTunnelDispName_CheckedChanged);
            // 
            // dataGridTunnel
            // 
            dataGridTunnel.AllowUserToAddRows = false;
            dataGridTunnel.AllowUserToDeleteRows = false;
            dataGridTunnel.AllowUserToResizeRows = false;
            dataGridTunnel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            dataGridTunnel.BackgroundColor = Color.MintCream;
            dataGridTunnel.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle13.Font = new Font(/*"Microsoft Sans Serif"*/ Strings.sMicrosoftSansSerif, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = DataGridViewTriState.True;
            dataGridTunnel.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            dataGridTunnel.ColumnHeadersHeight = 34;
            dataGridTunnel.Columns.AddRange(new DataGridViewColumn[] { Column1, dgvTunelNameColumn, Column3, Column2, datagridTunnelColumnMaster });
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = SystemColors.Window;
            dataGridViewCellStyle14.Font = new Font(/*"Microsoft Sans Serif"*/ Strings.sMicrosoftSansSerif, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = SystemColors.Window;
            dataGridViewCellStyle14.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle14.WrapMode = DataGridViewTriState.True;
            dataGridTunnel.DefaultCellStyle = dataGridViewCellStyle14;
            dataGridTunnel.EnableHeadersVisualStyles = false;
            dataGridTunnel.Location = new Point(5, 62);
            dataGridTunnel.MinimumSize = new Size(550, 0);
            dataGridTunnel.MultiSelect = false;
            dataGridTunnel.Name = "dataGridTunnel";
            dataGridTunnel.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            dataGridTunnel.RowHeadersVisible = false;
            dataGridTunnel.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dataGridTunnel.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridTunnel.Size = new Size(550, 320);
            dataGridTunnel.TabIndex = 10;
            // 
            // Column1
            // 
            dataGridViewCellStyle15.SelectionBackColor = SystemColors.HotTrack;
            Column1.DefaultCellStyle = dataGridViewCellStyle15;
            Column1.HeaderText = /*"ID"*/ Strings.rennobex_stream_config_ID;
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column1.Width = 50;
            // 
            // dgvTunelNameColumn
            // 
            dgvTunelNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvTunelNameColumn.DataPropertyName = "StreamName";
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = SystemColors.Window;
            dataGridViewCellStyle16.Font = new Font(/*"Microsoft Sans Serif"*/ Strings.sMicrosoftSansSerif, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = SystemColors.HotTrack;
            dataGridViewCellStyle16.SelectionForeColor = SystemColors.WindowText;
            dataGridViewCellStyle16.WrapMode = DataGridViewTriState.True;
            dgvTunelNameColumn.DefaultCellStyle = dataGridViewCellStyle16;
            dgvTunelNameColumn.HeaderText = /*"Name"*/ Strings.rennobex_stream_config_Name;
            dgvTunelNameColumn.MinimumWidth = 50;
            dgvTunelNameColumn.Name = "dgvTunelNameColumn";
            dgvTunelNameColumn.ReadOnly = true;
            dgvTunelNameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            dataGridViewCellStyle17.SelectionBackColor = SystemColors.HotTrack;
            Column3.DefaultCellStyle = dataGridViewCellStyle17;
            Column3.HeaderText = /*"Down"*/ Strings.rennobex_stream_config_Down;
            Column3.Name = "Column3";
            Column3.ReadOnly = true;
            Column3.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column3.Width = 40;
            // 
            // Column2
            // 
            dataGridViewCellStyle18.SelectionBackColor = SystemColors.HotTrack;
            Column2.DefaultCellStyle = dataGridViewCellStyle18;
            Column2.HeaderText = /*"Up"*/ Strings.rennobex_stream_config_Up;
            Column2.Name = "Column2";
            Column2.ReadOnly = true;
            Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column2.Width = 40;
            // 
            // datagridTunnelColumnMaster
            // 
            datagridTunnelColumnMaster.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = SystemColors.Window;
            dataGridViewCellStyle11.Font = new Font(/*"Microsoft Sans Serif"*/ Strings.sMicrosoftSansSerif, 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle11.NullValue = false;
            dataGridViewCellStyle11.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle11.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = DataGridViewTriState.True;
            datagridTunnelColumnMaster.DefaultCellStyle = dataGridViewCellStyle11;
            datagridTunnelColumnMaster.HeaderText = /*"Node"*/ Strings.Node;
            datagridTunnelColumnMaster.Name = "datagridTunnelColumnMaster";
            datagridTunnelColumnMaster.Width = 45;
            // 
            // btSlotCalc
            // 
            btSlotCalc.BackColor = SystemColors.ControlLight;
            btSlotCalc.Font = new Font(/*"Microsoft Sans Serif"*/ Strings.sMicrosoftSansSerif, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btSlotCalc.Location = new Point(132, 12);
            btSlotCalc.Name = "btSlotCalc";
            btSlotCalc.Size = new Size(86, 21);
            btSlotCalc.TabIndex = 12;
            btSlotCalc.Text = /*"Apply"*/ Strings.rennobex_stream_config_Apply;
            tlTipStreamConfig.SetToolTip(btSlotCalc, /*"Perform slot calc and update GUI"*/ Strings.rennobex_stream_config_Perform_slot_calc);
            btSlotCalc.UseVisualStyleBackColor = false;
            btSlotCalc.Click += new EventHandler(btSlotCalc_Click);
            // 
            // btStreamDownload
            // 
            btStreamDownload.BackColor = SystemColors.ControlLight;
            btStreamDownload.Font = new Font(/*"Microsoft Sans Serif"*/ Strings.sMicrosoftSansSerif, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btStreamDownload.Location = new Point(230, 12);
            btStreamDownload.Name = "btStreamDownload";
            btStreamDownload.Size = new Size(73, 21);
            btStreamDownload.TabIndex = 12;
            btStreamDownload.Text = /*"Download"*/ Strings.rennobex_stream_config_Download;
            tlTipStreamConfig.SetToolTip(btStreamDownload, /*"Perform slot calc and write current settings to bus master"*/ Strings.rennobex_stream_config_Perform_slot_calc_download);
            btStreamDownload.UseVisualStyleBackColor = false;
            btStreamDownload.Click += new EventHandler(btStreamDownload_Click);
            // 
            // btnDefault
            // 
            btnDefault.BackColor = SystemColors.ControlLight;
            btnDefault.Font = new Font(/*"Microsoft Sans Serif"*/ Strings.sMicrosoftSansSerif, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnDefault.Location = new Point(391, 12);
            btnDefault.Name = "btnDefault";
            btnDefault.Size = new Size(71, 21);
            btnDefault.TabIndex = 14;
            btnDefault.Text = /*"Default"*/ Strings.rennobex_stream_config_Default;
            tlTipStreamConfig.SetToolTip(btnDefault, /*"Default stream length to largest value in map"*/ Strings.rennobex_stream_config_Default_stream_length);
            btnDefault.UseVisualStyleBackColor = false;
            btnDefault.Click += new EventHandler(btDefault_Click);
            // 
            // rennobex_stream_config
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ControlLightLight;
            ClientSize = new Size(574, 476);
            Controls.Add(btnDefault);
            Controls.Add(btnOptimized);
            Controls.Add(btStreamDownload);
            Controls.Add(btSlotCalc);
            Controls.Add(tbStreamConfiguration);
            Controls.Add(chkBxAutoSlotCalc);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimumSize = new Size(590, 300);
            Name = "rennobex_stream_config";
            StartPosition = FormStartPosition.CenterScreen;
            Text = /*"Stream Settings"*/ Strings.rennobex_stream_config_Stream_Settings;
            FormClosing += new FormClosingEventHandler(StreamConfig_Closing);
            tbPageStreamAssign.ResumeLayout(false);
            tbPageStreamAssign.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)DataGridStreamAssign).EndInit();
            TabPgStreamDefinition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgStreamDefinition).EndInit();
            tbStreamConfiguration.ResumeLayout(false);
            tbPageDataTunnel.ResumeLayout(false);
            tbPageDataTunnel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridTunnel).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }




        }
    }
