/*
 * Downloads an A2B network description to a target, using one of two paths. In the message path,
 * the code sends a version check, then network settings, then an optional routing table (SHARC
 * only), and finally a packed register database with one record per node. In the direct path, it
 * initialises direct communication and validates the network. The order of calls is fixed:
 * BeforeHostPeripheralConfigXML runs first; on PC_UNIFIED, Stack_PreDownload and
 * AfterHostPeripheralConfigXML run before the download; afterwards Stack_PostDownload or
 * a2b_StopAppTick runs, and AfterNetworkDiscoveryXML runs last in every case. State shared with
 * the rest of the class includes ADI_A2B_SharedObjects.A2BGraph, the stream objects,
 * USBiSpiWarningShown and the fault settings copied during download. The same shared state is torn
 * down in FrameClosing.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;
using Analog.BaseLib.IC;
using Analog.BaseLib.Channel;
using Analog.SStudioScripting;
using A2B.NodeProperties;
using A2BAnalyzer;
using Analog.Logging;
using ADICtrls;

#pragma warning disable 1591

namespace A2B
{
    public partial class AD2410 : BaseIC, IProgramableIC, IA2BScripted
    {
        /// <Summary>
        ///  Download A2B Graph Information
        /// </Summary>
        /// <param name="CPRegMap">
        ///                  <para>
        ///                           1. Contains the System Register Data in 32 bit Hex value where AD dependent register is being
        ///                              added with respective spec
        ///                  </para>
        /// </param>
        /// <param name="A2BNetwrk">
        ///                  <para>
        ///                           2.Network Properties has been updated for Active in Net work and Added Active Node
        ///                             with the Network System Property and Connected to
        ///                  </para>
        /// </param>
        private bool a2b_download_graph(ArrayList A2BNetwrk, ArrayList CPRegMap)
        {
            // The result starts false and is set true in only two places: a successful PERI IC
            // write in the message path, or a successful init plus validation in the direct path.
            // The INVALID case, every error and every exception return false.
            bool bRet = false; ;
            // The flag is raised on every call, before any branch, so it stays set even when no
            // processor is selected or the download fails.
            adi_a2b_calculate_properties.bRediscoveryTriggered = true;
            // The interface is stored as text, so it is compared against the enum member's name
            // rather than the enum value.
            if (this.a2bInterface == RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI.ToString())
            {
                // The warning needs three conditions: the USBi link, command logging off, and no
                // earlier display. The flag is set before the dialog is shown, so the warning
                // appears at most once while the flag stays true.
                if (this.nCommInterface == RALDAREN_A2B_PC_A2B_COMM_INTERFACE.USBi && this.bLogCommand == false && USBiSpiWarningShown == false)
                {
                    USBiSpiWarningShown = true;
                    SigmaMessageBox.Show("SPI-to-I2C decoding should be disabled ONLY for Analyzer-based capturing functions. If you are trying to decode logged transactions, enable SPI-to-I2C decoding first before proceeding.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            // This runs for every processor ID, including INVALID, before any branch is chosen.
            BeforeHostPeripheralConfigXML(A2BNetwrk);

            // Only on PC_UNIFIED does the stack get the pre-download call and the after-host XML
            // step. Both run before the download branch, so they see the network as it is before
            // any node is marked inactive.
            if (this.nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED)
            {
                Stack_PreDownload(A2BNetwrk, CPRegMap);
                AfterHostPeripheralConfigXML(A2BNetwrk);
            }

            // With no target processor selected, the code only shows a message. bRet stays false,
            // but the final AfterNetworkDiscoveryXML still runs.
            if (this.nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID)
            {
                SigmaMessageBox.Show("No Peripheral Selected. So Please select atleast one peripheral for     INVALID Target Processor", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (this.eReqActMethod == RALDAREN_A2B_REQ_PROCESS_METHOD.MESSAGE_FORMAT)
            {
                // Holds the node currently being serialised in stage 3. It is reassigned for each
                // node entry found in A2BNetwrk.
                ADI_A2B_NODE A2BNode;
                // The target channel is created for this call only, and all messages in the stages
                // below go through it.
                a2b_target_interface oTargetCh = new a2b_target_interface(this);

                // Success is decided by comparing the returned text with one exact failure string.
                // Any other return value, including a different error text, lets the stages
                // proceed.
                if (oTargetCh.Connection() != "IC Communication Setup Failed.")
                {

                    // Any exception thrown in the stages is caught below and reported with its
                    // message. Since bRet is only set by the last statement here, it remains
                    // false.
                    try
                    {
                        // Stages 2 and 3 run only when this becomes true. That requires a valid
                        // checksum, a version response ID and an exact version match.
                        bool bVersionCheck = false;
                        uint i = 0;
                        uint j = 0, k = 0, l = 0;
                        ushort m = 0;
                        // One word buffer is reused for every outgoing message. Each message fills
                        // it from index 0 and then rewrites word 1.
                        uint[] sWrData = new uint[1500];
                        bool bCheckSum = false;
                        // This allocation is replaced by the array that Read returns.
                        byte[] aRetTargetMsg = new byte[6000];
                        l = 0;

                        /* Stage 1 - Send Version Check Request */
                        sWrData[l++] = (uint)A2BRequestID.A2B_ID_VERSION_REQUEST;
                        // Word 1 is written as 2048 here but is overwritten below with the number
                        // of words actually used.
                        sWrData[l++] = 2048;
                        sWrData[l++] = VersionInfo.nGUIVerisionID;

                        // For the version request, l ends at 3, so the message words are the
                        // request ID, 3, and the GUI version ID.
                        sWrData[1] = l;
                        // The pause is applied to every processor other than PC_UNIFIED, not only
                        // to SHARC.
                        if (nProcessorID != RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED)
                        {
                            // Delay for SHARC response for Verson Check Request
                            Thread.Sleep(100);
                        }

                        /* Send Versipon Check Request to SHARC */
                        if (oTargetCh.Write(sWrData))
                        {

                            /* Read Message Response */
                            aRetTargetMsg = oTargetCh.Read(ref bCheckSum);

                            // The reply is parsed only when Read reports a good checksum.
                            // Otherwise the error box is shown and bVersionCheck stays false, so
                            // nothing further is sent.
                            if (bCheckSum)
                            {
                                // The reply bytes are reinterpreted as 32-bit words in machine
                                // byte order.
                                uint[] Message_Buff = new uint[aRetTargetMsg.Length / 4];
                                // Word 0 is read as the response ID and word 2 as the target
                                // version. Word 1 is not used.
                                Buffer.BlockCopy(aRetTargetMsg, 0, Message_Buff, 0, aRetTargetMsg.Length);
                                uint nResponse = Message_Buff[0];
                                uint nVersion = Message_Buff[2];
                                l = 4;

                                // A reply with any other response ID shows no message, but
                                // bVersionCheck stays false, so the download ends with false.
                                if (nResponse == (uint)A2BResponseID.A2B_ID_VERSION_RESPONSE)
                                {
                                    // Only an exact match of the two version IDs passes the check.
                                    // Anything else produces the mismatch dialog.
                                    if (nVersion == VersionInfo.nGUIVerisionID)
                                    {
                                        bVersionCheck = true;
                                    }

                                    else
                                    {
                                        // The version ID is printed as six hex digits, and each
                                        // two-digit pair is then parsed as a decimal number for
                                        // display. For example, 0x010203 becomes "010203", which
                                        // shows as 1.2.3.
                                        string sGUIFWVersion = string.Format("{0:X6}", VersionInfo.nGUIVerisionID);
                                        string str = sGUIFWVersion.Substring(0, 2);
                                        string str1 = sGUIFWVersion.Substring(2, 2);
                                        // If a pair contains hex letters (A to F), int.Parse
                                        // throws. The outer catch then reports the exception
                                        // instead of the mismatch dialog.
                                        int intValue = int.Parse(sGUIFWVersion.Substring(4, 2));
                                        int intValue1 = int.Parse(str1);
                                        int intValue2 = int.Parse(str);
                                        sGUIFWVersion = intValue2.ToString() + "." + intValue1.ToString() + "." + intValue.ToString();

                                        // The target's version is turned into the same dotted
                                        // form, using the same pairwise parsing.
                                        string sTCUFWVersion = string.Format("{0:X6}", nVersion);
                                        str = sTCUFWVersion.Substring(0, 2);
                                        str1 = sTCUFWVersion.Substring(2, 2);
                                        intValue = int.Parse(sTCUFWVersion.Substring(4, 2));
                                        intValue1 = int.Parse(str1);
                                        intValue2 = int.Parse(str);
                                        sTCUFWVersion = intValue2.ToString() + "." + intValue1.ToString() + "." + intValue.ToString();

                                        SigmaMessageBox.Show("GUI Version [Version : " + sGUIFWVersion + "] and Target FW[Version : " + sTCUFWVersion + "] Mismatch\nDownload Failed!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        bVersionCheck = false;
                                    }
                                }
                            }

                            else
                            { SigmaMessageBox.Show("Invalid Message Response from Target", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                        }

                        else
                        { SigmaMessageBox.Show("Invalid Message Response from Target", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error); }

                        // Stages 2 and 3 are skipped entirely unless the version check passed.
                        if (bVersionCheck)
                        {
                            /* Stage 2 -  Send Network System Settings to Processing Core */
                            i = 0;
                            // The loop scans for the first entry that is target properties but not
                            // a node. It sends one NETWORK_SET message and stops. If no such entry
                            // exists, nothing is sent and stage 3 still runs.
                            while (i < A2BNetwrk.Count)
                            {
                                if (!(A2BNetwrk[(int)i] is ADI_A2B_NODE) && A2BNetwrk[(int)i] is ADI_A2B_TARGET_PROPERTIES)
                                {
                                    l = 0;
                                    ADI_A2B_TARGET_PROPERTIES id = (ADI_A2B_TARGET_PROPERTIES)A2BNetwrk[(int)i];
                                    // The message is 13 words: ID, length, discovery mode, clock
                                    // source, eight flags and the I2C rate. Booleans go out as 0
                                    // or 1 through Convert.ToUInt32, and sWrData[1] becomes 13.
                                    sWrData[l++] = (uint)A2BRequestID.A2B_ID_NETWORK_SET;
                                    sWrData[l++] = 2048;
                                    sWrData[l++] = (uint)id.eDsvryMode;
                                    sWrData[l++] = (uint)id.eNtwkClkSrc;
                                    sWrData[l++] = Convert.ToUInt32(id.oSysDbSettings.bBeepOnError);
                                    sWrData[l++] = Convert.ToUInt32(id.oSysDbSettings.bToggleOpticalSig);
                                    sWrData[l++] = Convert.ToUInt32(id.oSysDbSettings.bLED9);
                                    sWrData[l++] = Convert.ToUInt32(id.oSysDbSettings.bSaveInEEPROM);
                                    sWrData[l++] = Convert.ToUInt32(id.oLineFaultDbSettings.bAutoDiscoveryOnPDFault);
                                    sWrData[l++] = Convert.ToUInt32(id.oLineFaultDbSettings.bEnableLineFaultDiag);
                                    sWrData[l++] = Convert.ToUInt32(id.oSysDbSettings.nI2CRate);
                                    sWrData[l++] = Convert.ToUInt32(id.oLineFaultDbSettings.bEnablePostDiscFaultDiag);
                                    sWrData[l++] = Convert.ToUInt32(id.bEnPartialDisc);
                                    // The partial-discovery flag and the line-fault settings are
                                    // kept on this instance, so they remain available after the
                                    // download.
                                    this.bEnPartialDiscoveryUponFault = id.bEnPartialDisc;
                                    this.tLineFaultDbParams = id.oLineFaultDbSettings;
                                    // Word 1 is set to 13 here, replacing the 2048 written above.
                                    sWrData[1] = l;

                                    if (nProcessorID != RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED)
                                    {
                                        // Delay for SHARC response
                                        Thread.Sleep(100);
                                    }

                                    /* Send Network Settings to SHARC */
                                    if (!oTargetCh.Write(sWrData))
                                    {
                                        // A failed write ends the loop without a message or a
                                        // change to bRet, so stage 3 is still attempted.
                                        break;
                                    }

                                    // A successful write also ends the loop, so at most one
                                    // settings message is sent per download.
                                    break;
                                }

                                i++;
                            }

                            // The routing table is considered only for SHARC. Its node scan reads
                            // the shared A2BGraph, not the A2BNetwrk argument.
                            if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC)
                            {
                                // Starts true and turns false on the first node whose eGen passes
                                // CheckPartTypeForSlotEnhance. Once false, the routing message is
                                // skipped.
                                bool IsEnhancedSlopt = true;
                                for (int m1 = 0; m1 < ADI_A2B_SharedObjects.A2BGraph.Count; m1++)
                                {
                                    if (ADI_A2B_SharedObjects.A2BGraph[m1] is ADI_A2B_NODE)
                                    {
                                        ADI_A2B_NODE m2 = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[m1];
                                        if (CheckPartTypeForSlotEnhance(m2.eGen))
                                        {
                                            IsEnhancedSlopt = false;
                                            break;
                                        }
                                    }
                                }
                                if (IsEnhancedSlopt)
                                {
                                    l = 0;
                                    // Routing message layout: ID, word count, DAC channel count,
                                    // ADC channel count, then one word per channel mapping entry.
                                    // For example, four mapping entries give l = 8.
                                    sWrData[l++] = (uint)A2BRequestID.A2B_ID_ROUTING_SET;
                                    sWrData[l++] = 2048;
                                    sWrData[l++] = (uint)ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nDACCh;
                                    sWrData[l++] = (uint)ADI_A2B_AUDIO_ROUTING_TABLE_PROP.nADCCh;
                                    for (int m1 = 0; m1 < ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping.Count(); m1++)
                                    {
                                        sWrData[l++] = (uint)ADI_A2B_AUDIO_ROUTING_TABLE_PROP.aChannelMapping[m1];
                                    }

                                    sWrData[1] = l;
                                    if (nProcessorID != RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED)
                                    {
                                        // Delay for SHARC response
                                        Thread.Sleep(100);
                                    }
                                    // The result of this write is not checked and does not affect
                                    // bRet.
                                    oTargetCh.Write(sWrData);
                                }
                            }

                            /* Stage 3 - Send PERI IC, Network Database Information */
                            ushort[] aDataBuff = new ushort[3000];
                            // Slot 0 of the graph buffer is kept for the node count. m is still 0
                            // here and is rewritten after the loop.
                            k = 0;
                            aDataBuff[k++] = m;

                            // Each node contributes 109 property words plus 4 words per connected
                            // device. With at most 16 devices, padding brings every record to 173
                            // words, so two nodes give k = 1 + 2 × 173 = 347.
                            for (i = 0; i < A2BNetwrk.Count; i++)
                            {
                                if (A2BNetwrk[(int)i] is ADI_A2B_NODE)
                                {
                                    // m counts only node entries, so non-node items in A2BNetwrk
                                    // add nothing to the buffer.
                                    m++;
                                    A2BNode = (ADI_A2B_NODE)A2BNetwrk[(int)i];
                                    aDataBuff[k++] = A2BNode.nID;
                                    // The node object itself is marked inactive before its bActive
                                    // word is written, so every node is sent as inactive, and the
                                    // change persists in A2BNetwrk.
                                    A2BNode.bActive = 0;
                                    aDataBuff[k++] = A2BNode.nNumSlaveNodesContdToMaster;
                                    aDataBuff[k++] = (ushort)A2BNode.eType;
                                    aDataBuff[k++] = (ushort)A2BNode.ePartNum;

                                    /* Target PERI IC A2B properties */
                                    aDataBuff[k++] = A2BNode.oProperties.nMasterI2CAddress;
                                    aDataBuff[k++] = A2BNode.oProperties.nBusI2CAddress;
                                    aDataBuff[k++] = A2BNode.oProperties.nIDRegister.nREG_A2B_VENDOR;
                                    aDataBuff[k++] = A2BNode.oProperties.nIDRegister.nREG_A2B_PRODUCT;
                                    aDataBuff[k++] = A2BNode.oProperties.nIDRegister.nREG_A2B_VERSION;
                                    aDataBuff[k++] = A2BNode.oProperties.nIDRegister.nREG_A2B_CAPABILITY;
                                    aDataBuff[k++] = A2BNode.oProperties.nCTLRegister.nREG_A2B_NODEADR;
                                    aDataBuff[k++] = A2BNode.oProperties.nCTLRegister.nREG_A2B_SWCTL;
                                    aDataBuff[k++] = A2BNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS;
                                    aDataBuff[k++] = A2BNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS;
                                    aDataBuff[k++] = A2BNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS;
                                    aDataBuff[k++] = A2BNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
                                    aDataBuff[k++] = A2BNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS;
                                    aDataBuff[k++] = A2BNode.oProperties.nCTLRegister.nREG_A2B_RESPCYCS;
                                    aDataBuff[k++] = A2BNode.oProperties.nCTLRegister.nREG_A2B_SLOTFMT;
                                    aDataBuff[k++] = A2BNode.oProperties.nCTLRegister.nREG_A2B_DATCTL;
                                    aDataBuff[k++] = A2BNode.oProperties.nCTLRegister.nREG_A2B_CONTROL;
                                    aDataBuff[k++] = A2BNode.oProperties.nCTLRegister.nREG_A2B_DISCVRY;
                                    aDataBuff[k++] = A2BNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK0;
                                    aDataBuff[k++] = A2BNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK1;
                                    aDataBuff[k++] = A2BNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK2;
                                    aDataBuff[k++] = A2BNode.oProperties.nCTLRegister.nREG_AD242X0_UPMASK3;
                                    aDataBuff[k++] = A2BNode.oProperties.nCTLRegister.nREG_AD242X0_UPOFFSET;
                                    aDataBuff[k++] = A2BNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0;
                                    aDataBuff[k++] = A2BNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1;
                                    aDataBuff[k++] = A2BNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2;
                                    aDataBuff[k++] = A2BNode.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3;
                                    aDataBuff[k++] = A2BNode.oProperties.nCTLRegister.nREG_AD242X0_DNOFFSET;
                                    aDataBuff[k++] = A2BNode.oProperties.nCTLRegister.nREG_AD242X0_BMMCFG;
                                    // The three status registers are reset on the node object
                                    // before being serialised. The target always receives SWSTAT
                                    // 0, NODE 0x80 and DISCSTAT 0, and the node keeps these values
                                    // after the download.
                                    A2BNode.oProperties.nSTATRegister.nREG_A2B_SWSTAT = 0x00;
                                    A2BNode.oProperties.nSTATRegister.nREG_A2B_NODE = 0x80;
                                    A2BNode.oProperties.nSTATRegister.nREG_A2B_DISCSTAT = 0x00;
                                    aDataBuff[k++] = A2BNode.oProperties.nSTATRegister.nREG_A2B_SWSTAT;
                                    aDataBuff[k++] = A2BNode.oProperties.nSTATRegister.nREG_A2B_NODE;
                                    aDataBuff[k++] = A2BNode.oProperties.nSTATRegister.nREG_A2B_DISCSTAT;
                                    aDataBuff[k++] = A2BNode.oProperties.nINTRegister.nREG_A2B_INTSTAT;
                                    aDataBuff[k++] = A2BNode.oProperties.nINTRegister.nREG_A2B_INTSRC;
                                    aDataBuff[k++] = A2BNode.oProperties.nINTRegister.nREG_A2B_INTTYPE;
                                    aDataBuff[k++] = A2BNode.oProperties.nINTRegister.nREG_A2B_INTPND0;
                                    aDataBuff[k++] = A2BNode.oProperties.nINTRegister.nREG_A2B_INTPND1;
                                    aDataBuff[k++] = A2BNode.oProperties.nINTRegister.nREG_A2B_INTPND2;
                                    aDataBuff[k++] = A2BNode.oProperties.nINTRegister.nREG_A2B_INTMSK0;
                                    aDataBuff[k++] = A2BNode.oProperties.nINTRegister.nREG_A2B_INTMSK1;
                                    aDataBuff[k++] = A2BNode.oProperties.nINTRegister.nREG_A2B_INTMSK2;
                                    aDataBuff[k++] = A2BNode.oProperties.nINTRegister.nREG_A2B_BECCTL;
                                    aDataBuff[k++] = A2BNode.oProperties.nINTRegister.nREG_A2B_BECNT;
                                    aDataBuff[k++] = A2BNode.oProperties.nINTRegister.nREG_A2B_RAISE;
                                    aDataBuff[k++] = A2BNode.oProperties.nINTRegister.nREG_A2B_GENERR;
                                    aDataBuff[k++] = A2BNode.oProperties.nINTRegister.nREG_AD242X0_LINTTYPE;
                                    aDataBuff[k++] = A2BNode.oProperties.nPRBSRegister.nREG_A2B_TESTMODE;
                                    aDataBuff[k++] = A2BNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT0;
                                    aDataBuff[k++] = A2BNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT1;
                                    aDataBuff[k++] = A2BNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT2;
                                    aDataBuff[k++] = A2BNode.oProperties.nPRBSRegister.nREG_A2B_ERRCNT3;
                                    aDataBuff[k++] = A2BNode.oProperties.nI2CI2SRegister.nREG_A2B_CHIP;
                                    aDataBuff[k++] = A2BNode.oProperties.nI2CI2SRegister.nREG_A2B_I2CCFG;
                                    aDataBuff[k++] = A2BNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL;
                                    aDataBuff[k++] = A2BNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG;
                                    aDataBuff[k++] = A2BNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG;
                                    aDataBuff[k++] = A2BNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRATE;
                                    aDataBuff[k++] = A2BNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STXOFFSET;
                                    aDataBuff[k++] = A2BNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SRXOFFSET;
                                    aDataBuff[k++] = A2BNode.oProperties.nI2CI2SRegister.nREG_A2B_SYNCOFFSET;
                                    aDataBuff[k++] = A2BNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL;
                                    aDataBuff[k++] = A2BNode.oProperties.nI2CI2SRegister.nREG_A2B_ERRMGMT;
                                    aDataBuff[k++] = A2BNode.oProperties.nI2CI2SRegister.nREG_A2B_I2STEST;
                                    aDataBuff[k++] = A2BNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRATE;
                                    aDataBuff[k++] = A2BNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRCTL;
                                    aDataBuff[k++] = A2BNode.oProperties.nI2CI2SRegister.nREG_AD242X0_I2SRRSOFFS;
                                    aDataBuff[k++] = A2BNode.oProperties.nI2CI2SRegister.nREG_AD242X0_SUSCFG;
                                    aDataBuff[k++] = A2BNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG;
                                    aDataBuff[k++] = A2BNode.oProperties.nPINIORegister.nREG_A2B_GPIODAT;
                                    aDataBuff[k++] = A2BNode.oProperties.nPINIORegister.nREG_A2B_GPIODATSET;
                                    aDataBuff[k++] = A2BNode.oProperties.nPINIORegister.nREG_A2B_GPIODATCLR;
                                    aDataBuff[k++] = A2BNode.oProperties.nPINIORegister.nREG_A2B_GPIOOEN;
                                    aDataBuff[k++] = A2BNode.oProperties.nPINIORegister.nREG_A2B_GPIOIEN;
                                    aDataBuff[k++] = A2BNode.oProperties.nPINIORegister.nREG_A2B_GPIOIN;
                                    aDataBuff[k++] = A2BNode.oProperties.nPINIORegister.nREG_A2B_PINTEN;
                                    aDataBuff[k++] = A2BNode.oProperties.nPINIORegister.nREG_A2B_PINTINV;
                                    aDataBuff[k++] = A2BNode.oProperties.nPINIORegister.nREG_A2B_PINCFG;
                                    aDataBuff[k++] = A2BNode.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG;
                                    aDataBuff[k++] = A2BNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG;
                                    aDataBuff[k++] = A2BNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODEN;
                                    aDataBuff[k++] = A2BNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD0MSK;
                                    aDataBuff[k++] = A2BNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD1MSK;
                                    aDataBuff[k++] = A2BNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD2MSK;
                                    aDataBuff[k++] = A2BNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD3MSK;
                                    aDataBuff[k++] = A2BNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD4MSK;
                                    aDataBuff[k++] = A2BNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD5MSK;
                                    aDataBuff[k++] = A2BNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD6MSK;
                                    aDataBuff[k++] = A2BNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIOD7MSK;
                                    aDataBuff[k++] = A2BNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODDAT;
                                    aDataBuff[k++] = A2BNode.oProperties.nGPIODRegister.nREG_AD242X0_GPIODINV;
                                    aDataBuff[k++] = A2BNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0CTL;
                                    aDataBuff[k++] = A2BNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0STAT;
                                    aDataBuff[k++] = A2BNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B0;
                                    aDataBuff[k++] = A2BNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B1;
                                    aDataBuff[k++] = A2BNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B2;
                                    aDataBuff[k++] = A2BNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX0B3;
                                    aDataBuff[k++] = A2BNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1CTL;
                                    aDataBuff[k++] = A2BNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1STAT;
                                    aDataBuff[k++] = A2BNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B0;
                                    aDataBuff[k++] = A2BNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B1;
                                    aDataBuff[k++] = A2BNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B2;
                                    aDataBuff[k++] = A2BNode.oProperties.nMailBoxRegister.nREG_AD242X0_MBOX1B3;
                                    aDataBuff[k++] = A2BNode.bActive;
                                    aDataBuff[k++] = A2BNode.nA2BSrcNodeID;
                                    aDataBuff[k++] = A2BNode.bEnableAutoConfig;

                                    // One 4-word record is written per connected device: I2C
                                    // address, device ID, device type and active flag.
                                    for (j = 0; j < A2BNode.nConnectedToCount; j++)
                                    {
                                        aDataBuff[k++] = A2BNode.nConnectedTo[j].nI2CAddress;
                                        aDataBuff[k++] = (ushort)A2BNode.nConnectedTo[j].eDeviceID;
                                        aDataBuff[k++] = (ushort)A2BNode.nConnectedTo[j].eDeviceType;
                                        aDataBuff[k++] = A2BNode.nConnectedTo[j].bActive;
                                    }

                                    // Unused device slots up to 16 are filled with the fixed words
                                    // 80, 5, 2 and 0. If nConnectedToCount is 16 or more, no
                                    // padding is added.
                                    for (j = A2BNode.nConnectedToCount; j < 16; j++)
                                    {
                                        aDataBuff[k++] = 80;
                                        aDataBuff[k++] = 5;
                                        aDataBuff[k++] = 2;
                                        aDataBuff[k++] = 0;
                                    }
                                }
                            }

                            // The final node count replaces the 0 written at slot 0.
                            aDataBuff[0] = m;
                            uint nBuffSize = k;

                            if (nProcessorID != RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED)
                            {
                                // Delay for SHARC response
                                Thread.Sleep(100);
                            }

                            l = 0;
                            sWrData[l++] = (uint)A2BRequestID.A2B_ID_PERI_IC_SET;
                            // Unlike the other messages, word 1 here carries the number of 16-bit
                            // entries in aDataBuff (347 in the two-node example), not the message
                            // word count.
                            sWrData[l++] = nBuffSize;
                            // The packing starts at word l (2) of sWrData, which has a capacity of
                            // 1500 words, and covers nBuffSize entries of aDataBuff.
                            PackGraphDatainBuffer(sWrData, 1500, aDataBuff, l, nBuffSize);
                            /* Send Network Settings to SHARC */
                            if (oTargetCh.Write(sWrData))
                            {
                                // In the message path, only this final write decides whether the
                                // download reports success.
                                bRet = true;
                            }

                            else
                            {
                                SigmaMessageBox.Show("Invalid Message Response from Target", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }

                    catch (Exception ex)
                    {
                        // The exception text is appended directly to the fixed message, with no
                        // separator.
                        SigmaMessageBox.Show("Invalid Message Response from Target" + ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            else
            {
                // The direct path requires both communication init and ValidateNetwork to succeed.
                // A failed init skips validation.
                if (oDirectCh.DoCommunicationInit())
                {
                    if (ValidateNetwork())
                    {
                        bRet = true;
                    }

                    else
                    {
                        bRet = false;
                    }
                }

                else
                {
                    bRet = false;
                }
            }

            // On PC_UNIFIED, success hands the network to the stack's post-download step. Failure
            // instead stops the application tick on the same list.
            if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED)
            {
                if (bRet)
                {
                    Stack_PostDownload(A2BNetwrk);
                }

                else
                {
                    a2b_StopAppTick(ref A2BNetwrk);
                }
            }

            // This step runs for every outcome, including INVALID and failed downloads, just
            // before the result is returned.
            AfterNetworkDiscoveryXML(A2BNetwrk);
            return bRet;
        }

        /// <summary>
        /// Tears down shared A2B state when the frame closes. The closed flag is set first, and
        /// then the notification worker is asked to cancel and is disposed.
        /// </summary>
        public override void FrameClosing()
        {
            
            this.bFrameClosed = true;
            if (A2BNotifyBusEventsTh != null)
            {
                this.A2BNotifyBusEventsTh.CancelAsync();
                this.A2BNotifyBusEventsTh.Dispose();
            }

            // On PC_UNIFIED the application tick is stopped while the shared graph still holds its
            // entries, because the graph is cleared just below.
            if (nProcessorID == RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED)
            {
                a2b_StopAppTick(ref ADI_A2B_SharedObjects.A2BGraph);
            }

            // Each shared object is null-checked separately. The graph and stream info are emptied
            // rather than replaced.
            if (ADI_A2B_SharedObjects.A2BGraph != null)
            {
                ADI_A2B_SharedObjects.A2BGraph.Clear();
            }

            if(ADI_A2B_SharedObjects.StreamInfo != null)
            {
                ADI_A2B_SharedObjects.StreamInfo.Clear();
            }

            // Only two stream settings flags are reset to false. The rest of the settings object
            // is left as it is.
            if(ADI_A2B_SharedObjects.StreamSettings != null)
            {
                ADI_A2B_SharedObjects.StreamSettings.bAutoSlotCalc = false;
                ADI_A2B_SharedObjects.StreamSettings.bAudAssignViewByName = false;

            };
            
            
        }

        /// <summary>
        /// Stores the interface in currentInterface and then delegates to the two-argument
        /// overload, which produces the result and the formatted data. The field keeps this value
        /// after the call returns.
        /// </summary>
        public bool ProgramPeripheralXMLCommand(Communications.ROMGenerate.ROMInfo.CommandInfo cmd, out string formated_data, string prmInterface)
        {
            currentInterface = prmInterface;
            return ProgramPeripheralXMLCommand(cmd, out formated_data);
            
            
        }
        }
    
}
