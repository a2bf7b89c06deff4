/*
 * Programs one slave node with a fixed series of single-byte register writes, taking each value
 * from the node's stored register properties. The registers cover clock configuration, upstream
 * and downstream masks and offsets, the GPIOD masks, inversion and enable, two mailbox controls,
 * and I2C/I2S settings, plus two tuning registers for nodes where IsChiron is true. A single
 * Package is built once and then retargeted for every register by changing its value, address and
 * parameterName. The instance flag bLogCommand picks the path at each step. When it is false, each
 * register goes to the device through base.Write and the first failed write ends the method with
 * false; when it is true, nothing is sent and each register is recorded in commandInfo under its
 * short name.
 */
using Analog.BaseLib.Channel;
using Analog.BaseLib.IC;
using ADICtrls;
using Analog.BaseLib;
using Analog.SStudioScripting;
using A2B.NodeProperties;
using static Communications.ROMGenerate;

namespace A2B
{
	public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
	{
		/// <summary>
		/// Returns true when every write succeeded or when commands were only logged, and false as
		/// soon as any device write fails, leaving the registers after that one unwritten. pNode
		/// supplies both the register values and the node ID used for naming.
		/// </summary>
		public bool ad242xSlaveConfig(ref ADI_A2B_NODE pNode, byte pSlaveAddr)
		{
			// Starts true so that in logging mode, where no write ever assigns it, the method
			// reports success.
			bool flag = true;
			// One Package serves all writes. RegisterByteLength of 1 and a one-element values
			// array mean each step sends exactly one byte. deviceAddress is pSlaveAddr shifted
			// left one bit, so 0x3A becomes 0x74; the shift is done on an int, so the top bit of
			// the byte is kept rather than dropped.
			Package package = new Package(this, this, null);
			// The result of the master-type name lookup is discarded; only the slave-type name
			// below is used.
			this.getNodeNameFromID((ushort)pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
			// The slave-type name labels both the write descriptions, such as "Set <name> 0x59 ",
			// and the logged commands.
			string nodeNameFromID2 = this.getNodeNameFromID((ushort)pNode.nID, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
			package.deviceAddress = (int)(pSlaveAddr << 1);
			package.RegisterByteLength = 1;
			package.values = new byte[1];
			package.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG;
			package.address = 89U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x59 ";
			package.mode = 0;
			// Every register step repeats this shape. It sets values[0] from a pNode property cast
			// to byte, which keeps only the low eight bits, and sets address to the register
			// number in decimal (89 is 0x59, matching the hex in the description). It then either
			// writes or logs.
			if (!this.bLogCommand)
			{
				// On failure flag is false and is returned at once, so the later registers in the
				// sequence keep whatever they held before.
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "CLK1CFG";
				// In logging mode the descriptive parameterName is replaced by the bare register
				// name before the shared Package is passed to AddCommand; the same instance is
				// then modified again for the next register.
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG;
			package.address = 90U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x5A ";
			package.mode = 0;
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "CLK2CFG";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0;
			package.address = 96U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x60 ";
			package.mode = 0;
			// The four upstream mask bytes go to consecutive addresses 0x60 to 0x63, followed by
			// the upstream offset at 0x64.
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "UPMASK0";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1;
			package.address = 97U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x61 ";
			package.mode = 0;
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "UPMASK1";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2;
			package.address = 98U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x62 ";
			package.mode = 0;
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "UPMASK2";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3;
			package.address = 99U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x63 ";
			package.mode = 0;
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "UPMASK3";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET;
			package.address = 100U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x64 ";
			package.mode = 0;
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "UPOFFSET";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0;
			package.address = 101U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x65 ";
			package.mode = 0;
			// DNMASK0 starts the downstream block directly after UPOFFSET; the downstream masks
			// and offset fill 0x65 to 0x69.
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "DNMASK0";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1;
			package.address = 102U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x66 ";
			package.mode = 0;
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "DNMASK1";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2;
			package.address = 103U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x67 ";
			package.mode = 0;
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "DNMASK2";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3;
			package.address = 104U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x68 ";
			package.mode = 0;
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "DNMASK3";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET;
			package.address = 105U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x69 ";
			package.mode = 0;
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "DNOFFSET";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK;
			package.address = 129U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x81 ";
			package.mode = 0;
			// GPIOD0MSK to GPIOD7MSK take addresses 0x81 to 0x88; 0x89 is not written, and
			// GPIODINV follows at 0x8A.
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "GPIOD0MSK";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK;
			package.address = 130U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x82 ";
			package.mode = 0;
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "GPIOD1MSK";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK;
			package.address = 131U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x83 ";
			package.mode = 0;
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "GPIOD2MSK";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK;
			package.address = 132U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x84 ";
			package.mode = 0;
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "GPIOD3MSK";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK;
			package.address = 133U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x85 ";
			package.mode = 0;
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "GPIOD4MSK";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK;
			package.address = 134U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x86 ";
			package.mode = 0;
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "GPIOD5MSK";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK;
			package.address = 135U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x87 ";
			package.mode = 0;
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "GPIOD6MSK";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK;
			package.address = 136U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x88 ";
			package.mode = 0;
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "GPIOD7MSK";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV;
			package.address = 138U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x8A ";
			package.mode = 0;
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "GPIODINV";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN;
			package.address = 128U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x80 ";
			package.mode = 0;
			// GPIODEN, at 0x80, is written after the masks and GPIODINV rather than in address
			// order, so it is set only once those registers already hold their new values.
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "GPIODEN";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0CTL;
			package.address = 144U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x90 ";
			package.mode = 0;
			// MBOX0CTL is at 0x90 and MBOX1CTL at 0x96; the addresses between them are not touched
			// here.
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "MBOX0CTL";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1CTL;
			package.address = 150U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x96 ";
			package.mode = 0;
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "MBOX1CTL";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG;
			package.address = 92U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x5C ";
			package.mode = 0;
			// SUSCFG at 0x5C comes from the I2C/I2S property group, as do the two registers
			// written after it.
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "SUSCFG";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRSOFFS;
			package.address = 88U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x58 ";
			package.mode = 0;
			// These two go in descending address order, 0x58 then 0x57. The log name for 0x58 is
			// RRSOFFS, while the property is nREG_AD242X0_I2SRRSOFFS.
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "RRSOFFS";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			package.values[0] = (byte)pNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL;
			package.address = 87U;
			package.parameterName = "Set " + nodeNameFromID2 + " 0x57 ";
			package.mode = 0;
			if (!this.bLogCommand)
			{
				flag = base.Write(package);
				if (!flag)
				{
					return flag;
				}
			}
			else
			{
				package.parameterName = "I2SRRCTL";
				this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
			}
			// Only nodes for which IsChiron returns true get TXACTL at 0x2E and TXBCTL at 0x30
			// from the tuning property group; for other nodes the method ends after I2SRRCTL.
			if (pNode.IsChiron())
			{
				package.values[0] = (byte)pNode.oProperties.nTUNINGRegister.nREG_A2B_TXACTL;
				package.address = 46U;
				package.parameterName = "Set " + nodeNameFromID2 + " 0x2E ";
				package.mode = 0;
				if (!this.bLogCommand)
				{
					flag = base.Write(package);
					if (!flag)
					{
						return flag;
					}
				}
				else
				{
					package.parameterName = "TXACTL";
					this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
				}
				package.values[0] = (byte)pNode.oProperties.nTUNINGRegister.nREG_A2B_TXBCTL;
				package.address = 48U;
				package.parameterName = "Set " + nodeNameFromID2 + " 0x30 ";
				package.mode = 0;
				// The last write has no early return. Its result lands in flag and is returned by
				// the final statement, which gives the same outcome.
				if (!this.bLogCommand)
				{
					flag = base.Write(package);
				}
				else
				{
					package.parameterName = "TXBCTL";
					this.commandInfo.AddCommand("Write", package, 1, nodeNameFromID2, "");
				}
			}
			// Reached with true in logging mode, with true after all writes succeeded, or with the
			// result of the TXBCTL write on the IsChiron path.
			return flag;
		}
	}
}
