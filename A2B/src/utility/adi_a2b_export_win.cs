/*
 * Builds the A2B export dialog. It is a tabbed form with pages for a single bus configuration, a
 * super or multi-master bus configuration, an I2C command list and graph data; each page collects
 * output paths, options and a version, and OK runs the matching export. Settings live in one
 * adi_a2b_export_properties object shared with the caller through lclExportProps: the ref
 * constructor copies it into the controls, and the browse, check box, radio and version handlers
 * write their changes straight back. btnOk_Click reads the selected tab and sub-tab, copies that
 * page's text boxes into the properties, then calls the device, ExportImportUtility or
 * ExportSuperBusConfigFiles, which imports every grid file and merges them. The add, remove and
 * move handlers keep the merge grid and sInputBCFFileNames matched row for index, and shift
 * nDefaultBCFIndex, where 0xFF means no default.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Analog.Logging;
using System.Linq;

using A2B.NodeProperties;


namespace A2B.utility
{
    /// <summary>
    /// Summary description for adi_a2b_export_win.
    /// </summary>
    public class adi_a2b_export_win : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared settings object. It is set only by the ref constructor, and nearly every handler
        /// and tab switch reads or writes it.
        /// </summary>
        public adi_a2b_export_properties lclExportProps;

        /// <summary>
        /// Device used for the single bus configuration C export, the I2C list and the schematic,
        /// and whose sProjectName is passed to every XML export.
        /// </summary>
        private AD2410 Ad2410IC = null;

        #region Constructor / Dispose And Events
         /// <summary>
         /// This and the next constructor leave lclExportProps unset, while the handlers read it.
         /// </summary>
         public adi_a2b_export_win()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Remove graph tab for now.
            tbCtrlA2BConfigExport.Controls.Remove(tbPgGraphData);

            // Create a new AD device
            Ad2410IC = new AD2410();

            // Add events
            AddEvents();
        }
         /// <summary>
         /// Same setup as the parameterless constructor, but it keeps the caller's device instead
         /// of creating a new one.
         /// </summary>
         public adi_a2b_export_win(AD2410 tAd2410)
         {
             //
             // Required for Windows Form Designer support
             //
             InitializeComponent();

            // Remove graph tab for now.
             tbCtrlA2BConfigExport.Controls.Remove(tbPgGraphData);

             // Store AD device
             Ad2410IC = tAd2410;

             // Add events
             AddEvents();
         }
        /// <summary>
        /// The properties object is shared with the caller, so every change made in the dialog is
        /// written straight into it.
        /// </summary>
        public adi_a2b_export_win(ref adi_a2b_export_properties ExportProps, AD2410 tAd2410)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Remove graph tab for now.
            tbCtrlA2BConfigExport.Controls.Remove(tbPgGraphData);

            // Save pointer
            lclExportProps = ExportProps;

            // Add events
            AddEvents();

            // Store AD device
            Ad2410IC = tAd2410;

            // Update display as needed.
			UpdateExportWinProperties(lclExportProps);
        }
        /// <summary>
        /// Copies stored settings into the controls; the compress box is shown only when its
        /// optimize-for-memory box is ticked.
        /// </summary>
        void UpdateExportWinProperties(adi_a2b_export_properties ExportProps)
        {
            // Paths are copied as stored; a stored empty path shows an empty box, which
            // btnOk_Click later treats as "skip this output".
            textBoxExpBusConfigC.Text = ExportProps.sBCF_C_file;
            textBoxExpBusConfigH.Text = ExportProps.sBCF_H_file;
            textBoxExpBusConfigXML.Text = ExportProps.sBCF_XML_file;
            // Setting Checked raises CheckedChanged when the value changes, and the handler writes
            // the same value back into ExportProps, so loading leaves the stored flags as they
            // were.
            chkBxBCFOptimizeForMem.Checked = ExportProps.bBCFOptimizeForMem;
            chkBxBdd.Enabled = chkBxBCFOptimizeForMem.Checked;
            chkBxBdd.Visible = chkBxBCFOptimizeForMem.Checked;
            // Reads the super optimize box before it is set below; its CheckedChanged handler sets
            // the compress box again.
            chkBxSuperBdd.Enabled = chkBxSBCFOptimizeForMem.Checked;
            chkBxSuperBdd.Visible = chkBxSBCFOptimizeForMem.Checked;
            // Both tab controls start on their first page, so the shared version box first shows
            // the single bus configuration version; the tab handlers swap it later.
            textBoxVersion.Text = ExportProps.sBCFVersionNumber;

            // Graph paths are loaded even though their tab has been removed, so they are ready if
            // the D key brings the tab back.
            textBoxExpGraphC.Text = ExportProps.sGraphData_C_file;
            textBoxExpGraphH.Text = ExportProps.sGraphData_H_file;

            textBoxExpI2cH.Text = ExportProps.sI2CList_H_file;
            textBoxExpI2cXML.Text = ExportProps.sI2CList_XML_file;
            // These three I2C flags also reach GenerateI2CCommandList through the properties
            // object, not only through the boxes.
            chkBI2CAddPeriI2Ccmmds.Checked = ExportProps.bI2CAddPeriI2Ccmmds;
            chkBxI2CModifiedA2BRegCmmdsOnly.Checked = ExportProps.bI2CModifiedA2BRegOnly;
            chkBxI2COptimizeForMem.Checked = ExportProps.bI2COptimizeForMem;

            textBoxExpSuperBusConfigC.Text = ExportProps.sSBCF_C_file;
            textBoxExpSuperBusConfigXML.Text = ExportProps.sSBCF_XML_file;
            // Its handler sets the super compress box's Enabled and Visible state from this value,
            // and clears that box when the value is false.
            chkBxSBCFOptimizeForMem.Checked = ExportProps.bSBCFOptimizeForMem;
            // The designer starts with super BCF checked, so this raises
            // rbMultiMaster_CheckedChanged only when the stored mode is multi-master.
            rbMultiMaster.Checked = ExportProps.bMultiMasterBcfEnable;
            // The radio buttons are set as opposites; their handlers write the mode back to
            // ExportProps.
            rbSuperBCF.Checked = !rbMultiMaster.Checked;
            // Called directly because no radio handler runs when the stored mode is already super
            // BCF, and the labels and default column still need setting.
            LayoutChange();
            // Move both file paths to the end of the text boxes
            PeriConfigUtility.MoveToTextBoxEnd(textBoxExpBusConfigC);
            PeriConfigUtility.MoveToTextBoxEnd(textBoxExpBusConfigH);
            PeriConfigUtility.MoveToTextBoxEnd(textBoxExpBusConfigXML);
            PeriConfigUtility.MoveToTextBoxEnd(textBoxExpGraphC);
            PeriConfigUtility.MoveToTextBoxEnd(textBoxExpGraphH);
            PeriConfigUtility.MoveToTextBoxEnd(textBoxExpI2cH);
            PeriConfigUtility.MoveToTextBoxEnd(textBoxExpI2cXML);
            PeriConfigUtility.MoveToTextBoxEnd(textBoxExpSuperBusConfigC);
            // Each path box is scrolled so the file name at the end of a long path stays visible.
            PeriConfigUtility.MoveToTextBoxEnd(textBoxExpSuperBusConfigXML);
        }
 
        /// <summary>
        /// Browse, list and OK handlers are attached here; the I2C, graph and checkbox handlers are
        /// attached in InitializeComponent, so each handler is attached once.
        /// </summary>
        void AddEvents()
        {
            // Browse buttons
            btnBrowseExpBcfXML.Click    += btnBrowseExpBcfXML_Click;
            // Browse buttons for the single bus configuration outputs; each stores the picked path
            // at once.
            btnBrowseExpBcfH.Click      += btnBrowseExpBcfH_Click;
            btnBrowseExpBcfC.Click      += btnBrowseExpBcfC_Click;

            // Super outputs have their own pickers; they are enabled only while the grid holds two
            // or more files.
            btnBrowseExpSuperBcfC.Click += btnBrowseExpSuperBcfC_Click;
            btnBrowseExpSuperBcfXML.Click += btnBrowseExpSuperBcfXML_Click;

            // Grid editing buttons; each one changes the grid and sInputBCFFileNames together so
            // that row k always matches list entry k.
            btnBCFMoveUp.Click          += btnBCFMoveUp_Click;
            btnBCFMoveDown.Click        += btnBCFMoveDown_Click;
            btnBCFRemove.Click          += btnBCFRemove_Click;
            btnBCFAdd.Click             += btnBCFAdd_Click;
            // Clicks in the default column are handled by code, because that column is read-only.
            dgMergeBCFfiles.CellContentClick     += this.dgMergeBCFfiles_CellContentClick;

            // Ok button
            btnOk.Click += btnOk_Click;

            // Version number
            textBoxVersion.Leave += textBoxVersion_Leave;

            // Tab index changes
            tbCtrlBCF_SBCFexport.SelectedIndexChanged += tbCtrlBCF_SBCFexport_SelectedIndexChanged;
            // Both tab controls reload the shared version box on a switch; the outer handler also
            // checks which inner sub-tab is showing.
            tbCtrlA2BConfigExport.SelectedIndexChanged += tbCtrlA2BConfigExport_SelectedIndexChanged;
        }

        #endregion

        #region Local test functions

        /// <summary>
        /// Rebuilds the merge grid from the stored file list each time the super tab is shown, so
        /// the grid always follows sInputBCFFileNames and nDefaultBCFIdx.
        /// </summary>
        void LoadInputBCFfileNames(List<string> sInputBCFFiles, byte nDefaultBCFIdx)
        {
            // Load the BCF File names.
            dgMergeBCFfiles.Rows.Clear();
            // Rows are rebuilt in list order, so row k holds sInputBCFFiles[k], the match that the
            // remove and move handlers rely on.
            for ( int k=0; k < sInputBCFFiles.Count; k++)
            {
                // FileInfo only splits the path here; whether the file exists is checked later in
                // ExportSuperBusConfigFiles.
                FileInfo currentFile = new FileInfo(sInputBCFFiles[k]);

                 // The grid was cleared above, so the new last row has index k, and Rows.Count - 1
                 // and k name the same row.
                 dgMergeBCFfiles.Rows.Add();

                // Column 0 is a 1-based index: after adding the third file Rows.Count is 3, so the
                // shown index is 3.
                dgMergeBCFfiles.Rows[dgMergeBCFfiles.Rows.Count - 1].Cells[0].Value = dgMergeBCFfiles.Rows.Count;
                // Only the bare file name is shown; the full path goes to the hidden column 3.
                dgMergeBCFfiles.Rows[dgMergeBCFfiles.Rows.Count - 1].Cells[1].Value = currentFile.Name;

                // nDefaultBCFIdx is 0xFF when no default is chosen, which never equals a row
                // index, so all default boxes are cleared.
                if (k == nDefaultBCFIdx)
                {
                    // With nDefaultBCFIndex 1 and three files, only the second row is ticked.
                    dgMergeBCFfiles.Rows[k].Cells[2].Value = true;
                }
                else
                {
                    dgMergeBCFfiles.Rows[k].Cells[2].Value = false;
                }

                // Column 3 is the hidden path column that ExportSuperBusConfigFiles reads back for
                // each import.
                dgMergeBCFfiles.Rows[dgMergeBCFfiles.Rows.Count - 1].Cells[3].Value = currentFile.FullName;
                // Clearing selection after each row means no row starts selected, so the move and
                // remove buttons do nothing until the user picks a row.
                dgMergeBCFfiles.ClearSelection();
            }

            // Enable super bus configuration outputs
            if (dgMergeBCFfiles.Rows.Count > 1)
            {
                // Two or more files make a merge possible, so the super output boxes and their
                // browse buttons are enabled.
                textBoxExpSuperBusConfigC.Enabled = true;
                textBoxExpSuperBusConfigXML.Enabled = true;
                btnBrowseExpSuperBcfXML.Enabled = true;
                btnBrowseExpSuperBcfC.Enabled = true;
                dgMergeBCFfiles.Rows[dgMergeBCFfiles.Rows.Count - 1].Cells[2].ReadOnly = false;
            }
            else
            {
                // With one file or none the outputs are disabled, the same threshold that
                // ExportSuperBusConfigFiles enforces with its error message.
                textBoxExpSuperBusConfigC.Enabled = false;
                textBoxExpSuperBusConfigXML.Enabled = false;                
                btnBrowseExpSuperBcfXML.Enabled = false;
                btnBrowseExpSuperBcfC.Enabled = false;
            }
        }
        
        /// <summary>
        /// textBoxVersion is shared by all tabs, so switching tab reloads the version of the export
        /// that tab performs.
        /// </summary>
        private void tbCtrlA2BConfigExport_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Pages are matched by their Name; TabPages finds the graph page only after the D key
            // has added it back.
            if (tbCtrlA2BConfigExport.SelectedTab == tbCtrlA2BConfigExport.TabPages["tbPgBCF"])
            {
                if (tbCtrlBCF_SBCFexport.SelectedTab == tbCtrlBCF_SBCFexport.TabPages["tbPgBCFsubtab"])
                {
                    // Single bus configuration sub-tab shows its own stored version.
                    textBoxVersion.Text = lclExportProps.sBCFVersionNumber;
                }
                else
                {
                    // Entering the super sub-tab reloads the grid from lclExportProps, so rows
                    // added by hand are rebuilt from the stored list.
                    LoadInputBCFfileNames(lclExportProps.sInputBCFFileNames, lclExportProps.nDefaultBCFIndex);
                    // The super configuration keeps a separate version from the single one, though
                    // both share this box.
                    textBoxVersion.Text = lclExportProps.sSBCFVersionNumber;
                }
            }
            else if (tbCtrlA2BConfigExport.SelectedTab == tbCtrlA2BConfigExport.TabPages["tbPgI2CList"])
            {
                // The I2C page has its own stored version.
                textBoxVersion.Text = lclExportProps.sI2ClistVersionNumber;
            }
            else if (tbCtrlA2BConfigExport.SelectedTab == tbCtrlA2BConfigExport.TabPages["tbPgGraphData"])
            {
                // The graph page has its own stored version too.
                textBoxVersion.Text = lclExportProps.sGraphDataVersionNumber;
            }
        }

        /// <summary>
        /// Handles switches between the two bus configuration sub-tabs while the outer BCF page
        /// stays selected.
        /// </summary>
        private void tbCtrlBCF_SBCFexport_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (tbCtrlBCF_SBCFexport.SelectedTab == tbCtrlBCF_SBCFexport.TabPages["tbPgBCFsubtab"])
            {
                // Returning to the single sub-tab restores its version; unsaved typing in the box
                // is replaced.
                textBoxVersion.Text = lclExportProps.sBCFVersionNumber;
            }
            else
            {
                // The grid is rebuilt each time the super sub-tab is shown.
                LoadInputBCFfileNames(lclExportProps.sInputBCFFileNames, lclExportProps.nDefaultBCFIndex);
                textBoxVersion.Text = lclExportProps.sSBCFVersionNumber;
            }
        }

        /// <summary>
        /// Graph C file picker; cancelling leaves both the text box and the stored path unchanged.
        /// </summary>
        private void btnBrowseExpGraphC_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog dlgSave = new System.Windows.Forms.SaveFileDialog();

            // Output Graph file
            dlgSave.AddExtension = true;
            dlgSave.Filter = "C files (*.c)|*.c";
            dlgSave.Title = "Export network schematic C file as C file";
            // Suggested name only; the user can type any name in the dialog.
            dlgSave.FileName = "A2BSchematic.c";
            if (dlgSave.ShowDialog() == DialogResult.OK)
            {
                // Save file name
                textBoxExpGraphC.Text = dlgSave.FileName;

                // Move both file paths to the end of the text boxes
                PeriConfigUtility.MoveToTextBoxEnd(textBoxExpGraphC);

                // Store filename for now.
                lclExportProps.sGraphData_C_file = textBoxExpGraphC.Text;

            }
        }
        /// <summary>
        /// Graph H file picker, the same pattern as the C picker but storing the H path.
        /// </summary>
        private void btnBrowseExpGraphH_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog dlgSave = new System.Windows.Forms.SaveFileDialog();

            // Output Graph file
            dlgSave.AddExtension = true;
            dlgSave.Filter = "H files (*.h)|*.h";
            dlgSave.Title = "Export network schematic H file as H file";
            dlgSave.FileName = "A2BSchematic.h";
            if (dlgSave.ShowDialog() == DialogResult.OK)
            {
                // Save file name
                textBoxExpGraphH.Text = dlgSave.FileName;

                // Store filename for now.
                lclExportProps.sGraphData_H_file = textBoxExpGraphH.Text;

                // Move both file paths to the end of the text boxes
                PeriConfigUtility.MoveToTextBoxEnd(textBoxExpGraphH);
            }
        }

        /// <summary>
        /// Single bus configuration C picker; btnOk_Click skips the C export when this path is
        /// empty.
        /// </summary>
        private void btnBrowseExpBcfC_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog dlgSave = new System.Windows.Forms.SaveFileDialog();

            // Output Config file
            dlgSave.AddExtension = true;
            dlgSave.Filter = "C files (*.c)|*.c";
            dlgSave.Title = "Export bus configuration as C file";
            // Suggested default name shown in the dialog.
            dlgSave.FileName = "output.c";
            if (dlgSave.ShowDialog() == DialogResult.OK)
            {
                // Save file name
                textBoxExpBusConfigC.Text = dlgSave.FileName;

                // Move both file paths to the end of the text boxes
                PeriConfigUtility.MoveToTextBoxEnd(textBoxExpBusConfigC);

                // Store filename for now.
                lclExportProps.sBCF_C_file = textBoxExpBusConfigC.Text;

            }
        }
        /// <summary>
        /// H picker for the single bus configuration; the H box, its label and this button are
        /// created hidden in the designer layout.
        /// </summary>
        private void btnBrowseExpBcfH_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog dlgSave = new System.Windows.Forms.SaveFileDialog();

            // Output Config file
            dlgSave.AddExtension = true;
            dlgSave.Filter = "H files (*.h)|*.h";
            dlgSave.Title = "Export bus configuration as H file";
            dlgSave.FileName = "output.h";
            if (dlgSave.ShowDialog() == DialogResult.OK)
            {
                // Save file name
                textBoxExpBusConfigH.Text = dlgSave.FileName;

                // Move both file paths to the end of the text boxes
                PeriConfigUtility.MoveToTextBoxEnd(textBoxExpBusConfigH);

                // Store filename for now.
                lclExportProps.sBCF_H_file = textBoxExpBusConfigH.Text;
            }

        }
        /// <summary>
        /// Single bus configuration XML picker; its path is checked separately from the C path, so
        /// either output can be written on its own.
        /// </summary>
        private void btnBrowseExpBcfXML_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog dlgSave = new System.Windows.Forms.SaveFileDialog();

            // Output Config file
            dlgSave.AddExtension = true;
            // An all-files filter keeps whatever name and extension the user types.
            dlgSave.Filter = "All files (*.*)|*.*";
            dlgSave.Title = "Export bus configuration as XML file";
            dlgSave.FileName = "output.xml";
            if (dlgSave.ShowDialog() == DialogResult.OK)
            {
                // Save file name
                textBoxExpBusConfigXML.Text = dlgSave.FileName;

                // Move both file paths to the end of the text boxes
                PeriConfigUtility.MoveToTextBoxEnd(textBoxExpBusConfigXML);

                // Store filename for now.
                lclExportProps.sBCF_XML_file = textBoxExpBusConfigXML.Text;

            }
        }

        /// <summary>
        /// I2C list XML picker.
        /// </summary>
        private void btnBrowseExpI2cXML_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog dlgSave = new System.Windows.Forms.SaveFileDialog();

            // Output Config file
            dlgSave.AddExtension = true;
            dlgSave.Filter = "All files (*.*)|*.*";
            dlgSave.Title = "Export I2C command list file as XML file";
            dlgSave.FileName = "I2CList.xml";
            if (dlgSave.ShowDialog() == DialogResult.OK)
            {
                // Save file name
                textBoxExpI2cXML.Text = dlgSave.FileName;

                // Move both file paths to the end of the text boxes
                PeriConfigUtility.MoveToTextBoxEnd(textBoxExpI2cXML);

                // Store filename for now.
                lclExportProps.sI2CList_XML_file = textBoxExpI2cXML.Text;

            }
        }
        /// <summary>
        /// I2C list H picker.
        /// </summary>
        private void btnBrowseExpI2cH_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog dlgSave = new System.Windows.Forms.SaveFileDialog();

            // Output Config file
            dlgSave.AddExtension = true;
            dlgSave.Filter = "H files (*.h)|*.h";
            dlgSave.Title = "Export I2C command list file as H file";
            dlgSave.FileName = "I2CList.h";
            if (dlgSave.ShowDialog() == DialogResult.OK)
            {
                // Save file name
                textBoxExpI2cH.Text = dlgSave.FileName;

                // Move both file paths to the end of the text boxes
                PeriConfigUtility.MoveToTextBoxEnd(textBoxExpI2cH);

                // Store filename for now.
                lclExportProps.sI2CList_H_file = textBoxExpI2cH.Text;
            }

        }

        /// <summary>
        /// The flag is stored as soon as the box changes, so it holds even if the user cancels the
        /// dialog.
        /// </summary>
        private void chkBxI2CModifiedA2BRegCmmdsOnly_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only modified reg I2C cmmds
            lclExportProps.bI2CModifiedA2BRegOnly = chkBxI2CModifiedA2BRegCmmdsOnly.Checked;
        }
        /// <summary>
        /// Stored immediately, like the other I2C flags.
        /// </summary>
        private void chkBI2CAddPeriI2Ccmmds_CheckedChanged(object sender, System.EventArgs e)
        {
            // Add Peri I2C commands
            lclExportProps.bI2CAddPeriI2Ccmmds = chkBI2CAddPeriI2Ccmmds.Checked;
        }
        /// <summary>
        /// Stored immediately, like the other I2C flags.
        /// </summary>
        private void chkBxI2COptimizeForMem_CheckedChanged(object sender, System.EventArgs e)
        {
            // Opt For MEM
            lclExportProps.bI2COptimizeForMem = chkBxI2COptimizeForMem.Checked;
        }
        private void chkBxBCFOptimizeForMem_CheckedChanged(object sender, System.EventArgs e)
        {
            // Opt For MEM
            lclExportProps.bBCFOptimizeForMem = chkBxBCFOptimizeForMem.Checked;
            // Compression is offered only with memory optimisation; turning optimisation off also
            // unticks compression.
            chkBxBdd.Enabled = chkBxBCFOptimizeForMem.Checked;
            chkBxBdd.Visible = chkBxBCFOptimizeForMem.Checked;
            // chkBxBdd's CheckedChanged is routed to this method as well, so clearing it here runs
            // this method once more with optimize still off, and that second run changes nothing
            // further.
            if (!chkBxBCFOptimizeForMem.Checked)
            {
                chkBxBdd.Checked = false;
            }
        }

        /// <summary>
        /// Super configuration optimize flag, stored as soon as the box changes.
        /// </summary>
        private void chkBxSBCFOptimizeForMem_CheckedChanged(object sender, System.EventArgs e)
        {
            // Opt For MEM
            lclExportProps.bSBCFOptimizeForMem = chkBxSBCFOptimizeForMem.Checked;
            // Same rule for the super configuration compress box.
            chkBxSuperBdd.Enabled = chkBxSBCFOptimizeForMem.Checked;
            chkBxSuperBdd.Visible = chkBxSBCFOptimizeForMem.Checked;
            // Turning super optimize off clears the super compress box, so a hidden box never
            // stays ticked.
            if (!chkBxSBCFOptimizeForMem.Checked)
            {
                chkBxSuperBdd.Checked = false;
            }
        }

        /// <summary>
        /// Controls stay disabled for the whole export so a second click cannot start another
        /// export while files are written; both are re-enabled below even after a caught error.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Disabling the outer tab control also blocks the inner grid and buttons while an
            // export runs.
            tbCtrlA2BConfigExport.Enabled = false;
            btnOk.Enabled = false;

            // Based on tab, call export routine
            try
            {
                // The selected tab and sub-tab decide which export runs; only that tab's text
                // boxes are copied into lclExportProps, so settings on other tabs are left as they
                // were.
                if (tbCtrlA2BConfigExport.SelectedTab == tbCtrlA2BConfigExport.TabPages["tbPgBCF"])
                {
                    // The inner sub-tab tells the single export apart from the super or
                    // multi-master merge.
                    if (tbCtrlBCF_SBCFexport.SelectedTab == tbCtrlBCF_SBCFexport.TabPages["tbPgBCFsubtab"])
                    {
                        //bus Config tab
                        lclExportProps.sBCF_C_file = textBoxExpBusConfigC.Text;
                        lclExportProps.sBCF_H_file = textBoxExpBusConfigH.Text;
                        lclExportProps.sBCF_XML_file = textBoxExpBusConfigXML.Text;
                        // Clicking OK takes focus from the version box, so its Leave handler has
                        // normally normalised the text before this copy.
                        lclExportProps.sBCFVersionNumber = textBoxVersion.Text;


                        // An empty path skips that output, so the C and XML files can be exported
                        // on their own or together.
                        if (lclExportProps.sBCF_C_file != "")
                        {
                            // Export C Bus config file
                            Dictionary<string, string> ConfigDataNameArray = new Dictionary<string, string>();
                            // A fresh, empty name table is passed on each export, so no entries
                            // carry over between runs.
                            ConfigDataNameArray.Clear();
                            export_busconfig_params param = new export_busconfig_params();

                            // The single export uses the shared graph of the open project, not a
                            // file from the merge grid.
                            param.A2BGraph = ADI_A2B_SharedObjects.A2BGraph;
                            // Compression is read from the box directly rather than from stored
                            // properties.
                            param.bCompressionEnable = chkBxBdd.Checked;
                            // Single-file export: super BCF mode off and no default, current or
                            // max index set.
                            param.bSuperBCFEnable = false;
                            // The optimize flag comes from the properties, which its check box
                            // handler keeps current.
                            param.bOptimizeForMem = lclExportProps.bBCFOptimizeForMem;
                            param.sCFileName = lclExportProps.sBCF_C_file;
                            param.ConfigDataNameArray = ConfigDataNameArray;
                            param.sHFileName = lclExportProps.sBCF_H_file;
                            param.sVersionNum = lclExportProps.sBCFVersionNumber;
                            // One call writes the C output, using the H path and version set
                            // above.
                            Ad2410IC.ExportBusConfigCFile(param);
                        }
                        // The XML export runs independently of the C export; when both paths are
                        // set, both files are written in turn.
                        if (lclExportProps.sBCF_XML_file != "")
                        {         
                            // Export XML Bus config file
                            ExportImportUtility.ExportBusConfigXMLFile(Ad2410IC.sProjectName, lclExportProps.sBCF_XML_file, lclExportProps.sBCFVersionNumber, ADI_A2B_SharedObjects.A2BGraph, false, 0, 0, -1);
                        }
                    }
                    else
                    {
                       // Super BCF tab
                        lclExportProps.sSBCF_C_file = textBoxExpSuperBusConfigC.Text;
                        // The super paths and version are copied before the merge so that
                        // ExportSuperBusConfigFiles reads them from ExportProps.
                        lclExportProps.sSBCF_XML_file = textBoxExpSuperBusConfigXML.Text;
                        lclExportProps.sSBCFVersionNumber = textBoxVersion.Text;

                        // The merge shows its own error messages and returns; anything it throws
                        // is caught below.
                        ExportSuperBusConfigFiles(lclExportProps);                        
                    }
                }
                else if (tbCtrlA2BConfigExport.SelectedTab == tbCtrlA2BConfigExport.TabPages["tbPgI2CList"])
                {
                    // I2C cmmd list tab
                    lclExportProps.sI2CList_H_file = textBoxExpI2cH.Text;
                    // Only the I2C page's paths and version are copied; the check box flags are
                    // already stored by their handlers.
                    lclExportProps.sI2CList_XML_file = textBoxExpI2cXML.Text;
                    // The I2C export receives the whole properties object, so the paths, version
                    // and check box flags all reach it.
                    lclExportProps.sI2ClistVersionNumber = textBoxVersion.Text;
         
                    // Export I2C cmmd lst
                    Ad2410IC.GenerateI2CCommandList(ADI_A2B_SharedObjects.A2BGraph, lclExportProps);

                }
                else if (tbCtrlA2BConfigExport.SelectedTab == tbCtrlA2BConfigExport.TabPages["tbPgGraphData"])
                {
                    // Graph data tab
                    lclExportProps.sGraphData_C_file = textBoxExpGraphC.Text;
                    // Graph paths are read from the boxes, so any typed text is used, not only
                    // picked files.
                    lclExportProps.sGraphData_H_file = textBoxExpGraphH.Text;
                    lclExportProps.sGraphDataVersionNumber = textBoxVersion.Text;

                    // A2B Schematic Export.
                    Ad2410IC.WriteSchematicFile(ADI_A2B_SharedObjects.A2BGraph,
                        lclExportProps.sGraphData_C_file,
                        lclExportProps.sGraphData_H_file,
                        lclExportProps.sGraphDataVersionNumber);

                }
            }
            catch (Exception ex)
            {
                // Any exception from the chosen export is shown with its message; the controls are
                // still re-enabled after it.
                SigmaMessageBox.Show("An error occured while exporting data..." + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Re-enabled on every path, whether the export succeeded, failed, or the merge
            // returned early.
            tbCtrlA2BConfigExport.Enabled = true;
            btnOk.Enabled = true;
        }
        /// <summary>
        /// Closing does not undo changes that the handlers have already written into the shared
        /// properties.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel
            this.Close();
        }

        //**********************************************************                
        void ExportSuperBusConfigFiles(adi_a2b_export_properties ExportProps)
        {
            // One graph list per grid row, each filled by ImportBusConfigFile.
            ArrayList[] A2BgraphArr = null; //arrayList Array for holding input BCF graph
            // Counts the files imported so far; after a full pass it equals the row count.
            int nsize = 0;                  // Actual number of BCF connected to actuall chain 

            // btnOk_Click re-enables this button after the method returns, including after the
            // early returns below.
            btnOk.Enabled = false;

            //// verify whether SBCF file name is Valid                
            if ((ExportProps.sSBCF_C_file == "") && (ExportProps.sSBCF_XML_file == ""))
            {
                // With both output paths empty there is nothing to write, so no input file is even
                // read.
                SigmaMessageBox.Show("Please give valid output file names", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // One row or none gives nothing to merge; the else branch reports this.
            if (dgMergeBCFfiles.RowCount > 1)
            {
                // Parse Input Sym XML files.
                A2BgraphArr = new ArrayList[dgMergeBCFfiles.RowCount];
                // Each list is allocated first because ImportBusConfigFile receives its slot by
                // ref.
                for (int i = 0; i < dgMergeBCFfiles.RowCount; i++)
                {
                    A2BgraphArr[i] = new ArrayList();
                }

                //Parse Super BCF XML
                for (int nCnt = 0; nCnt < dgMergeBCFfiles.RowCount; nCnt++)
                {
                    try
                    {
                        // Column 3 is the hidden full-path column; column 1 only holds the file
                        // name.
                        string FileNamePath = dgMergeBCFfiles.Rows[nCnt].Cells[3].Value.ToString();

                        // A missing file stops the merge before any output is written.
                        if (File.Exists(FileNamePath))
                        {
                            // Check if the file is a valid bus configuration file
                            XmlReader r = XmlReader.Create(FileNamePath);
                            // MoveToContent skips the XML declaration, comments and whitespace so
                            // that Name is the root element's name.
                            r.MoveToContent();
                            // The root element name must match exactly; any other XML file stops
                            // the whole merge with no output written.
                            if (r.IsStartElement() && String.Equals(r.Name, "ADBMS2950_BusConfiguration"))
                            {
                                if (r != null)
                                {
                                    // The reader is closed before the import opens the same file
                                    // again.
                                    r.Close();
                                }
                                // Any failure returns at once, so nsize still equals nCnt at this
                                // point and graph k comes from row k.
                                ExportImportUtility.ImportBusConfigFile(FileNamePath, ref A2BgraphArr[nsize]);
                                // nsize counts imported files and is passed as the total BCF count
                                // to each export.
                                nsize++;
                            }
                            else
                            {
                                if (r != null)
                                {
                                    r.Close();                                    
                                }
                                // A wrong root element names the file and stops the merge.
                                SigmaMessageBox.Show(" Error: Please verify the input file " + FileNamePath + " generated using ADBMS2950 tool.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else
                        {
                            SigmaMessageBox.Show(" Error: Please verify the input file " + FileNamePath + " File does not exist.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any parse or IO failure on one input aborts the whole merge, so no
                        // partial super file is produced from the remaining rows.
                        SigmaMessageBox.Show("An error occured while trying to import file...." + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // The reader opened above is not closed on this path.
                        return;
                    }
                }

                // Create Super BCF C and XML source 
                ArrayList detectLoadBCFs = new ArrayList();
                // C output is produced only when a super C path is set; the XML part below is
                // decided separately.
                if (ExportProps.sSBCF_C_file != "")
                {
                    // A separate device instance is used for the merge so the dialog's own
                    // Ad2410IC is not touched by super BCF export state.
                    AD2410 Ad2410ICLocal = new AD2410();

                    // Super BCF mode writes one entry per input file into the same C file.
                    if (!ExportProps.bMultiMasterBcfEnable)
                    {
                        // Called once per input with the same C file name; nCurrBCFIndex tells the
                        // exporter which entry of nMaxBCF it is writing, and nDefaultBCFIndex
                        // marks the default entry (0xFF when none is ticked).
                        for (int nCntr = 0; nCntr < dgMergeBCFfiles.RowCount; nCntr++)
                        {
                            export_busconfig_params param = new export_busconfig_params();

                            // Each call gets only that row's imported graph.
                            param.A2BGraph = A2BgraphArr[nCntr];
                            // Compression comes from the super compress box, not from the single
                            // one.
                            param.bCompressionEnable = chkBxSuperBdd.Checked;
                            param.bSuperBCFEnable = true;
                            param.bOptimizeForMem = ExportProps.bSBCFOptimizeForMem;
                            param.sCFileName = ExportProps.sSBCF_C_file;
                            param.ConfigDataNameArray = new Dictionary<string, string>();
                            // The H path is taken from the single bus configuration setting in
                            // lclExportProps.
                            param.sHFileName = lclExportProps.sBCF_H_file;
                            param.sVersionNum = ExportProps.sSBCFVersionNumber;
                            param.nDefaultBCFIndex = ExportProps.nDefaultBCFIndex;
                            // With three files the calls use nCurrBCFIndex 0, 1 and 2, each with
                            // nMaxBCF 3.
                            param.nCurrBCFIndex = nCntr;
                            // nsize equals the row count here, since every import succeeded.
                            param.nMaxBCF = nsize;
                            Ad2410ICLocal.ExportBusConfigCFile(param);
                        }
                    }
                    else
                    {
                        // Multi-master mode assigns chain IDs by row and concatenates all graphs
                        // into one list.
                        for (int nCntr = 0; nCntr < dgMergeBCFfiles.RowCount; nCntr++)
                        {
                            // The row index becomes the chain ID, so row order in the grid sets
                            // each master's chain ID.
                            if (!ExportImportUtility.UpdateChainID(ref A2BgraphArr[nCntr], nCntr))
                            {
                                // A chain ID failure stops the merge before the combined C file is
                                // written.
                                SigmaMessageBox.Show("Failed to update ChainID for file Idx " + nCntr + ".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            else if (nCntr == 4)
                            {
                                // With five rows, rows 0 to 3 get chain IDs 0 to 3 and are merged;
                                // row 4 is updated, then this warning returns before any C file is
                                // written.
                                SigmaMessageBox.Show("Input file can't be more than 4..." + ".", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            // Graph entries are appended in row order, so the first master's items
                            // come first.
                            detectLoadBCFs.AddRange(A2BgraphArr[nCntr]);
                        }

                        // Multi-master writes one ordinary configuration from the combined graph,
                        // so super BCF mode stays off and the current index is 0.
                        export_busconfig_params param = new export_busconfig_params()
                        {
                            A2BGraph = detectLoadBCFs,
                            bCompressionEnable = chkBxSuperBdd.Checked,
                            bSuperBCFEnable = false,
                            bOptimizeForMem = ExportProps.bSBCFOptimizeForMem,
                            sCFileName = ExportProps.sSBCF_C_file,
                            ConfigDataNameArray = new Dictionary<string, string>(),
                            sHFileName = lclExportProps.sBCF_H_file,
                            sVersionNum = ExportProps.sSBCFVersionNumber,
                            nDefaultBCFIndex = ExportProps.nDefaultBCFIndex,
                            nCurrBCFIndex = 0,
                            nMaxBCF = nsize
                        };

                        // A single call writes the combined configuration.
                        Ad2410ICLocal.ExportBusConfigCFile(param);
                    }
                }

                // Create Super BCF XML file.
                if (ExportProps.sSBCF_XML_file != "")
                {
                    // Super BCF XML: each imported graph is written with its index j and the total
                    // nsize into the same file, together with the default index.
                    if (!ExportProps.bMultiMasterBcfEnable)
                    {
                        // for True-Super BCF, the nodes and devices will be written separately in same xml file.
                        for (int j = 0; j < nsize; j++)
                        {
                            // Super BCF file name required for change detection for renaming.
                            ExportImportUtility.ExportBusConfigXMLFile(Ad2410IC.sProjectName, ExportProps.sSBCF_XML_file, ExportProps.sSBCFVersionNumber, A2BgraphArr[j], true, nsize, j, ExportProps.nDefaultBCFIndex);
                        }
                    }
                    else
                    {
                        // An empty list means the C export was skipped, so chain IDs are assigned
                        // here with the same four-file limit; otherwise the graphs were already
                        // updated and merged above.
                        if (detectLoadBCFs.Count == 0)
                        {
                            // Same chain ID pass and limit as the C branch, so the XML file is
                            // built from the same combined list.
                            for (int nCntr = 0; nCntr < dgMergeBCFfiles.RowCount; nCntr++)
                            {
                                if (!ExportImportUtility.UpdateChainID(ref A2BgraphArr[nCntr], nCntr))
                                {
                                    SigmaMessageBox.Show("Failed to update ChainID for file Idx " + nCntr + ".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                else if (nCntr == 4)
                                {
                                    SigmaMessageBox.Show("Input file can't be more than 4..." + ".", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                                // Fills the list the XML export below writes out.
                                detectLoadBCFs.AddRange(A2BgraphArr[nCntr]);
                            }                        
                        }
                        // Single merged XML file. So, the nodes and devices parsed from all files will be written to single xml file.
                        ExportImportUtility.ExportBusConfigXMLFile(Ad2410IC.sProjectName, ExportProps.sSBCF_XML_file, ExportProps.sSBCFVersionNumber, detectLoadBCFs, false, 0, 0, -1);                        
                    }

                }
            }
            else
            {
                //Either one input BCF available or none, should get error Msg.
                SigmaMessageBox.Show("ERROR: Add more than one 2950 BCF file as input to merge them into Super BCF file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //**********************************************************
        private void btnBrowseExpSuperBcfXML_Click(object sender, System.EventArgs e)
        {

            // Super or multi-master XML picker.
            SaveFileDialog dlgSave = new System.Windows.Forms.SaveFileDialog();

            // Output Super Config file
            dlgSave.AddExtension = true;
            dlgSave.Filter = "All files (*.*)|*.*";
            // Default file name and title follow the current mode, super BCF or multi-master.
            if (!lclExportProps.bMultiMasterBcfEnable)
            {
                // Super BCF mode suggests a super configuration name.
                dlgSave.Title = "Export Super Bus Configuration as XML file";
                dlgSave.FileName = "SuperBusConfiguration.xml";
            }
            else
            {
                // Multi-master mode suggests a multi-master name.
                dlgSave.Title = "Export Multi Master Configuration as XML file";
                dlgSave.FileName = "MultiMasterConfiguration.xml";
            }
            if (dlgSave.ShowDialog() == DialogResult.OK)
            {
                // Save file and Path
                textBoxExpSuperBusConfigXML.Text = dlgSave.FileName;
                // Stored immediately; btnOk_Click copies the box again before the merge.
                lclExportProps.sSBCF_XML_file = textBoxExpSuperBusConfigXML.Text;

                // Move file path to the end of the text boxes
                PeriConfigUtility.MoveToTextBoxEnd(textBoxExpSuperBusConfigXML);
            }
        }
        /// <summary>
        /// Super or multi-master C picker; the title and default name follow the stored mode flag.
        /// </summary>
        private void btnBrowseExpSuperBcfC_Click(object sender, System.EventArgs e)
        {

            SaveFileDialog dlgSave = new System.Windows.Forms.SaveFileDialog();

            // Output Config file
            dlgSave.AddExtension = true;
            dlgSave.Filter = "C files (*.c)|*.c";
            // The flag is kept current by the radio button handlers.
            if (!lclExportProps.bMultiMasterBcfEnable)
            {
                dlgSave.Title = "Export Super Bus Configuration as C file";
                dlgSave.FileName = "SuperBusConfiguration.c";
            }
            else
            {
                dlgSave.Title = "Export Multi Master Configuration as C file";
                dlgSave.FileName = "MultiMasterConfiguration.c";
            }
            if (dlgSave.ShowDialog() == DialogResult.OK)
            {
                // Save file name
                textBoxExpSuperBusConfigC.Text = dlgSave.FileName;
                lclExportProps.sSBCF_C_file = textBoxExpSuperBusConfigC.Text;

                // Move file path to the end of the text boxes
                PeriConfigUtility.MoveToTextBoxEnd(textBoxExpSuperBusConfigC);

            }
        }

        //**********************************************************
        private void btnBCFAdd_Click(object sender, System.EventArgs e)
        {
            //Check if BCF number is 40 or more. return
            if (dgMergeBCFfiles.Rows.Count >= 40)  // Max of 40 Master allowed
            {
                // The limit is checked against the rows present before the dialog opens.
                SigmaMessageBox.Show("You can't import more than 40 BCF files.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Open file browse dialog
            OpenFileDialog dlgOpen = new System.Windows.Forms.OpenFileDialog();

            dlgOpen.AddExtension = true;
            dlgOpen.Filter = "XML files|*.xml";
            // Only XML files are offered, matching the root element check done at export.
            dlgOpen.Title = "Select BCF files";
            dlgOpen.FileName = "";
            // Several files can be picked at once; each is appended in the order returned by the
            // dialog.
            dlgOpen.Multiselect = true;

            // Cancelling adds nothing.
            if (dlgOpen.ShowDialog() == DialogResult.OK)
            {
                // Holds the scroll bar state from before the last added row, compared below to
                // spot the bar appearing.
                Boolean lclScrollPre = false;
                try
                {
                    // Each picked file gets a grid row and a list entry, in the same order,
                    // keeping rows and list indexes matched.
                    foreach (string sFileName in dlgOpen.FileNames)
                    {
                        FileInfo currentFile = new FileInfo(sFileName);

                        // Scrollbar state is taken before each row is added so the width change
                        // below happens only when the bar first appears.
                        lclScrollPre = dgMergeBCFfiles.Controls.OfType<VScrollBar>().First().Visible;

                        dgMergeBCFfiles.Rows.Add();

                        // The shown index is the new row count; with two rows already present, the
                        // next row shows 3.
                        dgMergeBCFfiles.Rows[dgMergeBCFfiles.Rows.Count - 1].Cells[0].Value = dgMergeBCFfiles.Rows.Count;
                        dgMergeBCFfiles.Rows[dgMergeBCFfiles.Rows.Count - 1].Cells[1].Value = currentFile.Name;
                        // New rows are never the default; the default column starts unticked.
                        dgMergeBCFfiles.Rows[dgMergeBCFfiles.Rows.Count - 1].Cells[2].Value = false;
                        // The full path goes to the hidden column that the export reads.
                        dgMergeBCFfiles.Rows[dgMergeBCFfiles.Rows.Count - 1].Cells[3].Value = currentFile.FullName;

                        // Selection is cleared so no new row is left selected for the move and
                        // remove buttons.
                        dgMergeBCFfiles.ClearSelection();

                        //Add to the list to process during Export
                        lclExportProps.sInputBCFFileNames.Add(sFileName);
                    }

                    // When the vertical scrollbar first appears the grid is widened by its width
                    // (less 2 pixels) so the columns keep their room; removal reverses this.
                    if ((dgMergeBCFfiles.Controls.OfType<VScrollBar>().First().Visible) && (!lclScrollPre))
                    {
                        // With a 17-pixel scroll bar, for example, the grid grows by 15 pixels.
                        dgMergeBCFfiles.Width = dgMergeBCFfiles.Width + SystemInformation.VerticalScrollBarWidth - 2;
                    }

                    // Enable super bus configuration outputs
                    if (dgMergeBCFfiles.Rows.Count > 1)
                    {
                        // Same two-file threshold as in LoadInputBCFfileNames.
                        textBoxExpSuperBusConfigC.Enabled = true;
                        textBoxExpSuperBusConfigXML.Enabled = true;
                        btnBrowseExpSuperBcfXML.Enabled = true;
                        btnBrowseExpSuperBcfC.Enabled = true;
                        dgMergeBCFfiles.Rows[dgMergeBCFfiles.Rows.Count - 1].Cells[2].ReadOnly = false;
                    }
                    else
                    {
                        // A single row leaves the merge outputs disabled.
                        textBoxExpSuperBusConfigC.Enabled = false;
                        textBoxExpSuperBusConfigXML.Enabled = false;
                        btnBrowseExpSuperBcfXML.Enabled = false;
                        btnBrowseExpSuperBcfC.Enabled = false;
                    }
                    // Alternating rows share the window background so all rows look the same.
                    dgMergeBCFfiles.AlternatingRowsDefaultCellStyle.BackColor = SystemColors.Window;
                }
                catch (Exception ex)
                {
                    // Rows and list entries added before the failure stay in place.
                    SigmaMessageBox.Show("An error occured while trying to import file...." + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }
        /// <summary>
        /// Removes the first selected row (the grid allows only one) and keeps the file list,
        /// default index and row numbers in step with it.
        /// </summary>
        private void btnBCFRemove_Click(object sender, System.EventArgs e)
        {
            //Check if any BCF file is selected. return
            //else remove the BCF from the list
            int nIdxSelected = -1;
            // Scroll bar state before removal, used for the width undo below.
            Boolean lclScrollPre = false;
            // Rows are scanned from the top and only the first selected row is removed.
            for (int k = 0; k < dgMergeBCFfiles.Rows.Count; k++)
            {
                if (dgMergeBCFfiles.Rows[k].Selected)
                {
                    // The file list is indexed by row, so row k's path is taken from the list by
                    // the same index.
                    string sFName = lclExportProps.sInputBCFFileNames[k];

                    // Remove from the list 
                    lclExportProps.sInputBCFFileNames.Remove(sFName);

                    // Update default index
                    if (lclExportProps.nDefaultBCFIndex == k)
                    {
                        // Removing the default row leaves no default.
                        lclExportProps.nDefaultBCFIndex = 0xFF;
                    }
                    else if (((lclExportProps.nDefaultBCFIndex > k) && (lclExportProps.nDefaultBCFIndex != 0xFF)))
                    {
                        // A default below the removed row moves up one: default 3, remove row 1,
                        // new default 2.
                        lclExportProps.nDefaultBCFIndex--;
                    }

                    lclScrollPre = dgMergeBCFfiles.Controls.OfType<VScrollBar>().First().Visible;

                    // The row is removed after the list entry, so both shrink together and indexes
                    // stay matched.
                    dgMergeBCFfiles.Rows.RemoveAt(k);
                    nIdxSelected = k;
                    // Stops after one removal; the loop index would be stale after RemoveAt.
                    break;
                }
            }

            if (nIdxSelected != -1)
            {
                // Update indexes
                for (int m = (int)nIdxSelected; m < dgMergeBCFfiles.Rows.Count; m++)
                {
                    // Renumbers from the removed position: removing row 1 of four gives rows 1 and
                    // 2 the shown indexes 2 and 3.
                    dgMergeBCFfiles.Rows[m].Cells[0].Value = m + 1;
                }
            }
            // Narrows the grid back by the amount added in btnBCFAdd_Click once the scrollbar goes
            // away.
            if ((lclScrollPre) && (!dgMergeBCFfiles.Controls.OfType<VScrollBar>().First().Visible))
            {
                // Subtracts the same amount that btnBCFAdd_Click added.
                dgMergeBCFfiles.Width = dgMergeBCFfiles.Width - (SystemInformation.VerticalScrollBarWidth - 2);
            }
        }

        /// <summary>
        /// Swaps the selected row with the one above in both the grid and the file list; the top
        /// row cannot move up.
        /// </summary>
        private void btnBCFMoveUp_Click(object sender, System.EventArgs e)
        {
            // Scans for the selected row; the top row fails the k - 1 check and does not move.
            for (int k = 0; k < dgMergeBCFfiles.Rows.Count; k++)
            {
                if ((dgMergeBCFfiles.Rows[k].Selected) && (k - 1 >= 0))
                {
                    DataGridViewRow LclrowElement;
                    string sFName;

                    // The row object itself is moved, so its cells, including the default tick, go
                    // with it.
                    LclrowElement = dgMergeBCFfiles.Rows[k];
                    sFName = lclExportProps.sInputBCFFileNames[k];

                    // Remove from the list 
                    lclExportProps.sInputBCFFileNames.Remove(sFName);

                    // Update default index
                    if (lclExportProps.nDefaultBCFIndex == k)
                    {
                        // The default follows the moved row: default 2 moving up becomes 1.
                        lclExportProps.nDefaultBCFIndex = (byte)(k - 1);
                    }
                    else if (((lclExportProps.nDefaultBCFIndex == k - 1) && (lclExportProps.nDefaultBCFIndex != 0xFF)))
                    {
                        // The row above moves down one place, so a default there shifts: k 2,
                        // default 1 becomes 2.
                        lclExportProps.nDefaultBCFIndex++;
                    }

                    // Remove a Master Row
                    dgMergeBCFfiles.Rows.Remove(LclrowElement);

                    // The list entry is reinserted at the same index as the row below, keeping row
                    // k matched to entry k.
                    lclExportProps.sInputBCFFileNames.Insert((k - 1), sFName);
                    // Insert a master row
                    dgMergeBCFfiles.Rows.Insert((k - 1), LclrowElement);

                    //Update the Master's columns 0 (MS numbers) and 1(name) of selected and the one above
                    dgMergeBCFfiles.Rows[k - 1].Cells[0].Value = k;
                    // Only the two swapped rows need new shown indexes; k is 0-based, so the shown
                    // values are k and k + 1.
                    dgMergeBCFfiles.Rows[k].Cells[0].Value = k + 1;

                    //Set selection of row to the one changed just now.
                    dgMergeBCFfiles.ClearSelection();
                    // The moved row stays selected, so repeated clicks keep moving it up.
                    dgMergeBCFfiles.Rows[k - 1].Selected = true;
                    // One move per click; without the break the moved row could be found and moved
                    // again.
                    break;
                }
            }
        }

        /// <summary>
        /// Swaps the selected row with the one below in both the grid and the file list; the last
        /// row cannot move down.
        /// </summary>
        private void btnBCFMoveDown_Click(object sender, System.EventArgs e)
        {
            for (int k = 0; k < dgMergeBCFfiles.Rows.Count; k++)
            {
                // The last row fails the k + 1 check and does not move.
                if ((dgMergeBCFfiles.Rows[k].Selected) && ((k + 1) < dgMergeBCFfiles.Rows.Count))
                {
                    DataGridViewRow LclrowElement;
                    string sFName;

                    // The whole row object moves, so its cells go with it.
                    LclrowElement = dgMergeBCFfiles.Rows[k];
                    sFName = lclExportProps.sInputBCFFileNames[k];

                    // Remove from the list 
                    lclExportProps.sInputBCFFileNames.Remove(sFName);

                    // Update default index
                    if (lclExportProps.nDefaultBCFIndex == k)
                    {
                        // The default follows the moved row down.
                        lclExportProps.nDefaultBCFIndex = (byte)(k + 1);
                    }
                    else if (((lclExportProps.nDefaultBCFIndex == k + 1) && (lclExportProps.nDefaultBCFIndex != 0xFF)))
                    {
                        // The row below moves up one place, so a default there shifts: k 1,
                        // default 2 becomes 1.
                        lclExportProps.nDefaultBCFIndex--;
                    }

                    // Remove a Master Row
                    dgMergeBCFfiles.Rows.Remove(LclrowElement);

                    // Reinserted after the removal, so index k + 1 is the neighbour's old place.
                    lclExportProps.sInputBCFFileNames.Insert((k + 1), sFName);
                    // Insert a master row
                    dgMergeBCFfiles.Rows.Insert((k + 1), LclrowElement);

                    //Update the Master's columns 0 (MS numbers) and 1(name) of selected and the one below
                    dgMergeBCFfiles.Rows[k + 1].Cells[0].Value = (k + 2);
                    // Shown indexes are 1-based: rows k and k + 1 show k + 1 and k + 2.
                    dgMergeBCFfiles.Rows[k].Cells[0].Value = k + 1;

                    //Set selection of row to the one changed just now.
                    dgMergeBCFfiles.ClearSelection();
                    // The moved row stays selected for repeated clicks.
                    dgMergeBCFfiles.Rows[k + 1].Selected = true;
                    break;
                }
            }
        }
        /// <summary>
        /// The default column is read-only and the grid edits only by code, so a click toggles the
        /// box here; at most one row is ticked.
        /// </summary>
        private void dgMergeBCFfiles_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // The column is found by name, so clicks on other columns are ignored.
            if (dgMergeBCFfiles.Columns[e.ColumnIndex].Name == "ClmDefaultOption")
            {
                //editing default option checkbox for BCF
                if (dgMergeBCFfiles.Rows.Count != 0)
                {
                    //editing default option checkbox for BCF
                    bool currState = (bool)(dgMergeBCFfiles.Rows[dgMergeBCFfiles.CurrentCell.RowIndex].Cells[2].Value);
                    // Rows are always created with false in this column, so the bool cast reads a
                    // value set by code.
                    dgMergeBCFfiles.Rows[dgMergeBCFfiles.CurrentCell.RowIndex].Cells[2].Value = !currState;

                    if (!currState)
                    {
                        // Ticking stores this row as default and unticks all others; unticking
                        // leaves no default, stored as 0xFF.
                        lclExportProps.nDefaultBCFIndex = (byte)dgMergeBCFfiles.CurrentCell.RowIndex;
                        //remove default option from other rows
                        for (int i = 0; i < dgMergeBCFfiles.Rows.Count; i++)
                        {
                            // Unticks every other row so at most one default exists, matching the
                            // single stored index.
                            if (i != dgMergeBCFfiles.CurrentCell.RowIndex)
                                dgMergeBCFfiles.Rows[i].Cells[2].Value = false;
                        }
                    }
                    else if (currState)
                    {
                        // Unticking the current default clears the stored index.
                        lclExportProps.nDefaultBCFIndex = 0xFF;
                    }
                }
            }
        }

        /// <summary>
        /// Normalises the version to x.y.z when leaving the box and stores it for the current tab.
        /// '.', ',' and ':' all split, so "01,2:3" becomes "1.2.3".
        /// </summary>
        private void textBoxVersion_Leave(object sender, System.EventArgs e)
        {
            string sVer = "";
            // Any of these separators splits the parts, so "1,2.3" is accepted.
            char[] cDel = new char[] { '.', ',', ':' };
            string[] stVer;
            int n1, n2, n3;
            n1 = n2 = n3 = 0;

            // An empty box is left empty and nothing is stored.
            if (textBoxVersion.Text != "")
            {
                stVer = textBoxVersion.Text.Split(cDel, 3);
                try
                {
                    // Fewer than three parts throws on the missing index, which is caught below as
                    // invalid input.
                    n1 = int.Parse(stVer[0]);
                    n2 = int.Parse(stVer[1]);
                    n3 = int.Parse(stVer[2]);

                    // Parsing drops leading zeros, so "01.02.3" becomes "1.2.3".
                    textBoxVersion.Text = sVer + n1.ToString() + "." + n2.ToString() + "." + n3.ToString();
                }
                catch
                {
                    SigmaMessageBox.Show("Please enter a valid version (x.y.z) of version of BusConfig xml file."+
                                        "Where, x, y, z are integers", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // On a bad version the text is left as typed and no stored version is changed.
                    return;
                }

                // The stored field is chosen by tab, matching where tbCtrl..._SelectedIndexChanged
                // reads it back.
                if (tbCtrlA2BConfigExport.SelectedTab == tbCtrlA2BConfigExport.TabPages["tbPgBCF"])
                {
                    // The inner sub-tab decides between the single and super versions.
                    if (tbCtrlBCF_SBCFexport.SelectedTab == tbCtrlBCF_SBCFexport.TabPages["tbPgBCFsubtab"])
                    {
                        lclExportProps.sBCFVersionNumber = textBoxVersion.Text;
                    }
                    else
                    {
                        lclExportProps.sSBCFVersionNumber = textBoxVersion.Text;
                    }
                }
                else if (tbCtrlA2BConfigExport.SelectedTab == tbCtrlA2BConfigExport.TabPages["tbPgI2CList"])
                {
                    lclExportProps.sI2ClistVersionNumber = textBoxVersion.Text;
                }
                else if (tbCtrlA2BConfigExport.SelectedTab == tbCtrlA2BConfigExport.TabPages["tbPgGraphData"])
                {
                    lclExportProps.sGraphDataVersionNumber = textBoxVersion.Text;
                }
            }
        }

        /// <summary>
        /// KeyPreview is on for the form, so pressing D anywhere in the dialog adds back the graph
        /// data tab removed in the constructor.
        /// </summary>
        private void adi_a2b_export_win_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Show the graph data tab
            if (e.KeyCode == Keys.D)
            {
                // Adds the page back as the last tab; the version and OK logic find it by name.
                tbCtrlA2BConfigExport.Controls.Add(tbPgGraphData);
            }
        }

        /// <summary>
        /// The two radio buttons are kept as exact opposites, and the mode flag follows the
        /// multi-master one.
        /// </summary>
        private void rbSuperBCF_CheckedChanged(object sender, System.EventArgs e)
        {
            // Setting the other button raises its handler only when its value changes, so the pair
            // settles after one round.
            rbMultiMaster.Checked = !rbSuperBCF.Checked;
            // Stores the mode from the multi-master button, whichever button was clicked.
            lclExportProps.bMultiMasterBcfEnable = rbMultiMaster.Checked;
            // Layout change.
            LayoutChange();
        }

        private void rbMultiMaster_CheckedChanged(object sender, System.EventArgs e)
        {
            // Mirror of the super handler, keeping both buttons opposite.
            rbSuperBCF.Checked = !rbMultiMaster.Checked;
            lclExportProps.bMultiMasterBcfEnable = rbMultiMaster.Checked;
            // Layout change.
            LayoutChange();

        }
        /// <summary>
        /// Multi-master has no default entry, so the default column is hidden; super BCF shows it
        /// at width 45.
        /// </summary>
        private void LayoutChange()
        {
            // Super BCF mode shows the default column, since one input can be marked default.
            if (rbSuperBCF.Checked)
            {
                lblSuperBusConfigXML.Text = "Export super bus configuration as xml file";
                lblSuperBusConfigC.Text = "Export super bus configuration as c file";
                ClmDefaultOption.Visible = true;
                // Restores the width, which hiding does not keep as a layout value.
                ClmDefaultOption.Width = 45;

            }
            else
            {
                lblSuperBusConfigXML.Text = "Export multi master configuration as xml file";
                lblSuperBusConfigC.Text = "Export multi master configuration as c file";
                // Multi-master hides the column, though nDefaultBCFIndex is still passed on.
                ClmDefaultOption.Visible = false;
            }

        }
        #endregion



        #region Windows Form Designer generated code
        /// <summary>
        /// Owns toolTip1, which is disposed together with it in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tbCtrlA2BConfigExport;
        private System.Windows.Forms.TabPage tbPgBCF;
        private System.Windows.Forms.TabPage tbPgI2CList;
        /// <summary>
        /// Removed from the tab control at construction and added back by the D key.
        /// </summary>
        private System.Windows.Forms.TabPage tbPgGraphData;
        private System.Windows.Forms.Label lblVersion;
        /// <summary>
        /// One version box shared by all pages; tab switches reload it and Leave stores it for the
        /// current page.
        /// </summary>
        public System.Windows.Forms.TextBox textBoxVersion;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TabControl tbCtrlBCF_SBCFexport;
        private System.Windows.Forms.TabPage tbPgBCFsubtab;
        private System.Windows.Forms.TabPage tbPgSBCF;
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
        private System.Windows.Forms.Label lblI2CCmdLstCpath;
        private System.Windows.Forms.Label lblI2CCmdLstXMLpath;
        private System.Windows.Forms.TextBox textBoxExpI2cH;
        private System.Windows.Forms.Button btnBrowseExpI2cH;
        private System.Windows.Forms.TextBox textBoxExpI2cXML;
        private System.Windows.Forms.Button btnBrowseExpI2cXML;
        private System.Windows.Forms.CheckBox chkBxI2COptimizeForMem;
        public System.Windows.Forms.CheckBox chkBxI2CModifiedA2BRegCmmdsOnly;
        public System.Windows.Forms.CheckBox chkBI2CAddPeriI2Ccmmds;
        private System.Windows.Forms.Label lblGraphDataC;
        private System.Windows.Forms.Label lblGraphDataH;
        private System.Windows.Forms.TextBox textBoxExpGraphC;
        private System.Windows.Forms.Button btnBrowseExpGraphC;
        private System.Windows.Forms.TextBox textBoxExpGraphH;
        private System.Windows.Forms.Button btnBrowseExpGraphH;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Compress box for the single export; shown only while optimize for memory is ticked.
        /// </summary>
        private System.Windows.Forms.CheckBox chkBxBdd;
        private System.Windows.Forms.RadioButton rbMultiMaster;
        private System.Windows.Forms.RadioButton rbSuperBCF;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Compress box for the super and multi-master exports, under the same rule.
        /// </summary>
        private System.Windows.Forms.CheckBox chkBxSuperBdd;
        private System.Windows.Forms.CheckBox chkBxSBCFOptimizeForMem;
        private System.Windows.Forms.TextBox textBoxExpSuperBusConfigC;
        private System.Windows.Forms.Button btnBrowseExpSuperBcfC;
        private System.Windows.Forms.Label lblSuperBusConfigC;
        private System.Windows.Forms.Label lblSuperBusConfigXML;
        private System.Windows.Forms.Button btnBrowseExpSuperBcfXML;
        private System.Windows.Forms.TextBox textBoxExpSuperBusConfigXML;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Columns: 0 shown index, 1 file name, 2 default tick, 3 hidden full path.
        /// </summary>
        private System.Windows.Forms.DataGridView dgMergeBCFfiles;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSerialNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmBCFName;
        /// <summary>
        /// Read-only tick column toggled only by dgMergeBCFfiles_CellContentClick.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn ClmDefaultOption;
        /// <summary>
        /// Hidden, but its value is the path each merge import opens.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ClmBCFPath;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // components is null only if InitializeComponent has not run.
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // The base Form disposes its child controls.
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(adi_a2b_export_win));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.lblBusConfigC = new System.Windows.Forms.Label();
            this.textBoxExpBusConfigC = new System.Windows.Forms.TextBox();
            this.btnBrowseExpBcfC = new System.Windows.Forms.Button();
            this.tbPgSBCF = new System.Windows.Forms.TabPage();
            this.rbMultiMaster = new System.Windows.Forms.RadioButton();
            this.rbSuperBCF = new System.Windows.Forms.RadioButton();
            this.btnBCFMoveUp = new System.Windows.Forms.Button();
            this.btnBCFMoveDown = new System.Windows.Forms.Button();
            this.btnBCFRemove = new System.Windows.Forms.Button();
            this.btnBCFAdd = new System.Windows.Forms.Button();
            this.tbPgI2CList = new System.Windows.Forms.TabPage();
            this.lblI2CCmdLstCpath = new System.Windows.Forms.Label();
            this.lblI2CCmdLstXMLpath = new System.Windows.Forms.Label();
            this.textBoxExpI2cH = new System.Windows.Forms.TextBox();
            this.btnBrowseExpI2cH = new System.Windows.Forms.Button();
            this.textBoxExpI2cXML = new System.Windows.Forms.TextBox();
            this.btnBrowseExpI2cXML = new System.Windows.Forms.Button();
            this.chkBxI2COptimizeForMem = new System.Windows.Forms.CheckBox();
            this.chkBxI2CModifiedA2BRegCmmdsOnly = new System.Windows.Forms.CheckBox();
            this.chkBI2CAddPeriI2Ccmmds = new System.Windows.Forms.CheckBox();
            this.tbPgGraphData = new System.Windows.Forms.TabPage();
            this.lblGraphDataH = new System.Windows.Forms.Label();
            this.textBoxExpGraphC = new System.Windows.Forms.TextBox();
            this.btnBrowseExpGraphC = new System.Windows.Forms.Button();
            this.textBoxExpGraphH = new System.Windows.Forms.TextBox();
            this.btnBrowseExpGraphH = new System.Windows.Forms.Button();
            this.lblGraphDataC = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.textBoxVersion = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkBxSuperBdd = new System.Windows.Forms.CheckBox();
            this.chkBxSBCFOptimizeForMem = new System.Windows.Forms.CheckBox();
            this.btnBrowseExpSuperBcfC = new System.Windows.Forms.Button();
            this.lblSuperBusConfigXML = new System.Windows.Forms.Label();
            this.textBoxExpSuperBusConfigXML = new System.Windows.Forms.TextBox();
            this.btnBrowseExpSuperBcfXML = new System.Windows.Forms.Button();
            this.lblSuperBusConfigC = new System.Windows.Forms.Label();
            this.textBoxExpSuperBusConfigC = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ClmBCFPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDefaultOption = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ClmBCFName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSerialNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgMergeBCFfiles = new System.Windows.Forms.DataGridView();
            this.tbCtrlA2BConfigExport.SuspendLayout();
            this.tbPgBCF.SuspendLayout();
            this.tbCtrlBCF_SBCFexport.SuspendLayout();
            this.tbPgBCFsubtab.SuspendLayout();
            this.tbPgSBCF.SuspendLayout();
            this.tbPgI2CList.SuspendLayout();
            this.tbPgGraphData.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMergeBCFfiles)).BeginInit();
            this.SuspendLayout();
            // 
            // tbCtrlA2BConfigExport
            // 
            this.tbCtrlA2BConfigExport.Controls.Add(this.tbPgBCF);
            this.tbCtrlA2BConfigExport.Controls.Add(this.tbPgI2CList);
            this.tbCtrlA2BConfigExport.Controls.Add(this.tbPgGraphData);
            this.tbCtrlA2BConfigExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCtrlA2BConfigExport.Location = new System.Drawing.Point(0, 0);
            this.tbCtrlA2BConfigExport.Name = "tbCtrlA2BConfigExport";
            this.tbCtrlA2BConfigExport.SelectedIndex = 0;
            this.tbCtrlA2BConfigExport.Size = new System.Drawing.Size(483, 413);
            this.tbCtrlA2BConfigExport.TabIndex = 0;
            // 
            // tbPgBCF
            // 
            this.tbPgBCF.Controls.Add(this.tbCtrlBCF_SBCFexport);
            this.tbPgBCF.Location = new System.Drawing.Point(4, 22);
            this.tbPgBCF.Name = "tbPgBCF";
            this.tbPgBCF.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgBCF.Size = new System.Drawing.Size(475, 387);
            this.tbPgBCF.TabIndex = 0;
            this.tbPgBCF.Text = "BCF Export";
            this.tbPgBCF.UseVisualStyleBackColor = true;
            // 
            // tbCtrlBCF_SBCFexport
            // 
            this.tbCtrlBCF_SBCFexport.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tbCtrlBCF_SBCFexport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCtrlBCF_SBCFexport.Controls.Add(this.tbPgBCFsubtab);
            this.tbCtrlBCF_SBCFexport.Controls.Add(this.tbPgSBCF);
            this.tbCtrlBCF_SBCFexport.Location = new System.Drawing.Point(3, 0);
            this.tbCtrlBCF_SBCFexport.Name = "tbCtrlBCF_SBCFexport";
            this.tbCtrlBCF_SBCFexport.SelectedIndex = 0;
            this.tbCtrlBCF_SBCFexport.Size = new System.Drawing.Size(472, 315);
            this.tbCtrlBCF_SBCFexport.TabIndex = 0;
            // 
            // tbPgBCFsubtab
            // 
            this.tbPgBCFsubtab.BackColor = System.Drawing.Color.MintCream;
            this.tbPgBCFsubtab.Controls.Add(this.chkBxBdd);
            this.tbPgBCFsubtab.Controls.Add(this.chkBxBCFOptimizeForMem);
            this.tbPgBCFsubtab.Controls.Add(this.lblBusConfigXML);
            this.tbPgBCFsubtab.Controls.Add(this.textBoxExpBusConfigXML);
            this.tbPgBCFsubtab.Controls.Add(this.btnBrowseExpBcfXML);
            this.tbPgBCFsubtab.Controls.Add(this.lblBusConfigH);
            this.tbPgBCFsubtab.Controls.Add(this.textBoxExpBusConfigH);
            this.tbPgBCFsubtab.Controls.Add(this.btnBrowseExpBcfH);
            this.tbPgBCFsubtab.Controls.Add(this.lblBusConfigC);
            this.tbPgBCFsubtab.Controls.Add(this.textBoxExpBusConfigC);
            this.tbPgBCFsubtab.Controls.Add(this.btnBrowseExpBcfC);
            this.tbPgBCFsubtab.Location = new System.Drawing.Point(4, 4);
            this.tbPgBCFsubtab.Name = "tbPgBCFsubtab";
            this.tbPgBCFsubtab.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgBCFsubtab.Size = new System.Drawing.Size(464, 289);
            this.tbPgBCFsubtab.TabIndex = 0;
            this.tbPgBCFsubtab.Text = "Bus Configuration";
            // 
            // chkBxBdd
            // 
            this.chkBxBdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkBxBdd.AutoSize = true;
            this.chkBxBdd.BackColor = System.Drawing.Color.Transparent;
            this.chkBxBdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxBdd.Location = new System.Drawing.Point(215, 264);
            this.chkBxBdd.Name = "chkBxBdd";
            this.chkBxBdd.Size = new System.Drawing.Size(122, 17);
            this.chkBxBdd.TabIndex = 40;
            this.chkBxBdd.Text = "Compress Tables";
            this.toolTip1.SetToolTip(this.chkBxBdd, "Compress Stage3 and all Stage4 tables");
            this.chkBxBdd.UseVisualStyleBackColor = false;
            this.chkBxBdd.CheckedChanged += new System.EventHandler(this.chkBxBCFOptimizeForMem_CheckedChanged);
            // 
            // chkBxBCFOptimizeForMem
            // 
            this.chkBxBCFOptimizeForMem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkBxBCFOptimizeForMem.AutoSize = true;
            this.chkBxBCFOptimizeForMem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxBCFOptimizeForMem.Location = new System.Drawing.Point(18, 264);
            this.chkBxBCFOptimizeForMem.Name = "chkBxBCFOptimizeForMem";
            this.chkBxBCFOptimizeForMem.Size = new System.Drawing.Size(181, 17);
            this.chkBxBCFOptimizeForMem.TabIndex = 40;
            this.chkBxBCFOptimizeForMem.Text = "Optimize For Memory Usage";
            this.toolTip1.SetToolTip(this.chkBxBCFOptimizeForMem, "Optimize for Memory Usage in the Slave");
            this.chkBxBCFOptimizeForMem.UseVisualStyleBackColor = true;
            this.chkBxBCFOptimizeForMem.CheckedChanged += new System.EventHandler(this.chkBxBCFOptimizeForMem_CheckedChanged);
            // 
            // lblBusConfigXML
            // 
            this.lblBusConfigXML.AutoSize = true;
            this.lblBusConfigXML.Location = new System.Drawing.Point(8, 34);
            this.lblBusConfigXML.Name = "lblBusConfigXML";
            this.lblBusConfigXML.Size = new System.Drawing.Size(160, 13);
            this.lblBusConfigXML.TabIndex = 39;
            this.lblBusConfigXML.Text = "Export bus configuration as XML";
            // 
            // textBoxExpBusConfigXML
            // 
            this.textBoxExpBusConfigXML.Location = new System.Drawing.Point(10, 51);
            this.textBoxExpBusConfigXML.Name = "textBoxExpBusConfigXML";
            this.textBoxExpBusConfigXML.Size = new System.Drawing.Size(347, 20);
            this.textBoxExpBusConfigXML.TabIndex = 38;
            // 
            // btnBrowseExpBcfXML
            // 
            this.btnBrowseExpBcfXML.Location = new System.Drawing.Point(363, 49);
            this.btnBrowseExpBcfXML.Name = "btnBrowseExpBcfXML";
            this.btnBrowseExpBcfXML.Size = new System.Drawing.Size(64, 23);
            this.btnBrowseExpBcfXML.TabIndex = 37;
            this.btnBrowseExpBcfXML.Text = "Browse...";
            this.btnBrowseExpBcfXML.UseVisualStyleBackColor = true;
            // 
            // lblBusConfigH
            // 
            this.lblBusConfigH.AutoSize = true;
            this.lblBusConfigH.Location = new System.Drawing.Point(10, 187);
            this.lblBusConfigH.Name = "lblBusConfigH";
            this.lblBusConfigH.Size = new System.Drawing.Size(164, 13);
            this.lblBusConfigH.TabIndex = 36;
            this.lblBusConfigH.Text = "Export bus configuration as H";
            this.lblBusConfigH.Visible = false;
            // 
            // textBoxExpBusConfigH
            // 
            this.textBoxExpBusConfigH.Location = new System.Drawing.Point(10, 204);
            this.textBoxExpBusConfigH.Name = "textBoxExpBusConfigH";
            this.textBoxExpBusConfigH.Size = new System.Drawing.Size(347, 20);
            this.textBoxExpBusConfigH.TabIndex = 35;
            this.textBoxExpBusConfigH.Visible = false;
            // 
            // btnBrowseExpBcfH
            // 
            this.btnBrowseExpBcfH.Location = new System.Drawing.Point(363, 202);
            this.btnBrowseExpBcfH.Name = "btnBrowseExpBcfH";
            this.btnBrowseExpBcfH.Size = new System.Drawing.Size(64, 23);
            this.btnBrowseExpBcfH.TabIndex = 34;
            this.btnBrowseExpBcfH.Text = "Browse...";
            this.btnBrowseExpBcfH.UseVisualStyleBackColor = true;
            this.btnBrowseExpBcfH.Visible = false;
            // 
            // lblBusConfigC
            // 
            this.lblBusConfigC.AutoSize = true;
            this.lblBusConfigC.Location = new System.Drawing.Point(10, 109);
            this.lblBusConfigC.Name = "lblBusConfigC";
            this.lblBusConfigC.Size = new System.Drawing.Size(145, 13);
            this.lblBusConfigC.TabIndex = 33;
            this.lblBusConfigC.Text = "Export bus configuration as C";
            // 
            // textBoxExpBusConfigC
            // 
            this.textBoxExpBusConfigC.Location = new System.Drawing.Point(10, 126);
            this.textBoxExpBusConfigC.Name = "textBoxExpBusConfigC";
            this.textBoxExpBusConfigC.Size = new System.Drawing.Size(347, 20);
            this.textBoxExpBusConfigC.TabIndex = 32;
            // 
            // btnBrowseExpBcfC
            // 
            this.btnBrowseExpBcfC.Location = new System.Drawing.Point(363, 124);
            this.btnBrowseExpBcfC.Name = "btnBrowseExpBcfC";
            this.btnBrowseExpBcfC.Size = new System.Drawing.Size(64, 23);
            this.btnBrowseExpBcfC.TabIndex = 31;
            this.btnBrowseExpBcfC.Text = "Browse...";
            this.btnBrowseExpBcfC.UseVisualStyleBackColor = true;
            // 
            // tbPgSBCF
            // 
            this.tbPgSBCF.BackColor = System.Drawing.Color.MintCream;
            this.tbPgSBCF.Controls.Add(this.panel2);
            this.tbPgSBCF.Controls.Add(this.panel1);
            this.tbPgSBCF.Controls.Add(this.rbMultiMaster);
            this.tbPgSBCF.Controls.Add(this.rbSuperBCF);
            this.tbPgSBCF.Controls.Add(this.btnBCFMoveUp);
            this.tbPgSBCF.Controls.Add(this.btnBCFMoveDown);
            this.tbPgSBCF.Controls.Add(this.btnBCFRemove);
            this.tbPgSBCF.Controls.Add(this.btnBCFAdd);
            this.tbPgSBCF.Location = new System.Drawing.Point(4, 4);
            this.tbPgSBCF.Name = "tbPgSBCF";
            this.tbPgSBCF.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgSBCF.Size = new System.Drawing.Size(464, 289);
            this.tbPgSBCF.TabIndex = 1;
            this.tbPgSBCF.Text = "Super Bus Configuration";
            // 
            // rbMultiMaster
            // 
            this.rbMultiMaster.AutoSize = true;
            this.rbMultiMaster.Location = new System.Drawing.Point(107, 6);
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
            this.rbSuperBCF.Location = new System.Drawing.Point(5, 6);
            this.rbSuperBCF.Name = "rbSuperBCF";
            this.rbSuperBCF.Size = new System.Drawing.Size(76, 17);
            this.rbSuperBCF.TabIndex = 60;
            this.rbSuperBCF.TabStop = true;
            this.rbSuperBCF.Text = "Super BCF";
            this.rbSuperBCF.UseVisualStyleBackColor = true;
            this.rbSuperBCF.CheckedChanged += new System.EventHandler(this.rbSuperBCF_CheckedChanged);
            // 
            // btnBCFMoveUp
            // 
            this.btnBCFMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("btnBCFMoveUp.Image")));
            this.btnBCFMoveUp.Location = new System.Drawing.Point(407, 6);
            this.btnBCFMoveUp.Name = "btnBCFMoveUp";
            this.btnBCFMoveUp.Size = new System.Drawing.Size(24, 24);
            this.btnBCFMoveUp.TabIndex = 51;
            this.btnBCFMoveUp.Text = "  ";
            this.toolTip1.SetToolTip(this.btnBCFMoveUp, "Move selected BCF file(s) to up");
            this.btnBCFMoveUp.UseVisualStyleBackColor = true;
            // 
            // btnBCFMoveDown
            // 
            this.btnBCFMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("btnBCFMoveDown.Image")));
            this.btnBCFMoveDown.Location = new System.Drawing.Point(437, 6);
            this.btnBCFMoveDown.Name = "btnBCFMoveDown";
            this.btnBCFMoveDown.Size = new System.Drawing.Size(24, 24);
            this.btnBCFMoveDown.TabIndex = 50;
            this.toolTip1.SetToolTip(this.btnBCFMoveDown, "Move selected BCF file(s) to down");
            this.btnBCFMoveDown.UseVisualStyleBackColor = true;
            // 
            // btnBCFRemove
            // 
            this.btnBCFRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnBCFRemove.Image")));
            this.btnBCFRemove.Location = new System.Drawing.Point(377, 6);
            this.btnBCFRemove.Name = "btnBCFRemove";
            this.btnBCFRemove.Size = new System.Drawing.Size(24, 24);
            this.btnBCFRemove.TabIndex = 49;
            this.btnBCFRemove.Text = "  ";
            this.toolTip1.SetToolTip(this.btnBCFRemove, "Remove selected BCF file(s)");
            this.btnBCFRemove.UseVisualStyleBackColor = true;
            // 
            // btnBCFAdd
            // 
            this.btnBCFAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnBCFAdd.Image")));
            this.btnBCFAdd.Location = new System.Drawing.Point(347, 6);
            this.btnBCFAdd.Name = "btnBCFAdd";
            this.btnBCFAdd.Size = new System.Drawing.Size(24, 24);
            this.btnBCFAdd.TabIndex = 48;
            this.toolTip1.SetToolTip(this.btnBCFAdd, "Add one or more BCF file(s) to this list");
            this.btnBCFAdd.UseVisualStyleBackColor = true;
            // 
            // tbPgI2CList
            // 
            this.tbPgI2CList.BackColor = System.Drawing.Color.MintCream;
            this.tbPgI2CList.Controls.Add(this.lblI2CCmdLstCpath);
            this.tbPgI2CList.Controls.Add(this.lblI2CCmdLstXMLpath);
            this.tbPgI2CList.Controls.Add(this.textBoxExpI2cH);
            this.tbPgI2CList.Controls.Add(this.btnBrowseExpI2cH);
            this.tbPgI2CList.Controls.Add(this.textBoxExpI2cXML);
            this.tbPgI2CList.Controls.Add(this.btnBrowseExpI2cXML);
            this.tbPgI2CList.Controls.Add(this.chkBxI2COptimizeForMem);
            this.tbPgI2CList.Controls.Add(this.chkBxI2CModifiedA2BRegCmmdsOnly);
            this.tbPgI2CList.Controls.Add(this.chkBI2CAddPeriI2Ccmmds);
            this.tbPgI2CList.Location = new System.Drawing.Point(4, 22);
            this.tbPgI2CList.Name = "tbPgI2CList";
            this.tbPgI2CList.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgI2CList.Size = new System.Drawing.Size(475, 387);
            this.tbPgI2CList.TabIndex = 1;
            this.tbPgI2CList.Text = "I2C List";
            // 
            // lblI2CCmdLstCpath
            // 
            this.lblI2CCmdLstCpath.AutoSize = true;
            this.lblI2CCmdLstCpath.Location = new System.Drawing.Point(15, 114);
            this.lblI2CCmdLstCpath.Name = "lblI2CCmdLstCpath";
            this.lblI2CCmdLstCpath.Size = new System.Drawing.Size(176, 13);
            this.lblI2CCmdLstCpath.TabIndex = 52;
            this.lblI2CCmdLstCpath.Text = "Export I2C command list as H";
            // 
            // lblI2CCmdLstXMLpath
            // 
            this.lblI2CCmdLstXMLpath.AutoSize = true;
            this.lblI2CCmdLstXMLpath.Location = new System.Drawing.Point(15, 38);
            this.lblI2CCmdLstXMLpath.Name = "lblI2CCmdLstXMLpath";
            this.lblI2CCmdLstXMLpath.Size = new System.Drawing.Size(190, 13);
            this.lblI2CCmdLstXMLpath.TabIndex = 51;
            this.lblI2CCmdLstXMLpath.Text = "Export I2C command list as XML";
            // 
            // textBoxExpI2cH
            // 
            this.textBoxExpI2cH.Location = new System.Drawing.Point(15, 131);
            this.textBoxExpI2cH.Name = "textBoxExpI2cH";
            this.textBoxExpI2cH.Size = new System.Drawing.Size(349, 20);
            this.textBoxExpI2cH.TabIndex = 46;
            // 
            // btnBrowseExpI2cH
            // 
            this.btnBrowseExpI2cH.Location = new System.Drawing.Point(370, 128);
            this.btnBrowseExpI2cH.Name = "btnBrowseExpI2cH";
            this.btnBrowseExpI2cH.Size = new System.Drawing.Size(64, 23);
            this.btnBrowseExpI2cH.TabIndex = 45;
            this.btnBrowseExpI2cH.Text = "Browse...";
            this.btnBrowseExpI2cH.UseVisualStyleBackColor = true;
            this.btnBrowseExpI2cH.Click += new System.EventHandler(this.btnBrowseExpI2cH_Click);
            // 
            // textBoxExpI2cXML
            // 
            this.textBoxExpI2cXML.Location = new System.Drawing.Point(15, 55);
            this.textBoxExpI2cXML.Name = "textBoxExpI2cXML";
            this.textBoxExpI2cXML.Size = new System.Drawing.Size(349, 20);
            this.textBoxExpI2cXML.TabIndex = 44;
            // 
            // btnBrowseExpI2cXML
            // 
            this.btnBrowseExpI2cXML.Location = new System.Drawing.Point(370, 53);
            this.btnBrowseExpI2cXML.Name = "btnBrowseExpI2cXML";
            this.btnBrowseExpI2cXML.Size = new System.Drawing.Size(64, 23);
            this.btnBrowseExpI2cXML.TabIndex = 43;
            this.btnBrowseExpI2cXML.Text = "Browse...";
            this.btnBrowseExpI2cXML.UseVisualStyleBackColor = true;
            this.btnBrowseExpI2cXML.Click += new System.EventHandler(this.btnBrowseExpI2cXML_Click);
            // 
            // chkBxI2COptimizeForMem
            // 
            this.chkBxI2COptimizeForMem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkBxI2COptimizeForMem.AutoSize = true;
            this.chkBxI2COptimizeForMem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxI2COptimizeForMem.Location = new System.Drawing.Point(26, 268);
            this.chkBxI2COptimizeForMem.Name = "chkBxI2COptimizeForMem";
            this.chkBxI2COptimizeForMem.Size = new System.Drawing.Size(181, 17);
            this.chkBxI2COptimizeForMem.TabIndex = 41;
            this.chkBxI2COptimizeForMem.Text = "Optimize For Memory Usage";
            this.toolTip1.SetToolTip(this.chkBxI2COptimizeForMem, "Optimize for Memory Usage in the Slave");
            this.chkBxI2COptimizeForMem.UseVisualStyleBackColor = true;
            this.chkBxI2COptimizeForMem.CheckedChanged += new System.EventHandler(this.chkBxI2COptimizeForMem_CheckedChanged);
            // 
            // chkBxI2CModifiedA2BRegCmmdsOnly
            // 
            this.chkBxI2CModifiedA2BRegCmmdsOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkBxI2CModifiedA2BRegCmmdsOnly.AutoSize = true;
            this.chkBxI2CModifiedA2BRegCmmdsOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxI2CModifiedA2BRegCmmdsOnly.Location = new System.Drawing.Point(25, 223);
            this.chkBxI2CModifiedA2BRegCmmdsOnly.Name = "chkBxI2CModifiedA2BRegCmmdsOnly";
            this.chkBxI2CModifiedA2BRegCmmdsOnly.Size = new System.Drawing.Size(198, 17);
            this.chkBxI2CModifiedA2BRegCmmdsOnly.TabIndex = 20;
            this.chkBxI2CModifiedA2BRegCmmdsOnly.Text = "Export list of modified Reg I2C Cmmds";
            this.toolTip1.SetToolTip(this.chkBxI2CModifiedA2BRegCmmdsOnly, "Create command list of only modified A2B registers");
            this.chkBxI2CModifiedA2BRegCmmdsOnly.UseVisualStyleBackColor = true;
            this.chkBxI2CModifiedA2BRegCmmdsOnly.CheckedChanged += new System.EventHandler(this.chkBxI2CModifiedA2BRegCmmdsOnly_CheckedChanged);
            // 
            // chkBI2CAddPeriI2Ccmmds
            // 
            this.chkBI2CAddPeriI2Ccmmds.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkBI2CAddPeriI2Ccmmds.AutoSize = true;
            this.chkBI2CAddPeriI2Ccmmds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBI2CAddPeriI2Ccmmds.Location = new System.Drawing.Point(25, 246);
            this.chkBI2CAddPeriI2Ccmmds.Name = "chkBI2CAddPeriI2Ccmmds";
            this.chkBI2CAddPeriI2Ccmmds.Size = new System.Drawing.Size(200, 17);
            this.chkBI2CAddPeriI2Ccmmds.TabIndex = 21;
            this.chkBI2CAddPeriI2Ccmmds.Text = "Export periperal I2C commands as well";
            this.toolTip1.SetToolTip(this.chkBI2CAddPeriI2Ccmmds, "Create command list of modified Reg as well as peripheral Reg I2C cmmds");
            this.chkBI2CAddPeriI2Ccmmds.UseVisualStyleBackColor = true;
            this.chkBI2CAddPeriI2Ccmmds.CheckedChanged += new System.EventHandler(this.chkBI2CAddPeriI2Ccmmds_CheckedChanged);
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
            this.tbPgGraphData.Size = new System.Drawing.Size(475, 387);
            this.tbPgGraphData.TabIndex = 2;
            this.tbPgGraphData.Text = "Graph Data";
            this.tbPgGraphData.Visible = false;
            // 
            // lblGraphDataH
            // 
            this.lblGraphDataH.AutoSize = true;
            this.lblGraphDataH.Location = new System.Drawing.Point(15, 114);
            this.lblGraphDataH.Name = "lblGraphDataH";
            this.lblGraphDataH.Size = new System.Drawing.Size(147, 13);
            this.lblGraphDataH.TabIndex = 62;
            this.lblGraphDataH.Text = "Export graph data as H file";
            // 
            // textBoxExpGraphC
            // 
            this.textBoxExpGraphC.Location = new System.Drawing.Point(15, 55);
            this.textBoxExpGraphC.Name = "textBoxExpGraphC";
            this.textBoxExpGraphC.Size = new System.Drawing.Size(349, 20);
            this.textBoxExpGraphC.TabIndex = 60;
            // 
            // btnBrowseExpGraphC
            // 
            this.btnBrowseExpGraphC.Location = new System.Drawing.Point(370, 53);
            this.btnBrowseExpGraphC.Name = "btnBrowseExpGraphC";
            this.btnBrowseExpGraphC.Size = new System.Drawing.Size(64, 23);
            this.btnBrowseExpGraphC.TabIndex = 59;
            this.btnBrowseExpGraphC.Text = "Browse...";
            this.btnBrowseExpGraphC.UseVisualStyleBackColor = true;
            this.btnBrowseExpGraphC.Click += new System.EventHandler(this.btnBrowseExpGraphC_Click);
            // 
            // textBoxExpGraphH
            // 
            this.textBoxExpGraphH.Location = new System.Drawing.Point(15, 131);
            this.textBoxExpGraphH.Name = "textBoxExpGraphH";
            this.textBoxExpGraphH.Size = new System.Drawing.Size(349, 20);
            this.textBoxExpGraphH.TabIndex = 58;
            // 
            // btnBrowseExpGraphH
            // 
            this.btnBrowseExpGraphH.Location = new System.Drawing.Point(370, 128);
            this.btnBrowseExpGraphH.Name = "btnBrowseExpGraphH";
            this.btnBrowseExpGraphH.Size = new System.Drawing.Size(64, 23);
            this.btnBrowseExpGraphH.TabIndex = 57;
            this.btnBrowseExpGraphH.Text = "Browse...";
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
            this.lblGraphDataC.Text = "Export graph data as C file";
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(13, 379);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(94, 13);
            this.lblVersion.TabIndex = 25;
            this.lblVersion.Text = "Configurations Ver:";
            this.toolTip1.SetToolTip(this.lblVersion, "Configuration files version info. x.y.z");
            // 
            // textBoxVersion
            // 
            this.textBoxVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxVersion.Location = new System.Drawing.Point(122, 376);
            this.textBoxVersion.Name = "textBoxVersion";
            this.textBoxVersion.Size = new System.Drawing.Size(46, 20);
            this.textBoxVersion.TabIndex = 24;
            this.textBoxVersion.Text = "1.0.0";
            this.toolTip1.SetToolTip(this.textBoxVersion, "Configuration files version info. x.y.z");
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(392, 374);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 23;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(311, 374);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 22;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkBxSuperBdd);
            this.panel1.Controls.Add(this.chkBxSBCFOptimizeForMem);
            this.panel1.Controls.Add(this.textBoxExpSuperBusConfigC);
            this.panel1.Controls.Add(this.btnBrowseExpSuperBcfC);
            this.panel1.Controls.Add(this.lblSuperBusConfigC);
            this.panel1.Controls.Add(this.lblSuperBusConfigXML);
            this.panel1.Controls.Add(this.btnBrowseExpSuperBcfXML);
            this.panel1.Controls.Add(this.textBoxExpSuperBusConfigXML);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 156);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(458, 130);
            this.panel1.TabIndex = 61;
            // 
            // chkBxSuperBdd
            // 
            this.chkBxSuperBdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkBxSuperBdd.AutoSize = true;
            this.chkBxSuperBdd.BackColor = System.Drawing.Color.Transparent;
            this.chkBxSuperBdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxSuperBdd.Location = new System.Drawing.Point(204, 106);
            this.chkBxSuperBdd.Name = "chkBxSuperBdd";
            this.chkBxSuperBdd.Size = new System.Drawing.Size(122, 17);
            this.chkBxSuperBdd.TabIndex = 69;
            this.chkBxSuperBdd.Text = "Compress Tables";
            this.toolTip1.SetToolTip(this.chkBxSuperBdd, "Compress Stage3 and all Stage4 tables");
            this.chkBxSuperBdd.UseVisualStyleBackColor = false;
            // 
            // chkBxSBCFOptimizeForMem
            // 
            this.chkBxSBCFOptimizeForMem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkBxSBCFOptimizeForMem.AutoSize = true;
            this.chkBxSBCFOptimizeForMem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBxSBCFOptimizeForMem.Location = new System.Drawing.Point(12, 105);
            this.chkBxSBCFOptimizeForMem.Name = "chkBxSBCFOptimizeForMem";
            this.chkBxSBCFOptimizeForMem.Size = new System.Drawing.Size(181, 17);
            this.chkBxSBCFOptimizeForMem.TabIndex = 68;
            this.chkBxSBCFOptimizeForMem.Text = "Optimize For Memory Usage";
            this.toolTip1.SetToolTip(this.chkBxSBCFOptimizeForMem, "Optimize for Memory Usage in the Slave");
            this.chkBxSBCFOptimizeForMem.UseVisualStyleBackColor = true;
            this.chkBxSBCFOptimizeForMem.CheckedChanged += new System.EventHandler(this.chkBxSBCFOptimizeForMem_CheckedChanged);
            // 
            // btnBrowseExpSuperBcfC
            // 
            this.btnBrowseExpSuperBcfC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseExpSuperBcfC.Location = new System.Drawing.Point(390, 72);
            this.btnBrowseExpSuperBcfC.Name = "btnBrowseExpSuperBcfC";
            this.btnBrowseExpSuperBcfC.Size = new System.Drawing.Size(61, 23);
            this.btnBrowseExpSuperBcfC.TabIndex = 67;
            this.btnBrowseExpSuperBcfC.Text = "Browse...";
            this.btnBrowseExpSuperBcfC.UseVisualStyleBackColor = true;
            // 
            // lblSuperBusConfigXML
            // 
            this.lblSuperBusConfigXML.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSuperBusConfigXML.AutoSize = true;
            this.lblSuperBusConfigXML.Location = new System.Drawing.Point(4, 10);
            this.lblSuperBusConfigXML.Name = "lblSuperBusConfigXML";
            this.lblSuperBusConfigXML.Size = new System.Drawing.Size(157, 13);
            this.lblSuperBusConfigXML.TabIndex = 66;
            this.lblSuperBusConfigXML.Text = "Export super bus";
            // 
            // textBoxExpSuperBusConfigXML
            // 
            this.textBoxExpSuperBusConfigXML.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxExpSuperBusConfigXML.Location = new System.Drawing.Point(7, 27);
            this.textBoxExpSuperBusConfigXML.Name = "textBoxExpSuperBusConfigXML";
            this.textBoxExpSuperBusConfigXML.Size = new System.Drawing.Size(378, 20);
            this.textBoxExpSuperBusConfigXML.TabIndex = 65;
            // 
            // btnBrowseExpSuperBcfXML
            // 
            this.btnBrowseExpSuperBcfXML.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseExpSuperBcfXML.Location = new System.Drawing.Point(390, 25);
            this.btnBrowseExpSuperBcfXML.Name = "btnBrowseExpSuperBcfXML";
            this.btnBrowseExpSuperBcfXML.Size = new System.Drawing.Size(61, 23);
            this.btnBrowseExpSuperBcfXML.TabIndex = 64;
            this.btnBrowseExpSuperBcfXML.Text = "Browse...";
            this.btnBrowseExpSuperBcfXML.UseVisualStyleBackColor = true;
            // 
            // lblSuperBusConfigC
            // 
            this.lblSuperBusConfigC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSuperBusConfigC.AutoSize = true;
            this.lblSuperBusConfigC.Location = new System.Drawing.Point(4, 57);
            this.lblSuperBusConfigC.Name = "lblSuperBusConfigC";
            this.lblSuperBusConfigC.Size = new System.Drawing.Size(142, 13);
            this.lblSuperBusConfigC.TabIndex = 63;
            this.lblSuperBusConfigC.Text = "Export super bus";
            // 
            // textBoxExpSuperBusConfigC
            // 
            this.textBoxExpSuperBusConfigC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxExpSuperBusConfigC.Location = new System.Drawing.Point(7, 74);
            this.textBoxExpSuperBusConfigC.Name = "textBoxExpSuperBusConfigC";
            this.textBoxExpSuperBusConfigC.Size = new System.Drawing.Size(378, 20);
            this.textBoxExpSuperBusConfigC.TabIndex = 62;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.dgMergeBCFfiles);
            this.panel2.Location = new System.Drawing.Point(3, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(458, 124);
            this.panel2.TabIndex = 62;
            // 
            // ClmBCFPath
            // 
            this.ClmBCFPath.HeaderText = "Path";
            this.ClmBCFPath.Name = "ClmBCFPath";
            this.ClmBCFPath.ReadOnly = true;
            this.ClmBCFPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ClmBCFPath.Visible = false;
            // 
            // ClmDefaultOption
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.NullValue = false;
            this.ClmDefaultOption.DefaultCellStyle = dataGridViewCellStyle1;
            this.ClmDefaultOption.FillWeight = 10.5F;
            this.ClmDefaultOption.HeaderText = "Default";
            this.ClmDefaultOption.Name = "ClmDefaultOption";
            this.ClmDefaultOption.ReadOnly = true;
            this.ClmDefaultOption.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ClmDefaultOption.ToolTipText = "Default Bus Configuration";
            this.ClmDefaultOption.Width = 45;
            // 
            // ClmBCFName
            // 
            this.ClmBCFName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            this.ClmBCFName.DefaultCellStyle = dataGridViewCellStyle2;
            this.ClmBCFName.FillWeight = 213.5F;
            this.ClmBCFName.HeaderText = "Input Bus Config File Name";
            this.ClmBCFName.Name = "ClmBCFName";
            this.ClmBCFName.ReadOnly = true;
            this.ClmBCFName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmSerialNum
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            this.clmSerialNum.DefaultCellStyle = dataGridViewCellStyle3;
            this.clmSerialNum.FillWeight = 16F;
            this.clmSerialNum.HeaderText = "Index";
            this.clmSerialNum.Name = "clmSerialNum";
            this.clmSerialNum.ReadOnly = true;
            this.clmSerialNum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmSerialNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmSerialNum.Width = 25;
            // 
            // dgMergeBCFfiles
            // 
            this.dgMergeBCFfiles.AllowUserToAddRows = false;
            this.dgMergeBCFfiles.AllowUserToDeleteRows = false;
            this.dgMergeBCFfiles.AllowUserToResizeColumns = false;
            this.dgMergeBCFfiles.AllowUserToResizeRows = false;
            this.dgMergeBCFfiles.BackgroundColor = System.Drawing.Color.White;
            this.dgMergeBCFfiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMergeBCFfiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmSerialNum,
            this.ClmBCFName,
            this.ClmDefaultOption,
            this.ClmBCFPath});
            this.dgMergeBCFfiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMergeBCFfiles.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgMergeBCFfiles.Location = new System.Drawing.Point(0, 0);
            this.dgMergeBCFfiles.MultiSelect = false;
            this.dgMergeBCFfiles.Name = "dgMergeBCFfiles";
            this.dgMergeBCFfiles.ReadOnly = true;
            this.dgMergeBCFfiles.RowHeadersVisible = false;
            this.dgMergeBCFfiles.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgMergeBCFfiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMergeBCFfiles.Size = new System.Drawing.Size(458, 124);
            this.dgMergeBCFfiles.TabIndex = 49;
            // 
            // adi_a2b_export_win
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 413);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.textBoxVersion);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tbCtrlA2BConfigExport);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(499, 750);
            this.MinimumSize = new System.Drawing.Size(499, 451);
            this.Name = "adi_a2b_export_win";
            this.Text = "Export A2B file(s)";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.adi_a2b_export_win_KeyDown);
            this.tbCtrlA2BConfigExport.ResumeLayout(false);
            this.tbPgBCF.ResumeLayout(false);
            this.tbCtrlBCF_SBCFexport.ResumeLayout(false);
            this.tbPgBCFsubtab.ResumeLayout(false);
            this.tbPgBCFsubtab.PerformLayout();
            this.tbPgSBCF.ResumeLayout(false);
            this.tbPgSBCF.PerformLayout();
            this.tbPgI2CList.ResumeLayout(false);
            this.tbPgI2CList.PerformLayout();
            this.tbPgGraphData.ResumeLayout(false);
            this.tbPgGraphData.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMergeBCFfiles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
