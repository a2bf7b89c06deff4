/*
 * Turns an A2B node's stream lists and connected peripherals into text and maps byte settings to
 * and from display strings. GetNodeStreamsDataContent wraps the output of GetStreamDataContent in
 * an opening and a closing block. GetStreamDataContent appends one entry per stream to datContent
 * and a matching declaration to ExternDec. GetSlaveNodePeripheralConfigUnits writes one
 * configuration unit per qualifying peripheral and appends a summary of it to sConfigContent.
 * Every text piece comes from qZdWvqGMnV with a numeric key. All results are appended to
 * caller-owned ref strings and counters, and nothing here clears them first.
 */
using System;
using ADICtrls;
using A2B.NodeProperties;
using System.Collections;
using System.Windows.Forms;
using Analog.BaseLib.Channel;
using Analog.BaseLib.IC;
using Analog.SStudioScripting;
namespace A2B
{
	public partial class AD2410 : global::Analog.BaseLib.IC.BaseIC, global::Analog.BaseLib.IC.IProgramableIC, global::Analog.SStudioScripting.IA2BScripted
	{
		/// <summary>
		/// Gathers the node's stream lists into a fixed order, each tagged with a direction text
		/// and a status text. It then walks them and writes a status header before each run of
		/// same-status lists. Every stream gets a declaration line plus a field block, and its slot
		/// index is looked up by stream name. Both datContent and ExternDec only grow, so a caller
		/// that wants a fresh result must pass empty strings.
		/// </summary>
		public static void GetStreamDataContent(global::A2B.NodeProperties.ADI_A2B_NODE pNode, ref string datContent, ref string ExternDec, int nChainIndex, int nNodeIndex, bool isBcfFlg, bool isSuperBCF, int nBCFIndex, string sNodeType)
		{
			global::System.Collections.Generic.List<global::A2B.NodeProperties.RALDAREN_A2B_STREAM_LIST_INFO> list = new global::System.Collections.Generic.List<global::A2B.NodeProperties.RALDAREN_A2B_STREAM_LIST_INFO>();
			// When sNodeType equals the text for key 7912, only two lists are used:
			// DwnSourceStreamList and UpSinkStreamList. Any other node type uses six lists, and
			// their order fixes the output order.
			if (sNodeType == global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(7912))
			{
				global::A2B.NodeProperties.RALDAREN_A2B_STREAM_LIST_INFO downSource = new global::A2B.NodeProperties.RALDAREN_A2B_STREAM_LIST_INFO
				{
					StreamList = pNode.DwnSourceStreamList,
					sDirection = global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(45672),
					sStatus = global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(195442)
				};
				list.Add(downSource);
				global::A2B.NodeProperties.RALDAREN_A2B_STREAM_LIST_INFO upSink = new global::A2B.NodeProperties.RALDAREN_A2B_STREAM_LIST_INFO
				{
					StreamList = pNode.UpSinkStreamList,
					sDirection = global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(45974),
					sStatus = global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(195698)
				};
				list.Add(upSink);
			}
			else
			{
				// The six lists are ordered so that entries with equal status sit next to each
				// other: two with status 195442, then two with 195698, then two with 195990. This
				// lets one header and one running index cover both directions of a status.
				global::A2B.NodeProperties.RALDAREN_A2B_STREAM_LIST_INFO downSource = new global::A2B.NodeProperties.RALDAREN_A2B_STREAM_LIST_INFO
				{
					StreamList = pNode.DwnSourceStreamList,
					sDirection = global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(45672),
					sStatus = global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(195442)
				};
				list.Add(downSource);
				global::A2B.NodeProperties.RALDAREN_A2B_STREAM_LIST_INFO upSource = new global::A2B.NodeProperties.RALDAREN_A2B_STREAM_LIST_INFO
				{
					StreamList = pNode.UpSourceStreamList,
					sDirection = global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(45974),
					sStatus = global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(195442)
				};
				list.Add(upSource);
				global::A2B.NodeProperties.RALDAREN_A2B_STREAM_LIST_INFO downSink = new global::A2B.NodeProperties.RALDAREN_A2B_STREAM_LIST_INFO
				{
					StreamList = pNode.DwnSinkStreamList,
					sDirection = global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(45672),
					sStatus = global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(195698)
				};
				list.Add(downSink);
				global::A2B.NodeProperties.RALDAREN_A2B_STREAM_LIST_INFO upSink = new global::A2B.NodeProperties.RALDAREN_A2B_STREAM_LIST_INFO
				{
					StreamList = pNode.UpSinkStreamList,
					sDirection = global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(45974),
					sStatus = global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(195698)
				};
				list.Add(upSink);
				global::A2B.NodeProperties.RALDAREN_A2B_STREAM_LIST_INFO passDown = new global::A2B.NodeProperties.RALDAREN_A2B_STREAM_LIST_INFO
				{
					StreamList = pNode.PassDNStreamList,
					sDirection = global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(45672),
					sStatus = global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(195990)
				};
				list.Add(passDown);
				global::A2B.NodeProperties.RALDAREN_A2B_STREAM_LIST_INFO passUp = new global::A2B.NodeProperties.RALDAREN_A2B_STREAM_LIST_INFO
				{
					StreamList = pNode.PassUPStreamList,
					sDirection = global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(45974),
					sStatus = global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(195990)
				};
				list.Add(passUp);
			}
			// i numbers the streams within the current status group. It is reset only when the
			// status changes, so two adjacent same-status lists share one sequence.
			int i = 0;
			string direction = "";
			string status = "";
			string lastStatus = "";
			for (int j = 0; j < list.Count; j++)
			{
				global::A2B.NodeProperties.RALDAREN_A2B_STREAM_LIST_INFO streamInfo = list[j];
				global::System.Collections.Generic.List<global::A2B.NodeProperties.RALDAREN_A2B_STREAM> streamList = streamInfo.StreamList;
				direction = streamInfo.sDirection;
				status = streamInfo.sStatus;
				// An empty list is skipped before lastStatus is updated, so it neither emits a
				// header nor breaks the numbering. For example, if UpSourceStreamList is empty,
				// DwnSinkStreamList still compares against the status of DwnSourceStreamList.
				if (streamList.Count <= 0)
				{
					continue;
				}
				// lastStatus starts as "", so the first non-empty list always writes a header.
				// Example: down source with 2 streams, up source with 1, and down sink with 3
				// gives one header with indexes 0, 1, 2, then a new header with 0, 1, 2.
				if (status != lastStatus)
				{
					// The header suffix is empty for the status of key 195442's sibling 195990
					// (the pass lists). Status 195442 takes the text of 205786, and any other
					// status takes 205770.
					string suffix = (status != global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(195990)) ? ((status == global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(195442)) ? global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(205786) : global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(205770)) : "";
					datContent = datContent + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(71628) + status + suffix + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(205804);
					i = 0;
				}
				for (int k = 0; k < streamList.Count; k++)
				{
					global::A2B.NodeProperties.RALDAREN_A2B_STREAM stream = streamList[k];
					// slotIndex is read from the map that matches both the direction and the
					// status, keyed by StreamName. If the direction or status matches no case,
					// slotIndex stays 0.
					int slotIndex = 0;
					if (direction == global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(45672))
					{
						if (status == global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(195442))
						{
							slotIndex = pNode.DwnContributeSlotIndexByName[stream.StreamName];
						}
						else if (status == global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(195698))
						{
							slotIndex = pNode.DwnConsumeSlotIndexByName[stream.StreamName];
						}
						else if (status == global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(195990))
						{
							slotIndex = pNode.PassDwnSlotIndexByName[stream.StreamName];
						}
					}
					else if (direction == global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(45974))
					{
						if (status == global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(195442))
						{
							slotIndex = pNode.UpContributeSlotIndexByName[stream.StreamName];
						}
						else if (status == global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(195698))
						{
							slotIndex = pNode.UpConsumeSlotIndexByName[stream.StreamName];
						}
						else if (status == global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(195990))
						{
							slotIndex = pNode.PassUpSlotIndexByName[stream.StreamName];
						}
					}
					// The entry identifier is built from chain index, node type plus node index,
					// status and i. The variant chosen depends on the two BCF flags.
					if (isBcfFlg)
					{
						datContent += global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(108472);
						// With isSuperBCF, nBCFIndex is also placed in both the definition and the
						// declaration, so identifiers from different BCF indexes stay distinct.
						if (isSuperBCF)
						{
							datContent = datContent + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(205856) + nBCFIndex + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(104630) + nChainIndex + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(4370) + sNodeType + nNodeIndex + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(4370) + status + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(196198) + i + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(205914);
							ExternDec = ExternDec + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(205928) + nBCFIndex + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(104630) + nChainIndex + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(4370) + sNodeType + nNodeIndex + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(4370) + status + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(196198) + i + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(37336);
						}
						else
						{
							// In the BCF case without isSuperBCF, the definition starts with the
							// text of key 206044 but the declaration starts with 206106.
							datContent = datContent + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(206044) + nChainIndex + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(4370) + sNodeType + nNodeIndex + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(4370) + status + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(196198) + i + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(205914);
							ExternDec = ExternDec + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(206106) + nChainIndex + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(4370) + sNodeType + nNodeIndex + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(4370) + status + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(196198) + i + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(37336);
						}
					}
					else
					{
						// Outside BCF mode, a different prefix (key 175828) comes first. The
						// declaration then starts with the same text as the definition (206044),
						// unlike the BCF branch.
						datContent += global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(175828);
						datContent = datContent + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(206044) + nChainIndex + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(4370) + sNodeType + nNodeIndex + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(4370) + status + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(196198) + i + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(205914);
						ExternDec = ExternDec + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(206044) + nChainIndex + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(4370) + sNodeType + nNodeIndex + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(4370) + status + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(196198) + i + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(37336);
					}
					// The field block follows the identifier in a fixed order: StreamID,
					// StreamName, nWidth, nNumCh, nNumSlots, SamplingRate, the looked-up slot
					// index and the direction text.
					datContent += global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(206226);
					datContent = datContent + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(206268) + stream.StreamID + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(38592) + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(206302);
					datContent = datContent + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(206526) + stream.StreamName + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(206566);
					datContent += global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(206582);
					datContent = datContent + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(206674) + stream.nWidth + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(38592) + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(206708);
					datContent = datContent + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(206796) + stream.nNumCh + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(38592) + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(206834);
					datContent = datContent + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(206928) + stream.nNumSlots + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(38592) + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(206960);
					datContent = datContent + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(207056) + stream.SamplingRate + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(38592) + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(207092);
					datContent = datContent + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(207240) + slotIndex + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(38592) + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(207280);
					datContent = datContent + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(207398) + direction + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(73246);
					// The counter advances only for streams actually written, so indexes within a
					// status group are consecutive from 0.
					i++;
				}
				// The status is recorded only for non-empty lists, which the header test above
				// depends on.
				lastStatus = status;
			}
		}

