/*
 * Holds the editable model of one A2B bus node: its identity, part number, stream lists, slot maps
 * and a per-node copy of its registers, plus small settings classes for system debug, line-fault
 * handling and stack tracing. Register values are kept in two places: typed fields inside the
 * register groups of oProperties, and the address-keyed map aA2BAddrRegValMap. The a2b_set*,
 * a2b_LoadReg and reset methods copy values between the two by matching field names to map
 * register names through reflection. The slot and mask helpers read the control, data-tunnel and
 * I2S/PDM register fields to count transmit and receive slots. SetRespOffset combines those counts
 * with the I2S global configuration to fill BWInfo's response offsets, and the part-family checks
 * choose which register layout some helpers read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using A2B.calc;
using A2B;

namespace A2B.NodeProperties
{
#region A2B
    /// <summary>
    /// Marked serializable, so every public field, including the stream lists and dictionaries, is
    /// part of the node's saved form.
    /// </summary>
    [Serializable]
    public class ADI_A2B_NODE
    {
        public ushort nID;                               // Node ID
        public ushort nNumSlaveNodesContdToMaster;       // Number of devices connected to Master
        public RALDAREN_A2B_TARGET_PROCESSOR_ID nProcessorID; // Id of the processor where the node controller resides.

        public RALDAREN_A2B_NODE_TYPE eType;     // Type ofdevice (Master, Slave or Bus)
        public A2B_SLAVE_PROGRAMMABLE oSlvPrgRegSettings;
        public RALDAREN_A2B_NODE_PROPERTIES oProperties;   // Node related properties 
        public RALDAREN_A2B_NODE_SUPP_ID oCustomNodeID;

        public ushort bActive;
        public ushort nA2BSrcNodeID;                // node selected by user from dropoff list. This is simplified in net.c.
        /// <summary>
        /// The constructor allocates this array with 16 non-null entries, whatever
        /// nConnectedToCount says.
        /// </summary>
        public RALDAREN_A2B_CONNECTED_DEVICE[] nConnectedTo;

        public ushort nConnectedToCount;
        public string sVersionNum;
        public Boolean bDisabled;

        public Boolean bAutoCalcMasterRespcycs;
        public Boolean bUpdateRespCycs;

        public ushort AutoCalcUpOffset;
        public ushort AutoCalcDnOffset;
        public ushort AdditionalUpOffset;
        public ushort AdditionalDnOffset;
        public ushort RespCycsMulFactor;
        public ushort bEnableAutoConfig;
        public ushort bLocalPowered;
        public ushort nHighPwrSwitchCfg;
        public float nAsideCableLen;
        public RALDAREN_A2B_PART_NUM_TYPE eCPPartNumePartNum;  // mapped minium CP part num
        public RALDAREN_A2B_CP_PART_NUM_TYPE eCPPartNum;
        public RALDAREN_A2B_PART_NUM_TYPE ePartNum;
        public bool CPEnabled;
        public ushort nUID;
        public bool bAccessPrivateReg;
        public RALDAREN_A2B_PRODUCT_GEN eGen;

        public string NodeName; // this info is given to node controller for audioweaver amp.
        public List<RALDAREN_A2B_STREAM> SinkStreamList;     // this contains both upstream and downsream sink streams
        public List<RALDAREN_A2B_STREAM> DwnSinkStreamList;
        public List<RALDAREN_A2B_STREAM> UpSinkStreamList;
        public List<RALDAREN_A2B_STREAM> SourceStreamList;   // this contains both upstream and downsream source streams
        public List<RALDAREN_A2B_STREAM> DwnSourceStreamList;
        public List<RALDAREN_A2B_STREAM> UpSourceStreamList;
        public List<RALDAREN_A2B_STREAM> PassDNStreamList;
        public List<RALDAREN_A2B_STREAM> PassUPStreamList;

        //This structure has slots in both the directions for tunnel 0 and tunnel 1 and also no tunnel
        //nNoTunnelDnSlots : This is the slot count for the non tunnel path in the down direction
        //nNoTunnelUpSlots : This is the slot count for the non tunnel path in the up direction
        //nTunnel0DnSlots  : This is the slot count for the Tunnel 0 path in the down direction
        //nTunnel0UpSlots  : This is the slot count for the Tunnel 0 path in the up direction
        //nTunnel1DnSlots  : This is the slot count for the Tunnel 1 path in the down direction
        //nTunnel1UpSlots  : This is the slot count for the Tunnel 1 path in the up direction
        public RALDAREN_A2B_NODELVL_TUNNEL_INFO TunnelInfo;

        //This structure has the info about all the bandwidth related pareametrs like max bandwidth within the node. max passthru data bandwidth
        //AssignedPassUpBW : Cumulative PassThrough Upstream data.
        //AssignedPassDownBW : Cumulative PassThrough downstream data.
        public BW_Info BWInfo;

        //The reason for putting two dictionaries instead of one is that there can be 
        //same stream names in upstream and down stream.
        public Dictionary<string, int> DwnConsumeSlotIndexByName;
        /// <summary>
        /// Each map goes from a stream name to a slot index. There is one map per direction and per
        /// role (consume, pass, contribute), so the same name can appear in several maps without
        /// clashing.
        /// </summary>
        public Dictionary<string, int> UpConsumeSlotIndexByName;
        public Dictionary<string, int> PassUpSlotIndexByName;
        public Dictionary<string, int> PassDwnSlotIndexByName;
        public Dictionary<string, int> UpContributeSlotIndexByName;
        public Dictionary<string, int> DwnContributeSlotIndexByName;

        public GPIOMuxInfo gpioMuxInfo;
        public Boolean bCommnSpreadSpectSettings;
        public Boolean bIgnoreNodeAuthentication;
        public Boolean bEnableAnalyzeNode;

        public string sProgrammingFile;
        public Boolean bProgDuringDiscovery; // check the custom programming definition in the custom editor.
        public Dictionary<uint, A2BRegNameValMap> aA2BAddrRegValMap;  //This dictionar has the register name and the value for that register in a key value pair
        public FuncAssignInfo oAssignInfo;
        public Boolean bAnlyzrWinOpenStat;
        public List<A2B.utility.nodevalidationRes> validationRes;
        public PowerCalcParams PwrCalcParams;

        /// <summary>
        /// Sets defaults so a fresh node has no null collections: every list, dictionary and helper
        /// object is created here. nID and nA2BSrcNodeID start at 0xFFFF, and the type and
        /// processor start at their INVALID members until a caller assigns real values.
        /// </summary>
        public ADI_A2B_NODE()
        {
            aA2BAddrRegValMap = new Dictionary<uint, A2BRegNameValMap>();
            nID = (ushort)0xFFFF;
            nNumSlaveNodesContdToMaster = 0;
            nAsideCableLen = 4; // 4mtrs.
            nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID;
            eType = RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_INVALID;
            oProperties = new RALDAREN_A2B_NODE_PROPERTIES();
            oCustomNodeID = new RALDAREN_A2B_NODE_SUPP_ID();
            bActive = 0;
            CPEnabled = false;
            nA2BSrcNodeID = 0xFFFF;
            nConnectedTo = new RALDAREN_A2B_CONNECTED_DEVICE[16];
            nConnectedToCount = 0;
            bAccessPrivateReg = false;

            // Fills every slot of the 16-entry array up front, so code indexing nConnectedTo never
            // finds a null entry.
            for (int i = 0; i < 16; i++)
            {
                nConnectedTo[i] = new RALDAREN_A2B_CONNECTED_DEVICE();
            }

            sVersionNum = "";
            bDisabled = false;

            bAutoCalcMasterRespcycs = true;
            bUpdateRespCycs = true;
            AutoCalcUpOffset = 0;
            AutoCalcDnOffset = 0;
            AdditionalDnOffset = 0;
            AdditionalUpOffset = 0;
            RespCycsMulFactor = 4; // default value for AD241X based master
            bEnableAutoConfig = 0;
            bLocalPowered = 0;
            nHighPwrSwitchCfg = 1;
            ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410;   // default value is AD2410 ( 16 bit A2B ).
            eGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES;

            SinkStreamList = new List<RALDAREN_A2B_STREAM>();
            SourceStreamList = new List<RALDAREN_A2B_STREAM>();
            DwnSourceStreamList = new List<RALDAREN_A2B_STREAM>();
            UpSourceStreamList = new List<RALDAREN_A2B_STREAM>();
            DwnSinkStreamList = new List<RALDAREN_A2B_STREAM>();
            UpSinkStreamList = new List<RALDAREN_A2B_STREAM>();
            PassDNStreamList = new List<RALDAREN_A2B_STREAM>();
            PassUPStreamList = new List<RALDAREN_A2B_STREAM>();
            DwnConsumeSlotIndexByName = new Dictionary<string, int>();
            UpConsumeSlotIndexByName = new Dictionary<string, int>();
            PassUpSlotIndexByName = new Dictionary<string, int>();
            PassDwnSlotIndexByName = new Dictionary<string, int>();
            UpContributeSlotIndexByName = new Dictionary<string, int>();
            DwnContributeSlotIndexByName = new Dictionary<string, int>();

            BWInfo = new BW_Info();
            oAssignInfo = new FuncAssignInfo();

            TunnelInfo = new RALDAREN_A2B_NODELVL_TUNNEL_INFO();

            gpioMuxInfo = new GPIOMuxInfo();
            bCommnSpreadSpectSettings = false;
            bIgnoreNodeAuthentication = false;
            sProgrammingFile = "";
            bProgDuringDiscovery = false;
            bAnlyzrWinOpenStat = false;
            validationRes = new List<A2B.utility.nodevalidationRes>();
            PwrCalcParams = new PowerCalcParams();
        }

        /// <summary>
        /// Runs the parameterless constructor first for all defaults, then overwrites the ID and
        /// type. The ID is cast to ushort, so only the low 16 bits are kept; for example, 0x10001
        /// becomes 1.
        /// </summary>
        public ADI_A2B_NODE(UInt32 id, RALDAREN_A2B_NODE_TYPE type): this()
        {
            nID = (ushort)id;
            eType = type;
        }

        /// <summary>
        /// Returns true only for AD2421, AD2422, AD2423 and AD2425; any other value of ePartNum
        /// gives false.
        /// </summary>
        public bool IsBalius()
        {
            if (ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2421 || ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2422 ||
                ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2423 || ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2425)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only for AD2410, AD2403, AD2402 and AD2401. A new node matches here,
        /// because the constructor sets ePartNum to AD2410.
        /// </summary>
        public bool IsAD241x()
        {
            if (ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2410 || ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2403 ||
                ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2402 || ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2401)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only for AD2428, AD2426, AD2429, AD2420 and AD2427.
        /// </summary>
        public bool IsChiron()
        {
            if (ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428 || ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2426 ||
                ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429 || ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2420 || 
                ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2427)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True for the AD241x and Balius part sets only, so Chiron and AD243x parts return false.
        /// </summary>
        public bool IsXTalkFixApply()
        {
            if(IsBalius() || IsAD241x())
                 return true;
            return false;
        }

        /// <summary>
        /// Depends on the enum member's name text, so renaming a member of the part-number enum
        /// changes this result. The same change also reaches IsChironOnwards and the I2S slot-count
        /// helpers that branch on it.
        /// </summary>
        public bool IsDemeter()
        {
            // The part is matched on its enum name text: the AD243x parts.
            if (ePartNum.ToString().Contains("AD243"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Combines the AD243x name test with the Chiron part list; AD241x and Balius parts return
        /// false.
        /// </summary>
        public bool IsChironOnwards()
        {
            if (IsDemeter() || IsChiron())
                return true;
            return false;
        }

        /// <summary>
        /// Packs the four downstream mask bytes into one int, with DNMASK0 as the lowest byte. If
        /// DNMASK3 has bit 7 set, the result is negative: bytes 0x01, 0, 0, 0x80 give 0x80000001
        /// read as a signed int.
        /// </summary>
        public int GetDNMask()
        {
            return (oProperties.nCTLRegister.nREG_AD242X0_DNMASK0 |
            (((int)(oProperties.nCTLRegister.nREG_AD242X0_DNMASK1)) << 8) |
            (((int)(oProperties.nCTLRegister.nREG_AD242X0_DNMASK2)) << 16) |
            (((int)(oProperties.nCTLRegister.nREG_AD242X0_DNMASK3)) << 24));
        }

        /// <summary>
        /// Scans all 32 mask bits from bit 0 upward. nMaxDwnSlots ends as the index of the highest
        /// set bit plus one, and nDwnCount as the number of set bits. For example, DNMASK0 = 0x05
        /// with the other bytes 0 sets bits 0 and 2, which returns 3 with a count of 2.
        /// </summary>
        public int GetMaxDwnSlotsFromMask(ref int nDwnCount)
        {
            int nMaxDwnSlots = 0;
            int[] nDnMask = new int[4];
            bool isFirst = false;
        
            nDnMask[0] = oProperties.nCTLRegister.nREG_AD242X0_DNMASK0;
            nDnMask[1] = oProperties.nCTLRegister.nREG_AD242X0_DNMASK1;
            nDnMask[2] = oProperties.nCTLRegister.nREG_AD242X0_DNMASK2;
            nDnMask[3] = oProperties.nCTLRegister.nREG_AD242X0_DNMASK3;
            nDwnCount = 0;
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    // The expression is read as mask & (1 << j), because shift binds tighter than
                    // &. The flat bit index is then byte * 8 + bit.
                    if ((nDnMask[i] & 1 << j) != 0)
                    {
                        nMaxDwnSlots = (int)((i * 8) + j);
                        isFirst = true;
                        nDwnCount++;
                    }
                }
            }
            // isFirst only records that some bit was set, so an all-zero mask returns 0 slots
            // rather than 1.
            if (isFirst)
            {
                nMaxDwnSlots++;
            }
            return nMaxDwnSlots;
        }


        /// <summary>
        /// Bit 0x80 of LDNSLOTS is the flag that SetRespOffset also tests to choose between the
        /// mask-based and the slot-count downstream path.
        /// </summary>
        public bool IsDwnMaskUsed()
        {
            if ((oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x80) != 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same scan as the downstream version, applied to the four UPMASK bytes. For example,
        /// UPMASK1 = 0x01 alone gives bit index 8, so it returns 9 with a count of 1.
        /// </summary>
        public int GetMaxUpSlotsFromMask(ref int nUpCount)
        {
            int nMaxUpSlots = 0;
            int[] nUpMask = new int[4];
            bool isFirst = false;
        
            nUpMask[0] = oProperties.nCTLRegister.nREG_AD242X0_UPMASK0;
            nUpMask[1] = oProperties.nCTLRegister.nREG_AD242X0_UPMASK1;
            nUpMask[2] = oProperties.nCTLRegister.nREG_AD242X0_UPMASK2;
            nUpMask[3] = oProperties.nCTLRegister.nREG_AD242X0_UPMASK3;
            nUpCount = 0;
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    if ((nUpMask[i] & 1 << j) != 0)
                    {
                        nMaxUpSlots = (int)((i * 8) + j);
                        isFirst = true;
                        nUpCount++;
                    }
                }
            }
            if (isFirst)
            {
                nMaxUpSlots++;
            }

            return nMaxUpSlots;
        }

        /// <summary>
        /// Splits the int back into the four mask bytes, lowest byte first, so
        /// SetDNMask(GetDNMask()) leaves the registers unchanged.
        /// </summary>
        public void SetDNMask(int MaskDN)
        {
            oProperties.nCTLRegister.nREG_AD242X0_DNMASK0 = (ushort)(MaskDN & 0xFF);
            oProperties.nCTLRegister.nREG_AD242X0_DNMASK1 = (ushort)((MaskDN & 0xFF00) >> 8);
            oProperties.nCTLRegister.nREG_AD242X0_DNMASK2 = (ushort)((MaskDN & 0xFF0000) >> 16);
            oProperties.nCTLRegister.nREG_AD242X0_DNMASK3 = (ushort)((MaskDN & 0xFF000000) >> 24);
        }

        /// <summary>
        /// Builds the upstream mask the same way as GetDNMask, with UPMASK0 as the low byte;
        /// SetUPMask is its inverse.
        /// </summary>
        public int GetUPMask() 
        {
            return (oProperties.nCTLRegister.nREG_AD242X0_UPMASK0 |
            (oProperties.nCTLRegister.nREG_AD242X0_UPMASK1 << 8) |
            (oProperties.nCTLRegister.nREG_AD242X0_UPMASK2 << 16) |
            (oProperties.nCTLRegister.nREG_AD242X0_UPMASK3 << 24));
        }

        /// <summary>
        /// Stores byte 0 of MaskUP in UPMASK0 through byte 3 in UPMASK3. For example, 0x00000300
        /// writes 0x03 to UPMASK1 and zero to the rest.
        /// </summary>
        public void SetUPMask(int MaskUP)
        {
            oProperties.nCTLRegister.nREG_AD242X0_UPMASK0 = (ushort)(MaskUP & 0xFF);
            oProperties.nCTLRegister.nREG_AD242X0_UPMASK1 = (ushort)((MaskUP & 0xFF00) >> 8);
            oProperties.nCTLRegister.nREG_AD242X0_UPMASK2 = (ushort)((MaskUP & 0xFF0000) >> 16);
            oProperties.nCTLRegister.nREG_AD242X0_UPMASK3 = (ushort)((MaskUP & 0xFF000000) >> 24);
        }

        /// <summary>
        /// True when the downstream mask reaches past the end of the data tunnel, which starts at
        /// DTDNOFFS and spans the DTSLOTS low-nibble count. For example, a highest mask bit of 9
        /// gives 10; DTDNOFFS 4 with 3 tunnel slots gives 7; 10 &gt; 7 returns true.
        /// </summary>
        public Boolean IsDtDnOffsetPartOfMask()
        {
            int nDwnCount = 0;
            int nDTOffset = oProperties.nDataTunlRegister.nREG_A2B_DTDNOFFS;
            // The low nibble of DTSLOTS holds the downstream tunnel slot count, and the high
            // nibble holds the upstream count used in IsDtUpOffsetPartOfMask.
            int nDtSlot = (oProperties.nDataTunlRegister.nREG_A2B_DTSLOTS & 0x0F);
            if (GetMaxDwnSlotsFromMask(ref nDwnCount) > (nDTOffset + nDtSlot))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Upstream counterpart of IsDtDnOffsetPartOfMask: compares the upstream mask span against
        /// DTUPOFFS plus the upstream tunnel slot count.
        /// </summary>
        public Boolean IsDtUpOffsetPartOfMask()
        {
            int nUpCount = 0;
            int nDTOffset = oProperties.nDataTunlRegister.nREG_A2B_DTUPOFFS;
            // Takes the high nibble of DTSLOTS; for example, 0x35 gives 3 upstream tunnel slots.
            int nDtSlot = ((oProperties.nDataTunlRegister.nREG_A2B_DTSLOTS & 0xF0) >> 0x04);
            if (GetMaxUpSlotsFromMask(ref nUpCount) > (nDTOffset + nDtSlot))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Maps DTCFG bits to one of three fixed strings. Any exception while reading the registers
        /// is caught and also reported as "NoTunnel".
        /// </summary>
        public string GetTunnelPosition()
        {
            try
            {
                // Bit 0x2 is tested before bit 0x4, so a value with both set reports "MainPath".
                if ((oProperties.nDataTunlRegister.nREG_A2B_DTCFG & 0x0002) != 0)
                {
                    return "MainPath";
                }
                else if ((oProperties.nDataTunlRegister.nREG_A2B_DTCFG & 0x0004) != 0)
                {
                    return "ISOPath";
                }

                return "NoTunnel";
            }
            catch
            {
                return "NoTunnel";
            }
        }

        /// <summary>
        /// For a slave, both counts come from counting set bits in the downstream and upstream
        /// masks. For any other node type, the downstream count is 0 and the upstream count is the
        /// raw UPSLOTS register.
        /// </summary>
        public void GetTxSlotCount(out int DNCount, out int UPCount)
        {
            if (eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
            {
                DNCount = 0;
                UPCount = 0;
                int[] smask = new int[4];
                int[] rmask = new int[4];
                smask[0] = oProperties.nCTLRegister.nREG_AD242X0_DNMASK0;
                smask[1] = oProperties.nCTLRegister.nREG_AD242X0_DNMASK1;
                smask[2] = oProperties.nCTLRegister.nREG_AD242X0_DNMASK2;
                smask[3] = oProperties.nCTLRegister.nREG_AD242X0_DNMASK3;

                rmask[0] = oProperties.nCTLRegister.nREG_AD242X0_UPMASK0;
                rmask[1] = oProperties.nCTLRegister.nREG_AD242X0_UPMASK1;
                rmask[2] = oProperties.nCTLRegister.nREG_AD242X0_UPMASK2;
                rmask[3] = oProperties.nCTLRegister.nREG_AD242X0_UPMASK3;

                // Counts set bits by testing bit 0 and shifting right eight times per byte. For
                // example, a mask byte of 0x0B adds 3.
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        DNCount += (smask[i] & 1);
                        smask[i] >>= 1;

                        UPCount += (rmask[i] & 1);
                        rmask[i] >>= 1;
                    }
                }
            }
            else
            {
                DNCount = 0;
                UPCount = oProperties.nCTLRegister.nREG_A2B_UPSLOTS;
            }

            return;
        }

        /// <summary>
        /// For a slave, sums the local upstream slots and the low seven bits of LDNSLOTS; bit 0x80
        /// is the mask-mode flag, not part of the count. Other node types use DNSLOTS directly.
        /// </summary>
        public int GetRxSlotTotalCount()
        {
            if (eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
            {
                // For example, LUPSLOTS 2 with LDNSLOTS 0x84 gives 2 + 4 = 6.
                return (oProperties.nCTLRegister.nREG_A2B_LUPSLOTS + (oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x7F));
            }
            else
            {
                return oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
            }
        }

        /// <summary>
        /// Unlike GetRxSlotTotalCount, it adds each direction's offset and takes the larger side
        /// instead of the sum. For example, LUPSLOTS 2 + UPOFFSET 1 = 3 and LDNSLOTS 0x84 → 4 +
        /// DNOFFSET 0 = 4, so it returns 4.
        /// </summary>
        public int GetRxSlotCountFromFrameBuffer()
        {
            if (eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
            {
                int nSlvRxUpCount = (oProperties.nCTLRegister.nREG_A2B_LUPSLOTS + oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET);
                int nSlvRxDnCount = ((oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x7F) + oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET);
                return Math.Max(nSlvRxUpCount, nSlvRxDnCount);  //AD2428W-287 
            }
            else
            {
                return oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
            }
        }


        /// <summary>
        /// Returns the TDM channel count times the per-channel input multiplier read from I2SCFG,
        /// plus slots from the PDM inputs. For example, if the I2SCFG field reads 1 with 8 TDM
        /// channels and PDM adds nothing, the result is 8.
        /// </summary>
        public int GetRxMaxSlotsToFrameBuffer()
        {
            int bits = 0;

            // AD243x parts read a three-bit I2SCFG field (mask 0x70, position 4). Other parts add
            // two separate one-bit fields at positions 4 and 5.
            if(IsDemeter())
            {
                bits = ADI_A2B_REG_UTILITY.GetRegfield(oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, 0x70, 4);
            }
            else
            {
                bits = ADI_A2B_REG_UTILITY.GetRegfield(oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, 0x10, 4) + ADI_A2B_REG_UTILITY.GetRegfield(oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, 0x20, 5);
                
                //Bits is now populated with count of input slots configured.
            }
            
            // The PDM-enable flag is taken from bit 0 of PDMCTL and scales the left-side count;
            // when it reads 0, LeftSlots is 0.
            ushort pdmInEn = ADI_A2B_REG_UTILITY.GetRegfield( oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL, 0x0001, 0);

            int LeftSlots = 0;
            int RightSlots = 0;

            int SlotsPerLeftPDMIn = ADI_A2B_REG_UTILITY.GetRegfield( oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL, 0x0004, 2);
            int LeftPDMDivisor = ADI_A2B_REG_UTILITY.GetRegfield( oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL, 0x0002, 1) + 1;
            
            int SlotsPerRightPDMIn = ADI_A2B_REG_UTILITY.GetRegfield( oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL, 0x0008, 3) + 1;

            LeftSlots = pdmInEn * LeftPDMDivisor;
            // RightSlots is the field at mask 0x4 times one more than the field at mask 0x8, so it
            // is 0 whenever the 0x4 field is 0.
            RightSlots = SlotsPerLeftPDMIn * SlotsPerRightPDMIn;

            int pdmInSlots = LeftSlots+RightSlots;

            return ((GetTDMCh() * bits) + pdmInSlots);
        }

        /// <summary>
        /// The transmit-side counterpart: the TDM channel count times a multiplier from the low
        /// I2SCFG bits. AD243x parts use a three-bit field at mask 0x07; other parts add the
        /// one-bit fields at bits 0 and 1, which is also the pin count NumTxPins gives.
        /// </summary>
        public int GetTxMaxSlotsFromFrameBuffer()
        {
            int bits;
            if(IsDemeter() == true)
            {
                bits = ADI_A2B_REG_UTILITY.GetRegfield(oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, 0x07, 0);
            }
            else
            {
                bits = ADI_A2B_REG_UTILITY.GetRegfield(oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, 0x01, 0) + ADI_A2B_REG_UTILITY.GetRegfield(oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG, 0x02, 1);
            }

            return (GetTDMCh()*bits);
        }

        /// <summary>
        /// The low three bits of I2SGCFG index the table, so the index is always 0–7 and stays in
        /// range. For example, a value of 3 gives 12 channels.
        /// </summary>
        public int GetTDMCh()
        {
            int cfgVal = oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x7;
            byte[] chVals = {2,4,8,12,16,20,24,32};

            return chVals[cfgVal];
        }

        /// <summary>
        /// Only bit 0x10 of I2SGCFG matters: clear gives 32, set gives 16.
        /// </summary>
        public int GetTDMWidth()
        {
            int tdmWidth = 32;
            if ((oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x10) == 0x0)
            {
                tdmWidth = 32;
            }
            else
            {
                tdmWidth = 16;
            }
            return tdmWidth;
        }

        /// <summary>
        /// Always sets ConservRespOffset from the TDM channel setting and bit 0x10 of I2SGCFG.
        /// AccurateRespOffset starts at 252 and is lowered to that same offset only in the pin and
        /// slot cases below. For example, I2SGCFG 0x00 gives 2 channels and 0xF5; with two
        /// non-interleaved Tx pins and nSlotDn 3, 3 % 2 = 1, so AccurateRespOffset becomes 0xF5.
        /// </summary>
        public void SetRespOffset()
        {
            int offset = 0xEE; //Safe value is 238.
            // This default stays whenever the method returns early or no later case matches.
            BWInfo.AccurateRespOffset = 252;
            int ch = 2;
            // Only the 2- and 4-channel settings choose by bit 0x10. Every other channel setting
            // gives 0xF8 in both branches.
            switch (oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x07)
            {
                case 0:
                    ch = 2;
                    if ((oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x10) == 0x0)
                        offset = 0xF5;  //Safe value is 245.
                    else
                        offset = 0xEE;  //Safe value is 238.
                    break;
                case 1:
                    ch = 4;
                    if ((oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x10) == 0x0)
                        offset = 0xF8;  //Safe value is 248.
                    else
                        offset = 0xF5;  //Safe value is 245.
                    break;
                case 2:
                    ch = 8;
                    if ((oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x10) == 0x0)
                        offset = 0xF8;  //Safe value is 248.
                    else
                        offset = 0xF8;  //Safe value is 248.
                    break;
                case 3:
                    ch = 12;
                    if ((oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x10) == 0x0)
                        offset = 0xF8;  //Safe value is 248.
                    else
                        offset = 0xF8;  //Safe value is 248.
                    break;
                case 4:
                    ch = 16;
                    if ((oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG & 0x10) == 0x0)
                        offset = 0xF8;  //Safe value is 248.
                    else
                        offset = 0xF8;  //Safe value is 248.
                    break;
                case 5:
                    ch = 20;
                    offset = 0xF8; //Safe value is 248.
                    break;
                case 6:
                    ch = 24;
                    offset = 0xF8; //Safe value is 248.
                    break;
                case 7:
                    ch = 32;
                    offset = 0xF8; //Safe value is 248.
                    break;
            }

            // Stored before any early return, so the conservative value is set even when the
            // accurate one keeps its default.
            BWInfo.ConservRespOffset = offset;
            int nTxSlotcnt;
            int nTxSlotUp;
            this.GetTxSlotCount(out nTxSlotcnt, out nTxSlotUp);
            int nSlotDn;
            // The out values from GetTxSlotCount are the downstream mask count (nTxSlotcnt) and
            // the upstream count (nTxSlotUp). Without mask mode, the downstream total instead uses
            // LDNSLOTS plus BCDNSLOTS plus the upstream count.
            if ((oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x80) == 0x00) //This is used only to calcaute the accurate response offset.. When mask mode, calc with masks..
            {
                nSlotDn = (oProperties.nCTLRegister.nREG_A2B_LDNSLOTS + oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS + nTxSlotUp);
            }
            else
            {
                nSlotDn = (nTxSlotcnt + nTxSlotUp);
            }
            //Master should always use 248... Master response time is always 57 cycle.
            //So if you use value less than 0xF8, than slave will not respond for master in time.
            if (nTxSlotUp == 0)
                return;

            // The method also returns before this point when the upstream transmit count is 0.
            // With no Tx pins it returns here; both cases leave AccurateRespOffset at 252.
            if (NumTxPins == 0)
            {
                return; //Valid slot, with 0 pins is not possible, coldfire would already have flagged error.
            }

            // With a single pin and more than one downstream slot, the default 252 is kept.
            if ((NumTxPins == 1) && (nSlotDn > 1))
            {
                return; //For Chiron with one pin only slot1 is transmitted.
            }
            // The two-pin case depends on interleave. Without interleave, the conservative offset
            // applies when nSlotDn modulo the channel count is 1. With interleave, it applies only
            // when both transmit counts are exactly 1.
            if (NumTxPins == 2)
            {
                if (TxInterleave == false)
                {
                    // For example, 8 channels and nSlotDn 9 give 9 % 8 = 1, so the conservative
                    // offset is used; nSlotDn 10 keeps 252.
                    if ((nSlotDn % ch) == 1)
                    {
                        BWInfo.AccurateRespOffset = offset;
                    }
                }
                else
                {
                    if ((nTxSlotcnt == 1) && (nTxSlotUp == 1))
                        BWInfo.AccurateRespOffset = offset;
                }
            }
            else if ((NumTxPins == 1)) //Balius and AD241x.
            {
                // Reached only with one pin and nSlotDn of at most 1; the offset then applies if
                // exactly one upstream slot is transmitted.
                if (nTxSlotUp == 1)
                    BWInfo.AccurateRespOffset = offset;
            }
        }

        /// <summary>
        /// Counts how many of I2SCFG bits 0x1 and 0x2 are set, so the result is always 0, 1 or 2.
        /// </summary>
        public int NumTxPins
        {
            get
            {
                return (((oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x1) > 0) ? (1) : (0)) + (((oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x2) > 0) ? (1) : (0));
            }
        }

        /// <summary>
        /// True when bit 0x4 of I2SCFG is set; only the two-pin case of SetRespOffset reads it.
        /// </summary>
        public bool TxInterleave
        {
            get
            {
                return ((oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x4) > 0) ? (true) : (false);
            }
        }

        // this function returns the filled value in the dictionary aA2BAddrRegValMap.
        public UInt32 a2b_getRegval(uint RegAddr)
        {
            // Indexes the map directly, so an address not in the map throws KeyNotFoundException.
            // The overload below returns false with 0 instead.
            return aA2BAddrRegValMap[RegAddr].nCurrRegVal;
        }

        /// <summary>
        /// Safe-lookup variant: on a missing address it sets RegVal to 0 and returns false rather
        /// than throwing.
        /// </summary>
        public bool a2b_getRegval(uint RegAddr, out uint RegVal)
        {
            if (aA2BAddrRegValMap.ContainsKey(RegAddr) == true)
            {
                RegVal = aA2BAddrRegValMap[RegAddr].nCurrRegVal;
                return true;
            }

            RegVal = 0;
            return false;
        }

        // A2B reg value Setter based on Address
        public void a2b_setRegval(uint RegAddr, UInt32 nRegVal, uint nTags = 0x00)
        {
            // Tags are placed from bit 8 upward. For example, nTags 0x01 with nRegVal 0x12 stores
            // 0x112 in the map. The default of 0 stores the value unchanged.
            nRegVal = ((nTags << 8) | nRegVal);
            // The map is updated before the field search, so the map holds the new value even when
            // no matching node field is found.
            aA2BAddrRegValMap[RegAddr].nCurrRegVal = nRegVal;

            //Saving Values to nodes 
            FieldInfo[] nRegFieldsInfo = this.oProperties.GetType().GetFields();
            // Walks each register group held in oProperties and looks inside it for a field named
            // after the map entry. The first group that has one receives the value, and the method
            // returns at once.
            foreach (var item in nRegFieldsInfo)
            {
                object oValue = item.GetValue(this.oProperties);
                
                //Register Names in the NodeMap have nReg prefix. A2b_SetReg function is generic,
                //Since Node Properties Regs have nReg and DSP has n prefix for registers.
                string sRegNamePrefix = "nReg" + aA2BAddrRegValMap[RegAddr].sRegName;
                // GetField matches case-sensitively, so the field must be spelled exactly "nReg"
                // plus sRegName. The field gets the value cast to ushort, which keeps only its low
                // 16 bits.
                FieldInfo regField = oValue.GetType().GetField(sRegNamePrefix);
                if (regField != null)
                {
                    regField.SetValue(oValue, (ushort)nRegVal);
                    return;
                }

                // Second try within the same group, using the plain "n" prefix, before the search
                // moves on to the next group.
                sRegNamePrefix = "n" + aA2BAddrRegValMap[RegAddr].sRegName;
                regField = oValue.GetType().GetField(sRegNamePrefix);
                if (regField != null)
                {
                    regField.SetValue(oValue, (ushort)nRegVal);
                    return;
                }
            }
        }

        // A2B reg field Setter based on Address and Mask and shift value
        public void a2b_setRegfield(uint RegAddr, int Val, uint mask, uint position)
        {
            // Read-modify-write: clears the bits in mask, then ORs in Val shifted to position. For
            // example, current 0x35, mask 0x0C, position 2 and Val 2 give (0x35 & ~0x0C) | 0x08 =
            // 0x39.
            UInt32 nRegVal = aA2BAddrRegValMap[RegAddr].nCurrRegVal;
            // Val is shifted but not masked, so the caller must pass a value that fits the field.
            nRegVal = ((nRegVal & ~mask) | (UInt32)(Val << (int)position));

            a2b_setRegval(RegAddr, nRegVal);
        }

        /// <summary>
        /// Reverse of a2b_setRegval: copies every register field of every group in oProperties into
        /// the map's current values. Each field is looked up with a linear scan of the map by
        /// register name, so the cost grows with fields times map entries.
        /// </summary>
        public void a2b_LoadReg()
        {
            //Load the Current A2B register values from Nodes to Database.
            FieldInfo[] nRegFieldsInfo = this.oProperties.GetType().GetFields();
            foreach (var item in nRegFieldsInfo)
            {
                object oValue = item.GetValue(this.oProperties);
                FieldInfo[] nRegInfo = oValue.GetType().GetFields();
                foreach (var regField in nRegInfo)
                {
                    if (regField != null)
                    {
                        string RegName = regField.Name;
                        string sharcprefix = "nReg";
                        // Names containing "nReg" lose their first four characters; other names
                        // containing "n" lose only their first character. The rest is then
                        // compared exactly with sRegName.
                        if(RegName.Contains(sharcprefix))
                        {
                            RegName = RegName.Remove(0, sharcprefix.Length);

                            // FirstOrDefault yields a default pair with a null Value when no entry
                            // has that name, so such fields are skipped.
                            var value = (aA2BAddrRegValMap.FirstOrDefault(x => x.Value.sRegName == RegName));

                            if (value.Value != null)
                            {
                                UInt32 RegAddress = value.Key;
                                // The unboxing cast requires the field to hold a ushort; a field
                                // of any other type throws InvalidCastException here.
                                aA2BAddrRegValMap[RegAddress].nCurrRegVal = (ushort)regField.GetValue(oValue);
                            }
                        }
                        else if (RegName.Contains("n"))
                        {
                            // Fallback for fields without the "nReg" text: one leading character
                            // is dropped before the map lookup.
                            sharcprefix = "n";
                            RegName = RegName.Remove(0, sharcprefix.Length);

                            var value = (aA2BAddrRegValMap.FirstOrDefault(x => x.Value.sRegName == RegName));

                            if (value.Value != null)
                            {
                                UInt32 RegAddress = value.Key;
                                aA2BAddrRegValMap[RegAddress].nCurrRegVal = (ushort)regField.GetValue(oValue);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the map's reset value for one address into the matching node field. It uses the
        /// same group-by-group, "nReg"-then-"n" search as a2b_setRegval, but leaves the map's
        /// current value unchanged.
        /// </summary>
        public void a2b_LoadResetValuesFromDbToNode(uint RegAddr)
        {
            uint ResetValue = aA2BAddrRegValMap[RegAddr].nResetRegVal;

            //Registers don't have nSHARCReg_ Prefix. To be successful in assigning reset value we are using register prefix.
            FieldInfo[] nRegFieldsInfo = this.oProperties.GetType().GetFields();
            FieldInfo regField;
            // The address is looked up in the map inside the loop, so an unknown address throws
            // KeyNotFoundException on the first group.
            foreach (var item in nRegFieldsInfo)
            {
                string sharcPrefix = "nReg";
                object oValue = item.GetValue(this.oProperties);
                string RegName = sharcPrefix + aA2BAddrRegValMap[RegAddr].sRegName;
                regField = oValue.GetType().GetField(RegName);
                if (regField != null)
                {
                    regField.SetValue(oValue, (ushort)ResetValue);
                    return;
                }

                sharcPrefix = "n";
                RegName = sharcPrefix + aA2BAddrRegValMap[RegAddr].sRegName;
                regField = oValue.GetType().GetField(RegName);
                if (regField != null)
                {
                    regField.SetValue(oValue, (ushort)ResetValue);
                    return;
                }
            }
        }

        /// <summary>
        /// Resets one register in both places: the map's current value is set to its reset value,
        /// and the same value is then pushed into the node field.
        /// </summary>
        public void a2b_ResetDbValues(uint RegAddr)
        {
            aA2BAddrRegValMap[RegAddr].nCurrRegVal = (aA2BAddrRegValMap[RegAddr].nResetRegVal);
            this.a2b_LoadResetValuesFromDbToNode(RegAddr);
        }
    }

    /// <summary>
    /// Plain serializable holder of system debug switches; the constructor turns every flag off and
    /// sets the I2C rate to 0.
    /// </summary>
    [Serializable]
    public class ADI_A2B_SYSTEM_DEBUG_SETTINGS
    {
        public Boolean bBeepOnError;
        public Boolean bToggleOpticalSig;
        public Boolean bLED9;
        public Boolean bSaveInEEPROM;
        public int nI2CRate;

        public ADI_A2B_SYSTEM_DEBUG_SETTINGS()
        {
            bBeepOnError = false;
            bToggleOpticalSig = false;
            bLED9 = false;
            bSaveInEEPROM = false;
            nI2CRate = 0;
        }
    }

    /// <summary>
    /// Serializable line-fault options. By default, line-fault diagnosis and auto-apply are on, the
    /// other flags are off, the critical-attempt count is 0 and RediscoveryInterval is 100.
    /// </summary>
    [Serializable]
    public class ADI_A2B_LINE_FAULT_SETTINGS
    {
        public Boolean bEnableLineFaultDiag;
        public Boolean bEnablePostDiscFaultDiag;
        public Boolean bAutoDiscoveryOnPDFault;
        public Boolean bAutoDiscforInDiscFault;
        public int nNumAttemptsCritical;
        public int RediscoveryInterval;
        public Boolean bAutoApplySettings;

        public ADI_A2B_LINE_FAULT_SETTINGS()
        {
            bEnableLineFaultDiag = true;
            bEnablePostDiscFaultDiag = false;
            bAutoDiscoveryOnPDFault = false;
            bAutoDiscforInDiscFault = false;
            bAutoApplySettings = true;
            nNumAttemptsCritical = 0;
            RediscoveryInterval = 100;
        }
    }

    /// <summary>
    /// Serializable trace options. The two flag arrays each have 16 entries, all false at
    /// construction.
    /// </summary>
    [Serializable]
    public class ADI_A2B_STACK_DEBUG_SETTINGS
    {
        public Boolean bTrace;
        public Boolean bSeqChart;
        public Boolean[] TraceLevel;
        public Boolean[] TraceDomain;
        /// <summary>
        /// Not set by the constructor, so it stays null until a caller assigns it.
        /// </summary>
        public string FilePath;

        public ADI_A2B_STACK_DEBUG_SETTINGS()
        {
            bTrace = false;
            bSeqChart = false;
            TraceLevel = new Boolean[16];
            TraceDomain = new Boolean[16];
        }
    }

#endregion

}
