/*
 * Builds the shared ADI_A2B_SharedObjects graph by hand, as the IC leaves it after a link-compile,
 * so validation and window code can run without a host. Chains starts a fresh graph, adds the
 * target properties, then adds each master followed by its slaves. MasterTwoSlavesAndStreams
 * builds on Chains, then adds two streams and runs the graph utilities that apply them and
 * allocate slots. The returned ArrayList is the shared static itself, so callers' edits change the
 * state the IC reads.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using A2B.NodeProperties;

namespace A2B.Tests.UtilityWindows
{
    /// <summary>Networks as the IC leaves them in the shared objects after a link-compile.</summary>
    internal static class TestNetwork
    {
        /// <summary>A target processor and, per chain, an AD2428 master with slaves of the given A-side cable lengths.</summary>
        public static ArrayList Chains(params float[][] chains)
        {
            // The instance is discarded; it is constructed only for its effect on the static graph
            // and stream list used below.
            new ADI_A2B_SharedObjects();
            // The report is cleared so a test can tell whether validation opened a new one.
            ADI_A2B_SharedObjects.report = null;
            ArrayList graph = ADI_A2B_SharedObjects.A2BGraph;
            // The target properties go first, so graph[0] is always them.
            graph.Add(new ADI_A2B_TARGET_PROPERTIES());
            for (int m = 0; m < chains.Length; m++)
            {
                // Chain m's IDs start at m shifted left by 8. For example, chain 1's master is 256
                // and its slaves are 256 and 257, so a master shares its ID with its first slave.
                uint baseId = (uint)(m << 8);
                graph.Add(Node(baseId, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, "Master" + m, 4, (ushort)chains[m].Length));
                for (int s = 0; s < chains[m].Length; s++)
                    graph.Add(Node(baseId + (uint)s, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, "Slave" + m + s, chains[m][s], 0));
            }
            return graph;
        }

        /// <summary>A master with two slaves, a stream down to the last slave and one up from the first, slots allocated.</summary>
        public static ArrayList MasterTwoSlavesAndStreams()
        {
            ArrayList graph = Chains(new float[] { 4, 4 });
            // A source of -1 is the master: "Down" runs from the master to node 1, the second
            // slave, and "Up" runs from node 0 back to the master.
            var down = new RALDAREN_A2B_STREAM { StreamName = "Down", StreamID = 0, StreamSourceNodeID = -1, nNumCh = 2 };
            down.DestID.Add(1);
            var up = new RALDAREN_A2B_STREAM { StreamName = "Up", StreamID = 1, StreamSourceNodeID = 0, nNumCh = 2 };
            up.DestID.Add(-1);
            ADI_A2B_SharedObjects.StreamInfo.Add(down);
            ADI_A2B_SharedObjects.StreamInfo.Add(up);
            // The streams must be applied to the graph before slots are calculated from them.
            GraphUtility.GraphUpdateFromStreamInfo(ref ADI_A2B_SharedObjects.StreamInfo, ref ADI_A2B_SharedObjects.A2BGraph, true);
            GraphUtility.AutoSlotCalcFromStream(ADI_A2B_SharedObjects.A2BGraph);
            return ADI_A2B_SharedObjects.A2BGraph;
        }

        /// <summary>
        /// Single throws when no node, or more than one, has the name.
        /// </summary>
        public static ADI_A2B_NODE Find(ArrayList graph, string name)
        {
            return graph.OfType<ADI_A2B_NODE>().Single(n => n.NodeName == name);
        }

        /// <summary>
        /// Every node is made an AD2428 of the AD242x series, whatever its type.
        /// </summary>
        private static ADI_A2B_NODE Node(uint id, RALDAREN_A2B_NODE_TYPE type, string name, float cable, ushort slaves)
        {
            ADI_A2B_NODE node = new ADI_A2B_NODE(id, type);
            node.NodeName = name;
            node.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428;
            node.eGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES;
            node.nAsideCableLen = cable;
            node.nNumSlaveNodesContdToMaster = slaves;
            return node;
        }
    }
}
