/*
 * Handles the peripheral-register, trace, sequence-chart, discovery-timing and field-monitor
 * controls of the target properties form. Register programming reads an XML or CSV file into a
 * ROMGenerate object, sends each parsed command through Ad2410IC, and shows each result. Trace and
 * sequence-chart settings go into lclTargetProperties.oStackDebug, and file names are appended to
 * its FilePath. The sequence chart is made by running python from a located folder and then java
 * on SeqChartHandler.jar. The field-monitor grid and
 * NodeProperties.ADI_A2B_SharedObjects.fieldsToMonitor are kept in the same row order, so each
 * grid row index also indexes the shared list.
 */
using A2B.Field_Mon;
using A2B.NodeProperties;
using A2B.utility;
using Analog.BaseLib.IC;
using Analog.Logging;
using Communications;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace A2B
{
  public partial class adi_a2b_target_properties_win : Form
  {
    private void btnBlockRegProgram_Click(object sender, EventArgs e)
    {
      // An empty box does nothing at all, with no message.
      if (this.rchtextBxPeripheralRegFile.Text == "")
        return;
      // The box may hold up to three file paths separated by ';' or ','. The caret position picks
      // which one to program. With more than three entries, sFilePath stays empty, so the File.Exists
      // check below shows the "file not specified" message.
      string[] asPaths = this.rchtextBxPeripheralRegFile.Text.Split(new char[2]
      {
        ';',
        ','
      }, StringSplitOptions.RemoveEmptyEntries);
      string sFilePath = "";
      // RemoveEmptyEntries means text made only of separators, such as ";,", reaches this branch.
      if (asPaths.Length == 0)
      {
        SigmaMessageBox.Show("No Settings!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }
      if (asPaths.Length == 1)
      {
        sFilePath = asPaths[0].TrimEnd(' ');
      }
      else if (asPaths.Length == 2)
      {
        // A caret before the first separator picks the first path, and any other position picks
        // the second. For "a.xml;b.xml" the separator is at index 5, so a caret at 3 picks "a.xml"
        // and a caret at 5 or later picks "b.xml".
        int selectionStart = this.rchtextBxPeripheralRegFile.SelectionStart;
        int firstSeparator = this.rchtextBxPeripheralRegFile.Text.IndexOfAny(new char[] { ';', ',' });
        if (selectionStart < firstSeparator)
          sFilePath = asPaths[0].TrimEnd(' ');
        else
          sFilePath = asPaths[1].TrimEnd(' ');
      }
      else if (asPaths.Length == 3)
      {
        int selectionStart = this.rchtextBxPeripheralRegFile.SelectionStart;
        int firstSeparator = this.rchtextBxPeripheralRegFile.Text.IndexOfAny(new char[] { ';', ',' });
        int secondSeparator = this.rchtextBxPeripheralRegFile.Text.IndexOfAny(new char[] { ';', ',' }, firstSeparator + 1);
        // The same caret test as the two-path case, with a second boundary found by searching
        // after the first separator.
        if (selectionStart < firstSeparator)
          sFilePath = asPaths[0].TrimEnd(' ');
        else if (selectionStart < secondSeparator)
          sFilePath = asPaths[1].TrimEnd(' ');
        else
          sFilePath = asPaths[2].TrimEnd(' ');
      }
      // Leading spaces are trimmed only after the path is chosen, so " b.xml" after a separator
      // becomes "b.xml".
      sFilePath = sFilePath.TrimStart(' ');
      if (this.nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
      {
        SigmaMessageBox.Show("Please select valid target processor to program the peripheral registers", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      // For BF527 or SHARC the handler returns without any message and programs nothing.
      if (this.nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527 || this.nProcessorID == NodeProperties.RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC)
        return;
      // Updates the shared usbStatus string from the live PC communication status, so other code
      // that reads usbStatus sees the same value.
      usbStatus = !this.Ad2410IC.GetPCComStatus() ? "" : "Initialized";
      if (usbStatus != "Initialized")
      {
        SigmaMessageBox.Show(this.Ad2410IC.nCommInterface.ToString() + " is not initialized, please initialize the peripheral before reading/writing the registers", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }
      // The same width value is passed to both the XML and the CSV reader.
      uint spiCmdWidth = 255;
      // One Package is built here and reused for every command; its fields are overwritten before
      // each display call.
      Package package = new Package((object) this, this.Ad2410IC, (string) null);
      bool bSuccess = true;
      ROMGenerate romGenerate = new ROMGenerate();
      if (!System.IO.File.Exists(sFilePath))
      {
        SigmaMessageBox.Show("ADSP-2147x registers file not specified. Please select valid ADSP-2147x output file.\r\nOnly XML file is supported.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }
      FileInfo fileInfo = new FileInfo(sFilePath);
      string upper = fileInfo.Extension.ToUpper();
      // Starts as true and only ReadXmlFile can clear it through the ref argument, so a CSV file
      // never triggers the warning below.
      bool usbiWorkaroundRequired = true;
      if (upper == ".XML")
        bSuccess = romGenerate.ReadXmlFile(sFilePath, spiCmdWidth, ref usbiWorkaroundRequired, this.Ad2410IC.currentInterface, true);
      else if (upper == ".CSV")
        bSuccess = romGenerate.ReadCsvFile(sFilePath, spiCmdWidth);
      else
      {
        SigmaMessageBox.Show("Unsupported file type.\r\nOnly *.xml or *.csv output files of ADSP-2147x are supported.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }
      // The warning appears only when the board reports the workaround and the file says it does
      // not need it. Yes turns the workaround off and programming goes on, while No stops before
      // any command is sent.
      if (this.Ad2410IC.CheckForUsbiWorkaround() & !usbiWorkaroundRequired)
      {
        DialogResult dialogResult = SigmaMessageBox.Show("PCB can have issues with GPIO-3 pin configured as output.\r\n So, the file \"" + sFilePath + "\" is not supported on current PCB version.\r\nY - Please update the PCB to enable all non spi commands, if its available. N - Close current file.", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
        if (dialogResult == DialogResult.Yes)
          this.Ad2410IC.EnableUsbiWorkaround(false);
        else if (dialogResult == DialogResult.No)
          return;
      }
      // The button stays disabled for the whole command loop, so a second click cannot start
      // another run over it.
      this.btnBlockRegProgram.Enabled = false;
      foreach (object filval in romGenerate.Filvals)
      {
        foreach (ROMGenerate.ROMInfo.CommandInfo command in ((ROMGenerate.ROMInfo) filval).Commands)
        {
          string cellName = command.CellName;
          // This changes the command object in place. For a command with ParamName "P" and
          // CellName "C", the stored name becomes "P:C=".
          command.ParamName = command.ParamName + ":" + cellName + "=";
          string sData = "";
          // Shifts the address left by one bit, so 0x50 becomes 0xA0. The command is changed in
          // place, and the shifted value is what goes to the device, to package.deviceAddress and
          // to DirectI2CCommandInfo.
          command.I2CAddress <<= 1;
          bSuccess = this.Ad2410IC.ProgramPeripheralXMLCommand(command, out sData, command.CommInterface);
          // The status is 1 on failure and 0 on success. The mode maps setreg to set_i2c, getreg
          // to get_i2c and spiconfig to spi_cfg, and any other command to an empty string.
          this.SetTargetOpStatus = !bSuccess ? 1 : 0;
          this.SetTargetOpMode = command.Command == "setreg" ? "set_i2c" : (command.Command == "getreg" ? "get_i2c" : (command.Command == "spiconfig" ? "spi_cfg" : ""));
          uint DataWidth = (uint) command.DataWidth;
          // This value is ByteLenght minus AddressWidth. With ByteLenght 3 and AddressWidth 1 it
          // is 2, and it is passed to the display as the address width.
          uint AddressWidth = (uint) (command.ByteLenght - command.AddressWidth);
          package.deviceAddress = (int) command.I2CAddress;
          package.address = command.Address;
          package.RegisterByteLength = command.AddressWidth;
          package.spiCmd = command.SpiCmd.GetCmdValue(ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY);
          package.spiCmdWidth = (int) command.SpiCmd.GetCmdWidth(ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY);
          // sData holds the text returned by ProgramPeripheralXMLCommand and is shown together
          // with the package fields.
          this.Display_Peripheral_Result(package, DataWidth, AddressWidth, sData, command.CommInterface);
          // Every command sent is added to the direct I2C list, whether it succeeded or not, so
          // saveI2ClistAsXMLfile can write it later.
          this.DirectI2CCommandInfo.Commands.Add(command);
          this.Target_displayBanner = false;
        }
      }
      this.btnBlockRegProgram.Enabled = true;
      this.btnBlockRegProgram.Focus();
    }

    private void lblPeriRegQmark_Click(object sender, EventArgs e)
    {
      // Help text for the program-during-discovery option, shown when the question-mark label is
      // clicked.
      SigmaMessageBox.Show("Selecting this option will configure the pheripheral registers as part of host config during node discovery.\r\nThis will not have any effect on subsequent or explitcit programming of the registers via explicit config or direct I2C\r\n\r\nThe register contents must be valid. If this option is checked, it will cancel all other WAPP config writes via explicit config. Direct I2C comm will continue to operate and user needs to explicitely program the registers\r\nas per required.", "Peripheral Register Configuration", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    /// <summary>
    /// Restores the normal cursor when the pointer leaves the question-mark label.
    /// </summary>
    private void lblPeriRegQmark_MouseLeave(object sender, EventArgs e) => this.Cursor = Cursors.Default;

    /// <summary>
    /// Shows a hand cursor over the question-mark label so it reads as clickable.
    /// </summary>
    private void lblPeriRegQmark_MouseEnter(object sender, EventArgs e) => this.Cursor = Cursors.Hand;

    private void chkbxPrgmDuringDscvry_CheckedChanged(object sender, EventArgs e)
    {
      if (this.chkbxPrgmDuringDscvry.Checked)
      {
        this.lblPeriRegQmark.Visible = true;
        // Removing each handler before adding it keeps one subscription per event when the box is
        // checked many times. Removing a delegate that is not attached does nothing.
        this.lblPeriRegQmark.Click -= new EventHandler(this.lblPeriRegQmark_Click);
        this.lblPeriRegQmark.MouseEnter -= new EventHandler(this.lblPeriRegQmark_MouseEnter);
        this.lblPeriRegQmark.MouseLeave -= new EventHandler(this.lblPeriRegQmark_MouseLeave);
        this.lblPeriRegQmark.Click += new EventHandler(this.lblPeriRegQmark_Click);
        this.lblPeriRegQmark.MouseEnter += new EventHandler(this.lblPeriRegQmark_MouseEnter);
        this.lblPeriRegQmark.MouseLeave += new EventHandler(this.lblPeriRegQmark_MouseLeave);
        this.toolTip_Target.SetToolTip((Control) this.rchtextBxPeripheralRegFile, "Enter the peripheral reg file path here. Valid formats  = XML/CSV.\r\nations for programming the peripheral registers of selected target. Click on QMark to see more options");
        // This flag is the setting that other code reads; the label and tooltip are only its
        // visible signs.
        this.lclTargetProperties.bProgDuringDiscovery = true;
      }
      else
      {
        // Unchecking hides the label but leaves its handlers attached, and they are removed again
        // at the next check.
        this.lblPeriRegQmark.Visible = false;
        this.lclTargetProperties.bProgDuringDiscovery = false;
        this.toolTip_Target.SetToolTip((Control) this.rchtextBxPeripheralRegFile, "");
      }
    }

    /// <summary>
    /// Writes the list that btnBlockRegProgram_Click fills to an XML file.
    /// </summary>
    private void btnSaveI2Ccommands_Click(object sender, EventArgs e) => this.saveI2ClistAsXMLfile();

    /// <summary>
    /// Keeps nRegAddrVal equal to the hex spinner's value as a uint.
    /// </summary>
    private void hexUpDownAddress_ValueChanged(object sender, EventArgs e) => this.nRegAddrVal = Convert.ToUInt32(this.hexUpDownAddress.Value);

    private void ReDiscovery_interval_changed(object sender, EventArgs e)
    {
      // The spinner value is stored in the line-fault settings and copied into
      // RediscoveryInterval, then hm is raised when something is attached.
      this.lclTargetProperties.oLineFaultDbSettings.RediscoveryInterval = Convert.ToInt16((object) this.nUpReDiscInterval.Value);
      RediscoveryInterval = this.lclTargetProperties.oLineFaultDbSettings.RediscoveryInterval;
      if (this.hm == null)
        return;
      this.hm((object) null, (EventArgs) null);
    }

    private void nupDiscoveryStartDelay_ValueChanged(object sender, EventArgs e)
    {
      // Same pattern as the rediscovery interval: the value is stored in the target properties and
      // copied into nDiscoveryStartDelay before hm is raised.
      this.lclTargetProperties.nDiscoveryStartDelay = Convert.ToUInt16((object) this.nupDiscoveryStartDelay.Value);
      nDiscoveryStartDelay = this.lclTargetProperties.nDiscoveryStartDelay;
      if (this.hm == null)
        return;
      this.hm((object) null, (EventArgs) null);
    }

    public void RefreshProps()
    {
      // Makes a new a2b_target_interface for the current Ad2410IC. It then calls the trace and
      // sequence-chart handlers with null arguments, which syncs oStackDebug and the view buttons
      // with the current boxes.
      this.usb = new a2b_target_interface(this.Ad2410IC);
      this.chkBxTrace_Checked((object) null, (EventArgs) null);
      this.ChkBxSeqChart_Checked((object) null, (EventArgs) null);
      this.EnableDisableLineDiag(this.lclTargetProperties.oLineFaultDbSettings.bEnableLineFaultDiag);
    }

    private void chkBxTrace_Checked(object sender, EventArgs e)
    {
      // Trace state, its list controls and the view button follow the checkbox.
      this.lclTargetProperties.oStackDebug.bTrace = this.chkBxTrace.Checked;
      this.ChkListBxTrace.Enabled = this.chkBxTrace.Checked;
      this.chkListBxDomain.Enabled = this.chkBxTrace.Checked;
      // FilePath is joined straight to the file name, so it has to end with a path separator. The
      // view button is on only when tracing is checked and a2b_trace.json exists there.
      if (System.IO.File.Exists(this.lclTargetProperties.oStackDebug.FilePath + "a2b_trace.json"))
        this.btTraceView.Enabled = this.chkBxTrace.Checked;
      else
        this.btTraceView.Enabled = false;
      if (this.hm == null)
        return;
      this.hm((object) null, (EventArgs) null);
    }

    private void ChkBxSeqChart_Checked(object sender, EventArgs e)
    {
      // The view button is on only if the chart option is checked and either the .seq or the .json
      // file exists.
      string path1 = this.lclTargetProperties.oStackDebug.FilePath + "SequenceChart.seq";
      string path2 = this.lclTargetProperties.oStackDebug.FilePath + "SequenceChart.json";
      this.lclTargetProperties.oStackDebug.bSeqChart = this.ChkBxSeqChart.Checked;
      if (System.IO.File.Exists(path1) || System.IO.File.Exists(path2))
        this.btSeqView.Enabled = this.ChkBxSeqChart.Checked;
      else
        this.btSeqView.Enabled = false;
      if (this.hm == null)
        return;
      this.hm((object) null, (EventArgs) null);
    }

    private void btSeqView_Click(object sender, EventArgs e)
    {
      try
      {
        string sJsonPath = this.lclTargetProperties.oStackDebug.FilePath + "SequenceChart.json";
        string sSeqPath = this.lclTargetProperties.oStackDebug.FilePath + "SequenceChart.seq";
        bool bRegenerate;
        // If the .json file exists, the chart is rebuilt; if only the .seq file exists, it is
        // opened as it is; if neither exists, a rebuild is tried.
        if (System.IO.File.Exists(sJsonPath))
          bRegenerate = true;
        else if (System.IO.File.Exists(sSeqPath))
          bRegenerate = false;
        else
          bRegenerate = true;
        if (bRegenerate)
        {
          this.btSeqView.Enabled = false;
          // The .json file is deleted only after a rebuild that returns true, so the next click
          // with only the .seq present just opens it.
          if (this.GenerateSequenceChart())
            System.IO.File.Delete(sJsonPath);
          this.btSeqView.Enabled = true;
        }
        // Opens the .seq file with the shell "Open" verb. Any exception here or during the rebuild
        // is caught and dropped without a message.
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(this.lclTargetProperties.oStackDebug.FilePath + "SequenceChart.seq")
        {
          Verb = "Open"
        });
      }
      catch
      {
      }
    }

    private void ChkListBxDomain_ItemChecked(object sender, ItemCheckEventArgs e)
    {
      // ItemCheck fires before the item's state changes, so NewValue is used instead of reading
      // the list. The item index is the index into TraceDomain.
      this.lclTargetProperties.oStackDebug.TraceDomain[e.Index] = e.NewValue == CheckState.Checked;
      if (this.hm == null)
        return;
      this.hm((object) null, (EventArgs) null);
    }

    private void ChkListBxTrace_ItemChecked(object sender, ItemCheckEventArgs e)
    {
      // As with the domain list, the item index selects the TraceLevel entry and NewValue gives
      // the new state.
      this.lclTargetProperties.oStackDebug.TraceLevel[e.Index] = e.NewValue == CheckState.Checked;
      if (this.hm == null)
        return;
      this.hm((object) null, (EventArgs) null);
    }

    private void btTraceView_Click(object sender, EventArgs e)
    {
      try
      {
        // Opens the trace file with its shell "Open" verb. A failure, such as the file being
        // missing, is dropped without a message.
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(this.lclTargetProperties.oStackDebug.FilePath + "a2b_trace.json")
        {
          Verb = "Open"
        });
      }
      catch
      {
      }
    }

    private string LocateSeqChartExe()
    {
      // Only the first running SCAnalyzer process is used. The regex cuts "SCAnalyzer.exe" and
      // anything after it, so "...\SCAnalyzer.exe" becomes "...\" with its trailing backslash.
      System.Diagnostics.Process[] processesByName = System.Diagnostics.Process.GetProcessesByName("SCAnalyzer");
      string sAnalyzerFolder = null;
      if (processesByName.Length != 0)
      {
        sAnalyzerFolder = processesByName[0].MainModule.FileName;
        sAnalyzerFolder = System.Text.RegularExpressions.Regex.Replace(sAnalyzerFolder, "SCAnalyzer.exe.*", string.Empty);
      }
      string directoryName = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
      string sParentFolder = Directory.GetParent(directoryName).ToString();
      // The search order is the parent of the assembly folder, then the assembly folder, then the
      // SCAnalyzer folder. The first two are returned with a trailing backslash, and the last is
      // null when no SCAnalyzer process is running.
      if (System.IO.File.Exists(sParentFolder + "\\SeqChartHandler.jar"))
        return sParentFolder + "\\";
      return System.IO.File.Exists(directoryName + "\\SeqChartHandler.jar") ? directoryName + "\\" : sAnalyzerFolder;
    }

    private void LocateJava(ref string JavaFolder)
    {
      // PATH entries are checked in order and the first one holding java.exe or javaw.exe wins. A
      // java.exe match is stored as it is, a javaw.exe match gets a trailing backslash, and with
      // no match JavaFolder is left unchanged.
      foreach (string sPathEntry in Environment.GetEnvironmentVariable("PATH").Split(';'))
      {
        if (System.IO.File.Exists(sPathEntry + "\\java.exe"))
        {
          JavaFolder = sPathEntry;
          break;
        }
        if (System.IO.File.Exists(sPathEntry + "\\javaw.exe"))
        {
          JavaFolder = sPathEntry + "\\";
          break;
        }
      }
    }

    private void LocatePython(ref string PythonFolder)
    {
      // Same search as LocateJava for python.exe or pythonw.exe, with the same trailing-backslash
      // rule.
      foreach (string sPathEntry in Environment.GetEnvironmentVariable("PATH").Split(';'))
      {
        if (System.IO.File.Exists(sPathEntry + "\\python.exe"))
        {
          PythonFolder = sPathEntry;
          break;
        }
        if (System.IO.File.Exists(sPathEntry + "\\pythonw.exe"))
        {
          PythonFolder = sPathEntry + "\\";
          break;
        }
      }
    }

    public bool GenerateSequenceChart()
    {
      // When bSeqChart is off, nothing runs and the result is true. False comes only from the two
      // catch blocks.
      bool bResult = true;
      string sSeqChartFolder = null;
      List<string> stringList = new List<string>();
      if (this.lclTargetProperties.oStackDebug.bSeqChart)
      {
        try
        {
          sSeqChartFolder = this.LocateSeqChartExe();
          System.Diagnostics.ProcessStartInfo processStartInfo1 = new System.Diagnostics.ProcessStartInfo();
          // The folder from LocateSeqChartExe is joined straight to python.exe, so a null folder
          // gives a bare "python.exe" name. A failed start throws and lands in the outer catch.
          processStartInfo1.FileName = "\"" + sSeqChartFolder + "python.exe" + "\"";
          processStartInfo1.Arguments = "--version \"" + this.lclTargetProperties.oStackDebug.FilePath + "SequenceChart.seq\"";
          processStartInfo1.UseShellExecute = false;
          processStartInfo1.CreateNoWindow = true;
          System.Diagnostics.ProcessStartInfo processStartInfo2 = processStartInfo1;
          System.Diagnostics.Process process1 = new System.Diagnostics.Process();
          process1.StartInfo = processStartInfo2;
          System.Diagnostics.Process process2 = process1;
          process2.Start();
          // WaitForExit blocks the calling thread, here the UI thread, until the process ends. The
          // exit code is not read.
          process2.WaitForExit();
          try
          {
            System.Diagnostics.ProcessStartInfo processStartInfo3 = new System.Diagnostics.ProcessStartInfo();
            string JavaFolder = null;
            this.LocateJava(ref JavaFolder);
            // LocateJava may leave JavaFolder null, which gives "\java.exe". A start failure then
            // throws into the inner catch.
            processStartInfo3.FileName = JavaFolder + "\\java.exe";
            // The --file-path argument is the sequence file in the debug file folder, as python is
            // given it above.
            string sJavaArguments = string.Format("-jar {0} --file-path {1} --output-dir {2}", (object) ("\"" + sSeqChartFolder + "SeqChartHandler.jar" + "\""), (object) ("\"" + this.lclTargetProperties.oStackDebug.FilePath + "SequenceChart.seq" + "\""), (object) ("\"" + this.lclTargetProperties.oStackDebug.FilePath + "SequenceChart.json" + "\""));
            processStartInfo3.Arguments = sJavaArguments;
            processStartInfo3.UseShellExecute = false;
            processStartInfo3.CreateNoWindow = true;
            System.Diagnostics.ProcessStartInfo processStartInfo4 = processStartInfo3;
            System.Diagnostics.Process process3 = new System.Diagnostics.Process();
            process3.StartInfo = processStartInfo4;
            System.Diagnostics.Process process4 = process3;
            process4.Start();
            // The calling thread waits here for the converter to end. The inner catch gets only
            // failures from this java step, while python and locate failures go to the outer
            // catch.
            process4.WaitForExit();
          }
          catch
          {
            stringList.Add("Unable to convert sequence chart to json format.\r\nEnsure the authorized java location is set to the Intialization XML file at\\\r\n;\\Projects\\A2B Software\\InitFiles\\Init_A2B_SJTAG_CustomConfig.xml\r\nie: Add new read-only property to previledged section in above file");
            SigmaMessageBox.Show(stringList[0], "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
          }
        }
        catch
        {
          stringList.Add("Error!!! python does not exist in current path, Please use path containing python.exe file");
          SigmaMessageBox.Show(stringList[0], "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return false;
        }
      }
      return bResult;
    }

    /// <summary>
    /// Copies the checkbox straight into the line-fault settings.
    /// </summary>
    private void chkBxAutoApplyRegSettings_CheckedChanged(object sender, EventArgs e) => this.lclTargetProperties.oLineFaultDbSettings.bAutoApplySettings = this.chkBxAutoApplyRegSettings.Checked;

    private void btnTpRefresh_Click(object sender, EventArgs e)
    {
      // Nothing is refreshed unless the current schematic compiles.
      if (SchematicInfo.CompileCurrentSchematic())
      {
        if (this.Ad2410IC.GetPCComStatus())
          usbStatus = "Initialized";
        else
        {
          usbStatus = "";
          SigmaMessageBox.Show(this.Ad2410IC.nCommInterface.ToString() + " is not initialized, please do PC communication initialization first for LineFault Diagnosis", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }
        // The active node count is read before the refresh. If any nodes were active, line-fault
        // diagnosis is unchecked, because it cannot be turned on after PARM_RESPONSE.
        int activeA2Bnodes = this.Ad2410IC.getActiveA2BNodeCount();
        this.Ad2410IC.RefreshA2BNetwork(this.lclTargetProperties.eStackInterface);
        if (activeA2Bnodes > 0)
        {
          this.chkBxEnableLineFaultDiag.Checked = false;
          SigmaMessageBox.Show("Target properties refreshed successfully\r\nNote: LineFault Diagnosis can not be enabled after PARM_RESPONSE state", "Note", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else
        {
          SigmaMessageBox.Show("Target properties refreshed successfully", "Note", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
      }
      else
      {
        SigmaMessageBox.Show("Schematic compilation failure", "Note", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    private void tabControl1_Click(object sender, EventArgs e)
    {
      // Acts only on the "Field Monitor" tab and only when the shared list exists. The grid is
      // rebuilt from that list so row indexes match list indexes.
      if (!(this.tabControl1.SelectedTab.Text == "Field Monitor") || NodeProperties.ADI_A2B_SharedObjects.fieldsToMonitor == null)
        return;
      this.dgvFieldMonitor.Rows.Clear();
      for (int index = 0; index < NodeProperties.ADI_A2B_SharedObjects.fieldsToMonitor.Count; ++index)
      {
        this.dgvFieldMonitor.Rows.Add();
        this.dgvFieldMonitor.Rows[this.dgvFieldMonitor.Rows.Count - 1].Cells[0].Value = (object) NodeProperties.ADI_A2B_SharedObjects.fieldsToMonitor[index].bFieldReadActive;
        this.dgvFieldMonitor.Rows[this.dgvFieldMonitor.Rows.Count - 1].Cells[1].Value = (object) NodeProperties.ADI_A2B_SharedObjects.fieldsToMonitor[index].sFieldName;
        this.dgvFieldMonitor.Rows[this.dgvFieldMonitor.Rows.Count - 1].Cells[2].Value = (object) NodeProperties.ADI_A2B_SharedObjects.fieldsToMonitor[index].aDeviceInfo.sDeviceName;
        // The address is shown in hex with at least two digits, so 10 becomes "0x0A".
        this.dgvFieldMonitor.Rows[this.dgvFieldMonitor.Rows.Count - 1].Cells[3].Value = (object) ("0x" + NodeProperties.ADI_A2B_SharedObjects.fieldsToMonitor[index].nFieldAddress.ToString("X2"));
        this.dgvFieldMonitor.Rows[this.dgvFieldMonitor.Rows.Count - 1].Cells[4].Value = (object) NodeProperties.ADI_A2B_SharedObjects.fieldsToMonitor[index].nFieldReadInterval;
        this.dgvFieldMonitor.ClearSelection();
      }
    }

    private void btnFieldMonitorRemove_Click(object sender, EventArgs e)
    {
      // Going from the last row back keeps the indexes of rows not yet visited valid after each
      // RemoveAt. The same index is removed from the shared list so both stay in step.
      for (int index = this.dgvFieldMonitor.Rows.Count - 1; index >= 0; --index)
      {
        if (this.dgvFieldMonitor.Rows[index].Selected)
        {
          this.dgvFieldMonitor.Rows.RemoveAt(index);
          NodeProperties.ADI_A2B_SharedObjects.fieldsToMonitor.RemoveAt(index);
        }
      }
      this.dgvFieldMonitor.ClearSelection();
    }

    private void btnFieldMonitorEdit_Click(object sender, EventArgs e)
    {
      // Only the first selected row opens an EDIT dialog. The dialog gets the grid by ref and the
      // loaded device list, and unlike Add there is no check for zero devices here.
      for (int index = 0; index < this.dgvFieldMonitor.Rows.Count; ++index)
      {
        if (this.dgvFieldMonitor.Rows[index].Selected)
        {
          List<DeviceInfo> devices = new List<DeviceInfo>();
          Field_Mon.FieldMonitorDef.loadActiveDevices(devices);
          new Field_Mon.FieldMonitorDef(ref this.dgvFieldMonitor, "EDIT", devices).ShowDialog();
          break;
        }
      }
    }

    private void btnFieldMonitorAdd_Click(object sender, EventArgs e)
    {
      bool bAlreadyOpen = false;
      // A FieldMonitorDef form that is already open is focused instead of opening a second one.
      foreach (Form openForm in Application.OpenForms)
      {
        if (openForm.Name == "FieldMonitorDef")
        {
          bAlreadyOpen = true;
          openForm.Focus();
          break;
        }
      }
      if (bAlreadyOpen)
        return;
      List<DeviceInfo> devices = new List<DeviceInfo>();
      // The dialog opens only when at least one active device was loaded into the list.
      if (Field_Mon.FieldMonitorDef.loadActiveDevices(devices) > 0)
      {
        new Field_Mon.FieldMonitorDef(ref this.dgvFieldMonitor, "ADD", devices).ShowDialog();
      }
      else
      {
        SigmaMessageBox.Show("No active target devices, please connect target with NEW_DISCOVERY", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    private void btnFieldMonitorMoveUp_Click(object sender, EventArgs e)
    {
      for (int index = 0; index < this.dgvFieldMonitor.Rows.Count; ++index)
      {
        // Only the first selected row moves, and row 0 cannot move up. The grid row and the list
        // entry are removed and put back at index - 1 together, then that row is selected.
        if (this.dgvFieldMonitor.Rows[index].Selected && index - 1 >= 0)
        {
          DataGridViewRow row = this.dgvFieldMonitor.Rows[index];
          this.dgvFieldMonitor.Rows.Remove(row);
          FieldMonitor fieldMonitor = NodeProperties.ADI_A2B_SharedObjects.fieldsToMonitor[index];
          NodeProperties.ADI_A2B_SharedObjects.fieldsToMonitor.RemoveAt(index);
          this.dgvFieldMonitor.Rows.Insert(index - 1, row);
          NodeProperties.ADI_A2B_SharedObjects.fieldsToMonitor.Insert(index - 1, fieldMonitor);
          this.dgvFieldMonitor.ClearSelection();
          this.dgvFieldMonitor.Rows[index - 1].Selected = true;
          break;
        }
      }
    }

    private void btnFieldMonitorMoveDown_Click(object sender, EventArgs e)
    {
      for (int index = 0; index < this.dgvFieldMonitor.Rows.Count; ++index)
      {
        // Mirror of move-up: the first selected row that is not last moves to index + 1 in both
        // the grid and the shared list, and stays selected.
        if (this.dgvFieldMonitor.Rows[index].Selected && index + 1 < this.dgvFieldMonitor.Rows.Count)
        {
          DataGridViewRow row = this.dgvFieldMonitor.Rows[index];
          this.dgvFieldMonitor.Rows.Remove(row);
          FieldMonitor fieldMonitor = NodeProperties.ADI_A2B_SharedObjects.fieldsToMonitor[index];
          NodeProperties.ADI_A2B_SharedObjects.fieldsToMonitor.RemoveAt(index);
          this.dgvFieldMonitor.Rows.Insert(index + 1, row);
          NodeProperties.ADI_A2B_SharedObjects.fieldsToMonitor.Insert(index + 1, fieldMonitor);
          this.dgvFieldMonitor.ClearSelection();
          this.dgvFieldMonitor.Rows[index + 1].Selected = true;
          break;
        }
      }
    }
  }
}
