using System.Linq;

namespace A2B.NodeProperties
{
    public static partial class GraphUtility
    {
        // Stream filters of AutoSlotCalcFromStream. Stream node IDs are relative to the master,
        // which is -1; a slave's ID is its nID. Downstream runs from lower IDs to higher ones.

        /// <summary>Splits one slave's sink and source streams by direction.</summary>
        public class SlaveStreamFilter
        {
            public ADI_A2B_NODE pSlaveNode;

            // Sinks fed from a node above this one.
            public bool filterDwnstreamSink(RALDAREN_A2B_STREAM stream)
            {
                return stream.StreamSourceNodeID < pSlaveNode.nID;
            }

            // Sinks fed from a node below this one.
            public bool filterUpstreamSink(RALDAREN_A2B_STREAM stream)
            {
                return stream.StreamSourceNodeID > pSlaveNode.nID;
            }

            public bool filterDwnstreamSource(RALDAREN_A2B_STREAM stream)
            {
                return stream.bEnable && stream.IsDwnstreamSource();
            }

            public bool filterUpstreamSource(RALDAREN_A2B_STREAM stream)
            {
                return stream.bEnable && stream.IsUpstreamSource();
            }
        }

        /// <summary>Picks the master's upstream sinks and downstream sources.</summary>
        public class MasterStreamFilter
        {
            public int masterID;

            public bool masterFilterUpstreamSink(RALDAREN_A2B_STREAM stream)
            {
                return stream.StreamSourceNodeID > masterID;
            }

            public bool masterFilterDwnstreamSource(RALDAREN_A2B_STREAM stream)
            {
                return stream.bEnable && stream.DestID.Any(d => d > masterID);
            }
        }

        /// <summary>Sources of the node above that go on past the present node.</summary>
        public class PassDownFilter
        {
            public ADI_A2B_NODE pSlaveNodeUp;

            public bool qualifyingSrcFilterDwnstreamSource(RALDAREN_A2B_STREAM stream)
            {
                return stream.bEnable && stream.DestID.Any(d => d > pSlaveNodeUp.nID);
            }
        }

        /// <summary>Sources of the node below that go on past the present node.</summary>
        public class PassUpFilter
        {
            public ADI_A2B_NODE pSlaveNodeDN;

            public bool qualifyingSrcFilterUpstreamSource(RALDAREN_A2B_STREAM stream)
            {
                return stream.bEnable && stream.DestID.Any(d => d < pSlaveNodeDN.nID);
            }
        }
    }
}
