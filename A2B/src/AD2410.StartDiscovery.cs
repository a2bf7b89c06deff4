/*
 * Configures A2B transceivers for bus discovery. MasterConfigForDiscovery prepares the master's
 * control, interrupt-mask, error, discovery, PLL, response-cycle and I2S registers. StartDiscovery
 * programs a newly found node and, outside the optimized and advanced modes, the master's SLOTFMT
 * value. OptimizedAdvancedDiscoveryWrite makes the master's NODEADR and SLOTFMT writes for those
 * two modes. Each method reuses one one-byte Package, aimed at an address from
 * SetMasterAddressForDiscovery shifted left one bit, for a chain of register accesses. When
 * bLogCommand is set, no register is read or written; each step is appended to commandInfo as a
 * Write, Read or Delay record with a fixed label.
 */
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ADICtrls;
using Analog.BaseLib.Channel;
using Analog.BaseLib.IC;
using Analog.SStudioScripting;
using static Communications.ROMGenerate;
using Infragistics.Win;
using Northwoods.Go;
using A2B.NodeProperties;

namespace A2B
{
	public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
	{
		/// <summary>
		/// 
		/// Function Name : MasterConfigForDiscovery
		/// 
		/// Description    : This function is used to configure master device for discovery
		///                  (CONTROL, INTMSK, BECCTL, DISCVRY, RESPCYCS, PLLCTL, I2SGCFG etc..) as per its properties
		///
		/// Parameters    : pNode - Pointer to Node properties Structure
		///                 nDiscoveryStartDelay - Delay before discovery is started
		/// </summary>
		private bool MasterConfigForDiscovery(ref ADI_A2B_NODE pNode, ushort nDiscoveryStartDelay)
		{
			Package package = new Package(this, this);
			// The target address comes from the graph, and the shift turns it into the
			// device-address form the Package carries.
			ushort targetNodeAddress = SetMasterAddressForDiscovery(ref pNode, this.A2BGraphNodes, this);
			package.deviceAddress = targetNodeAddress << 1;
			package.RegisterByteLength = 1;
			package.values = new byte[1];
			// ret carries the outcome of the latest write; in log mode it stays true, so none of
			// the failure exits below can trigger.
			bool ret = true;
			// The master name is appended to every parameterName so that each register access is
			// tagged with the node it targets.
			string NodeName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
			// The first CONTROL write differs only in its value: AD241X-series parts get 4, and
			// any other generation gets 132.
			if (pNode.eGen != RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
			{
				package.values[0] = 132;
				package.address = 18u;
				package.mode = 0;
				package.parameterName = "REG_A2B_CONTROL" + NodeName + "=";
				if (!bLogCommand)
				{
					ret = base.Write(package);
				}
				else
				{
					package.parameterName = "I2SGCFG=0C";
					commandInfo.AddCommand("Write", package, 1, NodeName);
				}
			}
			else
			{
				package.values[0] = 4;
				package.address = 18u;
				package.mode = 0;
				package.parameterName = "REG_A2B_CONTROL" + NodeName + "=";
				if (!bLogCommand)
				{
					ret = base.Write(package);
				}
				else
				{
					package.parameterName = "I2SGCFG=0C";
					commandInfo.AddCommand("Write", package, 1, NodeName);
				}
			}
			// Every failure exit in this method calls resetAddressing before returning false, so
			// the addressing set by SetMasterAddressForDiscovery is not left in place.
			if (!ret)
			{
				resetAddressing(ref pNode, A2BGraphNodes, this);
				return ret;
			}
			// The start delay is applied in both modes; in log mode it is then recorded as a Delay
			// whose value is the delay's low byte only (300 would be logged as 44).
			Thread.Sleep(nDiscoveryStartDelay);
			package.values[0] = (byte)nDiscoveryStartDelay;
			package.address = 0u;
			if (bLogCommand)
			{
				package.parameterName = "Sleep(1)=01";
				commandInfo.AddCommand("Delay", package, 1, NodeName);
			}
			// BUSCTL is read back as a check. Only the value 0xFF lets discovery continue.
			if (!bLogCommand)
			{
				package.values[0] = 0;
				package.address = 23u;
				package.parameterName = "REG_A2B_BUSCTL" + NodeName + "=";
				byte busCtl = 0;
				// A null result from Read leaves busCtl at 0, which fails the 0xFF test, so a read
				// that returns nothing is treated like a wrong value.
				if (Read(package) != null)
				{
					busCtl = package.values[0];
				}
				if (busCtl != 255)
				{
					ret = false;
				}
			}
			else
			{
				package.values[0] = 0;
				package.address = 23u;
				package.parameterName = "Check for REG_A2B_BUSCTL==FF";
				commandInfo.AddCommand("Read", package, 1, NodeName);
			}
			if (!ret)
			{
				resetAddressing(ref pNode, A2BGraphNodes, this);
				return ret;
			}
			// With line-fault diagnostics enabled, bit 4 is forced on in the configured INTMSK0;
			// for example, a configured 0x01 is written as 0x11.
			if (tLineFaultDbParams.bEnableLineFaultDiag)
			{
				package.values[0] = (byte)(pNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 | 0x10);
			}
			else
			{
				package.values[0] = (byte)pNode.oProperties.nINTRegister.nREG_A2B_INTMSK0;
			}
			package.address = 27u;
			package.parameterName = "REG_A2B_INTMSK0" + NodeName + "=";
			package.mode = 0;
			if (!bLogCommand)
			{
				ret = base.Write(package);
			}
			else
			{
				package.parameterName = "ADDR1B=1B";
				commandInfo.AddCommand("Write", package, 1, NodeName);
			}
			if (!ret)
			{
				resetAddressing(ref pNode, A2BGraphNodes, this);
				return ret;
			}
			package.values[0] = (byte)pNode.oProperties.nINTRegister.nREG_A2B_INTMSK1;
			package.address = 28u;
			package.parameterName = "REG_A2B_INTMSK1" + NodeName + "=";
			package.mode = 0;
			if (!bLogCommand)
			{
				ret = base.Write(package);
			}
			else
			{
				package.parameterName = "ADDR1C=00";
				commandInfo.AddCommand("Write", package, 1, NodeName);
			}
			if (!ret)
			{
				resetAddressing(ref pNode, A2BGraphNodes, this);
				return ret;
			}
			// Line-fault diagnostics likewise force bit 3 into INTMSK2; a configured 0x00 becomes
			// 0x08.
			if (tLineFaultDbParams.bEnableLineFaultDiag)
			{
				package.values[0] = (byte)(pNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 | 8);
			}
			else
			{
				package.values[0] = (byte)pNode.oProperties.nINTRegister.nREG_A2B_INTMSK2;
			}
			package.address = 29u;
			package.parameterName = "REG_A2B_INTMSK2" + NodeName + "=";
			package.mode = 0;
			if (!bLogCommand)
			{
				ret = base.Write(package);
			}
			else
			{
				package.parameterName = "ADDR1D=00";
				commandInfo.AddCommand("Write", package, 1, NodeName);
			}
			if (!ret)
			{
				resetAddressing(ref pNode, A2BGraphNodes, this);
				return ret;
			}
			package.values[0] = (byte)pNode.oProperties.nINTRegister.nREG_A2B_BECCTL;
			package.address = 30u;
			package.parameterName = "REG_A2B_BECCTL" + NodeName + "=";
			package.mode = 0;
			if (!bLogCommand)
			{
				ret = base.Write(package);
			}
			else
			{
				package.parameterName = "ADDR1E=FF";
				commandInfo.AddCommand("Write", package, 1, NodeName);
			}
			if (!ret)
			{
				resetAddressing(ref pNode, A2BGraphNodes, this);
				return ret;
			}
			package.values[0] = 1;
			package.address = 26u;
			package.parameterName = "REG_A2B_DISCVRY" + NodeName + "=";
			package.mode = 0;
			if (!bLogCommand)
			{
				ret = base.Write(package);
			}
			else
			{
				package.parameterName = "ADDR1A=01";
				commandInfo.AddCommand("Write", package, 1, NodeName);
			}
			if (!ret)
			{
				resetAddressing(ref pNode, A2BGraphNodes, this);
				return ret;
			}
			// The TM1KEY private-key write is made only when private register access is requested
			// and the part is not AD241X series.
			if (pNode.bAccessPrivateReg && pNode.eGen != RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
			{
				package.values[0] = (byte)pNode.oProperties.nKeyRegister.nREG_A2B_TM1KEY;
				package.address = 243u;
				package.mode = 0;
				package.parameterName = "REG_A2B_TM1KEY" + NodeName + "=";
				if (!bLogCommand)
				{
					ret = base.Write(package);
				}
				else
				{
					package.parameterName = "ADDR1BA=47";
					commandInfo.AddCommand("Write", package, 1, NodeName);
				}
				if (!ret)
				{
					resetAddressing(ref pNode, A2BGraphNodes, this);
					return ret;
				}
			}
			// PLLCTL is written only for the four part numbers listed. Other parts skip straight
			// to RESPCYCS.
			if (pNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410 || pNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2401 || pNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2402 || pNode.ePartNum == NodeProperties.RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403)
			{
				package.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL;
				package.address = 64u;
				package.mode = 0;
				package.parameterName = "REG_A2B_PLLCTL" + NodeName + "=";
				if (!bLogCommand)
				{
					ret = base.Write(package);
				}
				else
				{
					package.parameterName = "ADDR40=15";
					commandInfo.AddCommand("Write", package, 1, NodeName);
				}
				if (!ret)
				{
					resetAddressing(ref pNode, A2BGraphNodes, this);
					return ret;
				}
			}
			package.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS;
			package.address = 15u;
			package.mode = 0;
			package.parameterName = "REG_A2B_RESPCYCS" + NodeName + "=";
			if (!bLogCommand)
			{
				ret = base.Write(package);
			}
			else
			{
				package.parameterName = "ADDR0F=03";
				commandInfo.AddCommand("Write", package, 1, NodeName);
			}
			if (!ret)
			{
				resetAddressing(ref pNode, A2BGraphNodes, this);
				return ret;
			}
			package.values[0] = 129;
			package.values[0] |= (byte)(pNode.oProperties.nCTLRegister.nREG_A2B_CONTROL & 0x18);
			package.address = 18u;
			package.mode = 0;
			package.parameterName = "REG_A2B_CONTROL" + NodeName + "=";
			// The CONTROL byte built above keeps only bits 3 and 4 of the configured CONTROL and
			// ORs them into 0x81; a configured 0x1F therefore yields 0x99.
			if (!bLogCommand)
			{
				ret = base.Write(package);
			}
			else
			{
				package.parameterName = "ADDR12=81";
				commandInfo.AddCommand("Write", package, 1, NodeName);
			}
			if (!ret)
			{
				resetAddressing(ref pNode, A2BGraphNodes, this);
				return ret;
			}
			// A 1 ms pause follows the CONTROL write in both modes, and log mode records it as a
			// Delay with value 1.
			Thread.Sleep(1);
			package.values[0] = 1;
			package.address = 0u;
			if (bLogCommand)
			{
				package.parameterName = "Sleep(1)=01";
				commandInfo.AddCommand("Delay", package, 1, NodeName);
			}
			package.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG;
			package.address = 65u;
			package.mode = 0;
			package.parameterName = "REG_A2B_I2SGCFG" + NodeName + "=";
			// I2SGCFG is the last register in the sequence, and its result becomes the method's
			// return value.
			if (!bLogCommand)
			{
				ret = base.Write(package);
			}
			else
			{
				package.parameterName = "ADDR41=28";
				commandInfo.AddCommand("Write", package, 1, NodeName);
			}
			if (!ret)
			{
				resetAddressing(ref pNode, A2BGraphNodes, this);
			}
			return ret;
		}

		/// <summary>
		/// Function Name : StartDiscovery
		/// Description   : This function is used to configure a node when it is discovered
		///                 (NODEADR, CONTROL, SWCTL) and the master slot format, as per their properties
		/// Parameters    : pNode - Pointer to Node properties Structure
		///                 nRespCycle - Response cycles value for the node
		/// </summary>
		private bool StartDiscovery(ref ADI_A2B_NODE pNode, ushort nRespCycle)
		{
			Package package = new Package(this, this);
			bool ret = true;
			// The master is addressed first in both branches below, because the slave's node
			// address is set through the master's NODEADR register.
			ushort targetNodeAddress = SetMasterAddressForDiscovery(ref pNode, this.A2BGraphNodes, this);
			string masterNodename = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
			// Two names are kept because writes are labelled by the node they reach: the master
			// for NODEADR and SLOTFMT, the slave for CONTROL and SWCTL.
			string NodeName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
			package.RegisterByteLength = 1;
			package.values = new byte[1];
			// For the master node, only its own SWCTL is written. For any other node, the master's
			// NODEADR is set to the node ID, and then the node itself is written.
			if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
			{
				package.deviceAddress = targetNodeAddress << 1;
				package.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_A2B_SWCTL;
				package.address = 9u;
				package.mode = 0;
				package.parameterName = "REG_A2B_SWCTL" + masterNodename + "=";
				if (!bLogCommand)
				{
					ret = base.Write(package);
				}
				else
				{
					package.parameterName = "ADDR09=0F";
					commandInfo.AddCommand("Write", package, 1, masterNodename);
				}
			}
			else
			{
				package.deviceAddress = targetNodeAddress << 1;
				package.values[0] = (byte)pNode.nID;
				package.address = 1u;
				package.mode = 0;
				package.parameterName = "REG_A2B_NODEADR" + masterNodename + "=";
				if (!bLogCommand)
				{
					ret = base.Write(package);
				}
				else
				{
					package.parameterName = "ADDR01=01";
					commandInfo.AddCommand("Write", package, 1, masterNodename);
				}
				if (ret)
				{
					// After NODEADR succeeds, the package is re-aimed at the slave's address, so
					// the following CONTROL and SWCTL writes reach the new node.
					ushort slaveAddress = SetSlaveAddressForDiscovery(ref pNode, this.A2BGraphNodes, this);
					package.deviceAddress = slaveAddress << 1;
					// CONTROL is written to the slave only when IsChiron holds, and only bits 3
					// and 4 of its configured value are sent; a configured 0x9F is sent as 0x18.
					if (pNode.IsChiron())
					{
						package.values[0] = (byte)(pNode.oProperties.nCTLRegister.nREG_A2B_CONTROL & 0x18);
						package.address = 18u;
						package.mode = 0;
						package.parameterName = "REG_A2B_CONTROL" + NodeName + "=";
						if (!bLogCommand)
						{
							ret = base.Write(package);
						}
						else
						{
							package.parameterName = "ADDR12=00";
							commandInfo.AddCommand("Write", package, 1, NodeName);
						}
					}
					if (ret)
					{
						package.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_A2B_SWCTL;
						package.address = 9u;
						package.mode = 0;
						package.parameterName = "REG_A2B_SWCTL" + NodeName + "=";
						if (!bLogCommand)
						{
							ret = base.Write(package);
						}
						else
						{
							package.parameterName = "ADDR09=0F";
							commandInfo.AddCommand("Write", package, 1, NodeName);
						}
					}
				}
			}
			// Plain discovery writes SLOTFMT here, while the optimized and advanced modes do it in
			// OptimizedAdvancedDiscoveryWrite instead.
			if (eDiscoveryMode != NodeProperties.RALDAREN_A2B_DISCOVERY_MODE.A2B_OPTIMIZED_DISCOVERY && eDiscoveryMode != NodeProperties.RALDAREN_A2B_DISCOVERY_MODE.A2B_ADVANCED_DISCOVERY)
			{
				ushort tmpnRespCycle = nRespCycle;
				// With the crosstalk fix enabled for a slave, the value comes from the RESPCYCS of
				// the node whose ID is one higher, plus 2. If that RESPCYCS is 0x40, then 0x42 is
				// written.
				if (NodeProperties.GraphUtility.getTargetPropertiesObj(A2BGraphNodes).bEnXtalkFix && pNode.IsXTalkFixApply())
				{
					int numSlave = pNode.nID & 0xFF;
					if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE && numSlave >= 0)
					{
						ushort next_slaveIndex = (ushort)NodeProperties.GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, (ushort)(pNode.nID + 1));
						nRespCycle = ((ADI_A2B_NODE)A2BGraphNodes[next_slaveIndex]).oProperties.nCTLRegister.nREG_A2B_RESPCYCS;
						if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
						{
							tmpnRespCycle = (ushort)(nRespCycle + 2);
						}
					}
				}
				// The device address may still point at the slave after the branch above, so the
				// master address is fetched again before SLOTFMT is written.
				targetNodeAddress = SetMasterAddressForDiscovery(ref pNode, this.A2BGraphNodes, this);
				package.deviceAddress = targetNodeAddress << 1;
				package.values[0] = (byte)tmpnRespCycle;
				package.address = 19u;
				package.mode = 0;
				package.parameterName = "REG_A2B_SLOTFMT" + masterNodename + "=";
				if (!bLogCommand)
				{
					ret = base.Write(package);
				}
				else
				{
					package.parameterName = "ADDR13=04";
					commandInfo.AddCommand("Write", package, 1, masterNodename);
				}
			}
			return ret;
		}

		/// <summary>
		/// 
		/// Function Name : OptimizedAdvancedDiscoveryWrite
		/// 
		/// Description    : This function is used to configure master device 
		///                     to execute Optimized and Advanced Discovery
		///
		/// Parameters    : pNode - Pointer to Node properties Structure
		///                 nRespCycle - Response cycles value for the node
		///                 
		/// </summary>
		private bool OptimizedAdvancedDiscoveryWrite(ref ADI_A2B_NODE pNode, ushort nRespCycle)
		{
			Package package = new Package(this, this);
			bool ret = true;
			string NodeName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
			ushort targetNodeAddress = SetMasterAddressForDiscovery(ref pNode, this.A2BGraphNodes, this);
			package.deviceAddress = targetNodeAddress << 1;
			package.RegisterByteLength = 1;
			package.values = new byte[1];
			// Discovery modes other than optimized and advanced do nothing here and return true.
			if (eDiscoveryMode == NodeProperties.RALDAREN_A2B_DISCOVERY_MODE.A2B_OPTIMIZED_DISCOVERY || eDiscoveryMode == NodeProperties.RALDAREN_A2B_DISCOVERY_MODE.A2B_ADVANCED_DISCOVERY)
			{
				package.deviceAddress = targetNodeAddress << 1;
				package.values[0] = (byte)pNode.nID;
				package.address = 1u;
				package.mode = 0;
				package.parameterName = "REG_A2B_NODEADR" + NodeName + "=";
				if (!bLogCommand)
				{
					ret = base.Write(package);
				}
				else
				{
					package.parameterName = "ADDR01=01";
					commandInfo.AddCommand("Write", package, 1, NodeName);
				}
				// The node's own response cycle is the default; the crosstalk-fix branch below can
				// replace it.
				ushort tmpnRespCycle = nRespCycle;
				// This uses the same rule as StartDiscovery: for a slave under the fix, the value
				// is the next node's RESPCYCS plus 2.
				if (NodeProperties.GraphUtility.getTargetPropertiesObj(A2BGraphNodes).bEnXtalkFix && pNode.IsXTalkFixApply())
				{
					int numSlave = pNode.nID & 0xFF;
					if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE && numSlave >= 0)
					{
						ushort next_slaveIndex = (ushort)NodeProperties.GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraphNodes, (ushort)(pNode.nID + 1));
						nRespCycle = ((ADI_A2B_NODE)A2BGraphNodes[next_slaveIndex]).oProperties.nCTLRegister.nREG_A2B_RESPCYCS;
						if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
						{
							tmpnRespCycle = (ushort)(nRespCycle + 2);
						}
					}
				}
				// The master address is fetched again, as in StartDiscovery, before the SLOTFMT
				// write that supplies the returned result.
				targetNodeAddress = SetMasterAddressForDiscovery(ref pNode, this.A2BGraphNodes, this);
				package.deviceAddress = targetNodeAddress << 1;
				package.values[0] = (byte)tmpnRespCycle;
				package.address = 19u;
				package.mode = 0;
				package.parameterName = "REG_A2B_SLOTFMT" + NodeName + "=";
				if (!bLogCommand)
				{
					ret = base.Write(package);
				}
				else
				{
					package.parameterName = "ADDR13=04";
					commandInfo.AddCommand("Write", package, 1, NodeName);
				}
			}
			return ret;
		}
	}
}
