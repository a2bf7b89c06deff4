/*
 * Collects export settings for the open bus network and, on Generate, writes the output chosen by
 * the selected outer tab and inner sub-tab. Each constructor builds the controls, takes out the
 * graph data page and possibly the port register page, then wires the remaining handlers. Browse,
 * check, radio, grid and version edits all land in lclExportProps, which Generate passes to the
 * device object or to the two merge routines. Each merge grid must stay index-aligned with its
 * file list, and each default index, 255 for none, must follow its file through every add, remove
 * and move.
 */
using A2B.NodeProperties;
using Communications;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace A2B.utility
{
    /// <summary>
    /// Export dialog for the bus network. Each tab writes one kind of output: a single bus
    /// configuration (XML, C, binary data), a Super or multi-master merge of several bus
    /// configuration XML files, an I2C command list or a merge of several, graph data, or port
    /// register C source. Paths, flags and version strings live in lclExportProps, so they carry
    /// over between tabs and sessions.
    /// </summary>
    public class raldaren_a2b_export_win : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared settings object. Browse buttons, checkboxes and Generate write straight into it.
        /// Only the constructor that takes it sets it; with the other constructors any handler that
        /// reads it will throw.
        /// </summary>
        public raldaren_a2b_export_properties lclExportProps;
        /// <summary>
        /// Device object that runs the C, command list, graph data and port register exports and
        /// supplies the project name and interface name. The parameterless constructor makes a new
        /// one.
        /// </summary>
        private AD2410 Ad2410IC;
        /// <summary>
        /// Base folder used when grid paths are turned into relative paths, in Generate and in the
        /// list saves. Only the main constructor can set it; otherwise it stays null.
        /// </summary>
        public string A2BSchematicFolder;
        /// <summary>
        /// Holds the tooltip component so that Dispose can release it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Outer tab control. Its selected page, compared by page Name, decides what Generate
        /// writes.
        /// </summary>
        private System.Windows.Forms.TabControl tbCtrlA2BConfigExport;
        private System.Windows.Forms.TabPage tbPgBCF;
        private System.Windows.Forms.TabPage tbPgCmdLst;
        private System.Windows.Forms.TabPage tbPgGraphData;
        private System.Windows.Forms.Label lblVersion;
        /// <summary>
        /// Version box shared by every tab. Tab changes load it from the matching version field,
        /// and Leave writes it back after validation.
        /// </summary>
        public System.Windows.Forms.TextBox textBoxVersion;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnGenerate;
        /// <summary>
        /// Inner tabs of the bus configuration page. The first writes one configuration from the
        /// open graph; the second merges the files listed in dgMergeBCFfiles.
        /// </summary>
        private System.Windows.Forms.TabControl tbCtrlBCF_SBCFexport;
        private System.Windows.Forms.TabPage tbPgBCFsubtab;
        private System.Windows.Forms.TabPage tbPgSBCF;
        /// <summary>
        /// Inner tabs of the command list page. The first exports the open graph's list; the second
        /// merges the files listed in dgMergeCLFfiles.
        /// </summary>
        private System.Windows.Forms.TabControl tbCtrlCmdLst_CmdLstExport;
        private System.Windows.Forms.TabPage tbPgI2CList;
        private System.Windows.Forms.TabPage tbPgI2CListMerge;
        /// <summary>
        /// Memory optimisation flag for the single export. Its handler also shows, enables or
        /// clears chkBxBdd.
        /// </summary>
        private System.Windows.Forms.CheckBox chkBxBCFOptimizeForMem;
        private System.Windows.Forms.Label lblBusConfigXML;
        private System.Windows.Forms.TextBox textBoxExpBusConfigXML;
        private System.Windows.Forms.Button btnBrowseExpBcfXML;
        private System.Windows.Forms.Label lblBusConfigH;
        private System.Windows.Forms.TextBox textBoxExpBusConfigH;
        private System.Windows.Forms.Button btnBrowseExpBcfH;
        private System.Windows.Forms.Label lblBusConfigC;
        private System.Windows.Forms.TextBox textBoxExpBusConfigC;
        private System.Windows.Forms.Button btnBrowseExpBcfC;
        private System.Windows.Forms.Button btnBCFMoveUp;
        private System.Windows.Forms.Button btnBCFMoveDown;
        private System.Windows.Forms.Button btnBCFRemove;
        private System.Windows.Forms.Button btnBCFAdd;
        /// <summary>
        /// Merge input grid. Row i must describe the same file as lclExportProps.lBCFFileList[i],
        /// because remove and move use the grid index to edit the list.
        /// </summary>
        private System.Windows.Forms.DataGridView dgMergeBCFfiles;
        /// <summary>
        /// Optimisation flag for the merged export. It gates chkBxSuperBdd the same way.
        /// </summary>
        private System.Windows.Forms.CheckBox chkBxSBCFOptimizeForMem;
        private System.Windows.Forms.Button btnBrowseExpSuperBcfC;
        private System.Windows.Forms.Label lblSuperBusConfigXML;
        private System.Windows.Forms.TextBox textBoxExpSuperBusConfigXML;
        private System.Windows.Forms.Button btnBrowseExpSuperBcfXML;
        private System.Windows.Forms.Label lblSuperBusConfigC;
        private System.Windows.Forms.TextBox textBoxExpSuperBusConfigC;
        private System.Windows.Forms.Label lblI2CCmdLstCpath;
        private System.Windows.Forms.Label lblI2CCmdLstXMLpath;
        private System.Windows.Forms.TextBox textBoxExpI2cH;
        private System.Windows.Forms.Button btnBrowseExpI2cH;
        private System.Windows.Forms.TextBox textBoxExpI2cXML;
        private System.Windows.Forms.Button btnBrowseExpI2cXML;
        private System.Windows.Forms.CheckBox chkBxI2COptimizeForMem;
        /// <summary>
        /// Public, so a caller can read or set the exclusion flag directly. Its handler copies the
        /// value into lclExportProps.
        /// </summary>
        public System.Windows.Forms.CheckBox chkBxI2CModifiedA2BRegCmmdsOnly;
        /// <summary>
        /// Public for the same reason. The designer starts it ticked, and the main constructor then
        /// overwrites that with the stored flag.
        /// </summary>
        public System.Windows.Forms.CheckBox chkBI2CAddPeriI2Ccmmds;
        private System.Windows.Forms.Label lblGraphDataC;
        private System.Windows.Forms.Label lblGraphDataH;
        private System.Windows.Forms.TextBox textBoxExpGraphC;
        private System.Windows.Forms.Button btnBrowseExpGraphC;
        private System.Windows.Forms.TextBox textBoxExpGraphH;
        private System.Windows.Forms.Button btnBrowseExpGraphH;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSerialNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmBCFName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ClmDefaultOption;
        /// <summary>
        /// Hidden column holding each input file's full path. Every export and list save reads
        /// paths from here, not from the visible name column.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmBCFPath;
        private System.Windows.Forms.TabPage tbPageCPConfig;
        private System.Windows.Forms.Label lblExpCPRegH;
        private System.Windows.Forms.TextBox textBoxExpCPRegH;
        private System.Windows.Forms.Button btExpCPRegH;
        private System.Windows.Forms.Label lblExpCPRegC;
        private System.Windows.Forms.TextBox textBoxExpCPRegC;
        private System.Windows.Forms.Button btCPRegC;
        /// <summary>
        /// Compression for the single export. Generate reads its Checked state directly, so the
        /// value is not kept in lclExportProps.
        /// </summary>
        private System.Windows.Forms.CheckBox chkBxBdd;
        /// <summary>
        /// Compression for the merged export, read directly by ExportSuperBusConfigFiles. It starts
        /// disabled and is enabled only while the merged optimisation box is ticked.
        /// </summary>
        private System.Windows.Forms.CheckBox chkBxSuperBdd;
        /// <summary>
        /// Paired with rbSuperBCF. The two handlers keep them opposite and store the choice in
        /// bMultiMasterBcfEnable.
        /// </summary>
        private System.Windows.Forms.RadioButton rbMultiMaster;
        private System.Windows.Forms.RadioButton rbSuperBCF;
        /// <summary>
        /// Self discovery flag for the command list. It is hidden and forced off when the network
        /// has no AD243x master.
        /// </summary>
        private System.Windows.Forms.CheckBox cbForSelfDisc; // Self Discovery
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Path box for the binary data output. An empty path skips that output.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxExpBusConfigDat;
        private System.Windows.Forms.Button btnBrowseExpBcfDat;
        private System.Windows.Forms.Button btnBCFListImport;
        private System.Windows.Forms.Button btnBCFListExport;
        private System.Windows.Forms.Button btnBrowseMergedCmdLstH;
        private System.Windows.Forms.Label lblMergedCmdLstXML;
        private System.Windows.Forms.TextBox textBoxMergedCmdLstXML;
        private System.Windows.Forms.Button btnBrowseMergedCmdLstXML;
        private System.Windows.Forms.Label lblMergedCmdLstH;
        private System.Windows.Forms.TextBox textBoxMergedCmdLstH;
        private System.Windows.Forms.Button btnCLFMoveUp;
        private System.Windows.Forms.Button btnCLFMoveDown;
        private System.Windows.Forms.Button btnCLFRemove;
        private System.Windows.Forms.Button btnCLFAdd;
        /// <summary>
        /// Command list merge grid, kept index-aligned with lclExportProps.lCLFFileList in the same
        /// way as the BCF grid.
        /// </summary>
        private System.Windows.Forms.DataGridView dgMergeCLFfiles;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgClmCmdlstSerialNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgClmCmdLstFileName;
        /// <summary>
        /// Default tick column for command lists. The grid is read-only, so the tick is toggled in
        /// code.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgClmCmdLstFileDefault;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgClmCmdLstFilePath;
        private System.Windows.Forms.Button btnCLFListExport;
        private System.Windows.Forms.Button btnCLFListImport;
        /// <summary>
        /// Its state is kept in a static flag of GraphUtility, not in lclExportProps. The box is
        /// not loaded from that flag when the dialog opens.
        /// </summary>
        private System.Windows.Forms.CheckBox streaminformationCheckbox;
        /// <summary>
        /// The graph data tab is always removed here; pressing D brings it back. The port register
        /// tab stays only when the network has such a port.
        /// </summary>
        public raldaren_a2b_export_win()
        {
            // Must run first, because every later line touches controls that it creates.
            this.InitializeComponent();
            // Removing the page keeps the page object and its child controls, so the key handler
            // can add it back unchanged.
            this.tbCtrlA2BConfigExport.Controls.Remove(this.tbPgGraphData);
            // When the network has no such port the page is removed. Generate's port register
            // branch can then never match the selected tab.
            if (!GraphUtility.CheckIfNetworkHasCP()) {
                this.tbCtrlA2BConfigExport.Controls.Remove(this.tbPageCPConfig);
            }

            // A new device object that is not linked to any caller state. Exports run against
            // whatever it holds.
            this.Ad2410IC = new AD2410();
            this.AddEvents();
        }

        /// <summary>
        /// Same setup as the parameterless constructor, but it uses the caller's AD2410 instead of
        /// making a new one.
        /// </summary>
        public raldaren_a2b_export_win(AD2410 tAd2410)
        {
            // Same steps, in the same order, as the parameterless constructor.
            this.InitializeComponent();
            this.tbCtrlA2BConfigExport.Controls.Remove(this.tbPgGraphData);
            if (!GraphUtility.CheckIfNetworkHasCP()) {
                this.tbCtrlA2BConfigExport.Controls.Remove(this.tbPageCPConfig);
            }

            // The caller's device object is used, so exports read its project name and interface.
            this.Ad2410IC = tAd2410;
            this.AddEvents();
        }

        /// <summary>
        /// Main constructor. ExportProps is stored by reference, so every later edit in this dialog
        /// changes the caller's object.
        /// </summary>
        public raldaren_a2b_export_win(ref raldaren_a2b_export_properties ExportProps, AD2410 tAd2410)
        {
            // From here the controls exist with designer defaults, such as the ticked optimisation
            // box and the Super BCF radio. UpdateExportWinProperties below replaces those
            // defaults.
            this.InitializeComponent();
            this.tbCtrlA2BConfigExport.Controls.Remove(this.tbPgGraphData);
            if (!GraphUtility.CheckIfNetworkHasCP()) {
                this.tbCtrlA2BConfigExport.Controls.Remove(this.tbPageCPConfig);
            }

            this.lclExportProps = ExportProps;
            // Events are hooked before Ad2410IC is set. No handler fires in between, because
            // nothing is raised until UpdateExportWinProperties below.
            this.AddEvents();
            this.Ad2410IC = tAd2410;
            // Hiding the self discovery checkbox also forces bI2CForSelfDisc to false. This is why
            // lclExportProps must be assigned before this line.
            if (!GraphUtility.CheckIfNwHasMasterAD243x()) {
                // Runs only when the network lacks an AD243x master. Otherwise the box stays
                // visible and starts unticked, because UpdateExportWinProperties does not load it.
                this.HideSelfDiscCb(); // Self Discovery
            }

            // Copies the stored properties into the controls. Assigning Checked here fires the
            // CheckedChanged handlers, which write the same values back into lclExportProps.
            this.UpdateExportWinProperties(this.lclExportProps);
            // Any failure while deriving the folder is ignored, and the dialog still opens.
            try {
                // Relative paths of input files are worked out against this folder. If the project
                // name is empty or not a valid path, A2BSchematicFolder stays null and the error
                // is swallowed.
                if (Ad2410IC.sProjectName != "") {
                    // Keeps only the folder part of the project path. A bare file name with no
                    // folder gives an empty string.
                    A2BSchematicFolder = Path.GetDirectoryName(Ad2410IC.sProjectName);
                }
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Loads each stored value into its control. The merged command list, port register and
        /// self discovery controls are not loaded here, and the BCF grid is filled only when its
        /// sub-tab is shown.
        /// </summary>
        private void UpdateExportWinProperties(raldaren_a2b_export_properties ExportProps)
        {
            // Paths are copied as stored. An empty path leaves the box empty, and Generate then
            // skips that output.
            this.textBoxExpBusConfigC.Text = ExportProps.sBCF_C_file;
            this.textBoxExpBusConfigH.Text = ExportProps.sBCF_H_file;
            this.textBoxExpBusConfigXML.Text = ExportProps.sBCF_XML_file;
            // Path of the binary data file. It is written only when this is not empty.
            this.textBoxExpBusConfigDat.Text = ExportProps.sBCF_Dat_file; // BDD content.
            // Setting Checked raises the optimisation handler, which also sets chkBxBdd's Enabled
            // state.
            this.chkBxBCFOptimizeForMem.Checked = ExportProps.bBCFOptimizeForMem;
            // The compression box is shown only while memory optimisation is on. The same rule is
            // kept in chkBxBCFOptimizeForMem_CheckedChanged.
            this.chkBxBdd.Visible = chkBxBCFOptimizeForMem.Checked;
            // Same for the merged optimisation box, whose handler gates chkBxSuperBdd.
            this.chkBxSBCFOptimizeForMem.Checked = ExportProps.bSBCFOptimizeForMem;
            this.chkBxSuperBdd.Visible = chkBxSBCFOptimizeForMem.Checked;
            // The BCF version is shown first because both tab controls open on their first page.
            this.textBoxVersion.Text = ExportProps.sBCFVersionNumber;
            this.textBoxExpGraphC.Text = ExportProps.sGraphData_C_file;
            this.textBoxExpGraphH.Text = ExportProps.sGraphData_H_file;
            this.textBoxExpI2cH.Text = ExportProps.sI2CList_H_file;
            this.textBoxExpI2cXML.Text = ExportProps.sI2CList_XML_file;
            this.chkBI2CAddPeriI2Ccmmds.Checked = ExportProps.bI2CAddPeriI2Ccmmds;
            this.chkBxI2CModifiedA2BRegCmmdsOnly.Checked = ExportProps.bI2CModifiedA2BRegOnly;
            this.chkBxI2COptimizeForMem.Checked = ExportProps.bI2COptimizeForMem;
            this.textBoxExpSuperBusConfigC.Text = ExportProps.sSBCF_C_file;
            this.textBoxExpSuperBusConfigXML.Text = ExportProps.sSBCF_XML_file;
            this.chkBxSBCFOptimizeForMem.Checked = ExportProps.bSBCFOptimizeForMem;
            // Setting rbMultiMaster raises its CheckedChanged, which sets rbSuperBCF to the
            // opposite value. The next line repeats that, so both end up consistent whichever one
            // fires first.
            this.rbMultiMaster.Checked = ExportProps.bMultiMasterBcfEnable;
            this.rbSuperBCF.Checked = !this.rbMultiMaster.Checked;

            // Labels and the Default column depend on the radio state, so this must run after
            // both radios are set.
            this.LayoutChange();

            // Move to the end of the text
            PeriConfigUtility.MoveToTextBoxEnd(this.textBoxExpBusConfigC);
            PeriConfigUtility.MoveToTextBoxEnd(this.textBoxExpBusConfigH);
            PeriConfigUtility.MoveToTextBoxEnd(this.textBoxExpBusConfigXML);
            PeriConfigUtility.MoveToTextBoxEnd(this.textBoxExpGraphC);
            PeriConfigUtility.MoveToTextBoxEnd(this.textBoxExpGraphH);
            PeriConfigUtility.MoveToTextBoxEnd(this.textBoxExpI2cH);
            PeriConfigUtility.MoveToTextBoxEnd(this.textBoxExpI2cXML);
            PeriConfigUtility.MoveToTextBoxEnd(this.textBoxExpSuperBusConfigC);
            PeriConfigUtility.MoveToTextBoxEnd(this.textBoxExpSuperBusConfigXML);
        }

        /// <summary>
        /// Wires the handlers that are not already wired in InitializeComponent. The I2C and graph
        /// browse buttons, checkboxes and radios are hooked there, so adding them here as well
        /// would run each handler twice per click.
        /// </summary>
        private void AddEvents()
        {
            // Browse buttons for the single export. These handlers are hooked only here.
            this.btnBrowseExpBcfXML.Click += new System.EventHandler(this.btnBrowseExpBcfXML_Click);
            this.btnBrowseExpBcfDat.Click += new System.EventHandler(this.btnBrowseExpBcfDat_Click);
            this.btnBrowseExpBcfH.Click += new System.EventHandler(this.btnBrowseExpBcfH_Click);
            this.btnBrowseExpBcfC.Click += new System.EventHandler(this.btnBrowseExpBcfC_Click);
            this.btnBrowseExpSuperBcfC.Click += new System.EventHandler(this.btnBrowseExpSuperBcfC_Click);
            this.btnBrowseExpSuperBcfXML.Click += new System.EventHandler(this.btnBrowseExpSuperBcfXML_Click);
            // Grid editing buttons. Each one keeps the grid and lBCFFileList in step, so none of
            // them may be wired twice.
            this.btnBCFMoveUp.Click += new System.EventHandler(this.btnBCFMoveUp_Click);
            this.btnBCFMoveDown.Click += new System.EventHandler(this.btnBCFMoveDown_Click);
            this.btnBCFRemove.Click += new System.EventHandler(this.btnBCFRemove_Click);
            this.btnBCFAdd.Click += new System.EventHandler(this.btnBCFAdd_Click);
            // The grid is read-only, so the Default tick is toggled by this handler instead of by
            // normal cell editing.
            this.dgMergeBCFfiles.CellContentClick += new DataGridViewCellEventHandler(dgMergeBCFfiles_CellContentClick);
            // Generate is wired only here. A second wiring would run every export twice per click.
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // Clicking Generate moves focus off the box, so this Leave handler validates and
            // stores the version before Generate reads it.
            this.textBoxVersion.Leave += new System.EventHandler(this.textBoxVersion_Leave);
            // Both tab controls reload the version box when the selection changes. The inner one
            // also rebuilds the BCF grid.
            this.tbCtrlBCF_SBCFexport.SelectedIndexChanged += new System.EventHandler(this.tbCtrlBCF_SBCFexport_SelectedIndexChanged);
            this.tbCtrlA2BConfigExport.SelectedIndexChanged += new System.EventHandler(this.tbCtrlA2BConfigExport_SelectedIndexChanged);
            // Port register browse buttons. The header button sits among hidden controls.
            this.btCPRegC.Click += new System.EventHandler(this.btBrowseCPRegC_Click);
            this.btExpCPRegH.Click += new System.EventHandler(this.btBrowseExpCPRegH_Click);
            // Save and load of the BCF input list.
            this.btnBCFListExport.Click += new System.EventHandler(this.btnBCFListExport_Click);
            this.btnBCFListImport.Click += new System.EventHandler(this.btnBCFListImport_Click);
            // The command list grid gets the same set of handlers as the BCF grid.
            this.btnCLFAdd.Click += new System.EventHandler(this.btnCLFAdd_Click);
            this.btnCLFRemove.Click += new System.EventHandler(this.btnCLFRemove_Click);
            this.btnCLFMoveUp.Click += new System.EventHandler(this.btnCLFMoveUp_Click);
            this.btnCLFMoveDown.Click += new System.EventHandler(this.btnCLFMoveDown_Click);
            this.btnCLFListExport.Click += new System.EventHandler(this.btnCLFListExport_Click);
            this.btnCLFListImport.Click += new System.EventHandler(this.btnCLFListImport_Click);
            // Browse buttons for the merged command list outputs. They are enabled only while the
            // command list grid has two or more rows.
            this.btnBrowseMergedCmdLstXML.Click += new System.EventHandler(this.btnBrowseMergedCmdLstXML_Click);
            this.btnBrowseMergedCmdLstH.Click += new System.EventHandler(this.btnBrowseMergedCmdLstH_Click);
            // Default toggle for the command list grid.
            this.dgMergeCLFfiles.CellContentClick += new DataGridViewCellEventHandler(dgMergeCLFFiles_CellContentClick);
        }
        /// <summary>
        /// Rebuilds the input BCF grid from the list. Column 0 holds a 1-based serial number, 1 the
        /// file name, 2 the default flag, 3 the full path. Only the row at nDefaultBCFIdx is
        /// ticked, so 255 (no default) ticks none.
        /// </summary>
        private void LoadInputBCFfileNames(List<RALDAREN_A2B_BCF_LIST_ELEMENT> lBCFList, byte nDefaultBCFIdx)
        {
            // Clearing first means that reopening the sub-tab rebuilds the rows instead of adding
            // them again.
            this.dgMergeBCFfiles.Rows.Clear();
            // Rows follow list order, so grid index i and list index i refer to the same file.
            for (int BCF = 0; BCF < lBCFList.Count; BCF++) {
                // FileInfo only parses the path here. The file does not have to exist; existence
                // is checked only at export.
                var lclBCFFile = new FileInfo(lBCFList[BCF].FileName);
                this.dgMergeBCFfiles.Rows.Add();
                // Rows.Count right after Add is the 1-based position. Example: the third file gets
                // 3.
                this.dgMergeBCFfiles.Rows[this.dgMergeBCFfiles.Rows.Count - 1].Cells[0].Value = this.dgMergeBCFfiles.Rows.Count;
                // Only the file name is shown. The full path goes into the hidden column below.
                this.dgMergeBCFfiles.Rows[this.dgMergeBCFfiles.Rows.Count - 1].Cells[1].Value = lclBCFFile.Name;
                // Compares the row position with the default index. Example: a default of 2 ticks
                // only the third row.
                if (BCF == nDefaultBCFIdx) {
                    // Rows[BCF] is the row just added, because the grid was cleared and one row is
                    // added per list entry.
                    this.dgMergeBCFfiles.Rows[BCF].Cells[2].Value = true;
                }
                else {
                    this.dgMergeBCFfiles.Rows[BCF].Cells[2].Value = false;
                }
                // Export and list saving read the path from this hidden cell.
                this.dgMergeBCFfiles.Rows[this.dgMergeBCFfiles.Rows.Count - 1].Cells[3].Value = lclBCFFile.FullName;
                // Leaves no row selected, so remove and move do nothing until the user picks a
                // row.
                this.dgMergeBCFfiles.ClearSelection();
            }
            // The Super output fields are enabled only when at least two inputs are present.
            // Merging needs more than one file; see ExportSuperBusConfigFiles.
            if (this.dgMergeBCFfiles.Rows.Count > 1) {
                // With two or more rows, the merged output boxes and browse buttons become usable.
                this.textBoxExpSuperBusConfigC.Enabled = true;
                this.textBoxExpSuperBusConfigXML.Enabled = true;
                this.btnBrowseExpSuperBcfXML.Enabled = true;
                this.btnBrowseExpSuperBcfC.Enabled = true;
                this.dgMergeBCFfiles.Rows[this.dgMergeBCFfiles.Rows.Count - 1].Cells[2].ReadOnly = false;
            }
            else {
                // With zero or one row they are disabled. Generate still calls the merge, which
                // then reports an error message.
                this.textBoxExpSuperBusConfigC.Enabled = false;
                this.textBoxExpSuperBusConfigXML.Enabled = false;
                this.btnBrowseExpSuperBcfXML.Enabled = false;
                this.btnBrowseExpSuperBcfC.Enabled = false;
            }
        }

        /// <summary>
        /// The single version box is shared by all tabs. On a tab change it is reloaded with the
        /// version stored for the newly selected tab or sub-tab. The port register tab has no
        /// branch, so its text is left as it was.
        /// </summary>
        private void tbCtrlA2BConfigExport_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Pages are found by Name. The lookup returns null for a page that has been removed,
            // so that page's branch never matches.
            if (this.tbCtrlA2BConfigExport.SelectedTab == this.tbCtrlA2BConfigExport.TabPages["tbPgBCF"]) {
                if (this.tbCtrlBCF_SBCFexport.SelectedTab == this.tbCtrlBCF_SBCFexport.TabPages["tbPgBCFsubtab"]) {
                    // Loads the single export's version. Edits made before switching were already
                    // stored by the Leave handler.
                    this.textBoxVersion.Text = this.lclExportProps.sBCFVersionNumber;
                }
                else {
                    // The BCF grid is rebuilt from lBCFFileList every time the Super sub-tab is
                    // shown. The list and the grid must therefore be kept in the same order by
                    // add, remove and move.
                    LoadInputBCFfileNames(this.lclExportProps.lBCFFileList, this.lclExportProps.nDefaultBCFIndex);
                    // Shows the merged version after the grid has been rebuilt from the list.
                    this.textBoxVersion.Text = this.lclExportProps.sSBCFVersionNumber;
                }
            }
            else if (this.tbCtrlA2BConfigExport.SelectedTab == this.tbCtrlA2BConfigExport.TabPages["tbPgCmdLst"]) {
                // The command list page loads sI2ClistVersionNumber whichever sub-tab is open. The
                // merge branch of Generate stores the box into sMergedI2ClistVersionNumber
                // instead.
                this.textBoxVersion.Text = this.lclExportProps.sI2ClistVersionNumber;
            }
            else if (this.tbCtrlA2BConfigExport.SelectedTab == this.tbCtrlA2BConfigExport.TabPages["tbPgGraphData"]) {
                // This branch can be reached only after the D key has added the graph page back.
                this.textBoxVersion.Text = this.lclExportProps.sGraphDataVersionNumber;
            }
        }

        /// <summary>
        /// Same version swap as above, for the inner BCF / Super BCF tabs.
        /// </summary>
        private void tbCtrlBCF_SBCFexport_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Inner tab change. It mirrors the bus configuration branch of the outer handler.
            if (this.tbCtrlBCF_SBCFexport.SelectedTab == this.tbCtrlBCF_SBCFexport.TabPages["tbPgBCFsubtab"]) {
                this.textBoxVersion.Text = this.lclExportProps.sBCFVersionNumber;
            }
            else {
                // The grid is rebuilt from the list on every visit to this sub-tab.
                LoadInputBCFfileNames(this.lclExportProps.lBCFFileList, this.lclExportProps.nDefaultBCFIndex);
                this.textBoxVersion.Text = this.lclExportProps.sSBCFVersionNumber;
            }
        }

        /// <summary>
        /// Browse handlers store the chosen path both in the text box and in lclExportProps.
        /// Generate reads the text boxes again, so typed edits also count.
        /// </summary>
        private void btnBrowseExpGraphC_Click(object sender, System.EventArgs e)
        {
            // Each click creates its own dialog, preset with the suggested name below.
            System.Windows.Forms.SaveFileDialog browseGraphData_C = new System.Windows.Forms.SaveFileDialog();
            browseGraphData_C.AddExtension = true;
            // AddExtension uses the selected filter, so a typed name without an extension gets .c
            // while the first pair is selected.
            browseGraphData_C.Filter = "C Files (*.c)|*.c|All Files (*.*)|*.*";
            browseGraphData_C.Title = "Choose A2B Network Graph Data C File Location";
            browseGraphData_C.FileName = "A2BGraphDataFile.c";
            // Cancel leaves both the box and lclExportProps unchanged.
            if (browseGraphData_C.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                this.textBoxExpGraphC.Text = browseGraphData_C.FileName;
                // Move to the end of the text
                PeriConfigUtility.MoveToTextBoxEnd(this.textBoxExpGraphC);
                // Stored from the box text, so the property and the display hold the same string.
                this.lclExportProps.sGraphData_C_file = this.textBoxExpGraphC.Text;
            }
        }

        private void btnBrowseExpGraphH_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog browseGraphData_H = new System.Windows.Forms.SaveFileDialog();
            browseGraphData_H.AddExtension = true;
            // The header filter comes first, so a typed name without an extension gets .h.
            browseGraphData_H.Filter = "Header Files (*.h)|*.h|All Files (*.*)|*.*";
            browseGraphData_H.Title = "Choose A2B Network Graph Data Header File Location";
            browseGraphData_H.FileName = "A2BGraphDataFile.h";
            if (browseGraphData_H.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                this.textBoxExpGraphH.Text = browseGraphData_H.FileName;
                // Stored before scrolling. The order does not matter, because scrolling does not
                // change the text.
                this.lclExportProps.sGraphData_H_file = this.textBoxExpGraphH.Text;
                // Move to the end of the text
                PeriConfigUtility.MoveToTextBoxEnd(this.textBoxExpGraphH);
            }
        }

        private void btnBrowseExpBcfC_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog browseBCFfile_C = new System.Windows.Forms.SaveFileDialog();
            browseBCFfile_C.AddExtension = true;
            browseBCFfile_C.Filter = "C Files (*.c)|*.c|All Files (*.*)|*.*";
            browseBCFfile_C.Title = "Choose A2B Network Bus Configuration C File Location";
            // Only a suggested name. The user may choose any path.
            browseBCFfile_C.FileName = "A2BBusConfigFile.c";
            if (browseBCFfile_C.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                this.textBoxExpBusConfigC.Text = browseBCFfile_C.FileName;
                // Move to the end of the text
                PeriConfigUtility.MoveToTextBoxEnd(this.textBoxExpBusConfigC);
                // This path is read again from the box when Generate runs.
                this.lclExportProps.sBCF_C_file = this.textBoxExpBusConfigC.Text;
            }
        }

        /// <summary>
        /// The header box and this button are hidden in the designer, so the handler can run only
        /// if they are made visible.
        /// </summary>
        private void btnBrowseExpBcfH_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog browseBCFfile_H = new System.Windows.Forms.SaveFileDialog();
            browseBCFfile_H.AddExtension = true;
            browseBCFfile_H.Filter = "Header Files (*.h)|*.h|All Files (*.*)|*.*";
            browseBCFfile_H.Title = "Choose A2B Network Bus Configuration Header File Location";
            browseBCFfile_H.FileName = "A2BBusConfigFile.h";
            if (browseBCFfile_H.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                this.textBoxExpBusConfigH.Text = browseBCFfile_H.FileName;
                // Move to the end of the text
                PeriConfigUtility.MoveToTextBoxEnd(this.textBoxExpBusConfigH);
                // Generate reads the header path from lclExportProps, so this assignment is how a
                // browsed header path reaches the export.
                this.lclExportProps.sBCF_H_file = this.textBoxExpBusConfigH.Text;
            }
        }

        private void btnBrowseExpBcfXML_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog browseBCFfile_XML = new System.Windows.Forms.SaveFileDialog();
            browseBCFfile_XML.AddExtension = true;
            browseBCFfile_XML.Filter = "XML Files (*.xml)|*.xml|All Files (*.*)|*.*";
            browseBCFfile_XML.Title = "Choose A2B Network Bus Configuration XML File Location";
            // Suggested name for the single configuration XML.
            browseBCFfile_XML.FileName = "A2BBusConfigFile.xml";
            if (browseBCFfile_XML.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                this.textBoxExpBusConfigXML.Text = browseBCFfile_XML.FileName;
                // Move to the end of the text
                PeriConfigUtility.MoveToTextBoxEnd(this.textBoxExpBusConfigXML);
                // Generate also copies the box into this field, so typed edits replace a browsed
                // path.
                this.lclExportProps.sBCF_XML_file = this.textBoxExpBusConfigXML.Text;
            }
        }

        /// <summary>
        /// The filter's first entry is the binary data file type. AddExtension appends the
        /// extension when the user types none.
        /// </summary>
        private void btnBrowseExpBcfDat_Click(object sender, System.EventArgs e)
        {
            // Dialog for the binary data path.
            System.Windows.Forms.SaveFileDialog browseBCFfile_DAT = new System.Windows.Forms.SaveFileDialog();
            browseBCFfile_DAT.AddExtension = true;
            browseBCFfile_DAT.Filter = "DAT Files (*.Dat)|*.DAT|All Files (*.*)|*.*";
            browseBCFfile_DAT.Title = "Choose A2B Network Bus Configuration XML File Location";
            // The suggested name uses the same upper-case extension as the filter pattern.
            browseBCFfile_DAT.FileName = "A2BBusConfigFile.Dat";
            if (browseBCFfile_DAT.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                this.textBoxExpBusConfigDat.Text = browseBCFfile_DAT.FileName;
                // Move to the end of the text
                PeriConfigUtility.MoveToTextBoxEnd(this.textBoxExpBusConfigDat);
                // An empty value here means Generate writes no binary data file.
                this.lclExportProps.sBCF_Dat_file = this.textBoxExpBusConfigDat.Text;
            }
        }

        private void btnBrowseExpI2cXML_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog browseI2CmmndLstFile_XML = new System.Windows.Forms.SaveFileDialog();
            browseI2CmmndLstFile_XML.AddExtension = true;
            browseI2CmmndLstFile_XML.Filter = "XML Files (*.xml)|*.xml|All Files (*.*)|*.*";
            browseI2CmmndLstFile_XML.Title = "Choose I2C Command List XML File Location";
            // Suggested name for the single command list XML.
            browseI2CmmndLstFile_XML.FileName = "I2CCmndlst.xml";
            if (browseI2CmmndLstFile_XML.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                this.textBoxExpI2cXML.Text = browseI2CmmndLstFile_XML.FileName;
                // Move to the end of the text
                PeriConfigUtility.MoveToTextBoxEnd(this.textBoxExpI2cXML);
                // Read again from the box when Generate runs on the command list sub-tab.
                this.lclExportProps.sI2CList_XML_file = this.textBoxExpI2cXML.Text;
            }
        }

        private void btnBrowseExpI2cH_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog browseI2CmmndLstFile_H = new System.Windows.Forms.SaveFileDialog();
            browseI2CmmndLstFile_H.AddExtension = true;
            browseI2CmmndLstFile_H.Filter = "Header Files (*.h)|*.h|All Files (*.*)|*.*";
            browseI2CmmndLstFile_H.Title = "Choose I2C Command List Header File Location";
            // Suggested name for the single command list header.
            browseI2CmmndLstFile_H.FileName = "I2CCmndlst.h";
            if (browseI2CmmndLstFile_H.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                this.textBoxExpI2cH.Text = browseI2CmmndLstFile_H.FileName;
                // Move to the end of the text
                PeriConfigUtility.MoveToTextBoxEnd(this.textBoxExpI2cH);
                // Stored in the field that GenerateI2CCommandList receives with lclExportProps.
                this.lclExportProps.sI2CList_H_file = this.textBoxExpI2cH.Text;
            }
        }
        private void chkBxI2CModifiedA2BRegCmmdsOnly_CheckedChanged(object sender, System.EventArgs e)
        {
            // Runs on user clicks and when the main constructor sets Checked, and stores the same
            // value either way.
            this.lclExportProps.bI2CModifiedA2BRegOnly = this.chkBxI2CModifiedA2BRegCmmdsOnly.Checked;
        }
        private void chkBI2CAddPeriI2Ccmmds_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same write-through for the peripheral command flag, whose box the designer starts
            // ticked.
            this.lclExportProps.bI2CAddPeriI2Ccmmds = this.chkBI2CAddPeriI2Ccmmds.Checked;
        }
        private void chkBxI2COptimizeForMem_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same write-through for the command list optimisation flag.
            this.lclExportProps.bI2COptimizeForMem = this.chkBxI2COptimizeForMem.Checked;
        }

        /// <summary>
        /// Turning optimisation off also unticks and hides compression. Compression is offered only
        /// together with memory optimisation.
        /// </summary>
        private void chkBxBCFOptimizeForMem_CheckedChanged(object sender, System.EventArgs e)
        {
            // Stores the flag first, then adjusts the compression box.
            this.lclExportProps.bBCFOptimizeForMem = this.chkBxBCFOptimizeForMem.Checked;
            // The box is disabled and hidden together, so compression cannot be changed while
            // optimisation is off.
            this.chkBxBdd.Enabled = this.chkBxBCFOptimizeForMem.Checked;
            this.chkBxBdd.Visible = chkBxBCFOptimizeForMem.Checked;
            if (!this.chkBxBCFOptimizeForMem.Checked) {
                // Once cleared, Generate reads false for compression whenever optimisation is off.
                this.chkBxBdd.Checked = false;
            }
        }

        /// <summary>
        /// Same coupling for the Super BCF options.
        /// </summary>
        private void chkBxSBCFOptimizeForMem_CheckedChanged(object sender, System.EventArgs e)
        {
            // Stored in the field that the merge passes as bOptimizeForMem.
            this.lclExportProps.bSBCFOptimizeForMem = this.chkBxSBCFOptimizeForMem.Checked;
            // Disabled and hidden together, following the same rule as the single export.
            this.chkBxSuperBdd.Enabled = this.chkBxSBCFOptimizeForMem.Checked;
            this.chkBxSuperBdd.Visible = chkBxSBCFOptimizeForMem.Checked;
            if (!this.chkBxSBCFOptimizeForMem.Checked) {
                // ExportSuperBusConfigFiles then reads false for compression.
                this.chkBxSuperBdd.Checked = false;
            }
        }

        /// <summary>
        /// Runs the export for the selected tab. Tabs are identified by the page Name strings, so
        /// renaming a page in the designer silently disables its branch.
        /// </summary>
        private void btnGenerate_Click(object sender, System.EventArgs e)
        {
            // Controls are disabled during export and re-enabled after the catch. An exception
            // inside any export therefore still leaves the dialog usable.
            this.tbCtrlA2BConfigExport.Enabled = false;
            // Disabled together with the tabs, so the selected tab cannot change while an export
            // reads it.
            this.btnGenerate.Enabled = false;
            try {
                // The outer page selects the kind of export. The inner sub-tabs below choose
                // between a single export and a merge.
                if (this.tbCtrlA2BConfigExport.SelectedTab == this.tbCtrlA2BConfigExport.TabPages["tbPgBCF"]) {
                    // Relative paths of all rows in the BCF grid, worked out against the project
                    // folder. They are built for both sub-tabs and passed to the XML exporters.
                    string[] bcfRelativePaths = new string[this.dgMergeBCFfiles.RowCount];
                    // Built for every row even for the single export, which passes these paths on
                    // to the XML writer.
                    for (int i = 0; i < this.dgMergeBCFfiles.RowCount; i++) {
                        // Cells[3] is the hidden full-path column. A null value there throws and
                        // lands in the catch below.
                        bcfRelativePaths[i] = SchematicInfo.GetRelativePath(this.dgMergeBCFfiles.Rows[i].Cells[3].Value.ToString(), this.A2BSchematicFolder);
                    }
                    // Single BCF export. Each output is written only when its path is not empty,
                    // so any combination of C, XML and binary data can be produced.
                    if (this.tbCtrlBCF_SBCFexport.SelectedTab == this.tbCtrlBCF_SBCFexport.TabPages["tbPgBCFsubtab"]) {
                        // The boxes are copied into lclExportProps first, so the stored settings
                        // match what is exported, including typed paths.
                        this.lclExportProps.sBCF_C_file = this.textBoxExpBusConfigC.Text;
                        this.lclExportProps.sBCF_H_file = this.textBoxExpBusConfigH.Text;
                        this.lclExportProps.sBCF_XML_file = this.textBoxExpBusConfigXML.Text;
                        this.lclExportProps.sBCF_Dat_file = this.textBoxExpBusConfigDat.Text; // BDD content.
                        this.lclExportProps.sBCFVersionNumber = this.textBoxVersion.Text;
                        // The C export runs only when a C path is given. A header path on its own
                        // produces nothing.
                        if (this.lclExportProps.sBCF_C_file != "") {
                            Dictionary<string, string> dictConfigDataNameArray = new Dictionary<string, string>();
                            // A new dictionary is already empty. The Clear has no effect.
                            dictConfigDataNameArray.Clear();
                            export_busconfig_params BusCfgprms = new export_busconfig_params();
                            // The open network's graph is used, not any file from the merge grid.
                            BusCfgprms.A2BGraph = ADI_A2B_SharedObjects.A2BGraph;
                            // Read from the box, not from lclExportProps, so it applies only to
                            // this click.
                            BusCfgprms.bCompressionEnable = this.chkBxBdd.Checked;
                            // A single configuration, so the Super BCF mode is off.
                            BusCfgprms.bSuperBCFEnable = false;
                            // The stored flag, which the optimisation handler keeps equal to the
                            // box.
                            BusCfgprms.bOptimizeForMem = this.lclExportProps.bBCFOptimizeForMem;
                            BusCfgprms.sCFileName = this.lclExportProps.sBCF_C_file;
                            BusCfgprms.ConfigDataNameArray = dictConfigDataNameArray;
                            // The header box is hidden, so this is the stored value.
                            BusCfgprms.sHFileName = this.lclExportProps.sBCF_H_file;
                            // The version was copied from the box a few lines above.
                            BusCfgprms.sVersionNum = this.lclExportProps.sBCFVersionNumber;
                            // Receives all settings through the params object built above.
                            this.Ad2410IC.ExportBusConfigCFile(BusCfgprms);
                        }

                        // Independent of the C step, so both can run on one click.
                        if (this.lclExportProps.sBCF_XML_file != "") {
                            int lAddingA2Bnodes;
                            int lXMLnumNodes;
                            int lDefaultBCFIdx;
                            int lsubsysId;

                            // For a non-Super XML export the node counters start at 0 and the
                            // default index and subsystem at -1. This matches the "0, 0, -1" used
                            // for the merged multi-master XML.
                            lAddingA2Bnodes = lXMLnumNodes = 0;
                            lDefaultBCFIdx = lsubsysId = -1;

                            // Passes the open graph, the shared stream information and tunnels,
                            // the interface name and the merge grid's relative paths.
                            ExportImportUtility.ExportBusConfigXMLFile(Ad2410IC.sProjectName, this.lclExportProps.sBCF_XML_file,
                                this.lclExportProps.sBCFVersionNumber, ADI_A2B_SharedObjects.A2BGraph,
                                false, lAddingA2Bnodes, lXMLnumNodes, lDefaultBCFIdx, ref bcfRelativePaths,
                                ADI_A2B_SharedObjects.StreamInfo, Ad2410IC.a2bInterface, ADI_A2B_SharedObjects.tunnelList);
                        }
                        // Independent of the C and XML outputs.
                        if (this.lclExportProps.sBCF_Dat_file != "") {
                            // Receives the data that E2PromWrite collects.
                            ArrayList arrBuff = new ArrayList();
                            // The binary data is first collected into arrBuff. The dump runs only
                            // if that step reports success, so a failed collection writes no file.
                            if (EEPROMExportUtility.E2PromWrite(true, this.Ad2410IC, arrBuff))
                            {
                                // Writes the collected buffer to the chosen path.
                                EEPROMExportUtility.a2b_dumpDat(arrBuff, this.lclExportProps.sBCF_Dat_file);
                            }
                        }
                    }
                    else {
                        // The merged paths and version are copied before the merge reads them
                        // through ExportProps.
                        this.lclExportProps.sSBCF_C_file = this.textBoxExpSuperBusConfigC.Text;
                        this.lclExportProps.sSBCF_XML_file = this.textBoxExpSuperBusConfigXML.Text;
                        // The merge reads this version from the settings object, not from the box.
                        this.lclExportProps.sSBCFVersionNumber = this.textBoxVersion.Text;
                        // Both Super and multi-master modes go through this call. The mode is read
                        // from bMultiMasterBcfEnable inside.
                        this.ExportSuperBusConfigFiles(this.lclExportProps, ref bcfRelativePaths);
                        // Checked after the export has already run, so this only warns. It does
                        // not stop the export. Example: 41 input rows produce the message.
                        if (this.dgMergeBCFfiles.Rows.Count > 40) {
                            // Shown after the merge returns, including when it returned early with
                            // an error.
                            Analog.Logging.SigmaMessageBox.Show("Input BCF Count: " + this.dgMergeBCFfiles.Rows.Count + ". Large number of input bcf files for Super BCF. Please consider splitting input bcf files for each master to reduce PIO memory consumption.", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else if (this.tbCtrlA2BConfigExport.SelectedTab == this.tbCtrlA2BConfigExport.TabPages["tbPgCmdLst"]) {
                    // Relative paths for the command list grid, built the same way as for BCFs.
                    string[] clfRelativePaths = new string[this.dgMergeCLFfiles.RowCount];
                    // Same relative-path build for the command list grid, passed to the merge.
                    for (int j = 0; j < this.dgMergeCLFfiles.RowCount; j++) {
                        clfRelativePaths[j] = SchematicInfo.GetRelativePath(this.dgMergeCLFfiles.Rows[j].Cells[3].Value.ToString(), this.A2BSchematicFolder);
                    }
                    // The first command list sub-tab exports from the open graph.
                    if (this.tbCtrlCmdLst_CmdLstExport.SelectedTab == this.tbCtrlCmdLst_CmdLstExport.TabPages["tbPgI2CList"]) {
                        this.lclExportProps.sI2CList_H_file = this.textBoxExpI2cH.Text;
                        this.lclExportProps.sI2CList_XML_file = this.textBoxExpI2cXML.Text;
                        // Version copied from the shared box into the single list's field.
                        this.lclExportProps.sI2ClistVersionNumber = this.textBoxVersion.Text;
                        // Writes the command list from the current graph. The file paths and flags
                        // are all taken from lclExportProps.
                        this.Ad2410IC.GenerateI2CCommandList(ADI_A2B_SharedObjects.A2BGraph, this.lclExportProps);
                    }
                    else {
                        // Merge sub-tab. Both merged paths and the version are stored before the
                        // merge runs.
                        this.lclExportProps.sMergedI2CList_H_file = this.textBoxMergedCmdLstH.Text;
                        this.lclExportProps.sMergedI2CList_XML_file = this.textBoxMergedCmdLstXML.Text;
                        this.lclExportProps.sMergedI2ClistVersionNumber = this.textBoxVersion.Text;
                        // Reads the grid and the merged paths; see ExportMergedCLF.
                        this.ExportMergedCLF(this.lclExportProps, ref clfRelativePaths);
                    }
                }
                else if (this.tbCtrlA2BConfigExport.SelectedTab == this.tbCtrlA2BConfigExport.TabPages["tbPgGraphData"]) {
                    // Reachable only after the D key has restored the graph page.
                    this.lclExportProps.sGraphData_C_file = this.textBoxExpGraphC.Text;
                    this.lclExportProps.sGraphData_H_file = this.textBoxExpGraphH.Text;
                    this.lclExportProps.sGraphDataVersionNumber = this.textBoxVersion.Text;
                    // Writes the graph data C and header files from the open graph.
                    this.Ad2410IC.WriteSchematicFile(ADI_A2B_SharedObjects.A2BGraph, this.lclExportProps.sGraphData_C_file, this.lclExportProps.sGraphData_H_file, this.lclExportProps.sGraphDataVersionNumber);
                }
                else if (this.tbCtrlA2BConfigExport.SelectedTab == this.tbCtrlA2BConfigExport.TabPages["tbPageCPConfig"]) {
                    // Port register export. It is reachable only when the page was kept.
                    this.lclExportProps.sCPRegConfig_C_file = this.textBoxExpCPRegC.Text;
                    this.lclExportProps.sCPRegConfig_H_file = this.textBoxExpCPRegH.Text;
                    this.lclExportProps.sCPRegConfigVersionNumber = this.textBoxVersion.Text;
                    // Takes both the bus graph and the port register graph from the shared
                    // objects.
                    this.Ad2410IC.ExportCPConfigCFile(ADI_A2B_SharedObjects.A2BGraph, ADI_A2B_SharedObjects.CPRegGraph, this.lclExportProps.sCPRegConfig_C_file, this.lclExportProps.sCPRegConfig_H_file, this.lclExportProps.sCPRegConfigVersionNumber);
                }
            }
            catch (Exception ex) {
                // One handler covers every branch, so the text names BCF/C files even for other
                // exports.
                Analog.Logging.SigmaMessageBox.Show("Error while saving BCF/C file: " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            // Runs after success or after a caught exception. It also re-enables Generate after
            // the merge routines have disabled it.
            this.tbCtrlA2BConfigExport.Enabled = true;
            this.btnGenerate.Enabled = true;
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Only closes the dialog. Edits made so far are already in lclExportProps.
            this.Close();
        }

        /// <summary>
        /// Merges the BCF XML files listed in the grid. In Super mode every file is written as its
        /// own indexed entry into the same output files. In multi-master mode the node lists are
        /// joined into one graph, with a new chain ID for each master. Any invalid input stops the
        /// whole export before anything is written.
        /// </summary>
        private void ExportSuperBusConfigFiles(raldaren_a2b_export_properties ExportProps, ref string[] BCFs)
        {
            // These stay null unless the grid has two or more rows.
            ArrayList[] graphs = null;
            List<RALDAREN_A2B_STREAM>[] streams = null;
            List<RALDAREN_A2B_TUNNEL_STREAM>[] tunnels = null;
            // Counts inputs that imported successfully. Every failure returns at once, so whenever
            // the writing code below is reached, importedCount equals RowCount.
            int importedCount = 0;
            // The caller re-enables btnGenerate after this returns, including on the early
            // returns.
            btnGenerate.Enabled = false;
            // At least one of the C or XML outputs is required. There is no H-only Super output.
            if (ExportProps.sSBCF_C_file == "" && ExportProps.sSBCF_XML_file == "") {
                // Shown before any input file is read.
                Analog.Logging.SigmaMessageBox.Show("For Super BusConfig file, please specify .c file or .xml file", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            else {
                // Merging needs two or more inputs. With 0 or 1 rows this skips to the message at
                // the end.
                if (this.dgMergeBCFfiles.RowCount > 1) {
                    // One slot per grid row, so graph i, stream list i and tunnel list i all
                    // belong to row i.
                    graphs = new ArrayList[this.dgMergeBCFfiles.RowCount];
                    streams = new List<RALDAREN_A2B_STREAM>[this.dgMergeBCFfiles.RowCount];
                    tunnels = new List<RALDAREN_A2B_TUNNEL_STREAM>[this.dgMergeBCFfiles.RowCount];
                    // Each slot gets an empty container first, because the import fills them by
                    // ref.
                    for (int row = 0; row < this.dgMergeBCFfiles.RowCount; row++) {
                        graphs[row] = new ArrayList(); // Use _A2BGraph
                        streams[row] = new List<RALDAREN_A2B_STREAM>(); // Use _StreamInfo
                        tunnels[row] = new List<RALDAREN_A2B_TUNNEL_STREAM>();
                    }
                    // Files are checked and imported in grid order. The first bad file ends the
                    // merge with nothing written.
                    for (int row = 0; row < this.dgMergeBCFfiles.RowCount; row++) {
                        try {
                            // Full path from the hidden column. A null cell throws, and the catch
                            // below reports it.
                            string bcfPath = this.dgMergeBCFfiles.Rows[row].Cells[3].Value.ToString();
                            // A missing file gets the same message as a file with the wrong root
                            // element.
                            if (File.Exists(bcfPath)) {
                                // Only the root element is read, to confirm this is a bus
                                // configuration file before the full import runs.
                                XmlReader xmlReader = XmlReader.Create(bcfPath);
                                // MoveToContent skips the XML declaration, comments and
                                // whitespace, so Name becomes the root element's name.
                                xmlReader.MoveToContent();
                                // Only this root name is accepted as a bus configuration file.
                                if (xmlReader.IsStartElement() && string.Equals(xmlReader.Name, "RALDAREN_A2B_BusConfig")){
                                    if (xmlReader != null) {
                                        // The reader is closed before ImportBusConfigFile, so it
                                        // is not still holding the file open while the same path
                                        // is opened again.
                                        xmlReader.Close();
                                    }
                                    // Filled by the import with this file's interface name.
                                    string a2bInterface = "";

                                    // Fills this file's own graph, stream list and tunnel list.
                                    // The graph is then rebuilt from streams and tunnels and its
                                    // slots are recalculated, so each input is complete on its own
                                    // before merging.
                                    ExportImportUtility.ImportBusConfigFile(bcfPath, ref graphs[row], ref streams[row], true, ref a2bInterface, ref tunnels[row]);
                                    GraphUtility.GraphUpdateFromStreamInfo(ref streams[row], ref graphs[row], false);
                                    GraphUtility.GraphUpdateFromTunnelInfo(ref tunnels[row], ref graphs[row], false);
                                    GraphUtility.AutoSlotCalcFromStream(graphs[row], false);
                                    // The interface name is overwritten by each file in turn, so
                                    // the last valid input decides the value used for all XML
                                    // outputs.
                                    this.Ad2410IC.a2bInterface = a2bInterface; // To update the new graph with the old interface name.
                                    // Counted only after the import and all three graph updates
                                    // have finished without throwing.
                                    importedCount++;
                                    continue;
                                }
                                // Reached only when the root name did not match. The reader is
                                // closed before the message is shown.
                                if (xmlReader != null) {
                                    xmlReader.Close();
                                }
                                // Ends the merge. The interface name may already have been changed
                                // by earlier valid files.
                                Analog.Logging.SigmaMessageBox.Show("\"" + bcfPath + "\" is not a valid Bus Config file. Please check the XML files selected.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                return;
                            }
                            else {
                                // Same message and early return for a path that does not exist.
                                Analog.Logging.SigmaMessageBox.Show("\"" + bcfPath + "\" is not a valid Bus Config file. Please check the XML files selected.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                return;
                            }
                        }
                        catch (Exception ex) {
                            // Any exception during checking, import or graph update ends the merge
                            // the same way.
                            Analog.Logging.SigmaMessageBox.Show("Error while parsing bcf xml files: " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return;
                        }
                    }
                    // Joined graph, streams and tunnels for multi-master mode. The XML step below
                    // reuses them if the C step already filled them.
                    ArrayList joinedGraph = new ArrayList();
                    List<RALDAREN_A2B_STREAM> joinedStreams = new List<RALDAREN_A2B_STREAM>();
                    List<RALDAREN_A2B_TUNNEL_STREAM> joinedTunnels = new List<RALDAREN_A2B_TUNNEL_STREAM>();
                    // The C output runs first. In multi-master mode it also fills the joined
                    // lists, which the XML step then reuses.
                    if (ExportProps.sSBCF_C_file != "") {
                        // Used only by the multi-master call below. Each Super call builds its own
                        // dictionary.
                        Dictionary<string, string> dictConfigDataNameArray = new Dictionary<string, string>();
                        dictConfigDataNameArray.Clear();
                        // Super mode: one ExportBusConfigCFile call per input, all into the same C
                        // file. nCurrBCFIndex is the input's position and nMaxBCF its count.
                        // Example: 3 inputs are written as indices 0, 1 and 2 of 3.
                        if (!ExportProps.bMultiMasterBcfEnable) {
                            // One call per grid row, in grid order.
                            for (int i = 0; i < this.dgMergeBCFfiles.RowCount; i++) {

                                export_busconfig_params BusCfgprms = new export_busconfig_params();
                                // This row's own graph. Graphs are not joined in Super mode.
                                BusCfgprms.A2BGraph = graphs[i];                                                //each _A2BGraph
                                BusCfgprms.bCompressionEnable = this.chkBxSuperBdd.Checked;                     // compression flag
                                BusCfgprms.bSuperBCFEnable = true;                                              // Super BCF enable
                                BusCfgprms.bOptimizeForMem = this.lclExportProps.bSBCFOptimizeForMem;           //Optimize for memory flag
                                BusCfgprms.sCFileName = this.lclExportProps.sSBCF_C_file;                       // Super BCF gen c file name
                                // Each call gets a new name dictionary instead of the shared one
                                // created above.
                                BusCfgprms.ConfigDataNameArray = new Dictionary<string, string>();
                                // The header path comes from the single BCF setting. The Super tab
                                // has no header field.
                                BusCfgprms.sHFileName = this.lclExportProps.sBCF_H_file;                        // output h file
                                BusCfgprms.sVersionNum = this.lclExportProps.sSBCFVersionNumber;                // version number
                                // Every call gets the same default index, while nCurrBCFIndex
                                // tells each call its own position.
                                BusCfgprms.nDefaultBCFIndex = ExportProps.nDefaultBCFIndex;                     // default BCF
                                BusCfgprms.nCurrBCFIndex = i;                                                   // current BCF
                                BusCfgprms.nMaxBCF = importedCount;                                             // maximum number of Bcfs.

                                // Every call names the same C file and the same header path.
                                this.Ad2410IC.ExportBusConfigCFile(BusCfgprms);
                            }
                        }
                        else {
                            // Index limit for multi-master mode. Only indices 0..3 are joined.
                            // Example: with 6 inputs, masters 0..3 are added; at 4 the chain ID is
                            // updated, the warning appears, and the loop stops.
                            const int MAX_ALLOWED_BCF = 4;

                            // Walks the grid rows. The index limit below can end the loop early.
                            for (int mm_master = 0; mm_master < dgMergeBCFfiles.RowCount; mm_master++) {

                                // Gives every node of this input the chain ID of its grid
                                // position. The grid order therefore decides each master's chain.
                                if (!ExportImportUtility.UpdateChainID(ref graphs[mm_master], mm_master)) {
                                    // Ends the merge before anything is joined or written.
                                    Analog.Logging.SigmaMessageBox.Show("Memory allocation failed while updating chainID for master: " + mm_master, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }

                                // Checked after the chain ID update, so the fifth graph, at index
                                // 4, gets a chain ID but is not joined.
                                if (mm_master == MAX_ALLOWED_BCF) {
                                    Analog.Logging.SigmaMessageBox.Show($"Number of BCF files selected exceeded maximum allowed index ({MAX_ALLOWED_BCF + 1}). Additional BCFs will not be processed", "Caution", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    break;
                                }
                                // Appends this master's nodes after those of earlier masters, so
                                // the joined order follows grid order.
                                joinedGraph.AddRange(graphs[mm_master]);
                                joinedStreams.AddRange(streams[mm_master]);
                                joinedTunnels.AddRange(tunnels[mm_master]);
                            }

                            // A single call for the joined graph.
                            export_busconfig_params BusCfgprms = new export_busconfig_params();

                            BusCfgprms.A2BGraph = joinedGraph; //each _A2BGraph, Dynamic memory list from all BCFs.
                            BusCfgprms.bCompressionEnable = this.chkBxSuperBdd.Checked;
                            // The joined graph is exported as one ordinary configuration, so Super
                            // mode is off and the current index is 0.
                            BusCfgprms.bSuperBCFEnable = false;
                            BusCfgprms.bOptimizeForMem = this.lclExportProps.bSBCFOptimizeForMem;
                            BusCfgprms.sCFileName = this.lclExportProps.sSBCF_C_file;
                            // The dictionary created above, used only by this call.
                            BusCfgprms.ConfigDataNameArray = dictConfigDataNameArray;
                            BusCfgprms.sHFileName = this.lclExportProps.sBCF_H_file;
                            BusCfgprms.sVersionNum = this.lclExportProps.sSBCFVersionNumber;
                            // The stored default index is passed unchanged. In this mode the grid
                            // hides the column that sets it.
                            BusCfgprms.nDefaultBCFIndex = ExportProps.nDefaultBCFIndex;
                            BusCfgprms.nCurrBCFIndex = 0;
                            // importedCount is the full row count, including rows past the limit
                            // that were not joined.
                            BusCfgprms.nMaxBCF = importedCount;

                            // Writes the joined configuration into the merged C file.
                            this.Ad2410IC.ExportBusConfigCFile(BusCfgprms);
                        }
                    }
                    // XML output. In Super mode each input is written with its own position j and
                    // total importedCount, together with its own streams and tunnels.
                    if (ExportProps.sSBCF_XML_file != "") {
                        // Super XML: one write per input, all to the same path.
                        if (!ExportProps.bMultiMasterBcfEnable) {
                            // importedCount equals the row count here, so every row is written.
                            for (int j = 0; j < importedCount; j++) {
                                // Each call gets the same output path, its position j and the
                                // count, together with this row's own streams and tunnels.
                                ExportImportUtility.ExportBusConfigXMLFile(Ad2410IC.sProjectName, this.lclExportProps.sSBCF_XML_file,
                                    this.lclExportProps.sSBCFVersionNumber, graphs[j],
                                    true, importedCount, j, ExportProps.nDefaultBCFIndex,
                                    ref BCFs, streams[j], Ad2410IC.a2bInterface, tunnels[j]);
                            }
                        }
                        else {
                            // joinedGraph is empty only when the C step did not run. The chain IDs
                            // are then updated and the nodes joined here. When the C step did run,
                            // the graph it built is reused, so chain IDs are not updated twice.
                            if (joinedGraph.Count == 0) { // When multi master bcf is enabled, number of input bcf files cannot exceed 5. Preventing memory exceptions.
                                // Joins here only when the C step did not, using the same grid
                                // order.
                                for (int mm_master_idx = 0; mm_master_idx < importedCount; mm_master_idx++)
                                {
                                    //Also update the master nodes in each BCF with its new chain ID.//
                                    if (!ExportImportUtility.UpdateChainID(ref graphs[mm_master_idx], mm_master_idx)) {
                                        // Same failure handling as in the C step.
                                        Analog.Logging.SigmaMessageBox.Show("Memory allocation failed while updating chainID for master: " + mm_master_idx, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }

                                    // Same limit as in the C step. Index 4 is the first one not
                                    // allowed.
                                    const int MAX_ALLOWED_BCF = 4;
                                    // Unlike the C step, reaching the limit here returns, so no
                                    // XML file is written.
                                    if (mm_master_idx == MAX_ALLOWED_BCF) {
                                        // Shown before returning, so the user learns why no XML
                                        // was produced.
                                        Analog.Logging.SigmaMessageBox.Show($"Number of BCF files selected exceeded maximum allowed index ({MAX_ALLOWED_BCF + 1})", "Caution", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }

                                    // Appends in grid order, as in the C step.
                                    joinedGraph.AddRange(graphs[mm_master_idx]);
                                    joinedStreams.AddRange(streams[mm_master_idx]);
                                    joinedTunnels.AddRange(tunnels[mm_master_idx]);
                                }
                            }

                            // The joined multi-master XML uses the stream and tunnel lists read
                            // from the joined inputs, in the order their graphs were joined.
                            ExportImportUtility.ExportBusConfigXMLFile(Ad2410IC.sProjectName, ExportProps.sSBCF_XML_file,
                                ExportProps.sSBCFVersionNumber, joinedGraph,
                                false, 0, 0, -1,
                                ref BCFs, joinedStreams, Ad2410IC.a2bInterface,
                                joinedTunnels);

                        }
                    }
                        // The normal end of the merge. Only the fewer-than-two-inputs case falls
                        // through to the message below.
                        return;
                }
                // Reached only when the grid has zero or one row.
                Analog.Logging.SigmaMessageBox.Show("Input more than one BCF xml files.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Browse dialog for the merged XML output path.
        /// </summary>
        private void btnBrowseExpSuperBcfXML_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog browseSBCFfile_XML = new System.Windows.Forms.SaveFileDialog();
            browseSBCFfile_XML.AddExtension = true;
            // XML filter first, so a typed name without an extension gets .xml.
            browseSBCFfile_XML.Filter = "XML Files (*.xml)|*.xml|All Files (*.*)|*.*";
            // The default name and title follow the mode stored in lclExportProps, which the radio
            // buttons keep up to date.
            if (!this.lclExportProps.bMultiMasterBcfEnable) {
                // Suggested name for Super mode.
                browseSBCFfile_XML.Title = "Choose Super A2BBusConfigFile XML File Location";
                browseSBCFfile_XML.FileName = "SuperA2BBusConfigFile.xml";
            }
            else {
                // Suggested name for multi-master mode.
                browseSBCFfile_XML.Title = "Choose Multi-Master A2BBusConfigFile XML File Location";
                browseSBCFfile_XML.FileName = "MultiMasterA2BBusConfigFile.xml";
            }
            // Cancel leaves the box and lclExportProps unchanged.
            if (browseSBCFfile_XML.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                this.textBoxExpSuperBusConfigXML.Text = browseSBCFfile_XML.FileName;
                // Generate copies the box into this field again before merging.
                this.lclExportProps.sSBCF_XML_file = this.textBoxExpSuperBusConfigXML.Text;
                // Move to the end of the text
                PeriConfigUtility.MoveToTextBoxEnd(this.textBoxExpSuperBusConfigXML);
            }
        }

        /// <summary>
        /// Browse dialog for the merged C output path.
        /// </summary>
        private void btnBrowseExpSuperBcfC_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog browseSBCFfile_C = new System.Windows.Forms.SaveFileDialog();
            browseSBCFfile_C.AddExtension = true;
            browseSBCFfile_C.Filter = "C Files (*.c)|*.c|All Files (*.*)|*.*";
            // Same mode switch as the XML browse, read from the stored flag.
            if (!this.lclExportProps.bMultiMasterBcfEnable) {
                browseSBCFfile_C.Title = "Choose Super A2BBusConfigFile C File Location";
                browseSBCFfile_C.FileName = "SuperA2BBusConfigFile.c";
            }
            else {
                browseSBCFfile_C.Title = "Choose Multi-Master A2BBusConfigFile C File Location";
                browseSBCFfile_C.FileName = "MultiMasterA2BBusConfigFile.c";
            }
            // Cancel leaves the box and lclExportProps unchanged.
            if (browseSBCFfile_C.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                this.textBoxExpSuperBusConfigC.Text = browseSBCFfile_C.FileName;
                // Read again from the box when Generate runs.
                this.lclExportProps.sSBCF_C_file = this.textBoxExpSuperBusConfigC.Text;
                // Move to the end of the text
                PeriConfigUtility.MoveToTextBoxEnd(this.textBoxExpSuperBusConfigC);
            }
        }

        /// <summary>
        /// Adds one or more XML files to the end of the grid and of lBCFFileList. The XML content
        /// is not checked until export.
        /// </summary>
        private void btnBCFAdd_Click(object sender, System.EventArgs e)
        {
            // Open dialog for choosing one or more input configuration files.
            System.Windows.Forms.OpenFileDialog openFileDialogBCFfiles = new System.Windows.Forms.OpenFileDialog();
            openFileDialogBCFfiles.AddExtension = true;
            // Only XML files are listed. Their content is checked when the merge runs.
            openFileDialogBCFfiles.Filter = "XML Files (*.xml)|*.xml";
            openFileDialogBCFfiles.Title = "Choose Input BCF Bus Configuration XML File(s)";
            openFileDialogBCFfiles.FileName = "";
            // Several files can be added at once, in the order the dialog returns them.
            openFileDialogBCFfiles.Multiselect = true;
            // A single element instance is filled and added once per selected file. If the element
            // type is a class, every list entry is the same object, and all of them would show the
            // last file.
            RALDAREN_A2B_BCF_LIST_ELEMENT listElement = new RALDAREN_A2B_BCF_LIST_ELEMENT();
            // Cancel adds nothing.
            if (openFileDialogBCFfiles.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                bool visible = false;
                try {
                    // Each file becomes one grid row and one list entry, both appended at the end.
                    foreach (string filePath in openFileDialogBCFfiles.FileNames){
                        // Used only to split the path into name and full path.
                        var lclBCFFile = new FileInfo(filePath);
                        // Scroll bar state before the rows are added. It is compared afterwards to
                        // widen the grid once, when the bar first appears.
                        visible = this.dgMergeBCFfiles.Controls.OfType<VScrollBar>().First().Visible;
                        // The row is appended, so Rows.Count - 1 is its index below.
                        this.dgMergeBCFfiles.Rows.Add();
                        // 1-based serial number. Example: with two rows present, the new row gets
                        // 3.
                        this.dgMergeBCFfiles.Rows[this.dgMergeBCFfiles.Rows.Count - 1].Cells[0].Value = this.dgMergeBCFfiles.Rows.Count;
                        this.dgMergeBCFfiles.Rows[this.dgMergeBCFfiles.Rows.Count - 1].Cells[1].Value = lclBCFFile.Name;
                        // New rows are never the default. The user ticks the Default column to
                        // choose one.
                        this.dgMergeBCFfiles.Rows[this.dgMergeBCFfiles.Rows.Count - 1].Cells[2].Value = false;
                        // The full path is kept for export and list saving.
                        this.dgMergeBCFfiles.Rows[this.dgMergeBCFfiles.Rows.Count - 1].Cells[3].Value = lclBCFFile.FullName;
                        // Leaves no row selected after each add.
                        this.dgMergeBCFfiles.ClearSelection();
                        listElement.FileName = filePath;
                        // New entries are not default, matching the false tick in the grid.
                        listElement.IsDefault = false;
                        //Add BCF to the list.
                        this.lclExportProps.lBCFFileList.Add(listElement);
                    }
                    if ((this.dgMergeBCFfiles.Controls.OfType<VScrollBar>().First().Visible) && (visible == false))
                    {
                        // Example: with a 17-pixel scroll bar the grid grows by 15 pixels, so the
                        // columns keep their width.
                        this.dgMergeBCFfiles.Width += (SystemInformation.VerticalScrollBarWidth - 2);
                    }
                    // Same enable rule as LoadInputBCFfileNames.
                    if (this.dgMergeBCFfiles.Rows.Count > 1) {
                        this.textBoxExpSuperBusConfigC.Enabled = true;
                        this.textBoxExpSuperBusConfigXML.Enabled = true;
                        this.btnBrowseExpSuperBcfXML.Enabled = true;
                        this.btnBrowseExpSuperBcfC.Enabled = true;
                        // Only the last row's Default cell is made writable here. The click
                        // handler sets the value directly, so this does not limit which row can be
                        // chosen.
                        this.dgMergeBCFfiles.Rows[this.dgMergeBCFfiles.Rows.Count - 1].Cells[2].ReadOnly = false;
                    }
                    else {
                        this.textBoxExpSuperBusConfigC.Enabled = false;
                        this.textBoxExpSuperBusConfigXML.Enabled = false;
                        this.btnBrowseExpSuperBcfXML.Enabled = false;
                        this.btnBrowseExpSuperBcfC.Enabled = false;
                    }
                    // Alternating rows use the plain window colour.
                    this.dgMergeBCFfiles.AlternatingRowsDefaultCellStyle.BackColor = SystemColors.Window;
                }
                catch (Exception ex) {
                    // An exception stops the loop. Rows already added stay in both the grid and
                    // the list.
                    Analog.Logging.SigmaMessageBox.Show("Input BCF XML File Load Exception: " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Removes the first selected row from both the grid and lBCFFileList, and keeps
        /// nDefaultBCFIndex pointing at the same file.
        /// </summary>
        private void btnBCFRemove_Click(object sender, System.EventArgs e)
        {
            // -1 means that no row was selected.
            int index = -1;
            bool visible = false;
            // The grid row's Index is used directly as the list index, so the two must already
            // match.
            foreach (DataGridViewRow dataGridViewRow in this.dgMergeBCFfiles.Rows) {
                if (dataGridViewRow.Selected) {
                    string fileName = this.lclExportProps.lBCFFileList[dataGridViewRow.Index].FileName;
                    //Remove BCF from the list.
                    this.lclExportProps.lBCFFileList.Remove(this.lclExportProps.lBCFFileList[dataGridViewRow.Index]);
                    //If the removed bcf is default bcf, set default to unavailable.
                    if (this.lclExportProps.nDefaultBCFIndex == dataGridViewRow.Index) {
                        // 255 is the "no default" marker used by all default-index code in this
                        // dialog.
                        this.lclExportProps.nDefaultBCFIndex = 255;
                    }
                    //If the removed bcf is lower than default, update default bcf to the current located bcf.
                    else if ((this.lclExportProps.nDefaultBCFIndex > dataGridViewRow.Index) && (this.lclExportProps.nDefaultBCFIndex != 255)) {
                        // Rows after the removed one move up by one. Example: default 3, removing
                        // row 1 makes the default 2.
                        this.lclExportProps.nDefaultBCFIndex -= 1;
                    }
                    // Scroll bar state is read before the row is removed, so it can be compared
                    // afterwards.
                    visible = this.dgMergeBCFfiles.Controls.OfType<VScrollBar>().First().Visible;
                    index = dataGridViewRow.Index;
                    // The list entry was removed above, so the grid and the list shrink together.
                    this.dgMergeBCFfiles.Rows.RemoveAt(index);
                    // Leaving the loop right after RemoveAt means the changed row collection is
                    // not enumerated any further.
                    break;
                }
            }
            // Renumbering runs only when a row was actually removed.
            if (index != -1) {
                // Serial numbers from the removed position onward are renumbered to stay 1-based
                // and without gaps.
                for (int i = index; i < this.dgMergeBCFfiles.Rows.Count; i++) {
                    // Example: with four rows, removing index 1 leaves rows at 1 and 2, which get
                    // serials 2 and 3.
                    this.dgMergeBCFfiles.Rows[i].Cells[0].Value = i + 1;
                }
            }
            // Reverses the width increase made in btnBCFAdd_Click once the scroll bar disappears.
            if ((visible) && (this.dgMergeBCFfiles.Controls.OfType<VScrollBar>().First().Visible == false))
            {
                // The width is reduced by the same amount that the add handler added.
                this.dgMergeBCFfiles.Width -= (SystemInformation.VerticalScrollBarWidth - 2);
            }
        }

        /// <summary>
        /// Swaps the selected row with the one above it, in both the grid and lBCFFileList, and
        /// keeps the default pointing at the same file. Row 0 cannot move up.
        /// </summary>
        private void btnBCFMoveUp_Click(object sender, System.EventArgs e)
        {
            // A single element instance, filled once for the reinsertion.
            RALDAREN_A2B_BCF_LIST_ELEMENT listElement = new RALDAREN_A2B_BCF_LIST_ELEMENT();
            foreach (DataGridViewRow dataGridViewRow in this.dgMergeBCFfiles.Rows)
            {
                // Index - 1 >= 0 excludes the top row. With no row selected, nothing moves.
                if (dataGridViewRow.Selected && dataGridViewRow.Index - 1 >= 0) {
                    int rowIndex = dataGridViewRow.Index;
                    DataGridViewRow dataGridViewRow_new = dataGridViewRow;
                    // The name and default flag are saved before the entry is removed from the
                    // list.
                    string fileName = this.lclExportProps.lBCFFileList[rowIndex].FileName;
                    bool isDefault = this.lclExportProps.lBCFFileList[rowIndex].IsDefault;
                    //Move BCF up and update list properties accordingly,
                    this.lclExportProps.lBCFFileList.Remove(this.lclExportProps.lBCFFileList[rowIndex]);
                    //If the selected bcf to move up is default bcf, update default the index to the decremented value.
                    if (this.lclExportProps.nDefaultBCFIndex == rowIndex) {
                        // Example: the default is at row 2 and moves up, so the index becomes 1.
                        this.lclExportProps.nDefaultBCFIndex = Convert.ToByte(rowIndex - 1);
                    }
                    //If the bcf above is the default bcf, it moves down: increment default index.
                    else if (((this.lclExportProps.nDefaultBCFIndex == rowIndex - 1) && (this.lclExportProps.nDefaultBCFIndex != 255))) {
                        // The row above moves down by one. Example: the default is at row 1 and
                        // row 2 moves up, so the index becomes 2.
                        this.lclExportProps.nDefaultBCFIndex += 1;
                    }
                    // The same row object is removed and inserted again, so its cell values,
                    // including the default tick, stay with it.
                    this.dgMergeBCFfiles.Rows.Remove(dataGridViewRow_new);
                    // The saved values go into the element that is inserted back.
                    listElement.FileName = fileName;
                    listElement.IsDefault = isDefault;
                    // Example: list A, B, C with C moving. Removing index 2 gives A, B, and
                    // inserting at 1 gives A, C, B.
                    this.lclExportProps.lBCFFileList.Insert(rowIndex - 1, listElement);
                    // The grid row is inserted at the same position as the list entry, keeping
                    // both aligned.
                    this.dgMergeBCFfiles.Rows.Insert(rowIndex - 1, dataGridViewRow_new);
                    // Update selected Row S.No
                    this.dgMergeBCFfiles.Rows[rowIndex - 1].Cells[0].Value = rowIndex;
                    // Update unselected Row S.No
                    this.dgMergeBCFfiles.Rows[rowIndex].Cells[0].Value = (rowIndex + 1);
                    // Clears the old selection before selecting the moved row.
                    this.dgMergeBCFfiles.ClearSelection();
                    // Selected the moved upped row of BCF
                    this.dgMergeBCFfiles.Rows[rowIndex - 1].Selected = true;
                    // The move stops after the first selected row. The grid is single-select
                    // anyway.
                    break;
                }
            }
        }

        /// <summary>
        /// Mirror of move up. The last row cannot move down.
        /// </summary>
        private void btnBCFMoveDown_Click(object sender, System.EventArgs e)
        {
            RALDAREN_A2B_BCF_LIST_ELEMENT listElement = new RALDAREN_A2B_BCF_LIST_ELEMENT();
            foreach (DataGridViewRow dataGridViewRow in this.dgMergeBCFfiles.Rows)
            {
                // Index + 1 < Rows.Count excludes the last row.
                if (dataGridViewRow.Selected && dataGridViewRow.Index + 1 < this.dgMergeBCFfiles.Rows.Count) {
                    int rowIndex = dataGridViewRow.Index;
                    DataGridViewRow dataGridViewRow_new = dataGridViewRow;
                    string fileName = this.lclExportProps.lBCFFileList[rowIndex].FileName;
                    // The name and default flag are saved before the entry is removed from the
                    // list.
                    bool isDefault = this.lclExportProps.lBCFFileList[rowIndex].IsDefault;
                    //Move BCF down and update list properties accordingly,
                    this.lclExportProps.lBCFFileList.Remove(this.lclExportProps.lBCFFileList[rowIndex]);
                    //If the selected bcf to move down is default bcf, update defaultidx to incremented index.
                    if (this.lclExportProps.nDefaultBCFIndex == rowIndex) {
                        // Example: the default at row 1 moves down to row 2.
                        this.lclExportProps.nDefaultBCFIndex = Convert.ToByte(rowIndex + 1);
                    }
                    //If the bcf below is the default bcf, it moves up: decrement default index.
                    else if (((this.lclExportProps.nDefaultBCFIndex == rowIndex + 1) && (this.lclExportProps.nDefaultBCFIndex != 255))) {
                        // Example: the default is at row 2 and row 1 moves down, so the default
                        // becomes 1.
                        this.lclExportProps.nDefaultBCFIndex -= 1;
                    }
                    this.dgMergeBCFfiles.Rows.Remove(dataGridViewRow_new);
                    listElement.FileName = fileName;
                    listElement.IsDefault = isDefault;
                    // Example: list A, B, C with A moving. Removing index 0 gives B, C, and
                    // inserting at 1 gives B, A, C.
                    this.lclExportProps.lBCFFileList.Insert(rowIndex + 1, listElement);
                    // Grid row inserted at the same position as the list entry.
                    this.dgMergeBCFfiles.Rows.Insert(rowIndex + 1, dataGridViewRow_new);
                    // Update selected row S.No (show move down row S.no as dataGridViewRow.Index + 1 already this is increment the sno value as there is movedown action)
                    this.dgMergeBCFfiles.Rows[rowIndex + 1].Cells[0].Value = (rowIndex + 2);
                    // Update Unselected row S.No
                    this.dgMergeBCFfiles.Rows[rowIndex].Cells[0].Value = (rowIndex + 1);
                    // Clears the old selection before selecting the moved row.
                    this.dgMergeBCFfiles.ClearSelection();
                    // Selected the moved down row of BCF
                    this.dgMergeBCFfiles.Rows[rowIndex + 1].Selected = true;
                    // Leaving right after the swap stops further enumeration of the changed rows.
                    break;
                }
            }
        }

        /// <summary>
        /// The list is rebuilt from the grid before saving, with relative paths and each row's
        /// default tick. The saved order and default therefore match what is shown.
        /// </summary>
        private void btnBCFListExport_Click(object sender, System.EventArgs e)
        {
            try {
                // Save dialog for the list file.
                System.Windows.Forms.SaveFileDialog lBCFListFile = new System.Windows.Forms.SaveFileDialog();
                lBCFListFile.AddExtension = true;
                lBCFListFile.Title = "Export BCF list to file";
                lBCFListFile.Filter = "XML Files (*.xml)|*.xml";
                // Suggested name for the saved list.
                lBCFListFile.FileName = "A2BInputBcfList.xml";
                if (lBCFListFile.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    // Cleared and refilled from the grid, so afterwards the list holds exactly the
                    // grid's rows.
                    this.lclExportProps.lBCFFileList.Clear();
                    for (int i = 0; i < this.dgMergeBCFfiles.RowCount; i++) {
                        RALDAREN_A2B_BCF_LIST_ELEMENT listElement = new RALDAREN_A2B_BCF_LIST_ELEMENT();
                        // The path is stored relative to the project folder.
                        listElement.FileName = SchematicInfo.GetRelativePath(this.dgMergeBCFfiles.Rows[i].Cells[3].Value.ToString(), this.A2BSchematicFolder);
                        // Convert.ToBoolean turns a null cell into false.
                        listElement.IsDefault = Convert.ToBoolean(this.dgMergeBCFfiles.Rows[i].Cells[2].Value);
                        this.lclExportProps.lBCFFileList.Add(listElement);
                    }
                    // lBCFFileList now holds relative paths. LoadInputBCFfileNames resolves them
                    // through FileInfo against the process working directory.
                    ExportImportUtility.ExportBCFListFile(lBCFListFile.FileName, this.lclExportProps.lBCFFileList);
                }
                // Reached after OK or Cancel. An exception above skips it.
                lBCFListFile.Dispose();
            }
            catch (Exception ex) {
                // Any failure while building or writing the list is only reported.
                Analog.Logging.SigmaMessageBox.Show("Problem exporting BCF file: " + ex.Message);
            }
        }

        /// <summary>
        /// Replaces lBCFFileList from a saved list file and rebuilds the grid. The list is read
        /// only after the user confirms the dialog.
        /// </summary>
        private void btnBCFListImport_Click(object sender, System.EventArgs e){
            try  {
                // Open dialog for a saved list file.
                System.Windows.Forms.OpenFileDialog lBCFListFile = new System.Windows.Forms.OpenFileDialog();
                lBCFListFile.AddExtension = true;
                lBCFListFile.Title = "Import BCF list from file";
                lBCFListFile.Filter = "XML Files (*.xml)|*.xml";
                // && runs the import only after OK. A false result leaves the grid and the default
                // index as they were.
                if (lBCFListFile.ShowDialog() == System.Windows.Forms.DialogResult.OK && ExportImportUtility.ImportBCFListFile(lBCFListFile.FileName, ref this.lclExportProps.lBCFFileList)) {
                    for (int i = 0; i < this.lclExportProps.lBCFFileList.Count; i++)
                    {
                        // If several entries are marked default, the last one wins. If none is,
                        // nDefaultBCFIndex keeps its earlier value.
                        if (this.lclExportProps.lBCFFileList[i].IsDefault) {
                            // Example: entries 0 and 2 are both marked, so the index ends at 2.
                            this.lclExportProps.nDefaultBCFIndex = Convert.ToByte(i);
                        }
                    }
                    // The grid is rebuilt from the imported list, which may hold relative paths.
                    LoadInputBCFfileNames(this.lclExportProps.lBCFFileList, this.lclExportProps.nDefaultBCFIndex);
                }
            }
            catch (Exception ex) {
                // A failure is reported, and the grid keeps its earlier rows.
                Analog.Logging.SigmaMessageBox.Show("Problem importing BCF file: " + ex.Message);
            }
        }

        /// <summary>
        /// Toggles Default on the clicked row and clears all other rows. At most one default is
        /// ever set, and unticking it sets the index back to 255.
        /// </summary>
        private void dgMergeBCFfiles_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Matched by column Name. Clicks in other columns are ignored, as are clicks on an
            // empty grid.
            if (this.dgMergeBCFfiles.Columns[e.ColumnIndex].Name == "ClmDefaultOption" && this.dgMergeBCFfiles.Rows.Count != 0) {
                // A new row's cell holds false, not null, so this cast is valid for rows added by
                // this dialog.
                bool wasDefault = (bool)this.dgMergeBCFfiles.Rows[this.dgMergeBCFfiles.CurrentCell.RowIndex].Cells[2].Value;
                // Flipped in code because the column is read-only.
                this.dgMergeBCFfiles.Rows[this.dgMergeBCFfiles.CurrentCell.RowIndex].Cells[2].Value = !wasDefault;
                if (!wasDefault) {
                    //Updating default bcf index if the default option is selected for one.
                    this.lclExportProps.nDefaultBCFIndex = (Convert.ToByte(this.dgMergeBCFfiles.CurrentCell.RowIndex));
                    //If the current option is selected for one option, set others to false.
                    for (int i = 0; i < this.dgMergeBCFfiles.Rows.Count; i++) {
                        // All other rows are cleared, so at most one row is ticked.
                        if (i != this.dgMergeBCFfiles.CurrentCell.RowIndex) {
                            this.dgMergeBCFfiles.Rows[i].Cells[2].Value = false;
                        }
                    }
                    // Returning here skips the untick branch below.
                    return;
                }
                //If the default selection is deselected, set the default bcf to unavailable.
                if (wasDefault) {
                    // Unticking the current default leaves no default.
                    this.lclExportProps.nDefaultBCFIndex = 255;
                }
            }
        }

        /// <summary>
        /// Browse dialog for the port register C file.
        /// </summary>
        private void btBrowseCPRegC_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog saveFileDialogCPConfigData_C = new System.Windows.Forms.SaveFileDialog();
            saveFileDialogCPConfigData_C.AddExtension = true;
            saveFileDialogCPConfigData_C.Filter = "C Files (*.c)|*.c|All Files (*.*)|*.*";
            saveFileDialogCPConfigData_C.Title = "Choose Bus Topology Register Configuration C File Location";
            // Suggested name only. The user may choose any path.
            saveFileDialogCPConfigData_C.FileName = "RALDAREN_A2B_CPTopologyConfig.c";
            // Cancel leaves the box and lclExportProps unchanged.
            if (saveFileDialogCPConfigData_C.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                this.textBoxExpCPRegC.Text = saveFileDialogCPConfigData_C.FileName;
                // Generate copies the box into this field again before exporting.
                this.lclExportProps.sCPRegConfig_C_file = this.textBoxExpCPRegC.Text;
            }
        }

        /// <summary>
        /// The header box and this button are hidden, so this handler runs only if they are made
        /// visible.
        /// </summary>
        private void btBrowseExpCPRegH_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog saveFileDialogCPConfigData_H = new System.Windows.Forms.SaveFileDialog();
            saveFileDialogCPConfigData_H.AddExtension = true;
            saveFileDialogCPConfigData_H.Filter = "Header Files (*.h)|*.h|All Files (*.*)|*.*";
            saveFileDialogCPConfigData_H.Title = "Choose Bus Topology Register Configuration Header File Location";
            saveFileDialogCPConfigData_H.FileName = "RALDAREN_A2B_CPTopologyConfig.h";
            if (saveFileDialogCPConfigData_H.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                this.textBoxExpCPRegH.Text = saveFileDialogCPConfigData_H.FileName;
                // Generate still passes this header path to the port register export.
                this.lclExportProps.sCPRegConfig_H_file = this.textBoxExpCPRegH.Text;
            }
        }
        /// <summary>
        /// Command list version of LoadInputBCFfileNames, with the same columns and rules. It uses
        /// nDefaultCLFIndex.
        /// </summary>
        private void LoadInputCLFfileNames(List<RALDAREN_A2B_CLF_LIST_ELEMENT> lCLFList, byte nDefaultCLFIdx) {
            // Clearing first prevents duplicate rows when the list is loaded again.
            this.dgMergeCLFfiles.Rows.Clear();
            for (int CLF = 0; CLF < lCLFList.Count; CLF++) {
                // FileInfo only parses the path; the file does not have to exist.
                var lclCLFFile = new FileInfo(lCLFList[CLF].FileName);
                this.dgMergeCLFfiles.Rows.Add();
                // 1-based serial. Example: the second entry gets 2.
                this.dgMergeCLFfiles.Rows[this.dgMergeCLFfiles.Rows.Count - 1].Cells[0].Value = this.dgMergeCLFfiles.Rows.Count;
                this.dgMergeCLFfiles.Rows[this.dgMergeCLFfiles.Rows.Count - 1].Cells[1].Value = lclCLFFile.Name;
                // Example: a default of 1 ticks only the second row.
                if (CLF == nDefaultCLFIdx) {
                    this.dgMergeCLFfiles.Rows[CLF].Cells[2].Value = true;
                }
                else {
                    this.dgMergeCLFfiles.Rows[CLF].Cells[2].Value = false;
                }
                // Full path kept in the hidden column for merge and list saving.
                this.dgMergeCLFfiles.Rows[this.dgMergeCLFfiles.Rows.Count - 1].Cells[3].Value = lclCLFFile.FullName;
                this.dgMergeCLFfiles.ClearSelection();
            }
            // With two or more rows the merged output controls become usable.
            if (this.dgMergeCLFfiles.Rows.Count > 1) {
                this.textBoxMergedCmdLstH.Enabled = true;
                this.textBoxMergedCmdLstXML.Enabled = true;
                this.btnBrowseMergedCmdLstH.Enabled = true;
                this.btnBrowseMergedCmdLstXML.Enabled = true;
                this.dgMergeCLFfiles.Rows[this.dgMergeCLFfiles.Rows.Count - 1].Cells[2].ReadOnly = false;
            }
            else {
                // With zero or one row they are disabled.
                this.textBoxMergedCmdLstH.Enabled = false;
                this.textBoxMergedCmdLstXML.Enabled = false;
                this.btnBrowseMergedCmdLstH.Enabled = false;
                this.btnBrowseMergedCmdLstXML.Enabled = false;
            }
        }
        /// <summary>
        /// Command list version of the BCF Default toggle, with the same single-default rule and
        /// the same 255 marker.
        /// </summary>
        private void dgMergeCLFFiles_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
            // Matched by column Name. Clicks in the other columns are ignored.
            if (this.dgMergeCLFfiles.Columns[e.ColumnIndex].Name == "dgClmCmdLstFileDefault" && this.dgMergeCLFfiles.Rows.Count != 0) {
                bool wasDefault = (bool)this.dgMergeCLFfiles.Rows[this.dgMergeCLFfiles.CurrentCell.RowIndex].Cells[2].Value;
                // Flipped in code because the column is read-only.
                this.dgMergeCLFfiles.Rows[this.dgMergeCLFfiles.CurrentCell.RowIndex].Cells[2].Value = !wasDefault;
                if (!wasDefault) {
                    // Example: a click on the third row sets 2.
                    this.lclExportProps.nDefaultCLFIndex = (Convert.ToByte(this.dgMergeCLFfiles.CurrentCell.RowIndex));
                    for (int i = 0; i < this.dgMergeCLFfiles.Rows.Count; i++) {
                        if (i != this.dgMergeCLFfiles.CurrentCell.RowIndex) {
                            // All other rows are cleared, so at most one command list is ticked.
                            this.dgMergeCLFfiles.Rows[i].Cells[2].Value = false;
                        }
                    }
                    return;
                }
                if (wasDefault) {
                    // Unticking the current default leaves no default.
                    this.lclExportProps.nDefaultCLFIndex = 255;
                }
            }
        }
        /// <summary>
        /// Command list version of btnBCFAdd_Click.
        /// </summary>
        private void btnCLFAdd_Click(object sender, System.EventArgs e) {
            System.Windows.Forms.OpenFileDialog openFileDialogBCFfiles = new System.Windows.Forms.OpenFileDialog();
            openFileDialogBCFfiles.AddExtension = true;
            openFileDialogBCFfiles.Filter = "XML Files (*.xml)|*.xml";
            openFileDialogBCFfiles.Title = "Choose Input Command List XML File(s)";
            openFileDialogBCFfiles.FileName = "";
            openFileDialogBCFfiles.Multiselect = true;
            // A single element instance, filled and added once per selected file.
            RALDAREN_A2B_CLF_LIST_ELEMENT listElement = new RALDAREN_A2B_CLF_LIST_ELEMENT();
            if (openFileDialogBCFfiles.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                bool visible = false;
                try {
                    // Each file is appended as one grid row and one list entry.
                    foreach (string filePath in openFileDialogBCFfiles.FileNames) {
                        var lclBCFFile = new FileInfo(filePath);
                        // Scroll bar state before adding, for the width adjustment below.
                        visible = this.dgMergeCLFfiles.Controls.OfType<VScrollBar>().First().Visible;
                        this.dgMergeCLFfiles.Rows.Add();
                        // 1-based serial. Example: with three rows present, the new row gets 4.
                        this.dgMergeCLFfiles.Rows[this.dgMergeCLFfiles.Rows.Count - 1].Cells[0].Value = this.dgMergeCLFfiles.Rows.Count;
                        this.dgMergeCLFfiles.Rows[this.dgMergeCLFfiles.Rows.Count - 1].Cells[1].Value = lclBCFFile.Name;
                        this.dgMergeCLFfiles.Rows[this.dgMergeCLFfiles.Rows.Count - 1].Cells[2].Value = false;
                        this.dgMergeCLFfiles.Rows[this.dgMergeCLFfiles.Rows.Count - 1].Cells[3].Value = lclBCFFile.FullName;
                        this.dgMergeCLFfiles.ClearSelection();
                        listElement.FileName = filePath;
                        listElement.IsDefault = false;
                        // Appended at the end, so the list index equals the new row's index.
                        this.lclExportProps.lCLFFileList.Add(listElement);
                    }
                    // The grid is widened once, when the scroll bar first appears.
                    if ((this.dgMergeCLFfiles.Controls.OfType<VScrollBar>().First().Visible) && (visible == false)) {
                        this.dgMergeCLFfiles.Width += (SystemInformation.VerticalScrollBarWidth - 2);
                    }
                    // Same enable rule as LoadInputCLFfileNames.
                    if (this.dgMergeCLFfiles.Rows.Count > 1) {
                        this.textBoxMergedCmdLstH.Enabled = true;
                        this.textBoxMergedCmdLstXML.Enabled = true;
                        this.btnBrowseMergedCmdLstH.Enabled = true;
                        this.btnBrowseMergedCmdLstXML.Enabled = true;
                        this.dgMergeCLFfiles.Rows[this.dgMergeCLFfiles.Rows.Count - 1].Cells[2].ReadOnly = false;
                    }
                    else {
                        this.textBoxMergedCmdLstH.Enabled = false;
                        this.textBoxMergedCmdLstXML.Enabled = false;
                        this.btnBrowseMergedCmdLstH.Enabled = false;
                        this.btnBrowseMergedCmdLstXML.Enabled = false;
                    }
                    // Alternating rows use the plain window colour.
                    this.dgMergeCLFfiles.AlternatingRowsDefaultCellStyle.BackColor = SystemColors.Window;
                }
                catch (Exception ex) {
                    // An exception stops the loop. Rows already added stay.
                    Analog.Logging.SigmaMessageBox.Show("Input Command list XML File Load Exception: " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Command list version of btnBCFRemove_Click, with the same default-index adjustment.
        /// </summary>
        private void btnCLFRemove_Click(object sender, System.EventArgs e) {
            int index = -1;
            bool visible = false;
            // The first selected row is used. Its Index must match the list index.
            foreach (DataGridViewRow dataGridViewRow in this.dgMergeCLFfiles.Rows) {
                if (dataGridViewRow.Selected) {
                    string fileName = this.lclExportProps.lCLFFileList[dataGridViewRow.Index].FileName;
                    this.lclExportProps.lCLFFileList.Remove(this.lclExportProps.lCLFFileList[dataGridViewRow.Index]);
                    // Removing the default file leaves no default.
                    if (this.lclExportProps.nDefaultCLFIndex == dataGridViewRow.Index) {
                        this.lclExportProps.nDefaultCLFIndex = 255;
                    }
                    else if ((this.lclExportProps.nDefaultCLFIndex > dataGridViewRow.Index) && (this.lclExportProps.nDefaultCLFIndex != 255)) {
                        // Example: default 2, removing row 0 makes it 1.
                        this.lclExportProps.nDefaultCLFIndex -= 1;
                    }
                    visible = this.dgMergeCLFfiles.Controls.OfType<VScrollBar>().First().Visible;
                    index = dataGridViewRow.Index;
                    // The list entry was removed above, so both shrink together.
                    this.dgMergeCLFfiles.Rows.RemoveAt(index);
                    // Stops enumerating the rows once one has been removed.
                    break;
                }
            }
            if (index != -1) {
                for (int i = index; i < this.dgMergeCLFfiles.Rows.Count; i++) {
                    // Example: with three rows, removing index 0 renumbers the remaining two as 1
                    // and 2.
                    this.dgMergeCLFfiles.Rows[i].Cells[0].Value = i + 1;
                }
            }
            if ((visible) && (this.dgMergeCLFfiles.Controls.OfType<VScrollBar>().First().Visible == false)) {
                // Undoes the width added when the scroll bar appeared.
                this.dgMergeCLFfiles.Width -= (SystemInformation.VerticalScrollBarWidth - 2);
            }
        }

        /// <summary>
        /// Command list version of btnBCFMoveUp_Click.
        /// </summary>
        private void btnCLFMoveUp_Click(object sender, System.EventArgs e) {
            RALDAREN_A2B_CLF_LIST_ELEMENT listElement = new RALDAREN_A2B_CLF_LIST_ELEMENT();
            foreach (DataGridViewRow dataGridViewRow in this.dgMergeCLFfiles.Rows) {
                // Index - 1 >= 0 excludes the top row.
                if (dataGridViewRow.Selected && dataGridViewRow.Index - 1 >= 0) {
                    int rowIndex = dataGridViewRow.Index;
                    DataGridViewRow dataGridViewRow_new = dataGridViewRow;
                    string fileName = this.lclExportProps.lCLFFileList[rowIndex].FileName;
                    bool isDefault = this.lclExportProps.lCLFFileList[rowIndex].IsDefault;
                    // Removed, then inserted one place higher below.
                    this.lclExportProps.lCLFFileList.Remove(this.lclExportProps.lCLFFileList[rowIndex]);
                    if (this.lclExportProps.nDefaultCLFIndex == rowIndex) {
                        // Example: the default at row 3 moves up to row 2.
                        this.lclExportProps.nDefaultCLFIndex = Convert.ToByte(rowIndex - 1);
                    }
                    else if (((this.lclExportProps.nDefaultCLFIndex == rowIndex - 1) && (this.lclExportProps.nDefaultCLFIndex != 255))) {
                        // Example: the default at row 0 moves down to row 1 when row 1 moves up.
                        this.lclExportProps.nDefaultCLFIndex += 1;
                    }
                    this.dgMergeCLFfiles.Rows.Remove(dataGridViewRow_new);
                    listElement.FileName = fileName;
                    listElement.IsDefault = isDefault;
                    // Inserted at the same position as the grid row below, keeping both aligned.
                    this.lclExportProps.lCLFFileList.Insert(rowIndex - 1, listElement);
                    this.dgMergeCLFfiles.Rows.Insert(rowIndex - 1, dataGridViewRow_new);
                    // Serials for the two swapped rows. Example: rowIndex 2 gives 2 for the moved
                    // row and 3 for the row below it.
                    this.dgMergeCLFfiles.Rows[rowIndex - 1].Cells[0].Value = rowIndex;
                    this.dgMergeCLFfiles.Rows[rowIndex].Cells[0].Value = (rowIndex + 1);

                    this.dgMergeCLFfiles.ClearSelection();
                    // Keeps the moved file selected, so repeated clicks keep moving it.
                    this.dgMergeCLFfiles.Rows[rowIndex - 1].Selected = true;
                    // Stops after the first selected row.
                    break;
                }
            }
        }

        /// <summary>
        /// Command list version of btnBCFMoveDown_Click.
        /// </summary>
        private void btnCLFMoveDown_Click(object sender, System.EventArgs e) {
            RALDAREN_A2B_CLF_LIST_ELEMENT listElement = new RALDAREN_A2B_CLF_LIST_ELEMENT();
            foreach (DataGridViewRow dataGridViewRow in this.dgMergeCLFfiles.Rows) {
                // Index + 1 < Rows.Count excludes the last row.
                if (dataGridViewRow.Selected && dataGridViewRow.Index + 1 < this.dgMergeCLFfiles.Rows.Count) {
                    int rowIndex = dataGridViewRow.Index;
                    DataGridViewRow dataGridViewRow_new = dataGridViewRow;
                    string fileName = this.lclExportProps.lCLFFileList[rowIndex].FileName;
                    bool isDefault = this.lclExportProps.lCLFFileList[rowIndex].IsDefault;
                    // Removed, then inserted one place lower below.
                    this.lclExportProps.lCLFFileList.Remove(this.lclExportProps.lCLFFileList[rowIndex]);
                    if (this.lclExportProps.nDefaultCLFIndex == rowIndex) {
                        // Example: the default at row 0 moves down to row 1.
                        this.lclExportProps.nDefaultCLFIndex = Convert.ToByte(rowIndex + 1);
                    }
                    else if (((this.lclExportProps.nDefaultCLFIndex == rowIndex + 1) && (this.lclExportProps.nDefaultCLFIndex != 255))) {
                        // Example: the default at row 2 moves up to row 1 when row 1 moves down.
                        this.lclExportProps.nDefaultCLFIndex -= 1;
                    }
                    this.dgMergeCLFfiles.Rows.Remove(dataGridViewRow_new);
                    listElement.FileName = fileName;
                    listElement.IsDefault = isDefault;
                    // Inserted at the same position as the grid row below.
                    this.lclExportProps.lCLFFileList.Insert(rowIndex + 1, listElement);
                    this.dgMergeCLFfiles.Rows.Insert(rowIndex + 1, dataGridViewRow_new);
                    // Example: rowIndex 0 gives serial 2 for the moved row and 1 for the row above
                    // it.
                    this.dgMergeCLFfiles.Rows[rowIndex + 1].Cells[0].Value = (rowIndex + 2);
                    this.dgMergeCLFfiles.Rows[rowIndex].Cells[0].Value = (rowIndex + 1);
                    this.dgMergeCLFfiles.ClearSelection();
                    // Keeps the moved file selected.
                    this.dgMergeCLFfiles.Rows[rowIndex + 1].Selected = true;
                    // Stops after the first selected row.
                    break;
                }
            }
        }

        /// <summary>
        /// Saves the command list file list, using relative paths and the default ticks taken from
        /// the grid.
        /// </summary>
        private void btnCLFListExport_Click(object sender, System.EventArgs e) {
            try {
                // Save dialog for the command list file list.
                System.Windows.Forms.SaveFileDialog lCLFListFile = new System.Windows.Forms.SaveFileDialog();
                lCLFListFile.AddExtension = true;
                lCLFListFile.Title = "Export Command list to file";
                lCLFListFile.Filter = "XML files (*.xml)|*.xml";
                lCLFListFile.FileName = "A2BInputCommandListFilesList.xml";
                if (lCLFListFile.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    // Cleared and refilled from the grid, so the saved list matches the grid.
                    this.lclExportProps.lCLFFileList.Clear();
                    for (int i = 0; i < this.dgMergeCLFfiles.RowCount; i++) {
                        RALDAREN_A2B_CLF_LIST_ELEMENT listElement = new RALDAREN_A2B_CLF_LIST_ELEMENT();
                        // The path is stored relative to the project folder.
                        listElement.FileName = SchematicInfo.GetRelativePath(this.dgMergeCLFfiles.Rows[i].Cells[3].Value.ToString(), this.A2BSchematicFolder);
                        // Convert.ToBoolean turns a null cell into false.
                        listElement.IsDefault = Convert.ToBoolean(this.dgMergeCLFfiles.Rows[i].Cells[2].Value);
                        this.lclExportProps.lCLFFileList.Add(listElement);
                    }
                    // Writes the rebuilt list, not the one that was there before.
                    ExportImportUtility.ExportCLFListFile(lCLFListFile.FileName, this.lclExportProps.lCLFFileList);
                }
                // Reached after OK or Cancel. An exception above skips it.
                lCLFListFile.Dispose();
            }
            catch (Exception ex) {
                Analog.Logging.SigmaMessageBox.Show("Problem exporting Command list file: " + ex.Message);
            }
        }

        /// <summary>
        /// Loads a saved command list file list. The last entry marked default wins.
        /// </summary>
        private void btnCLFListImport_Click(object sender, System.EventArgs e) {
            try {
                // Open dialog for a saved command list file list.
                System.Windows.Forms.OpenFileDialog lCLFListFile = new System.Windows.Forms.OpenFileDialog();
                lCLFListFile.AddExtension = true;
                lCLFListFile.Title = "Import Command list from file";
                lCLFListFile.Filter = "XML files (*.xml)|*.xml";
                // && runs the import only after OK. A false result leaves the grid as it was.
                if (lCLFListFile.ShowDialog() == System.Windows.Forms.DialogResult.OK && ExportImportUtility.ImportCLFListFile(lCLFListFile.FileName, ref this.lclExportProps.lCLFFileList)) {
                    for (int i = 0; i < this.lclExportProps.lCLFFileList.Count; i++) {
                        if (this.lclExportProps.lCLFFileList[i].IsDefault) {
                            // Example: entries 1 and 3 are both marked, so the index ends at 3.
                            this.lclExportProps.nDefaultCLFIndex = Convert.ToByte(i);
                        }
                    }
                    // The grid is rebuilt from the imported list.
                    LoadInputCLFfileNames(this.lclExportProps.lCLFFileList, this.lclExportProps.nDefaultCLFIndex);
                }
            }
            catch (Exception ex) {
                // A failure is only reported.
                Analog.Logging.SigmaMessageBox.Show("Problem importing command list XML file: " + ex.Message);
            }
        }

        private void btnBrowseMergedCmdLstXML_Click(object sender, System.EventArgs e) {
            // Save dialog for the merged command list XML.
            System.Windows.Forms.SaveFileDialog lBrowseMergedCLFxml = new System.Windows.Forms.SaveFileDialog();
            lBrowseMergedCLFxml.AddExtension = true;
            lBrowseMergedCLFxml.Filter = "XML Files (*.xml)|*.xml|All Files (*.*)|*.*";
            lBrowseMergedCLFxml.Title = "Choose merged I2C Command List XML File Location";
            // Suggested name only.
            lBrowseMergedCLFxml.FileName = "MergedCommandsList.xml";
            if (lBrowseMergedCLFxml.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                this.textBoxMergedCmdLstXML.Text = lBrowseMergedCLFxml.FileName;
                PeriConfigUtility.MoveToTextBoxEnd(this.textBoxMergedCmdLstXML);
                // Generate copies the box into this field again before merging.
                this.lclExportProps.sMergedI2CList_XML_file = this.textBoxMergedCmdLstXML.Text;
            }
        }

        private void btnBrowseMergedCmdLstH_Click(object sender, System.EventArgs e) {
            // Save dialog for the merged command list header.
            System.Windows.Forms.SaveFileDialog lBrowseMergedCLFh = new System.Windows.Forms.SaveFileDialog();
            lBrowseMergedCLFh.AddExtension = true;
            lBrowseMergedCLFh.Filter = "Header Files (*.h)|*.h|All Files (*.*)|*.*";
            lBrowseMergedCLFh.Title = "Choose merged I2C Command List Header File Location";
            // Suggested name only.
            lBrowseMergedCLFh.FileName = "MergedCommandsList.h";
            if (lBrowseMergedCLFh.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                this.textBoxMergedCmdLstH.Text = lBrowseMergedCLFh.FileName;
                PeriConfigUtility.MoveToTextBoxEnd(this.textBoxMergedCmdLstH);
                // Generate copies the box into this field again before merging.
                this.lclExportProps.sMergedI2CList_H_file = this.textBoxMergedCmdLstH.Text;
            }
        }

        /// <summary>
        /// Merges the listed command list XML files, in grid order, into one XML and/or one header.
        /// Any invalid input stops the merge before anything is written.
        /// </summary>
        private void ExportMergedCLF(raldaren_a2b_export_properties ExportProps, ref string[] CLFs) {
            // Paths that passed the root element check, in grid order.
            List<string> files = new List<string>();
            // Generate re-enables the button after this returns.
            btnGenerate.Enabled = false;
            // The merge runs when at least one output path is given, although the message asks for
            // both.
            if (ExportProps.sMergedI2CList_H_file == "" && ExportProps.sMergedI2CList_XML_file == "") {
                // Shown before any input file is read.
                Analog.Logging.SigmaMessageBox.Show("For Merged I2C command list file, please specify .h file and.xml file", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            // With zero or one row the loop is skipped and the final message is shown.
            if (this.dgMergeCLFfiles.RowCount > 1) {
                for (int i = 0; i < this.dgMergeCLFfiles.RowCount; i++){
                    try {
                        // Full path from the hidden column. A null cell throws and is reported by
                        // the catch.
                        string clfPath = this.dgMergeCLFfiles.Rows[i].Cells[3].Value.ToString();
                        if (File.Exists(clfPath)) {
                            XmlReader xmlReader = XmlReader.Create(clfPath);
                            // Skips the declaration, comments and whitespace, so Name becomes the
                            // root element's name.
                            xmlReader.MoveToContent();
                            // The root element name identifies a command list file. Every input is
                            // checked before any is read in full.
                            if (xmlReader.IsStartElement() && string.Equals(xmlReader.Name, "ROM")) {
                                // Only files with the expected root are collected for reading.
                                files.Add(clfPath);
                            }
                            else {
                                Analog.Logging.SigmaMessageBox.Show("\"" + clfPath + "\" is not a valid Command List file. Please check the XML command list files selected.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                // Returning here skips the Close below, so this reader is left
                                // open.
                                return;
                            }
                            if (xmlReader != null) {
                                // Closed before the next file is checked.
                                xmlReader.Close();
                            }
                        }
                        else {
                            // A missing file gets the same message as a wrong root.
                            Analog.Logging.SigmaMessageBox.Show("\"" + clfPath + "\" is not a valid Command List file. Please check the XML command list files selected.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return;
                        }
                    }
                    catch (Exception ex){
                        // Any exception during checking stops the merge with nothing written.
                        Analog.Logging.SigmaMessageBox.Show("Error while reading command list xml files: " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return;
                    }
                }

                if ((ExportProps.sMergedI2CList_XML_file != "") || (ExportProps.sMergedI2CList_H_file != "")) {
                    // A single generator collects the commands of every file that is read.
                    ROMGenerate romGenerate = new ROMGenerate();
                    // Empty container that gathers commands for the header output only.
                    ROMGenerate.ROMInfo mergedRomInfo = new ROMGenerate.ROMInfo();
                    // Passed unchanged for every input file.
                    uint periI2CAddr = 255u;
                    // Passed by ref, so any value a read leaves in it is passed on to the next
                    // file.
                    bool rev10base = true;
                    // Files are read in grid order, so the order of commands in the merged output
                    // follows the grid.
                    for (int j = 0; j < files.Count; j++){
                        // Every file is read with the device object's current interface.
                        romGenerate.ReadXmlFile(files[j], periI2CAddr, ref rev10base, this.Ad2410IC.currentInterface, true);
                    }
                    if (ExportProps.sMergedI2CList_XML_file != "") {
                        // Written by the generator after all files are read, with the GUI,
                        // settings product and settings file versions.
                        romGenerate.WriteXmlFile(ExportProps.sMergedI2CList_XML_file, VersionInfo.sGUIVersion, GraphUtility.GetProductVersion("RALDAREN_A2B_SETTINGS"), GraphUtility.GetFileVersion("RALDAREN_A2B_SETTINGS.dll"));
                    }
                    if (ExportProps.sMergedI2CList_H_file != "") {
                        // The header is built from every command of every file, flattened into one
                        // list in read order.
                        foreach (ROMGenerate.ROMInfo fileRomInfo in romGenerate.Filvals)
                        {
                            // Copies every command of every file into the merged container, in
                            // read order.
                            foreach (ROMGenerate.ROMInfo.CommandInfo command in fileRomInfo.Commands)
                            {
                                mergedRomInfo.Commands.Add(command);
                            }
                        }
                        // The header writer receives the settings object, the header path and the
                        // merged commands.
                        this.Ad2410IC.saveI2ClistAsHfile1(ExportProps, ExportProps.sMergedI2CList_H_file, ref mergedRomInfo);
                    }

                    return;
                }
                return;
            }
            // Reached only with zero or one grid row.
            Analog.Logging.SigmaMessageBox.Show("Input more than one Command List xml files.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
        }

        private void textBoxVersion_Leave(object sender, System.EventArgs e)
        {
            //*
            // * Check if the version is of the 10.9.999 format or not??
            // * Else, if not a complete version value, return error.
            // */
            if (this.textBoxVersion.Text != "") {
                // Dots, commas or colons all split. Example: 10,9:5 is stored as 10.9.5.
                char[] delimiterChars = { '.', ',', ':' };

                // Parsed parts. They are assigned only when all three parse.
                int verNumMaj = 0;
                int verNumMinor = 0;
                int verNumSubMinor = 0;
                // With a limit of 3, everything after the second separator stays in verNum[2].
                // That is why a fourth part fails to parse.
                string[] verNum = this.textBoxVersion.Text.Split(delimiterChars, 3);
                try {
                    // int.Parse throws on non-digits, and the catch below reports it.
                    verNumMaj = int.Parse(verNum[0]);
                    // A text with no second separator has fewer parts, so an index here or on the
                    // next line throws.
                    verNumMinor = int.Parse(verNum[1]);
                    verNumSubMinor = int.Parse(verNum[2]);
                    // Rebuilt with dots. Parsing drops leading zeros, so 10.09.007 becomes 10.9.7.
                    this.textBoxVersion.Text = verNumMaj.ToString() + "." + verNumMinor.ToString() + "." + verNumSubMinor.ToString();
                }
                catch {
                    // On error the box keeps the text as typed, and nothing is stored.
                    Analog.Logging.SigmaMessageBox.Show("Invalid version number input. Please provide an input in the format 10.9.999", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return;
                }
                // The value is saved to the field of whichever tab is active, matching the mapping
                // used in tbCtrlA2BConfigExport_SelectedIndexChanged. The port register tab gets
                // nothing here; Generate reads its version from the box.
                if (this.tbCtrlA2BConfigExport.SelectedTab == this.tbCtrlA2BConfigExport.TabPages["tbPgBCF"]) {
                    // The merged BCF version is stored when the Super sub-tab is open.
                    if (this.tbCtrlBCF_SBCFexport.SelectedTab == this.tbCtrlBCF_SBCFexport.TabPages["tbPgBCFsubtab"]) {
                        this.lclExportProps.sBCFVersionNumber = this.textBoxVersion.Text;
                    }
                    else {
                        this.lclExportProps.sSBCFVersionNumber = this.textBoxVersion.Text;
                    }
                }
                else if (this.tbCtrlA2BConfigExport.SelectedTab == this.tbCtrlA2BConfigExport.TabPages["tbPgCmdLst"]) {
                    // Both command list sub-tabs store into the single list version here.
                    this.lclExportProps.sI2ClistVersionNumber = this.textBoxVersion.Text;
                }
                else if (this.tbCtrlA2BConfigExport.SelectedTab == this.tbCtrlA2BConfigExport.TabPages["tbPgGraphData"]) {
                    // Reachable only after the graph page has been restored.
                    this.lclExportProps.sGraphDataVersionNumber = this.textBoxVersion.Text;
                }
            }
        }

        /// <summary>
        /// KeyPreview is on, so D pressed anywhere in the dialog adds the graph data tab back.
        /// Pressing it again adds the page again.
        /// </summary>
        private void raldaren_a2b_export_win_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyCode holds no modifier flags, so Shift+D or Ctrl+D also match.
            if (e.KeyCode == Keys.D) {
                // Appended after the other pages, so it becomes the last tab.
                this.tbCtrlA2BConfigExport.Controls.Add(tbPgGraphData);
            }
        }

        /// <summary>
        /// Each radio handler sets the other to the opposite value. The chain stops because
        /// assigning an unchanged Checked value raises no event.
        /// </summary>
        private void rbSuperBCF_CheckedChanged(object sender, EventArgs e)
        {
            this.rbMultiMaster.Checked = !this.rbSuperBCF.Checked;
            // Stored from rbMultiMaster, so both handlers write the same flag value.
            this.lclExportProps.bMultiMasterBcfEnable = this.rbMultiMaster.Checked;
            // Updates the labels and the Default column after each mode change.
            this.LayoutChange();
        }

        private void rbMultiMaster_CheckedChanged(object sender, EventArgs e)
        {
            this.rbSuperBCF.Checked = !this.rbMultiMaster.Checked;
            // The stored flag drives the browse dialogs' suggested names and the merge mode.
            this.lclExportProps.bMultiMasterBcfEnable = this.rbMultiMaster.Checked;
            this.LayoutChange();
        }

        /// <summary>
        /// In multi-master mode the Default column is hidden. The
        /// multi-master output takes one shared default index instead of a choice per file.
        /// </summary>
        private void LayoutChange()
        {
            // Super mode shows the Default column, because each input can be the default.
            if (this.rbSuperBCF.Checked) {
                this.lblSuperBusConfigXML.Text = "Super BCF XML File:";
                this.lblSuperBusConfigC.Text = "Super BCF C File:";
                this.ClmDefaultOption.Visible = true;
                // The designer width is set again each time the column is shown.
                this.ClmDefaultOption.Width = 45;
            }
            else {
                this.lblSuperBusConfigXML.Text = "Multi Master BCF XML File:";
                this.lblSuperBusConfigC.Text = "Multi Master BCF C File:";
                // Multi-master labels, with the Default column hidden.
                this.ClmDefaultOption.Visible = false;
            }
        }

        private void cbForSelfDisc_CheckedChanged(object sender, EventArgs e)
        {
            // Stored in lclExportProps and passed to GenerateI2CCommandList.
            this.lclExportProps.bI2CForSelfDisc = this.cbForSelfDisc.Checked;
        }

        /// <summary>
        /// Public so that callers can also hide self discovery. Forcing the flag to false stops an
        /// earlier saved value from taking effect while the box is hidden.
        /// </summary>
        public void HideSelfDiscCb() // Self Discovery
        {
            this.cbForSelfDisc.Visible = false;
            // Forced off even if a stored value was true.
            this.lclExportProps.bI2CForSelfDisc = false;
        }

        /// <summary>
        /// Sets a static flag in GraphUtility. It stays in effect after this dialog closes.
        /// </summary>
        private void streaminformationCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            GraphUtility.IsStreamInfotoDatEnabled = streaminformationCheckbox.Checked;
        }
        /// <summary>
        /// Releases the tooltip container. Base Form disposal handles the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the tabs, grids and controls with their designer defaults, including the ticked
        /// single optimisation and compression boxes, the ticked peripheral command box, the Super
        /// BCF radio and the starting version text. It also wires the checkbox, radio, I2C and
        /// graph browse, Close and KeyDown handlers, and turns on KeyPreview.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(raldaren_a2b_export_win));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tbCtrlA2BConfigExport = new System.Windows.Forms.TabControl();
            this.tbPgBCF = new System.Windows.Forms.TabPage();
            this.tbCtrlBCF_SBCFexport = new System.Windows.Forms.TabControl();
            this.tbPgBCFsubtab = new System.Windows.Forms.TabPage();
            this.chkBxBdd = new System.Windows.Forms.CheckBox();
            this.chkBxBCFOptimizeForMem = new System.Windows.Forms.CheckBox();
            this.lblBusConfigXML = new System.Windows.Forms.Label();
            this.textBoxExpBusConfigXML = new System.Windows.Forms.TextBox();
            this.btnBrowseExpBcfXML = new System.Windows.Forms.Button();
            this.lblBusConfigH = new System.Windows.Forms.Label();
            this.textBoxExpBusConfigH = new System.Windows.Forms.TextBox();
            this.btnBrowseExpBcfH = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblBusConfigC = new System.Windows.Forms.Label();
            this.textBoxExpBusConfigDat = new System.Windows.Forms.TextBox();
            this.btnBrowseExpBcfDat = new System.Windows.Forms.Button();
            this.textBoxExpBusConfigC = new System.Windows.Forms.TextBox();
            this.btnBrowseExpBcfC = new System.Windows.Forms.Button();
            this.tbPgSBCF = new System.Windows.Forms.TabPage();
            this.btnBCFListExport = new System.Windows.Forms.Button();
            this.btnBCFListImport = new System.Windows.Forms.Button();
            this.rbMultiMaster = new System.Windows.Forms.RadioButton();
            this.rbSuperBCF = new System.Windows.Forms.RadioButton();
            this.chkBxSuperBdd = new System.Windows.Forms.CheckBox();
            this.chkBxSBCFOptimizeForMem = new System.Windows.Forms.CheckBox();
            this.btnBrowseExpSuperBcfC = new System.Windows.Forms.Button();
            this.lblSuperBusConfigXML = new System.Windows.Forms.Label();
            this.textBoxExpSuperBusConfigXML = new System.Windows.Forms.TextBox();
            this.btnBrowseExpSuperBcfXML = new System.Windows.Forms.Button();
            this.lblSuperBusConfigC = new System.Windows.Forms.Label();
            this.textBoxExpSuperBusConfigC = new System.Windows.Forms.TextBox();
            this.btnBCFMoveUp = new System.Windows.Forms.Button();
            this.btnBCFMoveDown = new System.Windows.Forms.Button();
            this.btnBCFRemove = new System.Windows.Forms.Button();
            this.btnBCFAdd = new System.Windows.Forms.Button();
            this.dgMergeBCFfiles = new System.Windows.Forms.DataGridView();
            this.clmSerialNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmBCFName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDefaultOption = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ClmBCFPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbPageCPConfig = new System.Windows.Forms.TabPage();
            this.lblExpCPRegH = new System.Windows.Forms.Label();
            this.textBoxExpCPRegH = new System.Windows.Forms.TextBox();
            this.btExpCPRegH = new System.Windows.Forms.Button();
            this.lblExpCPRegC = new System.Windows.Forms.Label();
            this.textBoxExpCPRegC = new System.Windows.Forms.TextBox();
            this.btCPRegC = new System.Windows.Forms.Button();
            this.tbPgCmdLst = new System.Windows.Forms.TabPage();
            this.tbCtrlCmdLst_CmdLstExport = new System.Windows.Forms.TabControl();
            this.tbPgI2CList = new System.Windows.Forms.TabPage();
            this.cbForSelfDisc = new System.Windows.Forms.CheckBox();
            this.lblI2CCmdLstCpath = new System.Windows.Forms.Label();
            this.lblI2CCmdLstXMLpath = new System.Windows.Forms.Label();
            this.textBoxExpI2cH = new System.Windows.Forms.TextBox();
            this.btnBrowseExpI2cH = new System.Windows.Forms.Button();
            this.textBoxExpI2cXML = new System.Windows.Forms.TextBox();
            this.btnBrowseExpI2cXML = new System.Windows.Forms.Button();
            this.chkBxI2COptimizeForMem = new System.Windows.Forms.CheckBox();
            this.chkBxI2CModifiedA2BRegCmmdsOnly = new System.Windows.Forms.CheckBox();
            this.chkBI2CAddPeriI2Ccmmds = new System.Windows.Forms.CheckBox();
            this.tbPgI2CListMerge = new System.Windows.Forms.TabPage();
            this.btnCLFListExport = new System.Windows.Forms.Button();
            this.btnCLFListImport = new System.Windows.Forms.Button();
            this.btnBrowseMergedCmdLstH = new System.Windows.Forms.Button();
            this.lblMergedCmdLstXML = new System.Windows.Forms.Label();
            this.textBoxMergedCmdLstXML = new System.Windows.Forms.TextBox();
            this.btnBrowseMergedCmdLstXML = new System.Windows.Forms.Button();
            this.lblMergedCmdLstH = new System.Windows.Forms.Label();
            this.textBoxMergedCmdLstH = new System.Windows.Forms.TextBox();
            this.btnCLFMoveUp = new System.Windows.Forms.Button();
            this.btnCLFMoveDown = new System.Windows.Forms.Button();
            this.btnCLFRemove = new System.Windows.Forms.Button();
            this.btnCLFAdd = new System.Windows.Forms.Button();
            this.dgMergeCLFfiles = new System.Windows.Forms.DataGridView();
            this.dgClmCmdlstSerialNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgClmCmdLstFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgClmCmdLstFileDefault = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgClmCmdLstFilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbPgGraphData = new System.Windows.Forms.TabPage();
            this.lblGraphDataH = new System.Windows.Forms.Label();
            this.textBoxExpGraphC = new System.Windows.Forms.TextBox();
            this.btnBrowseExpGraphC = new System.Windows.Forms.Button();
            this.textBoxExpGraphH = new System.Windows.Forms.TextBox();
            this.btnBrowseExpGraphH = new System.Windows.Forms.Button();
            this.lblGraphDataC = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.textBoxVersion = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.streaminformationCheckbox = new System.Windows.Forms.CheckBox();
            this.tbCtrlA2BConfigExport.SuspendLayout();
            this.tbPgBCF.SuspendLayout();
            this.tbCtrlBCF_SBCFexport.SuspendLayout();
            this.tbPgBCFsubtab.SuspendLayout();
            this.tbPgSBCF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMergeBCFfiles)).BeginInit();
            this.tbPageCPConfig.SuspendLayout();
            this.tbPgCmdLst.SuspendLayout();
            this.tbCtrlCmdLst_CmdLstExport.SuspendLayout();
            this.tbPgI2CList.SuspendLayout();
            this.tbPgI2CListMerge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMergeCLFfiles)).BeginInit();
            this.tbPgGraphData.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbCtrlA2BConfigExport
            // 
            this.tbCtrlA2BConfigExport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCtrlA2BConfigExport.Controls.Add(this.tbPgBCF);
            this.tbCtrlA2BConfigExport.Controls.Add(this.tbPageCPConfig);
            this.tbCtrlA2BConfigExport.Controls.Add(this.tbPgCmdLst);
            this.tbCtrlA2BConfigExport.Controls.Add(this.tbPgGraphData);
            this.tbCtrlA2BConfigExport.Location = new System.Drawing.Point(12, 12);
            this.tbCtrlA2BConfigExport.Name = "tbCtrlA2BConfigExport";
            this.tbCtrlA2BConfigExport.SelectedIndex = 0;
            this.tbCtrlA2BConfigExport.Size = new System.Drawing.Size(458, 390);
            this.tbCtrlA2BConfigExport.TabIndex = 0;
            // 
            // tbPgBCF
            // 
            this.tbPgBCF.Controls.Add(this.tbCtrlBCF_SBCFexport);
            this.tbPgBCF.Location = new System.Drawing.Point(4, 22);
            this.tbPgBCF.Name = "tbPgBCF";
            this.tbPgBCF.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgBCF.Size = new System.Drawing.Size(450, 364);
            this.tbPgBCF.TabIndex = 0;
            this.tbPgBCF.Text = "Bus Configuration File";
            this.tbPgBCF.UseVisualStyleBackColor = true;
            // 
            // tbCtrlBCF_SBCFexport
            // 
            this.tbCtrlBCF_SBCFexport.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tbCtrlBCF_SBCFexport.Controls.Add(this.tbPgBCFsubtab);
            this.tbCtrlBCF_SBCFexport.Controls.Add(this.tbPgSBCF);
            this.tbCtrlBCF_SBCFexport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlBCF_SBCFexport.Location = new System.Drawing.Point(3, 3);
            this.tbCtrlBCF_SBCFexport.Name = "tbCtrlBCF_SBCFexport";
            this.tbCtrlBCF_SBCFexport.SelectedIndex = 0;
            this.tbCtrlBCF_SBCFexport.Size = new System.Drawing.Size(444, 358);
            this.tbCtrlBCF_SBCFexport.TabIndex = 0;
            // 
            // tbPgBCFsubtab
            // 
            this.tbPgBCFsubtab.BackColor = System.Drawing.Color.MintCream;
            this.tbPgBCFsubtab.Controls.Add(this.streaminformationCheckbox);
            this.tbPgBCFsubtab.Controls.Add(this.chkBxBdd);
            this.tbPgBCFsubtab.Controls.Add(this.chkBxBCFOptimizeForMem);
            this.tbPgBCFsubtab.Controls.Add(this.lblBusConfigXML);
            this.tbPgBCFsubtab.Controls.Add(this.textBoxExpBusConfigXML);
            this.tbPgBCFsubtab.Controls.Add(this.btnBrowseExpBcfXML);
            this.tbPgBCFsubtab.Controls.Add(this.lblBusConfigH);
            this.tbPgBCFsubtab.Controls.Add(this.textBoxExpBusConfigH);
            this.tbPgBCFsubtab.Controls.Add(this.btnBrowseExpBcfH);
            this.tbPgBCFsubtab.Controls.Add(this.label1);
            this.tbPgBCFsubtab.Controls.Add(this.lblBusConfigC);
            this.tbPgBCFsubtab.Controls.Add(this.textBoxExpBusConfigDat);
            this.tbPgBCFsubtab.Controls.Add(this.btnBrowseExpBcfDat);
            this.tbPgBCFsubtab.Controls.Add(this.textBoxExpBusConfigC);
            this.tbPgBCFsubtab.Controls.Add(this.btnBrowseExpBcfC);
            this.tbPgBCFsubtab.Location = new System.Drawing.Point(4, 4);
            this.tbPgBCFsubtab.Name = "tbPgBCFsubtab";
            this.tbPgBCFsubtab.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgBCFsubtab.Size = new System.Drawing.Size(436, 332);
            this.tbPgBCFsubtab.TabIndex = 0;
            this.tbPgBCFsubtab.Text = "Export Config File";
            // 
            // chkBxBdd
            // 
            this.chkBxBdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkBxBdd.AutoSize = true;
            this.chkBxBdd.BackColor = System.Drawing.Color.Transparent;
            this.chkBxBdd.Checked = true;
            this.chkBxBdd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBxBdd.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxBdd.Location = new System.Drawing.Point(223, 307);
            this.chkBxBdd.Name = "chkBxBdd";
            this.chkBxBdd.Size = new System.Drawing.Size(122, 17);
            this.chkBxBdd.TabIndex = 40;
            this.chkBxBdd.Text = "Enable Compression";
            this.toolTip1.SetToolTip(this.chkBxBdd, "Optimize BCF file size by removing unused padded space.");
            this.chkBxBdd.UseVisualStyleBackColor = false;
            this.chkBxBdd.CheckedChanged += new System.EventHandler(this.chkBxBCFOptimizeForMem_CheckedChanged);
            // 
            // chkBxBCFOptimizeForMem
            // 
            this.chkBxBCFOptimizeForMem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkBxBCFOptimizeForMem.AutoSize = true;
            this.chkBxBCFOptimizeForMem.BackColor = System.Drawing.Color.Transparent;
            this.chkBxBCFOptimizeForMem.Checked = true;
            this.chkBxBCFOptimizeForMem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBxBCFOptimizeForMem.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxBCFOptimizeForMem.Location = new System.Drawing.Point(10, 307);
            this.chkBxBCFOptimizeForMem.Name = "chkBxBCFOptimizeForMem";
            this.chkBxBCFOptimizeForMem.Size = new System.Drawing.Size(181, 17);
            this.chkBxBCFOptimizeForMem.TabIndex = 40;
            this.chkBxBCFOptimizeForMem.Text = "Optimize BCF for memory";
            this.toolTip1.SetToolTip(this.chkBxBCFOptimizeForMem, "Optimize BCF file size by removing unused padded space.");
            this.chkBxBCFOptimizeForMem.UseVisualStyleBackColor = false;
            this.chkBxBCFOptimizeForMem.CheckedChanged += new System.EventHandler(this.chkBxBCFOptimizeForMem_CheckedChanged);
            // 
            // lblBusConfigXML
            // 
            this.lblBusConfigXML.AutoSize = true;
            this.lblBusConfigXML.Location = new System.Drawing.Point(8, 34);
            this.lblBusConfigXML.Name = "lblBusConfigXML";
            this.lblBusConfigXML.Size = new System.Drawing.Size(160, 13);
            this.lblBusConfigXML.TabIndex = 39;
            this.lblBusConfigXML.Text = "BCF XML File Name:";
            // 
            // textBoxExpBusConfigXML
            // 
            this.textBoxExpBusConfigXML.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxExpBusConfigXML.Location = new System.Drawing.Point(10, 51);
            this.textBoxExpBusConfigXML.Name = "textBoxExpBusConfigXML";
            this.textBoxExpBusConfigXML.Size = new System.Drawing.Size(344, 20);
            this.textBoxExpBusConfigXML.TabIndex = 38;
            // 
            // btnBrowseExpBcfXML
            // 
            this.btnBrowseExpBcfXML.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseExpBcfXML.Location = new System.Drawing.Point(360, 49);
            this.btnBrowseExpBcfXML.Name = "btnBrowseExpBcfXML";
            this.btnBrowseExpBcfXML.Size = new System.Drawing.Size(64, 23);
            this.btnBrowseExpBcfXML.TabIndex = 37;
            this.btnBrowseExpBcfXML.Text = "Browse";
            this.btnBrowseExpBcfXML.UseVisualStyleBackColor = true;
            // 
            // lblBusConfigH
            // 
            this.lblBusConfigH.AutoSize = true;
            this.lblBusConfigH.Location = new System.Drawing.Point(10, 211);
            this.lblBusConfigH.Name = "lblBusConfigH";
            this.lblBusConfigH.Size = new System.Drawing.Size(164, 13);
            this.lblBusConfigH.TabIndex = 36;
            this.lblBusConfigH.Text = "BCF Header File Name:";
            this.lblBusConfigH.Visible = false;
            // 
            // textBoxExpBusConfigH
            // 
            this.textBoxExpBusConfigH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxExpBusConfigH.Location = new System.Drawing.Point(10, 228);
            this.textBoxExpBusConfigH.Name = "textBoxExpBusConfigH";
            this.textBoxExpBusConfigH.Size = new System.Drawing.Size(344, 20);
            this.textBoxExpBusConfigH.TabIndex = 35;
            this.textBoxExpBusConfigH.Visible = false;
            // 
            // btnBrowseExpBcfH
            // 
            this.btnBrowseExpBcfH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseExpBcfH.Location = new System.Drawing.Point(360, 226);
            this.btnBrowseExpBcfH.Name = "btnBrowseExpBcfH";
            this.btnBrowseExpBcfH.Size = new System.Drawing.Size(64, 23);
            this.btnBrowseExpBcfH.TabIndex = 34;
            this.btnBrowseExpBcfH.Text = "Browse";
            this.btnBrowseExpBcfH.UseVisualStyleBackColor = true;
            this.btnBrowseExpBcfH.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 13);
            this.label1.TabIndex = 33;
            this.label1.Text = "BCF Dat File Name:";
            // 
            // lblBusConfigC
            // 
            this.lblBusConfigC.AutoSize = true;
            this.lblBusConfigC.Location = new System.Drawing.Point(10, 148);
            this.lblBusConfigC.Name = "lblBusConfigC";
            this.lblBusConfigC.Size = new System.Drawing.Size(145, 13);
            this.lblBusConfigC.TabIndex = 33;
            this.lblBusConfigC.Text = "BCF C File Name:";
            // 
            // textBoxExpBusConfigDat
            // 
            this.textBoxExpBusConfigDat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxExpBusConfigDat.Location = new System.Drawing.Point(10, 106);
            this.textBoxExpBusConfigDat.Name = "textBoxExpBusConfigDat";
            this.textBoxExpBusConfigDat.Size = new System.Drawing.Size(344, 20);
            this.textBoxExpBusConfigDat.TabIndex = 32;
            // 
            // btnBrowseExpBcfDat
            // 
            this.btnBrowseExpBcfDat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseExpBcfDat.Location = new System.Drawing.Point(360, 104);
            this.btnBrowseExpBcfDat.Name = "btnBrowseExpBcfDat";
            this.btnBrowseExpBcfDat.Size = new System.Drawing.Size(64, 23);
            this.btnBrowseExpBcfDat.TabIndex = 31;
            this.btnBrowseExpBcfDat.Text = "Browse";
            this.btnBrowseExpBcfDat.UseVisualStyleBackColor = true;
            // 
            // textBoxExpBusConfigC
            // 
            this.textBoxExpBusConfigC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxExpBusConfigC.Location = new System.Drawing.Point(10, 165);
            this.textBoxExpBusConfigC.Name = "textBoxExpBusConfigC";
            this.textBoxExpBusConfigC.Size = new System.Drawing.Size(344, 20);
            this.textBoxExpBusConfigC.TabIndex = 32;
            // 
            // btnBrowseExpBcfC
            // 
            this.btnBrowseExpBcfC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseExpBcfC.Location = new System.Drawing.Point(360, 163);
            this.btnBrowseExpBcfC.Name = "btnBrowseExpBcfC";
            this.btnBrowseExpBcfC.Size = new System.Drawing.Size(64, 23);
            this.btnBrowseExpBcfC.TabIndex = 31;
            this.btnBrowseExpBcfC.Text = "Browse";
            this.btnBrowseExpBcfC.UseVisualStyleBackColor = true;
            // 
            // tbPgSBCF
            // 
            this.tbPgSBCF.BackColor = System.Drawing.Color.MintCream;
            this.tbPgSBCF.Controls.Add(this.btnBCFListExport);
            this.tbPgSBCF.Controls.Add(this.btnBCFListImport);
            this.tbPgSBCF.Controls.Add(this.rbMultiMaster);
            this.tbPgSBCF.Controls.Add(this.rbSuperBCF);
            this.tbPgSBCF.Controls.Add(this.chkBxSuperBdd);
            this.tbPgSBCF.Controls.Add(this.chkBxSBCFOptimizeForMem);
            this.tbPgSBCF.Controls.Add(this.btnBrowseExpSuperBcfC);
            this.tbPgSBCF.Controls.Add(this.lblSuperBusConfigXML);
            this.tbPgSBCF.Controls.Add(this.textBoxExpSuperBusConfigXML);
            this.tbPgSBCF.Controls.Add(this.btnBrowseExpSuperBcfXML);
            this.tbPgSBCF.Controls.Add(this.lblSuperBusConfigC);
            this.tbPgSBCF.Controls.Add(this.textBoxExpSuperBusConfigC);
            this.tbPgSBCF.Controls.Add(this.btnBCFMoveUp);
            this.tbPgSBCF.Controls.Add(this.btnBCFMoveDown);
            this.tbPgSBCF.Controls.Add(this.btnBCFRemove);
            this.tbPgSBCF.Controls.Add(this.btnBCFAdd);
            this.tbPgSBCF.Controls.Add(this.dgMergeBCFfiles);
            this.tbPgSBCF.Location = new System.Drawing.Point(4, 4);
            this.tbPgSBCF.Name = "tbPgSBCF";
            this.tbPgSBCF.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgSBCF.Size = new System.Drawing.Size(439, 336);
            this.tbPgSBCF.TabIndex = 1;
            this.tbPgSBCF.Text = "Super BCF";
            // 
            // btnBCFListExport
            // 
            this.btnBCFListExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBCFListExport.Image = ((System.Drawing.Image)(resources.GetObject("btnBCFListExport.Image")));
            this.btnBCFListExport.Location = new System.Drawing.Point(409, 150);
            this.btnBCFListExport.Name = "btnBCFListExport";
            this.btnBCFListExport.Size = new System.Drawing.Size(28, 28);
            this.btnBCFListExport.TabIndex = 62;
            this.toolTip1.SetToolTip(this.btnBCFListExport, "Export list of input BCF files to XML");
            this.btnBCFListExport.UseVisualStyleBackColor = true;
            // 
            // btnBCFListImport
            // 
            this.btnBCFListImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBCFListImport.Image = ((System.Drawing.Image)(resources.GetObject("btnBCFListImport.Image")));
            this.btnBCFListImport.Location = new System.Drawing.Point(409, 183);
            this.btnBCFListImport.Name = "btnBCFListImport";
            this.btnBCFListImport.Size = new System.Drawing.Size(28, 28);
            this.btnBCFListImport.TabIndex = 61;
            this.toolTip1.SetToolTip(this.btnBCFListImport, "Import list of input BCF files from XML");
            this.btnBCFListImport.UseVisualStyleBackColor = true;
            // 
            // rbMultiMaster
            // 
            this.rbMultiMaster.AutoSize = true;
            this.rbMultiMaster.Location = new System.Drawing.Point(355, 6);
            this.rbMultiMaster.Name = "rbMultiMaster";
            this.rbMultiMaster.Size = new System.Drawing.Size(82, 17);
            this.rbMultiMaster.TabIndex = 60;
            this.rbMultiMaster.Text = "Multi Master";
            this.rbMultiMaster.UseVisualStyleBackColor = true;
            this.rbMultiMaster.CheckedChanged += new System.EventHandler(this.rbMultiMaster_CheckedChanged);
            // 
            // rbSuperBCF
            // 
            this.rbSuperBCF.AutoSize = true;
            this.rbSuperBCF.Checked = true;
            this.rbSuperBCF.Location = new System.Drawing.Point(14, 6);
            this.rbSuperBCF.Name = "rbSuperBCF";
            this.rbSuperBCF.Size = new System.Drawing.Size(76, 17);
            this.rbSuperBCF.TabIndex = 60;
            this.rbSuperBCF.TabStop = true;
            this.rbSuperBCF.Text = "Super BCF";
            this.rbSuperBCF.UseVisualStyleBackColor = true;
            this.rbSuperBCF.CheckedChanged += new System.EventHandler(this.rbSuperBCF_CheckedChanged);
            // 
            // chkBxSuperBdd
            // 
            this.chkBxSuperBdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkBxSuperBdd.AutoSize = true;
            this.chkBxSuperBdd.BackColor = System.Drawing.Color.Transparent;
            this.chkBxSuperBdd.Enabled = false;
            this.chkBxSuperBdd.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxSuperBdd.Location = new System.Drawing.Point(215, 313);
            this.chkBxSuperBdd.Name = "chkBxSuperBdd";
            this.chkBxSuperBdd.Size = new System.Drawing.Size(122, 17);
            this.chkBxSuperBdd.TabIndex = 59;
            this.chkBxSuperBdd.Text = "Enable Compression";
            this.toolTip1.SetToolTip(this.chkBxSuperBdd, "Optimize BCF file size by removing unused padded space.");
            this.chkBxSuperBdd.UseVisualStyleBackColor = false;
            // 
            // chkBxSBCFOptimizeForMem
            // 
            this.chkBxSBCFOptimizeForMem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkBxSBCFOptimizeForMem.AutoSize = true;
            this.chkBxSBCFOptimizeForMem.BackColor = System.Drawing.Color.Transparent;
            this.chkBxSBCFOptimizeForMem.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxSBCFOptimizeForMem.Location = new System.Drawing.Point(17, 313);
            this.chkBxSBCFOptimizeForMem.Name = "chkBxSBCFOptimizeForMem";
            this.chkBxSBCFOptimizeForMem.Size = new System.Drawing.Size(181, 17);
            this.chkBxSBCFOptimizeForMem.TabIndex = 58;
            this.chkBxSBCFOptimizeForMem.Text = "Optimize BCF for memory";
            this.toolTip1.SetToolTip(this.chkBxSBCFOptimizeForMem, "Optimize BCF file size by removing unused padded space.");
            this.chkBxSBCFOptimizeForMem.UseVisualStyleBackColor = false;
            this.chkBxSBCFOptimizeForMem.CheckedChanged += new System.EventHandler(this.chkBxSBCFOptimizeForMem_CheckedChanged);
            // 
            // btnBrowseExpSuperBcfC
            // 
            this.btnBrowseExpSuperBcfC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseExpSuperBcfC.Location = new System.Drawing.Point(375, 285);
            this.btnBrowseExpSuperBcfC.Name = "btnBrowseExpSuperBcfC";
            this.btnBrowseExpSuperBcfC.Size = new System.Drawing.Size(61, 23);
            this.btnBrowseExpSuperBcfC.TabIndex = 57;
            this.btnBrowseExpSuperBcfC.Text = "Browse";
            this.btnBrowseExpSuperBcfC.UseVisualStyleBackColor = true;
            // 
            // lblSuperBusConfigXML
            // 
            this.lblSuperBusConfigXML.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSuperBusConfigXML.AutoSize = true;
            this.lblSuperBusConfigXML.Location = new System.Drawing.Point(17, 224);
            this.lblSuperBusConfigXML.Name = "lblSuperBusConfigXML";
            this.lblSuperBusConfigXML.Size = new System.Drawing.Size(157, 13);
            this.lblSuperBusConfigXML.TabIndex = 56;
            this.lblSuperBusConfigXML.Text = "Super BCF XML File Name:";
            // 
            // textBoxExpSuperBusConfigXML
            // 
            this.textBoxExpSuperBusConfigXML.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxExpSuperBusConfigXML.Location = new System.Drawing.Point(14, 244);
            this.textBoxExpSuperBusConfigXML.Name = "textBoxExpSuperBusConfigXML";
            this.textBoxExpSuperBusConfigXML.Size = new System.Drawing.Size(345, 20);
            this.textBoxExpSuperBusConfigXML.TabIndex = 55;
            // 
            // btnBrowseExpSuperBcfXML
            // 
            this.btnBrowseExpSuperBcfXML.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseExpSuperBcfXML.Location = new System.Drawing.Point(377, 244);
            this.btnBrowseExpSuperBcfXML.Name = "btnBrowseExpSuperBcfXML";
            this.btnBrowseExpSuperBcfXML.Size = new System.Drawing.Size(61, 23);
            this.btnBrowseExpSuperBcfXML.TabIndex = 54;
            this.btnBrowseExpSuperBcfXML.Text = "Browse";
            this.btnBrowseExpSuperBcfXML.UseVisualStyleBackColor = true;
            // 
            // lblSuperBusConfigC
            // 
            this.lblSuperBusConfigC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSuperBusConfigC.AutoSize = true;
            this.lblSuperBusConfigC.Location = new System.Drawing.Point(17, 270);
            this.lblSuperBusConfigC.Name = "lblSuperBusConfigC";
            this.lblSuperBusConfigC.Size = new System.Drawing.Size(142, 13);
            this.lblSuperBusConfigC.TabIndex = 53;
            this.lblSuperBusConfigC.Text = "Super BCF C file Name:";
            // 
            // textBoxExpSuperBusConfigC
            // 
            this.textBoxExpSuperBusConfigC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxExpSuperBusConfigC.Location = new System.Drawing.Point(14, 287);
            this.textBoxExpSuperBusConfigC.Name = "textBoxExpSuperBusConfigC";
            this.textBoxExpSuperBusConfigC.Size = new System.Drawing.Size(345, 20);
            this.textBoxExpSuperBusConfigC.TabIndex = 52;
            // 
            // btnBCFMoveUp
            // 
            this.btnBCFMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBCFMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("btnBCFMoveUp.Image")));
            this.btnBCFMoveUp.Location = new System.Drawing.Point(409, 89);
            this.btnBCFMoveUp.Name = "btnBCFMoveUp";
            this.btnBCFMoveUp.Size = new System.Drawing.Size(28, 24);
            this.btnBCFMoveUp.TabIndex = 51;
            this.btnBCFMoveUp.Text = "...";
            this.toolTip1.SetToolTip(this.btnBCFMoveUp, "Select BCF XML file and Move the BCF to upper order");
            this.btnBCFMoveUp.UseVisualStyleBackColor = true;
            // 
            // btnBCFMoveDown
            // 
            this.btnBCFMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBCFMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("btnBCFMoveDown.Image")));
            this.btnBCFMoveDown.Location = new System.Drawing.Point(409, 119);
            this.btnBCFMoveDown.Name = "btnBCFMoveDown";
            this.btnBCFMoveDown.Size = new System.Drawing.Size(28, 24);
            this.btnBCFMoveDown.TabIndex = 50;
            this.toolTip1.SetToolTip(this.btnBCFMoveDown, "Select BCF XML file and Move the BCF  to lower order");
            this.btnBCFMoveDown.UseVisualStyleBackColor = true;
            // 
            // btnBCFRemove
            // 
            this.btnBCFRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBCFRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnBCFRemove.Image")));
            this.btnBCFRemove.Location = new System.Drawing.Point(409, 57);
            this.btnBCFRemove.Name = "btnBCFRemove";
            this.btnBCFRemove.Size = new System.Drawing.Size(28, 24);
            this.btnBCFRemove.TabIndex = 49;
            this.btnBCFRemove.Text = "...";
            this.toolTip1.SetToolTip(this.btnBCFRemove, "Remove Selected BCF XML file from the List ");
            this.btnBCFRemove.UseVisualStyleBackColor = true;
            // 
            // btnBCFAdd
            // 
            this.btnBCFAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBCFAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnBCFAdd.Image")));
            this.btnBCFAdd.Location = new System.Drawing.Point(409, 28);
            this.btnBCFAdd.Name = "btnBCFAdd";
            this.btnBCFAdd.Size = new System.Drawing.Size(28, 24);
            this.btnBCFAdd.TabIndex = 48;
            this.toolTip1.SetToolTip(this.btnBCFAdd, "Add BCF XML File to the List");
            this.btnBCFAdd.UseVisualStyleBackColor = true;
            // 
            // dgMergeBCFfiles
            // 
            this.dgMergeBCFfiles.AllowUserToAddRows = false;
            this.dgMergeBCFfiles.AllowUserToDeleteRows = false;
            this.dgMergeBCFfiles.AllowUserToResizeColumns = false;
            this.dgMergeBCFfiles.AllowUserToResizeRows = false;
            this.dgMergeBCFfiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgMergeBCFfiles.BackgroundColor = System.Drawing.Color.White;
            this.dgMergeBCFfiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMergeBCFfiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmSerialNum,
            this.ClmBCFName,
            this.ClmDefaultOption,
            this.ClmBCFPath});
            this.dgMergeBCFfiles.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgMergeBCFfiles.Location = new System.Drawing.Point(14, 29);
            this.dgMergeBCFfiles.MultiSelect = false;
            this.dgMergeBCFfiles.Name = "dgMergeBCFfiles";
            this.dgMergeBCFfiles.ReadOnly = true;
            this.dgMergeBCFfiles.RowHeadersVisible = false;
            this.dgMergeBCFfiles.RowHeadersWidth = 62;
            this.dgMergeBCFfiles.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgMergeBCFfiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMergeBCFfiles.Size = new System.Drawing.Size(379, 185);
            this.dgMergeBCFfiles.TabIndex = 47;
            // 
            // clmSerialNum
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            this.clmSerialNum.DefaultCellStyle = dataGridViewCellStyle1;
            this.clmSerialNum.FillWeight = 16F;
            this.clmSerialNum.HeaderText = "S.No";
            this.clmSerialNum.MinimumWidth = 8;
            this.clmSerialNum.Name = "clmSerialNum";
            this.clmSerialNum.ReadOnly = true;
            this.clmSerialNum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmSerialNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmSerialNum.Width = 25;
            // 
            // ClmBCFName
            // 
            this.ClmBCFName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            this.ClmBCFName.DefaultCellStyle = dataGridViewCellStyle2;
            this.ClmBCFName.FillWeight = 213.5F;
            this.ClmBCFName.HeaderText = "BCF File Name";
            this.ClmBCFName.MinimumWidth = 8;
            this.ClmBCFName.Name = "ClmBCFName";
            this.ClmBCFName.ReadOnly = true;
            this.ClmBCFName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ClmDefaultOption
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.NullValue = false;
            this.ClmDefaultOption.DefaultCellStyle = dataGridViewCellStyle3;
            this.ClmDefaultOption.FillWeight = 10.5F;
            this.ClmDefaultOption.HeaderText = "Default";
            this.ClmDefaultOption.MinimumWidth = 8;
            this.ClmDefaultOption.Name = "ClmDefaultOption";
            this.ClmDefaultOption.ReadOnly = true;
            this.ClmDefaultOption.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ClmDefaultOption.ToolTipText = "Check for programming mster node with the selected BCF";
            this.ClmDefaultOption.Width = 45;
            // 
            // ClmBCFPath
            // 
            this.ClmBCFPath.HeaderText = "BCF Path";
            this.ClmBCFPath.MinimumWidth = 8;
            this.ClmBCFPath.Name = "ClmBCFPath";
            this.ClmBCFPath.ReadOnly = true;
            this.ClmBCFPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ClmBCFPath.Visible = false;
            this.ClmBCFPath.Width = 150;
            // 
            // tbPageCPConfig
            // 
            this.tbPageCPConfig.BackColor = System.Drawing.Color.MintCream;
            this.tbPageCPConfig.Controls.Add(this.lblExpCPRegH);
            this.tbPageCPConfig.Controls.Add(this.textBoxExpCPRegH);
            this.tbPageCPConfig.Controls.Add(this.btExpCPRegH);
            this.tbPageCPConfig.Controls.Add(this.lblExpCPRegC);
            this.tbPageCPConfig.Controls.Add(this.textBoxExpCPRegC);
            this.tbPageCPConfig.Controls.Add(this.btCPRegC);
            this.tbPageCPConfig.Location = new System.Drawing.Point(4, 22);
            this.tbPageCPConfig.Name = "tbPageCPConfig";
            this.tbPageCPConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tbPageCPConfig.Size = new System.Drawing.Size(450, 364);
            this.tbPageCPConfig.TabIndex = 3;
            this.tbPageCPConfig.Text = "C-port Settings";
            // 
            // lblExpCPRegH
            // 
            this.lblExpCPRegH.AutoSize = true;
            this.lblExpCPRegH.Location = new System.Drawing.Point(23, 120);
            this.lblExpCPRegH.Name = "lblExpCPRegH";
            this.lblExpCPRegH.Size = new System.Drawing.Size(149, 13);
            this.lblExpCPRegH.TabIndex = 42;
            this.lblExpCPRegH.Text = "C-Port Header File Name (.h) :";
            this.lblExpCPRegH.Visible = false;
            // 
            // textBoxExpCPRegH
            // 
            this.textBoxExpCPRegH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxExpCPRegH.Location = new System.Drawing.Point(23, 137);
            this.textBoxExpCPRegH.Name = "textBoxExpCPRegH";
            this.textBoxExpCPRegH.Size = new System.Drawing.Size(347, 20);
            this.textBoxExpCPRegH.TabIndex = 41;
            this.textBoxExpCPRegH.Visible = false;
            // 
            // btExpCPRegH
            // 
            this.btExpCPRegH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btExpCPRegH.Location = new System.Drawing.Point(376, 135);
            this.btExpCPRegH.Name = "btExpCPRegH";
            this.btExpCPRegH.Size = new System.Drawing.Size(64, 23);
            this.btExpCPRegH.TabIndex = 40;
            this.btExpCPRegH.Text = "Browse";
            this.btExpCPRegH.UseVisualStyleBackColor = true;
            this.btExpCPRegH.Visible = false;
            // 
            // lblExpCPRegC
            // 
            this.lblExpCPRegC.AutoSize = true;
            this.lblExpCPRegC.Location = new System.Drawing.Point(23, 42);
            this.lblExpCPRegC.Name = "lblExpCPRegC";
            this.lblExpCPRegC.Size = new System.Drawing.Size(148, 13);
            this.lblExpCPRegC.TabIndex = 39;
            this.lblExpCPRegC.Text = "C-Port Register C File Name (.C) :";
            // 
            // textBoxExpCPRegC
            // 
            this.textBoxExpCPRegC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxExpCPRegC.Location = new System.Drawing.Point(23, 59);
            this.textBoxExpCPRegC.Name = "textBoxExpCPRegC";
            this.textBoxExpCPRegC.Size = new System.Drawing.Size(347, 20);
            this.textBoxExpCPRegC.TabIndex = 38;
            // 
            // btCPRegC
            // 
            this.btCPRegC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCPRegC.Location = new System.Drawing.Point(376, 57);
            this.btCPRegC.Name = "btCPRegC";
            this.btCPRegC.Size = new System.Drawing.Size(64, 23);
            this.btCPRegC.TabIndex = 37;
            this.btCPRegC.Text = "Browse";
            this.btCPRegC.UseVisualStyleBackColor = true;
            // 
            // tbPgCmdLst
            // 
            this.tbPgCmdLst.Controls.Add(this.tbCtrlCmdLst_CmdLstExport);
            this.tbPgCmdLst.Location = new System.Drawing.Point(4, 22);
            this.tbPgCmdLst.Name = "tbPgCmdLst";
            this.tbPgCmdLst.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgCmdLst.Size = new System.Drawing.Size(450, 364);
            this.tbPgCmdLst.TabIndex = 0;
            this.tbPgCmdLst.Text = "Command List File";
            this.tbPgCmdLst.UseVisualStyleBackColor = true;
            // 
            // tbCtrlCmdLst_CmdLstExport
            // 
            this.tbCtrlCmdLst_CmdLstExport.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tbCtrlCmdLst_CmdLstExport.Controls.Add(this.tbPgI2CList);
            this.tbCtrlCmdLst_CmdLstExport.Controls.Add(this.tbPgI2CListMerge);
            this.tbCtrlCmdLst_CmdLstExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlCmdLst_CmdLstExport.Location = new System.Drawing.Point(3, 3);
            this.tbCtrlCmdLst_CmdLstExport.Name = "tbCtrlCmdLst_CmdLstExport";
            this.tbCtrlCmdLst_CmdLstExport.SelectedIndex = 0;
            this.tbCtrlCmdLst_CmdLstExport.Size = new System.Drawing.Size(444, 358);
            this.tbCtrlCmdLst_CmdLstExport.TabIndex = 0;
            // 
            // tbPgI2CList
            // 
            this.tbPgI2CList.BackColor = System.Drawing.Color.MintCream;
            this.tbPgI2CList.Controls.Add(this.cbForSelfDisc);
            this.tbPgI2CList.Controls.Add(this.lblI2CCmdLstCpath);
            this.tbPgI2CList.Controls.Add(this.lblI2CCmdLstXMLpath);
            this.tbPgI2CList.Controls.Add(this.textBoxExpI2cH);
            this.tbPgI2CList.Controls.Add(this.btnBrowseExpI2cH);
            this.tbPgI2CList.Controls.Add(this.textBoxExpI2cXML);
            this.tbPgI2CList.Controls.Add(this.btnBrowseExpI2cXML);
            this.tbPgI2CList.Controls.Add(this.chkBxI2COptimizeForMem);
            this.tbPgI2CList.Controls.Add(this.chkBxI2CModifiedA2BRegCmmdsOnly);
            this.tbPgI2CList.Controls.Add(this.chkBI2CAddPeriI2Ccmmds);
            this.tbPgI2CList.Location = new System.Drawing.Point(4, 4);
            this.tbPgI2CList.Name = "tbPgI2CList";
            this.tbPgI2CList.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgI2CList.Size = new System.Drawing.Size(436, 332);
            this.tbPgI2CList.TabIndex = 1;
            this.tbPgI2CList.Text = "Export Command List";
            // 
            // cbForSelfDisc
            // 
            this.cbForSelfDisc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbForSelfDisc.AutoSize = true;
            this.cbForSelfDisc.Location = new System.Drawing.Point(25, 262);
            this.cbForSelfDisc.Name = "cbForSelfDisc";
            this.cbForSelfDisc.Size = new System.Drawing.Size(177, 17);
            this.cbForSelfDisc.TabIndex = 53;
            this.cbForSelfDisc.Text = "For Self Discovery (AD242x)";
            this.toolTip1.SetToolTip(this.cbForSelfDisc, "Check to generate the commandlist for Self Discovery (AD242x) Mode.");
            this.cbForSelfDisc.UseVisualStyleBackColor = true;
            this.cbForSelfDisc.CheckedChanged += new System.EventHandler(this.cbForSelfDisc_CheckedChanged);
            // 
            // lblI2CCmdLstCpath
            // 
            this.lblI2CCmdLstCpath.AutoSize = true;
            this.lblI2CCmdLstCpath.Location = new System.Drawing.Point(15, 114);
            this.lblI2CCmdLstCpath.Name = "lblI2CCmdLstCpath";
            this.lblI2CCmdLstCpath.Size = new System.Drawing.Size(157, 13);
            this.lblI2CCmdLstCpath.TabIndex = 52;
            this.lblI2CCmdLstCpath.Text = "Command List H file Name :";
            // 
            // lblI2CCmdLstXMLpath
            // 
            this.lblI2CCmdLstXMLpath.AutoSize = true;
            this.lblI2CCmdLstXMLpath.Location = new System.Drawing.Point(15, 38);
            this.lblI2CCmdLstXMLpath.Name = "lblI2CCmdLstXMLpath";
            this.lblI2CCmdLstXMLpath.Size = new System.Drawing.Size(174, 13);
            this.lblI2CCmdLstXMLpath.TabIndex = 51;
            this.lblI2CCmdLstXMLpath.Text = "Command List XML File Name :";
            // 
            // textBoxExpI2cH
            // 
            this.textBoxExpI2cH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxExpI2cH.Location = new System.Drawing.Point(15, 131);
            this.textBoxExpI2cH.Name = "textBoxExpI2cH";
            this.textBoxExpI2cH.Size = new System.Drawing.Size(336, 20);
            this.textBoxExpI2cH.TabIndex = 46;
            // 
            // btnBrowseExpI2cH
            // 
            this.btnBrowseExpI2cH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseExpI2cH.Location = new System.Drawing.Point(356, 128);
            this.btnBrowseExpI2cH.Name = "btnBrowseExpI2cH";
            this.btnBrowseExpI2cH.Size = new System.Drawing.Size(64, 23);
            this.btnBrowseExpI2cH.TabIndex = 45;
            this.btnBrowseExpI2cH.Text = "Browse";
            this.btnBrowseExpI2cH.UseVisualStyleBackColor = true;
            this.btnBrowseExpI2cH.Click += new System.EventHandler(this.btnBrowseExpI2cH_Click);
            // 
            // textBoxExpI2cXML
            // 
            this.textBoxExpI2cXML.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxExpI2cXML.Location = new System.Drawing.Point(15, 55);
            this.textBoxExpI2cXML.Name = "textBoxExpI2cXML";
            this.textBoxExpI2cXML.Size = new System.Drawing.Size(336, 20);
            this.textBoxExpI2cXML.TabIndex = 44;
            // 
            // btnBrowseExpI2cXML
            // 
            this.btnBrowseExpI2cXML.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseExpI2cXML.Location = new System.Drawing.Point(356, 53);
            this.btnBrowseExpI2cXML.Name = "btnBrowseExpI2cXML";
            this.btnBrowseExpI2cXML.Size = new System.Drawing.Size(64, 23);
            this.btnBrowseExpI2cXML.TabIndex = 43;
            this.btnBrowseExpI2cXML.Text = "Browse";
            this.btnBrowseExpI2cXML.UseVisualStyleBackColor = true;
            this.btnBrowseExpI2cXML.Click += new System.EventHandler(this.btnBrowseExpI2cXML_Click);
            // 
            // chkBxI2COptimizeForMem
            // 
            this.chkBxI2COptimizeForMem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkBxI2COptimizeForMem.AutoSize = true;
            this.chkBxI2COptimizeForMem.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxI2COptimizeForMem.Location = new System.Drawing.Point(25, 238);
            this.chkBxI2COptimizeForMem.Name = "chkBxI2COptimizeForMem";
            this.chkBxI2COptimizeForMem.Size = new System.Drawing.Size(181, 17);
            this.chkBxI2COptimizeForMem.TabIndex = 41;
            this.chkBxI2COptimizeForMem.Text = "Optimize BCF for memory";
            this.toolTip1.SetToolTip(this.chkBxI2COptimizeForMem, "Optimize Command List file size by removing unused padded space.");
            this.chkBxI2COptimizeForMem.UseVisualStyleBackColor = true;
            this.chkBxI2COptimizeForMem.CheckedChanged += new System.EventHandler(this.chkBxI2COptimizeForMem_CheckedChanged);
            // 
            // chkBxI2CModifiedA2BRegCmmdsOnly
            // 
            this.chkBxI2CModifiedA2BRegCmmdsOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkBxI2CModifiedA2BRegCmmdsOnly.AutoSize = true;
            this.chkBxI2CModifiedA2BRegCmmdsOnly.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxI2CModifiedA2BRegCmmdsOnly.Location = new System.Drawing.Point(25, 193);
            this.chkBxI2CModifiedA2BRegCmmdsOnly.Name = "chkBxI2CModifiedA2BRegCmmdsOnly";
            this.chkBxI2CModifiedA2BRegCmmdsOnly.Size = new System.Drawing.Size(198, 17);
            this.chkBxI2CModifiedA2BRegCmmdsOnly.TabIndex = 20;
            this.chkBxI2CModifiedA2BRegCmmdsOnly.Text = "Exclude default register-write values";
            this.toolTip1.SetToolTip(this.chkBxI2CModifiedA2BRegCmmdsOnly, "Exclude non modified register write commands with their default value. Check this" +
                    " box to save program memory space \r\nwith the help of busconfig.");
            this.chkBxI2CModifiedA2BRegCmmdsOnly.UseVisualStyleBackColor = true;
            this.chkBxI2CModifiedA2BRegCmmdsOnly.CheckedChanged += new System.EventHandler(this.chkBxI2CModifiedA2BRegCmmdsOnly_CheckedChanged);
            // 
            // chkBI2CAddPeriI2Ccmmds
            // 
            this.chkBI2CAddPeriI2Ccmmds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkBI2CAddPeriI2Ccmmds.AutoSize = true;
            this.chkBI2CAddPeriI2Ccmmds.Checked = true;
            this.chkBI2CAddPeriI2Ccmmds.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBI2CAddPeriI2Ccmmds.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBI2CAddPeriI2Ccmmds.Location = new System.Drawing.Point(25, 217);
            this.chkBI2CAddPeriI2Ccmmds.Name = "chkBI2CAddPeriI2Ccmmds";
            this.chkBI2CAddPeriI2Ccmmds.Size = new System.Drawing.Size(200, 17);
            this.chkBI2CAddPeriI2Ccmmds.TabIndex = 21;
            this.chkBI2CAddPeriI2Ccmmds.Text = "Add pre I2C command & delay";
            this.toolTip1.SetToolTip(this.chkBI2CAddPeriI2Ccmmds, "Include per I2C write command and delay to resolve AD2410 ePORT I2C direct mode f" +
                    "ail issue.");
            this.chkBI2CAddPeriI2Ccmmds.UseVisualStyleBackColor = true;
            this.chkBI2CAddPeriI2Ccmmds.CheckedChanged += new System.EventHandler(this.chkBI2CAddPeriI2Ccmmds_CheckedChanged);
            // 
            // tbPgI2CListMerge
            // 
            this.tbPgI2CListMerge.BackColor = System.Drawing.Color.MintCream;
            this.tbPgI2CListMerge.Controls.Add(this.btnCLFListExport);
            this.tbPgI2CListMerge.Controls.Add(this.btnCLFListImport);
            this.tbPgI2CListMerge.Controls.Add(this.btnBrowseMergedCmdLstH);
            this.tbPgI2CListMerge.Controls.Add(this.lblMergedCmdLstXML);
            this.tbPgI2CListMerge.Controls.Add(this.textBoxMergedCmdLstXML);
            this.tbPgI2CListMerge.Controls.Add(this.btnBrowseMergedCmdLstXML);
            this.tbPgI2CListMerge.Controls.Add(this.lblMergedCmdLstH);
            this.tbPgI2CListMerge.Controls.Add(this.textBoxMergedCmdLstH);
            this.tbPgI2CListMerge.Controls.Add(this.btnCLFMoveUp);
            this.tbPgI2CListMerge.Controls.Add(this.btnCLFMoveDown);
            this.tbPgI2CListMerge.Controls.Add(this.btnCLFRemove);
            this.tbPgI2CListMerge.Controls.Add(this.btnCLFAdd);
            this.tbPgI2CListMerge.Controls.Add(this.dgMergeCLFfiles);
            this.tbPgI2CListMerge.Location = new System.Drawing.Point(4, 4);
            this.tbPgI2CListMerge.Name = "tbPgI2CListMerge";
            this.tbPgI2CListMerge.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgI2CListMerge.Size = new System.Drawing.Size(439, 336);
            this.tbPgI2CListMerge.TabIndex = 1;
            this.tbPgI2CListMerge.Text = "Merge Command Lists";
            // 
            // btnCLFListExport
            // 
            this.btnCLFListExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCLFListExport.Image = ((System.Drawing.Image)(resources.GetObject("btnCLFListExport.Image")));
            this.btnCLFListExport.Location = new System.Drawing.Point(400, 140);
            this.btnCLFListExport.Name = "btnCLFListExport";
            this.btnCLFListExport.Size = new System.Drawing.Size(28, 28);
            this.btnCLFListExport.TabIndex = 75;
            this.toolTip1.SetToolTip(this.btnCLFListExport, "Export list of input command list files to XML");
            this.btnCLFListExport.UseVisualStyleBackColor = true;
            // 
            // btnCLFListImport
            // 
            this.btnCLFListImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCLFListImport.Image = ((System.Drawing.Image)(resources.GetObject("btnCLFListImport.Image")));
            this.btnCLFListImport.Location = new System.Drawing.Point(400, 174);
            this.btnCLFListImport.Name = "btnCLFListImport";
            this.btnCLFListImport.Size = new System.Drawing.Size(28, 28);
            this.btnCLFListImport.TabIndex = 74;
            this.toolTip1.SetToolTip(this.btnCLFListImport, "Import list of input command list files from XML");
            this.btnCLFListImport.UseVisualStyleBackColor = true;
            // 
            // btnBrowseMergedCmdLstH
            // 
            this.btnBrowseMergedCmdLstH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseMergedCmdLstH.Location = new System.Drawing.Point(367, 276);
            this.btnBrowseMergedCmdLstH.Name = "btnBrowseMergedCmdLstH";
            this.btnBrowseMergedCmdLstH.Size = new System.Drawing.Size(61, 23);
            this.btnBrowseMergedCmdLstH.TabIndex = 73;
            this.btnBrowseMergedCmdLstH.Text = "Browse";
            this.btnBrowseMergedCmdLstH.UseVisualStyleBackColor = true;
            // 
            // lblMergedCmdLstXML
            // 
            this.lblMergedCmdLstXML.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMergedCmdLstXML.AutoSize = true;
            this.lblMergedCmdLstXML.Location = new System.Drawing.Point(9, 214);
            this.lblMergedCmdLstXML.Name = "lblMergedCmdLstXML";
            this.lblMergedCmdLstXML.Size = new System.Drawing.Size(145, 13);
            this.lblMergedCmdLstXML.TabIndex = 72;
            this.lblMergedCmdLstXML.Text = "Merged Command List XML:";
            // 
            // textBoxMergedCmdLstXML
            // 
            this.textBoxMergedCmdLstXML.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMergedCmdLstXML.Location = new System.Drawing.Point(5, 235);
            this.textBoxMergedCmdLstXML.Name = "textBoxMergedCmdLstXML";
            this.textBoxMergedCmdLstXML.Size = new System.Drawing.Size(345, 20);
            this.textBoxMergedCmdLstXML.TabIndex = 71;
            // 
            // btnBrowseMergedCmdLstXML
            // 
            this.btnBrowseMergedCmdLstXML.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseMergedCmdLstXML.Location = new System.Drawing.Point(368, 234);
            this.btnBrowseMergedCmdLstXML.Name = "btnBrowseMergedCmdLstXML";
            this.btnBrowseMergedCmdLstXML.Size = new System.Drawing.Size(61, 23);
            this.btnBrowseMergedCmdLstXML.TabIndex = 70;
            this.btnBrowseMergedCmdLstXML.Text = "Browse";
            this.btnBrowseMergedCmdLstXML.UseVisualStyleBackColor = true;
            // 
            // lblMergedCmdLstH
            // 
            this.lblMergedCmdLstH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMergedCmdLstH.AutoSize = true;
            this.lblMergedCmdLstH.Location = new System.Drawing.Point(9, 260);
            this.lblMergedCmdLstH.Name = "lblMergedCmdLstH";
            this.lblMergedCmdLstH.Size = new System.Drawing.Size(130, 13);
            this.lblMergedCmdLstH.TabIndex = 69;
            this.lblMergedCmdLstH.Text = "Merged Command List H:";
            // 
            // textBoxMergedCmdLstH
            // 
            this.textBoxMergedCmdLstH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMergedCmdLstH.Location = new System.Drawing.Point(5, 278);
            this.textBoxMergedCmdLstH.Name = "textBoxMergedCmdLstH";
            this.textBoxMergedCmdLstH.Size = new System.Drawing.Size(345, 20);
            this.textBoxMergedCmdLstH.TabIndex = 68;
            // 
            // btnCLFMoveUp
            // 
            this.btnCLFMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCLFMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("btnCLFMoveUp.Image")));
            this.btnCLFMoveUp.Location = new System.Drawing.Point(400, 79);
            this.btnCLFMoveUp.Name = "btnCLFMoveUp";
            this.btnCLFMoveUp.Size = new System.Drawing.Size(28, 24);
            this.btnCLFMoveUp.TabIndex = 67;
            this.btnCLFMoveUp.Text = "...";
            this.toolTip1.SetToolTip(this.btnCLFMoveUp, "Select command list file and Move it to upper order");
            this.btnCLFMoveUp.UseVisualStyleBackColor = true;
            // 
            // btnCLFMoveDown
            // 
            this.btnCLFMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCLFMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("btnCLFMoveDown.Image")));
            this.btnCLFMoveDown.Location = new System.Drawing.Point(400, 109);
            this.btnCLFMoveDown.Name = "btnCLFMoveDown";
            this.btnCLFMoveDown.Size = new System.Drawing.Size(28, 24);
            this.btnCLFMoveDown.TabIndex = 66;
            this.toolTip1.SetToolTip(this.btnCLFMoveDown, "Select command list file and Move it to lower order");
            this.btnCLFMoveDown.UseVisualStyleBackColor = true;
            // 
            // btnCLFRemove
            // 
            this.btnCLFRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCLFRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnCLFRemove.Image")));
            this.btnCLFRemove.Location = new System.Drawing.Point(400, 47);
            this.btnCLFRemove.Name = "btnCLFRemove";
            this.btnCLFRemove.Size = new System.Drawing.Size(28, 24);
            this.btnCLFRemove.TabIndex = 65;
            this.btnCLFRemove.Text = "...";
            this.toolTip1.SetToolTip(this.btnCLFRemove, "Remove selected command list file from the list");
            this.btnCLFRemove.UseVisualStyleBackColor = true;
            // 
            // btnCLFAdd
            // 
            this.btnCLFAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCLFAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnCLFAdd.Image")));
            this.btnCLFAdd.Location = new System.Drawing.Point(400, 18);
            this.btnCLFAdd.Name = "btnCLFAdd";
            this.btnCLFAdd.Size = new System.Drawing.Size(28, 24);
            this.btnCLFAdd.TabIndex = 64;
            this.toolTip1.SetToolTip(this.btnCLFAdd, "Add command list file to the list");
            this.btnCLFAdd.UseVisualStyleBackColor = true;
            // 
            // dgMergeCLFfiles
            // 
            this.dgMergeCLFfiles.AllowUserToAddRows = false;
            this.dgMergeCLFfiles.AllowUserToDeleteRows = false;
            this.dgMergeCLFfiles.AllowUserToResizeColumns = false;
            this.dgMergeCLFfiles.AllowUserToResizeRows = false;
            this.dgMergeCLFfiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgMergeCLFfiles.BackgroundColor = System.Drawing.Color.White;
            this.dgMergeCLFfiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMergeCLFfiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgClmCmdlstSerialNum,
            this.dgClmCmdLstFileName,
            this.dgClmCmdLstFileDefault,
            this.dgClmCmdLstFilePath});
            this.dgMergeCLFfiles.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgMergeCLFfiles.Location = new System.Drawing.Point(5, 18);
            this.dgMergeCLFfiles.MultiSelect = false;
            this.dgMergeCLFfiles.Name = "dgMergeCLFfiles";
            this.dgMergeCLFfiles.ReadOnly = true;
            this.dgMergeCLFfiles.RowHeadersVisible = false;
            this.dgMergeCLFfiles.RowHeadersWidth = 62;
            this.dgMergeCLFfiles.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgMergeCLFfiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMergeCLFfiles.Size = new System.Drawing.Size(389, 188);
            this.dgMergeCLFfiles.TabIndex = 63;
            // 
            // dgClmCmdlstSerialNum
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            this.dgClmCmdlstSerialNum.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgClmCmdlstSerialNum.FillWeight = 16F;
            this.dgClmCmdlstSerialNum.HeaderText = "S.No";
            this.dgClmCmdlstSerialNum.MinimumWidth = 8;
            this.dgClmCmdlstSerialNum.Name = "dgClmCmdlstSerialNum";
            this.dgClmCmdlstSerialNum.ReadOnly = true;
            this.dgClmCmdlstSerialNum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgClmCmdlstSerialNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgClmCmdlstSerialNum.Width = 25;
            // 
            // dgClmCmdLstFileName
            // 
            this.dgClmCmdLstFileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            this.dgClmCmdLstFileName.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgClmCmdLstFileName.FillWeight = 213.5F;
            this.dgClmCmdLstFileName.HeaderText = "Command List File Name";
            this.dgClmCmdLstFileName.MinimumWidth = 8;
            this.dgClmCmdLstFileName.Name = "dgClmCmdLstFileName";
            this.dgClmCmdLstFileName.ReadOnly = true;
            this.dgClmCmdLstFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgClmCmdLstFileDefault
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.NullValue = false;
            this.dgClmCmdLstFileDefault.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgClmCmdLstFileDefault.FillWeight = 10.5F;
            this.dgClmCmdLstFileDefault.HeaderText = "Default";
            this.dgClmCmdLstFileDefault.MinimumWidth = 8;
            this.dgClmCmdLstFileDefault.Name = "dgClmCmdLstFileDefault";
            this.dgClmCmdLstFileDefault.ReadOnly = true;
            this.dgClmCmdLstFileDefault.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgClmCmdLstFileDefault.ToolTipText = "Check for programming master node with the selected command list";
            this.dgClmCmdLstFileDefault.Width = 45;
            // 
            // dgClmCmdLstFilePath
            // 
            this.dgClmCmdLstFilePath.HeaderText = "Command List File Path";
            this.dgClmCmdLstFilePath.MinimumWidth = 8;
            this.dgClmCmdLstFilePath.Name = "dgClmCmdLstFilePath";
            this.dgClmCmdLstFilePath.ReadOnly = true;
            this.dgClmCmdLstFilePath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgClmCmdLstFilePath.Visible = false;
            this.dgClmCmdLstFilePath.Width = 150;
            // 
            // tbPgGraphData
            // 
            this.tbPgGraphData.BackColor = System.Drawing.Color.MintCream;
            this.tbPgGraphData.Controls.Add(this.lblGraphDataH);
            this.tbPgGraphData.Controls.Add(this.textBoxExpGraphC);
            this.tbPgGraphData.Controls.Add(this.btnBrowseExpGraphC);
            this.tbPgGraphData.Controls.Add(this.textBoxExpGraphH);
            this.tbPgGraphData.Controls.Add(this.btnBrowseExpGraphH);
            this.tbPgGraphData.Controls.Add(this.lblGraphDataC);
            this.tbPgGraphData.Location = new System.Drawing.Point(4, 22);
            this.tbPgGraphData.Name = "tbPgGraphData";
            this.tbPgGraphData.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgGraphData.Size = new System.Drawing.Size(450, 364);
            this.tbPgGraphData.TabIndex = 2;
            this.tbPgGraphData.Text = "Schematic File";
            this.tbPgGraphData.Visible = false;
            // 
            // lblGraphDataH
            // 
            this.lblGraphDataH.AutoSize = true;
            this.lblGraphDataH.Location = new System.Drawing.Point(15, 114);
            this.lblGraphDataH.Name = "lblGraphDataH";
            this.lblGraphDataH.Size = new System.Drawing.Size(147, 13);
            this.lblGraphDataH.TabIndex = 62;
            this.lblGraphDataH.Text = "Graph Data Header File Name:";
            // 
            // textBoxExpGraphC
            // 
            this.textBoxExpGraphC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxExpGraphC.Location = new System.Drawing.Point(15, 55);
            this.textBoxExpGraphC.Name = "textBoxExpGraphC";
            this.textBoxExpGraphC.Size = new System.Drawing.Size(349, 20);
            this.textBoxExpGraphC.TabIndex = 60;
            // 
            // btnBrowseExpGraphC
            // 
            this.btnBrowseExpGraphC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseExpGraphC.Location = new System.Drawing.Point(370, 53);
            this.btnBrowseExpGraphC.Name = "btnBrowseExpGraphC";
            this.btnBrowseExpGraphC.Size = new System.Drawing.Size(64, 23);
            this.btnBrowseExpGraphC.TabIndex = 59;
            this.btnBrowseExpGraphC.Text = "Browse";
            this.btnBrowseExpGraphC.UseVisualStyleBackColor = true;
            this.btnBrowseExpGraphC.Click += new System.EventHandler(this.btnBrowseExpGraphC_Click);
            // 
            // textBoxExpGraphH
            // 
            this.textBoxExpGraphH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxExpGraphH.Location = new System.Drawing.Point(15, 131);
            this.textBoxExpGraphH.Name = "textBoxExpGraphH";
            this.textBoxExpGraphH.Size = new System.Drawing.Size(349, 20);
            this.textBoxExpGraphH.TabIndex = 58;
            // 
            // btnBrowseExpGraphH
            // 
            this.btnBrowseExpGraphH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseExpGraphH.Location = new System.Drawing.Point(370, 128);
            this.btnBrowseExpGraphH.Name = "btnBrowseExpGraphH";
            this.btnBrowseExpGraphH.Size = new System.Drawing.Size(64, 23);
            this.btnBrowseExpGraphH.TabIndex = 57;
            this.btnBrowseExpGraphH.Text = "Browse";
            this.btnBrowseExpGraphH.UseVisualStyleBackColor = true;
            this.btnBrowseExpGraphH.Click += new System.EventHandler(this.btnBrowseExpGraphH_Click);
            // 
            // lblGraphDataC
            // 
            this.lblGraphDataC.AutoSize = true;
            this.lblGraphDataC.Location = new System.Drawing.Point(15, 38);
            this.lblGraphDataC.Name = "lblGraphDataC";
            this.lblGraphDataC.Size = new System.Drawing.Size(146, 13);
            this.lblGraphDataC.TabIndex = 55;
            this.lblGraphDataC.Text = "Graph Data C File Name: :";
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(12, 418);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(94, 13);
            this.lblVersion.TabIndex = 25;
            this.lblVersion.Text = "BCF/C-file Version Number:";
            this.toolTip1.SetToolTip(this.lblVersion, "File version in format 10.9.XXX");
            // 
            // textBoxVersion
            // 
            this.textBoxVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxVersion.Location = new System.Drawing.Point(121, 416);
            this.textBoxVersion.Name = "textBoxVersion";
            this.textBoxVersion.Size = new System.Drawing.Size(46, 20);
            this.textBoxVersion.TabIndex = 24;
            this.textBoxVersion.Text = "10.9.121";
            this.toolTip1.SetToolTip(this.textBoxVersion, "File version in format 10.9.XXX");
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(395, 413);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 23;
            this.btnClose.Text = "Cancel";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnGenerate
            // 
            this.btnGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenerate.Location = new System.Drawing.Point(295, 413);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(75, 23);
            this.btnGenerate.TabIndex = 22;
            this.btnGenerate.Text = "Generate";
            this.btnGenerate.UseVisualStyleBackColor = true;
            // 
            // streaminformationCheckbox
            // 
            this.streaminformationCheckbox.AutoSize = true;
            this.streaminformationCheckbox.Location = new System.Drawing.Point(10, 270);
            this.streaminformationCheckbox.Name = "streaminformationCheckbox";
            this.streaminformationCheckbox.Size = new System.Drawing.Size(241, 17);
            this.streaminformationCheckbox.TabIndex = 41;
            this.streaminformationCheckbox.Text = "Include JSON stream information to DAT file";
            this.streaminformationCheckbox.UseVisualStyleBackColor = true;
            this.streaminformationCheckbox.CheckedChanged += new System.EventHandler(this.streaminformationCheckbox_CheckedChanged);
            // 
            // raldaren_a2b_export_win
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(481, 454);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.textBoxVersion);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.tbCtrlA2BConfigExport);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(495, 487);
            this.Name = "raldaren_a2b_export_win";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export A2B Network Data";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.raldaren_a2b_export_win_KeyDown);
            this.tbCtrlA2BConfigExport.ResumeLayout(false);
            this.tbPgBCF.ResumeLayout(false);
            this.tbCtrlBCF_SBCFexport.ResumeLayout(false);
            this.tbPgBCFsubtab.ResumeLayout(false);
            this.tbPgBCFsubtab.PerformLayout();
            this.tbPgSBCF.ResumeLayout(false);
            this.tbPgSBCF.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMergeBCFfiles)).EndInit();
            this.tbPageCPConfig.ResumeLayout(false);
            this.tbPageCPConfig.PerformLayout();
            this.tbPgCmdLst.ResumeLayout(false);
            this.tbCtrlCmdLst_CmdLstExport.ResumeLayout(false);
            this.tbPgI2CList.ResumeLayout(false);
            this.tbPgI2CList.PerformLayout();
            this.tbPgI2CListMerge.ResumeLayout(false);
            this.tbPgI2CListMerge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMergeCLFfiles)).EndInit();
            this.tbPgGraphData.ResumeLayout(false);
            this.tbPgGraphData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
