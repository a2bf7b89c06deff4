/*
 * Fills a caller-supplied string dictionary with the settings of a node control file by streaming
 * through an XML reader in two forward-only passes. The first pass visits start tags named
 * ADI_NodeExport, Target, NodeExportSettings or NodeSettings and copies one recognised attribute
 * per element into the dictionary, under a key equal to the attribute name. That pass stops early
 * on a few terminating attributes or on an element it cannot match. The second pass skips ahead to
 * the first physicalNode start tag, then records node totals and each physical and I2C node entry
 * marked yes under numbered PN_ and SPN_ keys until a physicalNode end tag. The reader is advanced
 * but not closed, and both passes share the last looked-up attribute value for their error
 * messages.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;
using Analog.Data;
using Analog.BaseLib;
using Analog.BaseLib.Cell;
using Analog.Logging;

namespace A2B
{
    public partial class ad242x_master_cell : a2b_master_cell
    {
        #region
        /// <summary>
        /// read node control file to get value
        /// </summary>
        public static void ReadMasterNCDFromXml(ref Dictionary<string, string> ExportNodeParam, ref XmlTextReader textReader)
        {
            // Holds the most recent GetAttribute result for the whole method. The outer catch and
            // the no-match message quote it, so after a failure the text shows the last value
            // looked up, which may come from an earlier element or be null, and string
            // concatenation shows null as empty text.
            string sValue = "";
            // Set only when a strModel attribute is read. It decides below whether nIOSlewRate
            // ends the first pass, so the model element must come earlier in the stream than
            // nIOSlewRate for that rule to take effect.
            string strMasterModel = "";

            try
            {
                // First pass. The loop ends when the reader runs out of nodes or at one of three
                // break statements below: the AD2428 slew rate, nDCCCtl0, or an unmatched element.
                // After a break the reader stays on the element that caused it.
                while (textReader.Read())
                {
                    // Elements with any other name are ignored whatever attributes they carry.
                    // Text and whitespace nodes have no matching name and fall through here too.
                    if (textReader.Name == "ADI_NodeExport" || textReader.Name == "Target" ||
                        textReader.Name == "NodeExportSettings" || textReader.Name == "NodeSettings")
                    {
                        // Only start tags, including self-closing ones, are examined. The end tags
                        // of these four names also pass the name test. They must be skipped here
                        // because every GetAttribute on them finds nothing, and they would
                        // otherwise reach the no-match message and end the pass.
                        if (textReader.NodeType == XmlNodeType.Element)
                        {
                            // Resets the shared value before the lookups. The first GetAttribute
                            // call below overwrites it in every case.
                            sValue = "";

                            // The attributes are tested in this fixed order and only the first one
                            // present is stored, so an element carrying several contributes just
                            // one entry. For example, an element with both strPath and strNote
                            // yields only strPath. The indexer overwrites any earlier value, so a
                            // repeated attribute keeps its last occurrence in the file.
                            if ((sValue = textReader.GetAttribute("strPath")) != null)
                            {
                                // Settings are copied as raw strings with no parsing or range
                                // checks, so later consumers see exactly the text from the file.
                                ExportNodeParam["strPath"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("strFileName")) != null)
                            {
                                ExportNodeParam["strFileName"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("strModel")) != null)
                            {
                                // The chained assignment stores the model in the dictionary and
                                // also keeps it locally for the AD2428 check further down.
                                strMasterModel = ExportNodeParam["strModel"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("strNote")) != null)
                            {
                                ExportNodeParam["strNote"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("strRevision")) != null)
                            {
                                ExportNodeParam["strRevision"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("strDate")) != null)
                            {
                                ExportNodeParam["strDate"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("strDigest")) != null)
                            {
                                ExportNodeParam["strDigest"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("strPython")) != null)
                            {
                                ExportNodeParam["strPython"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swDownloadUponSave")) != null)
                            {
                                ExportNodeParam["swDownloadUponSave"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swExportDownloadAccesMaster")) != null)
                            {
                                ExportNodeParam["swExportDownloadAccesMaster"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swExportDownloadAccesSlave")) != null)
                            {
                                ExportNodeParam["swExportDownloadAccesSlave"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nTargetVID")) != null)
                            {
                                ExportNodeParam["nTargetVID"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nTargetPID")) != null)
                            {
                                ExportNodeParam["nTargetPID"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nTargetPort")) != null)
                            {
                                ExportNodeParam["nTargetPort"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nTargetAddress")) != null)
                            {
                                ExportNodeParam["nTargetAddress"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swPhyInit")) != null)
                            {
                                ExportNodeParam["swPhyInit"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swPHYInterruptsConfigEn")) != null)
                            {
                                ExportNodeParam["swPHYInterruptsConfigEn"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swIntAlwaysOn")) != null)
                            {
                                ExportNodeParam["swIntAlwaysOn"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swTDMEnablePilot")) != null)
                            {
                                ExportNodeParam["swTDMEnablePilot"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swDRD")) != null)
                            {
                                ExportNodeParam["swDRD"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swCP")) != null)
                            {
                                ExportNodeParam["swCP"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swCP2615")) != null)
                            {
                                ExportNodeParam["swCP2615"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swPD")) != null)
                            {
                                ExportNodeParam["swPD"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swPU")) != null)
                            {
                                ExportNodeParam["swPU"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swVsrc0750enable")) != null)
                            {
                                ExportNodeParam["swVsrc0750enable"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swVsrc1250enable")) != null)
                            {
                                ExportNodeParam["swVsrc1250enable"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swVsrc1750enable")) != null)
                            {
                                ExportNodeParam["swVsrc1750enable"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swVsrc2500enable")) != null)
                            {
                                ExportNodeParam["swVsrc2500enable"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swVsrc3500enable")) != null)
                            {
                                ExportNodeParam["swVsrc3500enable"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swVsrc0900enable")) != null)
                            {
                                ExportNodeParam["swVsrc0900enable"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swVsrc1400enable")) != null)
                            {
                                ExportNodeParam["swVsrc1400enable"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swVsrc1900enable")) != null)
                            {
                                ExportNodeParam["swVsrc1900enable"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swVsrc2400enable")) != null)
                            {
                                ExportNodeParam["swVsrc2400enable"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swVsrc3600enable")) != null)
                            {
                                ExportNodeParam["swVsrc3600enable"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swVsrc0510enable")) != null)
                            {
                                ExportNodeParam["swVsrc0510enable"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swVsrc1000enable")) != null)
                            {
                                ExportNodeParam["swVsrc1000enable"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swVsrc2000enable")) != null)
                            {
                                ExportNodeParam["swVsrc2000enable"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swEmergencyLSEn")) != null)
                            {
                                ExportNodeParam["swEmergencyLSEn"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nFecFreq")) != null)
                            {
                                ExportNodeParam["nFecFreq"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nFecHyst")) != null)
                            {
                                ExportNodeParam["nFecHyst"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swHOST")) != null)
                            {
                                ExportNodeParam["swHOST"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swVsrc4000enable")) != null)
                            {
                                ExportNodeParam["swVsrc4000enable"] = sValue;
                                // The comparison is case-sensitive, so only the exact texts True
                                // and False select a branch. Any other value, such as true, stores
                                // the switch alone and none of nPowupSlot, nPowdwnSlot or
                                // nPowDelay.
                                if (sValue == "True")
                                {
                                    // The slot values come from the same element as the switch. If
                                    // either attribute is missing, GetAttribute returns null and
                                    // null is stored under that key, replacing any earlier value.
                                    ExportNodeParam["nPowupSlot"] = textReader.GetAttribute("nPowupSlot");
                                    ExportNodeParam["nPowdwnSlot"] = textReader.GetAttribute("nPowdwnSlot");
                                }
                                else if (sValue == "False")
                                {
                                    // With the switch False the delay is read instead. Any
                                    // nPowupSlot or nPowdwnSlot stored from an earlier element
                                    // stays in the dictionary unchanged.
                                    ExportNodeParam["nPowDelay"] = textReader.GetAttribute("nPowDelay");
                                }
                            }
                            else if ((sValue = textReader.GetAttribute("swVsrc0610enable")) != null)
                            {
                                // Same True/False pattern as swVsrc4000enable. All seven of these
                                // switches write the shared keys nPowupSlot, nPowdwnSlot and
                                // nPowDelay, so the last such element in the file decides their
                                // values.
                                ExportNodeParam["swVsrc0610enable"] = sValue;
                                if (sValue == "True")
                                {
                                    ExportNodeParam["nPowupSlot"] = textReader.GetAttribute("nPowupSlot");
                                    ExportNodeParam["nPowdwnSlot"] = textReader.GetAttribute("nPowdwnSlot");
                                }
                                else if (sValue == "False")
                                {
                                    ExportNodeParam["nPowDelay"] = textReader.GetAttribute("nPowDelay");
                                }
                            }
                            else if ((sValue = textReader.GetAttribute("swVsrc1200enable")) != null)
                            {
                                ExportNodeParam["swVsrc1200enable"] = sValue;
                                if (sValue == "True")
                                {
                                    ExportNodeParam["nPowupSlot"] = textReader.GetAttribute("nPowupSlot");
                                    ExportNodeParam["nPowdwnSlot"] = textReader.GetAttribute("nPowdwnSlot");
                                }
                                else if (sValue == "False")
                                {
                                    ExportNodeParam["nPowDelay"] = textReader.GetAttribute("nPowDelay");
                                }
                            }
                            else if ((sValue = textReader.GetAttribute("swVsrc1500enable")) != null)
                            {
                                ExportNodeParam["swVsrc1500enable"] = sValue;
                                if (sValue == "True")
                                {
                                    ExportNodeParam["nPowupSlot"] = textReader.GetAttribute("nPowupSlot");
                                    ExportNodeParam["nPowdwnSlot"] = textReader.GetAttribute("nPowdwnSlot");
                                }
                                else if (sValue == "False")
                                {
                                    ExportNodeParam["nPowDelay"] = textReader.GetAttribute("nPowDelay");
                                }
                            }
                            else if ((sValue = textReader.GetAttribute("swVsrc2200enable")) != null)
                            {
                                ExportNodeParam["swVsrc2200enable"] = sValue;
                                if (sValue == "True")
                                {
                                    ExportNodeParam["nPowupSlot"] = textReader.GetAttribute("nPowupSlot");
                                    ExportNodeParam["nPowdwnSlot"] = textReader.GetAttribute("nPowdwnSlot");
                                }
                                else if (sValue == "False")
                                {
                                    ExportNodeParam["nPowDelay"] = textReader.GetAttribute("nPowDelay");
                                }
                            }
                            else if ((sValue = textReader.GetAttribute("swVsrc2600enable")) != null)
                            {
                                ExportNodeParam["swVsrc2600enable"] = sValue;
                                if (sValue == "True")
                                {
                                    ExportNodeParam["nPowupSlot"] = textReader.GetAttribute("nPowupSlot");
                                    ExportNodeParam["nPowdwnSlot"] = textReader.GetAttribute("nPowdwnSlot");
                                }
                                else if (sValue == "False")
                                {
                                    ExportNodeParam["nPowDelay"] = textReader.GetAttribute("nPowDelay");
                                }
                            }
                            else if ((sValue = textReader.GetAttribute("swVsrc3700enable")) != null)
                            {
                                ExportNodeParam["swVsrc3700enable"] = sValue;
                                if (sValue == "True")
                                {
                                    ExportNodeParam["nPowupSlot"] = textReader.GetAttribute("nPowupSlot");
                                    ExportNodeParam["nPowdwnSlot"] = textReader.GetAttribute("nPowdwnSlot");
                                }
                                else if (sValue == "False")
                                {
                                    ExportNodeParam["nPowDelay"] = textReader.GetAttribute("nPowDelay");
                                }
                            }
                            else if ((sValue = textReader.GetAttribute("swHOST_BCActiveHigh")) != null)
                            {
                                ExportNodeParam["swHOST_BCActiveHigh"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nAD2425_CNT_INTPD")) != null)
                            {
                                // Both the AD2425 and AD2424 counters are read whatever model was
                                // stored. Only the nIOSlewRate branch consults strMasterModel.
                                ExportNodeParam["nAD2425_CNT_INTPD"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nAD2424_CNT_INTPD")) != null)
                            {
                                ExportNodeParam["nAD2424_CNT_INTPD"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swDN_OWNSLOT_VLD_EN")) != null)
                            {
                                ExportNodeParam["swDN_OWNSLOT_VLD_EN"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swDN_TDM_CLK_EN")) != null)
                            {
                                ExportNodeParam["swDN_TDM_CLK_EN"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swUN_TDM_CLK_EN")) != null)
                            {
                                ExportNodeParam["swUN_TDM_CLK_EN"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swINTPOL_HIGH")) != null)
                            {
                                ExportNodeParam["swINTPOL_HIGH"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swINTPOL_HIGHPULSE")) != null)
                            {
                                ExportNodeParam["swINTPOL_HIGHPULSE"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swMRFRAMELONGEN")) != null)
                            {
                                ExportNodeParam["swMRFRAMELONGEN"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swSYNCNORSP_FAULTDET_DIS")) != null)
                            {
                                ExportNodeParam["swSYNCNORSP_FAULTDET_DIS"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swMCFLSRC_I2CSEL")) != null)
                            {
                                ExportNodeParam["swMCFLSRC_I2CSEL"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swIGLITCH")) != null)
                            {
                                ExportNodeParam["swIGLITCH"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swSDRLOCKDLYEN")) != null)
                            {
                                ExportNodeParam["swSDRLOCKDLYEN"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("swSDRCOLLBTHIGH")) != null)
                            {
                                ExportNodeParam["swSDRCOLLBTHIGH"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nSDRCRC_CTRL")) != null)
                            {
                                ExportNodeParam["nSDRCRC_CTRL"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nFault")) != null)
                            {
                                ExportNodeParam["nFault"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nEventThresholdCounter")) != null)
                            {
                                ExportNodeParam["nEventThresholdCounter"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nDetectionEventCounter1")) != null)
                            {
                                ExportNodeParam["nDetectionEventCounter1"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nNoneStdWord1")) != null)
                            {
                                ExportNodeParam["nNoneStdWord1"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nRxBCrb")) != null)
                            {
                                ExportNodeParam["nRxBCrb"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nTxBC")) != null)
                            {
                                ExportNodeParam["nTxBC"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nPowSigOVR")) != null)
                            {
                                ExportNodeParam["nPowSigOVR"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nMisc")) != null)
                            {
                                ExportNodeParam["nMisc"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nSleepEnt")) != null)
                            {
                                ExportNodeParam["nSleepEnt"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nSwitch")) != null)
                            {
                                ExportNodeParam["nSwitch"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nSleepWake")) != null)
                            {
                                ExportNodeParam["nSleepWake"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nCDCnt")) != null)
                            {
                                ExportNodeParam["nCDCnt"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nCDCntRange")) != null)
                            {
                                ExportNodeParam["nCDCntRange"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nClockDet")) != null)
                            {
                                ExportNodeParam["nClockDet"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nCtrlFrameStats")) != null)
                            {
                                ExportNodeParam["nCtrlFrameStats"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nCtrlFrameRcv")) != null)
                            {
                                ExportNodeParam["nCtrlFrameRcv"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nSlotStats")) != null)
                            {
                                ExportNodeParam["nSlotStats"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nSlotIen")) != null)
                            {
                                ExportNodeParam["nSlotIen"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nSlotStats1")) != null)
                            {
                                ExportNodeParam["nSlotStats1"] = sValue;
                            }
                            else if ((sValue = textReader.GetAttribute("nSlotIen1")) != null)
                            {
                                ExportNodeParam["nSlotIen1"] = sValue;
                            }
                            else
                            {
                                // The names from here on sit in nested else blocks. They are still
                                // tried only after every earlier name failed, so the first-match
                                // rule carries on through them.
                                if ((sValue = textReader.GetAttribute("nIOSlewRate")) != null)
                                {
                                    ExportNodeParam["nIOSlewRate"] = sValue;
                                    // For an AD2428 model the first pass ends right after the slew
                                    // rate. Elements after this one, including nSDRRctl, nSDRCtl,
                                    // nCLKCrtl, nCRCIERR, nDCCCtl0 and the bus-control attributes,
                                    // are then not read by this pass.
                                    if (strMasterModel == "AD2428")
                                    {
                                        // This break leaves the outer while loop, not just this
                                        // branch, and control moves on to the physicalNode search.
                                        break;
                                    }
                                }
                                else if ((sValue = textReader.GetAttribute("nSDRRctl")) != null)
                                {
                                    ExportNodeParam["nSDRRctl"] = sValue;
                                }
                                else if ((sValue = textReader.GetAttribute("nSDRCtl")) != null)
                                {
                                    ExportNodeParam["nSDRCtl"] = sValue;
                                }
                                else if ((sValue = textReader.GetAttribute("nCLKCrtl")) != null)
                                {
                                    ExportNodeParam["nCLKCrtl"] = sValue;
                                }
                                else if ((sValue = textReader.GetAttribute("nCRCIERR")) != null)
                                {
                                    ExportNodeParam["nCRCIERR"] = sValue;
                                }
                                else
                                {
                                    // Storing nDCCCtl0 ends the first pass, so settings elements
                                    // after it are not read into the dictionary.
                                    if ((sValue = textReader.GetAttribute("nDCCCtl0")) != null)
                                    {
                                        ExportNodeParam["nDCCCtl0"] = sValue;
                                        break;
                                    }
                                    else
                                    {
                                        // Tracks whether any bus-control name matched on this
                                        // element. Unlike the chain above, this part can collect
                                        // several names from the same element.
                                        bool noBusControlAttributeFound = true;
                                        // ptr runs from 1 to 7. For each value, the plain name
                                        // nBCTxRx{ptr} is tried first, then nBCTxRx{ptr}_, and
                                        // only if both are absent the eight indexed names. Each
                                        // ptr therefore contributes at most one plain or
                                        // underscore form, but possibly several indexed entries.
                                        for (int ptr = 1; ptr < 8; ptr++)
                                        {
                                            // Integer concatenation gives the same text as
                                            // ToString, so for ptr = 3 this looks for nBCTxRx3,
                                            // and the key written below is that same name.
                                            if ((sValue = textReader.GetAttribute("nBCTxRx" + ptr.ToString())) != null)
                                            {
                                                ExportNodeParam["nBCTxRx" + ptr] = sValue;
                                                noBusControlAttributeFound = false;
                                                continue;
                                            }
                                            else if ((sValue = textReader.GetAttribute("nBCTxRx" + ptr + "_")) != null)
                                            {
                                                // The trailing-underscore form is a different key
                                                // from nBCTxRx{ptr}, so both can be present in the
                                                // dictionary when they come from different elements.
                                                ExportNodeParam["nBCTxRx" + ptr + "_"] = sValue;
                                                noBusControlAttributeFound = false;
                                                continue;
                                            }
                                            else
                                            {
                                                // For ptr = 2 this probes nBCTxRx2_0 through
                                                // nBCTxRx2_7 and stores every one present. The
                                                // continue only moves to the next index, so all
                                                // eight are checked.
                                                for (int i = 0; i < 8; i++)
                                                {
                                                    if ((sValue = textReader.GetAttribute("nBCTxRx" + ptr + "_" + i)) != null)
                                                    {
                                                        ExportNodeParam["nBCTxRx" + ptr + "_" + i] = sValue;
                                                        noBusControlAttributeFound = false;
                                                        continue;
                                                    }
                                                }
                                            }
                                        }

                                        // nBCRxCRCIE and the indexed _CRCIE names are checked
                                        // after the loop whatever it found. They may therefore be
                                        // stored from the same element as transmit/receive
                                        // entries.
                                        if ((sValue = textReader.GetAttribute("nBCRxCRCIE")) != null)
                                        {
                                            ExportNodeParam["nBCRxCRCIE"] = sValue;
                                            noBusControlAttributeFound = false;
                                        }

                                        // Indexes here start at 0, unlike ptr above which starts
                                        // at 1, so the names probed are nBCTxRx0_CRCIE through
                                        // nBCTxRx7_CRCIE.
                                        for (int i = 0; i < 8; i++)
                                        {
                                            if ((sValue = textReader.GetAttribute("nBCTxRx" + i + "_CRCIE")) != null)
                                            {
                                                ExportNodeParam["nBCTxRx" + i + "_CRCIE"] = sValue;
                                                noBusControlAttributeFound = false;
                                                continue;
                                            }
                                        }

                                        // Reached for an element of one of the four names that
                                        // carries none of the recognised attributes. The message
                                        // is shown and the first pass stops, but the method still
                                        // runs the physicalNode pass and returns normally.
                                        if (noBusControlAttributeFound)
                                        {
                                            // sValue holds the result of the last lookup,
                                            // nBCTxRx7_CRCIE, which is null at this point, so the
                                            // text shows no attribute name between fail and not
                                            // found.
                                            SigmaMessageBox.Show("Read ncd fail " + sValue + " not found.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                //////////////////////////// physical Node
                int nPhysicalNodeCnt = 0;
                // The counters give the next index for accepted physical and I2C entries. They
                // advance only for entries marked yes, so stored indexes run from 0 to count minus
                // 1 with no gaps.
                int nI2CNodeCnt = 0;
                // Skips everything up to the first physicalNode start tag. If none exists, the
                // reader is exhausted here, the next loop does nothing, and the dictionary keeps
                // only first-pass values.
                while (textReader.Read())
                {
                    if ((textReader.Name == "physicalNode") && (textReader.NodeType == XmlNodeType.Element))
                    {
                        break;
                    }
                }

                // Second pass, reading until a physicalNode end tag or the end of input.
                // Exceptions thrown by Read in this condition are outside the inner try and go to
                // the outer catch.
                while (textReader.Read())
                {
                    // An exception while handling a single node is swallowed, and the loop
                    // continues with the next node instead of abandoning the scan.
                    try
                    {
                        // The total is stored as given and is not compared with the entries
                        // accepted below, so physicalNode_TotalNo can differ from the number of
                        // PN_ index groups.
                        if ((textReader.Name == "NumOfPhysicalNode") && (textReader.NodeType == XmlNodeType.Element))
                        {
                            if ((sValue = textReader.GetAttribute("number")) != null)
                            {
                                ExportNodeParam["physicalNode_TotalNo"] = sValue;
                            }
                        }
                        else if ((textReader.Name == "physicalNode") && (textReader.NodeType == XmlNodeType.Element))
                        {
                            // Each attribute defaults to empty text when absent, so an accepted
                            // entry always writes all nine keys, with empty strings for any
                            // missing attributes.
                            string strPhysicalName = "", strPhysicalSnum = "", strOut1 = "", strOut2 = "", strOut3 = "", strOut4 = "", strOut5 = "", strVal1 = "";
                            if ((sValue = textReader.GetAttribute("name")) != null)
                                strPhysicalName=sValue;
                            if ((sValue = textReader.GetAttribute("snum")) != null)
                                strPhysicalSnum=sValue;
                            if ((sValue = textReader.GetAttribute("Out1")) != null)
                                strOut1=sValue;
                            if ((sValue = textReader.GetAttribute("Out2")) != null)
                                strOut2= sValue;
                            if ((sValue = textReader.GetAttribute("Out3")) != null)
                                strOut3= sValue;
                            if ((sValue = textReader.GetAttribute("Out4")) != null)
                                strOut4= sValue;
                            if ((sValue = textReader.GetAttribute("Out5")) != null)
                                strOut5= sValue;
                            if ((sValue = textReader.GetAttribute("Val1")) != null)
                                strVal1= sValue;
                            // Only an exact yesno of yes stores the entry. A value of no, any
                            // other text, or a missing yesno discards the values read above and
                            // leaves the counter unchanged. For three entries marked yes, no, yes,
                            // the stored indexes are 0 and 1.
                            if ((sValue = textReader.GetAttribute("yesno")) != null)
                                if( sValue=="yes")
                                {
                                    // The key spellings are irregular and readers must match them
                                    // exactly. For index 0 they are PN_0name, PN_0snum, PN_0_out1
                                    // to PN_0_out4, PN_0Out5, PN_0_val1 and PN_0yesno.
                                    ExportNodeParam["PN_" + nPhysicalNodeCnt + "name"] = strPhysicalName;
                                    ExportNodeParam["PN_" + nPhysicalNodeCnt + "snum"] = strPhysicalSnum;
                                    ExportNodeParam["PN_" + nPhysicalNodeCnt + "_out1"] = strOut1;
                                    ExportNodeParam["PN_" + nPhysicalNodeCnt + "_out2"] = strOut2;
                                    ExportNodeParam["PN_" + nPhysicalNodeCnt + "_out3"] = strOut3;
                                    ExportNodeParam["PN_" + nPhysicalNodeCnt + "_out4"] = strOut4;
                                    ExportNodeParam["PN_" + nPhysicalNodeCnt + "Out5"] = strOut5;
                                    ExportNodeParam["PN_" + nPhysicalNodeCnt + "_val1"] = strVal1;
                                    ExportNodeParam["PN_" + nPhysicalNodeCnt + "yesno"] = sValue;
                                    ++nPhysicalNodeCnt;
                                }
                        }
                        else if ((textReader.Name == "I2c_PhysicalNode") && (textReader.NodeType == XmlNodeType.Element))
                        {
                            // The I2C total has its own key, separate from the physical total, so
                            // both can be stored from the same section.
                            if ((sValue = textReader.GetAttribute("number")) != null)
                            {
                                ExportNodeParam["I2CphysicalNode_TotalNo"] = sValue;
                            }
                        }
                        else if ((textReader.Name == "I2c_Node") && (textReader.NodeType == XmlNodeType.Element))
                        {
                            // Mirrors the physical node handling with its own counter and an SPN_
                            // prefix, so I2C entries never overwrite PN_ keys. The same irregular
                            // spellings apply, for example SPN_0_out1 and SPN_0Out5.
                            string strI2CName = "", strI2CSnum = "", strI2COut1 = "", strI2COut2 = "", strI2COut3 = "", strI2COut4 = "", strI2COut5 = "", strI2CVal1 = "";
                            if ((sValue = textReader.GetAttribute("name")) != null)
                                strI2CName = sValue;
                            if ((sValue = textReader.GetAttribute("snum")) != null)
                                strI2CSnum = sValue;
                            if ((sValue = textReader.GetAttribute("Out1")) != null)
                                strI2COut1 = sValue;
                            if ((sValue = textReader.GetAttribute("Out2")) != null)
                                strI2COut2 = sValue;
                            if ((sValue = textReader.GetAttribute("Out3")) != null)
                                strI2COut3 = sValue;
                            if ((sValue = textReader.GetAttribute("Out4")) != null)
                                strI2COut4 = sValue;
                            if ((sValue = textReader.GetAttribute("Out5")) != null)
                                strI2COut5 = sValue;
                            if ((sValue = textReader.GetAttribute("Val1")) != null)
                                strI2CVal1 = sValue;
                            // Same acceptance rule as for physical nodes: only yes stores the
                            // entry and advances nI2CNodeCnt.
                            if ((sValue = textReader.GetAttribute("yesno")) != null)
                                if (sValue == "yes")
                                {
                                    ExportNodeParam["SPN_" + nI2CNodeCnt + "name"] = strI2CName;
                                    ExportNodeParam["SPN_" + nI2CNodeCnt + "snum"] = strI2CSnum;
                                    ExportNodeParam["SPN_" + nI2CNodeCnt + "_out1"] = strI2COut1;
                                    ExportNodeParam["SPN_" + nI2CNodeCnt + "_out2"] = strI2COut2;
                                    ExportNodeParam["SPN_" + nI2CNodeCnt + "_out3"] = strI2COut3;
                                    ExportNodeParam["SPN_" + nI2CNodeCnt + "_out4"] = strI2COut4;
                                    ExportNodeParam["SPN_" + nI2CNodeCnt + "Out5"] = strI2COut5;
                                    ExportNodeParam["SPN_" + nI2CNodeCnt + "_val1"] = strI2CVal1;
                                    ExportNodeParam["SPN_" + nI2CNodeCnt + "yesno"] = sValue;
                                    ++nI2CNodeCnt;
                                }
                        }
                        else if ((textReader.Name == "physicalNode") && (textReader.NodeType == XmlNodeType.EndElement))
                        {
                            // The first physicalNode end tag ends the scan. XmlTextReader produces
                            // no end tag for a self-closing element, so self-closing entries do
                            // not stop the loop. An entry written with a separate closing tag
                            // would stop it at that point.
                            break;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch
            {
                // Any exception outside the per-node try lands here, including malformed XML
                // reported by Read in either pass. The warning quotes the last sValue, values
                // already stored stay in the dictionary, and the method returns without
                // rethrowing.
                SigmaMessageBox.Show("Read ncd fail " + sValue + ".", "Read fail", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
    }
}
