/*
 * Works out the pin-function name and chain-tagged node IDs for A2B graph export and import.
 * UpdateChainID finds the single master in the node list and puts a chain number in the high byte
 * of the master's ID and of its connected slaves' IDs. It also points each of those nodes' source
 * IDs at the node before it. GetFuncEnumFromName and GetNameFromFuncEnum convert between
 * pin-function text and A2B_PIN_FUNCTION values. GetPinFunc uses a row of IO_Mapping_Table to find
 * which pin assignment in a config matches a mapping entry, and returns that assignment's function
 * name.
 */
using System.Data;
using System.Xml.Schema;
using Infragistics.Shared;
using System.Reflection;
using System.Collections;

namespace A2B.NodeProperties
{
	public static partial class ExportImportUtility
	{
		#region Public Methods

		/// <summary>
		/// This function sets the Chain Id of all the nodes
		/// </summary>
		/// <param name="A2BGraph">A2B Graph</param>
		/// <param name="nChainID">Chain Id</param>
		/// <returns>True of false if the function is executed successfully</returns>
		public static bool UpdateChainID(ref ArrayList A2BGraph, int nChainID)
		{
			// getAlltheMasters fills MasterIndex with graph positions and returns the master
			// count; with more than one master the method returns false before any ID is changed.
			uint[] MasterIndex = new uint[4];
			if (SharedGraphUtility.getAlltheMasters(A2BGraph, ref MasterIndex) > 1)
				return false;

			int nIndex = (int)MasterIndex[0];
			ADI_A2B_NODE Master = (ADI_A2B_NODE)A2BGraph[nIndex];
			// Offsets run from the highest down to 1, and offset 0 is handled after the loop. For
			// example, with four connected nodes and master ID 0, nodes 3, 2 and 1 are tagged
			// here.
			for (int i = Master.nNumSlaveNodesContdToMaster - 1; i > 0; i--)
			{
				// Master.nID is still untagged here because the master is only tagged after the
				// loop, so this is the plain per-chain ID.
				ushort nNodeID = (ushort)(Master.nID + i);
				int nSlaveIndexAtGraph = (byte)GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraph, nNodeID);
				ADI_A2B_NODE Slave = (ADI_A2B_NODE)A2BGraph[nSlaveIndexAtGraph];

				// The chain number goes in the high byte and OR keeps the low byte: chain 2 and ID
				// 3 give 0x0203.
				Slave.nID = (ushort)((nChainID << 8) | Slave.nID);
				// The source is the tagged ID minus one, which is the tagged ID of the previous
				// node in the same chain: 0x0203 gives 0x0202. Offset 0 is excluded, so the low
				// byte never borrows from the chain byte.
				Slave.nA2BSrcNodeID = (ushort)(Slave.nID - 1);
			}
			// This lookup uses the master's untagged ID, so it must stay before the master's own
			// ID is changed below.
			ushort nLastSlaveNodeID = Master.nID;
			int nLastSlaveIndexAtGraph = (byte)GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraph, nLastSlaveNodeID);
			ADI_A2B_NODE LastSlave = (ADI_A2B_NODE)A2BGraph[nLastSlaveIndexAtGraph];
			LastSlave.nID |= (ushort)(nChainID << 8);
			
			Master.nID |= (ushort)(nChainID << 8);
			// This runs after the master is tagged, so the source ID carries the chain byte too.
			LastSlave.nA2BSrcNodeID = Master.nID;

