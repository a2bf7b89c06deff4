/*
 * Builds the C source text for one A2B bus configuration from a graph of node objects and writes
 * it to disk, either as a single configuration or as one of several appended into one file. The
 * method first takes every non-node entry out of the caller's graph and records where the master
 * nodes sit. It then writes the discovery settings, each master's block details, the target
 * peripheral table, and the stream data, building the text in two strings: sConfigData, which
 * comes first in the output, and sMainData. Some steps run only when nCurrBCFIndex is 0: the
 * header text, the super-BCF structure opening, the slave update and the file overwrite. Callers
 * exporting several configurations must therefore start with index 0 and let later indices append.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Design;

using Analog.BaseLib.IC;
using Analog.BaseLib.Channel;
using Analog.SStudioScripting;

using A2B.NodeProperties;
using A2B.utility;
using ADICtrls;

namespace A2B
{
    public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
    {
        /// <summary>
        /// Copies every setting from BusConfigParams into a local, so the rest of the method reads
        /// only locals, with a few exceptions further down.
        /// </summary>
        public void ExportBusConfigCFile(export_busconfig_params BusConfigParams)
        {
            int nNodeCount;
            // Product and file versions of A2BFrameworks.dll and the current year are read here
            // but used only in the header text built for the non-super-BCF case near the end.
            string fileprodVer = GraphUtility.GetProductVersion("A2BFrameworks.dll");
            string fileVer = GraphUtility.GetFileVersion("A2BFrameworks.dll");
            string sA2BFramework_Year = System.DateTime.Now.Year.ToString();
            string sHeaderData = "";
            string sHFile = "";
            bool bCompressionEnable = BusConfigParams.bCompressionEnable;
            // oGraph refers to the caller's ArrayList itself, so entries removed from oGraph are
            // missing from BusConfigParams.A2BGraph too until they are re-inserted.
            System.Collections.ArrayList oGraph = BusConfigParams.A2BGraph;
            int nCurrBCFIndex = BusConfigParams.nCurrBCFIndex;
            bool bSuperBCFEnable = BusConfigParams.bSuperBCFEnable;
            int nMaxBCF = BusConfigParams.nMaxBCF;
            string sCFileName = BusConfigParams.sCFileName;
            string sHFileName = BusConfigParams.sHFileName;
            string sVersionNum = BusConfigParams.sVersionNum;
            int nDefaultBCFIndex = BusConfigParams.nDefaultBCFIndex;
            bool bOptimizeForMem = BusConfigParams.bOptimizeForMem;
            Dictionary<string, string> ConfigDataNameArray = BusConfigParams.ConfigDataNameArray;

            // Header text goes into sHFile only for the first configuration; later indices append
            // to a file that already begins with it.
            if (nCurrBCFIndex == 0)
            {
                GetBCFHeader(BusConfigParams, ref sHFile);
            }

            string sMainData = "";
            // sConfigData collects array names and openers; it is placed ahead of sMainData when
            // the two are joined before writing.
            string sConfigData = "";
            // In super-BCF mode the first configuration opens the peripheral slot-buffer array and
            // adds the wrapping structure through AddSuperBCDStruct; every index then adds its own
            // entry, e.g. index 2 adds {A2B_BCDETAILS_BCF2}.
            if (bSuperBCFEnable)
            {
                if (nCurrBCFIndex == 0)
                {
                    sMainData = "\nuint32_t A2B_PERISLOTBUFF[A2B_NUMPERI_SLOTBUFFS][6] = {";
                    AddSuperBCDStruct(ref sMainData, ref sConfigData, nMaxBCF, nDefaultBCFIndex, bCompressionEnable);
                }
                sMainData += "\n             {A2B_BCDETAILS_BCF" + nCurrBCFIndex + "}";
            }

            uint n2 = 0;
            ADI_A2B_NODE node;
            // Holds the graph positions of at most four masters; nNodeIndex counts how many were
            // found and bounds every later per-master loop.
            uint[] slave_list = new uint[4];
            // Set to the last ADI_A2B_TARGET_PROPERTIES entry met while filtering; the discovery
            // settings and peripheral tables below read from it.
            ADI_A2B_TARGET_PROPERTIES targetNode = null;
            uint nPeriConfigCount = 0;
            // Keyed by each removed entry's position in the unfiltered graph; SortedList keeps the
            // keys ascending, so re-inserting in key order puts every entry back at its old index.
            SortedList removedEntries = new SortedList();

            // Runs only for the first configuration and before the try block, so it sees the graph
            // with its non-node entries still in place.
            if (nCurrBCFIndex == 0)
            {
                GraphUtility.UpdateSlavesConnectedToMaster(oGraph, false);
            }

            try
            {
                // Takes every entry that is not a node out of the graph, so the casts to
                // ADI_A2B_NODE below do not throw. The index steps back after RemoveAt, so the
                // entry that slides into the freed slot is checked too. Each removed entry is kept
                // under its position in the caller's graph for the re-insert at the end.
                for (int A = 0; A < oGraph.Count; A++)
                {
                    if (!(oGraph[A] is ADI_A2B_NODE))
                    {
                        // node is a peri
                        if (oGraph[A] is ADI_A2B_TARGET_PROPERTIES)
                        {
                            targetNode = (ADI_A2B_TARGET_PROPERTIES)oGraph[A];
                        }
                        // Adding removedEntries.Count turns the index in the shrunken list back
                        // into the original one: for [N0, T, N1, X], T is removed with key 1, then
                        // X sits at index 2 with one entry already gone and gets key 3.
                        removedEntries.Add(A + removedEntries.Count, oGraph[A]);
                        oGraph.RemoveAt(A);
                        A--;
                    }
                }

                // The master scan always covers 24 positions; positions past the end of the
                // filtered list get a new ADI_A2B_NODE, so the scan never indexes past the list.
                nNodeCount = 24;

                n2++;
                byte nNodeIndex = 0;

                for (int i = 0; i < nNodeCount; i++)
                {
                    if (i < oGraph.Count)
                        node = (ADI_A2B_NODE)oGraph[i];
                    else
                        node = new ADI_A2B_NODE();

                    // Records each master's position in order, so slave_list[k] is the graph index
                    // of the k-th master; masters at positions 0 and 5 give slave_list {0, 5, 0,
                    // 0} and nNodeIndex 2.
                    if (node.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    {
                        slave_list[nNodeIndex] = ((uint)i);
                        nNodeIndex++;
                    }
                }

                // Both branches write the same three fields: the discovery settings name, which
                // carries the BCF index in super-BCF mode, the master count with a UL suffix such
                // as 2UL, and the slave-details array name.
                if (!bCompressionEnable)
                {
                    sMainData += "\n";
                    sMainData += "\n";
                    if (bSuperBCFEnable)
                    {
                        sMainData += "            .nNetworkDiscoveryCfg = A2B_NETWORKDISCOVERYDETAILS_BCF" + nCurrBCFIndex + ",";
                    }
                    else
                    {
                        sMainData += "            .nNetworkDiscoveryCfg = A2B_NETWORKDISCOVERYDETAILS,";
                    }
                    sMainData += "\n";
                    sMainData += "            .nMasterCnt           = " + nNodeIndex + "UL,";
                    sMainData += "\n";
                    sMainData += "            .nMasterNodeAdd       = A2B_SlaveNodesDetails,";
                }
                else
                {
                    sMainData += "\n";
                    sMainData += "\n";
                    if (bSuperBCFEnable)
                    {
                        sMainData += "            .nNetworkDiscoveryCfg = A2B_NETWORKDISCOVERYDETAILS_BCF" + nCurrBCFIndex + ",";
                    }
                    else
                    {
                        sMainData += "            .nNetworkDiscoveryCfg = A2B_NETWORKDISCOVERYDETAILS,";
                    }
                    sMainData += "\n";
                    sMainData += "            .nMasterCnt           = " + nNodeIndex + "UL,";
                    sMainData += "\n";
                    sMainData += "            .nMasterNodeAdd       = A2B_SlaveNodesDetails,";
                }

                // AddChainConfigArray appends chain entries for nNodeIndex masters; in super-BCF
                // mode the BCF index is passed as well.
                if (bSuperBCFEnable)
                {
                    AddChainConfigArray(ref sMainData, nNodeIndex, nCurrBCFIndex);
                }
                else
                {
                    AddChainConfigArray(ref sMainData, nNodeIndex);
                }

                // The target node's line-fault settings become 0 or 1 flags for
                // function_EnableDisable; Convert.ToByte maps true to 1 and false to 0.
                byte dsvryen;
                if (targetNode.oLineFaultDbSettings.bEnablePostDiscFaultDiag == true)
                {
                    dsvryen = 1;
                }
                else
                {
                    dsvryen = 0;
                }

                byte oneshotprobeen = System.Convert.ToByte(targetNode.oLineFaultDbSettings.bAutoDiscforInDiscFault);

                byte maxnoofattempts = (byte)targetNode.oLineFaultDbSettings.nNumAttemptsCritical;

                byte softreseten = System.Convert.ToByte(targetNode.oLineFaultDbSettings.bAutoDiscoveryOnPDFault);

                int rediscoveryinterval = targetNode.oLineFaultDbSettings.RediscoveryInterval;

                // Writes the discovery block: mode and start delay as stored on the target node,
                // the fault flags, attempt count and interval derived above, the crosstalk flag,
                // and the target's connected peripheral count.
                sMainData += "\n";
                sMainData += "\n";
                sMainData += "            .eDsvryMode           = " + targetNode.eDsvryMode.ToString() + ",";
                sMainData += "\n";
                sMainData += "            .nDiscoveryStartDelay = " + targetNode.nDiscoveryStartDelay.ToString() + ",";
                sMainData += "\n";
                sMainData += "            .bEnPostDiscoveryFault= " + function_EnableDisable(dsvryen) + ",";
                sMainData += "\n";
                sMainData += "            .bEnOneShotProbe      = " + function_EnableDisable(oneshotprobeen) + ",";
                sMainData += "\n";
                sMainData += "            .nMaxNumOnetimeReset  = " + maxnoofattempts + ",";
                sMainData += "\n";
                sMainData += "            .bEnSoftReset         = " + function_EnableDisable(softreseten) + ",";
                sMainData += "\n";
                sMainData += "            .nDsvryInterval       = " + rediscoveryinterval + ",";
                sMainData += "\n";
                sMainData += "            .bEnXtalkFix          = " + function_EnableDisable(System.Convert.ToByte(targetNode.bEnXtalkFix)) + ",";
                sMainData += "\n";
                sMainData += "\n";
                sMainData += "            .nTargetNodeCount     = " + targetNode.nConnectedToCount + ",";
                sMainData += "            .nTargetNodeConfig    = A2B_SlaveNodesDetails_Peripherals,";
                sMainData += "\n";
                // AddTargetPeriArray lists nConnectedToCount entries for the target's peripherals;
                // the BCF index is passed only in super-BCF mode.
                if (bSuperBCFEnable)
                {
                    AddTargetPeriArray(ref sMainData, targetNode.nConnectedToCount, nCurrBCFIndex);
                }
                else
                {
                    AddTargetPeriArray(ref sMainData, targetNode.nConnectedToCount);
                }
                sMainData += "        };";

                // One block-details entry per master, in slave_list order; i is written as
                // nDeviceAddress and is also the suffix of every per-master array name.
                for (int i = 0; i < nNodeIndex; i++)
                {
                    string slavestr = "";
                    sMainData += "        {    /* nDeviceAddress = */" + i + ",";

                    uint nID = slave_list[i];

                    // nID indexes the filtered list, which is the same list the master positions
                    // were recorded from.
                    node = (ADI_A2B_NODE)oGraph[(int)nID];

                    sMainData += "    /*A2B_SlaveNodesDetails_" + i + "*/";

                    // Without compression, each master's entry spells out its I2C addresses and
                    // slot format, decoded below from its register values; with compression, the
                    // settings come from GetCompressedBDD as one string.
                    if (!bCompressionEnable)
                    {
                        // In super-BCF mode names carry both the BCF index and the master index,
                        // e.g. BCF 1, master 0 gives A2B_SlaveNodesDetails_BCF1_0; otherwise they
                        // carry only the master index.
                        if (bSuperBCFEnable)
                        {
                            sMainData += " .aSlaveNode = &A2B_SlaveNodesDetails_BCF" + nCurrBCFIndex + "_" + i;
                            sConfigData += "uint8_t A2B_SlaveNodesDetails_BCF" + nCurrBCFIndex + "_" + i + "[] = {";
                            sMainData += " },";
                            sMainData += "\n             .aSlaveNode = A2B_SlaveNodesDetails_BCF" + nCurrBCFIndex + "_" + i.ToString() + ", ";
                        }
                        else
                        {
                            sMainData += "A2B_SlaveNodesDetails_" + i;
                            sConfigData += "A2B_SlaveNodesDetails_" + i + "[] = {";
                            sMainData += " },";
                            sMainData += "\n             .aSlaveNode = A2B_SlaveNodesDetails_" + i.ToString() + ", ";
                        }
                        sMainData += "\n             { ";
                        sMainData += "   .nSlaveNodes = " + node.nNumSlaveNodesContdToMaster + ", ";
                        if (bSuperBCFEnable)
                        {
                            // AddSlaveConfigArray fills slavestr for this master's slaves; it is
                            // written out only when the master has at least one slave.
                            AddSlaveConfigArray(ref slavestr, node.nNumSlaveNodesContdToMaster, i, nCurrBCFIndex);
                        }
                        else
                        {
                            AddSlaveConfigArray(ref slavestr, node.nNumSlaveNodesContdToMaster, i);
                        }

                        byte sloten;
                        // SLOTFMT is split into fields: bit 7 is slot enable, bit 3 is tdmround,
                        // bits 4 to 6 are slot size and bits 0 to 2 are TDM mode. Slot size is
                        // masked but not shifted, so its cases compare against 0x00 to 0x60;
                        // SLOTFMT 0xA3 gives sloten 1, tdmround 0, slotsize 0x20 (256 bits) and
                        // tdmmode 3 (8TDM256).
                        sloten = (byte)((node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0x80) >> 7);
                        byte tdmround;
                        tdmround = (byte)((node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT & 0x8) >> 3);
                        byte slotsize;
                        slotsize = (byte)((node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT) & 0x70);

                        string slotsizestr = "";
                        // A slot-size field of 0x70 matches no case, so slotsizestr stays empty in
                        // the output.
                        switch (slotsize)
                        {
                            case 0x00:
                                {
                                    slotsizestr = "A2B_SLOTSIZE_128BITS";
                                }
                                break;
                            case 0x20:
                                {
                                    slotsizestr = "A2B_SLOTSIZE_256BITS";
                                }
                                break;
                            case 0x30:
                                {
                                    slotsizestr = "A2B_SLOTSIZE_384BITS";
                                }
                                break;
                            case 0x40:
                                {
                                    slotsizestr = "A2B_SLOTSIZE_512BITS";
                                }
                                break;
                            case 0x60:
                                {
                                    slotsizestr = "A2B_SLOTSIZE_768BITS";
                                }
                                break;
                            case 0x10:
                                {
                                    slotsizestr = "A2B_SLOTSIZE_64BITS";
                                }
                                break;
                            case 0x50:
                                {
                                    slotsizestr = "A2B_SLOTSIZE_640BITS";
                                }
                                break;
                        }

                        byte tdmmode;
                        tdmmode = (byte)((node.oProperties.nCTLRegister.nREG_A2B_SLOTFMT) & 0x7);

                        string tdmmodestr = "";
                        // A TDM mode field of 7 matches no case, so tdmmodestr stays empty.
                        switch (tdmmode)
                        {
                            case 0x00:
                                {
                                    tdmmodestr = "A2B_TDMMODE_4TDM128";
                                }
                                break;
                            case 0x02:
                                {
                                    tdmmodestr = "A2B_TDMMODE_8TDM128";
                                }
                                break;
                            case 0x03:
                                {
                                    tdmmodestr = "A2B_TDMMODE_8TDM256";
                                }
                                break;
                            case 0x04:
                                {
                                    tdmmodestr = "A2B_TDMMODE_16TDM256";
                                }
                                break;
                            case 0x06:
                                {
                                    tdmmodestr = "A2B_TDMMODE_16TDM512";
                                }
                                break;
                            case 0x01:
                                {
                                    tdmmodestr = "A2B_TDMMODE_4TDM256";
                                }
                                break;
                            case 0x05:
                                {
                                    tdmmodestr = "A2B_TDMMODE_8TDM512";
                                }
                                break;
                        }

                        byte slotdatarx;
                        // DATCTL bit 0 gives slot-data receive and bit 1 gives transmit; I2SRRATE
                        // bits 0 to 5 give the sample-rate value and bit 7 gives the 384 rate
                        // flag, so I2SRRATE 0x81 gives samplerate 1 and i2srsize 1.
                        slotdatarx = (byte)(node.oProperties.nCTLRegister.nREG_A2B_DATCTL & 0x1);
                        byte slotdatatx;
                        slotdatatx = (byte)((node.oProperties.nCTLRegister.nREG_A2B_DATCTL & 0x2) >> 1);
                        byte samplerate;
                        samplerate = (byte)((node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE) & 0x3F);
                        byte i2srsize;
                        i2srsize = (byte)(((node.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE) & 0x80) >> 7);

                        // A master with no slaves gets the A2B_NO_BCD marker in place of the slave
                        // array text.
                        if (node.nNumSlaveNodesContdToMaster == 0)
                        {
                            sMainData += "A2B_NO_BCD";
                        }
                        else
                        {
                            sMainData += slavestr + "},";
                        }

                        sMainData += "\n";
                        sMainData += "            .nI2CMasterAddr    =" + node.oProperties.nMasterI2CAddress.ToString() + ",";
                        sMainData += "\n";
                        sMainData += "            .nI2CSlaveAddr     =" + node.oProperties.nBusI2CAddress.ToString() + ",";
                        sMainData += "\n";
                        sMainData += "            .bEnableSlotDataRx =" + function_EnableDisable(slotdatarx) + ",";
                        sMainData += "\n";
                        sMainData += "            .bEnableSlotDataTx =" + function_EnableDisable(slotdatatx) + ",";
                        // A newline padded to length 40 is a newline followed by 39 spaces, which
                        // indents these fields; the padding to 13 and 9 further down gives 12 and
                        // 8 spaces.
                        sMainData += "\n".PadRight(40);
                        sMainData += ".eTDMMode =" + tdmmodestr + ",";
                        sMainData += "\n".PadRight(40);
                        sMainData += ".eSlotSize =" + slotsizestr + ",";
                        sMainData += "\n".PadRight(40);
                        sMainData += ".bEnableSlotData =" + function_EnableDisable(sloten) + ",";
                        sMainData += "\n".PadRight(40);
                        sMainData += ".b2SampleDelay =" + function_EnableDisable(tdmround) + ",";
                        sMainData += "\n".PadRight(40);
                        sMainData += ".e384Rate =" + function_EnableDisable(i2srsize) + ",";
                        // nSRate is written as the decimal value of the six rate bits decoded
                        // above.
                        sMainData += "\n            .nProperties       = { .nSRate =";
                        sMainData += " " + samplerate.ToString() + ",";
                        sMainData += "},";
                    }
                    else
                    {
                        // GetCompressedBDD returns this master's compressed text and sets
                        // nextBCDexists through ref; the text is placed after the block-copy
                        // fields, and the flag is written as nBCDetails.
                        var nextBCDexists = 0;
                        var strSinglePath = "";

                        if (bSuperBCFEnable)
                        {
                            sMainData += "\nuint8_t A2B_SlaveNodesDetails_BCF" + nCurrBCFIndex + "_" + i + "[] = {";
                            sConfigData += "uint8_t A2B_SlaveNodesDetails_BCF" + nCurrBCFIndex + "_" + i + "[] = {";
                            // The %-prefixed token is written into the text as literal characters;
                            // nothing in this method replaces it.
                            sConfigData += "%BCF" + nCurrBCFIndex + "_A2B_SlaveNodesDetails_" + i;
                            strSinglePath = GetCompressedBDD(oGraph, (int)nID, "BCF" + nCurrBCFIndex, ref nextBCDexists, i, targetNode);
                        }
                        else
                        {
                            sMainData += "\nuint8_t A2B_SlaveNodesDetails_" + i + "[] = {";
                            sConfigData += "\nuint8_t A2B_SlaveNodesDetails_" + i + "[] = {";
                            sConfigData += "%A2B_SlaveNodesDetails_" + i;
                            strSinglePath = GetCompressedBDD(oGraph, (int)nID, "", ref nextBCDexists, i, targetNode);
                        }
                        sMainData += "\n             { ";
                        sMainData += "   .nSlaveNodes = " + node.nNumSlaveNodesContdToMaster + ", ";

                        if (bSuperBCFEnable)
                        {
                            sMainData += "\n             .aSlaveNode = A2B_SlaveNodesDetails_BCF" + nCurrBCFIndex + "_" + i + ", ";
                        }
                        else
                        {
                            sMainData += "\n             .aSlaveNode = A2B_SlaveNodesDetails_" + i + ", ";
                        }

                        sMainData += "\n             .nBCDetails = " + nextBCDexists + ", ";
                        sMainData += "\n             .aBlockCopyConfig     = {";
                        if (bSuperBCFEnable)
                        {
                            // One name per slave, separated by commas with none after the last;
                            // master 1 with three slaves in BCF 0 gives
                            // A2B_SlaveNodesDetails_BCF0_1_0,A2B_SlaveNodesDetails_BCF0_1_1,A2B_SlaveNodesDetails_BCF0_1_2,
                            // and the same list is repeated for aBlockCopyArraySize.
                            for (int k = 0; k < node.nNumSlaveNodesContdToMaster; k++)
                            {
                                sMainData += "A2B_SlaveNodesDetails_BCF" + nCurrBCFIndex + "_" + i + "_" + k;
                                if (k != (node.nNumSlaveNodesContdToMaster - 1))
                                    sMainData += ",";
                            }
                            sMainData += "},";
                            sMainData += "\n";
                            sMainData += "%BCF" + nCurrBCFIndex + "_" + i;
                            sMainData += "            .aBlockCopyArraySize = { ";
                            for (int k = 0; k < node.nNumSlaveNodesContdToMaster; k++)
                            {
                                sMainData += "A2B_SlaveNodesDetails_BCF" + nCurrBCFIndex + "_" + i + "_" + k;
                                if (k != (node.nNumSlaveNodesContdToMaster - 1))
                                    sMainData += ",";
                            }
                            sMainData += "},";
                        }
                        else
                        {
                            for (int k = 0; k < node.nNumSlaveNodesContdToMaster; k++)
                            {
                                sMainData += "A2B_SlaveNodesDetails_" + i + "_" + k;
                                if (k != (node.nNumSlaveNodesContdToMaster - 1))
                                    sMainData += ",";
                            }
                            sMainData += "},";
                            sMainData += "\n";
                            sMainData += "%A2B_SlaveNodesDetails_" + i;
                            sMainData += "            .aBlockCopyArraySize = { ";
                            for (int k = 0; k < node.nNumSlaveNodesContdToMaster; k++)
                            {
                                sMainData += "A2B_SlaveNodesDetails_" + i + "_" + k;
                                if (k != (node.nNumSlaveNodesContdToMaster - 1))
                                    sMainData += ",";
                            }
                            sMainData += "},";
                        }
                        sMainData += "\n";
                        sMainData += strSinglePath;
                        // nBlockCopyEntity is the master index; the closing braces end both the
                        // nested block and this master's entry.
                        sMainData += "            .nBlockCopyEntity = " + i + "\n             }},";
                    }
                }

                if (!bCompressionEnable)
                {
                    // For each master, GetMasterNodeDataContent writes the master's data, then
                    // each of its slaves is found and written through GetSlaveNodeDataContent. All
                    // calls append to the same two strings, so the output follows master order and
                    // then slave order.
                    for (int i = 0; i < nNodeIndex; i++)
                    {
                        uint nID1 = slave_list[i];
                        node = (ADI_A2B_NODE)oGraph[(int)nID1];
                        GetMasterNodeDataContent(node, ref sMainData, ref sConfigData, i, true, bSuperBCFEnable, nCurrBCFIndex, a2bInterface);
                        for (int j = 0; j < node.nNumSlaveNodesContdToMaster; j++)
                        {
                            ADI_A2B_SLAVE_NCD AD242x_slave_node = new ADI_A2B_SLAVE_NCD();

                            // IDs are counted up from the master's own nID: a master with nID 0x10
                            // and three slaves looks up 0x10, 0x11 and 0x12.
                            // raldaren_a2b_getSlaveNodeIndex turns each ID into a position in the
                            // filtered graph.
                            ushort nSlaveID = (ushort)(node.nID + (ushort)j);

                            int nSlaveID2 = GraphUtility.raldaren_a2b_getSlaveNodeIndex(oGraph, nSlaveID);

                            ADI_A2B_NODE slave_node = (ADI_A2B_NODE)oGraph[nSlaveID2];
                            Dictionary<string, string> oSlaveNCDList = new Dictionary<string, string>();
                            // The NCD is built by the cell class matching the slave's product
                            // generation: AD242X and AD243X each have their own, and any other
                            // generation uses a2b_slave_cell. CreateDictionary fills oSlaveNCDList
                            // before GetSlaveNCD is given it.
                            if (slave_node.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES)
                            {
                                ad242x_slave_cell.CreateDictionary(ref oSlaveNCDList);
                                ad242x_slave_cell.GetSlaveNCD(ref AD242x_slave_node, slave_node, ref oSlaveNCDList);
                            }
                            else if (slave_node.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD243X_SERIES)
                            {
                                ad243x_slave_cell.CreateDictionary(ref oSlaveNCDList);
                                ad243x_slave_cell.GetSlaveNCD(ref AD242x_slave_node, slave_node, ref oSlaveNCDList);
                            }
                            else
                            {
                                a2b_slave_cell.CreateDictionary(ref oSlaveNCDList);
                                a2b_slave_cell.GetSlaveNCD(ref AD242x_slave_node, slave_node, ref oSlaveNCDList);
                            }

                            GetSlaveNodeDataContent(slave_node, AD242x_slave_node, ref sMainData, ref sConfigData, i, j, true, bSuperBCFEnable, nCurrBCFIndex);
                        }
                    }

                    sMainData += "\n";
                    // The C code derives A2B_SLAVENODECOUNT with sizeof from the
                    // A2B_SlaveNodesDetails array, so the count is fixed when the generated file
                    // is compiled.
                    sMainData += "    uint32_t A2B_SLAVENODECOUNT = sizeof (A2B_SlaveNodesDetails) / sizeof (A2B_SlaveNodesDetails[0]);";
                }
                else
                {
                    for (int i = 0; i < nNodeIndex; i++)
                    {
                        uint nID2 = slave_list[i];
                        // BusConfigParams.A2BGraph is the same list as oGraph, so these positions
                        // are positions in the filtered list as well.
                        node = (ADI_A2B_NODE)BusConfigParams.A2BGraph[(int)nID2];
                        for (int j = 0; j < node.nNumSlaveNodesContdToMaster; j++)
                        {
                            ushort nSlaveID = (ushort)(node.nID + (ushort)j);
                            int nSlaveID2 = GraphUtility.raldaren_a2b_getSlaveNodeIndex(BusConfigParams.A2BGraph, nSlaveID);
                            ADI_A2B_NODE AD242x_slave_node = (ADI_A2B_NODE)BusConfigParams.A2BGraph[nSlaveID2];

                            // With compression, each slave gets an A2B_ARRAY2D sized
                            // A2B_PERICONFIG_BLOCKCOPY_SIZE; its nRows is the slave's connected
                            // peripheral count, and its rows come from AddSlavePeriConfigArray.
                            sMainData += "\nA2B_ARRAY2D ";

                            if (bSuperBCFEnable)
                            {
                                sMainData += "A2B_SlaveNodesDetails_Peripherals_BCF" + nCurrBCFIndex + "_" + i + "_" + j + "[A2B_PERICONFIG_BLOCKCOPY_SIZE] = {";
                                sConfigData += "A2B_SlaveNodesDetails_Peripherals_BCF" + nCurrBCFIndex + "_" + i + "_" + j;
                            }
                            else
                            {
                                sMainData += "A2B_SlaveNodesDetails_Peripherals_" + i + "_" + j + "[A2B_PERICONFIG_BLOCKCOPY_SIZE] = {";
                                sConfigData += "A2B_SlaveNodesDetails_Peripherals_" + i + "_" + j;
                            }

                            sMainData += "\n";
                            sMainData += "    .nRows = " + AD242x_slave_node.nConnectedToCount + ",";
                            sMainData += "\n";
                            sMainData += "    .Table = { ";
                            if (BusConfigParams.bSuperBCFEnable)
                            {
                                AddSlavePeriConfigArray(ref sMainData, AD242x_slave_node.nConnectedToCount, i, j, BusConfigParams.nCurrBCFIndex);
                            }
                            else
                            {
                                AddSlavePeriConfigArray(ref sMainData, AD242x_slave_node.nConnectedToCount, i, j);
                            }
                            sMainData += "    } };";
                        }
                    }
                }

                // One entry per peripheral connected to the target node, in nConnectedTo order,
                // with the index i written as a comment at the start of each entry.
                sMainData += "A2B_ARRAY2D A2B_SlaveNodesDetails_Peripherals[A2B_PERIPHERALNODESCOUNT] = {";

                for (int i = 0; i < targetNode.nConnectedToCount; i++)
                {
                    string peristrname;
                    if (bSuperBCFEnable)
                    {
                        // Array names end in the peripheral's I2C address; in super-BCF mode the
                        // BCF index follows Peripheral with no underscore, e.g. BCF 2 and address
                        // 80 give A2B_SlaveNodesDetails_Peripheral2_80.
                        peristrname = "A2B_SlaveNodesDetails_Peripheral" + nCurrBCFIndex + "_" + targetNode.nConnectedTo[i].nI2CAddress.ToString();
                    }
                    else
                    {
                        peristrname = "A2B_SlaveNodesDetails_Peripheral_" + targetNode.nConnectedTo[i].nI2CAddress.ToString();
                    }

                    uint nPerConfigChksum = 0;
                    byte bHasPeriConfig = 0;
                    // A checksum and config pointer are produced only for a peripheral that has a
                    // programming file, is programmed during discovery and has I2C in use.
                    // WritePeripheralConfigNum gets the first comma-separated entry of
                    // sProgrammingFile, so a.xml,b.xml uses a.xml; every other peripheral gets
                    // checksum 0 and a NULL pointer.
                    if ((targetNode.nConnectedTo[i].sProgrammingFile != "") && targetNode.nConnectedTo[i].bProgDuringDiscovery && (targetNode.nConnectedTo[i].bI2CInterfaceInUse == 1))
                    {
                        nPerConfigChksum = WritePeripheralConfigNum(targetNode.nConnectedTo[i].sProgrammingFile.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)[0], peristrname, targetNode.nConnectedTo[i].nI2CAddress);
                        bHasPeriConfig = 1;
                    }

                    byte tx0 = targetNode.nConnectedTo[i].bTx0PinInUse;
                    byte tx1 = targetNode.nConnectedTo[i].bTx1PinInUse;
                    byte rx0 = targetNode.nConnectedTo[i].bRx0PinInUse;
                    byte rx1 = targetNode.nConnectedTo[i].bRx1PinInUse;

                    sMainData += "    {/*" + i + "*/";
                    sMainData += "\n".PadRight(9);
                    if (bSuperBCFEnable)
                    {
                        sMainData += "/* nConfigStatus */    {A2B_CONFIGSTATUS_BCF" + nCurrBCFIndex + "_" + i + "},";
                        sConfigData += "A2B_CONFIGSTATUS_BCF" + nCurrBCFIndex + "_" + i + "[] = {";
                    }
                    else
                    {
                        sMainData += "/* nConfigStatus */     {A2B_CONFIGSTATUS_" + i + "},";
                        sConfigData += "A2B_CONFIGSTATUS_" + i + "[] = {";
                    }
                    sMainData += "\n".PadRight(13);
                    // I2C is enabled only when bI2CInterfaceInUse is 1 and the interface is I2C:
                    // the flag is ANDed with 1 or 0, so an in-use device on another interface
                    // gives 1 & 0 = 0.
                    sMainData += ".bI2CEnable = " + function_EnableDisable((byte)(targetNode.nConnectedTo[i].bI2CInterfaceInUse & ((targetNode.nConnectedTo[i].ePeriDevInterface == RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C) ? 1 : 0))) + ",";
                    sMainData += "\n".PadRight(13);
                    sMainData += ".nI2CAddr = " + targetNode.nConnectedTo[i].nI2CAddress.ToString() + ",";
                    sMainData += "\n".PadRight(13);
                    sMainData += ".ePeriDeviceType = " + targetNode.nConnectedTo[i].eDeviceType.ToString() + ",";
                    sMainData += "\n".PadRight(13);
                    sMainData += ".bEnTx0 = " + function_EnableDisable(tx0) + ",";
                    sMainData += "\n".PadRight(13);
                    sMainData += ".bEnRx0 = " + function_EnableDisable(rx0) + ",";
                    sMainData += "\n".PadRight(13);
                    sMainData += ".bEnTx1 = " + function_EnableDisable(tx1) + ",";
                    sMainData += "\n".PadRight(13);
                    sMainData += ".bEnRx1 = " + function_EnableDisable(rx1) + ",";
                    sMainData += "\n".PadRight(13);
                    sMainData += ".nLocaltx0Slots = " + targetNode.nConnectedTo[i].nNumLocalTx0Chnls.ToString() + ",";
                    sMainData += "\n".PadRight(13);
                    sMainData += ".nLocalrx0Slots = " + targetNode.nConnectedTo[i].nNumLocalRx0Chnls.ToString() + ",";
                    sMainData += "\n".PadRight(13);
                    sMainData += ".nLocaltx1Slots = " + targetNode.nConnectedTo[i].nNumLocalTx1Chnls.ToString() + ",";
                    sMainData += "\n".PadRight(13);
                    sMainData += ".nLocalrx1Slots = " + targetNode.nConnectedTo[i].nNumLocalRx1Chnls.ToString() + ",";
                    sMainData += "\n".PadRight(13);
                    sMainData += ".nPeriConfigChksum = " + nPerConfigChksum.ToString() + ",";

                    // With a config, pPeriConfig points at the named array, and the name followed
                    // by the checksum goes into sConfigData.
                    if (bHasPeriConfig == 1)
                    {
                        sMainData += ".pPeriConfig = &" + peristrname + "},";
                        sConfigData += peristrname + nPerConfigChksum.ToString();
                    }
                    else
                    {
                        sMainData += ".pPeriConfig = NULL},";
                    }
                }
                sMainData += "        };";

                for (int i = 0; i < nNodeIndex; i++)
                {
                    uint nID3 = slave_list[i];
                    node = (ADI_A2B_NODE)oGraph[(int)nID3];
                    // A master's streams take the low byte of its nID as the second index (nID
                    // 0x0102 gives 2); each of its slaves uses its loop index j instead, and its
                    // peripheral data is written before its streams.
                    GetNodeStreamsDataContent(node, ref sMainData, ref sConfigData, i, node.nID & 0xFF, true, bSuperBCFEnable, nCurrBCFIndex, "", bCompressionEnable);
                    for (int j = 0; j < node.nNumSlaveNodesContdToMaster; j++)
                    {
                        ushort nSlaveID = (ushort)(node.nID + (ushort)j);
                        int nSlaveID2 = GraphUtility.raldaren_a2b_getSlaveNodeIndex(oGraph, nSlaveID);
                        ADI_A2B_NODE slave_node = (ADI_A2B_NODE)oGraph[nSlaveID2];
                        GetSlaveNodePeripheralDataContent(slave_node, ref sMainData, ref sConfigData, i, j, true, bSuperBCFEnable, nCurrBCFIndex);
                        GetNodeStreamsDataContent(slave_node, ref sMainData, ref sConfigData, i, j, true, bSuperBCFEnable, nCurrBCFIndex, "", bCompressionEnable);
                    }
                }

                // sConfigData comes before sMainData, and both follow any header text from
                // GetBCFHeader.
                sHFile += sConfigData;
                sHFile += sMainData;

                // With no C file name, nothing is written here. The first configuration replaces
                // any existing file and later indices append, so several configurations end up in
                // one file in call order.
                if (sCFileName != null)
                {
                    // Overwrite first
                    if (nCurrBCFIndex == 0)
                    {
                        System.IO.File.WriteAllText(sCFileName, sHFile);
                    }
                    else if (nCurrBCFIndex != 0)
                    {
                        System.IO.File.AppendAllText(sCFileName, sHFile);
                    }
                }

                string sheaderContent = "";
                string sCFileNameTemp = sCFileName;
                // Each peripheral config is written through WritePeripheralConfigToString, which
                // returns the size used in an A2B_SIZE_OF_PERICFG define keyed by I2C address. The
                // loop walks 16 nConnectedTo slots whatever nConnectedToCount is, so the array
                // must hold at least 16 entries.
                if ((targetNode != null) && (targetNode.nConnectedToCount > 0))
                {
                    for (int i = 0; i < 16; i++)
                    {
                        if ((targetNode.nConnectedTo[i].sProgrammingFile != "") && (targetNode.nConnectedTo[i].bProgDuringDiscovery))
                        {
                            uint configsize = 0;
                            string peristrname2;

                            if (bSuperBCFEnable)
                            {
                                peristrname2 = "A2B_SlaveNodesDetails_Peripheral" + nCurrBCFIndex + "_" + targetNode.nConnectedTo[i].nI2CAddress.ToString();
                            }
                            else
                            {
                                peristrname2 = "A2B_SlaveNodesDetails_Peripheral_" + targetNode.nConnectedTo[i].nI2CAddress.ToString();
                            }
                            // ConfigDataNameArray goes by ref and is then shared with the
                            // slave-node calls below, as are sCFileNameTemp and bOptimizeForMem.
                            configsize = WritePeripheralConfigToString(targetNode.nConnectedTo[i].sProgrammingFile.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)[0], peristrname2, sCFileNameTemp, targetNode.nConnectedTo[i].nI2CAddress, true, bOptimizeForMem, ref ConfigDataNameArray);
                            sheaderContent += "#define A2B_SIZE_OF_PERICFG_" + targetNode.nConnectedTo[i].nI2CAddress.ToString();
                            sheaderContent += "\n";
                            sheaderContent += "\t" + configsize.ToString();
                            sheaderContent += peristrname2;
                            // nPeriConfigCount counts the configs written here and is then passed
                            // by ref to the slave-node calls below.
                            nPeriConfigCount++;
                        }
                    }
                }

                // After the filtering above every remaining entry is a node, so the cast holds;
                // only slave-type nodes pass their peripheral configs to
                // GetSlaveNodePeripheralConfigUnits.
                for (int i = 0; i < oGraph.Count; i++)
                {
                    if (i < oGraph.Count)
                    {
                        node = (ADI_A2B_NODE)oGraph[i];
                        if (node.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                        {
                            GetSlaveNodePeripheralConfigUnits(node, ref sCFileNameTemp, ref sheaderContent, ref nPeriConfigCount, bSuperBCFEnable, nCurrBCFIndex, bOptimizeForMem, ref ConfigDataNameArray);
                        }
                    }
                }

                // In super-BCF mode, a pTargetNode line naming this BCF's peripheral array is
                // appended straight to the C file, after the text written above.
                if (bSuperBCFEnable)
                {
                    sMainData = "        A2B_PERIPHERAL_CONFIG *pTargetNode = &A2B_SlaveNodesDetails_Peripherals_BCF" + nCurrBCFIndex + ";";
                    System.IO.File.AppendAllText(sCFileName, sMainData);
                }

                // Without super-BCF, a separate header file is built from the year, the current
                // date and time, sVersionNum, the GUI version and the two DLL versions, followed
                // by fixed repeated entries.
                if (!bSuperBCFEnable)
                {
                    sHeaderData += sA2BFramework_Year;
                    sHeaderData += System.DateTime.Now.ToLongDateString() + System.DateTime.Now.ToLongTimeString();
                    sHeaderData += sVersionNum;
                    sHeaderData += VersionInfo.sGUIVersion;
                    sHeaderData += fileprodVer;
                    sHeaderData += fileVer;
                    sMainData = sHeaderData;

                    for (int i = 0; i < 32; i++)
                    {
                        // These four loops write a fixed count of entries, 32, 32, 8 and 8, that
                        // take no values from the graph.
                        sMainData += "    {/*" + i + "*/";
                    }
                    for (int i = 0; i < 32; i++)
                    {
                        sMainData += "    {/*" + i;
                    }
                    for (int i = 0; i < 8; i++)
                    {
                        sMainData += "\n        unsigned char G_xtalkArray_" + i;
                    }
                    for (int j = 0; j < 8; j++)
                    {
                        sMainData += "\n        unsigned char *G_xtalkArray_p_" + j;
                    }
                    for (int i = 0; i < 16; i++)
                    {
                        // Each name uses twice the position plus two and the value is the position
                        // itself: i = 0 gives A2B_SETTINGS_2 0, and i = 15 gives A2B_SETTINGS_32
                        // 15,.
                        sMainData += "A2B_SETTINGS_" + (2 * (i + 1)).ToString() + " " + i.ToString() + ",";
                    }

                    // A failure while writing the header file is swallowed here, so it shows no
                    // error box and does not skip the graph restore that follows.
                    try
                    {
                        if (sHFileName != null)
                        {
                            System.IO.File.WriteAllText(sHFileName, sMainData);
                        }
                    }
                    catch { }
                }

                // Puts the removed entries back in their places so the caller's graph is
                // restored; the catch below puts them back when a failure skips this.
                foreach (DictionaryEntry removed in removedEntries)
                    oGraph.Insert((int)removed.Key, removed.Value);
            }
            catch (Exception ex)
            {
                // An exception from a cast, a lookup or a file write ends the export here; after
                // the graph is restored, the message is shown in an error box and the exception is
                // not rethrown to the caller.
                foreach (DictionaryEntry removed in removedEntries)
                    oGraph.Insert((int)removed.Key, removed.Value);
                Analog.Logging.SigmaMessageBox.Show("C file generation failed: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
