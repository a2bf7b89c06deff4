/*
 * Sends a newly discovered node its bus ID through the main node, then programs the node's own
 * registers one at a time from its stored properties. Each register is either written over the bus
 * or recorded as a command. The first write goes to the main node's device address. Every later
 * write goes to the address that SetSlaveAddressForDiscovery returns. Product generation and part
 * number decide which optional registers are included. AD242x and AD243x nodes are passed to
 * ad242xSlaveConfig and ad243xSlaveConfig after TESTMODE and before the interrupt mask and BECCTL
 * writes. The method relies on state shared across AD2410: bLogCommand, commandInfo, A2BGraphNodes
 * and tLineFaultDbParams.
 */
using System.Windows.Forms;
using A2B.NodeProperties;
using ADICtrls;
using Analog.BaseLib.IC;
using Analog.SStudioScripting;
using static Communications.ROMGenerate;
using Analog.BaseLib.Channel;
namespace A2B
{
	public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
	{
		/// <summary>
		/// Configures one newly discovered node. It writes each register directly, or, when
		/// bLogCommand is set, records it with commandInfo for later image generation. In write
		/// mode it stops at the first failed write and returns false, so later registers stay
		/// unwritten. One Package is reused for every register, so each step must set values[0],
		/// address and parameterName before use.
		/// </summary>
		private bool SlaveConfig(ref ADI_A2B_NODE pNode)
		{
			// This stays true in logging mode, because only direct writes can fail.
			bool result = true;
			// The Package is created once. Its RegisterByteLength stays 1 and values stays a
			// one-element array for every register below, so each write or logged command carries
			// exactly one byte.
			Package package = new Package(this, this, null);
			// The bus ID is assigned through the main node, so its address is set up for discovery
			// before anything is sent to the new node. The shift turns the 7-bit I2C address into
			// the 8-bit form the Package expects.
			byte masterAddress = (byte)SetMasterAddressForDiscovery(ref pNode, A2BGraphNodes, this);
			// Both names come from the same nID. masterName appears only in the node ID command,
			// both in its parameter name and as the AddCommand label. slaveName is used for every
			// later command.
			string masterName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
			// slaveName is the fourth AddCommand argument for every entry after the node ID write.
			// Neither name affects the bytes sent; they only build parameter names and labels.
			string slaveName = getNodeNameFromID(pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
			package.deviceAddress = masterAddress << 1;
			package.RegisterByteLength = 1;
			package.values = new byte[1];
			package.values[0] = (byte)pNode.nID;
			package.address = 1u;
			package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49618) + masterName + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
			package.mode = 0;
			// The logged command uses its own parameter name in place of the write-mode name set
			// just above.
			if (!bLogCommand)
			{
				// The node ID goes to address 1 on the main node. The (byte) cast keeps the low
				// eight bits of nID, so an nID of 3 is sent as 0x03.
				result = base.Write(package);
				if (!result)
				{
					// A failure here returns before the address switch, so the node receives none
					// of its own registers.
					return result;
				}
			}
			else
			{
				package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(67460);
				// In logging mode nothing is sent, yet the address switch below still runs. The
				// log keeps the ID command ahead of every node command only because of the order
				// of these calls. The same Package object is passed to every AddCommand call and
				// then changed, so each entry is correct only if AddCommand takes what it needs at
				// the time of the call.
				commandInfo.AddCommand(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276), package, 1, masterName, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(586));
			}
			// Every later write goes to the node itself, so this address switch must happen after
			// the node ID write above has been sent or logged.
			byte slaveAddress = (byte)SetSlaveAddressForDiscovery(ref pNode, A2BGraphNodes, this);
			package.deviceAddress = slaveAddress << 1;
			// PLLCTL is written only for AD241x parts, and before the slot counts.
			if (pNode.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
			{
				package.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL;
				package.address = 64u;
				package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(212762) + slaveName + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
				package.mode = 0;
				// From here on, deviceAddress holds the node address shifted left by one. A
				// returned 0x68, for example, becomes 0xD0.
				if (!bLogCommand)
				{
					result = base.Write(package);
					if (!result)
					{
						return result;
					}
				}
				else
				{
					package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(212800);
					commandInfo.AddCommand(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276), package, 1, slaveName, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(586));
				}
			}
			package.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS;
			package.address = 10u;
			package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(212816) + slaveName + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
			package.mode = 0;
			// The three slot-count registers at addresses 10, 11 and 12 are written in ascending
			// order, each as a separate one-byte write. They are sent for every part and
			// generation.
			if (!bLogCommand)
			{
				result = base.Write(package);
				if (!result)
				{
					return result;
				}
			}
			else
			{
				package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(212860);
				commandInfo.AddCommand(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276), package, 1, slaveName, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(586));
			}
			package.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS;
			package.address = 11u;
			package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(212882) + slaveName + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
			package.mode = 0;
			if (!bLogCommand)
			{
				result = base.Write(package);
				if (!result)
				{
					return result;
				}
			}
			else
			{
				package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(212924);
				commandInfo.AddCommand(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276), package, 1, slaveName, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(586));
			}
			package.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS;
			package.address = 12u;
			package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(212944) + slaveName + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
			package.mode = 0;
			if (!bLogCommand)
			{
				result = base.Write(package);
				if (!result)
				{
					return result;
				}
			}
			else
			{
				package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(212986);
				commandInfo.AddCommand(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276), package, 1, slaveName, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(586));
			}
			package.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG;
			package.address = 63u;
			package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(211532) + slaveName + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
			package.mode = 0;
			// I2CCFG at address 63 is written for every node, after the slot counts and before any
			// of the part-dependent I2S registers.
			if (!bLogCommand)
			{
				result = base.Write(package);
				if (!result)
				{
					return result;
				}
			}
			else
			{
				package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(211570);
				commandInfo.AddCommand(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276), package, 1, slaveName, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(586));
			}
			// SYNCOFFSET and the I2S global, per-node and rate registers go only to the part
			// numbers listed here; other parts skip all four.
			if (pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410 || pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403 || pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423 || pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425 || pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2435 || pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428)
			{
				package.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET;
				package.address = 70u;
				package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(213006) + slaveName + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
				package.mode = 0;
				// Inside this group the order is SYNCOFFSET (70), I2SGCFG (65), I2SCFG (66), then
				// I2SRATE (67). This is the order of the calls, not the order of the addresses.
				if (!bLogCommand)
				{
					result = base.Write(package);
					if (!result)
					{
						return result;
					}
				}
				else
				{
					package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(213052);
					commandInfo.AddCommand(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276), package, 1, slaveName, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(586));
				}
				package.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG;
				package.address = 65u;
				package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(213076) + slaveName + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
				package.mode = 0;
				if (!bLogCommand)
				{
					result = base.Write(package);
					if (!result)
					{
						return result;
					}
				}
				else
				{
					package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(213116);
					commandInfo.AddCommand(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276), package, 1, slaveName, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(586));
				}
				package.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG;
				package.address = 66u;
				package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(211734) + slaveName + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
				package.mode = 0;
				if (!bLogCommand)
				{
					result = base.Write(package);
					if (!result)
					{
						return result;
					}
				}
				else
				{
					package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(211772);
					commandInfo.AddCommand(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276), package, 1, slaveName, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(586));
				}
				package.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE;
				package.address = 67u;
				package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(213134) + slaveName + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
				package.mode = 0;
				if (!bLogCommand)
				{
					result = base.Write(package);
					if (!result)
					{
						return result;
					}
				}
				else
				{
					package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(213174);
					commandInfo.AddCommand(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276), package, 1, slaveName, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(586));
				}
			}
			// PDMCTL is skipped for AD2403 and AD2423 only.
			if (pNode.ePartNum != RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403 && pNode.ePartNum != RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423)
			{
				package.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL;
				package.address = 71u;
				package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(211788) + slaveName + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
				package.mode = 0;
				// AD2403 and AD2423 receive the I2S group above but not PDMCTL at address 71.
				// Every other part number, including those outside that group, receives PDMCTL.
				if (!bLogCommand)
				{
					result = base.Write(package);
					if (!result)
					{
						return result;
					}
				}
				else
				{
					package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(211826);
					commandInfo.AddCommand(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276), package, 1, slaveName, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(586));
				}
			}
			// PDMCTL2 at address 93 is written only when IsChiron() is true.
			if (pNode.IsChiron())
			{
				package.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2;
				package.address = 93u;
				package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(211842) + slaveName + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
				package.mode = 0;
				if (!bLogCommand)
				{
					result = base.Write(package);
					if (!result)
					{
						return result;
					}
				}
				else
				{
					package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(211888);
					commandInfo.AddCommand(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276), package, 1, slaveName, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(586));
				}
			}
			package.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT;
			package.address = 72u;
			package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(211906) + slaveName + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
			package.mode = 0;
			// ERRMGMT at address 72 has no part or generation check, so every node receives it.
			if (!bLogCommand)
			{
				result = base.Write(package);
				if (!result)
				{
					return result;
				}
			}
			else
			{
				package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(211946);
				commandInfo.AddCommand(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276), package, 1, slaveName, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(586));
			}
			// CLKCFG is written only for AD241x parts.
			if (pNode.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
			{
				package.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG;
				package.address = 73u;
				package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(211964) + slaveName + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
				package.mode = 0;
				// CLKCFG at address 73 shares the AD241x condition with PLLCTL. An AD241x node
				// therefore gets both registers, and any other generation gets neither.
				if (!bLogCommand)
				{
					result = base.Write(package);
					if (!result)
					{
						return result;
					}
				}
				else
				{
					package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(212002);
					commandInfo.AddCommand(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276), package, 1, slaveName, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(586));
				}
			}
			package.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT;
			package.address = 74u;
			package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(212018) + slaveName + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
			package.mode = 0;
			// From GPIODAT onward, addresses 74, 77, 78, 80, 81 and 82 are written for every node
			// in that order, with no part or generation checks.
			if (!bLogCommand)
			{
				result = base.Write(package);
				if (!result)
				{
					return result;
				}
			}
			else
			{
				package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(212058);
				commandInfo.AddCommand(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276), package, 1, slaveName, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(586));
			}
			package.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN;
			package.address = 77u;
			package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(212076) + slaveName + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
			package.mode = 0;
			if (!bLogCommand)
			{
				result = base.Write(package);
				if (!result)
				{
					return result;
				}
			}
			else
			{
				package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(212116);
				commandInfo.AddCommand(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276), package, 1, slaveName, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(586));
			}
			package.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN;
			package.address = 78u;
			package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(212134) + slaveName + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
			package.mode = 0;
			if (!bLogCommand)
			{
				result = base.Write(package);
				if (!result)
				{
					return result;
				}
			}
			else
			{
				package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(212174);
				commandInfo.AddCommand(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276), package, 1, slaveName, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(586));
			}
			package.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_A2B_PINTEN;
			package.address = 80u;
			package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(212192) + slaveName + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
			package.mode = 0;
			if (!bLogCommand)
			{
				result = base.Write(package);
				if (!result)
				{
					return result;
				}
			}
			else
			{
				package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(212230);
				commandInfo.AddCommand(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276), package, 1, slaveName, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(586));
			}
			package.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_A2B_PINTINV;
			package.address = 81u;
			package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(212246) + slaveName + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
			package.mode = 0;
			if (!bLogCommand)
			{
				result = base.Write(package);
				if (!result)
				{
					return result;
				}
			}
			else
			{
				package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(212286);
				commandInfo.AddCommand(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276), package, 1, slaveName, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(586));
			}
			package.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_A2B_PINCFG;
			package.address = 82u;
			package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(212304) + slaveName + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
			package.mode = 0;
			if (!bLogCommand)
			{
				result = base.Write(package);
				if (!result)
				{
					return result;
				}
			}
			else
			{
				package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(212342);
				commandInfo.AddCommand(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276), package, 1, slaveName, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(586));
			}
			package.values[0] = (byte)pNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE;
			package.address = 32u;
			package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(212358) + slaveName + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
			package.mode = 0;
			// TESTMODE at address 32 is the last register written before the generation-specific
			// helpers run.
			if (!bLogCommand)
			{
				result = base.Write(package);
				if (!result)
				{
					return result;
				}
			}
			else
			{
				package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(212400);
				commandInfo.AddCommand(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276), package, 1, slaveName, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(586));
			}
			// An AD241x node runs neither helper, an AD242x node runs only ad242xSlaveConfig, and
			// an AD243x node runs both. The helpers receive slaveAddress as
			// SetSlaveAddressForDiscovery returned it, not the shifted deviceAddress held in the
			// package.
			if (pNode.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES || pNode.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES)
			{
				// A failure in ad242xSlaveConfig stops the rest of the sequence; for AD243x parts
				// both this and the next helper run, in that order.
				result = ad242xSlaveConfig(ref pNode, slaveAddress);
				if (!result)
				{
					return result;
				}
			}
			if (pNode.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES)
			{
				// AD243x nodes get the AD242x settings first and then the AD243x-specific ones, so
				// the later call can override registers the earlier one set.
				result = ad243xSlaveConfig(ref pNode, slaveAddress);
				if (!result)
				{
					return result;
				}
			}
			// When line-fault diagnosis is enabled, bit 0x10 is forced on in the INTMSK0 value
			// written to the node, without changing the stored property. For example, a configured
			// mask of 0x05 goes out as 0x15; the & 0xFF keeps the result within one byte.
			if (tLineFaultDbParams.bEnableLineFaultDiag)
			{
				package.values[0] = (byte)((pNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 | 0x10) & 0xFF);
			}
			else
			{
				package.values[0] = (byte)pNode.oProperties.nINTRegister.nREG_A2B_INTMSK0;
			}
			package.address = 27u;
			package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(213192) + slaveName + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
			package.mode = 0;
			// The interrupt masks and BECCTL are written after the helpers, so they are the last
			// registers sent, whatever the helpers set.
			if (!bLogCommand)
			{
				result = base.Write(package);
				if (!result)
				{
					return result;
				}
			}
			else
			{
				package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(213232);
				commandInfo.AddCommand(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276), package, 1, slaveName, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(586));
			}
			package.values[0] = (byte)pNode.oProperties.nINTRegister.nREG_A2B_INTMSK1;
			package.address = 28u;
			package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(213250) + slaveName + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
			package.mode = 0;
			// INTMSK1 at address 28 is sent exactly as stored. Only INTMSK0 is altered by the
			// line-fault setting.
			if (!bLogCommand)
			{
				result = base.Write(package);
				if (!result)
				{
					return result;
				}
			}
			else
			{
				package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(213290);
				commandInfo.AddCommand(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276), package, 1, slaveName, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(586));
			}
			package.values[0] = (byte)pNode.oProperties.nINTRegister.nREG_A2B_BECCTL;
			package.address = 30u;
			package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(212420) + slaveName + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(49658);
			package.mode = 0;
			// This is the last register, so a write failure here is not returned early; it reaches
			// the caller through the final return instead.
			if (!bLogCommand)
			{
				result = base.Write(package);
			}
			else
			{
				package.parameterName = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(212458);
				commandInfo.AddCommand(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1276), package, 1, slaveName, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(586));
			}
			// In logging mode this returns the initial true. In write mode it returns the BECCTL
			// write result, because every earlier failure has already returned.
			return result;
		}
	}
}
