/*
 * Handlers in this part of the node properties window keep the node's custom node ID settings and
 * register file in step with the controls, all through the shared lclNode object. GPIO and
 * memory-read controls write straight into lclNode.oCustomNodeID. The node ID text box switches
 * between ASCII text and spaced hex bytes, and its TextChanged handler parses whatever the radio
 * handlers write back into it. Download writes a quoted, comma-separated register file sorted by
 * address. Upload reads that same layout back, masks each value and applies it before refreshing
 * the window.
 */
using Analog.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data;
using System.Text;
namespace A2B
{
  public partial class adi_a2b_nodeproperties_win : Form
  {
    /// <summary>
    /// Checking the GPIO option enables all seven pin combos and marks the ID as read from GPIO;
    /// any other state disables them and clears the flag, so the combos stay usable only in GPIO
    /// mode.
    /// </summary>
    private void radioBtn_GpioPins_CheckedChanged(object sender, EventArgs e)
    {
      if (this.radioBtn_GpioPins.Checked)
      {
        this.cmbBox_Gpio0.Enabled = true;
        this.cmbBox_Gpio1.Enabled = true;
        this.cmbBox_Gpio2.Enabled = true;
        this.cmbBox_Gpio3.Enabled = true;
        this.cmbBox_Gpio4.Enabled = true;
        this.cmbBox_Gpio5.Enabled = true;
        this.cmbBox_Gpio6.Enabled = true;
        this.lclNode.oCustomNodeID.bReadFromGpio = true;
      }
      else
      {
        this.cmbBox_Gpio0.Enabled = false;
        this.cmbBox_Gpio1.Enabled = false;
        this.cmbBox_Gpio2.Enabled = false;
        this.cmbBox_Gpio3.Enabled = false;
        this.cmbBox_Gpio4.Enabled = false;
        this.cmbBox_Gpio5.Enabled = false;
        this.cmbBox_Gpio6.Enabled = false;
        this.lclNode.oCustomNodeID.bReadFromGpio = false;
      }
    }

    /// <summary>
    /// The selected index is both stored as the width setting and used to size the address box.
    /// Indexes 1 to 4 allow 2, 4, 6 or 8 hex digits, and the caret offset is two more to step past
    /// the "0x" prefix. For example, index 2 allows a maximum of 65535, shows 0x1234 as "0x1234"
    /// and puts the caret at 6.
    /// </summary>
    private void cmbBox_RdMemAddrWidth_SelectedIndexChanged(object sender, EventArgs e)
    {
      int selectedIndex = 0;
      this.lclNode.oCustomNodeID.nMemDevAddrWidth = ((ComboBox) sender).SelectedIndex;
      selectedIndex = ((ComboBox) sender).SelectedIndex;
      int SelectionLength = 4;
      switch (selectedIndex)
      {
        case 1:
          SelectionLength = 4;
          this.numUpDwn_RdMemAddr.m_nHexLength = 2;
          this.numUpDwn_RdMemAddr.Maximum = new Decimal((long) byte.MaxValue);
          break;
        case 2:
          SelectionLength = 6;
          this.numUpDwn_RdMemAddr.m_nHexLength = 4;
          this.numUpDwn_RdMemAddr.Maximum = new Decimal((long) ushort.MaxValue);
          break;
        case 3:
          SelectionLength = 8;
          this.numUpDwn_RdMemAddr.m_nHexLength = 6;
          this.numUpDwn_RdMemAddr.Maximum = new Decimal(16777215L);
          break;
        case 4:
          SelectionLength = 10;
          this.numUpDwn_RdMemAddr.m_nHexLength = 8;
          this.numUpDwn_RdMemAddr.Maximum = new Decimal(uint.MaxValue);
          break;
        // Any other index, including 0, allows no digits. The zero Maximum clamps the box's Value
        // down to 0.
        default:
          SelectionLength = 0;
          this.numUpDwn_RdMemAddr.m_nHexLength = 0;
          this.numUpDwn_RdMemAddr.Maximum = Decimal.Zero;
          break;
      }
      // The "X" format pads to the chosen digit count, so 10 with four digits becomes "000A". With
      // a count of 0 no padding is added.
      string str = Convert.ToInt64(this.numUpDwn_RdMemAddr.Value).ToString("X" + (object) this.numUpDwn_RdMemAddr.m_nHexLength);
      this.numUpDwn_RdMemAddr.Text = "0x" + str;
      this.numUpDwn_RdMemAddr.Select(SelectionLength, 0);
    }

