/*
 * Builds the text of a C bus-configuration source by appending fragments from GlobalStringDefines
 * onto strings passed by ref, keeping definitions in one buffer and extern declarations in
 * another. ExportBusConfigCFileNew drives the export: GetBCFHeader builds the banner,
 * GetCompressedBCF fills both buffers when compression is enabled, and the joined text is written
 * or appended to the C file depending on nCurrBCFIndex. Both GetCompressedBCF and the export's
 * tail remove the target-properties entry from the shared A2BGraph, walk the graph, then insert
 * the entry back at the same index. The array helpers come in pairs, one overload naming instances
 * with a BCF index and one without, and GetCompressedBCF picks between them by bSuperBCFEnable.
 * GetCompressedBDD encodes the network built from the graph and prints it as a hex byte array.
 */
using System;
using Analog.BaseLib.IC;
using Analog.SStudioScripting;
using System.Collections;
using CyUSB;
using Analog.BaseLib.Channel;
using A2B.NodeProperties;
using A2B.utility;
using A2BAnalyzer;


namespace A2B
{
    public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
    {
        /************************************************************************/
        /*  Function Name  : AddSuperBCDStruct                                  */
        /*  Input          : string * target string, 
         *                   string * target to append external declarations, 
         *                   integer value of the size of the array, 
         *                   integer value of default array index                  
         *                   boolean to select compression mode or non compression mode  */
        /*  Output         : string datContent appended with default BDD structure */
        /*  Through        :                                                     */
        /*  Description    : Add BDD Structure to string buffer with Indices     */
        /************************************************************************/
        public void AddSuperBCDStruct(ref string datContent, ref string ExternDec, int nMaxBCF, int nDefaultBCDindex, bool bCompression)
        {
            // Everything is appended to datContent in a fixed order: comment, declaration, node
            // property struct, sized descriptor, array declaration, the instance list, then the
            // default index and section end.
            datContent += GlobalStringDefines.COMMENT;
            // bCompression selects both the opening declaration here and, in the loop below, which
            // instance names and extern lines are produced, so the list and the externs always use
            // the same naming scheme.
            if (false == bCompression)
            {
                datContent += GlobalStringDefines.STATIC_NETS_DECL;
            }
            else
            {
                datContent += GlobalStringDefines.STATIC_BDD_DECL;
            }


            datContent += GlobalStringDefines.STATIC_NODE_PROP_STRUCT;
            // The array size is written from nMaxBCF, the same bound the loop below uses, so the
            // declared size matches the entry count; for nMaxBCF = 3 the size is 3 and the list
            // holds entries 0, 1 and 2.
            datContent += GlobalStringDefines.STATIC_BDD_DESC + nMaxBCF + GlobalStringDefines.STATIC_END;
            datContent += GlobalStringDefines.STATIC_BDD_DECL_ARR;
            datContent += GlobalStringDefines.STATIC_BDD_INST_ARR;

            // Each index i adds a name ending in i to the list and an extern line for the same
            // name to ExternDec, so the list can refer to instances defined elsewhere.
            string tempString = GlobalStringDefines.START;
            for (int i = 0; i < nMaxBCF; i++)
            {
                if (true == bCompression)
                {
                    tempString += GlobalStringDefines.STATIC_ADI_BDD + i;
                    ExternDec += GlobalStringDefines.STATIC_EXTERN_ADI_BDD + i + GlobalStringDefines.TERMINATOR;
                }
                else
                {
                    tempString += GlobalStringDefines.STATIC_NETS_INSTANCE + i;
                    ExternDec += GlobalStringDefines.STATIC_EXTERN_NETS_INST + i + GlobalStringDefines.TERMINATOR;
                }
                // The separator is skipped after the last entry; for nMaxBCF = 3 two separators
                // are written. With nMaxBCF = 0 the loop does nothing, giving an empty list and no
                // extern lines.
                if (i != nMaxBCF - 1)
                    tempString += GlobalStringDefines.SEPERATOR;
            }
            datContent += tempString + GlobalStringDefines.END;
            datContent += GlobalStringDefines.STATIC_DEFAULT_BDD_MARK;
            // nDefaultBCDindex is written as given; nothing here checks it against nMaxBCF.
            datContent += GlobalStringDefines.STATIC_DEFAULT_BDD_INDEX + nDefaultBCDindex + GlobalStringDefines.STATIC_DEFAULT_BDD_END;
            datContent += GlobalStringDefines.SECTION_END;
        }

        /************************************************************************/
        /*  Function Name  : AddChainConfigArray                                */
        /*  Input          : string * target string, byte value for the number of nodes in the chain, integer value of index in the BDD */
        /*  Output         : string datContent appended with master chain config*/
        /*  Through        :                                                     */
        /*  Description    : Inserts the index from the BDD array from the external file
                             instance declaration as a mt_chain_config_t array  */
        /************************************************************************/
        public void AddChainConfigArray(ref string datContent, byte nNumMasterNode, int nCurrBCFIndex)
        {
            // Each element names the chain config instance of BCF nCurrBCFIndex followed by
            // element index i; for nCurrBCFIndex = 2 and two masters the elements refer to BCF 2
            // entries 0 and 1.
            string temString = GlobalStringDefines.START_NE;
            for (int i = 0; i < nNumMasterNode; i++)
            {
                temString += GlobalStringDefines.STATIC_MASTER_CHAIN_CONFIG_INST
                    + nCurrBCFIndex
                    + GlobalStringDefines.STATIC_MASTER_CHAIN_CONFIG_INDX + i;

                // No separator after the last element; a count of 0 produces only the START_NE and
                // END_NE tokens.
                if (i != nNumMasterNode - 1)
                    temString += GlobalStringDefines.SEPERATOR;

            }
            datContent += temString + GlobalStringDefines.END_NE;
        }

        /// <summary>
        /// Same list as the overload above, but each element names only the extern chain config
        /// instance i, with no BCF index.
        /// </summary>
        public void AddChainConfigArray(ref string datContent, byte nNumMasterNode)
        {
            string temString = GlobalStringDefines.START_NE;
            for (int i = 0; i < nNumMasterNode; i++)
            {
                temString += GlobalStringDefines.STATIC_MASTER_CHAIN_CONFIG_EXTERN_INST + i;

                if (i != nNumMasterNode - 1)
                    temString += GlobalStringDefines.SEPERATOR;

            }
            datContent += temString + GlobalStringDefines.END_NE;
        }
        /************************************************************************/
        /*  Function Name  : AddTargetPeriArray                                 */
        /*  Input          : string * target string,
                             uint * the target count,
                             integer value for current chain index              */                  
        /*  Output         : string datContent appended with current 
                             target peripheral array reference index which points to the
                             current c array instance                            */
        /*  Through        :                                                     */
        /*  Description    : Appends a reference to the BCD data array instance content*/
        /************************************************************************/
        public void AddTargetPeriArray(ref string datContent, uint nConnectedToCount, int nCurrBCFIndex)
        {
            // Builds one reference per connected peripheral of BCF nCurrBCFIndex; for a count of 3
            // the references end in indices 0, 1 and 2.
            string temString = GlobalStringDefines.START;
            for (int i = 0; i < nConnectedToCount; i++)
            {
                temString += GlobalStringDefines.STATIC_TARGET_PERI_CONFIG_INST
                    + nCurrBCFIndex
                    + GlobalStringDefines.STATIC_TARGET_PERI_CONFIG_INDX + i;
                // The loop only runs when nConnectedToCount is at least 1, so the unsigned
                // subtraction here never wraps below zero.
                if (i != nConnectedToCount - 1)
                    temString += GlobalStringDefines.SEPERATOR;
            }

            // With no connected peripherals the built string is discarded and the fixed
            // unconnected-array text is emitted instead of an empty list.
            if (0 == nConnectedToCount)
            {
                datContent += GlobalStringDefines.STATIC_UN_CONNECTED_ARR;
            }
            else
                datContent += temString + GlobalStringDefines.END_PERI;
        }

        /// <summary>
        /// Same as the overload above, but each element names extern peripheral instance i with no
        /// BCF index; a count of 0 again yields the unconnected-array text.
        /// </summary>
        public void AddTargetPeriArray(ref string datContent, uint nConnectedToCount)
        {
            string temString = GlobalStringDefines.START;
            for (int i = 0; i < nConnectedToCount; i++)
            {
                temString += GlobalStringDefines.STATIC_TARGET_PERI_CONFIG_EXTERN_INST + i;
                if (i != nConnectedToCount - 1)
                    temString += GlobalStringDefines.SEPERATOR;
            }

            if (0 == nConnectedToCount)
            {
                datContent += GlobalStringDefines.STATIC_UN_CONNECTED_ARR;
            }
            else
                datContent += temString + GlobalStringDefines.END_PERI;
        }

        /************************************************************************/
        /*  Function Name  : AddSlaveConfigArray                                */
        /*  Input          : string * target string,
                             ushort * the number of slaves connected,
                             integer value for current chain index,
                             integer value for current BCF index                 */
        /*  Output         : string SlaveConfig appended with the slave
                             node array references of the chain                  */
        /*  Through        :                                                     */
        /*  Description    : Appends a reference to the BCD data array instance content*/
        /************************************************************************/
        public void AddSlaveConfigArray(ref string SlaveConfig, UInt16 nSlavesConnectedToCount, int nChainIndex, int nCurrBCFIndex)
        {
            // Appends references straight onto SlaveConfig without opening or closing tokens, so
            // the caller supplies the surrounding brackets. Each reference combines BCF index,
            // chain index and slave index; for BCF 1, chain 0 and two slaves it names slaves 0 and
            // 1 of chain 0 in BCF 1. A count of 0 appends nothing.
            for (int i = 0; i < nSlavesConnectedToCount; i++)
            {
                SlaveConfig += GlobalStringDefines.STATIC_MASTER_CHAIN_CONFIG_INST
                    + nCurrBCFIndex
                    + GlobalStringDefines.MASTER_CHAIN_CONFIG_SLAVE_CONTD_ARR
                    + nChainIndex
                    + GlobalStringDefines.MASTER_CHAIN_CONFIG_SLAVE_CONTD_IDX
                    + i;
                if (i != nSlavesConnectedToCount - 1)
                    SlaveConfig += GlobalStringDefines.SEPERATOR;
            }
        }

        /// <summary>
        /// Same as above without the BCF index: each reference names extern slave entry i of chain
        /// nChainIndex.
        /// </summary>
        public void AddSlaveConfigArray(ref string SlaveConfig, UInt16 nSlavesConnectedToCount, int nChainIndex)
        {
            for (int i = 0; i < nSlavesConnectedToCount; i++)
            {
                SlaveConfig += GlobalStringDefines.STATIC_MASTER_CHAIN_CONFIG_SLAVE_EXTERN_ARR
                    + nChainIndex
                    + GlobalStringDefines.MASTER_CHAIN_CONFIG_SLAVE_CONTD_IDX
                    + i;
                if (i != nSlavesConnectedToCount - 1)
                    SlaveConfig += GlobalStringDefines.SEPERATOR;
            }
        }

        /************************************************************************/
        /*  Function Name  : GetCompressedBDD							        */
        /*					Builds a BCD structure from Graph data		   		*/
        /*  Input          : ArrayList * the A2B graph,
                             Int * the position of the target in the graph,
                             String * Prefix to tag to this instance,
                             Int * encode length,                              */
        /*  Output         : String holding the encoded network as a c array    */
        /*  Through        :                                                     */
        /************************************************************************/
        private string GetCompressedBDD(ArrayList A2BGraph, int MasterPosition, string Prefix, ref int EncLength, int nChainIndex, ADI_A2B_TARGET_PROPERTIES tprop)
        {
            // A fixed 4096-byte output buffer for the native encoder; after a successful encode
            // the loop reads the first EncLength bytes, so EncLength is treated as the encoded
            // length.
            byte[] pc_encoded_netlist = new byte[4096];
            string datContent = "";
            bdd_t_Network Network = new bdd_t_Network();
            //Build the network
            GraphUtility.PopulateBDD(ref Network, A2BGraph, MasterPosition, tprop, a2bInterface);

            // Text is produced only when encoding succeeds; otherwise the method returns an empty
            // string.
            if (UnsafeNativeA2BStackMethods.a2b_network_pb2_encode(Network, pc_encoded_netlist, ref EncLength))
            {
                // The array name joins Prefix, the BDD instance text and nChainIndex, so each
                // chain gets its own array.
                datContent += GlobalStringDefines.TAB + Prefix + GlobalStringDefines.BDD_INSTANCE + nChainIndex + GlobalStringDefines.OPEN;
                for (int i = 0; i < EncLength; i++)
                {
                    // Each byte becomes two uppercase hex digits, e.g. 10 becomes 0A, preceded by
                    // a space.
                    datContent += GlobalStringDefines.SPACE + String.Format("{0:X2}", pc_encoded_netlist[i]);
                    // A separator follows every byte except the last.
                    if (i != EncLength - 1)
                        datContent += GlobalStringDefines.SEPERATOR;
                    // A line break follows every eighth byte. For EncLength = 10 the break comes
                    // after byte index 7 and its separator, and byte 9 ends the list with no
                    // separator.
                    if ((i + 1) % 8 == 0)
                    {
                        datContent = datContent + GlobalStringDefines.NEW_LINE;
                    }
                }
                datContent += GlobalStringDefines.CLOSE;
            }
            return datContent;
        }

        /************************************************************************/
        /*  Function Name  : GetCompressedBCF									*/
        /*					Builds a BCD file from Graph data               	*/
        /*  Input          : export_busconfig_params * the bus config parameters,
                             string * the content to append to,
                             string * the external declarations to append to  */
        /*  Output         : None                                                */
        /*  Through        :                                                     */
        /************************************************************************/
        private void GetCompressedBCF(export_busconfig_params BusConfigParams, ref string datContent, ref string ExternDec)
        {
            ADI_A2B_NODE A2bNode;
            ADI_A2B_TARGET_PROPERTIES tprop = null;
            int nTargetPosition = 0;
            // Holds up to four master positions filled by GetMasterNodeCount; the loops below read
            // only the first nMasterNodeDetected entries.
            uint[] anMasterNodePosition = new uint[4];

            // Remove the Target Node from the Graph
            GetTargetPropNodePointer(BusConfigParams, ref tprop, ref nTargetPosition);
            // The target entry is removed before GetMasterNodeCount runs and is only put back at
            // the end, so the master positions are read from, and used to index, the same graph
            // without the target entry.
            BusConfigParams.A2BGraph.RemoveAt(nTargetPosition);

            byte nMasterNodeDetected = 0;
            GetMasterNodeCount(BusConfigParams, ref nMasterNodeDetected, ref anMasterNodePosition);

            // Opens the conditional block, then writes the chain count define from the detected
            // master count.
            datContent += GlobalStringDefines.IF_SET;
            datContent += GlobalStringDefines.IF_COMPRESSED;
            datContent += GlobalStringDefines.IF_CHAIN;

            datContent += GlobalStringDefines.STATIC_DEC_CHAIN_CNT + nMasterNodeDetected + GlobalStringDefines.STATIC_DEF_END;

            datContent += GlobalStringDefines.STATIC_MASTER_CHAIN_CONFIG_DECL_ARR;
            datContent += GlobalStringDefines.STATIC_MASTER_CHAIN_CONFIG_ARR_START;

            // One reference per master chain, named from the chain index; no separator after the
            // last, and zero masters leaves the array empty.
            for (int i = 0; i < nMasterNodeDetected; i++)
            {
                datContent += GlobalStringDefines.STATIC_MASTER_CHAIN_CONFIG_SLAVE_EXTERN_ARR + i + GlobalStringDefines.STATIC_MASTER_CHAIN_CONFIG_NODES;
                if (i != nMasterNodeDetected - 1)
                    datContent += GlobalStringDefines.SEPERATOR;
            }
            datContent += GlobalStringDefines.STATIC_ARR_CLOSE;
            // Closes the conditional chain block before the per-chain definitions begin.
            datContent += GlobalStringDefines.ELSE;
            datContent += GlobalStringDefines.END_IF_CHAIN;
            datContent += GlobalStringDefines.SECTION_END;

            // For each master chain i this emits a label, a definition with a matching extern
            // line, a size define taken from the master's count of connected slaves, and one
            // reference per slave. For chain 1 with two slaves the references are built from 1_0
            // and 1_1.
            for (int i = 0; i < nMasterNodeDetected; i++)
            {
                uint nPossition = anMasterNodePosition[i];
                A2bNode = (ADI_A2B_NODE)BusConfigParams.A2BGraph[(int)nPossition];
                datContent += GlobalStringDefines.STATIC_CHAIN_CFG_LABEL + i + GlobalStringDefines.STATIC_CHAIN_CFG_LABEL_END;
                datContent += GlobalStringDefines.STATIC_DECL_CHAIN_CFG_ARR + i + GlobalStringDefines.STATIC_START_END;
                ExternDec += GlobalStringDefines.STATIC_DECL_CHAIN_CFG_ARR + i + GlobalStringDefines.STATIC_EXTERN_CHAIN_CFG_END;
                datContent += GlobalStringDefines.END_IF;
                datContent += GlobalStringDefines.STATIC_PERI_CFG_UNITS_ARR_SIZE +
                               A2bNode.nNumSlaveNodesContdToMaster + GlobalStringDefines.STATIC_DEF_END;
                datContent += GlobalStringDefines.STATIC_CHAIN_CFG_INT;
                datContent += GlobalStringDefines.STATIC_CHAIN_CFG_SLAVE_ARR_START;

                for (int j = 0; j < A2bNode.nNumSlaveNodesContdToMaster; j++)
                {
                    datContent += GlobalStringDefines.STATIC_MASTER_CHAIN_CONFIG_SLAVE_EXTERN_ARR + i + GlobalStringDefines.STATIC_UNDERSCORE + j + GlobalStringDefines.STATIC_SLAVE_NODE_REF;
                    // A separator follows every slave reference except the last; a master with no
                    // slaves gives an empty list.
                    if (j != A2bNode.nNumSlaveNodesContdToMaster - 1)
                        datContent += GlobalStringDefines.SEPERATOR;
                }
                datContent += GlobalStringDefines.STATIC_ARR_CLOSE;
                datContent += GlobalStringDefines.SECTION_END;
            }
            // Closes the chain configuration section after every chain has been written.
            datContent += GlobalStringDefines.STATIC_CHAIN_CFG_INT_END;

            // The target peripheral block gets a definition here and a matching extern line, then
            // a peripheral count taken from the target properties.
            datContent += GlobalStringDefines.STATIC_TARGET_PERI_CFG_ARR_DEC;
            ExternDec += GlobalStringDefines.STATIC_EXTERN_TARGET_PERI_CFG_ARR_DEC;
            datContent += GlobalStringDefines.STATIC_TARGET_PERI_CFG_INT;

            datContent += GlobalStringDefines.STATIC_PERI_CNT +
                           tprop.nConnectedToCount + GlobalStringDefines.STATIC_PERI_CNT_END;

            datContent += GlobalStringDefines.STATIC_TARGET_PERI_CFG_UNITS_DECL;
            datContent += GlobalStringDefines.STATIC_PERI_CFG_UNITS_INT_ARR;
            // The super-BCF form names peripherals with the current BCF index; otherwise the
            // extern names without an index are used.
            if (BusConfigParams.bSuperBCFEnable)
                AddTargetPeriArray(ref datContent, tprop.nConnectedToCount, BusConfigParams.nCurrBCFIndex);
            else
                AddTargetPeriArray(ref datContent, tprop.nConnectedToCount);

            datContent += GlobalStringDefines.STATIC_PERI_CFG_EXTERN_UNITS_ARR;

            // A second pass over the same masters emits a peripheral unit block for every slave of
            // every chain.
            for (int i = 0; i < nMasterNodeDetected; i++)
            {
                UInt16 nNodeId;
                uint nPossition = anMasterNodePosition[i];
                A2bNode = (ADI_A2B_NODE)BusConfigParams.A2BGraph[(int)nPossition];

                for (int j = 0; j < A2bNode.nNumSlaveNodesContdToMaster; j++)
                {
                    // The slave looked up is the node whose ID is the master's nID plus j; for nID
                    // 5 and three slaves the IDs 5, 6 and 7 are searched. The sum is cast to
                    // UInt16.
                    nNodeId = (UInt16)(A2bNode.nID + (UInt16)j);
                    int nSlaveNodeIndex = GraphUtility.raldaren_a2b_getSlaveNodeIndex(BusConfigParams.A2BGraph, nNodeId);
                    // The index from raldaren_a2b_getSlaveNodeIndex is used directly to index the
                    // graph as it stands without the target entry.
                    ADI_A2B_NODE SlaveNodes = (ADI_A2B_NODE)BusConfigParams.A2BGraph[nSlaveNodeIndex];

                    // Each slave block gets a group comment, a unit array definition named by
                    // chain and slave index with a matching extern line, and a peripheral count
                    // from that slave.
                    datContent += GlobalStringDefines.STATIC_CHAIN_CFG_GROUP_PERI_INT + i + GlobalStringDefines.STATIC_GROUP_SEP + j + GlobalStringDefines.STATIC_INT_END;
                    datContent += GlobalStringDefines.STATIC_PERI_CFG_UNIT_ARR + i + GlobalStringDefines.STATIC_UNDERSCORE + j + GlobalStringDefines.STATIC_PERI_CFG_UNIT_ARR_END;
                    ExternDec += GlobalStringDefines.STATIC_PERI_CFG_UNIT_ARR + i + GlobalStringDefines.STATIC_UNDERSCORE + j + GlobalStringDefines.STATIC_EXT_DEC_END;
                    datContent += GlobalStringDefines.STATIC_PERI_CFG_UNIT_INT;
                    datContent += GlobalStringDefines.STATIC_PERI_CNT +
                                   SlaveNodes.nConnectedToCount + GlobalStringDefines.STATIC_PERI_CNT_END;
                    datContent += GlobalStringDefines.STATIC_PERI_CFG_UNITS_DECL;
                    datContent += GlobalStringDefines.STATIC_PERI_CFG_UNITS_INT_ARR;

                    // The overload follows bSuperBCFEnable, matching the choice made for the
                    // target peripherals above.
                    if (BusConfigParams.bSuperBCFEnable)
                        AddSlavePeriConfigArray(ref datContent, SlaveNodes.nConnectedToCount, i, j, BusConfigParams.nCurrBCFIndex);
                    else
                        AddSlavePeriConfigArray(ref datContent, SlaveNodes.nConnectedToCount, i, j);
                }
            }
            /**
             * Lets fill the content for the Target Target periperals
             */

            datContent += GlobalStringDefines.STATIC_TARGET_PERI_COMMENT;

            // Target peripheral content is written before slave peripheral content; both add
            // definitions to datContent and externs to ExternDec.
            GetTargetPeriContent(BusConfigParams, ref datContent, ref ExternDec, tprop);

            datContent += GlobalStringDefines.STATIC_SLAVE_PERI_COMMENT;

            /**
             * Lets fill the content for the Target Slave peripherals
             */
            GetSlavePeriContent(BusConfigParams, ref datContent, ref ExternDec, nMasterNodeDetected, ref anMasterNodePosition);
            // Closes the peripheral content; the target entry is then put back at its original
            // index so later graph walks see the original order.
            datContent += GlobalStringDefines.STATIC_PERI_CONTENT_END;

            /**
               ***************************************************************************
                  This part of the code inserts the removed Adi_a2b_target_properties
                  structure back into the graph. The Adi_a2b_target_properties structure
                  was removed earlier so that the target peripherals can be looped through,
                  while generating SPORT_AUTODETECT and GPIO_AUTODETECT based BCF files.
               ***************************************************************************
            */

            BusConfigParams.A2BGraph.Insert(nTargetPosition, tprop);
        }

        /************************************************************************/
        /*  Function Name  : GetBCFHeader    */
        /*  
         *  Input          : BusConfigParams structure
                                sFileBanner* - The c file Header
                             */
        /*  Output         : None                                                */
        /*  Through        :                                                     */
        /*  Description    : Add c file header contents    */
        /************************************************************************/
        public void GetBCFHeader(export_busconfig_params BusConfigParams, ref string sFileBanner)
        {
            // Populate the product version and file version on a saved file
            // header lines by calling the respective functions
            string sProductVersion = GraphUtility.GetProductVersion(GlobalStringDefines.PRODUCT_VERSION_SOURCE);
            // Product and file versions come from GraphUtility and are written into the banner
            // lines below.
            string sFileVersion = GraphUtility.GetFileVersion(GlobalStringDefines.FILE_VERSION_SOURCE);

            // Pick up the current year on a save event
            // Output the string to file header
            string sCurYear = DateTime.Now.Year.ToString();

            // Construct the header lines
            sFileBanner = GlobalStringDefines.STATIC_HEADER_COMMENT;
            sFileBanner += GlobalStringDefines.STATIC_BS + sCurYear + GlobalStringDefines.STATIC_ALL_RIGHT_RESERVERD;
            sFileBanner += GlobalStringDefines.STATIC_ANALOG_DEVICE;
            sFileBanner += GlobalStringDefines.STATIC_SOFT_FI_LE;
            sFileBanner += GlobalStringDefines.STATIC_AS_IS;
            sFileBanner += GlobalStringDefines.STATIC_FILE_BANNER;
            sFileBanner += GlobalStringDefines.STATIC_DEV_ICES;
            sFileBanner += GlobalStringDefines.STATIC_FI_LE;
            // The generation date and time from the local clock are written, so two exports of the
            // same graph differ in this line.
            sFileBanner += GlobalStringDefines.SPACES_TOW + DateTime.Now.ToLongDateString() + GlobalStringDefines.SPACES_THREE + DateTime.Now.ToLongTimeString() + GlobalStringDefines.NEW_LINE;

            // Super-BCF output labels sVersionNum with one version prefix, single-BCF output with
            // another; the value itself is the same field.
            if (BusConfigParams.bSuperBCFEnable)
                sFileBanner += GlobalStringDefines.STATIC_VERSION_NUMBER + BusConfigParams.sVersionNum + GlobalStringDefines.NEW_LINE;
            else
                sFileBanner += GlobalStringDefines.STATIC_BCF_VERSION_INFO + BusConfigParams.sVersionNum + GlobalStringDefines.NEW_LINE;

            // Add additional lines to the comment section in the file
            sFileBanner += GlobalStringDefines.STATIC_ENSAMBLE_VERSION + VersionInfo.sGUIVersion + GlobalStringDefines.NEW_LINE;
            // Build and firmware version lines use the strings read at the top of this method.
            sFileBanner += GlobalStringDefines.STATIC_SYS_BUILD_VERSION + sProductVersion + GlobalStringDefines.NEW_LINE;
            sFileBanner += GlobalStringDefines.STATIC_FW_VERSION + sFileVersion + GlobalStringDefines.NEW_LINE;
            // Ends the comment banner and adds the fixed note, warning control and include lines
            // that close the header.
            sFileBanner += GlobalStringDefines.STATIC_HEADER_END;
            sFileBanner += GlobalStringDefines.STATIC_HEADER_NOTE;
            sFileBanner += GlobalStringDefines.STATIC_DISABLE_WARN;
            sFileBanner += GlobalStringDefines.STATIC_AD24xx_BCF;
            sFileBanner += GlobalStringDefines.STATIC_INCLUDE_SEP;
            sFileBanner += GlobalStringDefines.STATIC_REQ_FILE;
            sFileBanner += GlobalStringDefines.STATIC_REQ_FILE_NAME;
            sFileBanner += GlobalStringDefines.STATIC_INCLUDE_SEP;
            sFileBanner += GlobalStringDefines.STATIC_HEADER_INCLUDE_END;
            sFileBanner += GlobalStringDefines.STATIC_BC_WARN_OFF;
        }

        /************************************************************************/
        /*  Function Name  : ExportBusConfigCFileNew                              */
        /*  Input          : export_busconfig_params * the bus config parameters */
        /*  Output         : None                                                */
        /*  Through        :                                                     */
        /************************************************************************/
        public void ExportBusConfigCFileNew(export_busconfig_params BusConfigParams)
        {
            // sFileBanner holds the header, extDeclContent receives GetCompressedBCF's definitions
            // through its datContent parameter, and externDec receives its extern lines.
            string sFileBanner = "";
            string dataContent = "";
            string extDeclContent = "";
            string externDec = "";

            GetBCFHeader(BusConfigParams, ref sFileBanner);

            // Filled by GetTargetPropNodePointer below, after GetCompressedBCF has put the target
            // entry back.
            ADI_A2B_TARGET_PROPERTIES tpro = null;
            int position = 0;

            // Without compression both buffers stay empty, so the file text is just the banner and
            // a line break.
            if (BusConfigParams.bCompressionEnable)
            {
                GetCompressedBCF(BusConfigParams, ref extDeclContent, ref externDec);
            }

            // Order in the file: banner, extern declarations, a line break, then definitions.
            dataContent = sFileBanner;
            dataContent += externDec;
            dataContent += GlobalStringDefines.NEW_LINE;
            dataContent += extDeclContent;

            // With no file name nothing is written, but the graph steps below still run.
            if (BusConfigParams.sCFileName != null)
            {
                // BCF index 0 creates or replaces the file; any other index appends to it, so a
                // set of BCFs accumulates in one file only when index 0 is exported first.
                if (BusConfigParams.nCurrBCFIndex == 0)
                    System.IO.File.WriteAllText(BusConfigParams.sCFileName, dataContent);
                else if (BusConfigParams.nCurrBCFIndex != 0)
                    System.IO.File.AppendAllText(BusConfigParams.sCFileName, dataContent);
            }

            // The target entry is looked up again on the restored graph, removed so
            // WritePeriConfigUnitsContent walks the graph without it, then inserted back at the
            // same position.
            GetTargetPropNodePointer(BusConfigParams, ref tpro, ref position);
            // Remove the Target Node from the Graph
            BusConfigParams.A2BGraph.RemoveAt(position);

            // Receives the target properties separately, since the entry is not in the graph while
            // this call runs.
            WritePeriConfigUnitsContent(BusConfigParams, tpro);

            // Put the Target Node back into the graph
            BusConfigParams.A2BGraph.Insert(position, tpro);
        }

    }
}
