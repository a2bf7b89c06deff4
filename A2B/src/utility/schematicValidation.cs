/*
 * Checks an A2B node graph held in an ArrayList. Each check writes pass or fail entries into a
 * node's validationRes list, and some message boxes offer to patch register fields in place.
 * CheckForInconsistentSettings is the entry point: it rebuilds the rule tables, clears the first
 * master's and its slaves' results, then runs the I2C, spread-spectrum, cable-length,
 * link-constraint, data-tunnel, crosstalk and stream checks in that order. Slaves are found by
 * adding 0, 1, 2… to the master's nID. dispValidationReport later reads the recorded entries to
 * decide whether to show the report.
 */
using A2B.NodeProperties;
using Analog.Logging;
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

namespace A2B.utility
{
    /// <summary>
    /// This is to check compliance of the schematic for power and number of masters supported
    /// for the attachment of the masters as per the networking rules, the Slaves and
    /// Masters other parameters are checked.
    /// </summary>
    public static class schematicValidation
    {
        /// <summary>
        /// Walks neighbouring pairs (i, i + 1) and warns when the power-switch configuration
        /// changes between them. A source with value 4 followed by a RALDAREN_A2B_BOOL_FALSE
        /// destination gets a Yes/No question, and its text depends on whether the destination is
        /// locally powered. The reverse order only shows an OK warning and never changes the
        /// result. Every pair is visited even after a No, so one call can raise several dialogs.
        /// </summary>
        public static bool CheckPowerCompatibility(ArrayList graphNodes)
        {
            // Starts true and only ever changes to false, when a Yes/No question is answered No;
            // nothing sets it back to true.
            bool nResult = true;

            // Check if there is a high power version of a node that needs to be programmed as a low power node.
            for (int i = 0; i < (graphNodes.Count - 1); i++)
            {
                // Only the left entry of a pair is type-checked. The cast of the next entry throws
                // if it is not an RALDAREN_A2B_NODE. The loop stops one short of the end so that i
                // + 1 stays in range. Graphs with zero or one entries return true without asking
                // anything.
                if (graphNodes[i] is ADI_A2B_NODE)
                {
                    ADI_A2B_NODE _srcNode = ((ADI_A2B_NODE)graphNodes[i]);      // Get the source node device.
                    ADI_A2B_NODE _destNode = ((ADI_A2B_NODE)graphNodes[i + 1]); // Get the destination node device.

                    // Check if the source node is HP
                    if (_srcNode.nHighPwrSwitchCfg == 4)
                    {
                        // Source node is HPS, check if destination node is LPS
                        if (_destNode.nHighPwrSwitchCfg == (int)RALDAREN_A2B_BOOL_TYPE.RALDAREN_A2B_BOOL_FALSE)
                        {
                            // Destination node is LPS, check if it is local powered
                            if (_destNode.bLocalPowered == (int)RALDAREN_A2B_BOOL_TYPE.RALDAREN_A2B_BOOL_FALSE) // Not local powered?
                            {
                                // Node is in BPR mode, so warn the user.
                                if (SigmaMessageBox.Show(Analog.A2B.Common.Language.Resources.BPR_IS_HOST_LPS_IS_DEST,
                                 Analog.A2B.Common.Language.Resources.WAIT,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                                {
                                    // Declining does not stop the loop; later pairs may still
                                    // prompt and the result stays false.
                                    nResult = false;
                                }

                            }
                            else // Node is in LPR mode, so warn the user.
                            {
                                // Same question as the BPR case, with text for a locally powered
                                // destination; a No has the same effect.
                                if (SigmaMessageBox.Show(Analog.A2B.Common.Language.Resources.LPR_IS_HOST_LPS_IS_DEST,
                                       Analog.A2B.Common.Language.Resources.WAIT,
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                                {
                                    nResult = false;
                                }
                            }
                        }
                    }

                    // Check in source node is LPS
                    if (_srcNode.nHighPwrSwitchCfg == (int)RALDAREN_A2B_BOOL_TYPE.RALDAREN_A2B_BOOL_FALSE)
                    {
                        // Source node is LPS, so check if the destination node is HPS
                        if (_destNode.nHighPwrSwitchCfg == 4)
                        {
                            // If the destination node is not local powered , then we need to warn.
                            if (_destNode.bLocalPowered == (int)RALDAREN_A2B_BOOL_TYPE.RALDAREN_A2B_BOOL_FALSE) // Not local powered?
                            {
                                // Since distention node is not powered, warn the user.
                                SigmaMessageBox.Show(Analog.A2B.Common.Language.Resources.LCC_MODE_IS_HOST_LPS_IS_DEST,
                                  Analog.A2B.Common.Language.Resources.WAIT, MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                            }
                        }
                    }
                }

            }
            return nResult;
        }

        /// <summary>
        /// Runs the validation checks on the first master of the network and on its slaves.
        /// </summary>
        /// <param name="A2BGraph"></param>
        /// <returns></returns>
        public static bool CheckForInconsistentSettings(ArrayList A2BGraph)
        {
            // Only the cable-length result is stored here; the other checks either return false at
            // once or leave their outcome in the nodes' validationRes lists.
            bool nretVal = true;
            // getAlltheMasters fills this by reference and returns how many entries it set; only
            // the first master index is used in this method.
            UInt32[] masterIndices = new UInt32[4];
            byte masterCount;
            int ind;
            ADI_A2B_NODE pNodeMaster = null;
            bool valid;

            ADI_A2B_TARGET_PROPERTIES targProp = null;
            // Both tables are rebuilt on every call, before any check below reads a rule key from
            // ValidationDB.ruleIDDictionary.
            ValidationDB.ValidationDBInit();
            ValidationDB.SchematicRulesInit();

            masterCount = (byte)SharedGraphUtility.getAlltheMasters(A2BGraph,
                   ref masterIndices);
            // The target properties are read once here and used only by the crosstalk checks
            // further down.
            targProp = GraphUtility.getTargetPropertiesObj(A2BGraph);


            // With no master there is nothing to check, so the method returns true without
            // clearing or adding any entries.
            if (masterCount > 0)
            {
                ind = (int)masterIndices[0];
                pNodeMaster = (ADI_A2B_NODE)A2BGraph[ind];
            }
            else
            {
                return true;
            }

            // reset validation checks for this Master
            pNodeMaster.validationRes.Clear();

            // Old results are cleared for each slave as well, because every check below only
            // appends entries; without the clear, earlier failures would stay visible to
            // dispValidationReport. Example: a master with nID 0x0100 and three slaves clears IDs
            // 0x0100, 0x0101 and 0x0102 in the shared graph.
            for (int i = 0; i < pNodeMaster.nNumSlaveNodesContdToMaster; i++)
            {
                ushort id = (ushort)(pNodeMaster.nID + i);
                GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE,
                     id).validationRes.Clear();
            }

            // Scans every node in the shared graph, not only this master's, and records one entry
            // per node plus at most one combined message box.
            CheckForDuplicateI2CAddress();
            // CheckSpreadSpectrum returns true when a PLL mismatch was left uncorrected, so true
            // here ends validation with false.
            if (CheckSpreadSpectrum(A2BGraph))
            {
                return false;
            }

            // The result is kept rather than returned at once, so a declined cable-length prompt
            // still lets the remaining checks run and only turns the final result false.
            nretVal = CheckCableLength(A2BGraph);

            // A failing link constraint stops validation before the data-tunnel, crosstalk and
            // stream checks run.
            valid = CheckConstraintsLCC(pNodeMaster);
            if (!valid)
            {
                return false;
            }

            // Raises warnings and prompts and can edit SPI register bits, but it never changes the
            // return value.
            CheckForDT(pNodeMaster);

            // Inside this branch only the per-slave loop can reject the network; the later
            // IsDemeter branch only warns.
            if (GraphUtility.HasXTalkFixApplyNodeInNetwork()) // No need to loop through all nodes if cross talk is not an issue
            {
                // If the target support is AD242X
                for (int i = 0; i < pNodeMaster.nNumSlaveNodesContdToMaster; i++)
                {
                    ushort id = (ushort)(pNodeMaster.nID + i);
                    ADI_A2B_NODE pNodeSlave = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, id);

                    // A slave is blocking when its version register is not 2, the target's
                    // crosstalk fix is enabled and IsBalius is true. An error box then names the
                    // node ID, and the method returns false at the first such slave.
                    if (pNodeSlave.oProperties.nIDRegister.nREG_A2B_VERSION != 2)
                    {
                        if (targProp.bEnXtalkFix)
                        {
                            if (pNodeSlave.IsBalius())
                            {
                                SigmaMessageBox.Show(Analog.A2B.Common.Language.Resources.CROSSTALK_FIX_ALLOWED,
                                    Analog.A2B.Common.Language.Resources.NODE + id,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                    }
                }

                // The override-self-discovery warning is advisory; validation continues after it.
                if (pNodeMaster.IsDemeter())
                {
                    if ((targProp.bOverrideSelfDisc == false) && (targProp.bEnXtalkFix))
                    {
                        SigmaMessageBox.Show(Analog.A2B.Common.Language.Resources.OVERRIDE_SELF_DISCOVERY,
                   Analog.A2B.Common.Language.Resources.WAIT, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                    }
                }
            }

            // The master is passed its own nID for the message text; each slave is passed the ID
            // it was looked up with.
            CheckStreamValidatyForNode(pNodeMaster, pNodeMaster.nID);

            for (int i = 0; i < pNodeMaster.nNumSlaveNodesContdToMaster; i++)
            {
                // Stream checks run for every slave; they only add entries and never end
                // validation early.
                ushort id = (ushort)(pNodeMaster.nID + i);

                CheckStreamValidatyForNode(GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph,
                      RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, id), id);
            }

            return nretVal;
        }

        /// <summary>
        /// Adds data-tunnel rule entries for slaves that have an SPI peripheral with a programming
        /// file, then checks the master's SPI setup for data-tunnel access. The first slave that
        /// fails a check ends the slave loop, so later slaves get no entries in that call. The
        /// master check after the loop still runs.
        /// </summary>
        public static void CheckForDT(ADI_A2B_NODE pNodeMaster)
        {
            // Every key written here is this base followed by a RULE_ID_ suffix;
            // CheckSpreadSpectrum, CheckCableLength and the I2C check use the same base.
            string ruleIDbase = ValidationDB.ruleIDDictionary[ADI_A2B_SharedObjects.RULE_ID_DT_1];

            for (int i = 0; i < pNodeMaster.nNumSlaveNodesContdToMaster; i++)
            {
                ushort id = (ushort)(pNodeMaster.nID + i);

                ADI_A2B_NODE pNodeSlave = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph,
                     RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, id);

                // Only peripherals on SPI with a non-empty sProgrammingFile make a slave subject
                // to the checks; other slaves get no entries here.
                if (pNodeSlave.nConnectedTo.Any(x => x.ePeriDevInterface == RALDAREN_A2B_PERI_DEVICE_INTERFACE.SPI && x.sProgrammingFile != ""))
                {
                    nodevalidationRes resultData = new nodevalidationRes();

                    resultData.compliance = true;
                    resultData.ruleKey = ruleIDbase + ADI_A2B_SharedObjects.RULE_ID_1;

                    pNodeSlave.validationRes.Add(resultData);

                    // The data-tunnel enable is the DTCFG bit given by RALDAREN_A2B_BOOL_TRUE.
                    // When it is clear, the SPI rule below is never evaluated for this slave.
                    if ((pNodeSlave.oProperties.nDataTunlRegister.nREG_A2B_DTCFG & (int)(RALDAREN_A2B_BOOL_TYPE.RALDAREN_A2B_BOOL_TRUE)) == 0)
                    {
                        resultData.compliance = false;
                        SigmaMessageBox.Show(Analog.A2B.Common.Language.Resources.DTUNNEL_ENABLE_ON_SLAVES_WITH_PERIPHERAL +
                            id + Analog.A2B.Common.Language.Resources.ANALOGCONFIGURED,
                           Analog.A2B.Common.Language.Resources.WAIT, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;                        // No need to check For other Node any more...
                    }

                    nodevalidationRes validationRule = new nodevalidationRes();
                    validationRule.compliance = true;
                    validationRule.ruleKey = ruleIDbase + ADI_A2B_SharedObjects.RULE_ID_2;
                    pNodeSlave.validationRes.Add(validationRule);

                    // The low two SPICFG bits must equal the RALDAREN_A2B_BOOL_TRUE value for a
                    // slave that serves an SPI peripheral.
                    if ((pNodeSlave.oProperties.nSpiRegister.nREG_A2B_SPICFG & 0x3) != (int)(RALDAREN_A2B_BOOL_TYPE.RALDAREN_A2B_BOOL_TRUE))
                    {
                        validationRule.compliance = false;
                        if (SigmaMessageBox.Show(Analog.A2B.Common.Language.Resources.SPI_CONFIGURED_AS_SALVE_WITH_PERIPHERAL + id + Analog.A2B.Common.Language.Resources.FIX_CONFIG,
                           Analog.A2B.Common.Language.Resources.WAIT, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // Clears the low two bits and then sets bit 0, keeping the higher
                            // bits. For example, 0x06 becomes 0x04 and then 0x05.
                            pNodeSlave.oProperties.nSpiRegister.nREG_A2B_SPICFG &= 0xFC;
                            pNodeSlave.oProperties.nSpiRegister.nREG_A2B_SPICFG |= 0x01;
                            validationRule.compliance = true;
                            // Either answer ends the slave loop after the first SPI mismatch, so
                            // later slaves are not examined in this call.
                            break;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            // Check then if the node is configured properly for peripheral access.
            if (((pNodeMaster.oProperties.nDataTunlRegister.nREG_A2B_DTCFG & (int)RALDAREN_A2B_BOOL_TYPE.RALDAREN_A2B_BOOL_TRUE) ==
                        (int)RALDAREN_A2B_BOOL_TYPE.RALDAREN_A2B_BOOL_TRUE) &&
                        (pNodeMaster.oProperties.nSpiRegister.nREG_A2B_SPICFG & 0x3) == 0)
            {
                // Applies only when the master's data-tunnel bit is set and its low two SPICFG
                // bits are 0; otherwise the master gets no entry from this check.
                nodevalidationRes validationRule = new nodevalidationRes();

                validationRule.compliance = true;
                validationRule.ruleKey = ruleIDbase + ADI_A2B_SharedObjects.RULE_ID_8;

                pNodeMaster.validationRes.Add(validationRule);

                // In this case bit 2 (0x4) of SPICFG must be set. Yes sets it and leaves the entry
                // compliant, turning 0x00 into 0x04, while No marks the entry non-compliant.
                if (((int)pNodeMaster.oProperties.nSpiRegister.nREG_A2B_SPICFG & 0x4) == 0)
                {
                    if (SigmaMessageBox.Show(Analog.A2B.Common.Language.Resources.SPI_NODE_NOT_ACCESSIBLE_FROM_DT,
                             Analog.A2B.Common.Language.Resources.WAIT, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        pNodeMaster.oProperties.nSpiRegister.nREG_A2B_SPICFG |= 0x4;
                    }
                    else
                        validationRule.compliance = false;
                }
            }
        }
        /// <summary>
        /// Check the network for spreadspectrum settings
        /// For Chironnodes only.
        /// Also check across all nodes and chip if all support SS , if yes then spread spectrum is enabled acroos all nodes.
        /// </summary>
        /// <param name="A2BGraph"></param>
        /// <returns></returns>
        public static bool CheckSpreadSpectrum(ArrayList A2BGraph)
        {
            // Becomes true only when the user declines a proposed PLLCTL correction; callers treat
            // true as failure.
            bool retVal = false;
            byte masterCount;
            // Filled by reference; unlike CheckForInconsistentSettings, every master up to the
            // returned count is processed here.
            UInt32[] masterIndices = new UInt32[4];
            ADI_A2B_NODE pNode = null;
            ADI_A2B_NODE pNodeSlave;
            ADI_A2B_TARGET_PROPERTIES pTarInfo = null;
            string ruleIDbase = ValidationDB.ruleIDDictionary[ADI_A2B_SharedObjects.RULE_ID_DT_1];

            masterCount = (byte)SharedGraphUtility.getAlltheMasters(A2BGraph,
            ref masterIndices);

            // Get the target properties object
            pTarInfo = GraphUtility.getTargetPropertiesObj(A2BGraph);

            // Besides comparing PLL settings, the loop adjusts interrupt-mask and BECCTL fields on
            // each master and its slaves according to the target's line-fault settings. It
            // therefore changes the graph even when no prompt appears.
            for (int j = 0; j < masterCount; j++)
            {
                UInt32 index = masterIndices[j];
                pNode = (ADI_A2B_NODE)A2BGraph[(int)index];
                // With the consolidated stack interface, the INTMSK2 bit given by
                // RALDAREN_A2B_BOOL_TRUE is set on the master when it is clear.
                if (((pNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 & (int)RALDAREN_A2B_BOOL_TYPE.RALDAREN_A2B_BOOL_TRUE) == (int)RALDAREN_A2B_BOOL_TYPE.RALDAREN_A2B_BOOL_FALSE) &&
                    ((RALDAREN_A2B_DEVICE_IVB_TYPE)pTarInfo.eStackInterface == RALDAREN_A2B_DEVICE_IVB_TYPE.IVB_MODE_CONSOLIDATED))
                    pNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= (int)RALDAREN_A2B_BOOL_TYPE.RALDAREN_A2B_BOOL_TRUE;

                // Line-fault diagnostics set INTMSK0 bit 4 (0x10) and INTMSK2 bit 3 (0x8) on the
                // master; slaves get only the INTMSK0 bit in the loop below.
                if (pTarInfo.oLineFaultDbSettings.bEnableLineFaultDiag == true)
                {
                    pNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x10;
                    pNode.oProperties.nINTRegister.nREG_A2B_INTMSK2 |= 0x8;
                }

                // When all three line-fault options are on, a BECCTL of 0 becomes 0xFF and the
                // 0xF7 mask clears INTMSK0 bit 3, so INTMSK0 0x18 becomes 0x10. A non-zero BECCTL
                // is left as it is.
                if ((pTarInfo.oLineFaultDbSettings.bAutoApplySettings == true) && (pTarInfo.oLineFaultDbSettings.bEnableLineFaultDiag == true) && (pTarInfo.oLineFaultDbSettings.bEnablePostDiscFaultDiag))
                {
                    // In case of auto apply seti settings, if BECCTL is not set mask, of it is jjust do nothing.
                    if (pNode.oProperties.nINTRegister.nREG_A2B_BECCTL == 0)
                    {
                        pNode.oProperties.nINTRegister.nREG_A2B_BECCTL = 0xFF; // Default 
                    }
                    pNode.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 0xF7;
                }

                // In the first pass, every slave's PLLCTL is compared against this master value.
                ushort nMasterPLLConfig = pNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL;
                ushort nCurrentNodeID, nCurrentNodeIndex;
                bool issame = false;

                // issame starts true only for an IsChironOnwards master. It turns false if any
                // slave is not IsChironOnwards or has a PLLCTL different from the master's. With
                // no slaves it keeps the master's result.
                if (pNode.IsChironOnwards() == true)
                {
                    issame = true;
                }

                for (int i = 0; i < pNode.nNumSlaveNodesContdToMaster; i++)
                {
                    nCurrentNodeID = (ushort)(pNode.nID + i);
                    // Slave positions here come from the A2BGraph argument, while CheckForDT and
                    // CheckConstraintsLCC read the shared graph.
                    nCurrentNodeIndex = (ushort)(GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraph, nCurrentNodeID));

                    pNodeSlave = (ADI_A2B_NODE)A2BGraph[(int)nCurrentNodeIndex];

                    if (pTarInfo.oLineFaultDbSettings.bEnableLineFaultDiag == true)
                    {
                        pNodeSlave.oProperties.nINTRegister.nREG_A2B_INTMSK0 |= 0x10;
                    }

                    if ((pTarInfo.oLineFaultDbSettings.bEnableLineFaultDiag == true) && (pTarInfo.oLineFaultDbSettings.bAutoApplySettings == true) && (pTarInfo.oLineFaultDbSettings.bEnablePostDiscFaultDiag))
                    {
                        // In case of auto apply seti settings, if BECCTL is not set mask, of it is jjust do nothing.
                        if (pNodeSlave.oProperties.nINTRegister.nREG_A2B_BECCTL == 0)
                        {
                            pNodeSlave.oProperties.nINTRegister.nREG_A2B_BECCTL = 0xFF; // Default 
                        }
                        pNodeSlave.oProperties.nINTRegister.nREG_A2B_INTMSK0 &= 0xF7;
                    }

                    if (pNodeSlave.IsChironOnwards() == true)
                    {
                        if (pNodeSlave.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL != nMasterPLLConfig)
                        {
                            issame = false;
                        }
                    }
                    else
                    {
                        issame = false;
                    }
                }

                // Any exception in this second pass for one master is caught and discarded, and
                // processing moves on to the next master; edits already made stay in place.
                try
                {
                    pNode.bCommnSpreadSpectSettings = issame;

                    // PLLCTL is split into three fields: bits 7-6 are the clock, bit 3 is spread
                    // spectrum and bits 1-0 are desense. For example, 0x4B gives clock 1, spread
                    // spectrum 1 and desense 3.
                    int nClock = (pNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0xC0) >> 6;
                    int nSprSpect = (pNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0x8) >> 3;
                    int nDesense = (pNode.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0x3);

                    string CorrectNodeName = pNode.NodeName;

                    // The nSame values hold the previous node's decoded fields. They start at the
                    // master's fields and are replaced after each slave, so each slave is compared
                    // with the one before it.
                    int nSameClock = nClock, nSameSprSpect = nSprSpect, nSameDesense = nDesense;

                    for (int i = 0; i < pNode.nNumSlaveNodesContdToMaster; i++)
                    {
                        nCurrentNodeID = (ushort)(pNode.nID + i);
                        nCurrentNodeIndex = (ushort)(GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraph, nCurrentNodeID));

                        pNodeSlave = (ADI_A2B_NODE)A2BGraph[(int)nCurrentNodeIndex];

                        // Every slave of this master gets the same flag as the master.
                        pNodeSlave.bCommnSpreadSpectSettings = issame;

                        // When all PLL settings already match, no slave is decoded and no prompt
                        // appears.
                        if (issame == false)
                        {
                            nClock = (pNodeSlave.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0xC0) >> 6;
                            nSprSpect = (pNodeSlave.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0x8) >> 3;
                            nDesense = (pNodeSlave.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & 0x3);

                            // A slave with clock field 0 is never prompted, but its fields still
                            // become the reference for the next slave.
                            if (nClock != 0)
                            {
                                // A slave with a non-zero clock and the spread-spectrum bit set is
                                // offered a change that clears bit 3. No records a failed rule
                                // entry on the slave and makes the method return true.
                                if (nSprSpect != 0 && issame == false)
                                {
                                    if (SigmaMessageBox.Show(Analog.A2B.Common.Language.Resources.DO_YOU_WANT_TO_CONFIGURE_SPREAD_SPECTRUM,
                                           Analog.A2B.Common.Language.Resources.CONFIGURE_SPREAD_SPECTRUM_OR_MODULATION, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                    {
                                        // Clears only bit 3, so 0x4B becomes 0x43.
                                        pNodeSlave.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = (ushort)(pNodeSlave.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & ~(0x8));
                                        pNodeSlave.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= 0x0;
                                    }
                                    else
                                    {
                                        nodevalidationRes spreadSpectrumRule = new nodevalidationRes();
                                        spreadSpectrumRule.compliance = false;
                                        spreadSpectrumRule.ruleKey = ruleIDbase + ADI_A2B_SharedObjects.RULE_ID_9;
                                        pNodeSlave.validationRes.Add(spreadSpectrumRule);
                                        retVal = true;
                                    }
                                    CorrectNodeName += " and " + pNodeSlave.NodeName;
                                }
                                else if (nSameClock != 0)
                                {
                                    // Reached when this slave has spread spectrum off and the
                                    // previous node's clock is non-zero. A difference in either
                                    // the spread-spectrum bit or desense from the previous node
                                    // triggers the prompt.
                                    if ((nSameSprSpect != nSprSpect) ||
                                        (nSameDesense != nDesense))
                                    {
                                        // Not all nodes have same settings.
                                        if (issame == false)
                                        {
                                            if (SigmaMessageBox.Show(Analog.A2B.Common.Language.Resources.DO_YOU_WANT_TO_CONFIGURE_SPREAD_SPECTRUM,
                                           Analog.A2B.Common.Language.Resources.CONFIGURE_SPREAD_SPECTRUM_OR_MODULATION, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                            {
                                                // Yes copies the previous node's spread-spectrum bit
                                                // and desense field into this slave and keeps its
                                                // clock bits. Example: slave 0x41 against previous
                                                // fields 1 and 3 becomes 0x49 and then 0x4B.
                                                pNodeSlave.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = (ushort)(pNodeSlave.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & ~(0x8));
                                                pNodeSlave.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= (ushort)((nSameSprSpect << 3) & 0x8);

                                                pNodeSlave.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL = (ushort)(pNodeSlave.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL & ~(0x3));
                                                pNodeSlave.oProperties.nI2CI2SRegister.nREG_A2B_PLLCTL |= (ushort)((nSameDesense) & 0x3);
                                            }
                                            else
                                            {
                                                // Declining leaves PLLCTL unchanged and records the
                                                // failure on this slave.
                                                nodevalidationRes spreadSpectrumRule = new nodevalidationRes();
                                                spreadSpectrumRule.compliance = false;
                                                spreadSpectrumRule.ruleKey = ruleIDbase + ADI_A2B_SharedObjects.RULE_ID_9;
                                                pNodeSlave.validationRes.Add(spreadSpectrumRule);
                                                retVal = true;
                                            }
                                            CorrectNodeName += " and " + pNodeSlave.NodeName;
                                        }
                                    }
                                }
                            }
                        }
                        // The decoded values, as read before any edit above, become the reference
                        // for the next slave.
                        nSameClock = nClock;
                        nSameSprSpect = nSprSpect;
                        nSameDesense = nDesense;
                    }
                }
                catch
                {

                }
            }
            // True when at least one correction was declined on any master.
            return retVal;
        }

        /// <summary>
        /// For each master, sums the slaves' A-side cable lengths, checks each length against a
        /// minimum and the total against a maximum. It records one entry per slave and one per
        /// master. Returns false only when the total-length prompt is answered No, which also skips
        /// any masters not yet checked.
        /// </summary>
        public static bool CheckCableLength(ArrayList A2BGraph)
        {
            byte masterCount;
            UInt32[] masterIndices = new UInt32[4];
            ADI_A2B_NODE pNodeSlave;
            ADI_A2B_NODE pNode = null;
            ADI_A2B_TARGET_PROPERTIES pTarInfo = null;
            masterCount = (byte)SharedGraphUtility.getAlltheMasters(A2BGraph,
          ref masterIndices);

            // Get the target properties object
            pTarInfo = GraphUtility.getTargetPropertiesObj(A2BGraph);

            // nCableLen is the total-length limit shown in metres in the prompt. Both limits
            // default to 15 and 40 and are reset for each master.
            float nCableLen = 40;
            float nCableSlaveToSlaveLen = 40;
            // The total and the limits are reset for each master below.
            float nTotalCableLen = 0;

            // Einhorn specific changes
            float nMinimumCableLength = 15;

            string ruleIDbase = ValidationDB.ruleIDDictionary[ADI_A2B_SharedObjects.RULE_ID_DT_1];

            for (int j = 0; j < masterCount; j++)
            {
                UInt32 index = masterIndices[j];
                pNode = (ADI_A2B_NODE)A2BGraph[(int)index];
                nTotalCableLen = 0;
                nMinimumCableLength = 15;
                nCableLen = 40;

                // A master of part RALDAREN_A2B_AD2429 uses 5 and 10 instead of 15 and 40.
                if (pNode.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)
                {
                    nMinimumCableLength = 5;
                    nCableLen = 10;
                }

                // nCableSlaveToSlaveLen keeps the part-based limit so it can be restored after the
                // limit is raised to 80 for an IsDemeter node.
                nCableSlaveToSlaveLen = nCableLen;
                if (pNode.IsDemeter())
                    nCableLen = 80;
                else
                    nCableLen = nCableSlaveToSlaveLen;

                for (int i = 0; i < pNode.nNumSlaveNodesContdToMaster; i++)
                {
                    nodevalidationRes minLengthRule = new nodevalidationRes();

                    minLengthRule.compliance = true;
                    minLengthRule.ruleKey = ruleIDbase + ADI_A2B_SharedObjects.RULE_ID_1;

                    ushort nCurrentNodeID = (ushort)(pNode.nID + (ushort)i);

                    ushort nCurrentNodeIndex = (ushort)(GraphUtility.raldaren_a2b_getSlaveNodeIndex(A2BGraph,
                        nCurrentNodeID));

                    // The slave's position comes from raldaren_a2b_getSlaveNodeIndex for master
                    // nID + i in the argument graph.
                    pNodeSlave = (ADI_A2B_NODE)A2BGraph[(int)nCurrentNodeIndex];

                    // A slave of generation REV_0_3_0 sets the minimum to 10. The value is not
                    // reset between slaves, so it also applies to the remaining slaves of this
                    // master.
                    if((RALDAREN_A2B_PART_VERSION)pNodeSlave.eGen == RALDAREN_A2B_PART_VERSION.RALDAREN_A2B_PART_VERSION_REV_0_3_0)
                    {
                        nMinimumCableLength = 10;
                    }

                    // A slave is flagged when its A-side length is greater than
                    // nMinimumCableLength. The dialog is an OK warning, so this never makes the
                    // method return false.
                    if (pNodeSlave.nAsideCableLen > nMinimumCableLength)
                    {
                        minLengthRule.compliance = false;
                        SigmaMessageBox.Show("A side cable length of node " + pNodeSlave.NodeName + " violates minimum cable length( " + nMinimumCableLength.ToString()+ ")." +
                            " You can continue to include this node in this network. " +
                      "Deviation from the recommended limit can affect network performance in certain cases.",
                       Analog.A2B.Common.Language.Resources.WAIT, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    pNodeSlave.validationRes.Add(minLengthRule);

                    // Every slave's A-side length counts toward the total, including one that was
                    // just flagged.
                    nTotalCableLen = nTotalCableLen + pNodeSlave.nAsideCableLen;

                    // After the loop, nCableLen reflects only the last slave: 80 if it IsDemeter,
                    // otherwise the part-based limit. With no slaves it keeps the master's value.
                    if (pNodeSlave.IsDemeter())
                        nCableLen = 80;
                    else
                        nCableLen = nCableSlaveToSlaveLen;
                }

                nodevalidationRes totalLengthRule = new nodevalidationRes();

                totalLengthRule.compliance = true;
                totalLengthRule.ruleKey = ruleIDbase + ADI_A2B_SharedObjects.RULE_ID_2;

                // Example: an AD2429 master with two non-Demeter slaves of lengths 4 and 7 gives a
                // total of 11 > 10, so the user is asked. Yes keeps the entry non-compliant and
                // moves on; No returns false.
                if (nTotalCableLen > nCableLen)
                {
                    totalLengthRule.compliance = false;
                    if (SigmaMessageBox.Show(Analog.A2B.Common.Language.Resources.CABLE_LENGTH_OVER + nCableLen.ToString() +
                        "m. Would you like to continue? Deviation from the recommended limit can affect network performance in certain cases.",
                       Analog.A2B.Common.Language.Resources.WAIT, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        // The entry is added before returning, so the failure still shows in the
                        // master's results.
                        pNode.validationRes.Add(totalLengthRule);
                        return false;
                    }
                }
                // Each master gets exactly one total-length entry, whether or not the limit was
                // exceeded.
                pNode.validationRes.Add(totalLengthRule);
            }
            return true;
        }


        /// <summary>
        /// Check all the DataStream routes to make them gud.
        /// </summary>
        /// <param name="pNode"></param>
        /// <param name="nNodeId"></param>
        /// Valid source and sink.
        public static void CheckStreamValidatyForNode(ADI_A2B_NODE pNode, ushort nNodeId)
        {
            // Stream rule keys use the data-stream base. Source checks run only when the node has
            // source streams, and sink checks only when it has sink streams. Each check adds one
            // entry that is compliant unless its test fails.
            string ruleIDbase = ValidationDB.ruleIDDictionary[ADI_A2B_SharedObjects.RULE_ID_DATA_STREAM];
            string nodeName;

            // nodeName is used only as text for LogMsgs on failed entries.
            if (pNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
            {
                nodeName = Analog.A2B.Common.Language.Resources.CONFIGURATION_OF_MASTER_NODE;
            }
            else
            {
                nodeName = Analog.A2B.Common.Language.Resources.CONFIGURATION_OF_NODE + nNodeId;
            }

            if (pNode.SourceStreamList.Count > 0)
            {
                nodevalidationRes validationRule = new nodevalidationRes();

                validationRule.compliance = true;
                validationRule.ruleKey = ruleIDbase + ADI_A2B_SharedObjects.RULE_ID_1;
                // The source rule fails only when the I2SCFG bits in 0x30 and the PDMCTL bits in
                // 0x05 are all clear. Any one of them set passes, so I2SCFG 0x10 with PDMCTL 0
                // passes.
                if (((pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x30) == 0) &&
                    ((pNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL & 0x05) == 0))
                {
                    validationRule.compliance = false;
                }
                pNode.validationRes.Add(validationRule);

                validationRule = new nodevalidationRes();

                validationRule.compliance = true;
                validationRule.ruleKey = ruleIDbase + ADI_A2B_SharedObjects.RULE_ID_8;

                // Fails when the receive slot count is greater than the maximum the node reports;
                // equal counts pass.
                if (pNode.GetRxSlotCountFromFrameBuffer() > pNode.GetRxMaxSlotsToFrameBuffer())
                {
                    validationRule.compliance = false;
                }
                pNode.validationRes.Add(validationRule);

                validationRule = new nodevalidationRes();
                validationRule.compliance = true;
                validationRule.ruleKey = ruleIDbase + ADI_A2B_SharedObjects.RULE_ID_RXSRC_TX_STRM_WIDTH;

                // Check if the stream width is not greater than the Tx Width.
                if (pNode.SourceStreamList.Any(y => y.nWidth > pNode.GetTDMWidth()))
                {
                    validationRule.compliance = false;
                }

                pNode.validationRes.Add(validationRule);

                validationRule = new nodevalidationRes();
                validationRule.compliance = true;
                validationRule.ruleKey = ruleIDbase + ADI_A2B_SharedObjects.RULE_ID_RXSRC_TX_STRM_SMPRT;
                // Every source stream must share the first stream's sampling rate, so a single
                // stream always passes.
                if (pNode.SourceStreamList.Any(y => y.SamplingRate != pNode.SourceStreamList[0].SamplingRate))
                {
                    validationRule.compliance = false;
                }
                pNode.validationRes.Add(validationRule);
            }

            // The sink checks mirror the source ones, using the transmit side of the node.
            if (pNode.SinkStreamList.Count > 0)
            {
                nodevalidationRes validationRule = new nodevalidationRes();

                validationRule.compliance = true;
                validationRule.ruleKey = ruleIDbase + ADI_A2B_SharedObjects.RULE_ID_2;

                // The sink rule needs at least one of the two low I2SCFG bits set.
                if ((pNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG & 0x03) == 0)
                {
                    validationRule.compliance = false;
                }
                pNode.validationRes.Add(validationRule);

                validationRule = new nodevalidationRes();

                validationRule.compliance = true;
                validationRule.ruleKey = ruleIDbase + ADI_A2B_SharedObjects.RULE_ID_9;
                // Check for the sink mask bits in Frame buffer 0x5A for check each slot is only once here.
                int nTotAvailableSlotCount = 0, nTotSlotCount = 0, nTotMaxAvailSlots = 0;
                // Fails when the two counts from GetTxSlotCount together exceed the frame-buffer
                // maximum. Example: 20 plus 14 against a maximum of 32 gives 34 > 32, so the entry
                // is non-compliant.
                pNode.GetTxSlotCount(out nTotSlotCount, out nTotAvailableSlotCount);
                nTotMaxAvailSlots = pNode.GetTxMaxSlotsFromFrameBuffer();
                if (nTotMaxAvailSlots < (nTotAvailableSlotCount + nTotSlotCount))
                {
                    validationRule.compliance = false;
                }

                pNode.validationRes.Add(validationRule);

                validationRule = new nodevalidationRes();

                validationRule.compliance = true;
                validationRule.ruleKey = ruleIDbase + ADI_A2B_SharedObjects.RULE_ID_3;
                // Check the Transmission stream width with the Node current TX width
                if (pNode.SinkStreamList.Any(y => y.nWidth > pNode.GetTDMWidth()))
                {
                    validationRule.compliance = false;
                }
                pNode.validationRes.Add(validationRule);

                validationRule = new nodevalidationRes();
                validationRule.compliance = true;
                validationRule.ruleKey = ruleIDbase + ADI_A2B_SharedObjects.RULE_ID_RXSINK_TX_STRM_SMPRT;
                // As for sources, every sink stream must share the first sink stream's sampling
                // rate.
                if (pNode.SinkStreamList.Any(y => y.SamplingRate != pNode.SinkStreamList[0].SamplingRate))
                {
                    validationRule.compliance = false;
                }
                pNode.validationRes.Add(validationRule);
            }

            // Looks up keys formed by appending 1 through 8 to the base. For each key present, the
            // first matching entry decides whether LogMsgs is called; entries with other suffixes
            // are not looked at here.
            for (int i = 1; i <= 8; i++)
            {
                if (pNode.validationRes.Any(x => x.ruleKey == ruleIDbase + i))
                {
                    if (pNode.validationRes.First(x => x.ruleKey == ruleIDbase + i).compliance == false)
                    {
                        LogMsgs(ruleIDbase + i, true, nodeName);
                    }
                }
            }

        }

        /// <summary>
        /// this function is to check the correct number of node with proper configuration for the 2429 
        /// , Rules are different for all the parts
        /// 2429-2 slaves
        /// </summary>
        /// <param name="pNodeMaster"></param>
        /// <returns></returns>
        public static bool CheckConstraintsLCC(ADI_A2B_NODE pNodeMaster)
        {
            // One rule object is reused by reassigning it for each entry. For a
            // RALDAREN_A2B_AD2429 master it checks the slave count, UPSLOTS and DNSLOTS, then per
            // slave records attachment and, for AD2420 slaves, slot-cancel rules. The method
            // returns false at the first failing key it inspects and true otherwise.
            nodevalidationRes validationRule = new nodevalidationRes();
            string ruleIDbase = ValidationDB.ruleIDDictionary[ADI_A2B_SharedObjects.RULE_ID_LINK_CONSTARINT_1];

            if (pNodeMaster.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)
            {
                // Einhorn specific changes

                validationRule.compliance = true;
                validationRule.ruleKey = ruleIDbase + ADI_A2B_SharedObjects.RULE_ID_1;

                // Example: an AD2429 master with 3 slaves fails here; 2 or fewer pass.
                if (pNodeMaster.nNumSlaveNodesContdToMaster > 2)
                {
                    validationRule.compliance = false;
                }
                pNodeMaster.validationRes.Add(validationRule);

                validationRule = new nodevalidationRes();
                validationRule.compliance = true;
                validationRule.ruleKey = ruleIDbase + ADI_A2B_SharedObjects.RULE_ID_2;

                // UPSLOTS above 4 and, below, DNSLOTS above 2 fail for this master part.
                if ((pNodeMaster.oProperties.nCTLRegister.nREG_A2B_UPSLOTS > 4))
                {
                    validationRule.compliance = false;
                }
                pNodeMaster.validationRes.Add(validationRule);

                validationRule = new nodevalidationRes();
                validationRule.compliance = true;
                validationRule.ruleKey = ruleIDbase + ADI_A2B_SharedObjects.RULE_ID_8;

                if ((pNodeMaster.oProperties.nCTLRegister.nREG_A2B_DNSLOTS > 2))
                {
                    validationRule.compliance = false;
                }
                pNodeMaster.validationRes.Add(validationRule);

                // Only the keys ending in 1 and 2 are inspected here, so the DNSLOTS entry is
                // recorded but cannot end the method.
                for (int i = 1; i < 3; i++)
                {
                    // Lets do the validation here if succeed lets send the GDD db validation message.
                    if (pNodeMaster.validationRes.First(x => x.ruleKey == ruleIDbase + i).compliance == false)
                    {
                        LogMsgs(ruleIDbase + i, false, "");
                        return false;
                    }
                }
            }

            for (int i = 0; i < (int)pNodeMaster.nNumSlaveNodesContdToMaster; i++)
            {
                ushort nSlaveID = (ushort)(pNodeMaster.nID + (ushort)i);
                // Slaves are taken from the shared graph at the position returned for master nID +
                // i.
                int nSlaveInd = (byte)GraphUtility.raldaren_a2b_getSlaveNodeIndex(ADI_A2B_SharedObjects.A2BGraph, nSlaveID);

                ADI_A2B_NODE pNodeSlave = (ADI_A2B_NODE)ADI_A2B_SharedObjects.A2BGraph[nSlaveInd];

                if (pNodeMaster.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429)
                {
                    // For an AD2429 master, the attachment entry is compliant exactly when the
                    // slave IsChiron.
                    validationRule = new nodevalidationRes();

                    validationRule.compliance = pNodeSlave.IsChiron(); // Behriner/Words/Sonata are not supported as slave for 2429
                    validationRule.ruleKey = ruleIDbase + ADI_A2B_SharedObjects.RULE_ID_SLV_ATTCH;
                    pNodeSlave.validationRes.Add(validationRule);
                }

                // Einhorn specific changes
                // 2427, 2428 or a BW node can be Einhorn's slave
                if (pNodeMaster.ePartNum != RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2429 &&
                    pNodeMaster.ePartNum != RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428)
                {
                    // For masters that are neither AD2429 nor AD2428, only an AD2420 slave fails
                    // the attachment rule. An AD2428 master therefore adds no attachment entry
                    // here.
                    validationRule = new nodevalidationRes();
                    validationRule.compliance = true;
                    validationRule.ruleKey = ruleIDbase + ADI_A2B_SharedObjects.RULE_ID_SLV_ATTCH;

                    if (pNodeSlave.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2420)
                    {
                        validationRule.compliance = false;
                    }

                    pNodeSlave.validationRes.Add(validationRule);
                }

                // The two slot-cancel rules apply to AD2420 slaves whatever the master part is.
                if (pNodeSlave.ePartNum == RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2420)
                {
                    validationRule = new nodevalidationRes();
                    validationRule.compliance = true;
                    validationRule.ruleKey = ruleIDbase + ADI_A2B_SharedObjects.RULE_ID_2429_DS_UPLINK_CANCEL;

                    // LUPSLOTS above 2 fails the uplink rule.
                    if (pNodeSlave.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS > 2)
                    {
                        validationRule.compliance = false;
                    }
                    pNodeSlave.validationRes.Add(validationRule);

                    validationRule = new nodevalidationRes();
                    validationRule.compliance = true;
                    validationRule.ruleKey = ruleIDbase + ADI_A2B_SharedObjects.RULE_ID_2429_DS_DHOST_CANCEL;

                    // Any of the low seven LDNSLOTS bits set fails the rule, so 0x81 fails while
                    // 0x80 passes this test.
                    if ((pNodeSlave.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x7F) != 0)
                    {
                        validationRule.compliance = false;
                    }

                    // DNMask0-3 check
                    if ((pNodeSlave.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x80) != 0) // SDHOST 
                    {
                        // With bit 7 set, the four DNMASK registers are ORed together and any set
                        // bit fails the rule. For example, masks 0, 0, 0x04 and 0 combine to 0x04
                        // and fail.
                        var downstreamMasks = new int[4];
                        downstreamMasks[0] = (pNodeSlave.oProperties.nCTLRegister.nREG_AD242X0_DNMASK0);
                        downstreamMasks[1] = (pNodeSlave.oProperties.nCTLRegister.nREG_AD242X0_DNMASK1);
                        downstreamMasks[2] = (pNodeSlave.oProperties.nCTLRegister.nREG_AD242X0_DNMASK2);
                        downstreamMasks[3] = (pNodeSlave.oProperties.nCTLRegister.nREG_AD242X0_DNMASK3);

                        if (downstreamMasks.Aggregate((a, b) => a | b) != 0)
                        {
                            validationRule.compliance = false;
                        }
                    }

                    pNodeSlave.validationRes.Add(validationRule);
                }

                // Looks up keys ending in 4, 5 and 6 on this slave. The first non-compliant one
                // ends the whole method with false, so later slaves are not checked.
                for (int j = 4; j <= 6; j++)
                {
                    if (pNodeSlave.validationRes.Any(x => x.ruleKey == ruleIDbase + j))
                    {
                        if (pNodeSlave.validationRes.First(x => x.ruleKey == ruleIDbase + j).compliance == false)
                        {
                            LogMsgs(ruleIDbase + j, false, "");
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Ckeck if any node has duplicate i2c address.
        /// Duplicate i2c address in same network are not allowed
        /// </summary>
        /// <returns></returns>
        public static bool CheckForDuplicateI2CAddress()
        {
            // Flags each node whose in-use I2C peripherals share an address. It builds one
            // numbered message covering all such nodes and returns false if any were found.
            bool nRetVal = true;

            string ruleIDbase = ValidationDB.ruleIDDictionary[ADI_A2B_SharedObjects.RULE_ID_DT_1];

            // Reads the shared graph rather than a parameter, so nodes under every master are
            // checked.
            ArrayList alist = ADI_A2B_SharedObjects.A2BGraph;

            string msgTruthy = "";
            string msg = "";

            // Numbers the offending nodes in the message, starting at 1.
            int cnt = 1;

            for (int i = 0; i < alist.Count; i++)
            {
                if (alist[i] is ADI_A2B_NODE)
                {
                    // For every node ... grab i2C address...
                    ADI_A2B_NODE aNode = (ADI_A2B_NODE)alist[i];
                    // Every node in the graph gets one entry under this key, compliant or not.
                    nodevalidationRes i2cValidatn = new nodevalidationRes();
                    i2cValidatn.compliance = true;
                    i2cValidatn.ruleKey = ruleIDbase + ADI_A2B_SharedObjects.RULE_ID_8;

                    // Only the first nConnectedToCount peripherals with bI2CInterfaceInUse equal
                    // to 1 count. Addresses 0x50, 0x50 and 0x68 give nodeS = [0x50], while three
                    // distinct addresses give an empty list.
                    var nodeS = aNode.nConnectedTo.Take((int)aNode.nConnectedToCount).Where(x => x.bI2CInterfaceInUse == 1).Select(y => y.nI2CAddress).
                        Select(x => x).GroupBy(y => y).Where(z => z.Count() > 1).Select(y => y.Key).ToList();

                    if (nodeS.Count > 0)
                    {
                        msg += cnt++ + ": ";

                        msg += Analog.A2B.Common.Language.Resources.HAS_DUPLICATE_I2C_ADDRESS;
                        // Only the first duplicated address is named, even if several are found.
                        msg += Analog.A2B.Common.Language.Resources.ADDRESS + ": " +
                           nodeS[0].ToString(Analog.A2B.Common.Language.Resources.HEX_FORMAT);
                        msg += Analog.A2B.Common.Language.Resources.ENABLED_WITH_SPI_SLAVE;
                        msg += Analog.A2B.Common.Language.Resources.ADC;

                        // Find the node that has this mapping.
                        if (aNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER)
                        {
                            // A master whose nID high byte is 0 adds BIT_ADDR_0; any other master
                            // adds no location text.
                            if (((aNode.nID & 0xFF00) >> 8) == 0)
                            {
                                msg += Analog.A2B.Common.Language.Resources.BIT_ADDR_0;
                            }
                        }
                        else if (aNode.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE)
                        {
                            // For a slave with high byte 0, only its low byte is printed.
                            // Otherwise the text uses the low byte of the master's nA2BSrcNodeID,
                            // then COLON, then the slave's low byte; nID 0x0203 ends with COLON
                            // and 3.
                            int masterInd = GraphUtility.raldaren_a2b_getMasterNodeIndex(alist, aNode.nID);

                            ushort nMasterId = ((ADI_A2B_NODE)alist[masterInd]).nA2BSrcNodeID;
                            if (((aNode.nID & 0xFF00) >> 8) == 0)
                            {
                                msg += Analog.A2B.Common.Language.Resources.BIT_ADDR_ + (aNode.nID & 0xFF) + " ";
                            }
                            else
                            {
                                msg += Analog.A2B.Common.Language.Resources.BIT_ADDR_ + ((nMasterId & 0xFF)) + Analog.A2B.Common.Language.Resources.COLON + (aNode.nID & 0xFF) + " ";
                            }
                        }
                        // Marking the entry false and clearing nRetVal happen together, so the
                        // message box below appears exactly when some entry failed.
                        i2cValidatn.compliance = false;

                        aNode.validationRes.Add(i2cValidatn);
                        nRetVal = false;
                    }
                    else
                    {
                        i2cValidatn.compliance = true;
                        aNode.validationRes.Add(i2cValidatn);
                    }
                }
            }

            if (!nRetVal)
            {
                msgTruthy += msg;
                msgTruthy += Analog.A2B.Common.Language.Resources.ARE_MAPPED_TO_SAME_I2C_ADDR;

                // One combined box lists all offending nodes.
                SigmaMessageBox.Show(msgTruthy,
                  Analog.A2B.Common.Language.Resources.GDD, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return nRetVal;
        }

        public static void LogMsgs(string ruleID, bool NodeInfoRequired, string NodeInfo = "")
        {
        }

        /// <summary>
        /// Shows the report when alwaysDisplay is set or when the master with ID 0 or one of its
        /// slaves has a non-compliant entry. It returns without showing anything when the graph has
        /// no master or linkPopUpReport is false, even if alwaysDisplay is true.
        /// </summary>
        public static void dispValidationReport(string schematicName, bool alwaysDisplay = false)
        {
            bool valRes = alwaysDisplay;

            if (SharedGraphUtility.getNumMaster(ADI_A2B_SharedObjects.A2BGraph) == 0)
            {
                valRes = false;
                return;
            }

            if (ADI_A2B_SharedObjects.linkPopUpReport == false)
            {
                valRes = false;
                return;
            }
            // Lets traverse here till we discover the last slave and then we will do the soring for the Links
            ADI_A2B_NODE pNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph,
                    RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, 0);

            // Only master ID 0 and its slaves, found as nID + i, are inspected; entries on other
            // masters do not trigger the report.
            valRes = valRes | pNode.validationRes.Any(x => x.compliance == false);

            for (int i = 0; i < (int)pNode.nNumSlaveNodesContdToMaster; i++)
            {
                ushort nNodeID = (ushort)(pNode.nID + (ushort)i);

                ADI_A2B_NODE pSlNode = GraphUtility.raldaren_a2bGetNode(ADI_A2B_SharedObjects.A2BGraph,
                    RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, nNodeID);

                valRes = valRes | pSlNode.validationRes.Any(x => x.compliance == false);
            }

            if (valRes)
            {
                // The report is shown for the given schematic name once any inspected node has a
                // failed entry or alwaysDisplay was set.
                ADI_A2B_SharedObjects.showValidationReport(schematicName, true);
            }

        }
    }
}
