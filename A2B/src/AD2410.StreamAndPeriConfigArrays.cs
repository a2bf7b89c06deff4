/*
 * Builds pieces of a generated configuration listing for one node by joining strings.
 * AddNodeStreamSetting drives the stream part. It writes a frame-control status declaration, then
 * source and sink stream sections, and for "Slave" nodes a passthrough section. Each section's
 * entries come from an AddNodeStreamConfigArray overload. The overload is picked by IsSuperBCF:
 * the one taking nBCFIndex puts that index first in every entry. AddSlavePeriConfigArray writes
 * peripheral entries in the same style. All output is added to ref string parameters, so callers
 * build one growing text across many calls.
 */
using System;
using System.Windows.Forms;

using Analog.BaseLib.IC;
using Analog.BaseLib.Channel;
using Analog.Logging;
using Analog.SStudioScripting;
using ADICtrls;
using A2B.NodeProperties;

namespace A2B
{
    public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
    {
        /// <summary>
        /// Appends one node's stream block to datContent and, when compressed, also appends a
        /// matching status declaration to ExternDec. The opening written under bCompressed is
        /// matched by the closing text at the end of the method, so both branches must change
        /// together.
        /// </summary>
        static public void AddNodeStreamSetting(ADI_A2B_NODE pNode, bool IsSuperBCF, ref String datContent, Int32 nChainIndex, Int32 nBCFIndex, string sNodeType, ref String ExternDec, bool bCompressed)
        {
            if (false == bCompressed)
            {
                // In uncompressed form only a fixed status line is written, and ExternDec is left
                // untouched.
                datContent = datContent + "FrameControl_Status;\r\n";
            }
            else
            {
                datContent = datContent + "                [\r\n          ";
                if (false == IsSuperBCF)
                {
                    if (sNodeType == "Slave")
                    {
                        // The name uses nChainIndex and the low byte of the node ID. For chain 1
                        // and nID 0x105 on a slave, this gives "FrameControl1_Slave_5_Status".
                        datContent = datContent + "          U16 FrameControl" + nChainIndex + "_" + sNodeType + "_" +
                                                       (pNode.nID & 0xFF).ToString() + "_Status,\r\n";

                        // ExternDec receives the same name ending in ";" rather than ",", so the
                        // two outputs stay in step.
                        ExternDec = ExternDec + "U16 FrameControl" + nChainIndex + "_" + sNodeType + "_" +
                                                 (pNode.nID & 0xFF).ToString() + "_Status;\r\n";
                    }
                    else
                    {
                        // Non-slave nodes get a name built only from the chain index, for example
                        // "FrameControl1_Status".
                        datContent = datContent + "          U16 FrameControl" + nChainIndex + "_Status,\r\n";

                        ExternDec = ExternDec + "U16 FrameControl" + nChainIndex + "_Status;\r\n";
                    }
                }
                else
                {

                    if (sNodeType == "Slave")
                    {
                        // In the super-BCF form the BCF index is placed before the chain index.
                        // BCF 2, chain 1, slave nID 5 gives "FrameControl2_1_Slave_5_Status".
                        datContent = datContent + "          U16 FrameControl" + nBCFIndex + "_" + nChainIndex + "_" + sNodeType + "_" +
                                                        (pNode.nID & 0xFF).ToString() + "_Status,\r\n";

                        ExternDec = ExternDec + "U16 FrameControl" + nBCFIndex + "_" + nChainIndex + "_" + sNodeType + "_" +
                                                (pNode.nID & 0xFF).ToString() + "_Status;\r\n";
                    }
                    else
                    {
                        datContent = datContent + "          U16 FrameControl" + nBCFIndex + "_" + nChainIndex + "_Status,\r\n";
                        ExternDec = ExternDec + "U16 FrameControl" + nBCFIndex + "_" + nChainIndex + "_Status;\r\n";
                    }

                }

            }

            datContent = datContent + @"          
                // Upstream Source Streams";
            datContent = datContent + "\r\n";
            // The section size is the sum of both source lists, formatted with "d2". For example,
            // 3 + 4 prints "[07]", and counts of 100 or more print three digits.
            datContent = datContent + "        [" + (pNode.DwnSourceStreamList.Count + pNode.UpSourceStreamList.Count).ToString("d2") + "]";
            datContent = datContent + @"= [";
            datContent = datContent + "\r\n";

            // The super-BCF overload adds nBCFIndex to every entry. The other overload is
            // otherwise identical.
            if (IsSuperBCF)
            {
                // The node index passed on is nID masked to its low 8 bits. For example, 0x1A3
                // becomes 163.
                AddNodeStreamConfigArray(ref datContent, pNode.DwnSourceStreamList.Count + pNode.UpSourceStreamList.Count, nChainIndex, pNode.nID & 0xFF, nBCFIndex, @"VALID_UPSTREAM_NONE", sNodeType);
            }
            else
            {
                AddNodeStreamConfigArray(ref datContent, pNode.DwnSourceStreamList.Count + pNode.UpSourceStreamList.Count, nChainIndex, pNode.nID & 0xFF, @"VALID_UPSTREAM_NONE", sNodeType);
            }

            datContent = datContent + @"];

            // Upstream Sink Streams";
            datContent = datContent + "\r\n";
            // The sink section size adds the upstream and downstream sink lists in the same way as
            // the source count.
            datContent = datContent + "                [" + (pNode.UpSinkStreamList.Count + pNode.DwnSinkStreamList.Count).ToString("d2") + "]";
            datContent = datContent + @" = [
                          ";
            datContent = datContent + "\r\n";

            if (IsSuperBCF)
            {
                AddNodeStreamConfigArray(ref datContent, pNode.UpSinkStreamList.Count + pNode.DwnSinkStreamList.Count, nChainIndex, pNode.nID & 0xFF, nBCFIndex, @"VALID_UPSTREAM_NONE", sNodeType);
            }
            else
            {
                AddNodeStreamConfigArray(ref datContent, pNode.UpSinkStreamList.Count + pNode.DwnSinkStreamList.Count, nChainIndex, pNode.nID & 0xFF, @"VALID_UPSTREAM_NONE", sNodeType);
            }

            // Only slave nodes get a passthrough section. For other node types, the sink entries
            // are followed directly by the closing text below.
            if (sNodeType == "Slave")
            {
                datContent = datContent + "];\r\n\r\n";

                datContent = datContent + @"// Passthrough Streams" + "\r\n";
                datContent = datContent + "                [" + (pNode.PassDNStreamList.Count + pNode.PassUPStreamList.Count).ToString("d2") + "]";
                datContent = datContent + @" = [
                           ";
                datContent = datContent + "\r\n";

                if (IsSuperBCF)
                {
                    AddNodeStreamConfigArray(ref datContent, pNode.PassDNStreamList.Count + pNode.PassUPStreamList.Count, nChainIndex, pNode.nID & 0xFF, nBCFIndex, @"VALID_UPSTREAM_NONE", sNodeType);
                }
                else
                {
                    AddNodeStreamConfigArray(ref datContent, pNode.PassDNStreamList.Count + pNode.PassUPStreamList.Count, nChainIndex, pNode.nID & 0xFF, @"VALID_UPSTREAM_NONE", sNodeType);
                }
            }
            // The closing text mirrors the opening: "]};" for uncompressed output and "}" for
            // compressed output.
            if (false == bCompressed)
            {
                datContent = datContent + @"]};
        ";
            }
            else
            {
                datContent = datContent + @"            }
        ";
            }

        }

        /// <summary>
        /// Writes StreamsCount entries, each tagged with BCF, chain, node type plus node index, and
        /// sStatus plus the stream's index.
        /// </summary>
        static public void AddNodeStreamConfigArray(ref String datContent, Int32 StreamsCount, Int32 nChainIndex, Int32 nNodeIndex, Int32 nBCFIndex, string sStatus, string sNodeType)
        {
            // This only shows a message. The method carries on and still writes every entry.
            if (32 < StreamsCount)
            {
                SigmaMessageBox.Show("Can't support " + StreamsCount.ToString() + " streams per node yet.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            string content1 = "";
            for (int nIndex = 0; nIndex < StreamsCount; nIndex++)
            {
                // For BCF 0, chain 1, sNodeType "Slave", node 3 and two streams, the entries are
                // "{ { HIW32({{ 0, 1, Slave3, VALID_UPSTREAM_NONE + 0," and "{ { HIW32({{ 0, 1,
                // Slave3, VALID_UPSTREAM_NONE + 1".
                content1 = content1 + "        { { HIW32({{ " + nBCFIndex + ", " + nChainIndex + ", ";
                content1 = content1 + sNodeType + nNodeIndex + ", ";
                content1 = content1 + sStatus + @" + ";//VALID_UPSTREAM_NONE
                content1 = content1 + nIndex;
                // A comma and line break go between entries but not after the last, so the
                // caller's closing bracket follows directly.
                if (nIndex != StreamsCount - 1)
                {
                    content1 = content1 + @",
";
                }
            }

            // With no streams, a lone "0" is written so the section still has content.
            if (0 == StreamsCount)
            {
                datContent = datContent + "             0\r\n";
            }
            else
            {
                datContent = datContent + content1 + "\r\n";
            }

        }

        /// <summary>
        /// Same as the overload above but without the BCF index. For chain 1, Slave3, index 0, an
        /// entry reads "{ { HIW32({{ 1, Slave3, VALID_UPSTREAM_NONE + 0".
        /// </summary>
        static public void AddNodeStreamConfigArray(ref String datContent, Int32 StreamsCount, Int32 nChainIndex, Int32 nNodeIndex, string sStatus, string sNodeType)
        {
            if (32 < StreamsCount)
            {
                SigmaMessageBox.Show("Can't support " + StreamsCount.ToString() + " streams per node yet.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            string content1 = "";
            for (int nIndex = 0; nIndex < StreamsCount; nIndex++)
            {
                content1 = content1 + "        { { HIW32({{ " + nChainIndex + ", " + sNodeType + nNodeIndex + ", ";
                content1 = content1 + sStatus + @" + ";//VALID_UPSTREAM_NONE
                content1 = content1 + nIndex;
                if (nIndex != StreamsCount - 1)
                {
                    content1 = content1 + @",
";
                }
            }

            if (0 == StreamsCount)
            {
                datContent = datContent + "             0\r\n";
            }
            else
            {
                datContent = datContent + content1 + "\r\n";
            }
        }
        /// <summary>
        /// Writes one entry per connected peripheral as BCF, chain, slave index and peripheral
        /// index. Unlike the stream overloads, it has no limit check on the count.
        /// </summary>
        static public void AddSlavePeriConfigArray(ref String datContent, UInt16 nPeriConnectedToCount, Int32 nChainIndex, Int32 nSlaveIndex, Int32 nBCFIndex)
        {
            string content1 = "";
            for (int nIndex = 0; nIndex < nPeriConnectedToCount; nIndex++)
            {
                // For BCF 0, chain 1, slave 2 and two peripherals, this gives "{ { HIW32({{ 0, 1,
                // 2, 0," followed by "{ { HIW32({{ 0, 1, 2, 1".
                content1 = content1 + "        { { HIW32({{ " + nBCFIndex + ", " + nChainIndex + ", " + nSlaveIndex + ", " + nIndex;
                if (nIndex != nPeriConnectedToCount - 1)
                {
                    content1 = content1 + @",
";
                }
            }

            // A zero count writes the "0" placeholder, the same as the stream arrays do.
            if (0 == nPeriConnectedToCount)
            {
                datContent = datContent + "             0\r\n";
            }
            else
            {
                datContent = datContent + content1 + "\r\n";
            }

        }

        /// <summary>
        /// Same as the BCF overload minus the leading BCF index. For chain 1, slave 2 and
        /// peripheral 0, this gives "{ { HIW32({{ 1, 2, 0".
        /// </summary>
        static public void AddSlavePeriConfigArray(ref String datContent, UInt16 nPeriConnectedToCount, Int32 nChainIndex, Int32 nSlaveIndex)
        {
            string content1 = "";
            for (int nIndex = 0; nIndex < nPeriConnectedToCount; nIndex++)
            {
                content1 = content1 + "        { { HIW32({{ " + nChainIndex + ", " + nSlaveIndex + ", " + nIndex;
                if (nIndex != nPeriConnectedToCount - 1)
                {
                    content1 = content1 + @",
";
                }
            }


            if (0 == nPeriConnectedToCount)
            {
                datContent = datContent + "             0\r\n";
            }
            else
            {
                datContent = datContent + content1 + "\r\n";
            }


        }

    }
}