		/// <summary>
		/// Encloses one node's stream output between an opening and a closing block. Both blocks
		/// name the chain index, the upper-cased node type and the node index.
		/// </summary>
		public static void GetNodeStreamsDataContent(global::A2B.NodeProperties.ADI_A2B_NODE pNode, ref string datContent, ref string ExternDec, int nChainIndex, int nNodeIndex, bool isBcfFlg, bool isSuperBCF, int nBCFIndex, string sNodeType, bool bCompressed)
		{
			// The upper-cased type is used only in the enclosing blocks. The stream identifiers
			// below keep sNodeType exactly as passed.
			string nodeTypeUpper = sNodeType.ToUpper();
			datContent = datContent + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(204630) + nChainIndex + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(200) + nodeTypeUpper + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(200) + nNodeIndex + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(207440);
			// Streams must be written between the two enclosing blocks, so this call has to stay
			// after the opening append and before the closing one.
			GetStreamDataContent(pNode, ref datContent, ref ExternDec, nChainIndex, nNodeIndex, isBcfFlg, isSuperBCF, nBCFIndex, sNodeType);
			// AddNodeStreamSetting is reached only when bCompressed is true, so it always receives
			// true here. Its output lands after the stream entries and inside the closing block.
			if (bCompressed)
			{
				AddNodeStreamSetting(pNode, isSuperBCF, ref datContent, nChainIndex, nBCFIndex, sNodeType, ref ExternDec, bCompressed);
			}
			datContent = datContent + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(205636) + nChainIndex + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(200) + nodeTypeUpper + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(200) + nNodeIndex + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(207440);
		}

