/*
 * Flattens one stream item into a flat record: its name, a source label, and one flag per possible
 * destination, namely the master and slaves 0 to 9. This suits a grid with one column per node.
 * The constructor does all of the work by mapping node IDs to labels and flags, with -1 meaning
 * the master and 0 to 9 meaning the slave of that number. IDs outside -1 to 9 are ignored. For
 * example, a source ID of 2 with DestID {-1, 0, 12} gives StreamSource "Slave2" with Master and
 * Slave0 set, and 12 has no effect.
 */
namespace A2B.utility
{
    public class StreamAssignmentInfo
    {
        /// <summary>
        /// Only stored; the constructor does not use it to limit which slave flags can be set.
        /// </summary>
        private int nSlaveNodesConnectedToMaster = 0;
        private string strStreamName;
        private string strStreamSource;
        /// <summary>
        /// The destination flags start false and are only ever set to true by the constructor.
        /// </summary>
        private bool bMaster;
        private bool bSlave0;
        private bool bSlave1;
        private bool bSlave2;
        private bool bSlave3;
        private bool bSlave4;
        private bool bSlave5;
        private bool bSlave6;
        private bool bSlave7;
        private bool bSlave8;
        private bool bSlave9;

        /// <summary>
        /// Passed in by the caller and not checked against the destination IDs.
        /// </summary>
        public int SlaveNodesConnectedToMaster
        {
            get { return nSlaveNodesConnectedToMaster; }
            set { nSlaveNodesConnectedToMaster = value; }
        }
        public string StreamName
        {
            get { return strStreamName; }
            set { strStreamName = value; }
        }
        public string StreamSource
        {
            get { return strStreamSource; }
            set { strStreamSource = value; }
        }
        public bool Master
        {
            get { return bMaster; }
            set { bMaster = value; }
        }
        /// <summary>
        /// Slave0 to Slave9 cover node IDs 0 to 9; no flag exists for a higher ID.
        /// </summary>
        public bool Slave0
        {
            get { return bSlave0; }
            set { bSlave0 = value; }
        }
        public bool Slave1
        {
            get { return bSlave1; }
            set { bSlave1 = value; }
        }
        public bool Slave2
        {
            get { return bSlave2; }
            set { bSlave2 = value; }
        }
        public bool Slave3
        {
            get { return bSlave3; }
            set { bSlave3 = value; }
        }
        public bool Slave4
        {
            get { return bSlave4; }
            set { bSlave4 = value; }
        }
        public bool Slave5
        {
            get { return bSlave5; }
            set { bSlave5 = value; }
        }
        public bool Slave6
        {
            get { return bSlave6; }
            set { bSlave6 = value; }
        }
        public bool Slave7
        {
            get { return bSlave7; }
            set { bSlave7 = value; }
        }
        public bool Slave8
        {
            get { return bSlave8; }
            set { bSlave8 = value; }
        }
        public bool Slave9
        {
            get { return bSlave9; }
            set { bSlave9 = value; }
        }

        /// <summary>
        /// DestID must be non-null because its Count is read directly.
        /// </summary>
        public StreamAssignmentInfo(A2B.NodeProperties.RALDAREN_A2B_STREAM streamItem, int nSlavesConnected)
        {
            StreamName = streamItem.StreamName;
            // This copy is kept only when StreamSourceNodeID falls outside -1 to 9; otherwise the
            // switch below replaces it with a node label.
            StreamSource = streamItem.StreamSource;
            SlaveNodesConnectedToMaster = nSlavesConnected;

            switch (streamItem.StreamSourceNodeID)
            {
                case -1: StreamSource = "Master"; break;
                case 0: StreamSource = "Slave0"; break;
                case 1:
                    StreamSource = "Slave1";
                    break;
                case 2:
                    StreamSource = "Slave2";
                    break;
                case 3:
                    StreamSource = "Slave3";
                    break;
                case 4:
                    StreamSource = "Slave4";
                    break;
                case 5:
                    StreamSource = "Slave5";
                    break;
                case 6:
                    StreamSource = "Slave6";
                    break;
                case 7:
                    StreamSource = "Slave7";
                    break;
                case 8:
                    StreamSource = "Slave8";
                    break;
                case 9:
                    StreamSource = "Slave9";
                    break;
                default:
                    break;
            }

            // Flags are only ever set, so duplicate IDs are harmless and the order of DestID does
            // not matter. An empty list leaves every flag false.
            for (int i = 0; i < streamItem.DestID.Count; i++)
            {
                switch (streamItem.DestID[i])
                {
                    case -1: Master = true; break;
                    case 0: Slave0 = true; break;
                    case 1:
                        Slave1 = true;
                        break;
                    case 2:
                        Slave2 = true;
                        break;
                    case 3:
                        Slave3 = true;
                        break;
                    case 4:
                        Slave4 = true;
                        break;
                    case 5:
                        Slave5 = true;
                        break;
                    case 6:
                        Slave6 = true;
                        break;
                    case 7:
                        Slave7 = true;
                        break;
                    case 8:
                        Slave8 = true;
                        break;
                    case 9:
                        Slave9 = true;
                        break;
                    // An unknown ID sets nothing and does not stop the loop.
                    default:
                        break;
                }
            }
        }
    }
}