			return true;
		}

		/// <summary>
		/// Matching is exact and case-sensitive: "rx0", a null string or any unknown text falls to
		/// the default and gives FUNC_NA.
		/// </summary>
		public static A2B_PIN_FUNCTION GetFuncEnumFromName(string func)
		{
			A2B_PIN_FUNCTION funcEnum = A2B_PIN_FUNCTION.FUNC_NA;

			switch (func)
			{
				case "RX0":
					funcEnum = A2B_PIN_FUNCTION.FUNC_RX0;
					break;
				case "RX1":
					funcEnum = A2B_PIN_FUNCTION.FUNC_RX1;
					break;
				case "RX2":
					funcEnum = A2B_PIN_FUNCTION.FUNC_RX2;
					break;
				case "RX3":
					funcEnum = A2B_PIN_FUNCTION.FUNC_RX3;
					break;
				case "TX0":
					funcEnum = A2B_PIN_FUNCTION.FUNC_TX0;
					break;
				case "TX1":
					funcEnum = A2B_PIN_FUNCTION.FUNC_TX1;
					break;
				case "TX2":
					funcEnum = A2B_PIN_FUNCTION.FUNC_TX2;
					break;
				case "TX3":
					funcEnum = A2B_PIN_FUNCTION.FUNC_TX3;
					break;
				case "PDM0":
					funcEnum = A2B_PIN_FUNCTION.FUNC_PDM0;
					break;
				case "PDM1":
					funcEnum = A2B_PIN_FUNCTION.FUNC_PDM1;
					break;
				case "GPIO":
					funcEnum = A2B_PIN_FUNCTION.FUNC_GPIO;
					break;
				case "I2C":
					funcEnum = A2B_PIN_FUNCTION.FUNC_I2C;
					break;
				case "SPIS":
					funcEnum = A2B_PIN_FUNCTION.FUNC_SPI_SLAVE;
					break;
				case "SPIM":
					funcEnum = A2B_PIN_FUNCTION.FUNC_SPI_MASTER;
					break;
				case "SS0":
					funcEnum = A2B_PIN_FUNCTION.FUNC_SS0;
					break;
				case "SS1":
					funcEnum = A2B_PIN_FUNCTION.FUNC_SS1;
					break;
				case "SS2":
					funcEnum = A2B_PIN_FUNCTION.FUNC_SS2;
					break;
				case "RRSTB":
					funcEnum = A2B_PIN_FUNCTION.FUNC_RR_STRB;
					break;
				case "PDMCLK":
					funcEnum = A2B_PIN_FUNCTION.FUNC_PDM_CLK;
					break;
				case "MCLKIN":
					funcEnum = A2B_PIN_FUNCTION.FUNC_MCLK_IN;
					break;
				case "I2CADDR1":
					funcEnum = A2B_PIN_FUNCTION.FUNC_I2C_ADDR1;
					break;
				case "I2CADDR2":
					funcEnum = A2B_PIN_FUNCTION.FUNC_I2C_ADDR2;
					break;
				case "I2CCLKOUT1":
					funcEnum = A2B_PIN_FUNCTION.FUNC_I2C_CLKOUT1;
					break;
				case "I2CCLKOUT2":
					funcEnum = A2B_PIN_FUNCTION.FUNC_I2C_CLKOUT2;
					break;
				case "PWM1":
					funcEnum = A2B_PIN_FUNCTION.FUNC_PWM_CH1;
					break;
				case "PWM2":
					funcEnum = A2B_PIN_FUNCTION.FUNC_PWM_CH2;
					break;
				case "PWM3":
					funcEnum = A2B_PIN_FUNCTION.FUNC_PWM_CH3;
					break;
				case "PWM_OE":
					funcEnum = A2B_PIN_FUNCTION.FUNC_PWM_OE;
					break;
				default:
					funcEnum = A2B_PIN_FUNCTION.FUNC_NA;
					break;
			}
			return funcEnum;
		}

		/// <summary>
		/// Reverses GetFuncEnumFromName, so a name accepted there maps back to the same text.
		/// FUNC_NA and any value without a case give "INVALID", which in turn parses back to
		/// FUNC_NA.
		/// </summary>
		public static string GetNameFromFuncEnum(A2B_PIN_FUNCTION eFunc)
		{
			string func = "INVALID";
			switch (eFunc)
			{
				case A2B_PIN_FUNCTION.FUNC_NA:
					func = "INVALID";
					break;
				case A2B_PIN_FUNCTION.FUNC_RX0:
					func = "RX0";
					break;
				case A2B_PIN_FUNCTION.FUNC_RX1:
					func = "RX1";
					break;
				case A2B_PIN_FUNCTION.FUNC_RX2:
					func = "RX2";
					break;
				case A2B_PIN_FUNCTION.FUNC_RX3:
					func = "RX3";
					break;
				case A2B_PIN_FUNCTION.FUNC_TX0:
					func = "TX0";
					break;
				case A2B_PIN_FUNCTION.FUNC_TX1:
					func = "TX1";
					break;
				case A2B_PIN_FUNCTION.FUNC_TX2:
					func = "TX2";
					break;
				case A2B_PIN_FUNCTION.FUNC_TX3:
					func = "TX3";
					break;
				case A2B_PIN_FUNCTION.FUNC_PDM0:
					func = "PDM0";
					break;
				case A2B_PIN_FUNCTION.FUNC_PDM1:
					func = "PDM1";
					break;
				case A2B_PIN_FUNCTION.FUNC_GPIO:
					func = "GPIO";
					break;
				case A2B_PIN_FUNCTION.FUNC_I2C:
					func = "I2C";
					break;
				case A2B_PIN_FUNCTION.FUNC_SPI_SLAVE:
					func = "SPIS";
					break;
				case A2B_PIN_FUNCTION.FUNC_SPI_MASTER:
					func = "SPIM";
					break;
				case A2B_PIN_FUNCTION.FUNC_SS0:
					func = "SS0";
					break;
				case A2B_PIN_FUNCTION.FUNC_SS1:
					func = "SS1";
					break;
				case A2B_PIN_FUNCTION.FUNC_SS2:
					func = "SS2";
					break;
				case A2B_PIN_FUNCTION.FUNC_RR_STRB:
					func = "RRSTB";
					break;
				case A2B_PIN_FUNCTION.FUNC_PDM_CLK:
					func = "PDMCLK";
					break;
				case A2B_PIN_FUNCTION.FUNC_MCLK_IN:
					func = "MCLKIN";
					break;
				case A2B_PIN_FUNCTION.FUNC_I2C_ADDR1:
					func = "I2CADDR1";
					break;
				case A2B_PIN_FUNCTION.FUNC_I2C_ADDR2:
					func = "I2CADDR2";
					break;
				case A2B_PIN_FUNCTION.FUNC_I2C_CLKOUT1:
					func = "I2CCLKOUT1";
					break;
				case A2B_PIN_FUNCTION.FUNC_I2C_CLKOUT2:
					func = "I2CCLKOUT2";
					break;
				case A2B_PIN_FUNCTION.FUNC_PWM_CH1:
					func = "PWM1";
					break;
				case A2B_PIN_FUNCTION.FUNC_PWM_CH2:
					func = "PWM2";
					break;
				case A2B_PIN_FUNCTION.FUNC_PWM_CH3:
					func = "PWM3";
					break;
				case A2B_PIN_FUNCTION.FUNC_PWM_OE:
					func = "PWM_OE";
					break;
				default:
					func = "INVALID";
					break;
			}
			return func;
		}

		/// <summary>
		/// Returns "GPIO" when no pin assignment field of the config uses the pin number found for
		/// this mapping entry.
		/// </summary>
		public static string GetPinFunc(A2B_PIN_ASSIGN_CONFIG oPinConfig, int PinIOMappingIndex, A2B_PIN_IO_MAPPING eGpioMap)
		{
			string func = "GPIO";
			// Reflection lists the config's public fields, so only public A2B_PIN_ASSIGNMENT
			// fields take part in the search.
			FieldInfo[] fs = oPinConfig.GetType().GetFields();
			// The lookup is given the mapping index plus one, not the index itself.
			int rowindex = FindRowIndexOfGpio(PinIOMappingIndex + 1, eGpioMap);
			// The cell is unboxed straight to int, so the column must hold int values for this
			// cast to succeed.
			int nPinNum = (int)IO_Mapping_Table.Rows[rowindex][ExportConstants.DACHANNUM];
			foreach (FieldInfo f in fs)
			{
				object val = f.GetValue(oPinConfig);
				if (val is A2B_PIN_ASSIGNMENT)
				{
					A2B_PIN_ASSIGNMENT pinAssign = (A2B_PIN_ASSIGNMENT)val;
					// The first matching field in reflection order decides the result, and the
					// break stops any later field with the same pin number from overriding it.
					if (pinAssign.nPinNum == nPinNum)
					{
						func = GetNameFromFuncEnum(pinAssign.eFunc);
						break;
					}
				}
			}
			return func;
		}

		#endregion
	}
}
