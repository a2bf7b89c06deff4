/*
 * Reads one slave node's settings out of an XML export stream into a string dictionary of export
 * parameters. A single static method moves a shared XmlTextReader forward in three passes. First
 * it walks elements named after a device type and copies the first recognised attribute on each
 * into the dictionary under the same key. Then it finds the recommendation list count element,
 * whose hexadecimal value sets how many rows follow. Last, it folds recommendation list elements
 * into row-numbered keys. The reader is passed by reference and left wherever parsing stopped, and
 * failures are reported through a message box or an appended message rather than thrown.
 */
using System.Windows.Forms;
using System.Xml;

using Analog.Logging;

using Analog.BaseLib.Cell;

namespace A2B
{
    /// <summary>
    /// Class for cells of type AD243x Slave
    /// </summary>
    public partial class ad243x_slave_cell : ad242x_slave_cell
    {
        /// <summary>
        /// Function to update export nodeparam data for Slave node 
        /// </summary>
        public static void ExtractSlaveNodeDataFrmXml(ref System.Collections.Generic.Dictionary<string, string> ExportNodeParam, ref XmlTextReader textReader)
        {
            // Holds the most recent attribute lookup. It is declared outside the try so the catch
            // block can put it in its message. It keeps whatever the last GetAttribute call
            // returned, which may be null.
            string val = "";
            // Device name taken from the device-name attribute. It stays empty until that
            // attribute is seen, so neither early break further down can fire before it. Its value
            // decides which attribute ends the first loop.
            string strDevicename = "";
            try
            {
                // Read node properties
                while (textReader.Read())
                {
                    // Only start elements whose tag is one of the eight device-type names are
                    // examined; end tags, whitespace and other elements are skipped. Inside, the
                    // else-if chain stores only the first listed attribute present on the element,
                    // so each element is expected to carry one setting. A later-listed attribute
                    // on the same element is not stored.
                    if ((textReader.Name == LocString.sAD2433 || textReader.Name == LocString.sAD2438 || textReader.Name == LocString.sAD2430 || textReader.Name == LocString.sAD2435
                        || textReader.Name == LocString.sAD2433W || textReader.Name == LocString.sAD2440 || textReader.Name == LocString.sAD2436 || textReader.Name == LocString.sAD2437)
                        && textReader.NodeType == XmlNodeType.Element)
                    {
                        //DEVICE TYPE attribute
                        if ((val = textReader.GetAttribute(CellLibraryInfo.sNodeType)) != null)
                            ExportNodeParam[CellLibraryInfo.sNodeType] = val;
                        //UID attribute
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sUID)) != null)
                            ExportNodeParam[CellLibraryInfo.sUID] = val;
                        //Devicename name
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sDeviceName)) != null)
                            strDevicename = ExportNodeParam[CellLibraryInfo.sDeviceName] = val;
                        //Resetmode
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sResetMode)) != null)
                            ExportNodeParam[CellLibraryInfo.sResetMode] = val;
                        //Down slot disabled
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.s3_dwnsldisabled)) != null)
                            ExportNodeParam[CellLibraryInfo.s3_dwnsldisabled] = val;
                        //LinkLos
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.s3_link_los)) != null)
                            ExportNodeParam[CellLibraryInfo.s3_link_los] = val;
                        //Discovery Mode
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.s3_discovery_mode)) != null)
                            ExportNodeParam[CellLibraryInfo.s3_discovery_mode] = val;
                        //Discovery Length (DATA_PATH0)
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sDiscoveryLength_DATA_PATH0)) != null)
                            ExportNodeParam[CellLibraryInfo.sDiscoveryLength_DATA_PATH0] = val;
                        //Discovery dev_att (DATA_PATH0)
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sDevAddrRstDelay)) != null)
                            ExportNodeParam[CellLibraryInfo.sDevAddrRstDelay] = val;
                        //Fwd_iddle_cnt_val_en (FWD_EVENT)
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sfwd_eve_ctrl_reg)) != null)
                            ExportNodeParam[CellLibraryInfo.sfwd_eve_ctrl_reg] = val;
                        //Ross_xmt_frame_count
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sRoss91elev)) != null)
                            ExportNodeParam[CellLibraryInfo.sRoss91elev] = val;
                        //Ross_rcv_pln_4b_sel.
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sRcvpatven)) != null)
                            ExportNodeParam[CellLibraryInfo.sRcvpatven] = val;
                        //Ross_gr_sb_alignment
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sRcvSBRossMode)) != null)
                            ExportNodeParam[CellLibraryInfo.sRcvSBRossMode] = val;
                        //Ross_sb_filt_time
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sMstSBRossMode)) != null)
                            ExportNodeParam[CellLibraryInfo.sMstSBRossMode] = val;
                        //Crc_slot_mode
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.scrcslotmodediag)) != null)
                            ExportNodeParam[CellLibraryInfo.scrcslotmodediag] = val;
                        //PLL Lock enable
                        //Ross_bypass_pll_events
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sC0_EVT_EN_PLL_Lock)) != null)
                            ExportNodeParam[CellLibraryInfo.sC0_EVT_EN_PLL_Lock] = val;
                        //LOOPBACK MUX enable
                        //Ross_bypass_lbmux_events
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sC0_EVT_EN_LOOPBACK_MUX)) != null)
                            ExportNodeParam[CellLibraryInfo.sC0_EVT_EN_LOOPBACK_MUX] = val;
                        //DIAGNOSTICS Enable
                        //Ross_enable_diag_events
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sC0_EVT_EN_DIAGNOSTICS)) != null)
                            ExportNodeParam[CellLibraryInfo.sC0_EVT_EN_DIAGNOSTICS] = val;
                        //Ext_event_ena
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sCTRL8_EXT_EN0)) != null)
                            ExportNodeParam[CellLibraryInfo.sCTRL8_EXT_EN0] = val;
                        //Diag_reset
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sdiagreset)) != null)
                            ExportNodeParam[CellLibraryInfo.sdiagreset] = val;
                        //Diag_reset_pol
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sdiagresetpol)) != null)
                            ExportNodeParam[CellLibraryInfo.sdiagresetpol] = val;
                        //Diag_enable
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sdiagenable)) != null)
                            ExportNodeParam[CellLibraryInfo.sdiagenable] = val;
                        //Diag enable pol
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sdiagenablepol)) != null)
                            ExportNodeParam[CellLibraryInfo.sdiagenablepol] = val;
                        //DIagnostics fault burst count
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sFaultBurstCnt)) != null)
                            ExportNodeParam[CellLibraryInfo.sFaultBurstCnt] = val;
                        //Slot_fault_to_pgm1
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sslotfaulttopgm1)) != null)
                            ExportNodeParam[CellLibraryInfo.sslotfaulttopgm1] = val;
                        //SB_fault_to_pgm1
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.ssbfaulttopgm1)) != null)
                            ExportNodeParam[CellLibraryInfo.ssbfaulttopgm1] = val;
                        //Clk_multiplier
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sclkmultiplier)) != null)
                            ExportNodeParam[CellLibraryInfo.sclkmultiplier] = val;
                        //Rcv pattern sel
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sRcvPatternSel)) != null)
                            ExportNodeParam[CellLibraryInfo.sRcvPatternSel] = val;
                        //Ross xmt bcst DA
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sMstOnlyHeart)) != null)
                            ExportNodeParam[CellLibraryInfo.sMstOnlyHeart] = val;
                        //Ross xmt SB burst count
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sMstSBRossBurstCnt)) != null)
                            ExportNodeParam[CellLibraryInfo.sMstSBRossBurstCnt] = val;
                        //Pgc fault mode
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sPGCFaultMode)) != null)
                            ExportNodeParam[CellLibraryInfo.sPGCFaultMode] = val;
                        //Hp_tx_drv_cntrl
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sHPTxDrvCntrl)) != null)
                            ExportNodeParam[CellLibraryInfo.sHPTxDrvCntrl] = val;
                        //Tx_tim_cntrl_x
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sTxTimCntrl + "X")) != null)
                            ExportNodeParam[CellLibraryInfo.sTxTimCntrl + "X"] = val;
                        //Sb_xmt_dly
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.ssb_xmt_dly)) != null)
                            ExportNodeParam[CellLibraryInfo.ssb_xmt_dly] = val;
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sDiscoveryXLength)) != null)
                            ExportNodeParam[CellLibraryInfo.sDiscoveryXLength] = val;
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sNumDSExtBcstRetry)) != null)
                            ExportNodeParam[CellLibraryInfo.sNumDSExtBcstRetry] = val;
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sNumSlaveAttempt)) != null)
                            ExportNodeParam[CellLibraryInfo.sNumSlaveAttempt] = val;
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sDscvySyncPol)) != null)
                            ExportNodeParam[CellLibraryInfo.sDscvySyncPol] = val;
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sBcstsSyncPol)) != null)
                            ExportNodeParam[CellLibraryInfo.sBcstsSyncPol] = val;
                        //Rcv_xcvr_on(_0)
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.srcv_xcvr_on)) != null)
                            ExportNodeParam[CellLibraryInfo.srcv_xcvr_on] = val;
                        //DetectLengthMismatchFault
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sdtLengthMismatchFault)) != null)
                            ExportNodeParam[CellLibraryInfo.sdtLengthMismatchFault] = val;
                        //evt disable - ignores SDMEvtAssertPeriod_CTRL8_1_7_0
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sevt_disable)) != null)
                            ExportNodeParam[CellLibraryInfo.sevt_disable] = val;
                        //disable_over_disconn
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sdisable_over_disconn)) != null)
                            ExportNodeParam[CellLibraryInfo.sdisable_over_disconn] = val;
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sEnableCC92p1Behavior)) != null)
                            ExportNodeParam[CellLibraryInfo.sEnableCC92p1Behavior] = val;
                        //power down mic_pwr (select tri-state for power-down mode)
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sPwrDown_micpwr)) != null)
                            ExportNodeParam[CellLibraryInfo.sPwrDown_micpwr] = val;
                        //power down mic_pwr (select pull down for power-down mode)
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sPwr_down_micpwr)) != null)
                            ExportNodeParam[CellLibraryInfo.sPwr_down_micpwr] = val;
                        #region OTP
                        #region [Mic]
                        //mic GPIO
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.smgpio)) != null)
                            ExportNodeParam[CellLibraryInfo.smgpio] = val;
                        //saipd_mode - disable gpmode
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.ssaipdmode)) != null)
                            ExportNodeParam[CellLibraryInfo.ssaipdmode] = val;
                        //sge - sge enable
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.ssge)) != null)
                            ExportNodeParam[CellLibraryInfo.ssge] = val;
                        //tdm_rxin - tdm_rxin enable
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.stdmrxin)) != null)
                            ExportNodeParam[CellLibraryInfo.stdmrxin] = val;
                        //slave - pin drive strength
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.smic_pwr_2kr_noise_drive_stren)) != null)
                            ExportNodeParam[CellLibraryInfo.smic_pwr_2kr_noise_drive_stren] = val;
                        //slave - pin drive strength
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.smic_pwr_0r2_noise_drive_stren)) != null)
                            ExportNodeParam[CellLibraryInfo.smic_pwr_0r2_noise_drive_stren] = val;
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sEnaClkSrcDiv2ForMLB)) != null)
                            ExportNodeParam[CellLibraryInfo.sEnaClkSrcDiv2ForMLB] = val;
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sEnaClkSrcDiv2ForMLB)) != null)
                            ExportNodeParam[CellLibraryInfo.sEnaClkSrcDiv2ForMLB] = val;
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sHSTechSlaveCP)) != null)
                            ExportNodeParam[CellLibraryInfo.sHSTechSlaveCP] = val;
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sMICDelayForTDMRxin)) != null)
                            ExportNodeParam[CellLibraryInfo.sMICDelayForTDMRxin] = val;
                        #endregion
                        #region Register / Operation
                        //good link exist
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListGoodLinkExist)) != null)
                        {
                            // Stores the recommendation kind itself. The follow-up attributes are
                            // read from the same element only when the kind equals the register or
                            // operation marker; any other kind leaves just this entry.
                            ExportNodeParam[LocString.sRecommendationListGoodLinkExist] = val;
                            //if register then there will be byteaddress and byte value
                            if (val == LocString.sRegister)
                            {
                                // GetAttribute returns null when the attribute is absent, so a
                                // register entry without an address still writes this key, with a
                                // null value, instead of skipping it.
                                ExportNodeParam[LocString.sRecommendationListGoodLinkByteAddress] = textReader.GetAttribute(LocString.sRecommendationLista2blnkncmd);
                                // The byte value comes from the same element as the address, so
                                // the address and value pair always describes one XML element.
                                ExportNodeParam[LocString.sRecommendationListGoodLinkByteValue] = textReader.GetAttribute(LocString.sRecommendationListBVal);
                            }
                            //if operation then there will be instruction value
                            else if (val == LocString.sOperation)
                            {
                                // The operation form stores a single instruction value; the byte
                                // address and byte value keys are not written in this case.
                                ExportNodeParam[LocString.sRecommendationListGoodLinkInstructionValue] = textReader.GetAttribute(LocString.sRecommendationListInstrn);
                            }
                        }
                        //degraded link exist
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListDegradedLinkExist)) != null)
                        {
                            // Degraded-link recommendations repeat the good-link pattern but write
                            // their own keys, so both can exist in the dictionary at once.
                            ExportNodeParam[LocString.sRecommendationListDegradedLinkExist] = val;
                            //if register then there will be byteaddress and byte value
                            if (val == LocString.sRegister)
                            {
                                // Every recommendation block reads the same address and value
                                // attribute names; only the destination key tells the blocks
                                // apart.
                                ExportNodeParam[LocString.sRecommendationListDegradedLinkByteAddress] = textReader.GetAttribute(LocString.sRecommendationLista2blnkncmd);
                                // Stored under the degraded-link byte value key; null when the
                                // element lacks the value attribute.
                                ExportNodeParam[LocString.sRecommendationListDegradedLinkByteValue] = textReader.GetAttribute(LocString.sRecommendationListBVal);
                            }
                            //if operation then there will be instruction value
                            else if (val == LocString.sOperation)
                            {
                                // Instruction value for the degraded-link operation form; the
                                // register keys for this block stay unwritten.
                                ExportNodeParam[LocString.sRecommendationListDegradedLinkInstructionValue] = textReader.GetAttribute(LocString.sRecommendationListInstrn);
                            }
                        }
                        //clock syncrecovery enable
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListClockSyncRecoveryEnable)) != null)
                        {
                            // Clock sync recovery enable uses the same register or operation
                            // split. Its keys end in byteaddr, byteval and instrval rather than
                            // the ByteAddress style used above.
                            ExportNodeParam[LocString.sRecommendationListClockSyncRecoveryEnable] = val;
                            //if register then there will be byteaddress and byte value
                            if (val == LocString.sRegister)
                            {
                                // Shared address attribute copied into the clock sync recovery
                                // enable address key.
                                ExportNodeParam[LocString.sRecommendationListClockSyncRecoveryEnablebyteaddr] = textReader.GetAttribute(LocString.sRecommendationLista2blnkncmd);
                                // Paired byte value for the enable register write, from the same
                                // element.
                                ExportNodeParam[LocString.sRecommendationListClockSyncRecoveryEnablebyteval] = textReader.GetAttribute(LocString.sRecommendationListBVal);
                            }
                            //if operation then there will be instruction value
                            else if (val == LocString.sOperation)
                            {
                                // Instruction value used when enabling clock sync recovery is an
                                // operation.
                                ExportNodeParam[LocString.sRecommendationListClockSyncRecoveryEnableinstrval] = textReader.GetAttribute(LocString.sRecommendationListInstrn);
                            }
                        }
                        //clock syncrecovery disable
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListClockSyncRecoveryDisable)) != null)
                        {
                            // Disable counterpart of the block above. Enable and disable come from
                            // separate elements, and each writes its own keys.
                            ExportNodeParam[LocString.sRecommendationListClockSyncRecoveryDisable] = val;
                            //if register then there will be byteaddress and byte value
                            if (val == LocString.sRegister)
                            {
                                // Address for the clock sync recovery disable register write.
                                ExportNodeParam[LocString.sRecommendationListClockSyncRecoveryDisablebyteaddr] = textReader.GetAttribute(LocString.sRecommendationLista2blnkncmd);
                                // Byte value for the disable register write; null if the element
                                // has no value attribute.
                                ExportNodeParam[LocString.sRecommendationListClockSyncRecoveryDisablebyteval] = textReader.GetAttribute(LocString.sRecommendationListBVal);
                            }
                            //if operation then there will be instruction value
                            else if (val == LocString.sOperation)
                            {
                                // Instruction value used when disabling clock sync recovery is an
                                // operation.
                                ExportNodeParam[LocString.sRecommendationListClockSyncRecoveryDisableinstrval] = textReader.GetAttribute(LocString.sRecommendationListInstrn);
                            }
                        }
                        //intermittenterrorenable - exist
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListIntermittentErrorEnableExist)) != null)
                        {
                            // Intermittent error enable follows the same three-key pattern, keyed
                            // by its own exist attribute.
                            ExportNodeParam[LocString.sRecommendationListIntermittentErrorEnableExist] = val;
                            //if register then there will be byteaddress and byte value
                            if (val == LocString.sRegister)
                            {
                                // Register form: the address goes under the intermittent error
                                // enable byte address key.
                                ExportNodeParam[LocString.sRecommendationListintermittenterrorenablebyteaddr] = textReader.GetAttribute(LocString.sRecommendationLista2blnkncmd);
                                // Matching byte value from the same element.
                                ExportNodeParam[LocString.sRecommendationListIntermittentErrorEnablebyteval] = textReader.GetAttribute(LocString.sRecommendationListBVal);
                            }
                            //if operation then there will be instruction value
                            else if (val == LocString.sOperation)
                            {
                                // Operation form: only the instruction value is kept.
                                ExportNodeParam[LocString.sRecommendationListIntermittentErrorEnableinstrval] = textReader.GetAttribute(LocString.sRecommendationListInstrn);
                            }
                        }
                        //intermittenterrordisable - exist
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListIntermittentErrorDisableExist)) != null)
                        {
                            // Intermittent error disable, handled as a separate element with its
                            // own set of keys.
                            ExportNodeParam[LocString.sRecommendationListIntermittentErrorDisableExist] = val;
                            //if register then there will be byteaddress and byte value
                            if (val == LocString.sRegister)
                            {
                                // Register address for the intermittent error disable write.
                                ExportNodeParam[LocString.sRecommendationListintermittenterrordisablebyteaddr] = textReader.GetAttribute(LocString.sRecommendationLista2blnkncmd);
                                // Register byte value for the intermittent error disable write.
                                ExportNodeParam[LocString.sRecommendationListIntermittentErrorDisablebyteval] = textReader.GetAttribute(LocString.sRecommendationListBVal);
                            }
                            //if operation then there will be instruction value
                            else if (val == LocString.sOperation)
                            {
                                // Instruction value for the intermittent error disable operation.
                                ExportNodeParam[LocString.sRecommendationListIntermittentErrorDisableinstrval] = textReader.GetAttribute(LocString.sRecommendationListInstrn);
                            }
                        }
                        //slotfaultenable - exist
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListSlotfaultenableExist)) != null)
                        {
                            // Slot fault enable, again stored as a kind plus either an address and
                            // value pair or an instruction.
                            ExportNodeParam[LocString.sRecommendationListSlotfaultenableExist] = val;
                            //if register then there will be byteaddress and byte value
                            if (val == LocString.sRegister)
                            {
                                // Register address for the slot fault enable write.
                                ExportNodeParam[LocString.sRecommendationListslotfaultenablebyteaddr] = textReader.GetAttribute(LocString.sRecommendationLista2blnkncmd);
                                // Register byte value paired with the address above.
                                ExportNodeParam[LocString.sRecommendationListSlotfaultenablebyteval] = textReader.GetAttribute(LocString.sRecommendationListBVal);
                            }
                            //if operation then there will be instruction value
                            else if (val == LocString.sOperation)
                            {
                                // Instruction value when slot fault enable is an operation.
                                ExportNodeParam[LocString.sRecommendationListSlotfaultenableinstrval] = textReader.GetAttribute(LocString.sRecommendationListInstrn);
                            }
                        }
                        //slotfaultdisable - exist
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListSlotfaultdisableExist)) != null)
                        {
                            // Slot fault disable, the last of the recommendation blocks in this
                            // chain, with the same layout as the ones above.
                            ExportNodeParam[LocString.sRecommendationListSlotfaultdisableExist] = val;
                            //if register then there will be byteaddress and byte value
                            if (val == LocString.sRegister)
                            {
                                // Register address for the slot fault disable write.
                                ExportNodeParam[LocString.sRecommendationListslotfaultdisablebyteaddr] = textReader.GetAttribute(LocString.sRecommendationLista2blnkncmd);
                                // Register byte value for the slot fault disable write.
                                ExportNodeParam[LocString.sRecommendationListSlotfaultdisablebyteval] = textReader.GetAttribute(LocString.sRecommendationListBVal);
                            }
                            //if operation then there will be instruction value
                            else if (val == LocString.sOperation)
                            {
                                // Instruction value when slot fault disable is an operation.
                                ExportNodeParam[LocString.sRecommendationListSlotfaultdisableinstrval] = textReader.GetAttribute(LocString.sRecommendationListInstrn);
                            }
                        }
                        #endregion
                        #region INF
                        //Pin drive strength
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sNodeStartediinfdrvstr)) != null)
                            ExportNodeParam[CellLibraryInfo.sNodeStartediinfdrvstr] = val;
                        //SW_CTL
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sswctl)) != null)
                            ExportNodeParam[CellLibraryInfo.sswctl] = val;
                        //Weak pull-down in off-state
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sCTRL2_INF_8)) != null)
                            ExportNodeParam[CellLibraryInfo.sCTRL2_INF_8] = val;
                        //Enable INF software control
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sCTRL1_INF_9)) != null)
                            ExportNodeParam[CellLibraryInfo.sCTRL1_INF_9] = val;
                        //HS silicon setting
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sHS_silicon_16_18)) != null)
                            ExportNodeParam[CellLibraryInfo.sHS_silicon_16_18] = val;
                        //LS silicon setting
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sLS_silicon_19_23)) != null)
                            ExportNodeParam[CellLibraryInfo.sLS_silicon_19_23] = val;
                        #endregion
                        #region SRATE PIN
                        //MASTER_CLOCK_SOURCE
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sClockSourceSelMclk)) != null)
                            ExportNodeParam[CellLibraryInfo.sClockSourceSelMclk] = val;
                        //slave_mclk_output_enable
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sOutputRateSynEn)) != null)
                            ExportNodeParam[CellLibraryInfo.sOutputRateSynEn] = val;
                        //srate pin drive strength
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.s2_techs_slave_pin_drive_cp)) != null)
                            ExportNodeParam[CellLibraryInfo.s2_techs_slave_pin_drive_cp] = val;
                        #endregion
                        #region I2C_SPI pin drive
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sSPI_SS_pin_drive_cp)) != null)
                            ExportNodeParam[CellLibraryInfo.sSPI_SS_pin_drive_cp] = val;
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.si2c_pin_drive_cp)) != null)
                            ExportNodeParam[CellLibraryInfo.si2c_pin_drive_cp] = val;
                        #endregion
                        #region IOConf
                        //IOConf_nodeADRx_drv_stren
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListIOConfnodeADRxdrvstren)) != null)
                            ExportNodeParam[LocString.sRecommendationListIOConfnodeADRxdrvstren] = val;
                        //IOConf_nodeADRx_bus_keeper
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListIOConfnodeADRxbuskeeper)) != null)
                            ExportNodeParam[LocString.sRecommendationListIOConfnodeADRxbuskeeper] = val;
                        //IOConf_nodeADTx_driver_stren
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListIOConfnodeADTxdriverstren)) != null)
                            ExportNodeParam[LocString.sRecommendationListIOConfnodeADTxdriverstren] = val;
                        //IOConf_nodeADTx_bus_keeper
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListIOConfnodeADTxbuskeeper)) != null)
                            ExportNodeParam[LocString.sRecommendationListIOConfnodeADTxbuskeeper] = val;
                        //IOConf_nodeINTRPT_driver_stren
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListIOConfnodeINTRPTdriverstren)) != null)
                            ExportNodeParam[LocString.sRecommendationListIOConfnodeINTRPTdriverstren] = val;
                        //IOConf_nodeINTRPT_bus_keeper
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListIOConfnodeINTRPTbuskeeper)) != null)
                            ExportNodeParam[LocString.sRecommendationListIOConfnodeINTRPTbuskeeper] = val;
                        //IOConf_nodeRCLK_driver_stren
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListIOConfnodeRCLKdriverstren)) != null)
                            ExportNodeParam[LocString.sRecommendationListIOConfnodeRCLKdriverstren] = val;
                        #endregion
                        #region PinMuxing
                        //Pin Muxing_gpio_0_1_ctrl_mux_cp
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListPinMuxinggpio01ctrlmuxcp)) != null)
                            ExportNodeParam[LocString.sRecommendationListPinMuxinggpio01ctrlmuxcp] = val;
                        #endregion
                        #region I2C_SPI
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sSPIBCLK_Pol)) != null)
                            ExportNodeParam[CellLibraryInfo.sSPIBCLK_Pol] = val;
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sSPITriState)) != null)
                            ExportNodeParam[CellLibraryInfo.sSPITriState] = val;
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sSPIMOSI_Pol)) != null)
                            ExportNodeParam[CellLibraryInfo.sSPIMOSI_Pol] = val;
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sSPICLK_SEL)) != null)
                            ExportNodeParam[CellLibraryInfo.sSPICLK_SEL] = val;
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sSPICPHA)) != null)
                            ExportNodeParam[CellLibraryInfo.sSPICPHA] = val;
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sSPICPOL)) != null)
                            ExportNodeParam[CellLibraryInfo.sSPICPOL] = val;
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sI2CAck)) != null)
                            ExportNodeParam[CellLibraryInfo.sI2CAck] = val;
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sI2CByte)) != null)
                            ExportNodeParam[CellLibraryInfo.sI2CByte] = val;
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sI2CFilter)) != null)
                            ExportNodeParam[CellLibraryInfo.sI2CFilter] = val;
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sI2CSpeed)) != null)
                            ExportNodeParam[CellLibraryInfo.sI2CSpeed] = val;
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sI2CStart)) != null)
                            ExportNodeParam[CellLibraryInfo.sI2CStart] = val;
                        #endregion
                        #region MIC
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sMicPrecharge)) != null)
                            ExportNodeParam[CellLibraryInfo.sMicPrecharge] = val;
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sMicPwrPattern)) != null)
                            ExportNodeParam[CellLibraryInfo.sMicPwrPattern] = val;
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sMicPwrMode)) != null)
                            ExportNodeParam[CellLibraryInfo.sMicPwrMode] = val;
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sMicDischarge)) != null)
                            ExportNodeParam[CellLibraryInfo.sMicDischarge] = val;
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sGPIOSource)) != null)
                            ExportNodeParam[CellLibraryInfo.sGPIOSource] = val;
                        #endregion
                        #region SRATE
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.s2_techs_3state_hiz_in)) != null)
                            ExportNodeParam[CellLibraryInfo.s2_techs_3state_hiz_in] = val;
                        //8k
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sFs8k)) != null)
                            ExportNodeParam[CellLibraryInfo.sFs8k] = val;
                        //11.025k
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sFs11k)) != null)
                            ExportNodeParam[CellLibraryInfo.sFs11k] = val;
                        //12k
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sFs12k)) != null)
                            ExportNodeParam[CellLibraryInfo.sFs12k] = val;
                        //16k
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sFs16k)) != null)
                            ExportNodeParam[CellLibraryInfo.sFs16k] = val;
                        //22.05k
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sFs22k)) != null)
                            ExportNodeParam[CellLibraryInfo.sFs22k] = val;
                        //24k
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sFs24k)) != null)
                            ExportNodeParam[CellLibraryInfo.sFs24k] = val;
                        //32k
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sFs32k)) != null)
                            ExportNodeParam[CellLibraryInfo.sFs32k] = val;
                        //44.1k
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sFs44k)) != null)
                            ExportNodeParam[CellLibraryInfo.sFs44k] = val;
                        //48k
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sFs48k)) != null)
                            ExportNodeParam[CellLibraryInfo.sFs48k] = val;
                        //96k - last node attribute for these devices
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sFs96k)) != null)
                        {
                            // The value is stored before the device check, so it is kept even when
                            // the first loop stops on this element.
                            ExportNodeParam[CellLibraryInfo.sFs96k] = val;
                            // For the four devices listed, this attribute is the last node
                            // setting. The first loop ends here, leaving the reader on this
                            // element for the count search below. The test uses the device-name
                            // attribute rather than the element tag, so that attribute must appear
                            // earlier in the stream.
                            if (strDevicename == LocString.sAD2430 || strDevicename == LocString.sAD2433 || strDevicename == LocString.sAD2435 || strDevicename == LocString.sAD2438)
                                break;
                        }
                        //192k
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sFs192k)) != null)
                            ExportNodeParam[CellLibraryInfo.sFs192k] = val;
                        #endregion
                        #region INF
                        //Puregistersupported - values
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.sInfPullEnable)) != null)
                            ExportNodeParam[CellLibraryInfo.sInfPullEnable] = val;
                        //rtsclockrequired - values, last node attribute for these devices
                        else if ((val = textReader.GetAttribute(CellLibraryInfo.srate)) != null)
                        {
                            // Stored before the device test, so the value is kept even when this
                            // element is the stopping point.
                            ExportNodeParam[CellLibraryInfo.srate] = val;
                            // These three devices end their settings on this attribute instead of
                            // the 96k flag. A device name in neither list triggers no break, so
                            // the loop reads to the end of the document. The recommendation passes
                            // below then find no nodes.
                            if (strDevicename == LocString.sAD2433W || strDevicename == LocString.sAD2436 || strDevicename == LocString.sAD2437)
                                break;
                        }
                        #endregion
                        #region [GPIO]
                        //Gpio[i] - Whether GPIO current pad is used as input or output pad (Gpiox Direction selection:Input or for Gpiox Direction selection:Output)
                        else
                        {
                            // Reached for any device element whose attribute matches none of the
                            // named settings above. Here every indexed GPIO and slot-map attribute
                            // on the element is scanned, and this flag records whether any was
                            // found.
                            var isGPIOContextAvailable = false;
                            // Indices 0 to 31 are tried. Unlike the chain above, every index
                            // present on the element is stored, so one element can supply several
                            // GPIO entries.
                            for (var i = 0; i < 32; i++)
                            {
                                // String plus int concatenation builds the attribute name, for
                                // example the GPIO prefix followed by 5. The same expression is
                                // reused as the dictionary key, so the key matches the XML name.
                                if ((val = textReader.GetAttribute(CellLibraryInfo.sGPIO + i)) != null)
                                {
                                    ExportNodeParam[CellLibraryInfo.sGPIO + i] = val;
                                    // Any hit marks the element as GPIO context, which suppresses
                                    // the warning at the end of this block.
                                    isGPIOContextAvailable = true;
                                }
                            }
                            //GPIO_ENABLED - enable/disable GPIO
                            for (var i = 0; i < 32; i++)
                            {
                                // Second pass over the same 32 indices for the enable flags. One
                                // element may carry both direction and enable attributes, and all
                                // of them are kept.
                                if ((val = textReader.GetAttribute(CellLibraryInfo.sGPIO_ENABLED + i)) != null)
                                {
                                    // Stored under the enabled prefix plus the index, the same
                                    // text used for the lookup.
                                    ExportNodeParam[CellLibraryInfo.sGPIO_ENABLED + i] = val;
                                    isGPIOContextAvailable = true;
                                }
                            }
                            //INTRPT_POL_6_5_0 - Interupt polarity setting
                            if ((val = textReader.GetAttribute(CellLibraryInfo.sINTRPT_POL_6_5_0)) != null)
                            {
                                // This single, non-indexed interrupt polarity attribute also
                                // counts as GPIO context.
                                ExportNodeParam[CellLibraryInfo.sINTRPT_POL_6_5_0] = val;
                                isGPIOContextAvailable = true;
                            }
                            //Slot_map_dest - Slash map for destination node
                            for (var i = 0; i < 8; i++)
                            {
                                // Checks slot map destinations 0 to 7. For each index it tries the
                                // plain name, then the name with the pin-mapping suffix, then the
                                // suffixed names with a second index 0 to 7. The first form
                                // present stops the search for that index.
                                if ((val = textReader.GetAttribute(CellLibraryInfo.sslot_map_dest + i.ToString())) != null)
                                {
                                    // i.ToString() and the plain i in the branches below give the
                                    // same text, so all three forms share one prefix, such as the
                                    // slot map prefix followed by 3.
                                    ExportNodeParam[CellLibraryInfo.sslot_map_dest + i.ToString()] = val;
                                    // Finding the plain form marks GPIO context and skips both
                                    // pin-mapping forms for this index.
                                    isGPIOContextAvailable = true;
                                }
                                else if ((val = textReader.GetAttribute(CellLibraryInfo.sslot_map_dest + i + CellLibraryInfo.s_gpiopinmapping)) != null)
                                {
                                    // Pin-mapping form without a sub-index. When it is present,
                                    // the sub-indexed names for this i are not checked.
                                    ExportNodeParam[CellLibraryInfo.sslot_map_dest + i + CellLibraryInfo.s_gpiopinmapping] = val;
                                    // This form also counts as GPIO context.
                                    isGPIOContextAvailable = true;
                                }
                                else
                                {
                                    // Reached only when neither single-name form exists for this
                                    // i. All eight sub-indices are checked and every match is
                                    // stored; for example, i = 2 and j = 6 build prefix, 2,
                                    // suffix, 6.
                                    for (var j = 0; j < 8; j++)
                                    {
                                        // Attribute name joins the outer index, the pin-mapping
                                        // suffix and the inner index, in that order.
                                        if ((val = textReader.GetAttribute(CellLibraryInfo.sslot_map_dest + i + CellLibraryInfo.s_gpiopinmapping + j)) != null)
                                        {
                                            // The key mirrors the attribute name exactly, so any
                                            // later lookup must rebuild it with the same i and j
                                            // order.
                                            ExportNodeParam[CellLibraryInfo.sslot_map_dest + i + CellLibraryInfo.s_gpiopinmapping + j] = val;
                                            // Any sub-indexed match counts as GPIO context.
                                            isGPIOContextAvailable = true;
                                        }
                                    }
                                }
                            }
                            // Separate pass for the enable-all flags of the eight slot map
                            // destinations. It runs whatever the previous loop found.
                            for (var i = 0; i < 8; i++)
                            {
                                // Enable-all name is the slot map prefix, the index, then the
                                // enable-all suffix.
                                if ((val = textReader.GetAttribute(CellLibraryInfo.sslot_map_dest + i + CellLibraryInfo.s_Enableall)) != null)
                                {
                                    // Stored under the same composed name used for the lookup.
                                    ExportNodeParam[CellLibraryInfo.sslot_map_dest + i + CellLibraryInfo.s_Enableall] = val;
                                    // This last kind of GPIO attribute also prevents the warning.
                                    // If none was found, val holds the result of the final
                                    // enable-all lookup, which is null, and C# concatenation
                                    // inserts nothing for it.
                                    isGPIOContextAvailable = true;
                                }
                            }
                            //if none of GPIO context is available, show error
                            if (!isGPIOContextAvailable)
                            {
                                // Warn user if error occurs in Export process   
                                SigmaMessageBox.Show(LocString.sAttributeValue + val + LocString.sAttributenotfoundExport, LocString.sErrorDuringExport, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        #endregion

                        #endregion
                    }
                }

                //Recommendation list count parse.
                var recommendationListCount = 0;
                // Counts rows finished so far. It also forms the row number inside every key
                // written by the third loop, so rows are numbered from 0 upward.
                var recommendationListCounter = 0;
                // Continues from wherever the first loop stopped and skips nodes until the
                // recommendation count element. If the reader is already at the end, neither this
                // loop nor the next runs, and the count stays 0.
                while (textReader.Read())
                {
                    //Recommendation list
                    if (textReader.Name == LocString.sRecommendationListCount && textReader.NodeType == XmlNodeType.Element)
                    {
                        //Recommendation list count
                        val = textReader.GetAttribute(LocString.sRecommendationListCountCntxt);
                        // The raw count text is stored before the conversion, so it stays in the
                        // dictionary even if the parse below throws.
                        ExportNodeParam[LocString.sRecommendationListCountCntxt] = val;
                        // Drops the first two characters and parses the rest as hexadecimal, so
                        // 0x0C gives 12 rows. A missing attribute leaves val null, and Substring
                        // then throws. Text that is too short or not hexadecimal also throws, and
                        // every such case lands in the catch block's message box.
                        recommendationListCount = int.Parse(val.Substring(2), System.Globalization.NumberStyles.AllowHexSpecifier);
                        // Stops on the count element, so the row loop starts with the node after
                        // it.
                        break;
                    }
                }

                //Recommendation list parsing, one row per counter
                while (textReader.Read() && recommendationListCounter < recommendationListCount)
                {
                    //Recommendation list occurs from here
                    if (textReader.Name == LocString.sRecommendationList && textReader.NodeType == XmlNodeType.Element)
                    {
                        //Recommendation list type
                        if ((val = textReader.GetAttribute(LocString.sRecommendationListType)) != null)
                            ExportNodeParam[CellLibraryInfo.sRecommendationList + recommendationListCounter + LocString.sRecommendationListTypeColumn] = val;
                        //Recommendation context
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListContext)) != null)
                            ExportNodeParam[CellLibraryInfo.sRecommendationList + recommendationListCounter + LocString.sRecommendationListContextColumn] = val;
                        //Recommendation list value
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListValue)) != null)
                            ExportNodeParam[CellLibraryInfo.sRecommendationList + recommendationListCounter + LocString.sRecommendationListValueColumn] = val;
                        //Recommendation disable exist
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListDisableExist)) != null)
                            ExportNodeParam[CellLibraryInfo.sRecommendationList + recommendationListCounter + LocString.sRecommendationListDisableExistColumn] = val;
                        //Recommendation disable value
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListDisableValue)) != null)
                            ExportNodeParam[CellLibraryInfo.sRecommendationList + recommendationListCounter + LocString.sRecommendationListDisableValueColumn] = val;
                        //Recommendation clock syncrecovery exist
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListClockSyncRecoveryExist)) != null)
                            ExportNodeParam[CellLibraryInfo.sRecommendationList + recommendationListCounter + LocString.sRecommendationListClockSyncRecoveryExistColumn] = val;
                        //Recommendation clock syncrecovery value
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListClockSyncRecoveryValue)) != null)
                            ExportNodeParam[CellLibraryInfo.sRecommendationList + recommendationListCounter + LocString.sRecommendationListClockSyncRecoveryValueColumn] = val;
                        //Recommendation intermittent exist
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListIntermittentExist)) != null)
                            ExportNodeParam[CellLibraryInfo.sRecommendationList + recommendationListCounter + LocString.sRecommendationListIntermittentExistColumn] = val;
                        //Recommendation linkoffenable
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListLinkoffEnable)) != null)
                            ExportNodeParam[CellLibraryInfo.sRecommendationList + recommendationListCounter + LocString.sRecommendationListLinkoffEnableColumn] = val;
                        //Recommendation linkoffdisable
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListLinkoffDisable)) != null)
                            ExportNodeParam[CellLibraryInfo.sRecommendationList + recommendationListCounter + LocString.sRecommendationListLinkoffDisableColumn] = val;
                        //Recommendation linkoffpolarity
                        else if ((val = textReader.GetAttribute(LocString.sRecommendationListLinkoffPolarity)) != null)
                            ExportNodeParam[CellLibraryInfo.sRecommendationList + recommendationListCounter + LocString.sRecommendationListLinkoffPolarityColumn] = val;
                        //Recommendation predicate, closes the row
                        else if ((val = textReader.GetAttribute(LocString.sUINotifyPredicate)) != null)
                        {
                            // The predicate attribute closes a row. It is stored under the current
                            // row number before the counter advances.
                            ExportNodeParam[CellLibraryInfo.sRecommendationList + recommendationListCounter + LocString.sUINotifyPredicateColumn] = val;
                            // When the predicate equals the context marker, its context text is on
                            // a later node, so the reader is moved forward to find it.
                            if (val == LocString.sContext)
                            {
                                // Reads one node at a time until a node carries the
                                // predicate-context attribute. Nodes passed over here, including
                                // any recommendation elements, are never seen by the outer loop.
                                do
                                {
                                    //end of document, loop ends
                                    if (!textReader.Read()) { break; }
                                    // GetAttribute on a node without the attribute, such as an end
                                    // tag or text node, returns null, which keeps the loop going.
                                    val = textReader.GetAttribute(LocString.sUINotifyPredicateContext);
                                }
                                while (val == null);

                                // If the document ended before the attribute was found, val is
                                // null from the last lookup. If no node followed at all, val still
                                // holds the context marker itself. Either way, that value is
                                // written here.
                                ExportNodeParam[CellLibraryInfo.sRecommendationList + recommendationListCounter + LocString.sUINotifyPredicateContextColumn] = val;
                            }
                            // A row is finished only when its predicate arrives, so rows are
                            // delimited by predicate attributes, not by element count. The loop
                            // header stops once the counter reaches the parsed count. Because Read
                            // runs before the count check in that header, one more node is
                            // consumed after the last row.
                            recommendationListCounter++;
                        }
                        else
                        {
                            // A recommendation element carrying none of the expected attributes
                            // ends the whole parse. The generation message is appended to
                            // exceptions instead of showing a message box, and rows already read
                            // stay in the dictionary.
                            exceptions += LocString.sUINotifyGeneration;
                            // Returns early, leaving the reader just after the offending element
                            // and the remaining rows unread.
                            return;
                        }
                    }
                }//while loop count ends
            }
            catch
            {
                // Warn user if error occurs in export node process
                SigmaMessageBox.Show(LocString.sAttribute + val + LocString.sErrorDuringExport, LocString.serror, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Reached after normal completion or after the catch block. The caller sees the filled
            // dictionary and the reader positioned wherever parsing stopped.
            return;
        }
    }
}
