/*
 * These methods configure an A2B master node and either write each register to the device or, when
 * bLogCommand is set, record each write in commandInfo without touching hardware. Each method
 * makes one Package with a one-byte payload, aimed at the master's discovery address shifted left
 * by one, and reuses it for every write by changing the register address, the value and the label.
 * MasterConfig copies the master's stored I2C/I2S, pin I/O, error, test and bus-error settings
 * into registers. DiscoveryEnd sets the node address, writes to the last slave and sets the
 * control register. EnableDataFlow sets up spread spectrum, resets the node address, writes the
 * slot and data settings and sets the control register again. All three act only when pNode.eType
 * is the master type.
 */
using System;
using Analog.SStudioScripting;
using Analog.BaseLib;
using Analog.BaseLib.IC;
using Analog.BaseLib.Channel;
using A2B.NodeProperties;
using ADICtrls;
using static Communications.ROMGenerate;
using System.Windows.Forms;


namespace A2B
{
	public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
	{
		#region Methods
		/// <summary>
		/// Returns false as soon as a checked write fails. If the node is not a master, it returns
		/// true without writing. Otherwise it returns whatever last set retVal, which is normally
		/// the final BECCTL write. In logging mode that is the initial true or the result of the
		/// generation-specific helpers.
		/// </summary>
		bool MasterConfig(ref ADI_A2B_NODE pNode)
		{
			bool retVal = true;

			// The address is a 7-bit I2C address, so shifting left by one gives the 8-bit write
			// form with bit 0 clear. For example, 0x68 becomes 0xD0.
			byte bDeviceAddress = (byte)SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this);

			Package pack = new Package(this, this, null);
			pack.deviceAddress = 0;
			pack.deviceAddress = (byte)(bDeviceAddress << 1);
			pack.RegisterByteLength = 1;
			// A single byte buffer is shared by every write below. Each step overwrites values[0]
			// before it sends.
			pack.values = new byte[1];

			string masterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);

