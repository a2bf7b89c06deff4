using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Analog.StringObfusactor;

namespace A2B.NodeProperties
{
    /// <summary>
    /// Sequential layout and Unicode strings keep the field order and sizes stable for native
    /// marshalling. Do not reorder the fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public class bdd_t_Network
    {
        public bdd_MetaData metaData;	 // metadata.
        public uint masterAddr;
        public bdd_NetworkPolicy policy;	 // Network policy.
        public ushort nodes_count;	 // Count of nodes in the network.
        // The nodes of the graph, each master before its slaves; nodes_count of them are used.
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = RALDAREN_A2B_PropertyConstants.RALDAREN_A2B_MAX_GRAPH_NODES)]
        public bdd_Node[] nodes;
        public ushort streams_count;	 // Count of audio streams.
        public uint sampleRate;	 // Audio network sample rate.

        // Default constructor.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bdd_t_Network() {
            ObfuscatorRuntime.Initialize();
            metaData = default(bdd_MetaData);
            nodes = new bdd_Node[RALDAREN_A2B_PropertyConstants.RALDAREN_A2B_MAX_GRAPH_NODES];
        }
        

    }	


}
