/*
 * Builds the peripheral sections of a bus configuration export by appending text to strings the
 * caller owns. GetTargetPropNodePointer finds the target properties entry in the graph.
 * GetMasterNodeCount records where the master nodes sit, and GetSlavePeriContent uses those
 * positions to visit each master's slaves. GetTargetPeriContent emits per-peripheral assignments
 * into datContent and declarations into ExternDec. WritePeriConfigUnitsContent writes each
 * programmed peripheral's configuration data. Module names come from the peripheral I2C address in
 * hex, prefixed with the BCF index when super BCF is enabled.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using Analog.SStudioScripting;
using Analog.BaseLib;
using Analog.BaseLib.IC;
using Analog.BaseLib.Channel;

namespace A2B
{
    public partial class AD2410 : Analog.BaseLib.IC.BaseIC, Analog.BaseLib.IC.IProgramableIC, Analog.SStudioScripting.IA2BScripted
    {

        /// <summary>
        /// Appends one block per connected peripheral, for the first nConnectedToCount entries of
        /// nConnectedTo. datContent and ExternDec are passed by ref, so output builds up across
        /// calls rather than being replaced.
        /// </summary>
        public void GetTargetPeriContent(A2B.utility.export_busconfig_params BusConfigParams, ref string datContent, ref string ExternDec, A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES tprop)
        {
            for (int i = 0; i < tprop.nConnectedToCount; i++)
            {
                string strdevicedefname;
                byte localPSWValue = 0;
                if (BusConfigParams.bSuperBCFEnable == true)
                {
                    // For example, BCF index 2 and address 0x4A give "MOD_2_4A", while the branch
                    // below gives "MOD_4A". X2 pads to two uppercase hex digits, so address 5
                    // becomes "05".
                    strdevicedefname = ("MOD_" + BusConfigParams.nCurrBCFIndex.ToString() + "_" + tprop.nConnectedTo[i].nI2CAddress.ToString("X2"));
                }
                else
                {
                    strdevicedefname = ("MOD_" + tprop.nConnectedTo[i].nI2CAddress.ToString("X2"));
                }
                uint numcfgregsnum = 0;
                // A register count is computed only when a programming file is set, programming
                // during discovery is on, and the I2C interface flag is exactly 1. Only the first
                // comma-separated name is used, so "a.xml,b.xml" uses "a.xml". localPSWValue
                // records this case for the branch at the end of the loop.
                if (tprop.nConnectedTo[i].sProgrammingFile != "" && tprop.nConnectedTo[i].bProgDuringDiscovery == true && tprop.nConnectedTo[i].bI2CInterfaceInUse == 1)
                {
                    numcfgregsnum = WritePeripheralConfigNum(tprop.nConnectedTo[i].sProgrammingFile.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)[0],
                                                                strdevicedefname,
                                                                tprop.nConnectedTo[i].nI2CAddress);
                    localPSWValue = 1;
                }
                byte ch0Tx0Value = tprop.nConnectedTo[i].bTx0PinInUse;
                byte ch1Tx1Value = tprop.nConnectedTo[i].bTx1PinInUse;
                byte ch0Rx0Value = tprop.nConnectedTo[i].bRx0PinInUse;
                byte ch1Rx1Value = tprop.nConnectedTo[i].bRx1PinInUse;
                // The idx and mod_ names use the loop position i, not the I2C address.
                datContent += ("\n\t \n\t idx = " + i + ";");
                datContent += ("\n\t [i].st.state = 1;");
                if (BusConfigParams.bSuperBCFEnable == true)
                {
                    datContent += ("\n\t [i].st.items.mux[0].mod = " + BusConfigParams.nCurrBCFIndex + ".mod_" + i + ";");
                    ExternDec += ("\n\t instance extern mod_" + BusConfigParams.nCurrBCFIndex + ".mod_" + i + ";");
                }
                else
                {
                    datContent += ("\n\t [i].st.items.mux[0].mod = mod_" + i + ";");

                    ExternDec += ("\n\t instance extern mod_" + i + ";");
                }
                datContent += ("\n\t [i].st.items.mux[1].pz = 0.0;\n\t [i].st.items.mux[1].pp = 0.0;");
                // The AND keeps only bit 0 of bI2CInterfaceInUse, and only when the interface is
                // I2C. For example, flag 1 on an I2C device gives 1, while any other interface
                // gives 0 whatever the flag is.
                datContent += ("\n\t [i].nA2BDevInterface.node_task.pwrctl.pfctl.node_psw.u8Val = " + function_EnableDisable((byte)(tprop.nConnectedTo[i].bI2CInterfaceInUse & ((tprop.nConnectedTo[i].ePeriDevInterface == A2B.NodeProperties.RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C) ? 1 : 0)))
                                                                                + ";");
                datContent += ("\n\n\t");
                // pdef is always built from the address alone, even when the super BCF prefix was
                // used for strdevicedefname.
                datContent += ("\t pdef = \"MOD_" + tprop.nConnectedTo[i].nI2CAddress.ToString("X2") + "\" ; "); 
                datContent += "\n";
                datContent += ("\t ptype = \"" + tprop.nConnectedTo[i].eDeviceType.ToString() + "\" ; "); 
                datContent += "\n";

                datContent += ("\t nA2BDevInterface.tx0_pin = " + function_EnableDisable(ch0Tx0Value) + ";");
                datContent += "\n";
                datContent += ("\t nA2BDevInterface.rx0_pin = " + function_EnableDisable(ch0Rx0Value) + ";");
                datContent += "\n";
                datContent += ("\t nA2BDevInterface.tx1_pin = " + function_EnableDisable(ch1Tx1Value) + ";");
                datContent += "\n";
                datContent += ("\t nA2BDevInterface.rx1_pin = " + function_EnableDisable(ch1Rx1Value) + ";");
                datContent += "\n";

                datContent += ("\t nA2BDevInterface.num_tx0_chnls = " + tprop.nConnectedTo[i].nNumLocalTx0Chnls.ToString() + ";");
                datContent += "\n";
                datContent += ("\t nA2BDevInterface.num_rx0_chnls = " + tprop.nConnectedTo[i].nNumLocalRx0Chnls.ToString() + ";");
                datContent += "\n";
                datContent += ("\t nA2BDevInterface.num_tx1_chnls = " + tprop.nConnectedTo[i].nNumLocalTx1Chnls.ToString() + ";");
                datContent += "\n";
                datContent += ("\t nA2BDevInterface.num_rx1_chnls = " + tprop.nConnectedTo[i].nNumLocalRx1Chnls.ToString() + ";");
                datContent += "\n";
                // Stays 0 for peripherals that are not programmed during discovery.
                datContent += ("\t nA2BDevInterface.cfg_reg_num = " + numcfgregsnum.ToString() + ";");

                // A programmed peripheral gets a script extern sized by its register count, such
                // as "MOD_4A[12]". Any other peripheral gets a zero PSW register line instead.
                if (localPSWValue == 1)
                {
                    datContent += ("\tconfig_a2b_PerCfg[py_configCnt] = \"" + strdevicedefname + "\" ;");
                    ExternDec += ("\n instance extern script " + strdevicedefname + "[" + numcfgregsnum.ToString() + "];"); 
                }
                else
                {
                    datContent += "\n	py_PSWRegValue = 0x0;  // TODO1: Determine if it is needed";
                }
            }
        }


        /// <summary>
        /// Visits the first nNumMasterNode positions in aMasterNodeIndex, which GetMasterNodeCount
        /// fills. Slave ids are the master's nID plus j, starting at j = 0. So a master with nID 0
        /// and three slaves looks up ids 0, 1 and 2, and each id is resolved to a graph position.
        /// </summary>
        public void GetSlavePeriContent(A2B.utility.export_busconfig_params BusConfigParams, ref string datContent, ref string ExternDec, byte nNumMasterNode, ref uint[] aMasterNodeIndex)
        {
            for (int i = 0; i < nNumMasterNode; i++)
            {
                A2B.NodeProperties.ADI_A2B_NODE etInfo;
                ushort js = 0;
                uint mni = aMasterNodeIndex[i];
                etInfo = (A2B.NodeProperties.ADI_A2B_NODE)BusConfigParams.A2BGraph[(int)mni];
                for (int j = 0; j < etInfo.nNumSlaveNodesContdToMaster; j++)
                {
                    js = (ushort)(((ushort)etInfo.nID) + j);
                    int n = A2B.NodeProperties.GraphUtility.raldaren_a2b_getSlaveNodeIndex(BusConfigParams.A2BGraph, js);
                    // Passes the master's position i and the slave's position j, together with the
                    // super BCF settings, so the callee can append to the same output strings.
                    GetSlaveNodePeripheralDataContent(
                        (A2B.NodeProperties.ADI_A2B_NODE)BusConfigParams.A2BGraph[n],
                        ref datContent,
                        ref ExternDec, 
                        i,
                        j,
                        true,
                        BusConfigParams.bSuperBCFEnable,
                        BusConfigParams.nCurrBCFIndex);
                }
            }
        }


        /// <summary>
        /// Writes configuration data for programmed target peripherals first and then for every
        /// slave node. curppei and nodeCounter collect a summary and a count. For slaves, both are
        /// passed by ref into GetSlaveNodePeripheralConfigUnits along with the file name.
        /// </summary>
        public void WritePeriConfigUnitsContent(A2B.utility.export_busconfig_params BusConfigParams, A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES tprop)
        {
            string curppei = "";
            string fname = BusConfigParams.sCFileName;
            A2B.NodeProperties.ADI_A2B_NODE etInfo;
            uint nodeCounter = 0;
            //Target
            if (tprop != null)
            {
                if (tprop.nConnectedToCount > 0)
                {
                    //Get Peripheral_CFG
                    for (int i = 0; i < 16; i++)
                    {
                        if (tprop.nConnectedTo[i].sProgrammingFile != "" && tprop.nConnectedTo[i].bProgDuringDiscovery == true)
                        {
                            uint CfgLen = 0;
                            string strdevicename;
                            if (BusConfigParams.bSuperBCFEnable == true)
                            {
                                strdevicename = ("MOD_" + BusConfigParams.nCurrBCFIndex.ToString() + "_" + tprop.nConnectedTo[i].nI2CAddress.ToString("X2"));
                            }
                            else
                            {
                                strdevicename = ("MOD_" + tprop.nConnectedTo[i].nI2CAddress.ToString("X2"));
                            }
                            // Returns the configuration length. ConfigDataNameArray goes by ref so
                            // the callee can update the shared array, and bOptimizeForMem is
                            // forwarded unchanged.
                            CfgLen = WritePeripheralConfigToString((tprop.nConnectedTo[i]).sProgrammingFile.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)[0], strdevicename, fname, tprop.nConnectedTo[i].nI2CAddress,
                                true, BusConfigParams.bOptimizeForMem, ref BusConfigParams.ConfigDataNameArray);
                            curppei += ("\nCfgPer_" + ((tprop.nConnectedTo[i]).nI2CAddress.ToString("X2")) + ":\t");
                            curppei += "\n\t";
                            // The length is printed in hex with at least two digits, so 18 appears
                            // as "12".
                            curppei += "\n\t length of config ->" + CfgLen.ToString("X2") + ":\t";
                            curppei += "\n\t pdef = \"MOD_" + strdevicename + "\" ;";
                            nodeCounter += 1;
                        }
                    }
                }
            }
            //Slave
            for (int k = 0; k < BusConfigParams.A2BGraph.Count; k++)
            {
                if (k < BusConfigParams.A2BGraph.Count)
                {
                    etInfo =(A2B.NodeProperties.ADI_A2B_NODE)BusConfigParams.A2BGraph[k];
                    // Only nodes typed as slaves are passed on. Masters and other node types are
                    // skipped here.
                    if (etInfo.eType == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                    {
                        GetSlaveNodePeripheralConfigUnits(etInfo, ref fname, ref curppei, ref nodeCounter, 
                            BusConfigParams.bSuperBCFEnable, BusConfigParams.nCurrBCFIndex, BusConfigParams.bOptimizeForMem, ref BusConfigParams.ConfigDataNameArray);
                    }
                }
            }
        }

        /// <summary>
        /// Scans the whole graph without stopping. Every element that is not an ADI_A2B_NODE sets
        /// nTPindex, but tprop changes only when the element is target properties, so the last
        /// match wins. If nothing matches, both ref arguments keep the caller's values.
        /// </summary>
        public void GetTargetPropNodePointer(A2B.utility.export_busconfig_params BusConfigParams, ref A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES tprop, ref int nTPindex)
        {
            for (int i = 0; i < BusConfigParams.A2BGraph.Count; i++)
            {
                if (!(BusConfigParams.A2BGraph[i] is A2B.NodeProperties.ADI_A2B_NODE))
                {
                    if (BusConfigParams.A2BGraph[i] is A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES)
                    {
                        tprop = (A2B.NodeProperties.ADI_A2B_TARGET_PROPERTIES)BusConfigParams.A2BGraph[i];
                    }
                    nTPindex = i;
                }
            }
        }

        /// <summary>
        /// Checks a fixed 24 positions, and any position past the graph's end is tested as a newly
        /// constructed node. Counting continues from the nNumMasterNode value the caller passes in,
        /// so the caller should start it at 0 and give aMasterNodeIndex enough room.
        /// </summary>
        public void GetMasterNodeCount(A2B.utility.export_busconfig_params BusConfigParams, ref byte nNumMasterNode, ref uint[] aMasterNodeIndex)
        {
            A2B.NodeProperties.ADI_A2B_NODE etInfo;
            for (int i = 0; i < 24; i++)
            {
                if (i < BusConfigParams.A2BGraph.Count)
                {
                    etInfo = (A2B.NodeProperties.ADI_A2B_NODE)BusConfigParams.A2BGraph[i];
                }
                else
                {
                    etInfo = new A2B.NodeProperties.ADI_A2B_NODE();
                }
                if (etInfo.eType == A2B.NodeProperties.RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                {
                    // Indices are stored in ascending order. For example, masters at positions 0
                    // and 5 give [0, 5] and a count of 2.
                    aMasterNodeIndex[nNumMasterNode] = (uint)i;
                    nNumMasterNode += 1;
                }
            }
        }
    }
}