		/// <summary>
		/// For each of the first nConnectedToCount entries of nConnectedTo, writes that
		/// peripheral's configuration through WritePeripheralConfigToString. It appends a four-part
		/// summary to sConfigContent and bumps nPeripheralCount. The counter and the strings build
		/// on what the caller passed, so repeated calls across nodes accumulate.
		/// </summary>
		public static void GetSlaveNodePeripheralConfigUnits(global::A2B.NodeProperties.ADI_A2B_NODE pNode, ref string sSaveFilename, ref string sConfigContent, ref uint nPeripheralCount, bool isSuperBCF, int nBCFIndex, bool bOptimizeForMem, ref global::System.Collections.Generic.Dictionary<string, string> ConfigDataNameArray)
		{
			for (int i = 0; i < pNode.nConnectedToCount; i++)
			{
				// A peripheral qualifies only if its programming file text is not "" and
				// bProgDuringDiscovery is set. Peripherals that fail either test add nothing and
				// are not counted.
				if (!(pNode.nConnectedTo[i].sProgrammingFile == "") && pNode.nConnectedTo[i].bProgDuringDiscovery)
				{
					uint OurContentsLen = 0u;
					// The unit name combines the node ID and the I2C address, both formatted with
					// the format text of key 1290. In super-BCF mode it also carries nBCFIndex, so
					// names from different BCF indexes do not collide in ConfigDataNameArray.
					string configName = isSuperBCF ? (global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(108364) + nBCFIndex + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(204992) + pNode.nID.ToString(global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1290)) + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(4370) + pNode.nConnectedTo[i].nI2CAddress.ToString(global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1290))) : (global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(205014) + pNode.nID.ToString(global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1290)) + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(4370) + pNode.nConnectedTo[i].nI2CAddress.ToString(global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1290)));
					char[] separator = new char[1] { ',' };
					// Only the first non-empty comma-separated part of sProgrammingFile is used,
					// so "p1,p2" and ",p1" both yield "p1". The text must hold at least one
					// non-empty part for element [0] to exist. The returned length becomes part of
					// the summary below.
					OurContentsLen = global::A2B.AD2410.WritePeripheralConfigToString(pNode.nConnectedTo[i].sProgrammingFile.Split(separator, StringSplitOptions.RemoveEmptyEntries)[0], configName, sSaveFilename, pNode.nConnectedTo[i].nI2CAddress, bAddMacro: true, bOptimizeForMem, ref ConfigDataNameArray);
					// Each summary records the I2C address, node ID, written length and unit name,
					// in that order. The address, ID and length use the key-1290 format.
					sConfigContent = sConfigContent + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(71304) + pNode.nConnectedTo[i].nI2CAddress.ToString(global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1290)) + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(79674);
					sConfigContent = sConfigContent + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(79704) + pNode.nID.ToString(global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1290)) + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(79674);
					sConfigContent = sConfigContent + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(79704) + OurContentsLen.ToString(global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(1290)) + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(79674);
					sConfigContent = sConfigContent + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(79714) + configName + global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(79724);
					// The count grows once per unit written, never for skipped peripherals.
					nPeripheralCount++;
				}
			}
		}

		/// <summary>
		/// Zero maps to the text of key 9114 and any other value to 9026.
		/// function_ReverseEnableDisable maps 9114 back to 0, so 0 round-trips, but 5 comes back as
		/// 1.
		/// </summary>
		public static string function_EnableDisable(byte Value)
		{
			if (Value == 0)
			{
				return global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9114);
			}
			return global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9026);
		}

		/// <summary>
		/// Same zero/non-zero split as function_EnableDisable, but with the text pair of keys 10724
		/// and 16320.
		/// </summary>
		public static string function_EnableDisable_slot(byte Value)
		{
			if (Value == 0)
			{
				return global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(10724);
			}
			return global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(16320);
		}

		/// <summary>
		/// Yields 1 only for an exact match with the text of key 9270. Any other string, including
		/// a differently cased one, yields 0.
		/// </summary>
		public static byte function_CustIDFormat(string s)
		{
			if (s == global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9270))
			{
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// Inverse of function_EnableDisable: only the exact text of key 9114 gives 0, and every
		/// other string gives 1.
		/// </summary>
		public static byte function_ReverseEnableDisable(string s)
		{
			if (s == global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9114))
			{
				return 0;
			}
			return 1;
		}

		/// <summary>
		/// Zero gives the text of key 207656, and any non-zero value gives 207684.
		/// </summary>
		public static string function_RisisngFallingEdge(byte Value)
		{
			if (Value == 0)
			{
				return global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(207656);
			}
			return global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(207684);
		}

		/// <summary>
		/// Three-way mapping: 0 and 1 get their own texts, and every value from 2 to 255 shares the
		/// text of key 9542.
		/// </summary>
		public static string function_HighLow(byte Value)
		{
			if (Value == 0)
			{
				return global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(207712);
			}
			if (Value == 1)
			{
				return global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(207730);
			}
			return global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(9542);
		}

		/// <summary>
		/// Inverse of function_HighLow: 207712 gives 0, 207730 gives 1, and anything else gives 2.
		/// So function_HighLow(7) followed by this returns 2, not 7.
		/// </summary>
		public static byte function_ReverseHighLow(string s)
		{
			if (!(s == global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(207712)))
			{
				if (s == global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(207730))
				{
					return 1;
				}
				return 2;
			}
			return 0;
		}

		/// <summary>
		/// ATOMIC, NON_A2B_LOCAL, SPI_TO_I2C and any value outside the listed cases all map to the
		/// text of key 207750. BULK, BULK_EXTENDED and the three full-duplex modes each get their
		/// own text.
		/// </summary>
		public static string function_SpiMode(global::A2B.NodeProperties.RALDAREN_A2B_PERI_PRM_MODE eMode)
		{
			string result = "";
			switch (eMode)
			{
			case global::A2B.NodeProperties.RALDAREN_A2B_PERI_PRM_MODE.ATOMIC:
				result = global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(207750);
				break;
			case global::A2B.NodeProperties.RALDAREN_A2B_PERI_PRM_MODE.BULK:
				result = global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(207782);
				break;
			case global::A2B.NodeProperties.RALDAREN_A2B_PERI_PRM_MODE.BULK_EXTENDED:
				result = global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(207810);
				break;
			case global::A2B.NodeProperties.RALDAREN_A2B_PERI_PRM_MODE.FULL_DUPLEX_CMD:
				result = global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(207856);
				break;
			case global::A2B.NodeProperties.RALDAREN_A2B_PERI_PRM_MODE.FULL_DUPLEX_CMD_EXTENDED:
				result = global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(207900);
				break;
			case global::A2B.NodeProperties.RALDAREN_A2B_PERI_PRM_MODE.FULL_DUPLEX_REG:
				result = global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(207962);
				break;
			case global::A2B.NodeProperties.RALDAREN_A2B_PERI_PRM_MODE.NON_A2B_LOCAL:
				result = global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(207750);
				break;
			case global::A2B.NodeProperties.RALDAREN_A2B_PERI_PRM_MODE.SPI_TO_I2C:
				result = global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(207750);
				break;
			default:
				result = global::ADICtrls.l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(207750);
				break;
			}
			return result;
		}

		/// <summary>
		/// Uses the first ADI_A2B_TARGET_PROPERTIES element in the graph and returns its
		/// bOverrideSelfDisc. If the graph holds no such element, including an empty graph, the
		/// result is true.
		/// </summary>
		private static bool GetSelfDiscOverrideStatus(global::System.Collections.ArrayList A2BGraph)
		{
			global::A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES targetProperties = null;
			for (int i = 0; i < A2BGraph.Count; i++)
			{
				if (A2BGraph[i] is global::A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES)
				{
					targetProperties = (A2BGraph[i] as global::A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES);
					break;
				}
			}
			if (targetProperties == null)
			{
				return true;
			}
			return targetProperties.bOverrideSelfDisc;
		}

		/// <summary>
		/// Sets bOverrideSelfDisc on the first ADI_A2B_TARGET_PROPERTIES element in the graph, the
		/// same element GetSelfDiscOverrideStatus reads. If none exists, nothing changes, so a
		/// later read still returns true.
		/// </summary>
		private static void SetSelfDiscOverrideStatus(global::System.Collections.ArrayList A2BGraph, bool bOverrideSelfDisc)
		{
			global::A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES targetProperties = null;
			for (int i = 0; i < A2BGraph.Count; i++)
			{
				if (A2BGraph[i] is global::A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES)
				{
					targetProperties = (A2BGraph[i] as global::A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES);
					break;
				}
			}
			if (targetProperties != null)
			{
				targetProperties.bOverrideSelfDisc = bOverrideSelfDisc;
			}
		}

		public static void GetSpiSettingsToC(global::A2B.NodeProperties.ADI_A2B_NODE pNode, ref string datContent)
		{
		}
	}
}