    /// <summary>
    /// The Maximum is at most uint.MaxValue, so the value always fits the unsigned address field.
    /// </summary>
    private void numUpDwn_RdMemAddr_ValueChanged(object sender, EventArgs e)
    {
      this.lclNode.oCustomNodeID.nMemAddr = Convert.ToUInt32(this.numUpDwn_RdMemAddr.Value);
    }

    /// <summary>
    /// The device address is always one byte, so the box is re-limited to 0xFF and rewritten as
    /// "0x" plus two digits on every change. The caret is then placed at 4, after the text, and the
    /// byte is stored.
    /// </summary>
    private void numUpDwn_RdMemDevAddr_ValueChanged(object sender, EventArgs e)
    {
      int SelectionLength = 4;
      this.numUpDwn_RdMemDevAddr.m_nHexLength = 2;
      this.numUpDwn_RdMemDevAddr.Maximum = new Decimal((long) byte.MaxValue);
      string str = Convert.ToInt64(this.numUpDwn_RdMemDevAddr.Value).ToString("X" + (object) this.numUpDwn_RdMemDevAddr.m_nHexLength);
      this.numUpDwn_RdMemDevAddr.Text = "0x" + str;
      this.numUpDwn_RdMemDevAddr.Select(SelectionLength, 0);
      this.lclNode.oCustomNodeID.nMemDevAddr = Convert.ToByte(this.numUpDwn_RdMemDevAddr.Value);
    }

    /// <summary>
    /// Turns a hex digit string into bytes two characters at a time. An odd length gets a leading
    /// zero first, so "ABC" becomes "0ABC" and yields {0x0A, 0xBC}, and an empty string yields an
    /// empty array. Any conversion failure, null input included, is shown to the user and returns
    /// null instead of throwing.
    /// </summary>
    public static byte[] StringToByteArray(string hexString)
    {
      string newHexString = "";
      byte[] bytes1 = (byte[]) null;
      try
      {
        if (hexString.Length % 2 != 0)
          newHexString = "0" + hexString;
        else
          newHexString = hexString;
        // Only even indexes are kept, each marking the start of one two-digit pair.
        bytes1 = Enumerable.ToArray<byte>(Enumerable.Select(Enumerable.Where<int>(Enumerable.Range(0, newHexString.Length), (Func<int, bool>) (x => x % 2 == 0)), (Func<int, byte>) (x => Convert.ToByte(newHexString.Substring(x, 2), 16))));
      }
      catch (Exception ex)
      {
        SigmaMessageBox.Show(ex.Message);
      }
      return bytes1;
    }

    /// <summary>
    /// In string mode the ASCII bytes of the text become the node ID; characters outside ASCII
    /// encode as '?'. In number mode the text is parsed as hex.
    /// </summary>
    private void txtBox_NodeId_TextChanged(object sender, EventArgs e)
    {
      if (this.lclNode.oCustomNodeID.bStringNodeId)
      {
        this.lclNode.oCustomNodeID.NodeId = Encoding.ASCII.GetBytes(this.txtBox_NodeId.Text);
        this.lclNode.oCustomNodeID.nNodeIdLen = Encoding.ASCII.GetByteCount(this.txtBox_NodeId.Text);
      }
      else
      {
        // Assigning Text raises TextChanged again, so the cleaned text is parsed by the nested
        // call before this one continues.
        if (this.txtBox_NodeId.Text.Contains("0x"))
          this.txtBox_NodeId.Text = this.txtBox_NodeId.Text.Replace("0x", "");
        if (this.txtBox_NodeId.Text.Contains(","))
          this.txtBox_NodeId.Text = this.txtBox_NodeId.Text.Replace(",", "");
        try
        {
          byte[] numArray = adi_a2b_nodeproperties_win.StringToByteArray(this.txtBox_NodeId.Text);
          // A null result means the text was not valid hex. The box is then rewritten from the
          // last stored ID, which again re-enters this handler.
          if (numArray != null)
          {
            this.lclNode.oCustomNodeID.NodeId = numArray;
            this.lclNode.oCustomNodeID.nNodeIdLen = numArray.Length;
          }
          else
            this.txtBox_NodeId.Text = this.GetByteArrayAsNumberString(this.lclNode.oCustomNodeID.NodeId);
        }
        catch (Exception ex)
        {
        }
      }
    }