			// Nodes of any other type skip all writes and fall through to the exit with retVal
			// still true.
			if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
			{
				// Transmit commands

				// the I2C-I2S Functions Register
				pack.values[0] = (byte)(pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG);
				pack.address = RALDAREN_A2B_RegAddress.REG_A2B0_I2CCFG;
				pack.parameterName = "Master " + masterName + " REG_A2B_I2CCFG";
				pack.mode = 0;

				// In logging mode the descriptive name is replaced by a short "Write ..." label
				// and the package is recorded under the master's name. No write happens here, so
				// nothing can fail and the goto is never reached.
				if (!bLogCommand)
				{
					retVal = base.Write(pack);
					if (!retVal) goto exit;
				}
				else
				{
					pack.parameterName = "Write REG_A2B_I2CCFG";
					commandInfo.AddCommand("Write", pack, 1, masterName);
				}

				pack.values[0] = (byte)(pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET);
				pack.address = RALDAREN_A2B_RegAddress.REG_A2B0_I2STXOFFSET;
				pack.parameterName = "Master " + masterName + " REG_A2B_I2STXOFFSET";
				pack.mode = 0;

				if (!bLogCommand)
				{
					retVal = base.Write(pack);
					if (!retVal) goto exit;
				}
				else
				{
					pack.parameterName = "Write REG_A2B_I2STXOFFSET";
					commandInfo.AddCommand("Write", pack, 1, masterName);
				}

				pack.values[0] = (byte)(pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET);
				pack.address = RALDAREN_A2B_RegAddress.REG_A2B0_I2SRXOFFSET;
				pack.parameterName = "Master " + masterName + " REG_A2B_I2SRXOFFSET";
				pack.mode = 0;

				if (!bLogCommand)
				{
					retVal = base.Write(pack);
					if (!retVal) goto exit;
				}
				else
				{
					pack.parameterName = "Write REG_A2B_I2SRXOFFSET";
					commandInfo.AddCommand("Write", pack, 1, masterName);
				}

				pack.values[0] = (byte)(pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG);
				pack.address = RALDAREN_A2B_RegAddress.REG_A2B0_I2SCFG;
				pack.parameterName = "Master " + masterName + " REG_A2B_I2SCFG";
				pack.mode = 0;

				if (!bLogCommand)
				{
					retVal = base.Write(pack);
					if (!retVal) goto exit;
				}
				else
				{
					pack.parameterName = "Write REG_A2B_I2SCFG";
					commandInfo.AddCommand("Write", pack, 1, masterName);
				}

				// PDMCTL is left unwritten for the AD2403 and AD2423 part numbers and written for
				// every other part.
				if (!((pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403) ||
					(pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423)))
				{
					pack.values[0] = (byte)(pNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL);
					pack.address = RALDAREN_A2B_RegAddress.REG_A2B0_PDMCTL;
					pack.parameterName = "Slave " + masterName + " REG_A2B_PDMCTL";
					pack.mode = 0;

					if (!bLogCommand)
					{
						retVal = base.Write(pack);
						if (!retVal) goto exit;
					}
					else
					{
						pack.parameterName = "Write REG_A2B_PDMCTL";
						commandInfo.AddCommand("Write", pack, 1, masterName);
					}
				}
				// PDMCTL2 is written only when IsChiron returns true for the node.
				if (pNode.IsChiron())
				{
					pack.values[0] = (byte)(pNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2);
					pack.address = RALDAREN_A2B_RegAddress.REG_AD242X0_PDMCTL2;
					pack.parameterName = "Slave " + masterName + " PDMCTL2";
					pack.mode = 0;

					if (!bLogCommand)
					{
						retVal = base.Write(pack);
						if (!retVal) goto exit;
					}
					else
					{
						pack.parameterName = "Write PDMCTL2";
						commandInfo.AddCommand("Write", pack, 1, masterName);
					}
				}
				pack.values[0] = (byte)(pNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT);
				pack.address = RALDAREN_A2B_RegAddress.REG_A2B0_ERRMGMT;
				pack.parameterName = "Master " + masterName + " REG_A2B_ERRMGMT";
				pack.mode = 0;

				if (!bLogCommand)
				{
					retVal = base.Write(pack);
					if (!retVal) goto exit;
				}
				else
				{
					pack.parameterName = "Write REG_A2B_ERRMGMT";
					commandInfo.AddCommand("Write", pack, 1, masterName);
				}

				// CLKCFG is written from the pin I/O settings only for the AD241X series.
				if (pNode.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
				{
					pack.values[0] = (byte)(pNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG);
					pack.address = RALDAREN_A2B_RegAddress.REG_A2B0_CLKCFG;
					pack.parameterName = "Slave " + masterName + " REG_A2B_CLKCFG";
					pack.mode = 0;

					if (!bLogCommand)
					{
						retVal = base.Write(pack);
						if (!retVal) goto exit;
					}
					else
					{
						pack.parameterName = "Write REG_A2B_CLKCFG";
						commandInfo.AddCommand("Write", pack, 1, masterName);
					}
				}

				// The GPIO data, output-enable and input-enable values, the pin interrupt enable
				// and invert values, and the pin configuration all follow the same write-or-log
				// pattern. Any failed write ends the method.
				pack.values[0] = (byte)(pNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT);
				pack.address = RALDAREN_A2B_RegAddress.REG_A2B0_GPIODAT;
				pack.parameterName = "Master " + masterName + " REG_A2B_GPIODAT";
				pack.mode = 0;

				if (!bLogCommand)
				{
					retVal = base.Write(pack);
					if (!retVal) goto exit;
				}
				else
				{
					pack.parameterName = "Write REG_A2B_GPIODAT";
					commandInfo.AddCommand("Write", pack, 1, masterName);
				}

				pack.values[0] = (byte)(pNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN);
				pack.address = RALDAREN_A2B_RegAddress.REG_A2B0_GPIOOEN;
				pack.parameterName = "Master " + masterName + " REG_A2B_GPIOOEN";
				pack.mode = 0;

				if (!bLogCommand)
				{
					retVal = base.Write(pack);
					if (!retVal) goto exit;
				}
				else
				{
					pack.parameterName = "Write REG_A2B_GPIOOEN";
					commandInfo.AddCommand("Write", pack, 1, masterName);
				}

				pack.values[0] = (byte)(pNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN);
				pack.address = RALDAREN_A2B_RegAddress.REG_A2B0_GPIOIEN;
				pack.parameterName = "Master " + masterName + " REG_A2B_GPIOIEN";
				pack.mode = 0;

				if (!bLogCommand)
				{
					retVal = base.Write(pack);
					if (!retVal) goto exit;
				}
				else
				{
					pack.parameterName = "Write REG_A2B_GPIOIEN";
					commandInfo.AddCommand("Write", pack, 1, masterName);
				}

				pack.values[0] = (byte)(pNode.oProperties.nPINIORegister.nREG_A2B_PINTEN);
				pack.address = RALDAREN_A2B_RegAddress.REG_A2B0_PINTEN;
				pack.parameterName = "Master " + masterName + " REG_A2B_PINTEN";
				pack.mode = 0;

				if (!bLogCommand)
				{
					retVal = base.Write(pack);
					if (!retVal) goto exit;
				}
				else
				{
					pack.parameterName = "Write REG_A2B_PINTEN";
					commandInfo.AddCommand("Write", pack, 1, masterName);
				}

				pack.values[0] = (byte)(pNode.oProperties.nPINIORegister.nREG_A2B_PINTINV);
				pack.address = RALDAREN_A2B_RegAddress.REG_A2B0_PINTINV;
				pack.parameterName = "Master " + masterName + " REG_A2B_PINTINV";
				pack.mode = 0;

				if (!bLogCommand)
				{
					retVal = base.Write(pack);
					if (!retVal) goto exit;
				}
				else
				{
					pack.parameterName = "Write REG_A2B_PINTINV";
					commandInfo.AddCommand("Write", pack, 1, masterName);
				}

				pack.values[0] = (byte)(pNode.oProperties.nPINIORegister.nREG_A2B_PINCFG);
				pack.address = RALDAREN_A2B_RegAddress.REG_A2B0_PINCFG;
				pack.parameterName = "Master " + masterName + " REG_A2B_PINCFG";
				pack.mode = 0;

				if (!bLogCommand)
				{
					retVal = base.Write(pack);
					if (!retVal) goto exit;
				}
				else
				{
					pack.parameterName = "Write REG_A2B_PINCFG";
					commandInfo.AddCommand("Write", pack, 1, masterName);
				}

				pack.values[0] = (byte)(pNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE);
				pack.address = RALDAREN_A2B_RegAddress.REG_A2B0_TESTMODE;
				pack.parameterName = "Master " + masterName + " REG_A2B_TESTMODE";
				pack.mode = 0;

				if (!bLogCommand)
				{
					retVal = base.Write(pack);
					if (!retVal) goto exit;
				}
				else
				{
					pack.parameterName = "Write REG_A2B_TESTMODE";
					commandInfo.AddCommand("Write", pack, 1, masterName);
				}

				// Every generation other than AD241X runs ad242xMasterConfig. An AD243X node also
				// runs ad243xMasterConfig afterwards, so it gets both in that order. Neither
				// result is checked before the BECCTL write assigns retVal again.
				if (pNode.eGen != RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
				{
					retVal = ad242xMasterConfig(ref pNode, bDeviceAddress);
				}

				if (pNode.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES)
				{
					retVal = ad243xMasterConfig(ref pNode, bDeviceAddress);
				}

				// BECCTL is written last. Its write has no failure jump because the exit follows
				// straight after either way.
				pack.values[0] = (byte)(pNode.oProperties.nINTRegister.nREG_A2B_BECCTL);
				pack.address = RALDAREN_A2B_RegAddress.REG_A2B0_BECCTL;
				pack.parameterName = "Master " + masterName + " REG_A2B_BECCTL";
				pack.mode = 0;

				if (!bLogCommand)
				{
					retVal = base.Write(pack);
				}
				else
				{
					pack.parameterName = "Write REG_A2B_BECCTL";
					commandInfo.AddCommand("Write", pack, 1, masterName);
				}
			}

		// Every failed checked write jumps here with retVal false.
		exit:
			return retVal;
		}

		/// <summary>
		/// Has no return value, so a failed write ends the sequence early and the caller cannot see
		/// it. Nodes that are not masters are ignored.
		/// </summary>
		void DiscoveryEnd(ref ADI_A2B_NODE pNode)
		{
			string masterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);

			if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
			{
				/*
				 * Have Master stop discovery
				 * Set the Slave count to the number of downstream slaves
				 * Set Slave addresses to 0 and destinations to master
				 * 
				 */
				UInt16 slaveID = (UInt16)(pNode.nID + pNode.nNumSlaveNodesContdToMaster - 1);
				// slaveID is the master's ID plus the number of slaves connected to it, minus one.
				// For example, nID 0 with 3 slaves gives 2.
				byte bDeviceAddress = (byte)SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this);

				Package pack = new Package(this, this, null);
				pack.deviceAddress = 0;
				pack.deviceAddress = (byte)(bDeviceAddress << 1);
				pack.RegisterByteLength = 1;
				pack.values = new byte[1];
				// Only the low byte of the 16-bit ID is sent. An ID of 0x0102 would be written as
				// 0x02.
				pack.values[0] = (byte)(slaveID & 0xff);
				pack.address = RALDAREN_A2B_RegAddress.REG_A2B0_NODEADR;
				pack.parameterName = "Master " + masterName + " slave node number";
				pack.mode = 0;

				if (!bLogCommand)
				{
					if (!base.Write(pack))
						goto exit;
				}
				else
				{
					pack.parameterName = "Write Master slave node number";
					commandInfo.AddCommand("Write", pack, 1, masterName);
				}

				string slaveName = getNodeNameFromID(slaveID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
				// The slave ID is converted to an index in A2BGraphNodes so that node can supply
				// its own discovery address. The package is then aimed at that slave instead of
				// the master.
				int index = GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, slaveID);
				ADI_A2B_NODE sNode = (ADI_A2B_NODE)A2BGraphNodes[index];
				byte bSlaveDeviceAddresss = (byte)SetSlaveAddressForDiscovery(ref sNode, A2BGraphNodes, this);

				pack.deviceAddress = 0;
				pack.deviceAddress = (byte)(bSlaveDeviceAddresss << 1);
				pack.values[0] = 0;
				pack.address = 0x09;
				pack.mode = 0;
				// The label gets the slave's name, and in logging mode the command is recorded
				// under slaveName rather than the master.
				pack.parameterName = "Slave " + slaveName + " discovery";

				if (!bLogCommand)
				{
					if (!base.Write(pack))
						goto exit;
				}
				else
				{
					pack.parameterName = "Write Slave discovery";
					commandInfo.AddCommand("Write", pack, 1, slaveName);
				}

				// Have Master enable level controller
				pack.deviceAddress = (byte)(bDeviceAddress << 1);
				// The device address has been pointed back at the master. The byte is 0x82 merged
				// with bits 3 and 4 of the stored control value. For example, a stored 0x1C masks
				// to 0x18, which gives 0x9A.
				pack.values[0] = (byte)(0x82);
				pack.values[0] |= (byte)(pNode.oProperties.nCTLRegister.nREG_A2B_CONTROL & 0x18);
				pack.address = RALDAREN_A2B_RegAddress.REG_A2B0_CONTROL; //0x12
				pack.parameterName = "Master " + masterName + " discovery DONE";
				pack.mode = 0;

				if (!bLogCommand)
				{
					// The result of this final write is ignored because the method ends here
					// anyway.
					base.Write(pack);
				}
				else
				{
					pack.parameterName = "Write Master discovery DONE";
					commandInfo.AddCommand("Write", pack, 1, masterName);
				}
			}

