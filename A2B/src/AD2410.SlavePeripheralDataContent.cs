/*
 * Appends generated text for one slave node's connected peripherals to two caller-owned strings
 * passed by ref: a data block in datContent and matching declarations in ExternDec. The method
 * writes an opening tagged with the chain and slave indices, then one entry per connected
 * peripheral, then a closing with the same indices. Each entry holds the interface enable, I2C
 * address, device type, pin enables, channel counts, a number from
 * AD2410.WritePeripheralConfigNum, and either a reference to a configuration identifier or a
 * fallback string. The isBcfFlg and isSuperBCF flags pick which text variant is written and
 * whether nBCFIndex appears in the names.
 */
using Analog.BaseLib;
using Analog.BaseLib.IC;
using Analog.SStudioScripting;
using System;
using System.Windows.Forms;
using StringTable = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto;
namespace A2B
{
	public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
	{
		public static void GetSlaveNodePeripheralDataContent(NodeProperties.ADI_A2B_NODE pSlaveNode, ref string datContent, ref string ExternDec, int nChainIndex, int nSlaveIndex, bool isBcfFlg, bool isSuperBCF, int nBCFIndex)
		{
			datContent = datContent + StringTable.qZdWvqGMnV(204630) + nChainIndex + StringTable.qZdWvqGMnV(51168) + nSlaveIndex + StringTable.qZdWvqGMnV(204768);
			// Runs nConnectedToCount times and indexes nConnectedTo[i], so the array must hold at
			// least that many entries; with a count of zero only the opening and the closing are
			// written.
			for (int i = 0; i < (int)pSlaveNode.nConnectedToCount; i++)
			{
				// Identifier built from the node ID and the peripheral's I2C address, both
				// formatted with the same table format string; the super BCF form also carries
				// nBCFIndex. It names the configuration passed to WritePeripheralConfigNum and is
				// the reference written into the entry further down.
				string text;
				if (isSuperBCF)
				{
					text = string.Concat(new object[]
					{
						StringTable.qZdWvqGMnV(108364),
						nBCFIndex,
						StringTable.qZdWvqGMnV(204992),
						pSlaveNode.nID.ToString(StringTable.qZdWvqGMnV(1290)),
						StringTable.qZdWvqGMnV(4370),
						pSlaveNode.nConnectedTo[i].nI2CAddress.ToString(StringTable.qZdWvqGMnV(1290))
					});
				}
				else
				{
					text = StringTable.qZdWvqGMnV(205014) + pSlaveNode.nID.ToString(StringTable.qZdWvqGMnV(1290)) + StringTable.qZdWvqGMnV(4370) + pSlaveNode.nConnectedTo[i].nI2CAddress.ToString(StringTable.qZdWvqGMnV(1290));
				}
				// Both default to 0, so a peripheral that is not programmed here writes 0 as its
				// number and takes the fallback branch at the end of the loop.
				uint num = 0U;
				byte b = 0;
				// All three conditions must hold: a non-empty file list, programming during
				// discovery, and bI2CInterfaceInUse equal to 1.
				if (pSlaveNode.nConnectedTo[i].sProgrammingFile != "" && pSlaveNode.nConnectedTo[i].bProgDuringDiscovery && pSlaveNode.nConnectedTo[i].bI2CInterfaceInUse == 1)
				{
					char[] separator = new char[]
					{
						','
					};
					// Only the first comma-separated entry is used. RemoveEmptyEntries drops blank
					// fields, so ",a,b" gives array[0] = "a".
					string[] array = pSlaveNode.nConnectedTo[i].sProgrammingFile.Split(separator, StringSplitOptions.RemoveEmptyEntries);
					num = AD2410.WritePeripheralConfigNum(array[0], text, pSlaveNode.nConnectedTo[i].nI2CAddress);
					// Marks that this peripheral has a generated configuration, which later
					// selects the reference branch.
					b = 1;
				}
				byte bTx0PinInUse = pSlaveNode.nConnectedTo[i].bTx0PinInUse;
				byte bTx1PinInUse = pSlaveNode.nConnectedTo[i].bTx1PinInUse;
				byte bRx0PinInUse = pSlaveNode.nConnectedTo[i].bRx0PinInUse;
				byte bRx1PinInUse = pSlaveNode.nConnectedTo[i].bRx1PinInUse;
				datContent = string.Concat(new object[]
				{
					datContent,
					StringTable.qZdWvqGMnV(108436),
					i,
					StringTable.qZdWvqGMnV(36186)
				});
				// In BCF mode, isSuperBCF adds nBCFIndex to both the entry text and its ExternDec
				// line. Outside BCF mode, the same table string starts both lines. Each pair uses
				// the same index sequence (chain, slave, peripheral), so the declaration and the
				// data name stay matched.
				if (isBcfFlg)
				{
					datContent += StringTable.qZdWvqGMnV(108472);
					if (isSuperBCF)
					{
						datContent = string.Concat(new object[]
						{
							datContent,
							StringTable.qZdWvqGMnV(205038),
							nBCFIndex,
							StringTable.qZdWvqGMnV(104630),
							nChainIndex,
							StringTable.qZdWvqGMnV(51296),
							nSlaveIndex,
							StringTable.qZdWvqGMnV(105530),
							i,
							StringTable.qZdWvqGMnV(108616)
						});
						ExternDec = string.Concat(new object[]
						{
							ExternDec,
							StringTable.qZdWvqGMnV(205124),
							nBCFIndex,
							StringTable.qZdWvqGMnV(104630),
							nChainIndex,
							StringTable.qZdWvqGMnV(51296),
							nSlaveIndex,
							StringTable.qZdWvqGMnV(105530),
							i,
							StringTable.qZdWvqGMnV(37336)
						});
					}
					else
					{
						datContent = string.Concat(new object[]
						{
							datContent,
							StringTable.qZdWvqGMnV(205268),
							nChainIndex,
							StringTable.qZdWvqGMnV(51296),
							nSlaveIndex,
							StringTable.qZdWvqGMnV(105530),
							i,
							StringTable.qZdWvqGMnV(108616)
						});
						ExternDec = string.Concat(new object[]
						{
							ExternDec,
							StringTable.qZdWvqGMnV(205358),
							nChainIndex,
							StringTable.qZdWvqGMnV(51296),
							nSlaveIndex,
							StringTable.qZdWvqGMnV(105530),
							i,
							StringTable.qZdWvqGMnV(37336)
						});
					}
				}
				else
				{
					datContent += StringTable.qZdWvqGMnV(175828);
					datContent = string.Concat(new object[]
					{
						datContent,
						StringTable.qZdWvqGMnV(205268),
						nChainIndex,
						StringTable.qZdWvqGMnV(51296),
						nSlaveIndex,
						StringTable.qZdWvqGMnV(105530),
						i,
						StringTable.qZdWvqGMnV(108616)
					});
					ExternDec = string.Concat(new object[]
					{
						ExternDec,
						StringTable.qZdWvqGMnV(205268),
						nChainIndex,
						StringTable.qZdWvqGMnV(51296),
						nSlaveIndex,
						StringTable.qZdWvqGMnV(105530),
						i,
						StringTable.qZdWvqGMnV(37336)
					});
				}
				datContent += StringTable.qZdWvqGMnV(109052);
				// The enable value is bI2CInterfaceInUse ANDed with 1 when ePeriDevInterface
				// equals the enum's default value, and with 0 otherwise. For example, in use 1
				// with the default interface gives 1, but any other interface gives 0.
				datContent = datContent + StringTable.qZdWvqGMnV(205506) + AD2410.function_EnableDisable((byte)(pSlaveNode.nConnectedTo[i].bI2CInterfaceInUse & ((pSlaveNode.nConnectedTo[i].ePeriDevInterface != default(NodeProperties.RALDAREN_A2B_PERI_DEVICE_INTERFACE)) ? 0 : 1))) + StringTable.qZdWvqGMnV(38592);
				datContent += StringTable.qZdWvqGMnV(109166);
				datContent = string.Concat(new string[]
				{
					datContent,
					StringTable.qZdWvqGMnV(109220),
					pSlaveNode.nConnectedTo[i].nI2CAddress.ToString(StringTable.qZdWvqGMnV(1290)),
					StringTable.qZdWvqGMnV(38592),
					StringTable.qZdWvqGMnV(109254),
					StringTable.qZdWvqGMnV(109348),
					pSlaveNode.nConnectedTo[i].eDeviceType.ToString(),
					StringTable.qZdWvqGMnV(38592)
				});
				datContent += StringTable.qZdWvqGMnV(109384);
				// Pin enables are written in the order Tx0, Rx0, Tx1, Rx1, then the four local
				// channel counts in the same order, and finally num.
				datContent = string.Concat(new string[]
				{
					datContent,
					StringTable.qZdWvqGMnV(109432),
					AD2410.function_EnableDisable(bTx0PinInUse),
					StringTable.qZdWvqGMnV(38592),
					StringTable.qZdWvqGMnV(109460),
					StringTable.qZdWvqGMnV(109508),
					AD2410.function_EnableDisable(bRx0PinInUse),
					StringTable.qZdWvqGMnV(38592),
					StringTable.qZdWvqGMnV(109536),
					StringTable.qZdWvqGMnV(109584),
					AD2410.function_EnableDisable(bTx1PinInUse),
					StringTable.qZdWvqGMnV(38592),
					StringTable.qZdWvqGMnV(109612),
					StringTable.qZdWvqGMnV(109660),
					AD2410.function_EnableDisable(bRx1PinInUse),
					StringTable.qZdWvqGMnV(38592),
					StringTable.qZdWvqGMnV(109688),
					StringTable.qZdWvqGMnV(109748),
					pSlaveNode.nConnectedTo[i].nNumLocalTx0Chnls.ToString(),
					StringTable.qZdWvqGMnV(38592),
					StringTable.qZdWvqGMnV(109774),
					StringTable.qZdWvqGMnV(109834),
					pSlaveNode.nConnectedTo[i].nNumLocalRx0Chnls.ToString(),
					StringTable.qZdWvqGMnV(38592),
					StringTable.qZdWvqGMnV(109860),
					StringTable.qZdWvqGMnV(109920),
					pSlaveNode.nConnectedTo[i].nNumLocalTx1Chnls.ToString(),
					StringTable.qZdWvqGMnV(38592),
					StringTable.qZdWvqGMnV(109946),
					StringTable.qZdWvqGMnV(110006),
					pSlaveNode.nConnectedTo[i].nNumLocalRx1Chnls.ToString(),
					StringTable.qZdWvqGMnV(38592),
					StringTable.qZdWvqGMnV(110032),
					StringTable.qZdWvqGMnV(110114),
					num.ToString(),
					StringTable.qZdWvqGMnV(38592)
				});
				datContent += StringTable.qZdWvqGMnV(205552);
				// Both branches below write identical strings; the super BCF difference is already
				// inside text. The ExternDec line pairs text with num.
				if (b == 1)
				{
					if (isSuperBCF)
					{
						datContent = string.Concat(new string[]
						{
							datContent,
							StringTable.qZdWvqGMnV(110164),
							text,
							StringTable.qZdWvqGMnV(110214)
						});
						ExternDec = string.Concat(new string[]
						{
							ExternDec,
							StringTable.qZdWvqGMnV(110248),
							text,
							StringTable.qZdWvqGMnV(74150),
							num.ToString(),
							StringTable.qZdWvqGMnV(110318)
						});
					}
					else
					{
						datContent = string.Concat(new string[]
						{
							datContent,
							StringTable.qZdWvqGMnV(110164),
							text,
							StringTable.qZdWvqGMnV(110214)
						});
						ExternDec = string.Concat(new string[]
						{
							ExternDec,
							StringTable.qZdWvqGMnV(110248),
							text,
							StringTable.qZdWvqGMnV(74150),
							num.ToString(),
							StringTable.qZdWvqGMnV(110318)
						});
					}
				}
				else
				{
					// Without a generated configuration, a fixed table string is appended and
					// nothing is added to ExternDec.
					datContent += StringTable.qZdWvqGMnV(110328);
				}
			}
			// Closes the block using the same separators and indices as the opening written before
			// the loop.
			datContent = string.Concat(new object[]
			{
				datContent,
				StringTable.qZdWvqGMnV(205636),
				nChainIndex,
				StringTable.qZdWvqGMnV(51168),
				nSlaveIndex,
				StringTable.qZdWvqGMnV(204768)
			});
		}
	}
}
