/*
 * A WinForms user control that shows a register-access sequence as rows in a multi-column
 * TreeViewAdv backed by a TreeModel, with named groups listed in a side explorer bar. The
 * constructor builds the model, hooks one shared draw handler and per-column edit handlers onto
 * the text columns, and builds three right-click menus: one for rows, one for the group pane and
 * one for a single group. A column is shown or hidden by setting its width to a fixed value or to
 * zero. The hex display toggles rewrite the node strings in place, so the stored text changes
 * format, not just its rendering. Callers push peripheral settings such as the I2C address and
 * comm interface in through the public setters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using Infragistics.Win.UltraWinExplorerBar;

namespace Communications
{
	public partial class SequenceWnd : UserControl
	{
		private ToolStrip SequenceWndtoolStrip;
		private UltraExplorerBar ModePane;
		private TreeColumn i2caddressColumn;
		private TreeColumn modeColumn;
		private TreeColumn cellColumn;
		private TreeColumn paramNameColumn;
		private TreeColumn addressColumn;
		private TreeColumn addressWidthColumn;
		private TreeColumn addrIncrColumn;
		private TreeColumn dataWidthColumn;
		private TreeColumn dataColumn;
		private TreeColumn bytesColumn;
		private TreeColumn spiCmdColumn;
		private TreeColumn spiCmdWidthColumn;
		private NodeTextBox nodeTextBox1;
		private NodeTextBox nodeTextBox3;
		private NodeTextBox nodeTextBox4;
		private NodeTextBox nodeTextBox5;
		private NodeTextBox nodeTextBox11;
		private NodeTextBox nodeTextBox9;
		private NodeTextBox nodeTextBox10;
		private NodeTextBox nodeTextBox12;
		private NodeTextBox nodeTextBox6;
		private NodeTextBox nodeTextBox8;
		private Container components;
		private ContextMenu _columnContextMenu;
		private ContextMenu _rClickMenu;
		private ContextMenu _rClickModeMenu;
		private ContextMenu _rClickModeItemMenu;
		private TreeColumn plusMinusColumn;
		private NodeTextBox nodeTextBox0;
		private TreeModel _model;
		/// <summary>
		/// Starts false. binData_Close flips it and passes its negation to convertBinaryString for
		/// every node it visits.
		/// </summary>
		private bool _bBinaryDataDisplay;
		private SplitContainer splitContainer1;
		private Panel panel2;
		private TreeViewAdv SequencePane;
		private ToolStripButton newToolStripButton;
		private ToolStripButton openToolStripButton;
		private ToolStripButton saveToolStripButton;
		private ToolStripSeparator toolStripSeparator;
		private ToolStripButton cutToolStripButton;
		private ToolStripButton copyToolStripButton;
		private ToolStripButton pasteToolStripButton;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton downloadButton;
		/// <summary>
		/// Set true in the constructor, so addresses begin in hex form. hexAddress_Close flips it
		/// and reformats the nodes to match.
		/// </summary>
		private bool _bHexAddressDisplay;
		private bool _bVerifyOnDownload;
		private ToolStripButton exportToolStripButton;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripButton hideButton;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripButton LaunchButton;
		private UltraExplorerBarGroup _Modes;
		private RegisterReadWrite _window_comms;
		private byte bConnectedWinRef;
		private object aPeriProgWindow;
		private TreeColumn commInterfaceColumn;
		private NodeTextBox nodeTextBox2;
		/// <summary>
		/// Public and written by setPeriperheralI2CAddress; the shown code only stores it.
		/// </summary>
		public uint nPeripheralI2CAddress;
		/// <summary>
		/// Starts as an empty string. Only the value "CBUS" lets the SPI command columns be shown.
		/// </summary>
		public string gCommInterface;
		private NodeTextBox nodeTextBox7;
		private NodeTextBox nodeTextBox13;
		private bool gReadCommInterfaceFieldFromXml;
		/// <summary>
		/// The constructor sets a default address width of 2 and a data width of 1.
		/// setDefaultCommandParams replaces both, while nDefaultCmdWidth keeps its zero default
		/// here.
		/// </summary>
		private int nDefaultAddressWidth;
		private int nDefaultCmdWidth;
		private int nDefaultDataWidth;
		public string _filename;
		private TreeNodeAdv[] theClipBoard;
		private EventHandler ct;
		/// <summary>
		/// True only while the constructor body runs. The finally block resets it before the
		/// initial clear and group creation.
		/// </summary>
		private bool _bLoading;
		private ROMGenerate xmlROMimage;
		private bool _bIsModified;
		private Point _ptMenuPosition;
		private int _maxSpiCmdWidth;
		private Form frm;
		private EventHandler cu;
		public Data d;

		/// <summary>
		/// Only stores the byte tag and the window object; nothing shown reads them.
		/// </summary>
		public void setPeripheralProgrammngWinRef(byte bPeri, object aPeriWin)
		{
			bConnectedWinRef = bPeri;
			aPeriProgWindow = aPeriWin;
		}

		public void setPeriperheralI2CAddress(uint nPeriI2Caddr)
		{
			nPeripheralI2CAddress = nPeriI2Caddr;
		}

		/// <summary>
		/// For "CBUS", both SPI columns follow SpiVisible, which defaults to true; any other
		/// interface hides both. Those two columns set their width straight from the flag, so
		/// repeating a call gives the same result.
		/// </summary>
		public void setPeripheralCommInterface(string CommInterface, bool SpiVisible = true)
		{
			gCommInterface = CommInterface;
			if (gCommInterface == "CBUS")
			{
				showHideColumn("SPI Command", SpiVisible);
				showHideColumn("SPI Command Width", SpiVisible);
			}
			else
			{
				showHideColumn("SPI Command", false);
				showHideColumn("SPI Command Width", false);
			}
		}

		public SequenceWnd(RegisterReadWrite _comms)
		{
			_columnContextMenu = new ContextMenu();
			_rClickMenu = new ContextMenu();
			_rClickModeMenu = new ContextMenu();
			_rClickModeItemMenu = new ContextMenu();
			_bHexAddressDisplay = true;
			gCommInterface = "";
			nDefaultAddressWidth = 2;
			nDefaultDataWidth = 1;
			_ptMenuPosition = new Point(-1, -1);
			_maxSpiCmdWidth = 4;
			// Stays raised across component setup and handler wiring, and is cleared in finally.
			_bLoading = true;
			_window_comms = _comms;
			// Even if setup throws, finally still clears the model, adds a "Default" group and
			// marks the control unmodified before the exception propagates.
			try
			{
				InitializeComponent();
				_model = new TreeModel();
				SequencePane.Model = _model;
				// Every column text box except nodeTextBox0 shares one draw handler.
				nodeTextBox1.DrawText += nodeTextBox_DrawText;
				nodeTextBox3.DrawText += nodeTextBox_DrawText;
				nodeTextBox4.DrawText += nodeTextBox_DrawText;
				nodeTextBox5.DrawText += nodeTextBox_DrawText;
				nodeTextBox11.DrawText += nodeTextBox_DrawText;
				nodeTextBox6.DrawText += nodeTextBox_DrawText;
				nodeTextBox8.DrawText += nodeTextBox_DrawText;
				nodeTextBox9.DrawText += nodeTextBox_DrawText;
				nodeTextBox10.DrawText += nodeTextBox_DrawText;
				nodeTextBox12.DrawText += nodeTextBox_DrawText;
				nodeTextBox2.DrawText += nodeTextBox_DrawText;
				nodeTextBox7.DrawText += nodeTextBox_DrawText;
				nodeTextBox13.DrawText += nodeTextBox_DrawText;
				// Each editable column gets its own LabelChanged handler, so an edit is routed by
				// column.
				nodeTextBox3.LabelChanged += onCellTextChange;
				nodeTextBox4.LabelChanged += onParamTextChange;
				nodeTextBox5.LabelChanged += onAddressTextChange;
				nodeTextBox11.LabelChanged += onI2CAddressTextChange;
				nodeTextBox6.LabelChanged += onDataTextChange;
				nodeTextBox8.LabelChanged += onByteTextChange;
				nodeTextBox9.LabelChanged += onAddressWidthTextChange;
				nodeTextBox10.LabelChanged += onDataWidthTextChange;
				nodeTextBox12.LabelChanged += onAddressIncrementTextChange;
				nodeTextBox2.LabelChanged += onCommInterfaceTextChange;
				nodeTextBox7.LabelChanged += onSpiCmdTextChange;
				nodeTextBox13.LabelChanged += onSpiCmdWidthTextChange;
				// Only six columns hook EditorShowing. The data, byte, width and increment columns
				// do not.
				nodeTextBox3.EditorShowing += onEditorShowing;
				nodeTextBox4.EditorShowing += onEditorShowing;
				nodeTextBox5.EditorShowing += onEditorShowing;
				nodeTextBox11.EditorShowing += onEditorShowing;
				nodeTextBox7.EditorShowing += onEditorShowing;
				nodeTextBox13.EditorShowing += onEditorShowing;
				MenuItem addMenu = new MenuItem("Add");
				MenuItem item = new MenuItem("Write", addwrite_Close);
				addMenu.MenuItems.Add(item);
				item = new MenuItem("Read", addRead_Close);
				addMenu.MenuItems.Add(item);
				item = new MenuItem("Delay", addDelay_Close);
				addMenu.MenuItems.Add(item);
				_rClickMenu.MenuItems.Add(addMenu);
				// All three "Change To" entries share one handler, so it must tell them apart by
				// the sender.
				MenuItem[] changeItems = new MenuItem[3]
				{
					new MenuItem("Write", changeDataMode_Close),
					new MenuItem("Read", changeDataMode_Close),
					new MenuItem("Ignore", changeDataMode_Close)
				};
				item = new MenuItem("Change To", changeItems);
				_rClickMenu.MenuItems.Add(item);
				_rClickMenu.MenuItems.Add(new MenuItem("-"));
				item = new MenuItem("Cut", CutData_Close);
				_rClickMenu.MenuItems.Add(item);
				item = new MenuItem("Copy", copyData_Close);
				_rClickMenu.MenuItems.Add(item);
				item = new MenuItem("Paste", PasteData_Close);
				_rClickMenu.MenuItems.Add(item);
				_rClickMenu.MenuItems.Add(new MenuItem("-"));
				item = new MenuItem("Move Up", moveup_handler);
				_rClickMenu.MenuItems.Add(item);
				item = new MenuItem("Move Down", movedown_handler);
				_rClickMenu.MenuItems.Add(item);
				_rClickMenu.MenuItems.Add(new MenuItem("-"));
				// The check marks are set from the flags' starting values: hex addresses on, hex
				// data and verify off.
				item = new MenuItem("Hex Value Address Display", hexAddress_Close);
				item.Checked = _bHexAddressDisplay;
				_rClickMenu.MenuItems.Add(item);
				item = new MenuItem("Hex Value Data Display", binData_Close);
				item.Checked = _bBinaryDataDisplay;
				_rClickMenu.MenuItems.Add(item);
				item = new MenuItem("Verify on Download", verify_handler);
				item.Checked = _bVerifyOnDownload;
				_rClickMenu.MenuItems.Add(item);
				// _rClickModeMenu serves the group pane itself and _rClickModeItemMenu serves a
				// single group. Both offer "Add New Group" through the same handler.
				item = new MenuItem("Add New Group", ModeAdd_Click);
				_rClickModeMenu.MenuItems.Add(item);
				_rClickModeMenu.MenuItems.Add(new MenuItem("-"));
				item = new MenuItem("New", new_Close);
				_rClickModeMenu.MenuItems.Add(item);
				item = new MenuItem("Open", open_Close);
				_rClickModeMenu.MenuItems.Add(item);
				item = new MenuItem("Save", save_Close);
				_rClickModeMenu.MenuItems.Add(item);
				_rClickModeMenu.MenuItems.Add(new MenuItem("-"));
				item = new MenuItem("Reset", resyncButton_Click);
				_rClickModeMenu.MenuItems.Add(item);
				item = new MenuItem("Export To Text File", export_Close);
				_rClickModeMenu.MenuItems.Add(item);
				item = new MenuItem("Rename This Group", ModeRename_Click);
				_rClickModeItemMenu.MenuItems.Add(item);
				item = new MenuItem("Add New Group", ModeAdd_Click);
				_rClickModeItemMenu.MenuItems.Add(item);
				item = new MenuItem("Delete This Group", ModeRemove_Click);
				_rClickModeItemMenu.MenuItems.Add(item);
				_rClickModeItemMenu.MenuItems.Add(new MenuItem("-"));
				item = new MenuItem("Write/Read This Group", ModeDwnLoad_Click);
				_rClickModeItemMenu.MenuItems.Add(item);
				// Needs the designer to have created at least one group; otherwise the index
				// throws, and finally still runs.
				_Modes = ModePane.Groups[0];
			}
			finally
			{
				_bLoading = false;
				clear();
				addMode("Default", null);
				IsModified = false;
			}
		}

		/// <summary>
		/// Passes the inverse of the item's current check state, so a checked item asks for its
		/// column to be hidden.
		/// </summary>
		private void showHideColumns_Close(object o, EventArgs e)
		{
			if (o is MenuItem item)
			{
				showHideColumn(item.Text, !item.Checked);
			}
		}

		/// <summary>
		/// In the first nine cases, a show request sets the width only when the column is hidden.
		/// If the column already has a width, the else branch zeroes it, so for example "Mode" at
		/// width 115 with bShow true ends at 0. The last four cases set the width straight from
		/// bShow. An unknown name changes nothing.
		/// </summary>
		private void showHideColumn(string column, bool bShow)
		{
			switch (column)
			{
			case "I2C Address":
				if (bShow && i2caddressColumn.Width == 0)
				{
					i2caddressColumn.Width = 50;
				}
				else
				{
					i2caddressColumn.Width = 0;
				}
				break;
			case "Mode":
				if (bShow && modeColumn.Width == 0)
				{
					modeColumn.Width = 115;
				}
				else
				{
					modeColumn.Width = 0;
				}
				break;
			case "Address Param":
				if (bShow && paramNameColumn.Width == 0)
				{
					paramNameColumn.Width = 95;
				}
				else
				{
					paramNameColumn.Width = 0;
				}
				break;
			case "Address":
				if (bShow && addressColumn.Width == 0)
				{
					addressColumn.Width = 50;
				}
				else
				{
					addressColumn.Width = 0;
				}
				break;
			case "Sequence":
				if (bShow && cellColumn.Width == 0)
				{
					cellColumn.Width = 80;
				}
				else
				{
					cellColumn.Width = 0;
				}
				break;
			case "Data":
				if (bShow && dataColumn.Width == 0)
				{
					dataColumn.Width = 165;
				}
				else
				{
					dataColumn.Width = 0;
				}
				break;
			case "Bytes":
				if (bShow && bytesColumn.Width == 0)
				{
					bytesColumn.Width = 40;
				}
				else
				{
					bytesColumn.Width = 0;
				}
				break;
			case "Address Width":
				if (bShow && addressWidthColumn.Width == 0)
				{
					addressWidthColumn.Width = 50;
				}
				else
				{
					addressWidthColumn.Width = 0;
				}
				break;
			case "Data Width":
				if (bShow && dataWidthColumn.Width == 0)
				{
					dataWidthColumn.Width = 50;
				}
				else
				{
					dataWidthColumn.Width = 0;
				}
				break;
			case "Address Increment/Decrement":
				if (bShow)
				{
					addrIncrColumn.Width = 50;
				}
				else
				{
					addrIncrColumn.Width = 0;
				}
				break;
			case "Comm Interface":
				if (bShow)
				{
					commInterfaceColumn.Width = 40;
				}
				else
				{
					commInterfaceColumn.Width = 0;
				}
				break;
			case "SPI Command":
				if (bShow)
				{
					spiCmdColumn.Width = 50;
				}
				else
				{
					spiCmdColumn.Width = 0;
				}
				break;
			case "SPI Command Width":
				if (bShow)
				{
					spiCmdWidthColumn.Width = 50;
				}
				else
				{
					spiCmdWidthColumn.Width = 0;
				}
				break;
			}
		}

		private void hexAddress_Close(object o, EventArgs e)
		{
			_bHexAddressDisplay = !_bHexAddressDisplay;
			// Walks only the top-level nodes, so child rows keep their address format.
			foreach (CaptureTreeNode node in _model.Nodes)
			{
				if (_bHexAddressDisplay)
				{
					try
					{
						// Parses the text as decimal. Text already in "0x" form throws here and is
						// swallowed, so that node stays as it is.
						int address = Convert.ToInt32(node.ParamAddress);
						int addressWidth = Convert.ToInt32(node.AddressWidthText);
						// The address is masked to the row's width and padded to two hex digits
						// per byte. For example, 300 at width 1 gives 300 & 0xFF = 44, shown as
						// "0x2c", and at width 2 gives "0x012c". Any other width uses the 2-byte
						// form.
						switch (addressWidth)
						{
						case 1:
							node.ParamAddress = $"0x{address & 0xFF:x2}";
							break;
						case 2:
							node.ParamAddress = $"0x{address & 0xFFFF:x4}";
							break;
						case 3:
							node.ParamAddress = $"0x{address & 0xFFFFFF:x6}";
							break;
						case 4:
							// No mask is applied at width 4, so a negative value shows as its
							// 32-bit two's complement, for example -1 as "0xffffffff".
							node.ParamAddress = $"0x{address:x8}";
							break;
						default:
							node.ParamAddress = $"0x{address & 0xFFFF:x4}";
							break;
						}
						// The I2C address is always cut to one byte. If this parse fails,
						// ParamAddress has already been rewritten while I2CAddress is left
						// unchanged.
						address = Convert.ToInt32(node.I2CAddress);
						node.I2CAddress = $"0x{address & 0xFF:x2}";
					}
					catch
					{
					}
					// Skips the hex-to-decimal branch below.
					continue;
				}
				try
				{
					// Strips a lowercase "0x" prefix and parses base 16, so "0x012c" becomes
					// "300". Text that isn't hex throws and the node is left untouched.
					int address = Convert.ToInt32(node.ParamAddress.Replace("0x", ""), 16);
					node.ParamAddress = Convert.ToString(address);
					address = Convert.ToInt32(node.I2CAddress.Replace("0x", ""), 16);
					node.I2CAddress = Convert.ToString(address);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Converts top-level rows and their direct children only; deeper levels are not visited.
		/// </summary>
		private void binData_Close(object o, EventArgs e)
		{
			_bBinaryDataDisplay = !_bBinaryDataDisplay;
			foreach (CaptureTreeNode node in _model.Nodes)
			{
				node.DataText = convertBinaryString(node.DataText, !_bBinaryDataDisplay);
				foreach (CaptureTreeNode node2 in node.Nodes)
				{
					node2.DataText = convertBinaryString(node2.DataText, !_bBinaryDataDisplay);
				}
			}
		}

		/// <summary>
		/// Only flips the flag; the download path reads it.
		/// </summary>
		private void verify_handler(object o, EventArgs e)
		{
			_bVerifyOnDownload = !_bVerifyOnDownload;
		}

		/// <summary>
		/// Only stores the defaults; rows that already exist are not changed here.
		/// </summary>
		public void setDefaultCommandParams(int nAddressWidth, int nDataWidth)
		{
			nDefaultAddressWidth = nAddressWidth;
			nDefaultDataWidth = nDataWidth;
		}
	}
}
