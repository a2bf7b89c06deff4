/*
 * Converts lists of device register commands between CSV, XML, a binary image and a ROM text file
 * with three byte entries per row. Each mode becomes one ROMInfo holding its commands, and all of
 * them are collected in filevalues. The CSV and XML readers append to that list, and every writer
 * walks it in order. ReadXmlFile also flattens each command into byte strings in _RomContents and
 * keeps running totals in Bytes_per_Page. CreateROMtextFile needs both of these, so that reader
 * has to run before it. ROMInfo.AddCommand builds commands from package objects instead of from
 * files.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
namespace Communications
{
	public class ROMGenerate
	{
		/// <summary>
		/// filevalues holds one ROMInfo per mode in load order. After each XML mode is added,
		/// LUTvalues receives filevalues.Count, so the first mode records 1 and the second records
		/// 2.
		/// </summary>
		private ArrayList filevalues, LUTvalues;
		/// <summary>
		/// Set only by CreateROMtextFile, and only after the user has picked a file; it stays null
		/// until then.
		/// </summary>
		private string romfilename;
		/// <summary>
		/// Only stored and handed back through CellInfo; no method here reads it.
		/// </summary>
		private Hashtable _cellinfo;
		/// <summary>
		/// The mode ReadXmlFile is currently filling. A new object replaces it at every Mode start
		/// element, so it only has meaning inside that reader. ReadCsvFile uses a local variable of
		/// the same name instead.
		/// </summary>
		private ROMInfo RI;

		#region ROMInfo
		/// <summary>
		/// One mode: its type name, its ordered command list, and the ROM byte range that
		/// ReadXmlFile assigns to it after reading.
		/// </summary>
		public class ROMInfo
		{
			public string ModeType;
			public int StartRomAddress;
			public int EndRomAddress;
			public List<CommandInfo> Commands;

			/// <summary>
			/// Builds one command from a package and appends it. The I2C address is the package
			/// device address shifted right one bit, so 0x68 becomes 0x34. Pack.values is packed
			/// big-endian into words of nDataWidth bytes: with width 2, the bytes 12 34 56 78
			/// become 0x1234 and 0x5678. nDataWidth must be positive and must divide values.Length.
			/// Above 4, the UInt32 drops the leading bytes.
			/// </summary>
			public void AddCommand(string Operation, Analog.BaseLib.IC.Package Pack, int nDataWidth, string cellName
				, string CommInterface = "I2C" ){
				CommandInfo command =
				    new CommandInfo(Operation);
				command.I2CAddress = (uint) (Pack.deviceAddress >> 1);
				command.SpiCmd.SetCmdValue(ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY, Pack.spiCmd);
				command.SpiCmd.SetCmdWidth(ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY, (uint)Pack.spiCmdWidth);
				command.Address = Pack.address;
				command.AddressWidth = Pack.RegisterByteLength;
				// Payload bytes plus address bytes, the same length rule the CSV and XML readers
				// use.
				command.ByteLenght = Pack.values.Length + command.AddressWidth;
				command.CellName = cellName;
				command.DataWidth = nDataWidth;
				command.ParamName = Pack.parameterName;
				command.AddressIncrement = (uint)Pack.ReadBackAddress;
				// Any text other than the SPI constant is stored as the I2C constant.
				command.CommInterface = (CommInterface == A2BCmdInfo.sConst.SpiInterface) ? A2BCmdInfo.sConst.SpiInterface : A2BCmdInfo.sConst.I2CInterface;

				for (int i = 0; i < Pack.values.Length; i = i + nDataWidth)
				{
					UInt32 val = 0;
					for (int j = 0; j < nDataWidth; j++)
					{
						byte b = Pack.values[i + j];
						val = val | b;
						// The shift happens only between bytes, so the last byte of each word
						// lands in the low eight bits.
						if (j < nDataWidth - 1) { val <<= 8; }
					}

					// The word starting at values.Length - nDataWidth is the last one, so a
					// separator goes after every word except that one.
					if (i < Pack.values.Length - nDataWidth) { command.Data += String.Format(A2BCmdInfo.sConst.HexFormatStart + (nDataWidth * 2).ToString() + A2BCmdInfo.sConst.HexFormatEnd, val) + A2BCmdInfo.sConst.DataSeparator; }
					else { command.Data += String.Format(A2BCmdInfo.sConst.HexFormatStart + (nDataWidth * 2).ToString() + A2BCmdInfo.sConst.HexFormatEnd, val); }
				}

				// An Operation that matches none of these cases keeps the Operation text as
				// Command, because the constructor already stored it.
				switch (Operation)
				{
					case A2BCmdInfo.sConst.CsvOpWrite:
						command.Command = A2BCmdInfo.sConst.CmdWrite;
						break;
					case A2BCmdInfo.sConst.CsvOpRead:
						command.Command = A2BCmdInfo.sConst.CmdRead;
						break;
					case A2BCmdInfo.sConst.CsvOpDelay:
						command.Command = A2BCmdInfo.sConst.CmdDelay;
						break;
					case A2BCmdInfo.sConst.AddOpCustom:
						command.Command = A2BCmdInfo.sConst.CmdCustom;
						break;
				}
				Commands.Add(command);
			}

			public ROMInfo() { Commands = new List<CommandInfo>(); }

			/// <summary>
			/// One action of a mode. Each reader fills a different subset of these fields and
			/// leaves the constructor defaults in the rest.
			/// </summary>
			public class CommandInfo
			{
				public string Command;
				/// <summary>
				/// Payload byte count plus AddressWidth. ReadXmlFile writes it into the ROM image,
				/// and WriteCsvFile subtracts AddressWidth again for its length column.
				/// </summary>
				public int ByteLenght;
				public UInt32 Address;
				public UInt32 I2CAddress;
				public int AddressWidth;
				public int DataWidth;
				public string Data;
				/// <summary>
				/// Set only on the last command of a mode, by ReadXmlFile, to that mode's ROM byte
				/// count including padding.
				/// </summary>
				public int PageBytes;
				public string CellName;
				public string ParamName;
				public UInt32 AddressIncrement;
				public string CommInterface;
				public SPICmd SpiCmd;
				public int SpiCmdWidth;
				/// <summary>
				/// Defaults are two address bytes, an increment of 1 and empty strings, so Split
				/// and Replace on Data work even when no reader sets it.
				/// </summary>
				public CommandInfo(string cmdName)
				{
					Command = "";
					AddressWidth = 2;
					Data = "";
					CellName = "";
					ParamName = "";
					AddressIncrement = 1;
					CommInterface = "";
					SpiCmd = new SPICmd();
					Command = cmdName;
				} //constructor

			}
		}
		#endregion

		enum Commands { end, writeXbytes, delay, NOOP, pllwait, writeSingle };
		
		/// <summary>
		/// Flat ROM image with one string per byte, covering every mode of the latest ReadXmlFile
		/// call. It is created once per call, not once per mode, so the modes follow each other
		/// directly.
		/// </summary>
		List<string> _RomContents;
		/// <summary>
		/// Running totals: entry i is the _RomContents count after mode i ended, padding included.
		/// It is not the size of mode i alone.
		/// </summary>
		public List<int> Bytes_per_Page;
		/// <summary>
		/// Index of the current action within RI.Commands; it is reset to 0 at each Mode start
		/// element.
		/// </summary>
		int _ActionIndex = 0;

		public ROMGenerate()
		{
			filevalues = new ArrayList();
			LUTvalues = new ArrayList();
			Bytes_per_Page = new List<int>();
		}
		/// <summary>
		/// The instance keeps the caller's list object itself, so modes the readers add also appear
		/// in the caller's list.
		/// </summary>
		public ROMGenerate(ArrayList theModes)
		{
			filevalues = new ArrayList();
			LUTvalues = new ArrayList();
			Bytes_per_Page = new List<int>();
			filevalues = theModes;

		}
		//Properties
		public ArrayList Filvals
		{
			get { return filevalues; }
		}
		public ArrayList LUTValues
		{
			get { return LUTvalues; }
		}
		public string ROMFileName
		{
			get
			{
				return romfilename;
			}
		}

		public Hashtable CellInfo
		{
			get { return _cellinfo; }
			set { _cellinfo = value; }
		}

		//Functions
		#region Load CSV
		public bool ReadCsvFile(string csvfile, uint nPeriI2CAddr, string commInterface = A2BCmdInfo.sConst.I2CInterface)
		{
			// Reads every row after the header into one command of a single new mode, which is
			// appended to filevalues. An nPeriI2CAddr of 255 means each row supplies its own I2C
			// address. Returns false after showing the error.
			bool success = true;

			StreamReader sr = new StreamReader(csvfile);

			//create initialization structure
			ROMInfo RI = new ROMInfo();
			RI.ModeType = A2BCmdInfo.sConst.InitModeType;


			//skip the header line
			string theLine = sr.ReadLine();
			//data lines
			Regex splitter = new Regex(A2BCmdInfo.sConst.CsvSplitPattern);
			// This split of the header is overwritten by the first data row before anything uses
			// it.
			String[] SectionLine = splitter.Split(theLine);
			try
			{
				while ((theLine = sr.ReadLine()) != null)
				{
					// Columns are: 0 I2C address, 1 operation, 2 address width, 3 address, 4
					// parameter name, 5 data width, 6 payload length, 7 data, 8 address increment.
					// Numeric columns containing HexPrefix are parsed in base 16; all others are
					// parsed as decimal.
					SectionLine = splitter.Split(theLine);
					string cmd = "";
					// Any operation other than read or delay is treated as a write.
					if (SectionLine[1] == A2BCmdInfo.sConst.CsvOpRead)
					{ cmd = A2BCmdInfo.sConst.CmdRead; }
					else if (SectionLine[1] == A2BCmdInfo.sConst.CsvOpDelay) cmd = A2BCmdInfo.sConst.CmdDelay;
					else cmd = A2BCmdInfo.sConst.CmdWrite;

					ROMInfo.CommandInfo command =
					    new ROMInfo.CommandInfo(cmd);
					command.CommInterface = (commInterface == A2BCmdInfo.sConst.SpiInterface) ? A2BCmdInfo.sConst.SpiInterface : A2BCmdInfo.sConst.I2CInterface;

					// Any value other than 255 overrides the address column of every row.
					if (nPeriI2CAddr != 255)
					{
						command.I2CAddress = nPeriI2CAddr;
					}
					else
					{
						command.I2CAddress = SectionLine[0].Contains(A2BCmdInfo.sConst.HexPrefix) ? Convert.ToUInt32(SectionLine[0], 16) : UInt32.Parse(SectionLine[0]);
					}
					command.AddressWidth = SectionLine[2].Contains(A2BCmdInfo.sConst.HexPrefix) ? Convert.ToInt32(SectionLine[2], 16) : Int32.Parse(SectionLine[2]);
					command.Address = SectionLine[3].Contains(A2BCmdInfo.sConst.HexPrefix) ? Convert.ToUInt32(SectionLine[3], 16) : UInt32.Parse(SectionLine[3]);
					command.ParamName = SectionLine[4];
					command.DataWidth = SectionLine[5].Contains(A2BCmdInfo.sConst.HexPrefix) ? Convert.ToInt32(SectionLine[5], 16) : Int32.Parse(SectionLine[5]);
					Int32 byteLength = SectionLine[6].Contains(A2BCmdInfo.sConst.HexPrefix) ? Convert.ToInt32(SectionLine[6], 16) : Int32.Parse(SectionLine[6]);
					// The stored length adds the address width, so a length of 4 with width 2
					// becomes 6.
					command.ByteLenght = byteLength + command.AddressWidth;
					// Read rows carry no data, so their Data stays empty.
					if (SectionLine[1] != A2BCmdInfo.sConst.CsvOpRead)
					{
						// Removes the hex prefix from every item and rewrites the separators
						// matched by DataSeparatorPattern to DataSeparator.
						string data = SectionLine[7].Replace(A2BCmdInfo.sConst.HexPrefix, "");
						command.Data = Regex.Replace(data, A2BCmdInfo.sConst.DataSeparatorPattern, A2BCmdInfo.sConst.DataSeparator, RegexOptions.Compiled);
					}

					try
					{
						// A missing or unparsable column 8 throws here, and the increment becomes
						// 0 instead of failing the whole row.
						command.AddressIncrement = SectionLine[8].Contains(A2BCmdInfo.sConst.HexPrefix) ? Convert.ToUInt32(SectionLine[8], 16) : UInt32.Parse(SectionLine[8]);
					}
					catch { command.AddressIncrement = 0; }


					RI.Commands.Add(command);
				}
			}
			catch (Exception ex)
			{
				success = false;
				// Count + 2 is the 1-based line number of the failing row: one header line, and
				// the failing row has not been added yet.
				Analog.Logging.SigmaMessageBox.Show(A2BCmdInfo.sConst.CsvReadErrorPrefix + (RI.Commands.Count + 2)
											 + A2BCmdInfo.sConst.CsvReadErrorMiddle + ex.Message);
			}
			// The mode is added even after an error, holding only the rows read before it.
			filevalues.Add(RI);
			sr.Close();
			return success;
		}
		#endregion

		#region Load XML
		/// <summary>
		/// Turns each Mode element into a ROMInfo and each Action element into a command. It also
		/// appends the command's ROM bytes to _RomContents. At each mode end it pads the image and
		/// records the page totals. It then assigns every mode its ROM range. addrIncrAvailable
		/// ends false only when some action is longer than 64 bytes and some non-delay action has a
		/// missing or unparsable increment.
		/// </summary>
		public bool ReadXmlFile(string xmlfile, uint nPeriI2CAddr, ref bool addrIncrAvailable,
			string commInterface = A2BCmdInfo.sConst.I2CInterface, bool ReadCommInterfaceFieldFromXml = false)
		{

			bool success = true;
			XmlTextReader r = new XmlTextReader(xmlfile);
			// With no resolver, no external resources such as DTDs or entity files are fetched
			// while reading.
			r.XmlResolver = null;
			// Device address from the root element, shifted right one bit. Actions without their
			// own I2C address use it.
			UInt32 nI2CAddr = 0;
			// Root default for actions that have no address width attribute of their own.
			int AddrWidth = 2;
			// Nothing changes this, so actions without an SPI command width get 0.
			int SpiCmdWidth = 0;
			addrIncrAvailable = true;//by default

			// Set when any action's byte length exceeds 64; the finally block reads it.
			bool bbyteLenMoreThan64 = false;
			try
			{
				if (r == null)
				{
					Analog.Logging.SigmaMessageBox.Show(A2BCmdInfo.sConst.XmlReaderNullMessage);
				}
			}
			catch
			{
				Analog.Logging.SigmaMessageBox.Show(A2BCmdInfo.sConst.XmlReaderErrorMessage);
			}
			try
			{
				// Byte count of the current mode. It grows in step with each addition to
				// _RomContents and is stored in PageBytes at mode end.
				int NextByteAddress = 0;
				string[] AddrVal = new string[2];
				_RomContents = new List<string>();
				
				try
				{
					while (r.Read())
					{
						r.MoveToElement();
						// Root attributes are decimal text; a device address of 104 is stored as
						// 52.
						if (r.Name == A2BCmdInfo.sConst.RootElement && (r.NodeType == XmlNodeType.Element))
						{
							if (r.GetAttribute(A2BCmdInfo.sConst.RootDeviceAddressAttr) != null)
							{
								nI2CAddr = (UInt32.Parse(r.GetAttribute(A2BCmdInfo.sConst.RootDeviceAddressAttr))) >> 1;
							}
							if (r.GetAttribute(A2BCmdInfo.sConst.RootAddressWidthAttr) != null)
							{
								AddrWidth = Int32.Parse(r.GetAttribute(A2BCmdInfo.sConst.RootAddressWidthAttr));
							}
						}

						if (r.Name == A2BCmdInfo.sConst.ModeElement && (r.NodeType == XmlNodeType.Element))
						{
							// A new mode resets the action index and the byte counter, but
							// _RomContents keeps growing across modes.
							RI = new ROMInfo();
							RI.ModeType = r.GetAttribute(A2BCmdInfo.sConst.ModeTypeAttr);
							_ActionIndex = 0;
							NextByteAddress = 0;
						}

						ROMInfo.CommandInfo command = null;
						if (r.Name == A2BCmdInfo.sConst.ActionElement && (r.NodeType == XmlNodeType.Element))
						{
							// The command is added to the list before its fields are set. The
							// later assignments still reach the listed object.
							command = new ROMInfo.CommandInfo(r.GetAttribute(A2BCmdInfo.sConst.CommandAttr));
							RI.Commands.Add(command);

							if (r.GetAttribute(A2BCmdInfo.sConst.ByteLengthAttr) != null)
							{
								command.ByteLenght = Int32.Parse(r.GetAttribute(A2BCmdInfo.sConst.ByteLengthAttr));
							}
							else
							{
								// Without a length, a poll counts the root address width plus one
								// data byte. Other actions get 0 and are sized from their data
								// further down.
								if (command.Command == A2BCmdInfo.sConst.CmdPoll)
								{
									command.ByteLenght = AddrWidth + 1;
								}
								else { command.ByteLenght = 0; }
							}
							if (command.ByteLenght > 64)
							{
								bbyteLenMoreThan64 = true;
							}
							try
							{
								if (r.GetAttribute(A2BCmdInfo.sConst.AddressIncrementAttr) != null)
								{
									command.AddressIncrement = UInt32.Parse(r.GetAttribute(A2BCmdInfo.sConst.AddressIncrementAttr));
								}
								else { command.AddressIncrement = 0; 
								// This uses Contains rather than equality, so any command text
								// that includes the delay name is exempt.
								if (!command.Command.Contains(A2BCmdInfo.sConst.CmdDelay))
								{
									addrIncrAvailable = false;
								}
								}
							}
							catch { command.AddressIncrement = 0; addrIncrAvailable = false; }

							//reading the CommInterface attribute
							try
							{
								// With the flag set, the attribute is copied verbatim. Otherwise
								// the parameter is reduced to the SPI constant or the I2C
								// constant.
								if (ReadCommInterfaceFieldFromXml)
								{
									if (r.GetAttribute(A2BCmdInfo.sConst.CommInterfaceAttr) != null)
									{
										command.CommInterface = r.GetAttribute(A2BCmdInfo.sConst.CommInterfaceAttr);
									}
									else
									{
										command.CommInterface = (commInterface == A2BCmdInfo.sConst.SpiInterface) ? A2BCmdInfo.sConst.SpiInterface : A2BCmdInfo.sConst.I2CInterface;
									}
								}
								else
								{
									command.CommInterface = (commInterface == A2BCmdInfo.sConst.SpiInterface) ? A2BCmdInfo.sConst.SpiInterface : A2BCmdInfo.sConst.I2CInterface;
								}
							}
							catch
							{
							}
							try
							{
								if (r.GetAttribute(A2BCmdInfo.sConst.SpiCmdWidthAttr) != null)
								{
									// The width is parsed twice, once for the field and once for
									// SpiCmd; a parse error in either resets both to 0.
									command.SpiCmdWidth = Int32.Parse(r.GetAttribute(A2BCmdInfo.sConst.SpiCmdWidthAttr));
									command.SpiCmd.SetCmdWidth(ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY, UInt32.Parse(r.GetAttribute(A2BCmdInfo.sConst.SpiCmdWidthAttr)));
								}
								else { command.SpiCmdWidth = SpiCmdWidth; command.SpiCmd.SetCmdWidth(ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY, 0); }
							}
							catch { command.SpiCmdWidth = 0; command.SpiCmd.SetCmdWidth(ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY, 0); }

							try
							{
								if (r.GetAttribute(A2BCmdInfo.sConst.SpiCmdAttr) != null)
								{
									command.SpiCmd.SetCmdValue(ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY, UInt32.Parse(r.GetAttribute(A2BCmdInfo.sConst.SpiCmdAttr)));
								}
								else { command.SpiCmd.SetCmdValue(ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY, 0); }
							}
							catch { command.SpiCmd.SetCmdValue(ADI_A2B_SPICMD_TYPE.CMD_TYPE_CUSTOM_ONLY, 0); }

							try
							{
								// The order is the action's own width, then the root width, then 2
								// when the text does not parse.
								if (r.GetAttribute(A2BCmdInfo.sConst.AddressWidthAttr) != null)
								{
									command.AddressWidth = Int32.Parse(r.GetAttribute(A2BCmdInfo.sConst.AddressWidthAttr));
								}
								else { command.AddressWidth = AddrWidth; }
							}
							catch { command.AddressWidth = 2; }

							try
							{
								if (r.GetAttribute(A2BCmdInfo.sConst.DataWidthAttr) != null)
								{
									command.DataWidth = Int32.Parse(r.GetAttribute(A2BCmdInfo.sConst.DataWidthAttr));
								}
								else { command.DataWidth = 1; }
							}
							catch { command.DataWidth = 1; }

							// The same override rule as ReadCsvFile. An action's own I2C address
							// is used exactly as written, whereas the root address was shifted.
							if (nPeriI2CAddr != 255)
							{
								command.I2CAddress = nPeriI2CAddr;
							}
							else if (r.GetAttribute(A2BCmdInfo.sConst.I2CAddressAttr) != null)
							{
								command.I2CAddress = UInt32.Parse(r.GetAttribute(A2BCmdInfo.sConst.I2CAddressAttr));
							}
							else { command.I2CAddress = nI2CAddr; }

							if (r.GetAttribute(A2BCmdInfo.sConst.AddressAttr) != null)
							{
								command.Address = UInt32.Parse(r.GetAttribute(A2BCmdInfo.sConst.AddressAttr));
							}
							else { command.Address = 0; }

							if (r.GetAttribute(A2BCmdInfo.sConst.CellNameAttr) != null)
							{
								command.CellName = r.GetAttribute(A2BCmdInfo.sConst.CellNameAttr);
							}
							if (r.GetAttribute(A2BCmdInfo.sConst.ParamNameAttr) != null)
							{
								command.ParamName = r.GetAttribute(A2BCmdInfo.sConst.ParamNameAttr);
							}

							// Data comes from the attribute if present, otherwise from the element
							// text. Empty text becomes ZeroDigit, so at least one data item always
							// exists.
							if (r.GetAttribute(A2BCmdInfo.sConst.DataAttr) != null)
							{
								command.Data = r.GetAttribute(A2BCmdInfo.sConst.DataAttr);
							}
							else
							{
								string data = r.ReadString();
								if (data.Length == 0)
								{ command.Data = A2BCmdInfo.sConst.ZeroDigit; }
								else
								{
									command.Data = data;
								}
							}
							// When no length is given, it is derived from the item count: three
							// data items with address width 2 give 5.
							if (command.ByteLenght == 0)
							{
								string[] dataArray = command.Data.Split(new string[] { A2BCmdInfo.sConst.DataSeparator, A2BCmdInfo.sConst.DataSeparatorAlt }, StringSplitOptions.None);
								command.ByteLenght = command.AddressWidth + dataArray.Length;
							}

							// _ActionIndex equals the index of the command just added, so this
							// reads back the same object.
							command = RI.Commands[_ActionIndex];
							switch (command.Command)
							{
								#region Switch Case
								// End emits a single zero byte.
								case A2BCmdInfo.sConst.CmdEnd:
									_RomContents.Add(A2BCmdInfo.sConst.ZeroByte);

									NextByteAddress++;

									break;
								// Write emits these entries in order: the opcode, the I2C address
								// as two entries, the register address as AddressWidth entries,
								// the address width as two entries, the register address again,
								// the data width as two entries, the byte length as two entries,
								// then the payload. With address width 2 the header before the
								// payload is 13 entries.
								case A2BCmdInfo.sConst.CmdWrite:

									_RomContents.Add(A2BCmdInfo.sConst.OpWrite);
									NextByteAddress++;
									//Upper byte of I2C Address
									AddrVal = ConvertInttoHexString((Int32)command.I2CAddress);
									_RomContents.Add(AddrVal[0]);
									//Lower byte
									_RomContents.Add(AddrVal[1]);
									NextByteAddress = NextByteAddress + 2;

									//Upper byte
									AddrVal = ConvertInttoHexString((Int32)command.Address, command.AddressWidth);
									_RomContents.Add(AddrVal[0]);
									//Lower byte
									_RomContents.Add(AddrVal[1]);
									NextByteAddress = NextByteAddress + 2;
									if (command.AddressWidth == 3)
									{
										_RomContents.Add(AddrVal[2]); NextByteAddress++;
									}
									else if (command.AddressWidth == 4)
									{
										_RomContents.Add(AddrVal[2]); _RomContents.Add(AddrVal[3]); NextByteAddress = NextByteAddress + 2;
									}

									//AW
                                    AddrVal = ConvertInttoHexString(command.AddressWidth);
									_RomContents.Add(AddrVal[0]);
									_RomContents.Add(AddrVal[1]);
									NextByteAddress = NextByteAddress + 2;

									//Upper byte
									AddrVal = ConvertInttoHexString((Int32)command.Address, command.AddressWidth);
									_RomContents.Add(AddrVal[0]);
									//Lower byte
									_RomContents.Add(AddrVal[1]);
									NextByteAddress = NextByteAddress + 2;
									if (command.AddressWidth == 3)
									{
										_RomContents.Add(AddrVal[2]); NextByteAddress++;
									}
									else if (command.AddressWidth == 4)
									{
										_RomContents.Add(AddrVal[2]); _RomContents.Add(AddrVal[3]); NextByteAddress = NextByteAddress + 2;
									}

									AddrVal = ConvertInttoHexString(command.DataWidth);
									_RomContents.Add(AddrVal[0]);
									_RomContents.Add(AddrVal[1]);
									NextByteAddress = NextByteAddress + 2;


									AddrVal = ConvertInttoHexString(command.ByteLenght);
									_RomContents.Add(AddrVal[0]);
									_RomContents.Add(AddrVal[1]);
									NextByteAddress = NextByteAddress + 2;

									string[] string_dataArray = command.Data.Split(new string[] { A2BCmdInfo.sConst.DataSeparator, A2BCmdInfo.sConst.DataSeparatorAlt }, StringSplitOptions.None);
									//Data
									foreach (string rec in string_dataArray)
									{
										// Empty items, such as those left by doubled separators,
										// add no bytes.
										if (rec != "")
										{
											// Items are parsed as base-16 numbers and split into
											// DataWidth entries, most significant first. A width
											// outside 1 to 4 emits nothing for the item.
											if (command.DataWidth != 1)
											{
												//So basically data coming in is 32-bit wide
												Int32 intval = Convert.ToInt32(A2BCmdInfo.sConst.HexPrefix + rec, 16);
												AddrVal = ConvertInttoHexString(intval, command.DataWidth);
												if (command.DataWidth == 2)
												{
													_RomContents.Add(AddrVal[0]);
													_RomContents.Add(AddrVal[1]);
													NextByteAddress = NextByteAddress + 2;
												}
												else if (command.DataWidth == 3)
												{
													_RomContents.Add(AddrVal[0]);
													_RomContents.Add(AddrVal[1]);
													_RomContents.Add(AddrVal[2]);
													NextByteAddress = NextByteAddress + 3;
												}
												else if (command.DataWidth == 4)
												{
													_RomContents.Add(AddrVal[0]);
													_RomContents.Add(AddrVal[1]);
													_RomContents.Add(AddrVal[2]);
													_RomContents.Add(AddrVal[3]);
													NextByteAddress = NextByteAddress + 4;
												}
											}
											else
											{
												// Single-byte items are copied as written, without
												// being parsed.
												_RomContents.Add(rec);
												NextByteAddress++;
											}
										}
									}
									break;
								// Delay emits the opcode and then each item verbatim. Only
								// DataSeparator splits here, not DataSeparatorAlt.
								case A2BCmdInfo.sConst.CmdDelay:

									_RomContents.Add(A2BCmdInfo.sConst.OpDelay);
									NextByteAddress++;

									string[] delayDataArray = command.Data.Split(new string[] { A2BCmdInfo.sConst.DataSeparator }, StringSplitOptions.None);
									foreach (string theDelaySetup in delayDataArray)
									{
										_RomContents.Add(theDelaySetup);
										NextByteAddress++;
									}

									break;
								case A2BCmdInfo.sConst.CmdNoOp:
									_RomContents.Add(A2BCmdInfo.sConst.OpNoOp);
									NextByteAddress++;
									break;
								case A2BCmdInfo.sConst.CmdPllWait:

									_RomContents.Add(A2BCmdInfo.sConst.OpPllWait);
									NextByteAddress++;
									break;
								// Poll emits the opcode, two address entries, and the whole Data
								// text as one entry, so four bytes are counted.
								case A2BCmdInfo.sConst.CmdPoll:
									_RomContents.Add(A2BCmdInfo.sConst.OpPoll);
									AddrVal = ConvertInttoHexString((Int32)command.Address);
									_RomContents.Add(AddrVal[0]);
									_RomContents.Add(AddrVal[1]);
									_RomContents.Add(command.Data);
									NextByteAddress = NextByteAddress + 4;
									break;
								#endregion
							}
							// The index advances even for command names with no case; those add no
							// ROM bytes.
							_ActionIndex++;
						}
						// At mode end, the cumulative image is padded to a multiple of three so
						// the next mode starts on a fresh row. A count of 13 gets two pad entries
						// and a count of 14 gets one.
						if (r.Name == A2BCmdInfo.sConst.ModeElement && r.NodeType == XmlNodeType.EndElement)
						{
							if (_RomContents.Count != 0)
							{
								if (_RomContents.Count%3 == 1)
								{
									_RomContents.Add(A2BCmdInfo.sConst.PadByte);
									_RomContents.Add(A2BCmdInfo.sConst.PadByte);
									NextByteAddress = NextByteAddress + 2;
								}
								if (_RomContents.Count%3 == 2)
								{
									_RomContents.Add(A2BCmdInfo.sConst.PadByte);
									NextByteAddress = NextByteAddress + 1;
								}
							}

							
							// This is the cumulative count, not this mode's own size.
							Bytes_per_Page.Add(_RomContents.Count);

							// The mode's byte count goes on the last command of the mode.
							if (RI.Commands.Count != 0)
							{
								// NextByteAddress already includes the padding added above, so it
								// equals this mode's size in whole rows of three.
								RI.Commands[RI.Commands.Count - 1].PageBytes = NextByteAddress;
							}
							filevalues.Add(RI);

							if (filevalues.Count != 0)
							{
								// filevalues was just appended to, so the count here is the mode's
								// 1-based position.
								LUTvalues.Add(filevalues.Count);
							}

						}
					}
				}
				catch (Exception)
				{
					// After the message, the ranges below are still computed for the modes read so
					// far.
					Analog.Logging.SigmaMessageBox.Show(A2BCmdInfo.sConst.XmlReadErrorPrefix
						+ xmlfile + A2BCmdInfo.sConst.XmlReadErrorSuffix, A2BCmdInfo.sConst.XmlReadErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					success = false;
				}
				// In the ROM layout, filevalues.Count lookup rows of three bytes come first,
				// followed by the modes in order. Index i of Bytes_per_Page is paired with index i
				// of filevalues, so filevalues must be empty when the call starts. With two modes
				// and totals 9 and 18, mode 0 spans bytes 6 to 14 and mode 1 spans 15 to 23.
				for (int i = 0; i < filevalues.Count; i++)
				{
					if (i == 0)
					{
						((ROMInfo)filevalues[i]).StartRomAddress = filevalues.Count * 3;
						((ROMInfo)filevalues[i]).EndRomAddress = (Bytes_per_Page[i] / 3 + filevalues.Count - 1) * 3 + 2;
					}
					else
					{
						((ROMInfo)filevalues[i]).StartRomAddress = ((Bytes_per_Page[i - 1] / 3) + filevalues.Count - 1) * 3 + 3;
						// The last page ends on the last byte of its last row, like the other pages.
						if (i == filevalues.Count - 1)
						{
							((ROMInfo)filevalues[i]).EndRomAddress = ((Bytes_per_Page[i] / 3) + filevalues.Count - 1) * 3 + 2;
						}
						else
						{
							((ROMInfo)filevalues[i]).EndRomAddress = ((Bytes_per_Page[i] / 3) + filevalues.Count - 1) * 3 + 2;
						}
					}

				}
			}
			finally{
				// If no action exceeded 64 bytes, missing increments are ignored and the flag is
				// forced back to true.
				if (!bbyteLenMoreThan64)
				{
					addrIncrAvailable = true;
				}
				// The reader is closed on every path, including after errors.
				r.Close();
			}

			return success;
		}
		#endregion

		#region Write CSV
		public bool WriteCsvFile(string csvfile)
		{
			// Writes the header, then one row per command across all modes in order. Returns false
			// after showing the error.
			bool success = true;
			StreamWriter sw = new StreamWriter(csvfile);
			try
			{
				//header line
				sw.WriteLine(A2BCmdInfo.sConst.CsvHeader);
				//data lines
				foreach (ROMInfo RI in Filvals)
				{
					foreach (ROMInfo.CommandInfo c in RI.Commands)
					{
						UInt32 i2caddress = c.I2CAddress;
						UInt32 aw = (UInt32)c.AddressWidth;
						string address = string.Format(A2BCmdInfo.sConst.AddressFormat, c.Address);
						UInt32 dw = (UInt32)c.DataWidth;
						// The length column is ByteLenght minus the address width, as ReadCsvFile reads it back.
						UInt32 len = (UInt32)(c.ByteLenght - c.AddressWidth);
						UInt32 ActionIncr = c.AddressIncrement;
						string paramname = c.ParamName;
						string cmd = "";
						if (c.Command == A2BCmdInfo.sConst.CmdRead) { cmd = A2BCmdInfo.sConst.CsvOpRead; }
						else if (c.Command == A2BCmdInfo.sConst.CmdDelay)
						{
							// Delay lengths are capped at 4.
							len = len > 4 ? 4 : len;
							cmd = A2BCmdInfo.sConst.CsvOpDelay;
						}
						else { cmd = A2BCmdInfo.sConst.CsvOpWrite; }

						// The I2C address is written with HexPrefix and the hex format. Address
						// width and address are joined by CsvWidthSeparator rather than
						// CsvSeparator. The increment is the last column.
						sw.WriteLine(A2BCmdInfo.sConst.HexPrefix + i2caddress.ToString(A2BCmdInfo.sConst.HexFormat) + A2BCmdInfo.sConst.CsvSeparator
							+ cmd + A2BCmdInfo.sConst.CsvSeparator + aw + A2BCmdInfo.sConst.CsvWidthSeparator + address + A2BCmdInfo.sConst.CsvSeparator
							+ paramname + A2BCmdInfo.sConst.CsvSeparator + dw + A2BCmdInfo.sConst.CsvSeparator + len + A2BCmdInfo.sConst.CsvSeparator
							+ String.Format(A2BCmdInfo.sConst.HexFormatStart + dw + A2BCmdInfo.sConst.HexFormatEnd, c.Data)
							+ A2BCmdInfo.sConst.CsvSeparator + ActionIncr);
					}
				}

				sw.Close();

			}
			catch (Exception ee)
			{
				sw.Close();
				success = false;
				Analog.Logging.SigmaMessageBox.Show(A2BCmdInfo.sConst.CsvWriteErrorPrefix + ee.Message);
			}
			return success;
		}
		#endregion

		#region Write XML
		public bool WriteXmlFile(string xmlfile)
		{
			// First creates the file with only the processing instruction and the root element and
			// closes the writer. It then loads that file into an XmlDocument so Mode and Action
			// elements can be appended, and saves over the same path. Any exception returns false.
			XmlTextWriter writer = null;
			try
			{
				writer = new XmlTextWriter(xmlfile, Encoding.UTF8);
				if (writer == null)
				{
					return false;
				}
				writer.Formatting = Formatting.Indented;
				writer.WriteProcessingInstruction(A2BCmdInfo.sConst.XmlPiName, A2BCmdInfo.sConst.XmlPiText);
				writer.WriteStartElement(A2BCmdInfo.sConst.RootElement);
				writer.Close();

				XmlDocument doc = new XmlDocument();
				doc.Load(xmlfile);

				XmlNode root = doc.DocumentElement;

				foreach (ROMInfo RI in Filvals)
				{
					XmlElement elmMode = doc.CreateElement(A2BCmdInfo.sConst.ModeElement);
					root.AppendChild(elmMode);
					elmMode.SetAttribute(A2BCmdInfo.sConst.ModeTypeAttr, RI.ModeType);

					foreach (ROMInfo.CommandInfo c in RI.Commands)
					{
						XmlElement cmdelm = doc.CreateElement(A2BCmdInfo.sConst.ActionElement);
						elmMode.AppendChild(cmdelm);
						cmdelm.SetAttribute(A2BCmdInfo.sConst.CommandAttr, c.Command);
						// Data text is normalized: two strip constants are removed and
						// DataReplaceFrom is turned into DataSeparator.
						string dataline= c.Data.Replace(A2BCmdInfo.sConst.DataStripFirst, "");
						dataline = dataline.Replace(A2BCmdInfo.sConst.DataStripSecond, "");                       
						dataline = dataline.Replace(A2BCmdInfo.sConst.DataReplaceFrom, A2BCmdInfo.sConst.DataSeparator);
						// Writes and customs get widths, length, address, I2C address and
						// increment, plus the data text. Reads get the same attributes without
						// data. Polls get address, I2C address and data. Delays get only data. End
						// and unknown kinds keep only the command name. Numbers are written in
						// decimal, the form ReadXmlFile parses. The explicit ByteLength means the
						// reader will not recompute the length, and the I2C address is stored per
						// action, so it is read back without a shift.
						switch (c.Command)
						{
							#region Switch Case
							case A2BCmdInfo.sConst.CmdEnd:
								break;
							case A2BCmdInfo.sConst.CmdDelay:
							case "DELAY":
								cmdelm.AppendChild(doc.CreateTextNode(dataline));
								break;
							case A2BCmdInfo.sConst.CmdCustom:
							case A2BCmdInfo.sConst.CmdWrite:
							case A2BCmdInfo.sConst.CmdWriteOther:
							case "WRITE":
								cmdelm.SetAttribute(A2BCmdInfo.sConst.AddressWidthAttr, c.AddressWidth.ToString());
								cmdelm.SetAttribute(A2BCmdInfo.sConst.DataWidthAttr, c.DataWidth.ToString());
								cmdelm.SetAttribute(A2BCmdInfo.sConst.ByteLengthAttr, c.ByteLenght.ToString());
								cmdelm.SetAttribute(A2BCmdInfo.sConst.AddressAttr, c.Address.ToString());
								cmdelm.SetAttribute(A2BCmdInfo.sConst.I2CAddressAttr, c.I2CAddress.ToString());
								cmdelm.SetAttribute(A2BCmdInfo.sConst.AddressIncrementAttr, c.AddressIncrement.ToString());

								cmdelm.AppendChild(doc.CreateTextNode(dataline));
								break;
							case A2BCmdInfo.sConst.CmdPoll:
								cmdelm.SetAttribute(A2BCmdInfo.sConst.AddressAttr, c.Address.ToString());
								cmdelm.SetAttribute(A2BCmdInfo.sConst.I2CAddressAttr, c.I2CAddress.ToString());

								cmdelm.AppendChild(doc.CreateTextNode(dataline));
								break;
							case A2BCmdInfo.sConst.CmdRead:
							case "READ":
								cmdelm.SetAttribute(A2BCmdInfo.sConst.AddressWidthAttr, c.AddressWidth.ToString());
								cmdelm.SetAttribute(A2BCmdInfo.sConst.DataWidthAttr, c.DataWidth.ToString());
								cmdelm.SetAttribute(A2BCmdInfo.sConst.ByteLengthAttr, c.ByteLenght.ToString());
								cmdelm.SetAttribute(A2BCmdInfo.sConst.AddressAttr, c.Address.ToString());
								cmdelm.SetAttribute(A2BCmdInfo.sConst.I2CAddressAttr, c.I2CAddress.ToString());
								cmdelm.SetAttribute(A2BCmdInfo.sConst.AddressIncrementAttr, c.AddressIncrement.ToString());

								break;
							#endregion
						}
						if (c.CellName != null && c.CellName.Length > 0)
						{
							cmdelm.SetAttribute(A2BCmdInfo.sConst.CellNameAttr, c.CellName.ToString());
						}
						if (c.ParamName != null && c.ParamName.Length > 0)
						{
							cmdelm.SetAttribute(A2BCmdInfo.sConst.ParamNameAttr, c.ParamName.ToString());
						}
					}
				}

				doc.Save(xmlfile);
				return true;
			}
			catch
			{
				return false;
			}
			finally
			{
				if (writer != null)
				{
					writer.Close();
				}
			}

		}
		
		#endregion

		#region Write XML with DLL Version info
		public bool WriteXmlFile(string xmlfile, string sA2BDllVersion, string sA2BStackDllVersion, string sSigmaStudioExeVersion)
		{
			// Same output as the other overload, with two differences. A version element with
			// three version attributes comes first. All commands of every ROMInfo are merged into
			// a single Mode of InitModeType. Unlike the other overload, polls also carry their
			// increment, and the plain literal command names have no cases here.
			XmlTextWriter writer = null;
			try
			{
				writer = new XmlTextWriter(xmlfile, Encoding.UTF8);
				if (writer == null)
				{
					return false;
				}
				writer.Formatting = Formatting.Indented;
				writer.WriteProcessingInstruction(A2BCmdInfo.sConst.XmlPiName, A2BCmdInfo.sConst.XmlPiText);
				writer.WriteStartElement(A2BCmdInfo.sConst.RootElement);
				writer.Close();

				XmlDocument doc = new XmlDocument();
				doc.Load(xmlfile);

				XmlElement root = doc.DocumentElement;

				XmlElement elmVersionTag = doc.CreateElement(A2BCmdInfo.sConst.VersionElement);
				root.AppendChild(elmVersionTag);
				XmlElement elmAddon = doc.CreateElement(A2BCmdInfo.sConst.AddonVersionElement);
				elmVersionTag.AppendChild(elmAddon);
				elmAddon.SetAttribute(A2BCmdInfo.sConst.VersionAttr, sA2BDllVersion);
				XmlElement elmSfdStckVersion = doc.CreateElement(A2BCmdInfo.sConst.StackVersionElement);
				elmVersionTag.AppendChild(elmSfdStckVersion);
				elmSfdStckVersion.SetAttribute(A2BCmdInfo.sConst.VersionAttr, sA2BStackDllVersion);
				XmlElement elmSSVersion = doc.CreateElement(A2BCmdInfo.sConst.StudioVersionElement);
				elmVersionTag.AppendChild(elmSSVersion);
				elmSSVersion.SetAttribute(A2BCmdInfo.sConst.VersionAttr, sSigmaStudioExeVersion);

				XmlElement elmMode = doc.CreateElement(A2BCmdInfo.sConst.ModeElement);
				root.AppendChild(elmMode);
				elmMode.SetAttribute(A2BCmdInfo.sConst.ModeTypeAttr, A2BCmdInfo.sConst.InitModeType);

				foreach (ROMInfo RI in Filvals)
				{
					foreach (ROMInfo.CommandInfo c in RI.Commands)
					{
						XmlElement cmdelm = doc.CreateElement(A2BCmdInfo.sConst.ActionElement);
						elmMode.AppendChild(cmdelm);
						cmdelm.SetAttribute(A2BCmdInfo.sConst.CommandAttr, c.Command);
						string dataline = c.Data.Replace(A2BCmdInfo.sConst.DataStripFirst, "");
						dataline = dataline.Replace(A2BCmdInfo.sConst.DataStripSecond, "");
						dataline = dataline.Replace(A2BCmdInfo.sConst.DataReplaceFrom, A2BCmdInfo.sConst.DataSeparator);
						switch (c.Command)
						{
							#region Switch Case
							case A2BCmdInfo.sConst.CmdEnd:
								break;
							case A2BCmdInfo.sConst.CmdDelay:
								cmdelm.AppendChild(doc.CreateTextNode(dataline));
								break;
							case A2BCmdInfo.sConst.CmdCustom:
							case A2BCmdInfo.sConst.CmdWrite:
							case A2BCmdInfo.sConst.CmdWriteOther:
								cmdelm.SetAttribute(A2BCmdInfo.sConst.AddressWidthAttr, c.AddressWidth.ToString());
								cmdelm.SetAttribute(A2BCmdInfo.sConst.DataWidthAttr, c.DataWidth.ToString());
								cmdelm.SetAttribute(A2BCmdInfo.sConst.ByteLengthAttr, c.ByteLenght.ToString());
								cmdelm.SetAttribute(A2BCmdInfo.sConst.AddressAttr, c.Address.ToString());
								cmdelm.SetAttribute(A2BCmdInfo.sConst.I2CAddressAttr, c.I2CAddress.ToString());
								cmdelm.SetAttribute(A2BCmdInfo.sConst.AddressIncrementAttr, c.AddressIncrement.ToString());

								cmdelm.AppendChild(doc.CreateTextNode(dataline));
								break;
							case A2BCmdInfo.sConst.CmdPoll:
								cmdelm.SetAttribute(A2BCmdInfo.sConst.AddressAttr, c.Address.ToString());
								cmdelm.SetAttribute(A2BCmdInfo.sConst.I2CAddressAttr, c.I2CAddress.ToString());
								cmdelm.SetAttribute(A2BCmdInfo.sConst.AddressIncrementAttr, c.AddressIncrement.ToString());

								cmdelm.AppendChild(doc.CreateTextNode(dataline));
								break;
							case A2BCmdInfo.sConst.CmdRead:
								cmdelm.SetAttribute(A2BCmdInfo.sConst.AddressWidthAttr, c.AddressWidth.ToString());
								cmdelm.SetAttribute(A2BCmdInfo.sConst.DataWidthAttr, c.DataWidth.ToString());
								cmdelm.SetAttribute(A2BCmdInfo.sConst.ByteLengthAttr, c.ByteLenght.ToString());
								cmdelm.SetAttribute(A2BCmdInfo.sConst.AddressAttr, c.Address.ToString());
								cmdelm.SetAttribute(A2BCmdInfo.sConst.I2CAddressAttr, c.I2CAddress.ToString());
								cmdelm.SetAttribute(A2BCmdInfo.sConst.AddressIncrementAttr, c.AddressIncrement.ToString());

								break;
							#endregion
						}
						if (c.CellName != null && c.CellName.Length > 0)
						{
							cmdelm.SetAttribute(A2BCmdInfo.sConst.CellNameAttr, c.CellName.ToString());
						}
						if (c.ParamName != null && c.ParamName.Length > 0)
						{
							cmdelm.SetAttribute(A2BCmdInfo.sConst.ParamNameAttr, c.ParamName.ToString());
						}
					}
				}

				doc.Save(xmlfile);
				return true;
			}
			catch
			{
				return false;
			}
			finally
			{
				if (writer != null)
				{
					writer.Close();
				}
			}

		} 
		#endregion

		#region Write Binary File
		public bool WriteBinaryFile(string datfile)
		{
			// For each write command, splits the data on spaces and commas and parses each item as
			// one hex byte. It writes those bytes at the command's address in a freshly created
			// file, so later writes to the same range overwrite earlier ones. Commands of any
			// other kind are skipped. An item that does not parse as a byte makes the call return
			// false.
			try
			{
				BinaryWriter sw = new BinaryWriter(File.Open(datfile, FileMode.Create));

				//data lines
				foreach (ROMInfo RI in Filvals)
				{
					foreach (ROMInfo.CommandInfo c in RI.Commands)
					{
						byte[] bytes = c.Data.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => Convert.ToByte(s, 16)).ToArray();
						switch (c.Command)
						{
							#region Switch Case
							case A2BCmdInfo.sConst.CmdWrite:
								sw.Seek((int)c.Address, SeekOrigin.Begin);
								sw.Write(bytes);
								break;
							#endregion
						}
					}
				}
				sw.Close();
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		#endregion

		#region Modify XML
		private void ModifyXML_file(string CellName, string address)
		{ }
		#endregion
		#region Create text file for ROM-enabled chips

		/// <summary>
		/// Asks the user for a path, then writes LUT.Count lookup rows followed by _RomContents at
		/// three entries per line. Row 0 holds LUT.Count, the row where the first mode begins. Row
		/// i holds Bytes_per_Page[i-1]/3 + LUT.Count. With two modes and totals 9 and 18, the rows
		/// read 2 and 5, matching start addresses 6 and 15 divided by three.
		/// </summary>
		public void CreateROMtextFile(ArrayList filvals, ArrayList LUT)
		{
			//Get file name
			SaveFileDialog spexecl = new SaveFileDialog();

			if (spexecl.ShowDialog() != DialogResult.Cancel)
			{
				StreamWriter sw = new StreamWriter(spexecl.FileName);

				string[] AddrVal = new string[2];
				for (int i = 0; i < LUT.Count; i++)
				{
					if (i == 0)
					{
						AddrVal = ConvertInttoHexString(LUT.Count);
					}
					else
					{
                        AddrVal = ConvertInttoHexString(Bytes_per_Page[i - 1] / 3 + LUT.Count);
					}
					// Only the first two entries are written, so each row value must fit in four
					// hex digits.
					sw.WriteLine(AddrVal[0] + A2BCmdInfo.sConst.DataSeparator + AddrVal[1] + A2BCmdInfo.sConst.LutLineSuffix);
				}

				// Relies on ReadXmlFile having run, so _RomContents exists and its mode-end
				// padding made its count a multiple of three.
				for (int i = 0; i < _RomContents.Count; i = i + 3)
				{
					sw.WriteLine(_RomContents[i] + A2BCmdInfo.sConst.DataSeparator + _RomContents[i + 1] + A2BCmdInfo.sConst.DataSeparator + _RomContents[i + 2]);
				}
				sw.Close();
				romfilename = spexecl.FileName;
			}
		}

		#endregion
		#region Helper functions
		/// <summary>
		/// Formats intval with HexFormat, left-pads it with ZeroDigit to width * 2 characters, then
		/// splits it into byte strings, most significant first. Lengths 1 to 4 give two entries, 5
		/// and 6 give three, and 7 and 8 give four. An odd length gets ZeroDigit before its first
		/// character, so the 5-character text "abcde" gives ZeroDigit + "a", "bc", "de".
		/// </summary>
		private string[] ConvertInttoHexString(int intval, int width)//takes data width as addition input
		{
			string AddrNum = "", AddrNum2 = "", AddrNum3 = "", AddrNum4 = "";
			string val = intval.ToString(A2BCmdInfo.sConst.HexFormat);
			while (val.Length < width * 2)
			{ val = A2BCmdInfo.sConst.ZeroDigit + val; }
			// Lengths 1 and 2 put ZeroByte first, so the result always has at least two entries.
			if (val.Length == 1)
			{
				AddrNum = A2BCmdInfo.sConst.ZeroByte; AddrNum2 = A2BCmdInfo.sConst.ZeroDigit + val;
				return new string[] { AddrNum, AddrNum2 };
			}
			else if (val.Length == 2)
			{
				AddrNum = A2BCmdInfo.sConst.ZeroByte; AddrNum2 = val;
				return new string[] { AddrNum, AddrNum2 };
			}
			else if (val.Length == 3)
			{
				AddrNum = A2BCmdInfo.sConst.ZeroDigit + val.Substring(0, 1); AddrNum2 = val.Substring(1, 2);
				return new string[] { AddrNum, AddrNum2 };
			}
			else if (val.Length == 4)
			{
				AddrNum = val.Substring(0, 2); AddrNum2 = val.Substring(2, 2);
				return new string[] { AddrNum, AddrNum2 };
			}
			else if (val.Length == 5)
			{
				AddrNum = A2BCmdInfo.sConst.ZeroDigit + val.Substring(0, 1); AddrNum2 = val.Substring(1, 2); AddrNum3 = val.Substring(3, 2);

				return new string[] { AddrNum, AddrNum2, AddrNum3 };
			}
			else if (val.Length == 6)
			{
				AddrNum = val.Substring(0, 2); AddrNum2 = val.Substring(2, 2); AddrNum3 = val.Substring(4, 2);
				return new string[] { AddrNum, AddrNum2, AddrNum3 };
			}
			else if (val.Length == 7)
			{
				AddrNum = A2BCmdInfo.sConst.ZeroDigit + val.Substring(0, 1); AddrNum2 = val.Substring(1, 2); AddrNum3 = val.Substring(3, 2); AddrNum4 = val.Substring(5, 2);
				return new string[] { AddrNum, AddrNum2, AddrNum3, AddrNum4 };
			}
			else if (val.Length == 8)
			{
				AddrNum = val.Substring(0, 2); AddrNum2 = val.Substring(2, 2); AddrNum3 = val.Substring(4, 2); AddrNum4 = val.Substring(6, 2);
				return new string[] { AddrNum, AddrNum2, AddrNum3, AddrNum4 };
			}
			else
			{
				// Text longer than eight characters shows a message and returns two InvalidHexByte
				// entries.
				AddrNum = A2BCmdInfo.sConst.InvalidHexByte; AddrNum2 = A2BCmdInfo.sConst.InvalidHexByte;
				Analog.Logging.SigmaMessageBox.Show(val.ToString() + A2BCmdInfo.sConst.ConvertErrorSuffix);
				return new string[] { AddrNum, AddrNum2 };
			}

		}

		/// <summary>
		/// Splits the same way but without padding, so the entry count follows the value. Any value
		/// of up to four digits gives two entries, which the write layout relies on for the I2C
		/// address, widths and length.
		/// </summary>
		private string[] ConvertInttoHexString(int intval)//no data width provided
		{
			string AddrNum = "", AddrNum2 = "", AddrNum3 = "", AddrNum4 = "";
			string val = intval.ToString(A2BCmdInfo.sConst.HexFormat);
            if (val.Length == 1)
            {
                AddrNum = A2BCmdInfo.sConst.ZeroByte; AddrNum2 = A2BCmdInfo.sConst.ZeroDigit + val;
                return new string[] { AddrNum, AddrNum2 };
            }
            else if (val.Length == 2)
            {
                AddrNum = A2BCmdInfo.sConst.ZeroByte; AddrNum2 = val;
                return new string[] { AddrNum, AddrNum2 };
            }
            else if (val.Length == 3)
            {
                AddrNum = A2BCmdInfo.sConst.ZeroDigit + val.Substring(0, 1); AddrNum2 = val.Substring(1, 2);
                return new string[] { AddrNum, AddrNum2 };
            }
            else if (val.Length == 4)
            {
                AddrNum = val.Substring(0, 2); AddrNum2 = val.Substring(2, 2);
                return new string[] { AddrNum, AddrNum2 };
            }
            else if (val.Length == 5)
            {
                AddrNum = A2BCmdInfo.sConst.ZeroDigit + val.Substring(0, 1); AddrNum2 = val.Substring(1, 2); AddrNum3 = val.Substring(3, 2);

                return new string[] { AddrNum, AddrNum2, AddrNum3 };
            }
            else if (val.Length == 6)
            {
                AddrNum = val.Substring(0, 2); AddrNum2 = val.Substring(2, 2); AddrNum3 = val.Substring(4, 2);
                return new string[] { AddrNum, AddrNum2, AddrNum3 };
            }
            else if (val.Length == 7)
            {
                AddrNum = A2BCmdInfo.sConst.ZeroDigit + val.Substring(0, 1); AddrNum2 = val.Substring(1, 2); AddrNum3 = val.Substring(3, 2); AddrNum4 = val.Substring(5, 2);
                return new string[] { AddrNum, AddrNum2, AddrNum3, AddrNum4 };
            }
            else if (val.Length == 8)
            {
                AddrNum = val.Substring(0, 2); AddrNum2 = val.Substring(2, 2); AddrNum3 = val.Substring(4, 2); AddrNum4 = val.Substring(6, 2);
                return new string[] { AddrNum, AddrNum2, AddrNum3, AddrNum4 };
            }
            else
            {
                AddrNum = A2BCmdInfo.sConst.InvalidHexByte; AddrNum2 = A2BCmdInfo.sConst.InvalidHexByte;
                Analog.Logging.SigmaMessageBox.Show(val.ToString() + A2BCmdInfo.sConst.ConvertErrorSuffix);
                return new string[] { AddrNum, AddrNum2 };
            }
		}
		#endregion
	}
}
