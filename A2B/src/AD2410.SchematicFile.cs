/*
 * Generates C configuration text for a bus network from an in-memory graph list, and writes it to
 * a .c file and, when a second path is given, a .h file. The one method first takes the non-node
 * entries out of the caller's ArrayList, keeping the target-properties entry aside. It then emits
 * a block of #define macros for each of 24 node slots and appends a table of peripheral
 * programming rows built from that entry and from slave nodes. A running count of emitted register
 * values becomes a macro in the header, whose other content is mostly fixed text. On every path
 * taken after the removal, including the exception handler, the kept entry is inserted back into
 * the list.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;

using ADICtrls;
using Analog.BaseLib.IC;
using Analog.Logging;
using Analog.SStudioScripting;
using A2B.NodeProperties;

namespace A2B
{
    public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
	{
        /// <summary>
        /// The C path is required and the H path is optional. The version string is copied into the
        /// banner of both outputs. The ArrayList passed in is edited in place: non-node entries are
        /// removed at the start and one of them is reinserted on the way out, so the list only
        /// looks unchanged after the method has returned.
        /// </summary>
        public void WriteSchematicFile(ArrayList A2BGraph, string sCFileName, string sHFileName, string sVersionNum)
        {
            int i;
            // Both version strings are read once and reused in the C and H banners. They are
            // fetched before the try block, so an exception from either lookup is not handled by
            // the catch at the end of the method.
            string sBuildInfo = NodeProperties.GraphUtility.GetProductVersion("A2B_GUI_Build_Info");
            string sFileVersion = NodeProperties.GraphUtility.GetFileVersion("A2BNetworkGUI.exe");

            string sYear = DateTime.Now.Year.ToString();
            // Passed by ref to every WritePeripheralConfigToString call below, so anything one
            // call stores in it is visible to the next call. This method never reads it itself.
            Dictionary<string, string> pFIDLData = new Dictionary<string, string>();

            // The C text is built in memory and reaches the disk in a single WriteAllText once
            // every slot has been emitted. A failure while the slots are being built therefore
            // leaves any earlier C file at that path untouched.
            string sCfileMain = "/* DortaTor.\r\n";
            sCfileMain += " * SigmaStudio is protected by United States and international copyright and other\r\n";
            sCfileMain += " * intellectual property laws. Unauthorized reproduction or distribution of SigmaStudio,\r\n";
            sCfileMain += " * or any portion of it, may result in severe civil and criminal penalties, and will be\r\n";
            sCfileMain += " * prosecuted to the maximum extent possible under the law.\r\n";
            sCfileMain += " * Copyright (c) " + sYear + " DortaTor, Inc. All Rights Reserved. !!!\r\n";
            sCfileMain += " *\r\n";
            sCfileMain += " */\r\n";
            sCfileMain += "#include <stdint.h>							// Includes to support building for 32-bit and 64-bit OS\r\n";
            sCfileMain += "#include \"A2BConfig.h\"\r\n";
            sCfileMain += "#include \"A2BMstrWO.h\"\r\n";
            sCfileMain += "#include \"A2BPersistentConfig.h\"\r\n";
            sCfileMain += "#include \"A2BPersistentEEPROM_cfg.h\"\r\n";
            sCfileMain += "#include \"A2BNetworkPeripherals.h\"	// Peripheral configuration\r\n";
            sCfileMain += "\r\n";
            // DateTime.Now is read separately for the date and for the time. Because of this
            // stamp, regenerating the same graph never produces byte-identical output.
            sCfileMain += "// Generated on " + DateTime.Now.ToLongDateString() + " at " + DateTime.Now.ToLongTimeString() + "\r\n";
            // No line break is appended after this include, so the version comment that follows is
            // emitted on the same output line as the directive.
            sCfileMain += "#include \"A2BNetworkConfig.h\"";
            sCfileMain += "// Schematic version number ";
            sCfileMain += sVersionNum + "\r\n";
            sCfileMain += "//GUI Build\r\n";
            sCfileMain += "// " + NodeProperties.VersionInfo.sGUIVersion + "\r\n";
            sCfileMain += "//BIN Build Info - \r\n";
            sCfileMain += "// " + sBuildInfo + "\r\n";
            sCfileMain += "// Binary File Version - \r\n";
            sCfileMain += "// " + sFileVersion + "\r\n";

            sCfileMain += "// Conditional construct to protect against re-inclusion\r\n";
            // Guard macro for the generated C text. The matching #endif is written only after the
            // slot loop has finished.
            sCfileMain += "#ifndef A2BNETWORKCONFIG_C\r\n";
            sCfileMain += "#define A2BNETWORKCONFIG_C\r\n";
            sCfileMain += "\r\n";

            // Filled after the C file has been written. It holds the peripheral rows, which are
            // appended to the same path with AppendAllText.
            string sCfileTail = "";
            string sHfileMain;

            // Counts register and setting values as the slot macros are emitted, and ends up as
            // A2B_MASTER_I2C_DATA_SIZE in the header. Each slot adds a fixed 171 when it has no
            // more than 16 connections: 2 + 4 + 23 + 3 + 14 + 5 + 17 + 12 + 11 + 12 + 4 + 64. On
            // top of that, the master branch adds 2 and every other branch adds 1. With one master
            // among the 24 slots, the total is 1 + 24 × 171 + 2 + 23 = 4130.
            uint dwMasterI2CDataSize = 0;
            ADI_A2B_NODE pNodeProperties;
            // Stays null when the graph holds no target-properties entry. In that case the whole
            // first peripheral pass is skipped.
            ADI_A2B_TARGET_PROPERTIES pTargetProperties = null;
            uint dwBusI2CAddress;
            string sPeripheralFileName = "";
            uint dwPeriFilesWritten = 0;
            // np is set to the fixed slot count inside the try block. npMasterIndex is the index
            // used by every later Insert that puts the removed entry back.
            int np = 0; int npMasterIndex = 0;

            // Returning here is harmless because the graph has not been touched and nothing has
            // been written; the banner text built above is simply dropped. The H path is checked
            // only much later, after the C file exists.
            if ((sCFileName == "") || (sCFileName == null))
                return;

            try
            {
                // Scan list and remove the target properties
                for (int cn = 0; cn < A2BGraph.Count; cn++)
                {
                    // Every entry that is not an ADI_A2B_NODE is removed, not only target
                    // properties, so the node casts in the slot loop and the foreach further down
                    // never meet another type. After RemoveAt, the next entry slides into index
                    // cn, and cn-- makes the loop look at that index again. Without it, the second
                    // of two adjacent non-node entries would stay in the list.
                    if (!(A2BGraph[cn] is ADI_A2B_NODE))
                    {
                        // If the list holds several target-properties entries, each one overwrites
                        // the last. The final one found is the one whose connections are processed
                        // and the one that is put back.
                        if (A2BGraph[cn] is ADI_A2B_TARGET_PROPERTIES)
                            pTargetProperties = (ADI_A2B_TARGET_PROPERTIES)A2BGraph[cn];
                        // Records the index, in the already shrunk list, of the latest removed
                        // entry. For example, in [node, target, node] the target is removed at 1,
                        // and Insert(1, ...) later restores the original order. Only one index is
                        // kept, and the reinsertions below put back only pTargetProperties.
                        npMasterIndex = cn;
                        A2BGraph.RemoveAt(cn);
                        cn--;
                    }
                }
                // Runs on the list after the non-node entries are gone, so it sees only node
                // objects. The nNumSlaveNodesContdToMaster values printed in the slot loop are
                // read after this call.
                NodeProperties.GraphUtility.UpdateSlavesConnectedToMaster(A2BGraph, false);

                // The fixed count of 24 node slots matches A2B_MAX_NODES in the header. Slots past
                // the end of the graph are filled with default nodes that take the slot index as
                // their ID, so every slot's macros are always emitted under a name of its own.
                np = 24;

                // Write the number of A2B device nodes
                sCfileMain += "#define TOTAL_SYSTEM_NODES ";
                // The "d2" format pads to at least two digits, so 5 nodes print as 05 while 24
                // prints as 24. The value is the real node count, not the 24 slots emitted below.
                sCfileMain += A2BGraph.Count.ToString("d2");
                sCfileMain += "\r\n";

                // The counter starts at 1 before any slot is processed, and this extra unit is
                // part of the 4130 in the worked example.
                dwMasterI2CDataSize++;
                // Write each node definition information..
                for (i = 0; i < np; i++)
                {
                    // Indices at or past Count get a fresh node with the slot index as its ID, so
                    // the cast only runs on real graph entries. The fields of that fresh node
                    // decide which branch below it takes and what values it prints.
                    if (i < A2BGraph.Count)
                        pNodeProperties = (ADI_A2B_NODE)A2BGraph[i];
                    else
                        pNodeProperties = new ADI_A2B_NODE((uint)i, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_INVALID);

                    // Only the node type picks the branch. The master and slave branches emit
                    // different identity macros, and every other type, including padding slots,
                    // takes the last branch.
                    if (pNodeProperties.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                    { //Master node
                        // Only the low four bits of the ID go into the INFO macro name. ID 3 gives
                        // A2B_NODE3_INFO, and ID 18 gives 18 & 0x0F = 2, so A2B_NODE2_INFO.
                        sCfileMain += "#define A2B_NODE" + (pNodeProperties.nID & 0x0F) + "_INFO" + "\t\t";
                        sCfileMain += "A2B_MasterNode";
                        sCfileMain += "\r\n";

                        sCfileMain += "#define NO_OF_CHANNELS_SUPPORTED_MASTER" + "\t\t";
                        // Printed from nNumSlaveNodesContdToMaster as it stands after the
                        // UpdateSlavesConnectedToMaster call above.
                        sCfileMain += pNodeProperties.nNumSlaveNodesContdToMaster.ToString();
                        sCfileMain += "\r\n";

                        // Expands to the TOTAL_SYSTEM_NODES macro name rather than a number, so
                        // the value follows whatever count was written at the top of the file.
                        sCfileMain += "#define A2BMstrNode" + "\t\t\t\t";
                        sCfileMain += "TOTAL_SYSTEM_NODES\r\n";
                        // The master branch adds to the counter twice, here and after
                        // SELECTED_PART, while the other branches add once. That is where the
                        // extra unit in the worked example comes from.
                        dwMasterI2CDataSize++;

                        sCfileMain += "#define MASTER_NODE_DISCOVERY_ENABLED" + "\t\t";
                        // bEnableAutoConfig is treated as a number: any nonzero value prints 1 and
                        // zero prints 0.
                        sCfileMain += (pNodeProperties.bEnableAutoConfig != 0 ? "1" : "0");
                        sCfileMain += "\r\n";

                        sCfileMain += "#define SELECTED_PART" + "\t\t\t\t";
                        sCfileMain += "A2B_AD24XX\r\n";

                        dwMasterI2CDataSize++;
                    }
                    else if (pNodeProperties.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                    {
                        // The INFO name uses the masked ID while the macros after it use the full
                        // ID. A slave with ID 18 gets A2BSlvNode2_INFO, but
                        // NO_OF_CHANNELS_SUPPORTED_SLAVE_NODE18 and A2BSlvNode18_I2CAdr.
                        sCfileMain += "#define A2BSlvNode" + (pNodeProperties.nID & 0x0F) + "_INFO" + "\t\t";
                        sCfileMain += "A2B_SlaveNode";
                        sCfileMain += "\r\n";
                        sCfileMain += "#define NO_OF_CHANNELS_SUPPORTED_SLAVE_NODE" + pNodeProperties.nID.ToString() + "\t";
                        sCfileMain += pNodeProperties.nNumSlaveNodesContdToMaster.ToString();
                        sCfileMain += "\r\n";

                        sCfileMain += "#define A2BSlvNode" + pNodeProperties.nID + "_I2CAdr\t\t";
                        // _I2CAdr is printed from the bus I2C address field and _ADR from the
                        // master I2C address field. Both are printed with plain ToString.
                        sCfileMain += pNodeProperties.oProperties.nBusI2CAddress.ToString();
                        sCfileMain += "\r\n";
                        sCfileMain += "#define A2BSlvNode" + pNodeProperties.nID + "_ADR\t\t\t";
                        sCfileMain += pNodeProperties.oProperties.nMasterI2CAddress.ToString();
                        sCfileMain += "\r\n";
                        sCfileMain += "#define A2BSlvNode" + pNodeProperties.nID + "_Part \t\t";
                        // The cast to UInt16 makes the concatenation print the enum's numeric
                        // value. Concatenating the enum itself would insert its member name
                        // instead.
                        sCfileMain += (UInt16)pNodeProperties.ePartNum;
                        sCfileMain += "\r\n";
                        sCfileMain += "\r\n";
                        dwMasterI2CDataSize++;
                    }
                    else //default
                    {
                        // Any node type that is neither master nor slave falls here. This includes
                        // the default nodes that pad the 24 slots. It emits the master-style
                        // macros together with the slave address and part macros; a padding slot
                        // leaves out the master's channel count, which the real master has set.
                        sCfileMain += "#define A2B_NODE" + (pNodeProperties.nID & 0x0F) + "_INFO" + "\t\t";
                        // Padding slots and any node of an unrecognized type are all labelled
                        // A2B_MasterNode under their masked ID.
                        sCfileMain += "A2B_MasterNode";
                        sCfileMain += "\r\n";
                        if (i < A2BGraph.Count)
                        {
                            sCfileMain += "#define NO_OF_CHANNELS_SUPPORTED_MASTER" + "\t\t";
                            sCfileMain += pNodeProperties.nNumSlaveNodesContdToMaster.ToString();
                            sCfileMain += "\r\n";
                        }

                        sCfileMain += "#define A2BMstrNode" + "\t\t\t\t";
                        sCfileMain += "TOTAL_SYSTEM_NODES\r\n";

                        sCfileMain += "#define SELECTED_PART" + "\t\t";
                        sCfileMain += "A2B_AD24XX\r\n";

                        // The same three address and part macros as in the slave branch. Padding
                        // slots therefore also define A2BSlvNode<n>_I2CAdr, _ADR and _Part for
                        // every index up to 23, using the values of the freshly built node.
                        sCfileMain += "#define A2BSlvNode" + pNodeProperties.nID + "_I2CAdr\t\t";
                        sCfileMain += pNodeProperties.oProperties.nBusI2CAddress.ToString();
                        sCfileMain += "\r\n";
                        sCfileMain += "#define A2BSlvNode" + pNodeProperties.nID + "_ADR\t\t\t";
                        sCfileMain += pNodeProperties.oProperties.nMasterI2CAddress.ToString();
                        sCfileMain += "\r\n";
                        sCfileMain += "#define A2BSlvNode" + pNodeProperties.nID + "_Part \t\t";
                        sCfileMain += (UInt16)pNodeProperties.ePartNum;
                        sCfileMain += "\r\n";
                        sCfileMain += "\r\n";

                        dwMasterI2CDataSize++;
                    }

                    // Everything from here to the end of the loop body runs for every slot
                    // whatever its type. Each macro name carries the full nID as a suffix, so
                    // distinct IDs give distinct names.
                    sCfileMain += "#define A2B_MASTER_I2C_ADR" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nMasterI2CAddress.ToString();
                    sCfileMain += "\r\n";
                    dwMasterI2CDataSize++;
                    sCfileMain += "#define A2B_PRBS_ID" + pNodeProperties.nID + "\t\t\t";
                    sCfileMain += pNodeProperties.oProperties.nBusI2CAddress.ToString();
                    sCfileMain += "\r\n";
                    dwMasterI2CDataSize++;
                    sCfileMain += "#define A2B_PRBS_ADR" + pNodeProperties.nID + "\t\t\t";
                    // The four PRBS macros from here on take their values from the ID register
                    // set, in the order vendor, product, version and capability.
                    sCfileMain += pNodeProperties.oProperties.nIDRegister.nREG_A2B_VENDOR.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define A2B_PRBS_PARTID" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nIDRegister.nREG_A2B_PRODUCT.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define A2B_PRBS_VERSION" + pNodeProperties.nID + "\t\t\t";
                    sCfileMain += pNodeProperties.oProperties.nIDRegister.nREG_A2B_VERSION.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define A2B_PRBS_CAPAB" + pNodeProperties.nID + "\t\t\t";
                    sCfileMain += pNodeProperties.oProperties.nIDRegister.nREG_A2B_CAPABILITY.ToString();
                    sCfileMain += "\r\n";
                    // Adds one unit for each of the four ID-register macros just written.
                    dwMasterI2CDataSize += 4;
                    // CTRL register map
                    sCfileMain += "#define REG_A2B_NODEADR" + pNodeProperties.nID + "\t\t\t";
                    // Register values go through plain ToString. The peripheral table further
                    // down, by contrast, prints hex with a 0x prefix.
                    sCfileMain += pNodeProperties.oProperties.nCTLRegister.nREG_A2B_NODEADR.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_SWCTL" + pNodeProperties.nID + "\t\t\t";
                    sCfileMain += pNodeProperties.oProperties.nCTLRegister.nREG_A2B_SWCTL.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_BCDNSLOTS" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_LDNSLOTS" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_LUPSLOTS" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_DNSLOTS" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nCTLRegister.nREG_A2B_DNSLOTS.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_UPSLOTS" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nCTLRegister.nREG_A2B_UPSLOTS.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_RESPCYCS" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nCTLRegister.nREG_A2B_RESPCYCS.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_SLOTFMT" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nCTLRegister.nREG_A2B_SLOTFMT.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_DATCTL" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nCTLRegister.nREG_A2B_DATCTL.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_CONTROL" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nCTLRegister.nREG_A2B_CONTROL.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_DISCVRY" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nCTLRegister.nREG_A2B_DISCVRY.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_UPMASK0" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_UPMASK1" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_UPMASK2" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_UPMASK3" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_UPOFFSET" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_DNMASK0" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_DNMASK1" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_DNMASK2" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_DNMASK3" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_DNOFFSET" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_BMMCFG" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nCTLRegister.nREG_AD242X0_BMMCFG.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "\r\n";
                    // Matches the 23 control-register macros in this block: twelve single
                    // registers, four UPMASK, UPOFFSET, four DNMASK, DNOFFSET and BMMCFG.
                    dwMasterI2CDataSize += 23;

                    // STAT register map
                    sCfileMain += "#define REG_A2B_SWSTAT" + pNodeProperties.nID + "\t\t";
                    // The three status-register macros in this block add 3 to the counter.
                    sCfileMain += pNodeProperties.oProperties.nSTATRegister.nREG_A2B_SWSTAT.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_NODE" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nSTATRegister.nREG_A2B_NODE.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_DISCSTAT" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nSTATRegister.nREG_A2B_DISCSTAT.ToString();
                    sCfileMain += "\r\n";
                    dwMasterI2CDataSize += 3;

                    // INTC register map
                    sCfileMain += "#define REG_A2B_INTSTAT" + pNodeProperties.nID + "\t\t";
                    // The interrupt block has 14 macros: INTSTAT, INTSRC, INTTYPE, three INTPND,
                    // three INTMSK, BECCTL, BECNT, RAISE, GENERR and LINTTYPE. The counter adds 14
                    // after the block.
                    sCfileMain += pNodeProperties.oProperties.nINTRegister.nREG_A2B_INTSTAT.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_INTSRC" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nINTRegister.nREG_A2B_INTSRC.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_INTTYPE" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nINTRegister.nREG_A2B_INTTYPE.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_INTPND0" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nINTRegister.nREG_A2B_INTPND0.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_INTPND1" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nINTRegister.nREG_A2B_INTPND1.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_INTPND2" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nINTRegister.nREG_A2B_INTPND2.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_INTMSK0" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nINTRegister.nREG_A2B_INTMSK0.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_INTMSK1" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nINTRegister.nREG_A2B_INTMSK1.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_INTMSK2" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nINTRegister.nREG_A2B_INTMSK2.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_BECCTL" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nINTRegister.nREG_A2B_BECCTL.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_BECNT" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nINTRegister.nREG_A2B_BECNT.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_RAISE" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nINTRegister.nREG_A2B_RAISE.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_GENERR" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nINTRegister.nREG_A2B_GENERR.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_LINTTYPE" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nINTRegister.nREG_AD242X0_LINTTYPE.ToString();
                    sCfileMain += "\r\n";

                    dwMasterI2CDataSize += 14;

                    // PRBS register map
                    sCfileMain += "#define REG_A2B_TESTMODE" + pNodeProperties.nID + "\t\t";
                    // TESTMODE plus four error-count registers make the 5 units added to the
                    // counter after this block.
                    sCfileMain += pNodeProperties.oProperties.nPRBSRegister.nREG_A2B_TESTMODE.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_ERRCNT0" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nPRBSRegister.nREG_A2B_ERRCNT0.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_ERRCNT1" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nPRBSRegister.nREG_A2B_ERRCNT1.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_ERRCNT2" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nPRBSRegister.nREG_A2B_ERRCNT2.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_ERRCNT3" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nPRBSRegister.nREG_A2B_ERRCNT3.ToString();
                    sCfileMain += "\r\n";
                    dwMasterI2CDataSize += 5;
                    // I2C I2S register map
                    sCfileMain += "#define REG_A2B_CHIP" + pNodeProperties.nID + "\t\t";
                    // The seventeen I2C/I2S macros in this block match the 17 added to the counter
                    // after PDMCTL2.
                    sCfileMain += pNodeProperties.oProperties.nI2CI2SRegister.nREG_A2B_CHIP.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_I2CCFG" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_PLLCTL" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_I2SGCFG" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_I2SCFG" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_I2SRATE" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_I2STXOFFSET" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_I2SRXOFFSET" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_SYNCOFFSET" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_PDMCTL" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_ERRMGMT" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_I2STEST" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_I2SRRATE" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_I2SRRCTL" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_I2SRRSOFFS" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRSOFFS.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_SUSCFG" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_PDMCTL2" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL2.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "\r\n";
                    dwMasterI2CDataSize += 17;
                    // GPIO register map
                    sCfileMain += "#define REG_A2B_CLKCFG" + pNodeProperties.nID + "\t\t";
                    // Twelve pin and clock configuration macros, counted as 12 after CLK2CFG.
                    sCfileMain += pNodeProperties.oProperties.nPINIORegister.nREG_A2B_CLKCFG.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_GPIODAT" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nPINIORegister.nREG_A2B_GPIODAT.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_GPIODATSET" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nPINIORegister.nREG_A2B_GPIODATSET.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_GPIODATCLR" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_GPIOOEN" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nPINIORegister.nREG_A2B_GPIOOEN.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_GPIOIEN" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nPINIORegister.nREG_A2B_GPIOIEN.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_GPIOIN" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nPINIORegister.nREG_A2B_GPIOIN.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_PINTEN" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nPINIORegister.nREG_A2B_PINTEN.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_PINTINV" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nPINIORegister.nREG_A2B_PINTINV.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_A2B_PINCFG" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nPINIORegister.nREG_A2B_PINCFG.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_CLK1CFG" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_CLK2CFG" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG.ToString();
                    sCfileMain += "\r\n";
                    dwMasterI2CDataSize += 12;
                    // GPIOD register map
                    sCfileMain += "#define REG_AD242X0_GPIODEN" + pNodeProperties.nID + "\t\t";
                    // GPIODEN, eight GPIOD mask registers, GPIODDAT and GPIODINV give the 11 units
                    // added after this block.
                    sCfileMain += pNodeProperties.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_GPIOD0MSK" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_GPIOD1MSK" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_GPIOD2MSK" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_GPIOD3MSK" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_GPIOD4MSK" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_GPIOD5MSK" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_GPIOD6MSK" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_GPIOD7MSK" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_GPIODDAT" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nGPIODRegister.nREG_AD242X0_GPIODDAT.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_GPIODINV" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV.ToString();
                    sCfileMain += "\r\n";
                    dwMasterI2CDataSize += 11;
                    // Mailbox register map
                    sCfileMain += "#define REG_AD242X0_MBOX0CTL" + pNodeProperties.nID + "\t\t";
                    // Two mailboxes, each with a control, a status and four byte registers, give
                    // the 12 units added afterwards.
                    sCfileMain += pNodeProperties.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0CTL.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_MBOX0STAT" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0STAT.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_MBOX0B0" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B0.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_MBOX0B1" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B1.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_MBOX0B2" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B2.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_MBOX0B3" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B3.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_MBOX1CTL" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1CTL.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_MBOX1STAT" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1STAT.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_MBOX1B0" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B0.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_MBOX1B1" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B1.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_MBOX1B2" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B2.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define REG_AD242X0_MBOX1B3" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B3.ToString();
                    sCfileMain += "\r\n";
                    dwMasterI2CDataSize += 12;

                    // Four per-node flags. Their text depends on the field types, since each is
                    // printed with ToString.
                    sCfileMain += "#define bActive" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.bActive.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define nA2BSrcNodeID" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.nA2BSrcNodeID.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define bEnableAutoConfig" + pNodeProperties.nID + "\t\t";
                    // This is the same field compared with 0 in the master branch, so it prints as
                    // a number here too.
                    sCfileMain += pNodeProperties.bEnableAutoConfig.ToString();
                    sCfileMain += "\r\n";
                    sCfileMain += "#define bLocalPowered" + pNodeProperties.nID + "\t\t";
                    sCfileMain += pNodeProperties.bLocalPowered.ToString();
                    sCfileMain += "\r\n";
                    dwMasterI2CDataSize += 4;

                    // Emits four macros for each real connection, suffixed with node ID and
                    // connection index. For node 2, connection 0 gives
                    // nConnectedToNodeI2CAddress2_0 and the three macros after it.
                    for (int nconn = 0; nconn < pNodeProperties.nConnectedToCount; nconn++)
                    {
                        sCfileMain += "\r\n";
                        sCfileMain += "#define " + "nConnectedToNodeI2CAddress" + pNodeProperties.nID + "_" + nconn + "\t\t";
                        sCfileMain += pNodeProperties.nConnectedTo[nconn].nI2CAddress.ToString();
                        sCfileMain += "\r\n";

                        sCfileMain += "#define " + "nConnectedToNodeDeviceID" + pNodeProperties.nID + "_" + nconn + "\t\t";
                        // The device ID, device type and active fields are cast to UInt16 so that
                        // their numbers, not enum names, are printed.
                        sCfileMain += (UInt16)pNodeProperties.nConnectedTo[nconn].eDeviceID;
                        sCfileMain += "\r\n";
                        sCfileMain += "#define " + "nConnectedToNodeDeviceType" + pNodeProperties.nID + "_" + nconn + "\t\t";
                        sCfileMain += (UInt16)pNodeProperties.nConnectedTo[nconn].eDeviceType;
                        sCfileMain += "\r\n";
                        sCfileMain += "#define " + "nConnectedToNodeActive" + pNodeProperties.nID + "_" + nconn + "\t\t";
                        sCfileMain += (UInt16)pNodeProperties.nConnectedTo[nconn].bActive;
                        sCfileMain += "\r\n";
                        dwMasterI2CDataSize += 4;
                    }
                    // write default for rest
                    for (int nconn = pNodeProperties.nConnectedToCount; nconn < 16; nconn++)
                    {
                        sCfileMain += "\r\n";
                        sCfileMain += "#define " + "nConnectedToNodeI2CAddress" + pNodeProperties.nID + "_" + nconn + "\t\t";
                        sCfileMain += pNodeProperties.nConnectedTo[nconn].nI2CAddress.ToString();
                        sCfileMain += "\r\n";
                        sCfileMain += "#define " + "nConnectedToNodeDeviceID" + pNodeProperties.nID + "_" + nconn + "\t\t";
                        // Device ID and type are fixed to the unknown values, while the I2C
                        // address and active flag are still read from the array entry at that
                        // index.
                        sCfileMain += (UInt16)RALDAREN_A2B_DEVICE_ID.UNKNOWN;
                        sCfileMain += "\r\n";
                        sCfileMain += "#define " + "nConnectedToNodeDeviceType" + pNodeProperties.nID + "_" + nconn + "\t\t";
                        sCfileMain += (UInt16)RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_UNKNOWN;
                        sCfileMain += "\r\n";
                        sCfileMain += "#define " + "nConnectedToNodeActive" + pNodeProperties.nID + "_" + nconn + "\t\t";
                        sCfileMain += (UInt16)pNodeProperties.nConnectedTo[nconn].bActive;
                        sCfileMain += "\r\n";
                        dwMasterI2CDataSize += 4;
                    }
                }
                // Closes the guard opened in the banner. The peripheral table appended later ends
                // up after this line.
                sCfileMain += "#endif // A2BNETWORKCONFIG_C";
                sCfileMain += "\r\n";
                // Replaces any existing file at the C path. Everything after this point only
                // appends to it.
                File.WriteAllText(sCFileName, sCfileMain);

                string sPRBSCFile = "";
                // The C path itself is passed as the third argument to every
                // WritePeripheralConfigToString call below.
                string sPRBSHFile = sCFileName;
                // write peripheral node settings for all nodes
                if (pTargetProperties != null)
                {
                    // A count above zero only switches the pass on. The loop below then checks all
                    // 16 connection entries, not just the first nConnectedToCount.
                    if ((pTargetProperties.nConnectedToCount > 0))
                    {
                        // The bound of 16 matches A2B_MAX_PERIPHERALS_PER_NODE and
                        // A2B_MAX_CONNECTED_DEVICES in the header.
                        for (i = 0; i < 16; i++)
                        {
                            // A connection produces a row only when it has a non-empty programming
                            // file string and is flagged for programming during discovery. Either
                            // condition alone is not enough.
                            if ((pTargetProperties.nConnectedTo[i].sProgrammingFile != "") && // on discovery
                                (pTargetProperties.nConnectedTo[i].bProgDuringDiscovery == true))
                            {
                                dwBusI2CAddress = 0;
                                // Master node 
                                string sSaveNodeName = "PeriZeroNode" + pTargetProperties.nConnectedTo[i].nI2CAddress.ToString();

                                // Only the first comma-separated name in the programming string is
                                // passed on, so "a.xml,b.xml" uses a.xml. A string of commas alone
                                // splits to an empty array, and the [0] index then throws into the
                                // catch block. The return value fills the third column of the row.
                                dwBusI2CAddress = WritePeripheralConfigToString((pTargetProperties.nConnectedTo[i].sProgrammingFile.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))[0], sSaveNodeName, sPRBSHFile, pTargetProperties.nConnectedTo[i].nI2CAddress, false, true, ref pFIDLData);
                                // Each row has the form {0x<address>, 0x<node>, 0x<returned
                                // value>, <name>} in lowercase hex. Address 80 prints as 0x50, and
                                // the node column is 0x0 for these rows.
                                sPRBSCFile += "  {0x" + pTargetProperties.nConnectedTo[i].nI2CAddress.ToString("x") + ", ";
                                sPRBSCFile += "0x0, ";
                                sPRBSCFile += "0x" + dwBusI2CAddress.ToString("x") + ", ";
                                sPRBSCFile += sSaveNodeName + "}," + "\r\n";
                                // Counts rows from both passes. The total becomes
                                // TESTMODE_NODES_NUM in the header.
                                dwPeriFilesWritten++;
                            }
                        }
                    }
                }

                // The foreach casts every entry to ADI_A2B_NODE. This works only because the
                // non-node entries were removed before the slot loop.
                foreach (ADI_A2B_NODE pProp in A2BGraph)
                {
                    if (pProp.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                    {
                        // Unlike the target pass, slave connections are scanned only up to
                        // nConnectedToCount.
                        for (int nconn = 0; nconn < pProp.nConnectedToCount; nconn++)
                        {
                            if ((pProp.nConnectedTo[nconn].sProgrammingFile != "") && // on discovery
                                (pProp.nConnectedTo[nconn].bProgDuringDiscovery == true))
                            {
                                dwBusI2CAddress = 0;

                                // Node 2 with a peripheral at address 80 gives the name
                                // PeriNode2Slot80, in decimal, while the row itself prints these
                                // numbers in hex.
                                string sSaveNodeName = "PeriNode" + pProp.nID + "Slot" + pProp.nConnectedTo[nconn].nI2CAddress;

                                dwBusI2CAddress = WritePeripheralConfigToString((pProp.nConnectedTo[nconn].sProgrammingFile.Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))[0], sSaveNodeName, sPRBSHFile, pProp.nConnectedTo[nconn].nI2CAddress, false, true, ref pFIDLData);

                                sPRBSCFile += "  {0x" + pProp.nConnectedTo[nconn].nI2CAddress.ToString("x") + ", ";
                                // The node column carries the slave's ID in hex, so ID 10 prints
                                // as 0xa. Target rows put 0x0 here instead.
                                sPRBSCFile += "0x" + pProp.nID.ToString("x") + ", ";
                                sPRBSCFile += "0x" + dwBusI2CAddress.ToString("x") + ", ";
                                sPRBSCFile += sSaveNodeName + "}," + "\r\n";
                                dwPeriFilesWritten++;
                            }
                        }
                    }
                }

                // This name is used only for the #include near the end of the header text.
                sPeripheralFileName = "A2BNetworkperipherals.h";
                // Rows appear in the order they were built: the target-properties connections in
                // index order, then slave connections in list order.
                sCfileTail = "//Peripheral Node Settings (in order of discovery 0, 1, 2, .. )\r\n";

                // TrimEnd strips any trailing run of CR, LF, tab and comma characters. The last
                // row "  {0x50, 0x0, 0x1a, PeriZeroNode80},\r\n" ends up closing with
                // "PeriZeroNode80}". When no rows were written, the string is empty and the tail
                // is just the comment line and "};".
                char[] mChars = ("\r\n" + "\t" + ",").ToCharArray();

                sPRBSCFile = sPRBSCFile.TrimEnd(mChars);
                sCfileTail += sPRBSCFile;
                sCfileTail += "\r\n" + "};" + "\r\n";
                // Appended at the very end of the C file written above.
                File.AppendAllText(sCFileName, sCfileTail);

                // With no header path the method stops here. The C file is complete, and the
                // removed entry is put back before returning.
                if (sHFileName == "" || sHFileName == null)
                {
                    A2BGraph.Insert(npMasterIndex, pTargetProperties);
                    return;
                }

                // The header banner repeats the C banner: same year, timestamp, version strings
                // and version number.
                sHfileMain = "/* DortaTor.\r\n";
                sHfileMain += " * SigmaStudio is protected by United States and international copyright and other\r\n";
                sHfileMain += " * intellectual property laws. Unauthorized reproduction or distribution of SigmaStudio,\r\n";
                sHfileMain += " * or any portion of it, may result in severe civil and criminal penalties, and will be\r\n";
                sHfileMain += " * prosecuted to the maximum extent possible under the law.\r\n";
                sHfileMain += " * Copyright (c) " + sYear + " DortaTor, Inc. All Rights Reserved. !!!\r\n";
                sHfileMain += " *\r\n";
                sHfileMain += " */\r\n";
                sHfileMain += "#include <stdint.h>							// Includes to support building for 32-bit and 64-bit OS\r\n";
                sHfileMain += "#include \"A2BConfig.h\"\r\n";
                sHfileMain += "\r\n";
                sHfileMain += "// Generated on " + DateTime.Now.ToLongDateString() + " at " + DateTime.Now.ToLongTimeString() + "\r\n";
                sHfileMain += "// Schematic version number ";
                sHfileMain += sVersionNum + "\r\n";
                sHfileMain += "//GUI Build\r\n";
                sHfileMain += "// " + NodeProperties.VersionInfo.sGUIVersion + "\r\n";
                sHfileMain += "//BIN Build Info - \r\n";
                sHfileMain += "// " + sBuildInfo + "\r\n";
                sHfileMain += "// Binary File Version - \r\n";
                sHfileMain += "// " + sFileVersion + "\r\n";
                sHfileMain += "// Conditional construct to protect against re-inclusion\r\n";
                // Uses its own guard name, separate from the one in the C text.
                sHfileMain += "#ifndef A2BNETWORKCONFIG_H\r\n";
                sHfileMain += "#define A2BNETWORKCONFIG_H\r\n";

                // Fixed comment lines, written the same way for every graph.
                sHfileMain += "// ********" + "  Build this application with AD2428 Target library to generate the .c hw description file  ********" + "\r\n" +
                    "// ********" + "  Build subnet.exe to use the .h outputs for analysis" + "\r\n" +
                    "// " + "\r\n";

                sHfileMain += "// Base peripheral EEPROMS coresident with Slaves : " + "\r\n" +
                    "// AD2428 Main bounced peripheral EEPROMs.. (TODO) " + "\r\n";
                sHfileMain += "//" + "\r\n";
                // Both macros take the real node count, not the 24 slots.
                sHfileMain += "#define A2B_STACK_LIST_TOP " + A2BGraph.Count.ToString() + "\r\n";
                sHfileMain += "#define A2B_RESPONSE_CYCLES_TOP " + A2BGraph.Count.ToString() + "\r\n";
                sHfileMain += "//" + "\r\n";
                // These limits are literal constants. The 24 matches np in the slot loop, and the
                // two 16s match the connection loop bounds used above.
                sHfileMain += "#define A2B_MAX_PERIPHERALS_PER_NODE\t\t" + 16 + "\r\n";
                sHfileMain += "#define A2B_MAX_EEPROM_CONFIGS\t\t" + 4 + "\r\n";
                sHfileMain += "#define A2B_MAX_NODES\t\t" + 24 + "\r\n";
                sHfileMain += "#define A2B_MAX_CONNECTED_DEVICES\t\t" + 16 + "\r\n";
                sHfileMain += "#define A2B_MAX_SLOTS\t\t" + 64 + "\r\n";
                // The value accumulated during the slot loop, for example 4130 in the
                // single-master case worked out at its declaration.
                sHfileMain += "#define A2B_MASTER_I2C_DATA_SIZE\t\t" + dwMasterI2CDataSize + "\r\n";
                sHfileMain += "#define A2B_DISCOVERY_TIMEOUT\t\t" + 6000 + "\r\n";
                // Write the Number of connected PRBS node transmitters
                sHfileMain += "#define TESTMODE_NODES_NUM\t\t" + dwPeriFilesWritten + "\r\n";
                // The address constant and the table that follows are fixed literals, not read
                // from the graph.
                sHfileMain += "const uint8_t " + "Periph_EEprom_" + "0" + "_Address" + "\t\t" +
                    "= " + "0x01" + ";\r\n";
                sHfileMain += "const uint16_t " + "Periph_EEprom_" + "0" + "_Config [4][4][2] =\r\n{" + "\r\n";
                // A verbatim string copied into the header as written, including its commented-out
                // lines. It never changes with the graph.
                sHfileMain += @"

    {
        {0x04, 0xFF},      //one peripheral EEPROM per slave --src
        {0x472, 0x02}, //  	DDET_I2C_REG_DISCFIN_FLAG_1_DOWN,0x02    moved 0x42, //I2C ADDR
        //read from  Register 472 : Discovery Done Flag (Node 4 and 5)
        //{1f, 0x04}, //Activates the downstream channel (read only port included)
        //{0x41, 0x00}, 
        //{0x11, 0x06},      //TDM data format 2 multiplexed data pins  w1
        //{0x17, 0x2c},      //DATCTL TDM global initialization should write the same for all nodes w2
        //{0x909, 0x09}, //output to the GPIO5
        //{0x911, 0x09},      //GPIO6 The signal will be set as output and constant
        //{0x01e, 0x01},      //write the next node address 0x40 for slot 0 w3
        //{0x1e, 0x01},      //write the next node address 0x40 for slot 0 w4
	},


	{

        {0x04, 0xFF},     //one peripheral EEPROM per slave
        {0x472, 0x04}, //	DDET_I2C_REG_DISCFIN_FLAG_2_UP,0x04   moved 0x42 //I2C ADDR
        //write to  Register 472 : Discovery Done Flag (Node 4 and Node 5)
	//{0xb, 0xff},      //write the next node address 0x40 for slot 0
	//{0x41, 0x00},      //write the next node address 0x40 for slot 0
        //{0x11, 0x06},      //TDM data format 2 multiplexed data pins w1
	//{0x17, 0x2c},      //DATCTL TDM global initialization should write the same for all nodes w2
        //{0x909, 0x09},
	//{0x911, 0x09},      //GPIO6 The signal will be set as output and constant
        //{0x01e, 0x01},      //write the next node address 0x40 for slot 0
        //{0x1e, 0x01},      //write the next node address 0x40 for slot 0
    //***08-07	{0x11, 0xC6},      //TDM data format 2 multiplexed data pins
	//{0x17, 0x2c},      //DATCTL TDM global initialization should write the same for all nodes
    //{0x909,  0x09},
	//{0x911, 0x09},      //GPIO6 The signal will be set as output and constant
	
    //{0x474, 0x00},      //dwReg
    //{0x476, 0x00},      //dwReg
    //{0x478, 0x00},      //dwReg
    //{0x47A, 0x00},      //dwReg
        
    //{0x474, 0x8},      //dwReg - 04
    //{0x476, 0x8},      //dwReg
    //{0x478, 0x8},      //dwReg
    //{0x47a, 0x8},      //dwReg


	},


	{
        {0x04, 0xFF}, //one peripheral EEPROM per slave
	{0x470, 0x00},  //DDET_I2C_REG_DISCPERI_DOWN_1, 0x00 - write bitmask for all peripherals removed prior r9
	{0x41, 0x00}, //write the next node address 0x40 for slot 0
        {0x11, 0x06},      //TDM data format 2 multiplexed data pins
	{0x17, 0x2c},      //DATCTL TDM global initialization should write the same for all nodes
        {0x909,  0x09},
	{0x911, 0x09},      //GPIO6 The signal will be set as output and constant
        {0x01e, 0x01},      //write the next node address 0x40 for slot 0
        {0x1e, 0x01},      //write the next node address 0x40 for slot 0
	
        {0x474, 0x00},      //dwReg
        {0x476, 0x00},      //dwReg
        {0x478, 0x00},      //dwReg, zero for mailbox case
        {0x47A, 0x00},      //dwReg, zero for mailbox case
	},
	{
        {0x04, 0xFF}, //one peripheral EEPROM per slave
    //{0x472, 0x04}, // 0x42,	DDET_I2C_REG_DISCFIN_FLAG_2_UP,0x04 //I2C ADDR
    //  {0x471, 0x00},      //write to  Register 471 : Discovered node=0 #
	//{0x41, 0x00},      //DDET_I2C_REG_DISCNODE
    //{0x11, 0xC6},      //TDM data format 2 multiplexed data pins
	//{0x17, 0x2c},      //DATCTL TDM global initialization should write the same for all nodes
    //{0x909,  0x09},
	//{0x911, 0x09},      //GPIO6 The signal will be set as output and constant
	//   {0x472, 0x04}, //set DDET_I2C_REG_DISCPERI_DOWN_1 //DDET_I2C_REG_DISCFIN_FLAG_2_DOWN = 0x04
    
    {0x474, 0x00},      //new0 reg value assumes three supporte (bits 27 and 30)
    {0x476, 0x00},      //new1 reg value as above
    {0x478, 0x00},      //dwReg , zero for mailbox case
    {0x47A, 0x00},      //dwReg, zero for mailbox case
	}
};" + "\r\n";

                sHfileMain += "\r\n";

                sHfileMain += "// I2C messaging in forward direction only - for primary I2C network" + "\r\n";
                // The length of 6 matches the six pairs in each of the three rows of the
                // forward-only table below, which is declared as [3][6][2].
                sHfileMain += "#define Periph_EEprom_0_ForwardOnly_Command_Length (6)" + "\r\n";
                sHfileMain += "const uint8_t " + "Periph_EEprom_" + "0" + "_ForwardOnly_Address" + "\t\t" +
                    "= " + "0x30" + ";\r\n";
                sHfileMain += "const uint8_t " + "Periph_EEprom_" + "0" + "_ForwardOnly_Config[3][Periph_EEprom_0_ForwardOnly_Command_Length][2] =\r\n{" + "\r\n";
                sHfileMain += @"
	{ {0x07, 0x00}, {0x0C, 0x07},{0x10, 0x02}, {0x12, 0x00},{0xE9, 0x01}, {0x06, 0x01} }, //Forward only
	{ {0x01, 0x08}, {0xE7, 0x02},{0xFE, 0x00}, {0xFF, 0x00},{0xFF, 0xFF}, {0xFF, 0xFF} }, //Forward only.  
	{ {0x82, 0x2E}, {0x8E, 0x00},{0xFD, 0x90}, {0x99, 0x02},{0xFD, 0xA0}, {0xE8, 0x05} }  //Forward only
};" + "\r\n";

                sHfileMain += "\r\n";

                // Set to the node count, like the stack and response-cycle macros above.
                sHfileMain += "#define Periph_EEprom_0_Command_Length " + A2BGraph.Count.ToString() + "\r\n";

                // Pulls in the peripheral header name set earlier, just before the header guard
                // closes.
                sHfileMain += "#include \"" + sPeripheralFileName + "\"" + "\r\n";
                sHfileMain += "\r\n";
                sHfileMain += "// Close conditional construct" + "\r\n";
                sHfileMain += "#endif // A2BNETWORKCONFIG_H" + "\r\n";
                sHfileMain += "\r\n";
                sHfileMain += "/* End of File */" + "\r\n";

                // Replaces any existing file at the header path in a single write.
                File.WriteAllText(sHFileName, sHfileMain);

                // Puts the kept entry back at the index recorded during removal, so the caller's
                // list again holds it in the same position.
                A2BGraph.Insert(npMasterIndex, pTargetProperties);
            }
            catch (Exception ex)
            {
                // Any exception thrown after the early path check lands here, including I/O
                // errors, a bad cast or an empty split result. It is only shown in a message and
                // not rethrown, so the caller cannot tell whether one or both files were written.
                SigmaMessageBox.Show("ex: " + ex.Message);
                // The entry is restored on the failure path as well, leaving the list in the same
                // shape as after a successful run.
                A2BGraph.Insert(npMasterIndex, pTargetProperties);
            }
        }
	}
}
