/*
 * Holds the serializable data model for an A2B network design. It covers bandwidth bookkeeping
 * between two ports (BW_Info), audio and tunnel stream descriptors, per-node tunnel info, stream
 * settings, file-list entries, and per-node register images grouped by function. Only BW_Info's
 * data and margin getters and the stream's two direction tests compute anything; the other classes
 * just store state, and each constructor sets the values a new object starts with. Register images
 * are seeded from the reset constants of A2bRegBitPos and ad242xRegBitPos, each cast to ushort,
 * and keep those values until other code assigns the fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Drawing.Design;

using Northwoods.Go;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms.DataVisualization.Charting;



namespace A2B.NodeProperties
{
    #region RALDAREN_A2B

    #region typedef

    #region BW_INFO
    /// <summary>
    /// Bandwidth, delay and margin figures for a pair of ports named A and B. The private fields
    /// sit behind same-type properties with no range checks, so any int, including a negative one,
    /// is stored as given. The data and margin getters further down are computed from other
    /// properties on every read and never cached, so they always follow the current counts.
    /// </summary>
    [Serializable]
    public class BW_Info
    {
        /// <summary>
        /// Per-direction bandwidth for each port, read and written through nUpBWA, nUpBWB, nDwnBWA
        /// and nDwnBWB.
        /// </summary>
        int up_bw_A;
        int up_bw_B;
        int dn_bw_A;
        int dn_bw_B;
        /// <summary>
        /// Slot totals per direction and port. The downstream and upstream totals also feed
        /// nDSDataA/B and nUSDataA/B, which multiply them by a data width.
        /// </summary>
        int total_dn_B;
        int total_dn_A;
        int total_up_B;
        int total_up_A;
        /// <summary>
        /// The property names for these four drop the port letter: nContributedUP maps to
        /// up_a_contribution, nContributedDwn to dn_b_contribution, nConsumeUP to up_b_consume and
        /// nConsumeDwn to dn_a_consume. Check the field when the port matters.
        /// </summary>
        int up_a_contribution;
        int dn_b_contribution;
        int up_b_consume;
        int dn_a_consume;
        /// <summary>
        /// Audio-only totals, stored apart from the general totals above; nothing in this class
        /// derives one set from the other.
        /// </summary>
        int total_dn_audio_B;
        int total_dn_audio_A;
        int total_up_audio_B;
        int total_up_audio_A;
        /// <summary>
        /// Downstream delay per port, then margins for both directions; nTotMarginA and nTotMarginB
        /// add each port's downstream and upstream margin.
        /// </summary>
        int ds_a_delay;
        int ds_b_delay;
        int ds_a_margin;
        int ds_b_margin;
        int us_a_margin;
        int us_b_margin;
        /// <summary>
        /// Only port B carries a TDM idle figure, exposed as nUSTDMIdleB.
        /// </summary>
        int usTDMIdle_B;
        /// <summary>
        /// These three are public fields with no property wrapper, so other code reads and writes
        /// them directly.
        /// </summary>
        public int ConservRespOffset;
        public int AccurateRespOffset;
        public int CableDelayBwBits;

        #region public_functions

        public int nUpBWA
        {
            get { return up_bw_A; }

            set { up_bw_A = value; }

        }

        public int nDwnBWB
        {
            get { return dn_bw_B; }

            set { dn_bw_B = value; }

        }

        public int nUpBWB
        {
            get { return up_bw_B; }

            set { up_bw_B = value; }

        }

        public int nDwnBWA
        {
            get { return dn_bw_A; }

            set { dn_bw_A = value; }

        }

        public int nTotalDN_B
        {
            get { return total_dn_B; }

            set { total_dn_B = value; }
        }

        public int nTotalDN_A
        {
            get { return total_dn_A; }

            set { total_dn_A = value; }
        }

        public int nTotalUP_B
        {
            get { return total_up_B; }

            set { total_up_B = value; }
        }

        public int nTotalUP_A
        {
            get { return total_up_A; }

            set { total_up_A = value; }
        }

        public int nContributedUP
        {
            get { return up_a_contribution; }

            set { up_a_contribution = value; }
        }
        public int nContributedDwn
        {
            get { return dn_b_contribution; }

            set { dn_b_contribution = value; }
        }
        public int nConsumeUP
        {
            get { return up_b_consume; }

            set { up_b_consume = value; }
        }
        public int nConsumeDwn
        {
            get { return dn_a_consume; }

            set { dn_a_consume = value; }
        }

        public int nTotalDN_Audio_B
        {
            get { return total_dn_audio_B; }

            set { total_dn_audio_B = value; }
        }

        public int nTotalDN_Audio_A
        {
            get { return total_dn_audio_A; }

            set { total_dn_audio_A = value; }
        }

        public int nTotalUP_Audio_B
        {
            get { return total_up_audio_B; }

            set { total_up_audio_B = value; }
        }

        public int nTotalUP_Audio_A
        {
            get { return total_up_audio_A; }

            set { total_up_audio_A = value; }
        }

        /// <summary>
        /// Downstream data bits for port A: the slot total times the width from GraphUtility, which
        /// is fetched on every read. For example, 10 slots at a width of 32 give 320. The product
        /// is an int, so a very large total times a large width wraps.
        /// </summary>
        public int nDSDataA
        {
            get { return nTotalDN_A * GraphUtility.GetDwnStreamDataWidth(); }
        }
        /// <summary>
        /// Upstream uses its own width call, GetUpStreamDataWidth, so don't assume the upstream and
        /// downstream results scale by the same factor.
        /// </summary>
        public int nUSDataA
        {
            get { return nTotalUP_A* GraphUtility.GetUpStreamDataWidth(); }
        }
        /// <summary>
        /// Same calculation as nDSDataA, applied to port B's downstream total.
        /// </summary>
        public int nDSDataB
        {
            get { return nTotalDN_B * GraphUtility.GetDwnStreamDataWidth(); }
        }
        public int nUSDataB
        {
            get { return nTotalUP_B * GraphUtility.GetUpStreamDataWidth(); }
        }
        public int nDSDelayA
        {
            get { return ds_a_delay; }

            set { ds_a_delay = value; }
        }
        public int nDSDelayB
        {
            get { return ds_b_delay; }

            set { ds_b_delay = value; }
        }
        public int nDSMarginA
        {
            get { return ds_a_margin; }

            set { ds_a_margin = value; }
        }
        public int nDSMarginB
        {
            get { return ds_b_margin; }

            set { ds_b_margin = value; }
        }
        public int nUSMarginA
        {
            get { return us_a_margin; }

            set { us_a_margin = value; }
        }
        public int nUSMarginB
        {
            get { return us_b_margin; }

            set { us_b_margin = value; }
        }
        public int nUSTDMIdleB
        {
            get { return usTDMIdle_B; }

            set { usTDMIdle_B = value; }
        }
        /// <summary>
        /// Sum of port A's downstream and upstream margins; for example, 3 and 2 give 5.
        /// </summary>
        public int nTotMarginA
        {
            get { return nDSMarginA+nUSMarginA; }
        }
        public int nTotMarginB
        {
            get { return nDSMarginB + nUSMarginB; }
        }
        /// <summary>
        /// Names the port with the smaller total margin. Ties go to B: with both totals at 5, the
        /// test nTotMarginA &gt;= nTotMarginB holds and "B" is returned. With A at 4 and B at 6, it
        /// returns "A".
        /// </summary>
        public string MinMarginPort
        {
            get {
                    if (nTotMarginA >= nTotMarginB)
                    { return "B"; }
                    return "A";
                }
        }
        /// <summary>
        /// Uses the same comparison as MinMarginPort, so the value returned always belongs to the
        /// port that property names. In the A=4, B=6 case it returns 4, and on a tie it returns B's
        /// total.
        /// </summary>
        public int MinMargin
        {
            get
            {
                if (nTotMarginA >= nTotMarginB)
                { return nTotMarginB; }
                return nTotMarginA;
            }
        }
        #endregion
    }
    #endregion BW_INFO

    /// <summary>
    /// One stream from a source node to one or more destination nodes, with its channel format,
    /// slot count, colour and message type. All fields except name and ID are public and unchecked.
    /// The constructor creates both destination containers, so they are not null on a new object.
    /// </summary>
    [Serializable]
    public class RALDAREN_A2B_STREAM
    {
        /// <summary>
        /// Private backing for StreamName and StreamID.
        /// </summary>
        string stream_name;
        int stream_id;
        public int SamplingRate;
        public int nNumCh;
        public int nWidth;
        public int nChnSkip;
        public string StreamSource;
        public int StreamSourceNodeID;
        /// <summary>
        /// Destination node IDs, compared against StreamSourceNodeID by the direction tests.
        /// DestNode is a separate name-keyed dictionary, and nothing in this class keeps the two in
        /// step.
        /// </summary>
        public List<int> DestID;
        public Dictionary<string, int> DestNode;
        public Color StreamColor;
        public int nNumSlots;
        public bool bEnable;
        public MessageType msgType;
        #region public_functions
        public String StreamName
        {
            get { return stream_name; }
            set { stream_name = value; }
        }

        public int StreamID
        {
            get { return stream_id; }
            set { stream_id = value; }
        }



        /// <summary>
        /// Defaults describe a two-channel, 24-bit stream with SamplingRate 48 occupying 2 slots,
        /// enabled and carrying audio. nNumSlots is set on its own, and nothing in this class
        /// recomputes it when nNumCh or nWidth change.
        /// </summary>
        public RALDAREN_A2B_STREAM()
        {
            this.DestID = new List<int>();
            this.DestNode = new Dictionary<string, int>();
            this.StreamSource = "";
            this.nNumSlots = 2;
            this.SamplingRate = 48;
            this.nWidth = 24;
            this.nNumCh = 2;
            this.nChnSkip = 0;
            this.StreamName = "";
            this.StreamSource = "";
            // -1 makes the master the default source. With DestID still empty, both direction
            // tests return false.
            this.StreamSourceNodeID = -1;
            this.StreamID = 0;
            this.StreamColor = Color.Transparent;
            this.bEnable = true;
            this.msgType = MessageType.Audio;
        }

        // Node IDs are relative to the master, which is -1: a destination with a lower ID than the
        // source lies toward the master (upstream), one with a higher ID away from it (downstream).
        public bool IsUpstreamSource()
        {
            // Any returns false on an empty list. With source 1 and destinations {-1, 3}, both
            // this test and IsDwnstreamSource return true, so the two are not exclusive. A
            // destination equal to the source counts for neither.
            return DestID.Any(d => d < StreamSourceNodeID);
        }

        public bool IsDwnstreamSource()
        {
            // Strictly greater than the source, mirroring the strict comparison in
            // IsUpstreamSource.
            return DestID.Any(d => d > StreamSourceNodeID);
        }
        #endregion
    }

    /// <summary>What a stream carries: audio, or I2C messages.</summary>
    public enum MessageType
    {
        /// <summary>
        /// Audio is the first member and so the enum's zero value; the stream constructor also sets
        /// it explicitly.
        /// </summary>
        Audio,
        I2C
    }

    /// <summary>
    /// A tunnel shared by member nodes, with its own down and up slot counts and offsets plus a
    /// schedule flag. The constructor sets only the containers, name, colour and flag. Slot counts,
    /// offsets and tunnelID keep the int default 0 until assigned.
    /// </summary>
    [Serializable]
    public class RALDAREN_A2B_TUNNEL_STREAM
    {
        /// <summary>
        /// Private backing for tunnelName and tunnelID.
        /// </summary>
        string tunnel_name;
        int tunnel_id;

        public int numDwnSlots;
        public int numUpSlots;
        /// <summary>
        /// Member node IDs. memberNode is a separate name-keyed dictionary, not kept in sync with
        /// this list here.
        /// </summary>
        public List<int> memberNodeID;
        public Dictionary<string, int> memberNode;
        public Color tunnelColor;
        public int upOffset;
        public int dwnOffset;
        public bool schedule;

        #region public_functions
        public String tunnelName
        {
            get { return tunnel_name; }
            set { tunnel_name = value; }
        }

        public int tunnelID
        {
            get { return tunnel_id; }
            set { tunnel_id = value; }
        }



        public RALDAREN_A2B_TUNNEL_STREAM()
        {
            this.memberNodeID = new List<int>();
            this.memberNode = new Dictionary<string, int>();
            this.tunnelName = "";
            this.tunnelColor = Color.Transparent;
            this.schedule = false;
        }
        #endregion
    }
    
    /// <summary>
    /// Groups a list of streams with direction and status text, all starting empty rather than
    /// null. This class carries no [Serializable] attribute, unlike the stream type it lists.
    /// </summary>
    public class RALDAREN_A2B_STREAM_LIST_INFO
    {
        public List<RALDAREN_A2B_STREAM> StreamList;
        public string sDirection;
        public string sStatus;
        public RALDAREN_A2B_STREAM_LIST_INFO()
        {
            this.StreamList = new List<RALDAREN_A2B_STREAM>();
            this.sDirection = "";
            this.sStatus = "";
        }
    }
    /// <summary>
    /// Tunnel data held per node: the tunnel itself, this node's role in it, and tunnel lists for
    /// the downstream and upstream sides. The constructor creates an empty tunnel and two empty
    /// lists so none of them is null. role is not assigned and keeps its type's default.
    /// </summary>
    [Serializable]
    public class RALDAREN_A2B_NODELVL_TUNNEL_INFO
    {
        public RALDAREN_A2B_TUNNEL_STREAM tunnelstream;
        public RALDAREN_A2B_TUNNEL_PARICIPENT role;
        public List<RALDAREN_A2B_TUNNEL_STREAM> dwnstreamLeak;
        public List<RALDAREN_A2B_TUNNEL_STREAM> UpstreamLeak;
        public RALDAREN_A2B_NODELVL_TUNNEL_INFO()
        {
            this.dwnstreamLeak = new List<RALDAREN_A2B_TUNNEL_STREAM>();
            this.UpstreamLeak = new List<RALDAREN_A2B_TUNNEL_STREAM>();
            this.tunnelstream = new RALDAREN_A2B_TUNNEL_STREAM();
        }
    }
    #endregion typedef

    #region a2b_settings
    /// <summary>
    /// Options for stream and tunnel assignment. Only bAutoSlotCalc starts true; the other four
    /// flags start false.
    /// </summary>
    [Serializable]
    public class RALDAREN_A2B_STREAM_SETTINGS
    {
        public bool bAutoSlotCalc;
        public bool bAudAssignViewByName;
        public bool bTunnelAssignViewByName;
        public bool bApplyTunnelWorkAround;
        public bool bUseMaxTunnelOffset;
        public RALDAREN_A2B_STREAM_SETTINGS()
        {
            this.bAutoSlotCalc = true;
            this.bAudAssignViewByName = false;
            this.bUseMaxTunnelOffset = false;
            this.bApplyTunnelWorkAround = false;
            this.bTunnelAssignViewByName = false;
        }
    }
    #endregion a2b_settings

    #region FileSettings
    /// <summary>
    /// File list entry holding a name and a default flag, starting as "" and false. Nothing here
    /// limits how many entries in a list are marked default.
    /// </summary>
    [Serializable]
    public class RALDAREN_A2B_BCF_LIST_ELEMENT
    {
        private string fileName;
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        private bool isDefault;
        public bool IsDefault
        {
            get { return isDefault; }
            set { isDefault = value; }
        }
        public RALDAREN_A2B_BCF_LIST_ELEMENT()
        {
            this.FileName = "";
            this.IsDefault = false;
        }
    }

    /// <summary>
    /// Same fields and defaults as the BCF entry above, kept as a separate type.
    /// </summary>
    [Serializable]
    public class RALDAREN_A2B_CLF_LIST_ELEMENT
    {
        private string fileName;
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        private bool isDefault;
        public bool IsDefault
        {
            get { return isDefault; }
            set { isDefault = value; }
        }
        public RALDAREN_A2B_CLF_LIST_ELEMENT()
        {
            this.FileName = "";
            this.IsDefault = false;
        }
    }
    #endregion FileSettings

    #region RALDAREN_A2B_AD2425WCCMD
    #region RALDAREN_A2B_ID_REGISTERS
    /// <summary>
    /// Identification register defaults. Vendor, product, version and capability come from the
    /// reset constants of A2bRegBitPos. All six chip-ID bytes start at 0.
    /// </summary>
    [Serializable]
    public class RALDAREN_A2B_ID_REGISTERS
    {
        /// <summary>
        /// Each field holds one register value as ushort, filled by an explicit cast from an enum
        /// constant.
        /// </summary>
        public ushort nREG_A2B_VENDOR;
        public ushort nREG_A2B_PRODUCT;
        public ushort nREG_A2B_VERSION;
        public ushort nREG_A2B_CAPABILITY;
        /// <summary>
        /// Six separate fields rather than an array, so code that fills the chip ID addresses each
        /// byte by name.
        /// </summary>
        public ushort nREG_A2B_CHIPID0;
        public ushort nREG_A2B_CHIPID1;
        public ushort nREG_A2B_CHIPID2;
        public ushort nREG_A2B_CHIPID3;
        public ushort nREG_A2B_CHIPID4;
        public ushort nREG_A2B_CHIPID5;

        public RALDAREN_A2B_ID_REGISTERS()
        {
            nREG_A2B_VENDOR = (ushort)A2bRegBitPos.REG_A2B0_VENDOR_RESET;
            nREG_A2B_PRODUCT = (ushort)A2bRegBitPos.REG_A2B0_PRODUCT_RESET;
            nREG_A2B_VERSION = (ushort)A2bRegBitPos.REG_A2B0_VERSION_RESET;
            nREG_A2B_CAPABILITY = (ushort)A2bRegBitPos.REG_A2B0_CAPABILITY_RESET;
            nREG_A2B_CHIPID0 = 0;
            nREG_A2B_CHIPID1 = 0;
            nREG_A2B_CHIPID2 = 0;
            nREG_A2B_CHIPID3 = 0;
            nREG_A2B_CHIPID4 = 0;
            nREG_A2B_CHIPID5 = 0;
        }
    }
    #endregion RALDAREN_A2B_ID_REGISTERS

    #region RALDAREN_A2B_CTL_REGISTERS
    /// <summary>
    /// Settings for reading a supplementary node ID. Flags choose memory, GPIO or mailbox as the
    /// source. Other fields give the memory device and address, the ID format and length, and a
    /// timeout and retry count. The three source flags are independent booleans, and nothing in
    /// this class keeps them exclusive. The defaults leave the feature disabled, with memory
    /// selected.
    /// </summary>
    [Serializable]
    public class RALDAREN_A2B_NODE_SUPP_ID
    {
        public bool bEnableNodeId;
        public bool bReadFromMem;
        public byte[] NodeId;
        public byte nMemDevAddr;
        public int nMemDevAddrWidth;
        public uint nMemAddr;
        public bool bStringNodeId;
        public int nNodeIdLen;
        public bool bReadFromGpio;
        public byte[] aGpioVal;
        public bool bReadFromMailbox;
        public int nMaxTimeOut;
        public int nRetryCnt;

        public RALDAREN_A2B_NODE_SUPP_ID()
        {
            bEnableNodeId = false;
            bReadFromMem = true;
            // A 14-byte buffer, all zero. nNodeIdLen starts at 0, so no bytes of it count as
            // filled yet.
            NodeId = new byte[14];
            // Shares the default I2C device address defined on RALDAREN_I2C_MemCmd. Changing that
            // constant also changes this default.
            nMemDevAddr = RALDAREN_I2C_MemCmd.defaulti2cAddr;
            nMemDevAddrWidth = 2;
            // nMemAddr is a uint, while the device address above is a single byte.
            nMemAddr = 0x100;
            bStringNodeId = true;
            nNodeIdLen = 0;
            bReadFromGpio = false;
            // Eight GPIO entries, each set to 2.
            aGpioVal = new byte[] { 2, 2, 2, 2, 2, 2, 2, 2 };
            bReadFromMailbox = false;
            // Timeout of 100 with no retries. The time unit is not fixed by this class.
            nMaxTimeOut = 100;
            nRetryCnt = 0;
        }
    }

    /// <summary>
    /// Control register defaults. Most come from each register's reset constant. The up and down mask
    /// registers start at 0.
    /// </summary>
    [Serializable]
    public class RALDAREN_A2B_CTL_REGISTERS
    {
        /// <summary>
        /// Core control registers, each seeded from its A2bRegBitPos reset constant down to
        /// DISCVRY.
        /// </summary>
        public ushort nREG_A2B_NODEADR;
        public ushort nREG_A2B_SWCTL;
        public ushort nREG_A2B_BCDNSLOTS;
        public ushort nREG_A2B_LDNSLOTS;
        public ushort nREG_A2B_LUPSLOTS;
        public ushort nREG_A2B_DNSLOTS;
        public ushort nREG_A2B_UPSLOTS;
        public ushort nREG_A2B_RESPCYCS;
        public ushort nREG_A2B_SLOTFMT;
        public ushort nREG_A2B_DATCTL;
        public ushort nREG_A2B_CONTROL;
        public ushort nREG_A2B_DISCVRY;
        /// <summary>
        /// One field per mask register: four up masks and four down masks.
        /// </summary>
        public ushort nREG_AD242X0_UPMASK0;
        public ushort nREG_AD242X0_UPMASK1;
        public ushort nREG_AD242X0_UPMASK2;
        public ushort nREG_AD242X0_UPMASK3;
        public ushort nREG_AD242X0_DNMASK0;
        public ushort nREG_AD242X0_DNMASK1;
        public ushort nREG_AD242X0_DNMASK2;
        public ushort nREG_AD242X0_DNMASK3;
        public ushort nREG_AD242X0_UPOFFSET;
        public ushort nREG_AD242X0_DNOFFSET;
        public ushort nREG_AD242X0_BMMCFG;
        public ushort nREG_A2B_SWCTL2;
        public ushort nREG_A2B_SWCTL3;
        public ushort nREG_A2B_SWCTL4;
        public ushort nREG_A2B_SWCTL5;
        public ushort nREG_A2B_SWCTL6;

        public RALDAREN_A2B_CTL_REGISTERS()
        {
            nREG_A2B_NODEADR = (ushort)A2bRegBitPos.REG_A2B0_NODEADR_RESET;
            nREG_A2B_SWCTL = (ushort)A2bRegBitPos.REG_A2B0_SWCTL_RESET;
            nREG_A2B_BCDNSLOTS = (ushort)A2bRegBitPos.REG_A2B0_BCDNSLOTS_RESET;
            nREG_A2B_LDNSLOTS = (ushort)A2bRegBitPos.REG_A2B0_LDNSLOTS_RESET;
            nREG_A2B_LUPSLOTS = (ushort)A2bRegBitPos.REG_A2B0_LUPSLOTS_RESET;
            nREG_A2B_DNSLOTS = (ushort)A2bRegBitPos.REG_A2B0_DNSLOTS_RESET;
            nREG_A2B_UPSLOTS = (ushort)A2bRegBitPos.REG_A2B0_UPSLOTS_RESET;
            nREG_A2B_RESPCYCS = (ushort)A2bRegBitPos.REG_A2B0_RESPCYCS_RESET;
            nREG_A2B_SLOTFMT = (ushort)A2bRegBitPos.REG_A2B0_SLOTFMT_RESET;
            nREG_A2B_DATCTL = (ushort)A2bRegBitPos.REG_A2B0_DATCTL_RESET;
            nREG_A2B_CONTROL = (ushort)A2bRegBitPos.REG_A2B0_CONTROL_RESET;
            nREG_A2B_DISCVRY = (ushort)A2bRegBitPos.REG_A2B0_DISCVRY_RESET;
            nREG_AD242X0_UPMASK0 = 0;
            nREG_AD242X0_UPMASK1 = 0;
            nREG_AD242X0_UPMASK2 = 0;
            nREG_AD242X0_UPMASK3 = 0;
            nREG_AD242X0_DNMASK0 = 0;
            nREG_AD242X0_DNMASK1 = 0;
            nREG_AD242X0_DNMASK2 = 0;
            nREG_AD242X0_DNMASK3 = 0;
            // From here on the defaults come from ad242xRegBitPos instead of A2bRegBitPos.
            nREG_AD242X0_UPOFFSET = (ushort)ad242xRegBitPos.REG_AD242X0_UPOFFSET_RESET;
            nREG_AD242X0_DNOFFSET = (ushort)ad242xRegBitPos.REG_AD242X0_DNOFFSET_RESET;
            nREG_AD242X0_BMMCFG = (ushort)ad242xRegBitPos.REG_AD242X0_BMMCFG_RESET;
            // These nREG_A2B_SWCTLn fields take ad242xRegBitPos constants despite the A2B prefix
            // on their names.
            nREG_A2B_SWCTL2 = (ushort)ad242xRegBitPos.REG_AD242X0_SWCTL2_RESET;
            nREG_A2B_SWCTL3 = (ushort)ad242xRegBitPos.REG_AD242X0_SWCTL3_RESET;
            nREG_A2B_SWCTL5 = (ushort)ad242xRegBitPos.REG_AD242X0_SWCTL5_RESET;
            nREG_A2B_SWCTL6 = (ushort)ad242xRegBitPos.REG_AD242X0_SWCTL6_RESET;
        }
    }
    #endregion RALDAREN_A2B_CTL_REGISTERS

    #region RALDAREN_A2B_INT_REGISTERS
    /// <summary>
    /// Interrupt register defaults, each taken from its reset constant.
    /// </summary>
    [Serializable]
    public class RALDAREN_A2B_INT_REGISTERS
    {
        /// <summary>
        /// Interrupt status, source and type fields, then three pending and three mask fields
        /// numbered 0 to 2.
        /// </summary>
        public ushort nREG_A2B_INTSTAT;
        public ushort nREG_A2B_INTSRC;
        public ushort nREG_A2B_INTTYPE;
        public ushort nREG_A2B_INTPND0;
        public ushort nREG_A2B_INTPND1;
        public ushort nREG_A2B_INTPND2;
        public ushort nREG_A2B_INTMSK0;
        public ushort nREG_A2B_INTMSK1;
        public ushort nREG_A2B_INTMSK2;
        public ushort nREG_A2B_BECCTL;
        public ushort nREG_A2B_BECNT;
        public ushort nREG_A2B_RAISE;
        public ushort nREG_A2B_GENERR;
        /// <summary>
        /// LINTTYPE is the only field in this class seeded from ad242xRegBitPos.
        /// </summary>
        public ushort nREG_AD242X0_LINTTYPE;

        public RALDAREN_A2B_INT_REGISTERS()
        {
            nREG_A2B_INTSTAT = (ushort)A2bRegBitPos.REG_A2B0_INTSTAT_RESET;
            nREG_A2B_INTSRC = (ushort)A2bRegBitPos.REG_A2B0_INTSRC_RESET;
            nREG_A2B_INTTYPE = (ushort)A2bRegBitPos.REG_A2B0_INTTYPE_RESET;
            nREG_A2B_INTPND0 = (ushort)A2bRegBitPos.REG_A2B0_INTPND0_RESET;
            nREG_A2B_INTPND1 = (ushort)A2bRegBitPos.REG_A2B0_INTPND1_RESET;
            nREG_A2B_INTPND2 = (ushort)A2bRegBitPos.REG_A2B0_INTPND2_RESET;
            nREG_A2B_INTMSK0 = (ushort)A2bRegBitPos.REG_A2B0_INTMSK0_RESET;
            nREG_A2B_INTMSK1 = (ushort)A2bRegBitPos.REG_A2B0_INTMSK1_RESET;
            nREG_A2B_INTMSK2 = (ushort)A2bRegBitPos.REG_A2B0_INTMSK2_RESET;
            nREG_A2B_BECCTL = (ushort)A2bRegBitPos.REG_A2B0_BECCTL_RESET;
            nREG_A2B_BECNT = (ushort)A2bRegBitPos.REG_A2B0_BECNT_RESET;
            nREG_A2B_RAISE = (ushort)A2bRegBitPos.REG_A2B0_RAISE_RESET;
            nREG_A2B_GENERR = (ushort)A2bRegBitPos.REG_A2B0_GENERR_RESET;
            nREG_AD242X0_LINTTYPE = (ushort)ad242xRegBitPos.REG_AD242X0_LINTTYPE_RESET;
        }
    }
    #endregion RALDAREN_A2B_INT_REGISTERS

    #region RALDAREN_A2B_GPIOD_REGISTERS
    /// <summary>
    /// Register image for the GPIOD group. It holds an enable field, eight mask fields numbered 0
    /// to 7, a data field and an invert field, each seeded from its ad242xRegBitPos reset constant.
    /// </summary>
    [Serializable]
    public class RALDAREN_A2B_GPIOD_REGISTERS
    {
        public ushort nREG_AD242X0_GPIODEN;
        public ushort nREG_AD242X0_GPIOD0MSK;
        public ushort nREG_AD242X0_GPIOD1MSK;
        public ushort nREG_AD242X0_GPIOD2MSK;
        public ushort nREG_AD242X0_GPIOD3MSK;
        public ushort nREG_AD242X0_GPIOD4MSK;
        public ushort nREG_AD242X0_GPIOD5MSK;
        public ushort nREG_AD242X0_GPIOD6MSK;
        public ushort nREG_AD242X0_GPIOD7MSK;
        public ushort nREG_AD242X0_GPIODDAT;
        public ushort nREG_AD242X0_GPIODINV;

        public RALDAREN_A2B_GPIOD_REGISTERS()
        {
            nREG_AD242X0_GPIODEN = (ushort)ad242xRegBitPos.REG_AD242X0_GPIODEN_RESET;
            nREG_AD242X0_GPIOD0MSK = (ushort)ad242xRegBitPos.REG_AD242X0_GPIOD0MSK_RESET;
            nREG_AD242X0_GPIOD1MSK = (ushort)ad242xRegBitPos.REG_AD242X0_GPIOD1MSK_RESET;
            nREG_AD242X0_GPIOD2MSK = (ushort)ad242xRegBitPos.REG_AD242X0_GPIOD2MSK_RESET;
            nREG_AD242X0_GPIOD3MSK = (ushort)ad242xRegBitPos.REG_AD242X0_GPIOD3MSK_RESET;
            nREG_AD242X0_GPIOD4MSK = (ushort)ad242xRegBitPos.REG_AD242X0_GPIOD4MSK_RESET;
            nREG_AD242X0_GPIOD5MSK = (ushort)ad242xRegBitPos.REG_AD242X0_GPIOD5MSK_RESET;
            nREG_AD242X0_GPIOD6MSK = (ushort)ad242xRegBitPos.REG_AD242X0_GPIOD6MSK_RESET;
            nREG_AD242X0_GPIOD7MSK = (ushort)ad242xRegBitPos.REG_AD242X0_GPIOD7MSK_RESET;
            nREG_AD242X0_GPIODDAT = (ushort)ad242xRegBitPos.REG_AD242X0_GPIODDAT_RESET;
            nREG_AD242X0_GPIODINV = (ushort)ad242xRegBitPos.REG_AD242X0_GPIODINV_RESET;
        }
    }
    #endregion RALDAREN_A2B_GPIOD_REGISTERS

    #region RALDAREN_A2B_MAILBOX_REGISTERS
    /// <summary>
    /// Two mailboxes, 0 and 1, each with a control field, a status field and four byte fields B0 to
    /// B3, all seeded from ad242xRegBitPos reset constants.
    /// </summary>
    [Serializable]
    public class RALDAREN_A2B_MAILBOX_REGISTERS
    {
        public ushort nREG_AD242X0_MBOX0CTL;
        public ushort nREG_AD242X0_MBOX0STAT;
        public ushort nREG_AD242X0_MBOX0B0;
        public ushort nREG_AD242X0_MBOX0B1;
        public ushort nREG_AD242X0_MBOX0B2;
        public ushort nREG_AD242X0_MBOX0B3;
        public ushort nREG_AD242X0_MBOX1CTL;
        public ushort nREG_AD242X0_MBOX1STAT;
        public ushort nREG_AD242X0_MBOX1B0;
        public ushort nREG_AD242X0_MBOX1B1;
        public ushort nREG_AD242X0_MBOX1B2;
        public ushort nREG_AD242X0_MBOX1B3;

        public RALDAREN_A2B_MAILBOX_REGISTERS()
        {
            nREG_AD242X0_MBOX0CTL = (ushort)ad242xRegBitPos.REG_AD242X0_MBOX0CTL_RESET;
            nREG_AD242X0_MBOX0STAT = (ushort)ad242xRegBitPos.REG_AD242X0_MBOX0STAT_RESET;
            nREG_AD242X0_MBOX0B0 = (ushort)ad242xRegBitPos.REG_AD242X0_MBOX0B0_RESET;
            nREG_AD242X0_MBOX0B1 = (ushort)ad242xRegBitPos.REG_AD242X0_MBOX0B1_RESET;
            nREG_AD242X0_MBOX0B2 = (ushort)ad242xRegBitPos.REG_AD242X0_MBOX0B2_RESET;
            nREG_AD242X0_MBOX0B3 = (ushort)ad242xRegBitPos.REG_AD242X0_MBOX0B3_RESET;
            nREG_AD242X0_MBOX1CTL = (ushort)ad242xRegBitPos.REG_AD242X0_MBOX1CTL_RESET;
            nREG_AD242X0_MBOX1STAT = (ushort)ad242xRegBitPos.REG_AD242X0_MBOX1STAT_RESET;
            nREG_AD242X0_MBOX1B0 = (ushort)ad242xRegBitPos.REG_AD242X0_MBOX1B0_RESET;
            nREG_AD242X0_MBOX1B1 = (ushort)ad242xRegBitPos.REG_AD242X0_MBOX1B1_RESET;
            nREG_AD242X0_MBOX1B2 = (ushort)ad242xRegBitPos.REG_AD242X0_MBOX1B2_RESET;
            nREG_AD242X0_MBOX1B3 = (ushort)ad242xRegBitPos.REG_AD242X0_MBOX1B3_RESET;
        }
    }
    #endregion RALDAREN_A2B_MAILBOX_REGISTERS

    #region RALDAREN_A2B_PRBS_REGISTERS
    /// <summary>
    /// A test-mode field plus four error-count and four seed fields numbered 0 to 3, each seeded
    /// from its A2bRegBitPos reset constant.
    /// </summary>
    [Serializable]
    public class RALDAREN_A2B_PRBS_REGISTERS
    {
        public ushort nREG_A2B_TESTMODE;
        public ushort nREG_A2B_ERRCNT0;
        public ushort nREG_A2B_ERRCNT1;
        public ushort nREG_A2B_ERRCNT2;
        public ushort nREG_A2B_ERRCNT3;
        public ushort nREG_A2B_SEED0;
        public ushort nREG_A2B_SEED1;
        public ushort nREG_A2B_SEED2;
        public ushort nREG_A2B_SEED3;

        public RALDAREN_A2B_PRBS_REGISTERS()
        {
            nREG_A2B_TESTMODE = (ushort)A2bRegBitPos.REG_A2B0_TESTMODE_RESET;
            nREG_A2B_ERRCNT0 = (ushort)A2bRegBitPos.REG_A2B0_ERRCNT0_RESET;
            nREG_A2B_ERRCNT1 = (ushort)A2bRegBitPos.REG_A2B0_ERRCNT1_RESET;
            nREG_A2B_ERRCNT2 = (ushort)A2bRegBitPos.REG_A2B0_ERRCNT2_RESET;
            nREG_A2B_ERRCNT3 = (ushort)A2bRegBitPos.REG_A2B0_ERRCNT3_RESET;
            nREG_A2B_SEED0 = (ushort)A2bRegBitPos.REG_A2B0_SEED0_RESET;
            nREG_A2B_SEED1 = (ushort)A2bRegBitPos.REG_A2B0_SEED1_RESET;
            nREG_A2B_SEED2 = (ushort)A2bRegBitPos.REG_A2B0_SEED2_RESET;
            nREG_A2B_SEED3 = (ushort)A2bRegBitPos.REG_A2B0_SEED3_RESET;
        }
    }
    #endregion RALDAREN_A2B_PRBS_REGISTERS

    #region RALDAREN_A2B_TUNING_REGISTERS
    /// <summary>
    /// Seven tuning fields: VREGCTL, then TX and RX control for A, for B and unsuffixed, each from
    /// its A2bRegBitPos reset constant.
    /// </summary>
    [Serializable]
    public class RALDAREN_A2B_TUNING_REGISTERS
    {
        public ushort nREG_A2B_VREGCTL;
        public ushort nREG_A2B_TXACTL;
        public ushort nREG_A2B_RXACTL;
        public ushort nREG_A2B_TXBCTL;
        public ushort nREG_A2B_RXBCTL;
        public ushort nREG_A2B_TXCTL;
        public ushort nREG_A2B_RXCTL;

        public RALDAREN_A2B_TUNING_REGISTERS()
        {
            nREG_A2B_VREGCTL = (ushort)A2bRegBitPos.REG_A2B0_VREGCTL_RESET;
            nREG_A2B_TXACTL = (ushort)A2bRegBitPos.REG_A2B0_TXACTL_RESET;
            nREG_A2B_RXACTL = (ushort)A2bRegBitPos.REG_A2B0_RXACTL_RESET;
            nREG_A2B_TXBCTL = (ushort)A2bRegBitPos.REG_A2B0_TXBCTL_RESET;
            nREG_A2B_RXBCTL = (ushort)A2bRegBitPos.REG_A2B0_RXBCTL_RESET;
            nREG_A2B_TXCTL = (ushort)A2bRegBitPos.REG_A2B0_TXCTL_RESET;
            nREG_A2B_RXCTL = (ushort)A2bRegBitPos.REG_A2B0_RXCTL_RESET;
        }
    }
    #endregion RALDAREN_A2B_TUNING_REGISTERS

    #region RALDAREN_A2B_STAT_REGISTERS
    /// <summary>
    /// Status register image with eight fields, each from its A2bRegBitPos reset constant. Nothing
    /// in this class refreshes them, so they hold those values until other code assigns them.
    /// </summary>
    [Serializable]
    public class RALDAREN_A2B_STAT_REGISTERS
    {
        public ushort nREG_A2B_SWSTAT;
        public ushort nREG_A2B_NODE;
        public ushort nREG_A2B_TRANSTAT;
        public ushort nREG_A2B_DISCSTAT;
        public ushort nREG_A2B_NSCURCNT;
        public ushort nREG_A2B_SWSTAT2;
        public ushort nREG_A2B_SWSTAT3;
        public ushort nREG_A2B_BSDSTAT;

        public RALDAREN_A2B_STAT_REGISTERS()
        {
            nREG_A2B_SWSTAT = (ushort)A2bRegBitPos.REG_A2B0_SWSTAT_RESET;
            nREG_A2B_NODE = (ushort)A2bRegBitPos.REG_A2B0_NODE_RESET;
            nREG_A2B_TRANSTAT = (ushort)A2bRegBitPos.REG_A2B0_TRANSTAT_RESET;
            nREG_A2B_DISCSTAT = (ushort)A2bRegBitPos.REG_A2B0_DISCSTAT_RESET;
            nREG_A2B_NSCURCNT = (ushort)A2bRegBitPos.REG_A2B0_NSCURCNT_RESET;
            nREG_A2B_SWSTAT2= (ushort)A2bRegBitPos.REG_A2B0_SWSTAT2_RESET;
            nREG_A2B_SWSTAT3 = (ushort)A2bRegBitPos.REG_A2B0_SWSTAT3_RESET;
            nREG_A2B_BSDSTAT = (ushort)A2bRegBitPos.REG_A2B0_BSDSTAT_RESET;

        }
    }
    #endregion RALDAREN_A2B_STAT_REGISTERS

    #region RALDAREN_A2B_I2CI2S_REGISTERS
    /// <summary>
    /// Defaults for the chip, I2C, I2S, PLL and PDM configuration registers, each taken from its
    /// reset constant.
    /// </summary>
    [Serializable]
    public class RALDAREN_A2B_I2CI2S_REGISTERS
    {
        /// <summary>
        /// Fields up to I2STEST are seeded from A2bRegBitPos reset constants.
        /// </summary>
        public ushort nREG_A2B_CHIP;
        public ushort nREG_A2B_I2CCFG;
        public ushort nREG_A2B_PLLCTL;
        public ushort nREG_A2B_I2SGCFG;
        public ushort nREG_A2B_I2SCFG;
        public ushort nREG_A2B_I2SRATE;
        public ushort nREG_A2B_I2STXOFFSET;
        public ushort nREG_A2B_I2SRXOFFSET;
        public ushort nREG_A2B_SYNCOFFSET;
        public ushort nREG_A2B_PDMCTL;
        public ushort nREG_A2B_ERRMGMT;
        public ushort nREG_A2B_I2STEST;
        public ushort nREG_AD242X0_SUSCFG;
        public ushort nREG_AD242X0_I2SRRSOFFS;
        public ushort nREG_AD242X0_I2SRRCTL;
        public ushort nREG_AD242X0_I2SRRATE;
        public ushort nREG_A2B_PDMCTL2;

        public RALDAREN_A2B_I2CI2S_REGISTERS()
        {
            nREG_A2B_CHIP = (ushort)A2bRegBitPos.REG_A2B0_CHIP_RESET;
            nREG_A2B_I2CCFG = (ushort)A2bRegBitPos.REG_A2B0_I2CCFG_RESET;
            nREG_A2B_PLLCTL = (ushort)A2bRegBitPos.REG_A2B0_PLLCTL_RESET;
            nREG_A2B_I2SGCFG = (ushort)A2bRegBitPos.REG_A2B0_I2SGCFG_RESET;
            nREG_A2B_I2SCFG = (ushort)A2bRegBitPos.REG_A2B0_I2SCFG_RESET;
            nREG_A2B_I2SRATE = (ushort)A2bRegBitPos.REG_A2B0_I2SRATE_RESET;
            nREG_A2B_I2STXOFFSET = (ushort)A2bRegBitPos.REG_A2B0_I2STXOFFSET_RESET;
            nREG_A2B_I2SRXOFFSET = (ushort)A2bRegBitPos.REG_A2B0_I2SRXOFFSET_RESET;
            nREG_A2B_SYNCOFFSET = (ushort)A2bRegBitPos.REG_A2B0_SYNCOFFSET_RESET;
            nREG_A2B_PDMCTL = (ushort)A2bRegBitPos.REG_A2B0_PDMCTL_RESET;
            nREG_A2B_ERRMGMT = (ushort)A2bRegBitPos.REG_A2B0_ERRMGMT_RESET;
            nREG_A2B_I2STEST = (ushort)A2bRegBitPos.REG_A2B0_I2STEST_RESET;
            // The last five fields come from ad242xRegBitPos, including PDMCTL2 despite its
            // nREG_A2B_ name.
            nREG_AD242X0_SUSCFG = (ushort)ad242xRegBitPos.REG_AD242X0_SUSCFG_RESET;
            nREG_AD242X0_I2SRRSOFFS = (ushort)ad242xRegBitPos.REG_AD242X0_I2SRRSOFFS_RESET;
            nREG_AD242X0_I2SRRCTL = (ushort)ad242xRegBitPos.REG_AD242X0_I2SRRCTL_RESET;
            nREG_AD242X0_I2SRRATE = (ushort)ad242xRegBitPos.REG_AD242X0_I2SRRATE_RESET;
            nREG_A2B_PDMCTL2 = (ushort)ad242xRegBitPos.REG_AD242X0_PDMCTL2_RESET;
           
        }
    }
    #endregion RALDAREN_A2B_I2CI2S_REGISTERS
    #endregion RALDAREN_A2B_AD2425WCCMD
    #endregion RALDAREN_A2B
}
