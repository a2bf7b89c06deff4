using static Communications.ROMGenerate;
using ADICtrls;
using System.Data.OleDb;
using Infragistics.Win.UltraWinExplorerBar;
using System.Security.Cryptography;
using System.Xml.Schema;
using Infragistics.Win;
using System.Xml.Serialization;
using A2B.NodeProperties;
using Analog.BaseLib.IC;
using Analog.Logging;
using Analog.SStudioScripting;
using System.IO.Ports;
using System.Windows.Forms;
using Analog.BaseLib;

namespace A2B
{
	// The AD2410 class inherits from BaseIC and implements IProgramableIC.
	// It contains methods for configuring and programming the AD2410 device.
	public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
	{
		/// <summary>
		/// Configures the node from the EEPROM data.
		/// </summary>
		/// <param name="pNode">The node to configure.</param>
		private void NodeConfigFromEEPROM(ref ADI_A2B_NODE pNode)
		{
			// The oDirectCh variable is of the a2b_pc_interface type and represents the direct communication channel.
			if (oDirectCh.DoCommunicationInit())
			{
				// The pkg variable is of the Package type and represents the data package.
				Package pkg = new Package(this, this, null);
				// The res variable is of the PackageReturn type and represents the return value of the package.
				PackageReturn res;
				// The retVal variable is a bool that represents the return value.
				bool retVal = true;
				// The bI2cPass variable is a bool that represents the pass status of the I2C.
				bool bI2cPass = true;
				// A node ID of 255 skips the EEPROM walk, but the connected entries below are
				// still marked active when nothing failed.
				if (pNode.nID != 255)
				{
					// The nADIDeviceID variable is a ushort that represents the ADI device ID.
					ushort nADIDeviceID = (ushort)(pNode.nID & 0xFF00);

					// The masterName variable is a string that represents the master name.
					string masterName = getNodeNameFromID((ushort)pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
					// The slaveName variable is a string that represents the slave name.
					string slaveName = getNodeNameFromID((ushort)pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
					// The masterIndex variable is an int that represents the master index.
					int masterIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(ADI_A2B_SharedObjects.A2BGraph, nADIDeviceID);

					// The a2bnode variable is of the ADI_A2B_NODE type and represents the A2B node.
					ADI_A2B_NODE a2bnode = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[masterIndex];
					// The nMasterAddress variable is an int that represents the master address.
					int nMasterAddress = SetMasterAddressForDiscovery(ref a2bnode, ADI_A2B_SharedObjects.A2BGraph, this);
					// Device addresses are stored shifted left by one, so the 7-bit I2C address
					// sits in bits 7..1 and bit 0 stays clear for the read/write flag.
					pkg.deviceAddress = (int)(nMasterAddress << 1);
					pkg.RegisterByteLength = 1;
					pkg.values = new byte[1];
					// Register 0x01 of the master receives the low byte of the node ID; the upper
					// byte only selects which master in the graph this node hangs under.
					pkg.values[0] = (byte)(pNode.nID & 0xFF);
					pkg.address = 0x01;
					pkg.parameterName = "Enabling local I2C communication at master " + masterName;
					pkg.mode = 0;
					// The retVal variable is a bool that represents the return value.
					retVal = base.Write(pkg);
					if (retVal)
					{
						// The nSlaveAddress variable is an int that represents the slave address.
						int nSlaveAddress = SetSlaveAddressForDiscovery(ref a2bnode, ADI_A2B_SharedObjects.A2BGraph, this);
						pkg.deviceAddress = (int)(nSlaveAddress << 1);
						pkg.RegisterByteLength = 1;
						pkg.values = new byte[1];
						// The value 0x50 written to register 0x00 of the slave address sets the
						// I2C target that the slave forwards to, so the later reads reach the
						// EEPROM behind that slave.
						pkg.values[0] = 0x50;
						pkg.address = 0x00;
						pkg.parameterName = "Slave :" + slaveName;
						pkg.mode = 0;
						// The retVal variable is a bool that represents the return value.
						retVal = base.Write(pkg);
					}
					if (retVal)
					{
						// The nMasterAddress variable is an int that represents the master address.
						nMasterAddress = SetMasterAddressForDiscovery(ref a2bnode, ADI_A2B_SharedObjects.A2BGraph, this);
						// The temp variable is an int that represents the temporary value.
						int temp = (pNode.nID & 0xFF) | 0x20;
						pkg.deviceAddress = (int)(nMasterAddress << 1);
						pkg.RegisterByteLength = 1;
						pkg.values = new byte[1];
						pkg.values[0] = (byte)temp;
						pkg.address = 0x01;
						pkg.parameterName = "Enabling local I2C communication at master " + masterName;
						pkg.mode = 0;
						// The retVal variable is a bool that represents the return value.
						retVal = base.Write(pkg);
					}
					if (retVal)
					{
						// The count variable is an int that represents the count.
						int count = 0;
						// The cerrMsg variable is a string that represents the error message.
						string cerrMsg = "";
						// The uNextAddress variable is a uint that represents the next address.
						uint uNextAddress = 0;
						// The protocol variable is a byte that represents the protocol.
						byte protocol = 0;
						// The nSlaveAddress variable is an int that represents the slave address.
						int nSlaveAddress = SetSlaveAddressForDiscovery(ref a2bnode, ADI_A2B_SharedObjects.A2BGraph, this);
						pkg.deviceAddress = (int)(nSlaveAddress << 1);
						// EEPROM offsets are sent as two bytes, unlike the one-byte register
						// addresses used on the node itself.
						pkg.RegisterByteLength = 2;
						pkg.address = 0x00;
						pkg.parameterName = "Reading EEPROM data from 0x00 to 0x" + uNextAddress.ToString("X");
						pkg.values = new byte[8];
						// The 8-byte header has already been requested, so the next read starts at
						// offset 8.
						uNextAddress = 8;
						res = this.Read(pkg);
						if (res != null)
						{
							if (res.ReturnData != null)
							{
								// The checksum variable is an int that represents the checksum.
								int checksum = 0xFF;
								// CRC8 runs over the first seven header bytes starting from seed
								// 0xFF, and the eighth byte must match the result.
								for (byte i = 0; i < pkg.values.Length - 1; ++i)
								{
									checksum = CalculateCRC8(checksum, pkg.values[i]);
								}
								if (checksum == pkg.values[pkg.values.Length - 1])
								{
									bI2cPass = true;
									retVal = true;
								}
								else
								{
									bI2cPass = false;
									retVal = false;
									cerrMsg = "EEPROM data from slave failed checksum";
								}
								if (retVal)
								{
									// Header byte 0 must be 0xAB and byte 1 must equal the node's
									// vendor register, or no records are applied.
									retVal = (0xAB == pkg.values[0]);
									retVal = (retVal && pNode.oProperties.nIDRegister.nREG_A2B_VENDOR == pkg.values[1]);
									if (retVal == false)
									{
										cerrMsg = "EEPROM vendor Id mismatch";
										bI2cPass = false;
									}
								}
								// Only the checksum and vendor failures reach this box. Failures
								// inside the record loop set cerrMsg but never show it.
								if (bI2cPass == false)
								{
									SigmaMessageBox.Show(cerrMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
								if (retVal)
								{
									// Header byte 5 gives the number of records. Each record
									// starts with a 3-byte prefix holding protocol, length and
									// page.
									count = pkg.values[5];
									for (int page = 0; page < count; ++page)
									{
										pkg.RegisterByteLength = 2;
										pkg.address = uNextAddress;
										pkg.values = new byte[3];
										uNextAddress += 3;
										pkg.parameterName = "Reading EEPROM data from 0x00 to 0x" + uNextAddress.ToString("X");
										res = this.Read(pkg);
										protocol = (byte)((pkg.values[0] & 0xF0) >> 4);
										// The tlvLength variable is an int that represents the TLV length.
										int tlvLength = ((pkg.values[0] & 0x0f) << 4 | pkg.values[1]) & 0xff;
										uint pageInfo = pkg.values[2];
										// Protocol 0 means a 1-byte peripheral address followed by
										// tlvLength - 1 data bytes, with no checksum.
										if (protocol == 0)
										{
											pkg.address = uNextAddress;
											pkg.values = new byte[1];
											uNextAddress++;
											pkg.parameterName = "Reading EEPROM data from 0x00 to 0x" + uNextAddress.ToString("X");
											res = this.Read(pkg);
											uint uI2CAddress = 0;
											if (res == null)
											{
												break;
											}
											else
											{
												uI2CAddress = pkg.values[0];
												pkg.address = uNextAddress;
												pkg.parameterName = "Reading EEPROM data from 0x00 to 0x" + uNextAddress.ToString("X");
												// A length of 0 or 1 leaves no payload, so parsing
												// stops at this record and any remaining records are
												// not read.
												if (tlvLength <= 1)
												{
													break;
												}
												else
												{
													pkg.values = new byte[tlvLength - 1];
													uNextAddress += (uint)(tlvLength - 1);
													res = this.Read(pkg);

													if (res == null)
													{
														break;
													}
													else
													{
														// The tPkg variable is of the Package type and represents the data package.
														Package tPkg = new Package(this, this, null);
														tPkg.address = uI2CAddress;
														tPkg.RegisterByteLength = 1;
														tPkg.values = new byte[pkg.values.Length];
														for (byte j = 0; j < pkg.values.Length; ++j)
														{
															tPkg.values[j] = pkg.values[j];
														}
														// Page 0 writes the payload straight to the
														// peripheral. Any other page first writes the page
														// byte to register 0x00 of the slave address, then
														// writes the payload with the 0x20 bit set.
														if (pageInfo == 0)
														{
															//Change ports from program port to master local i2c port
															nMasterAddress = SetMasterAddressForDiscovery(ref a2bnode, ADI_A2B_SharedObjects.A2BGraph, this);
															pkg.deviceAddress = (int)(nMasterAddress << 1);
															pkg.RegisterByteLength = 1;
															pkg.values = new byte[1];
															pkg.values[0] = (byte)(pNode.nID & 0xFF);
															pkg.address = 0x01;
															pkg.parameterName = "Enabling local I2C communication at master " + masterName;
															// Here the mode is assigned after the write, so this
															// write goes out with the mode left from the earlier
															// package.
															retVal = base.Write(pkg);
															pkg.mode = 0;
															tPkg.deviceAddress = (int)(SetSlaveAddressForDiscovery(ref a2bnode, ADI_A2B_SharedObjects.A2BGraph, this) << 1);
															retVal = base.Write(tPkg);
															bI2cPass = retVal;
														}
														else
														{
															nMasterAddress = SetMasterAddressForDiscovery(ref a2bnode, ADI_A2B_SharedObjects.A2BGraph, this);
															pkg.deviceAddress = (int)(nMasterAddress << 1);
															pkg.RegisterByteLength = 1;
															pkg.values = new byte[1];
															pkg.values[0] = (byte)(pNode.nID & 0xFF);
															pkg.address = 0x01;
															pkg.parameterName = "Enabling local I2C communication at master " + masterName;
															pkg.mode = 0;
															retVal = base.Write(pkg);

															if (retVal)
															{
																pkg.deviceAddress = (int)(SetSlaveAddressForDiscovery(ref a2bnode, ADI_A2B_SharedObjects.A2BGraph, this) << 1);
																pkg.RegisterByteLength = 1;
																pkg.values = new byte[1];
																pkg.values[0] = (byte)pageInfo;
																pkg.address = 0x00;
																pkg.parameterName = "Slave :" + slaveName;
																pkg.mode = 0;
																retVal = base.Write(pkg);
															}
															if (retVal)
															{
																uint temp2 = ((uint)pNode.nID & 0xFF) | 0x20;
																nMasterAddress = SetMasterAddressForDiscovery(ref a2bnode, ADI_A2B_SharedObjects.A2BGraph, this);
																pkg.deviceAddress = (int)(nMasterAddress << 1);
																pkg.RegisterByteLength = 1;
																pkg.values = new byte[1];
																pkg.values[0] = (byte)temp2;
																pkg.address = 0x01;
																pkg.parameterName = "Enabling local I2C communication at master " + masterName;
																pkg.mode = 0;
																retVal = base.Write(pkg);
															}
															if (retVal)
															{
																tPkg.deviceAddress = (int)(SetSlaveAddressForDiscovery(ref a2bnode, ADI_A2B_SharedObjects.A2BGraph, this) << 1);
																retVal = base.Write(tPkg);
															}

															// Access is returned to slave register mode after
															// each paged payload, so the next record reads the
															// EEPROM the same way.
															if (retVal)
															{
																nMasterAddress = SetMasterAddressForDiscovery(ref a2bnode, ADI_A2B_SharedObjects.A2BGraph, this);
																pkg.deviceAddress = (int)(nMasterAddress << 1);
																pkg.RegisterByteLength = 1;
																pkg.values = new byte[1];
																pkg.values[0] = (byte)(pNode.nID & 0xFF);
																pkg.address = 0x01;
																pkg.parameterName = "Enabling local I2C communication at master " + masterName;
																pkg.mode = 0;
																retVal = base.Write(pkg);
															}
															bI2cPass = retVal;
														}
													}
												}
											}
										}
										else if (protocol == 1)
										{
											// For protocol 1 the checksum starts from the 3-byte
											// prefix, then the update-rate byte, then all but the
											// last payload byte. The last payload byte holds the
											// CRC.
											checksum = 0xFF;
											for (byte j = 0; j < pkg.values.Length; ++j)
											{
												checksum = CalculateCRC8(checksum, pkg.values[j]);
											}
											pkg.address = uNextAddress;
											pkg.parameterName = "Reading EEPROM data from 0x00 to 0x" + uNextAddress.ToString("X");
											pkg.values = new byte[1];
											uNextAddress++;
											res = this.Read(pkg);
											uint uUpdateRate = (uint)pkg.values[0];
											checksum = CalculateCRC8(checksum, pkg.values[0]);
											pkg.address = uNextAddress;
											pkg.parameterName = "Reading EEPROM data from 0x00 to 0x" + uNextAddress.ToString("X");
											// Protocol 1 has no length-1 guard. A length of 0 or 1
											// gives a negative or empty array size here.
											pkg.values = new byte[tlvLength - 1];
											uNextAddress += (uint)(tlvLength - 1);
											res = this.Read(pkg);
											for (byte j = 0; j < pkg.values.Length - 1; ++j)
											{
												checksum = CalculateCRC8(checksum, pkg.values[j]);
											}
											if (checksum == pkg.values[pkg.values.Length - 1])
											{
												retVal = true;
												// The tPkg variable is of the Package type and represents the data package.
												Package tPkg = new Package(this, this, null);
												// The byte read after the prefix is used as the
												// peripheral address of the write.
												tPkg.address = uUpdateRate;
												tPkg.RegisterByteLength = 1;
												// The trailing CRC byte is dropped before the
												// payload is written to the peripheral.
												tPkg.values = new byte[pkg.values.Length - 1];
												for (byte j = 0; j < pkg.values.Length - 1; ++j)
												{
													tPkg.values[j] = pkg.values[j];
												}
												if (pageInfo == 0)
												{
													//Change ports from program port to master local i2c port
													nMasterAddress = SetMasterAddressForDiscovery(ref a2bnode, ADI_A2B_SharedObjects.A2BGraph, this);
													pkg.deviceAddress = (int)(nMasterAddress << 1);
													pkg.RegisterByteLength = 1;
													pkg.values = new byte[1];
													pkg.values[0] = (byte)(pNode.nID & 0xFF);
													pkg.address = 0x01;
													pkg.parameterName = "Enabling local I2C communication at master " + masterName;
													pkg.mode = 0;
													retVal = base.Write(pkg);
													tPkg.deviceAddress = (int)(SetSlaveAddressForDiscovery(ref a2bnode, ADI_A2B_SharedObjects.A2BGraph, this) << 1);
													retVal = base.Write(tPkg);
													bI2cPass = retVal;
												}
												else
												{
													nMasterAddress = SetMasterAddressForDiscovery(ref a2bnode, ADI_A2B_SharedObjects.A2BGraph, this);
													pkg.deviceAddress = (int)(nMasterAddress << 1);
													pkg.RegisterByteLength = 1;
													pkg.values = new byte[1];
													pkg.values[0] = (byte)(pNode.nID & 0xFF);
													pkg.address = 0x01;
													pkg.parameterName = "Enabling local I2C communication at master " + masterName;
													pkg.mode = 0;
													retVal = base.Write(pkg);

													if (retVal)
													{
														pkg.deviceAddress = (int)(SetSlaveAddressForDiscovery(ref a2bnode, ADI_A2B_SharedObjects.A2BGraph, this) << 1);
														pkg.RegisterByteLength = 1;
														pkg.values = new byte[1];
														pkg.values[0] = (byte)pageInfo;
														pkg.address = 0x00;
														pkg.parameterName = "Slave :" + slaveName;
														pkg.mode = 0;
														retVal = base.Write(pkg);
													}
													if (retVal)
													{
														uint temp2 = ((uint)pNode.nID & 0xFF) | 0x20;
														nMasterAddress = SetMasterAddressForDiscovery(ref a2bnode, ADI_A2B_SharedObjects.A2BGraph, this);
														pkg.deviceAddress = (int)(nMasterAddress << 1);
														pkg.RegisterByteLength = 1;
														pkg.values = new byte[1];
														pkg.values[0] = (byte)temp2;
														pkg.address = 0x01;
														pkg.parameterName = "Enabling local I2C communication at master " + masterName;
														pkg.mode = 0;
														retVal = base.Write(pkg);
													}
													if (retVal)
													{
														tPkg.deviceAddress = (int)(SetSlaveAddressForDiscovery(ref a2bnode, ADI_A2B_SharedObjects.A2BGraph, this) << 1);
														retVal = base.Write(tPkg);
													}

													if (retVal)
													{
														nMasterAddress = SetMasterAddressForDiscovery(ref a2bnode, ADI_A2B_SharedObjects.A2BGraph, this);
														pkg.deviceAddress = (int)(nMasterAddress << 1);
														pkg.RegisterByteLength = 1;
														pkg.values = new byte[1];
														pkg.values[0] = (byte)(pNode.nID & 0xFF);
														pkg.address = 0x01;
														pkg.parameterName = "Enabling local I2C communication at master " + masterName;
														pkg.mode = 0;
														retVal = base.Write(pkg);
													}
													bI2cPass = retVal;
												}
											}
											else
											{
												retVal = false;
												cerrMsg = "EEPROM data from slave failed checksum";
												bI2cPass = false;
											}
										}
										// After each record the master is set back to slave
										// access, 0x50 is written to register 0x00 so the EEPROM
										// is the forward target again, and then peripheral access
										// is enabled so the next record can be read.
										nMasterAddress = SetMasterAddressForDiscovery(ref a2bnode, ADI_A2B_SharedObjects.A2BGraph, this);
										pkg.deviceAddress = (int)(nMasterAddress << 1);
										pkg.RegisterByteLength = 1;
										pkg.values = new byte[1];
										pkg.values[0] = (byte)(pNode.nID & 0xFF);
										pkg.address = 0x01;
										pkg.parameterName = "Enabling local I2C communication at master " + masterName;
										pkg.mode = 0;
										retVal = base.Write(pkg);
										if (retVal)
										{
											nSlaveAddress = SetSlaveAddressForDiscovery(ref a2bnode, ADI_A2B_SharedObjects.A2BGraph, this);
											pkg.deviceAddress = (int)(nSlaveAddress << 1);
											pkg.RegisterByteLength = 1;
											pkg.values = new byte[1];
											pkg.values[0] = 0x50;
											pkg.address = 0x00;
											pkg.parameterName = "Slave :" + slaveName;
											pkg.mode = 0;
											retVal = base.Write(pkg);
										}
										if (retVal)
										{
											int temp3 = (pNode.nID & 0xFF) | 0x20;
											nMasterAddress = SetMasterAddressForDiscovery(ref a2bnode, ADI_A2B_SharedObjects.A2BGraph, this);
											pkg.deviceAddress = (int)(nMasterAddress << 1);
											pkg.RegisterByteLength = 1;
											pkg.values = new byte[1];
											pkg.values[0] = (byte)temp3;
											pkg.address = 0x01;
											pkg.parameterName = "Enabling local I2C communication at master " + masterName;
											pkg.mode = 0;
											retVal = base.Write(pkg);
										}
										// retVal from this restore sequence is what the loop
										// carries forward, so a record that failed its checksum
										// does not stop later records.
										nSlaveAddress = SetSlaveAddressForDiscovery(ref a2bnode, ADI_A2B_SharedObjects.A2BGraph, this);
										pkg.deviceAddress = (int)(nSlaveAddress << 1);
									}

								}
							}
						}
					}
					// This step ends with plain node-ID access, without the 0x20 bit, despite its
					// name.
					if (retVal)
					{
						//Disable local I2C with master
						nMasterAddress = SetMasterAddressForDiscovery(ref a2bnode, ADI_A2B_SharedObjects.A2BGraph, this);
						pkg.deviceAddress = (int)(nMasterAddress << 1);
						pkg.RegisterByteLength = 1;
						pkg.values = new byte[1];
						pkg.values[0] = (byte)(pNode.nID & 0xFF);
						pkg.address = 0x01;
						pkg.parameterName = "Enabling local I2C communication at master " + masterName;
						pkg.mode = 0;
						retVal = base.Write(pkg);
					}
				}

				if (retVal)
				{
					if (bI2cPass)
					{
						// Downstream entries that have a programming file and are programmed
						// during discovery stay inactive here. All other 16 entries are marked
						// active.
						for (int i = 0; i < 16; ++i)
						{
							if ((pNode.nConnectedTo[i].sProgrammingFile != "") && pNode.nConnectedTo[i].bProgDuringDiscovery)
							{
								continue;
							}
							pNode.nConnectedTo[i].bActive = 1;
						}
						return;
					}
				}
			}
			else
			{
				SigmaMessageBox.Show(nCommInterface.ToString() + " Comm not configured. Program configure discovery with demo app", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Configures a node based on the specified node.
		/// </summary>
		/// <param name="pNode">The node to configure.</param>
		/// <returns>True if the configuration is successful, otherwise false.</returns>
		private bool ConfigureNode(ref ADI_A2B_NODE pNode)
		{
			bool retVal = true;
			int masterIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, (ushort)(pNode.nID & 0xFF00));
			ADI_A2B_NODE mnode = (ADI_A2B_NODE)A2BGraphNodes[masterIndex];
			if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE && pNode.bActive == 1)
			{
				// When command logging is on, the node is always configured directly, because
				// reading the EEPROM needs live reads.
				if (pNode.bEnableAutoConfig == 0 || this.bLogCommand)
				{
					retVal = SlaveConfig(ref pNode);
					if (!retVal)
					{
						// After a failed slave configuration, the peripherals are not configured
						// even though the message says they will be tried.
						SigmaMessageBox.Show("Slave " + (pNode.nID & 0xFF) + " config failed check connections. Now trying to configure peripherals", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					else
					{
						PeriheralConfig(ref pNode);
					}
				}
				else
				{
					NodeConfigFromEEPROM(ref pNode);
				}
			}
			return retVal;
		}

		/// <summary>
		/// Configures the nodes after discovery.
		/// </summary>
		/// <param name="pNodeLastSlave">The last slave node.</param>
		/// <returns>True if the configuration is successful, otherwise false.</returns>
		private bool ConfigureNodesPostDiscovery(ref ADI_A2B_NODE pNodeLastSlave)
		{
			bool retVal = true;
			int masterIndex = GraphUtility.raldaren_a2b_getMasterNodeIndex(A2BGraphNodes, (ushort)(pNodeLastSlave.nID & 0xFF00));
			ADI_A2B_NODE mnode = (ADI_A2B_NODE)A2BGraphNodes[masterIndex];

			bool check = false;
			ushort slotsDownstream = mnode.nNumSlaveNodesContdToMaster;
			ushort slave = (ushort)(mnode.nID & 0xFF00);
			// Slaves are visited from the farthest to the nearest. For a master ID of 0x0100 with
			// 3 slaves, the IDs are 0x0102, 0x0101 and 0x0100.
			slave = (ushort)(slave + slotsDownstream);
			slave--;

			for (int j = 0; j < slotsDownstream; ++j)
			{
				int slaveIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, (ushort)slave--);
				ADI_A2B_NODE pNode = (ADI_A2B_NODE)A2BGraphNodes[slaveIndex];
				if (eDiscoveryMode == RALDAREN_A2B_DISCOVERY_MODE.A2B_SIMPLE_DISCOVERY)
				{
					if (pNode.bActive == 1)
					{
						// In basic mode only the result of the last configured slave survives, and
						// MasterConfig then overwrites it.
						retVal = ConfigureNode(ref pNode);
					}
					// check is true if any slave uses auto-config, or always in advanced mode. It
					// is passed on to the slot reconfiguration.
					if (pNode.bEnableAutoConfig == 1)
					{
						check = true;
					}
				}
			}
			if (eDiscoveryMode == RALDAREN_A2B_DISCOVERY_MODE.A2B_ADVANCED_DISCOVERY)
				check = true;
			if (eDiscoveryMode != RALDAREN_A2B_DISCOVERY_MODE.A2B_SIMPLE_DISCOVERY)
			{
				// Outside basic discovery only the last slave is configured here, and the master
				// is not configured.
				retVal = ConfigureNode(ref pNodeLastSlave);
			}
			else
			{
				if (mnode != null)
				{
					retVal = MasterConfig(ref mnode);
				}
			}

			if (eDiscoveryMode == RALDAREN_A2B_DISCOVERY_MODE.A2B_ADVANCED_DISCOVERY)
			{
				// The slot reconfiguration result replaces every earlier retVal, so an earlier
				// failure is not reported.
				retVal = ReConfigSlotAdvanced(ref pNodeLastSlave, check);
			}
			else
			{
				retVal = ReConfigSlot(ref pNodeLastSlave, check);
			}
			return retVal;
		}

		/// <summary>
		/// This is a private function within the AD2410 class. 
		/// It forces the PLL (Phase Locked Loop) of the AD2410 to synchronize at the start. 
		/// </summary>
		private void ForceAD2410PLLtoSYNCatStart()
		{
			// Create a new Package object for communication
			Package pkg = new Package(this, this, null);

			// Get the node name of the master node
			string mname = getNodeNameFromID(0, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);

			// Set the device address for communication
			pkg.deviceAddress = (int)nA2BMasterI2CAddress << 1;
			pkg.RegisterByteLength = 1;
			pkg.values = new byte[1];
			// This writes 0x04 to register 0x12 of the master, which the label calls the soft
			// transition. In logging mode the command is only recorded, not sent.
			pkg.values[0] = 0x04;
			pkg.address = 0x12;
			pkg.parameterName = "Setting soft Transition on :" + mname;
			pkg.mode = 0;

			if (!bLogCommand)
			{
				// Write the package to the device
				base.Write(pkg);
			}
			else
			{
				// Log the command if bLogCommand is true
				pkg.parameterName = "Forcing PLL";
				commandInfo.AddCommand("Write", pkg, 1, mname, "0x04");
			}
		}

		/// <summary>
		/// This function is to validate network after A2B discovery is complete
		/// </summary>
		private bool ValidateNetwork()
		{
			ADI_A2B_NODE pNode;
			ADI_A2B_NODE mNode = null;
			bool retVal = true;
			ADI_A2B_NODE tempMasterNode = null;

			// Retrieve the start id of the next node (slave or audio target)
			byte startid = 0;
			byte masterid = 0;
			ADI_A2B_TARGET_PROPERTIES tgtproperties = null;

			//Initialise to keep track of all lines faults seen at master DSP
			InitLineFaultStatus();


			if (retVal)
			{
				//Check if it is master node
				for (int i = 0; i < A2BGraphNodes.Count; i++)
				{
					if (A2BGraphNodes[i] is ADI_A2B_NODE)
					{
						pNode = (ADI_A2B_NODE)A2BGraphNodes[i];

						if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
						{
							ushort delay;
							// The target properties apply only if they come before the master in
							// the graph list. Otherwise a 25 delay is used.
							if (tgtproperties == null)
							{
								delay = 25;
							}
							else
							{
								delay = tgtproperties.nDiscoveryStartDelay;
							}
							retVal = MasterConfigForDiscovery(ref pNode, delay);

							//Master is successfully configured, proceed to find available slave nodes
							if (retVal)
							{
								//Store current mode as master node for further configuration
								mNode = pNode;
								// The master has no upstream node that could activate it, so it is
								// marked active here.
								pNode.bActive = 1; // As there is no master to help us to configure this node.
								masterid = (byte)i;

								//Search all the slave nodes that are marked contained
								for (ushort id = 0; id < mNode.nNumSlaveNodesContdToMaster; id++)
								{
									// Slave IDs are consecutive from the master ID, which has a
									// low byte of 0.
									ushort tempID = (ushort)(mNode.nID + id);

									//Retrieve the start id of the next node (slave or audio target)
									startid = (byte)GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, tempID);

									ADI_A2B_NODE pSlaveNode = (ADI_A2B_NODE)A2BGraphNodes[startid];
									tempMasterNode = (ADI_A2B_NODE)A2BGraphNodes[masterid];
									retVal = EnableNodeDiscovery(ref pSlaveNode, ref tempMasterNode);
									// Each discovered slave becomes the upstream node for the next
									// one, giving a daisy-chain order.
									masterid = startid;
									if (!retVal)
									{
										break;
									}
								}
								tempMasterNode = (ADI_A2B_NODE)A2BGraphNodes[masterid];
								// Post-discovery work starts from the last slave reached. If
								// discovery broke early, this is the last slave that succeeded.
								retVal = ConfigureNodesPostDiscovery(ref tempMasterNode);
								ConfigNetworkPowerMode(ref mNode);
								EnableDataFlow(ref mNode);
								DiscoveryEnd(ref mNode);

								resetAddressing(ref mNode, A2BGraphNodes, this);
							}
							else
							{
								// A master that fails configuration is skipped without failing
								// validation, so the other masters are still tried.
								retVal = true;
							}
						}
					}
					else if (A2BGraphNodes[i] is ADI_A2B_TARGET_PROPERTIES)
					{
						tgtproperties = (ADI_A2B_TARGET_PROPERTIES)A2BGraphNodes[i];

						// Line-fault settings and the discovery mode come from the target
						// properties, so a master listed earlier uses whatever values were set
						// before.
						tLineFaultDbParams = tgtproperties.oLineFaultDbSettings;
						eDiscoveryMode = tgtproperties.eDsvryMode;

						AudioHostInit(ref tgtproperties);

						AfterHostPeripheralConfigXML(A2BGraphNodes);

					}
				}

				// This runs even when no target properties were found, in which case it is given
				// null.
				PostDiscoveryHostConfig(ref tgtproperties);
			}

			return retVal;
		}

		/// <summary>
		/// Asserts or Clears BECNT upon line faults, if clear is set then the stack tick is called first and BECNT is cleared.
		/// </summary>
		/// <param name="EnableBECNTClear">Pass "true" to Clear BECNT and "false" to Assert BECNT.</param>
		public void A2BBecntLineFault(bool EnableBECNTClear)
		{
			if (EnableBECNTClear)
			{
				// On clear, the stack is ticked before the bit-error counter is managed, so
				// pending faults are processed first.
				UnsafeNativeA2BStackMethods.a2b_AppTick();
				UnsafeNativeA2BStackMethods.a2bapp_manageBECOVF(1);
			}
			else
			{
				UnsafeNativeA2BStackMethods.a2bapp_manageBECOVF(0);
			}
		}

		/// <summary>
		/// This method configures a specific peripheral node during discovery with an option to exclude peripheral configuration.
		/// </summary>
		/// <param name="nNodeID">nNodeID to excute the configuration on</param>
		/// <returns>0 for successful execution</returns>
		public uint pal_PeriConfigDuringDisc(byte nNodeID)
		{
			// Both peripheral entry points return 0 whether they are excluded, matched or missing.
			if (bExcludePeri == true) return 0;

			uint retVal = 0;

			for (int i = 0; i < A2BGraphNodes.Count; i++)
			{
				if (A2BGraphNodes[i] is ADI_A2B_NODE)
				{
					ADI_A2B_NODE pNode = (ADI_A2B_NODE)A2BGraphNodes[i];
					if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
					{
						// The full nID is compared against a byte, so only node IDs below 256,
						// meaning under the first master, can match.
						if (pNode.nID == nNodeID)
						{
							PeriheralConfig(ref pNode);
						}
					}
				}
			}

			return retVal;
		}

		/// <summary>
		/// This method performs post-discovery peripheral configuration for a specific node, with an option to exclude it.
		/// </summary>
		/// <param name="nNodeID">nodeID to execute the configuration on.</param>
		/// <returns>0 for successful execution</returns>
		public uint pal_PericonfigPostDisc(byte nNodeID)
		{
			if (bExcludePeri == true) return 0;

			uint retVal = 0;

			for (int i = 0; i < A2BGraphNodes.Count; i++)
			{
				if (A2BGraphNodes[i] is ADI_A2B_NODE)
				{
					ADI_A2B_NODE pNode = (ADI_A2B_NODE)A2BGraphNodes[i];
					if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
					{
						if (pNode.nID == nNodeID)
						{
							PeriheralConfig(ref pNode, "AFTERDISCOVERY");
						}
					}
				}
			}

			return retVal;
		}
	}
}