    /// <summary>
    /// The pin number comes from the last character of the combo's name: "cmbBox_Gpio5" gives 5.
    /// The switch builds a warning only when a real function is chosen and that pin's mux mask is
    /// set; pin 2 also requires a slave node, and pin 0 never warns.
    /// </summary>
    private void cmbBox_Gpiox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!(sender is ComboBox))
        return;
      ComboBox sender1 = (ComboBox) sender;
      string name = sender1.Name;
      char ch = name[name.Length - 1];
      int numericValue = (int) char.GetNumericValue(ch);
      object obj = sender1.Items[sender1.SelectedIndex];
      string str1 = "";
      string str2 = "\n\nDo you wish to continue and change the settings?";
      switch (numericValue)
      {
        case 1:
          if (obj.ToString() != "No Function" && str1 == "" && this.lclNode.gpioMuxInfo.ClkOut1Mask == 1)
          {
            str1 = "Changing " + obj.ToString() + " to a different function " + "will modify the settings for Clkout1.\n";
            break;
          }
          break;
        case 2:
          if (obj.ToString() != "No Function" && str1 == "" && (this.lclNode.gpioMuxInfo.ClkOut2Mask == 1 && this.lclNode.eType == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE))
          {
            str1 = "Changing " + obj.ToString() + " to a different function " + "will modify the settings for Clkout2.\n";
            break;
          }
          break;
        case 3:
          if (obj.ToString() != "No Function" && str1 == "" && this.lclNode.gpioMuxInfo.Tx0Mask == 1)
          {
            str1 = "Changing " + obj.ToString() + " to a different function " + "will modify the settings for Tx0.\n";
            break;
          }
          break;
        case 4:
          if (obj.ToString() != "No Function" && str1 == "" && this.lclNode.gpioMuxInfo.Tx1Mask == 1)
          {
            str1 = "Changing " + obj.ToString() + " to a different function " + "will modify the settings for Tx1.\n";
            break;
          }
          break;
        case 5:
          // Pins 5 and 6 test two masks in order, and the first mask that is set decides which
          // message is shown.
          if (obj.ToString() != "No Function" && str1 == "")
          {
            if (this.lclNode.gpioMuxInfo.Rx0Mask == 1)
            {
              str1 = "Changing " + obj.ToString() + " to a different function " + "will modify the settings for Rx0.\n";
              break;
            }
            if (this.lclNode.gpioMuxInfo.PDM0Mask == 1)
            {
              str1 = "Changing " + obj.ToString() + " to a different function " + "will modify the settings for PMD0.\n";
              break;
            }
            break;
          }
          break;
        case 6:
          if (obj.ToString() != "No Function" && str1 == "")
          {
            if (this.lclNode.gpioMuxInfo.Rx0Mask == 1)
            {
              str1 = "Changing " + obj.ToString() + " to a different function " + "will modify the settings for Rx1.\n";
              break;
            }
            if (this.lclNode.gpioMuxInfo.PDM0Mask == 1)
            {
              str1 = "Changing " + obj.ToString() + " to a different function " + "will modify the settings for PMD1.\n";
              break;
            }
            break;
          }
          break;
      }
      // Cancelling selects "No Function", which re-raises this handler. That nested call skips the
      // prompt because the item is "No Function" and stores its own index first.
      if (obj.ToString() != "No Function" && str1 != "" && SigmaMessageBox.Show(str1 + str2, "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
        sender1.SelectedIndex = sender1.Items.IndexOf((object) "No Function");
      // The index stored in aGpioVal is the combo position, not the item text.
      this.lclNode.oCustomNodeID.aGpioVal[(int) char.GetNumericValue(ch)] = Convert.ToByte(sender1.SelectedIndex);
    }

    /// <summary>
    /// Each byte becomes two uppercase hex digits plus a space, so {0x0A, 0xBC} gives "0A BC ".
    /// </summary>
    private string GetByteArrayAsNumberString(byte[] byteArr)
    {
      string str1 = "";
      for (int index = 0; index < byteArr.Length; ++index)
      {
        str1 += string.Format("{0:X2} ", (object) byteArr[index]);
      }
      return str1;
    }

    /// <summary>
    /// Each byte is mapped to the character with the same code, so {0x41, 0x42} gives "AB".
    /// </summary>
    private string GetByteArrayAsCharString(byte[] byteArr)
    {
      string str = "";
      for (int index = 0; index < byteArr.Length; ++index)
      {
        char ch = Convert.ToChar(byteArr[index]);
        str += ch.ToString();
      }
      return str;
    }

    private void rdNodeIdString_CheckedChanged(object sender, EventArgs e)
    {
      // The flag is set before Text is changed, so the TextChanged handler already takes its
      // string branch and stores the new text's ASCII bytes.
      this.lclNode.oCustomNodeID.bStringNodeId = this.rdNodeIdString.Checked;
      if (!this.lclNode.oCustomNodeID.bStringNodeId)
        return;
      // Existing text is treated as spaced hex: "41 42 " becomes "4142" and then "AB".
      if (this.txtBox_NodeId.Text != "")
      {
        byte[] numArray = adi_a2b_nodeproperties_win.StringToByteArray(this.txtBox_NodeId.Text.Replace(" ", ""));
        this.txtBox_NodeId.Text = this.GetByteArrayAsCharString(numArray);
      }
      else
      {
        // With an empty box the stored ID is shown; if that is empty too, the node name is used.
        this.txtBox_NodeId.Text = this.GetByteArrayAsCharString(this.lclNode.oCustomNodeID.NodeId);
        if (!(this.txtBox_NodeId.Text == ""))
          return;
        this.txtBox_NodeId.Text = this.lclNode.NodeName;
      }
    }

    private void rdNodeIdNumber_CheckedChanged(object sender, EventArgs e)
    {
      // The flag is cleared first so that the rewritten text is parsed as hex by TextChanged.
      this.lclNode.oCustomNodeID.bStringNodeId = !this.rdNodeIdNumber.Checked;
      if (this.lclNode.oCustomNodeID.bStringNodeId)
        return;
      if (this.txtBox_NodeId.Text != "")
      {
        // The current text is re-encoded as ASCII and shown as hex bytes: "AB" becomes "41 42 ".
        byte[] numArray = Encoding.ASCII.GetBytes(this.txtBox_NodeId.Text);
        this.txtBox_NodeId.Text = this.GetByteArrayAsNumberString(numArray);
      }
      else
        this.txtBox_NodeId.Text = this.GetByteArrayAsNumberString(this.lclNode.oCustomNodeID.NodeId);
    }

    /// <summary>
    /// A node name, when present, gives the default file name; otherwise the master or slave type
    /// does. The register combo is filled first if it is still empty.
    /// </summary>
    private void btnDownloadRegisters_Click(object sender, EventArgs e)
    {
      try
      {
        SaveFileDialog saveFileDialog = new SaveFileDialog();
        saveFileDialog.AddExtension = true;
        saveFileDialog.Filter = "ADI A2B Node Properties File|*.ANF";
        saveFileDialog.Title = "Save Node Properties File to disk";
        if (this.lclNode.NodeName != null)
          saveFileDialog.FileName = this.lclNode.NodeName + ".ANF";
        else
          saveFileDialog.FileName = this.lclNode.eType == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER ? "Master Node.ANF" : "Slave Node.ANF";
        if (saveFileDialog.ShowDialog() != DialogResult.OK)
          return;
        if (this.comboBxRegisterName.Items.Count == 0)
          this.UpdateRegViewGenericTab(this.lclNode.eType);
        A2B.NodeProperties.RALDAREN_A2B_NODE_PROPERTIES oProperty = new A2B.NodeProperties.RALDAREN_A2B_NODE_PROPERTIES();
        StreamWriter streamWriter = new StreamWriter(saveFileDialog.FileName);
        string str1 = this.lclNode.eType == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER ? "M" : "S";
        // The first line holds the node type ("M" or "S") and the part number. The upload handler
        // reads them back from fixed positions.
        streamWriter.WriteLine("\"Type\",\"" + str1 + "\",\"Part ID\",\"" + this.lclNode.ePartNum.ToString());
        streamWriter.WriteLine("\"Addr\",\"Register\",\"Value A\",\"Value B\"");
        Dictionary<string, uint> dictionary = new Dictionary<string, uint>();
        // Every combo entry except the last is looked up. Names whose address comes back as 0xFF
        // are left out, and a duplicate name throws inside Add, which ends in the error message.
        for (int index = 0; index < this.comboBxRegisterName.Items.Count - 1; ++index)
        {
          string key = (string) this.comboBxRegisterName.Items[index];
          uint num = UpdateAddrForRegisterName(key);
          if (num != (uint) byte.MaxValue)
            dictionary.Add(key, num);
        }
        // Rows are written in ascending address order. Value A comes from the node's own
        // properties, and Value B from a freshly constructed properties object.
        foreach (KeyValuePair<string, uint> keyValuePair in Enumerable.ToList<KeyValuePair<string, uint>>(Enumerable.OrderBy<KeyValuePair<string, uint>, uint>((IEnumerable<KeyValuePair<string, uint>>) dictionary, (Func<KeyValuePair<string, uint>, uint>) (x => x.Value))))
        {
          string key = keyValuePair.Key;
          uint uint32_1 = Convert.ToUInt32(keyValuePair.Value);
          uint registerValue1 = (uint) GetRegisterValue(this.lclNode.oProperties, uint32_1);
          uint registerValue2 = (uint) GetRegisterValue(oProperty, uint32_1);
          // The row has no opening or closing quote. For example, address 0x12 holding 0x84
          // against 0x0 writes 0x12","NAME","0x84","0x0.
          streamWriter.WriteLine("0x" + uint32_1.ToString("X") + "\",\"" + key + "\",\"0x" + registerValue1.ToString("X") + "\",\"0x" + registerValue2.ToString("X"));
        }
        streamWriter.Close();
      }
      catch (Exception ex)
      {
        int num = (int) SigmaMessageBox.Show("Error encountered while trying to save memory contents to file." + "\nMessege: " + ex.Message);
      }
    }

    private void btnUploadRegisters_Click(object sender, EventArgs e)
    {
      try
      {
        OpenFileDialog openFileDialog = new OpenFileDialog();
        openFileDialog.AddExtension = true;
        openFileDialog.Filter = "ADI A2B Node Properties File|*.ANF";
        openFileDialog.Title = "Open Node Properties File";
        if (openFileDialog.ShowDialog() != DialogResult.OK)
          return;
        StreamReader streamReader = new StreamReader(openFileDialog.FileName);
        string input1 = streamReader.ReadLine();
        Regex regex = new Regex("\"");
        // Splitting the first line on quotes gives "", Type, ",", M, ",", Part ID, ",", part. That
        // puts the type at index 3 and the part at index 7.
        string[] strArray = regex.Split(input1);
        string str1 = strArray[3];
        string str2 = strArray[7];
        // Any type other than "M" or "S" maps to the invalid type, which never matches the node,
        // so it always triggers the warning.
        A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE adiA2bNodeType = !("M" == str1) ? ("S" == str1 ? A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE : A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_INVALID) : A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER;
        string str3 = this.lclNode.eType == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER ? "M" : "S";
        // A type mismatch asks once; the part number is compared only when the types agree.
        if (this.lclNode.eType != adiA2bNodeType)
        {
          if (SigmaMessageBox.Show("Attempting to load the file for a device type of: " + str1 + " to a " + str3 + " node.\n" + "Unpredictable behavior may result.\n Are you sure you want to continue?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            return;
        }
        else if (this.lclNode.ePartNum.ToString() != str2 && SigmaMessageBox.Show("Attempting to load the file for a device type of: " + str2 + " to a " + this.lclNode.ePartNum.ToString() + " node.\n" + "Unpredictable behavior may result.\n Are you sure you want to continue?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
          return;
        // This read skips the column header line.
        input1 = streamReader.ReadLine();
        while ((input1 = streamReader.ReadLine()) != null)
        {
          // A data row such as 0x12","NAME","0x84","0x0 splits into address at index 0 and Value A
          // at index 4. Base-16 conversion accepts the "0x" prefix, so these parse as 0x12 and
          // 0x84.
          string[] strArray1 = regex.Split(input1);
          uint uint32_1 = Convert.ToUInt32(strArray1[0].Trim(), 16);
          uint uint32_2 = Convert.ToUInt32(strArray1[4].Trim(), 16);
          // Each value is masked for the node's part and type before it is stored. Only Value A is
          // used; Value B is ignored.
          uint registerValue = A2B.NodeProperties.GraphUtility.ApplyMasksToAD241xRegister(uint32_1, (int) uint32_2, this.lclNode.ePartNum, this.lclNode.eType, adi_a2b_nodeproperties_win.bDebug);
          this.AssignValueToRegister(uint32_1, registerValue, false);
        }
        streamReader.Close();
        // The window is refreshed from the node only after every row has been applied.
        this.UpdateDevicePropertiesWin(ref this.lclNode);
        this.Invalidate();
      }
      catch (Exception ex)
      {
        int num = (int) SigmaMessageBox.Show("Error encountered while trying to upload memory contents from file " + "\n Message: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    private void chkBox_IgnoreTranscvrAuth_CheckedChanged(object sender, EventArgs e)
    {
      this.lclNode.bIgnoreNodeAuthentication = this.chkBox_IgnoreTranscvrAuth.Checked;
      // Ignoring authentication disables the version combo.
      this.cmBx_Version.Enabled = !this.chkBox_IgnoreTranscvrAuth.Checked;
    }

    private void chkBxLclPwrd_CheckedChanged(object sender, EventArgs e)
    {
      // The checkbox state is stored as 1 or 0 in a ushort.
      this.lclNode.bLocalPowered = this.chkBxLclPwrd.Checked ? (ushort) 1 : (ushort) 0;
    }

    protected override void Dispose(bool disposing)
    {
      // The components container holds the tooltip and the context menu created with it, so
      // disposing it releases them along with the form.
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }
  }
}
