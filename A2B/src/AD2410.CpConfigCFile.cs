/*
 * Generates a C source file and a C header for the external control-port configuration from
 * CPGraph, a flat list of alternating node keys and register models. The source part declares, for
 * each node, a device record and static arrays of writable register address/value pairs, then a
 * node map with one slot per node id from 0 to 16. The header part uses only the first node's
 * model to emit address and register defines, counts and extern declarations. Each text is built
 * in memory and written only when its file name is non-empty, with the source written before the
 * header is built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Analog.BaseLib.IC;
using Analog.SStudioScripting;

namespace A2B
{
    /// <summary>
    /// Data Model for the AD2410
    /// </summary>
    public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
    {
        /// <summary>
        /// Any exception raised here, whether from a bad CPGraph layout or a failed write, is
        /// caught at the end and reported in a message box, so the caller sees a normal return.
        /// </summary>
        public void ExportCPConfigCFile(ArrayList A2BGraph, ArrayList CPGraph, string sCFileName, string sHFileName, string sVersionNum)
        {
            string dllversion;
            string guiversion;
            string sCurrYear;

            // Both version strings are fetched once and written into the defines of both files.
            dllversion = NodeProperties.GraphUtility.GetProductVersion("A2B");
            guiversion = NodeProperties.GraphUtility.GetFileVersion("A2B");
            sCurrYear = System.DateTime.Now.Year.ToString();


            string sCFileData = "";
            sCFileData += "/*********************************************************************************\n" +
            "Copyright (c) 2022-" + sCurrYear + " – Contoso Systems Inc. All Rights Reserved.\n" +
            "This software is proprietary and confidential to Contoso Systems Inc. and its licensors.\r\r" +
            "*********************************************************************************/\n\n";


            sCFileData += "\n/*" +
            "*****************************************************************************\n\r" +

            "AD2410 External Control Port Configuration C Header File\n\r" +

            "****************************************************************************/\n\r" +

            "#define DATE\t" + System.DateTime.Now.ToLongDateString() + "\n\r" +
            "#define VERSION\t\t\t" + sVersionNum + "\n\r" +
            "#define GUI_VERSION\t" + NodeProperties.VersionInfo.sGUIVersion + "\n\r" +
            "#define DLL_VERSION\t" + dllversion + "\n\r" +
            "#define FW_VERSION\t" + guiversion + "\n\r" +
            "/****************************************************************************/\n" +
            "#include <stdio.h>\n" +
            "#include \"RALDAREN_A2B_NetworkDefs.h\"\n" +
            "/****************************************************************************/\n\n";

            NodeProperties.CPRegModel mBufRef;


            // Stays 0 throughout, so wherever it indexes aRegisters the first register list of a
            // group is used.
            Int16 eType = 0;
            // Filled while the header defines are emitted and read back by the extern section, so
            // its order follows RegDB order.
            List<string> eGroupName = new List<string>();

            // Update number of slaves in network - required for a TDM design
            NodeProperties.GraphUtility.UpdateSlavesConnectedToMaster(A2BGraph, false);

            try
            {
                // Steps by two because even slots hold node keys and odd slots hold their
                // CPRegModel; an odd count makes the read of indx + 1 throw on the last key.
                for (int indx = 0; indx < CPGraph.Count; indx = indx + 2)
                {
                    sCFileData += "const aDevice_t ";
                    // The key is written as it stands, so key 3 gives the identifier net_3 and the
                    // string "net_3".
                    sCFileData += "net_" + CPGraph[indx] + " = {";
                    sCFileData += "\"net_" + CPGraph[indx] + "\", ";
                    mBufRef = (NodeProperties.CPRegModel)CPGraph[indx + 1];

                    // The initializer closes here, and the register arrays follow it.
                    sCFileData += "" + mBufRef.nI2CAddr + ", \n";
                    sCFileData += "};\n";
                    // Creates Tab structure for each necessary Tab
                    for (int indy = 0; indy < mBufRef.RegDB.Count(); indy++)
                    {
                        // Groups without isTabReq produce no array.
                        if (mBufRef.RegDB[indy].isTabReq == true)
                        {
                            // A port tab gets one array per port of its kind. With nRxPort = 2 an Rx
                            // tab emits group_0_Array and group_1_Array.
                            if ((mBufRef.RegDB[indy].aGrpName.Contains(mBufRef.sRxPortTab)) || (mBufRef.RegDB[indy].aGrpName.Contains(mBufRef.sTxPortTab)))
                            {
                                int RxPortCnt;

                                // Tx port tabs also take this branch, and their copy count comes
                                // from nTxPort.
                                for (RxPortCnt = 0; RxPortCnt < (mBufRef.RegDB[indy].aGrpName.Contains(mBufRef.sTxPortTab) ? mBufRef.nTxPort : mBufRef.nRxPort); RxPortCnt++)
                                {
                                    // Names follow group_port_Array with the group name
                                    // lowercased, and the port index taken from the loop counter.
                                    sCFileData += "static RALDAREN_A2B_REGISTER " + mBufRef.RegDB[indy].aGrpName.ToLower() + "_" + RxPortCnt + "_" + "Array" + "[] = {";
                                    sCFileData += "\n\r";

                                    // The loop count and the read-only test both use the current
                                    // port's register list.
                                    for (int indk = 0; indk < mBufRef.RegDB[indy].aRegisters[RxPortCnt].Count(); indk++)
                                    {
                                        // Read-only registers are dropped so firmware never writes
                                        // them.
                                        if (mBufRef.RegDB[indy].aRegisters[RxPortCnt][indk].isReadOnly == false)
                                        {
                                            // aReg follows a literal 0x prefix and is written as
                                            // it stands, while nRegVal is written in its default
                                            // form.
                                            sCFileData += "{0x" + mBufRef.RegDB[indy].aRegisters[RxPortCnt][indk].aReg + ", " + mBufRef.RegDB[indy].aRegisters[RxPortCnt][indk].nRegVal + "},\n";
                                        }
                                    }
                                    sCFileData += "};\n";
                                    sCFileData += "\n\r";
                                }
                            }
                            else
                            {
                                // Non-port groups get exactly one array, always with suffix _0,
                                // built from register list 0.
                                int TxPortCnt = 0;
                                sCFileData += "static RALDAREN_A2B_REGISTER " + mBufRef.RegDB[indy].aGrpName.ToLower() + "_" + "0" + "_" + "Array" + "[] = {";
                                sCFileData += "\n\r";

                                for (int indk = 0; indk < mBufRef.RegDB[indy].aRegisters[TxPortCnt].Count(); indk++)
                                {
                                    // eType and TxPortCnt are both 0 here, so the test reads the
                                    // same list the loop walks.
                                    if (mBufRef.RegDB[indy].aRegisters[eType][indk].isReadOnly == false)
                                    {
                                        sCFileData += "{0x" + mBufRef.RegDB[indy].aRegisters[TxPortCnt][indk].aReg + ", " + mBufRef.RegDB[indy].aRegisters[TxPortCnt][indk].nRegVal + "},\n";
                                    }
                                }
                                sCFileData += "};\n";
                                sCFileData += "\n\r";
                            }
                        }
                    }
                    sCFileData += "\n\r";
                }
                sCFileData += "//----------------------------- Node Map -------------------------------------//\n\r";
                sCFileData += "const aNodeMap_t net_";
                sCFileData += "NodeMap = {";
                sCFileData += "{";
                sCFileData += "\n";

                // Scroll through all nodes and create a generic node list based on the CP graph nodes updated above
                int cntDevice = 0;
                // Fills slots 0 to 16 in order. The cursor moves to the next key only on a match,
                // so keys must ascend: with keys 0 and 2, slots 0 and 2 get &net_0 and &net_2 and
                // the rest NULL, while a key placed after a larger one is never reached.
                for (int nodeCnt = 0; nodeCnt < 17; nodeCnt++)
                {
                    // The bound check comes first so the cursor can run past the end; the cast
                    // unboxes the key, so even slots must hold UInt32 values or an
                    // InvalidCastException reaches the catch.
                    if (cntDevice < CPGraph.Count && (Int32)(UInt32)CPGraph[cntDevice] == nodeCnt)
                    {
                        sCFileData += "\t&net_" + CPGraph[cntDevice];
                        cntDevice = cntDevice + 2;
                    }
                    else
                    {
                        sCFileData += "\tNULL";
                    }

                    // Leaves the comma off after slot 16, the last initializer.
                    if (nodeCnt != 16)
                    {
                        sCFileData += ",\n";
                    }
                }

                sCFileData += "\n\r";
                sCFileData += "}};\n\n";
                sCFileData += "/****************************************************************************/\n\n";



                // Write to file
                if ((sCFileName != null) && (sCFileName != ""))
                {
                    // The header is built after this write whether or not a source file name was
                    // given, so a failure later on leaves this file already on disk.
                    File.WriteAllText(sCFileName, sCFileData);
                }




                /*----------------------- .H File Creation-----------------------------------*/
                mBufRef = (NodeProperties.CPRegModel)CPGraph[1];

                string sHFileData;

                sHFileData = "";
                sHFileData += "/*********************************************************************************\n" +
                "Copyright (c) 2022 – Contoso Systems Inc. All Rights Reserved.\n" +
                "This software is proprietary and confidential to Contoso Systems Inc. and its licensors.\r\r" +
            "*********************************************************************************/\n\n";

                sHFileData += "\n/*" +
                "****************************************************************************\n\r" +

                "AD2410 External Control Port Configuration C Header File\n\r" +

                "****************************************************************************/\n\r" +

                "#define VERSION\t\t\t" + sVersionNum + "\n\r" +
                "#define GUI_VERSION\t" + NodeProperties.VersionInfo.sGUIVersion + "\n\r" +
                "#define DLL_VERSION\t" + dllversion + "\n\r" +
                "#define FW_VERSION\t" + guiversion + "\n\r" +
                "/****************************************************************************/\n\r" +
                "//*****************************************************************************//\n\r";


                // Add defines and eGroupList (A2B Registers) to list
                // Iterate through all Device Registers Defined

                // Add all devices to the list
                for (int I2CDevCnt = 0; I2CDevCnt < mBufRef.RegDB.Count(); I2CDevCnt++)
                {
                    // Same filter as the source arrays, so only groups with isTabReq get defines.
                    if (mBufRef.RegDB[I2CDevCnt].isTabReq == true)
                    {

                        // Exact comparison here, unlike the substring test used for the arrays;
                        // each branch emits an address define, register defines, a count and a
                        // group name entry.
                        if ((mBufRef.RegDB[I2CDevCnt].aGrpName != mBufRef.sTxPortTab) && (mBufRef.RegDB[I2CDevCnt].aGrpName != mBufRef.sRxPortTab))
                        {
                            // aGrpDescr is written as the address value, with a trailing comma
                            // before the comment.
                            sHFileData += "#define " + mBufRef.RegDB[I2CDevCnt].aGrpName + "A_I2C_ADDR\t\t" + mBufRef.RegDB[I2CDevCnt].aGrpDescr;
                            sHFileData += ", /* address in I2C */\n\r";

                            // Iterate thee required registers for the tabs.

                            for (int indx = 0; indx < mBufRef.RegDB[I2CDevCnt].aRegisters[eType].Count(); indx++)
                            {
                                if (mBufRef.RegDB[I2CDevCnt].aRegisters[eType][indx].isReadOnly == false)
                                {
                                    // Each writable register of list 0 gets a define named from
                                    // sRegDesc with a _t suffix and a 0x-prefixed aReg.
                                    sHFileData += "#define " + mBufRef.RegDB[I2CDevCnt].aRegisters[eType][indx].sRegDesc + "_" + "t" + "\t\t" + "0x" + mBufRef.RegDB[I2CDevCnt].aRegisters[eType][indx].aReg;
                                    sHFileData += ", /* register in I2C */\n\r";
                                }
                            }

                            // Counts writable registers in list 0, which matches the number of
                            // entries the source file emits for that group's port 0 array.
                            sHFileData += "#define " + mBufRef.RegDB[I2CDevCnt].aGrpName + "A_NUM_REGISTERS\t\t" + mBufRef.RegDB[I2CDevCnt].aRegisters[eType].Count(r => r.isReadOnly == false);
                            sHFileData += " /* total register to be set */";

                            sHFileData += "\r\n\r\n";

                            eGroupName.Add(mBufRef.RegDB[I2CDevCnt].aGrpName);
                        }
                        else
                        {
                            // Port tab groups reach this branch and get the same set of defines,
                            // all drawn from register list 0.
                            sHFileData += "#define " + mBufRef.RegDB[I2CDevCnt].aGrpName + "A_I2C_ADDR\t\t" + mBufRef.RegDB[I2CDevCnt].aGrpDescr;
                            sHFileData += ", /* address in I2C */\n\r";

                            // Iterate thee required registers for the tabs.

                            for (int indx = 0; indx < mBufRef.RegDB[I2CDevCnt].aRegisters[eType].Count(); indx++)
                            {
                                if (mBufRef.RegDB[I2CDevCnt].aRegisters[eType][indx].isReadOnly == false)
                                {
                                    sHFileData += "#define " + mBufRef.RegDB[I2CDevCnt].aRegisters[eType][indx].sRegDesc + "_" + "t" + "\t\t" + "0x" + mBufRef.RegDB[I2CDevCnt].aRegisters[eType][indx].aReg;
                                    sHFileData += ", /* register in I2C */\n\r";
                                }
                            }

                            sHFileData += "#define " + mBufRef.RegDB[I2CDevCnt].aGrpName + "A_NUM_REGISTERS\t\t" + mBufRef.RegDB[I2CDevCnt].aRegisters[eType].Count(r => r.isReadOnly == false);
                            sHFileData += " /* total register to be set */";

                            sHFileData += "\r\n\r\n";

                            eGroupName.Add(mBufRef.RegDB[I2CDevCnt].aGrpName);
                        }
                    }

                }
                sHFileData += "/****************************************************************************/\n\r";
                sHFileData += "/****************************************************************************/\n\r";

                sHFileData += "//--------------------- Extern Section------------------------------------\n\r";


                // Iterate through all buffers and update the required parameters.
                for (int indx = 0; indx < eGroupName.Count(); indx++)
                {
                    // Check to see which tabs repeat and increment
                    if (eGroupName[indx].Contains(mBufRef.sTxPortTab))
                    {
                        // Tx port groups carry the port count as a suffix: group G with nTxPort =
                        // 2 gives extern const aDevice_t net_G_g_2.
                        sHFileData += "extern const aDevice_t net_" + eGroupName[indx] + "_" + eGroupName[indx].ToLower() + "_" + mBufRef.nTxPort + ";\n\r";
                    }
                    else if (eGroupName[indx].Contains(mBufRef.sRxPortTab))
                    {
                        // Tested only when the Tx test fails, so a name containing both tab names
                        // takes the Tx count.
                        sHFileData += "extern const aDevice_t net_" + eGroupName[indx] + "_" + eGroupName[indx].ToLower() + "_" + mBufRef.nRxPort + ";\n\r";
                    }
                    else
                    {
                        // Other groups get no numeric suffix.
                        sHFileData += "extern const aDevice_t net_" + eGroupName[indx] + "_" + eGroupName[indx].ToLower() + ";\n\r";
                    }
                }
                sHFileData += "//------------------------- Node Map--------------\n\r";
                sHFileData += "extern const aNodeMap_t net_NodeMap;";
                sHFileData += "\n\r\n\r";
                // Seventeen matches the number of node map slots written into the source file.
                sHFileData += "#define A2B_CP_CLUSTER_MAX_NODE_COUNT\t" + 17 + "\n\r";
                sHFileData += "//-----------------------------------------------------------------------------//\n\r";



                // Write to file
                if ((sHFileName != null) && (sHFileName != ""))
                {
                    // Skipped for a null or empty name, so the header text is then discarded.
                    File.WriteAllText(sHFileName, sHFileData);
                }
            }
            catch (Exception ex)
            {
                // The discard ignores the dialog result; the method returns normally after the
                // user closes it.
                _ = System.Windows.Forms.MessageBox.Show("Couldn't write to file " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