		exit:
			return;
		}

		/// <summary>
		/// Runs a2b_ConfigSpreadSpectrum before any write here. It returns false only when a
		/// checked write fails. Otherwise it returns the last value assigned to retVal.
		/// </summary>
		bool EnableDataFlow(ref ADI_A2B_NODE pNode)
		{
			bool retVal = true;
			string masterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);

			if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
			{
				a2b_ConfigSpreadSpectrum(ref pNode);

				byte bDeviceAddress = (byte)SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this);

				Package pack = new Package(this, this, null);
				pack.deviceAddress = 0;
				pack.deviceAddress = (byte)(bDeviceAddress << 1);
				pack.RegisterByteLength = 1;
				pack.values = new byte[1];
				// Node address 0 is written here, whereas DiscoveryEnd wrote the last slave's ID
				// to the same register.
				pack.values[0] = 0;
				pack.address = RALDAREN_A2B_RegAddress.REG_A2B0_NODEADR;
				pack.parameterName = "Master " + masterName + " slave node number";
				pack.mode = 0;

				if (!bLogCommand)
				{
					retVal = base.Write(pack);
					if (!retVal) goto exit;
				}
				else
				{
					pack.parameterName = "Write Master slave node number";
					commandInfo.AddCommand("Write", pack, 1, masterName);
				}

				// Set up the I2S Control Registers
				pack.values[0] = (byte)(pNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT);
				pack.address = RALDAREN_A2B_RegAddress.REG_A2B0_SLOTFMT;
				pack.parameterName = "Slave " + masterName + " REG_A2B_SLOTFMT";
				pack.mode = 0;

				if (!bLogCommand)
				{
					// This result is not checked, so a failed SLOTFMT or DATCTL write does not
					// stop the sequence and is hidden once a later write assigns retVal.
					retVal = base.Write(pack);
				}
				else
				{
					pack.parameterName = "Write REG_A2B_SLOTFMT";
					commandInfo.AddCommand("Write", pack, 1, masterName);
				}

				pack.values[0] = (byte)(pNode.oProperties.nCTLRegister.nREG_A2B_DATCTL);
				pack.address = RALDAREN_A2B_RegAddress.REG_A2B0_DATCTL;
				pack.parameterName = "Slave " + masterName + " REG_A2B_DATCTL";
				pack.mode = 0;

				if (!bLogCommand)
				{
					retVal = base.Write(pack);
				}
				else
				{
					pack.parameterName = "Write REG_A2B_DATCTL";
					commandInfo.AddCommand("Write", pack, 1, masterName);
				}

				if (pNode.eGen != RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
				{
					pack.values[0] = (byte)(pNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE);
					// Every generation other than AD241X gets I2SRRATE at the raw address 0x56,
					// and a failed write here does end the method.
					pack.address = 0x56;
					pack.parameterName = "Slave " + masterName + " REG_AD242X0_I2SRRATE";
					pack.mode = 0;

					if (!bLogCommand)
					{
						retVal = base.Write(pack);
						if (!retVal) goto exit;
					}
					else
					{
						pack.parameterName = "Write REG_AD242X0_I2SRRATE";
						commandInfo.AddCommand("Write", pack, 1, masterName);
					}
				}

				// Built like the control value in DiscoveryEnd but with base 0x81. A stored 0x08
				// masks to 0x08, which gives 0x89. The result of the write is ignored.
				pack.values[0] = (byte)(0x81);
				pack.values[0] |= (byte)(pNode.oProperties.nCTLRegister.nREG_A2B_CONTROL & 0x18);
				pack.address = RALDAREN_A2B_RegAddress.REG_A2B0_CONTROL; //0x12
				pack.parameterName = "Master " + masterName + " discovery DONE";
				pack.mode = 0;

				if (!bLogCommand)
				{
					base.Write(pack);
				}
				else
				{
					pack.parameterName = "Write Master discovery DONE";
					commandInfo.AddCommand("Write", pack, 1, masterName);
				}

				// The thread pauses about one millisecond after the control write, in both live
				// and logging modes.
				System.Threading.Thread.Sleep(1);

				// This value and address pair is only recorded in the log. When bLogCommand is
				// false nothing is written after the pause.
				pack.values[0] = 0x01;
				pack.address = 0x00000000;
				if (bLogCommand)
				{
					pack.parameterName = "Write pack.values[0] = 0x01; pack.address = 0x00000000;";
					commandInfo.AddCommand("Write", pack, 1, masterName);
				}
			}

		// Reached by a failed checked write with retVal false, or after the last step.
		exit:
			return retVal;
		}
		#endregion
	}
}
