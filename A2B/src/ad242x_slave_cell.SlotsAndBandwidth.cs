/*
 * Pastes a copied slave node's registers from the clipboard, shows slot counts in the node's
 * control, resets properties before automatic calculation, and fills nNode.BWInfo with slot totals
 * and bandwidth figures. maybeUpdateImage passes transmit slot counts to UpdateSLotInfoInControl.
 * CalcBandwidth reads the CTL slot registers, picks masked or unmasked totals depending on
 * IsDwnMaskUsed, and multiplies them by GraphUtility data widths, adding 64 except to the B-side
 * figures of the last slave.
 */
using System;
using Analog.BaseLib.Cell;
using Analog.Data;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Net.Sockets;
using Analog.Logging;
using System.Windows.Forms;
using Infragistics.Win;
using FieldInfo = System.Reflection.FieldInfo;
using A2B.NodeProperties;
using A2BAnalyzer;

namespace A2B
{
    public partial class ad242x_slave_cell : a2b_slave_cell
    {
        /// <summary>
        /// Any exception in the paste is caught and ignored, so a failure ends the paste silently.
        /// </summary>
        public override void PasteDeviceProperties(object sender, EventArgs e)
        {
            try
            {
                if (Clipboard.ContainsData("NodeProp"))
                {
                    // If the clipboard object is not an ADI_A2B_NODE, the cast gives null and the
                    // next line throws into the empty catch, so nothing is pasted.
                    ADI_A2B_NODE pastedNode = Clipboard.GetData("NodeProp") as ADI_A2B_NODE;
                    if (pastedNode.ePartNum != nNode.ePartNum) {
                        // Strips the enum prefix so the message shows only the part-number suffix.
                        string oldPN = pastedNode.ePartNum.ToString().Replace("AD_A2B_PARTNUM_", ""), newPN = nNode.ePartNum.ToString().Replace("AD_A2B_PARTNUM_", "");
                        DialogResult dr = SigmaMessageBox.Show("The slave being pasted is for " + oldPN + " while this slave is " + newPN + ".\nDo you want to paste anyway?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dr == DialogResult.No) return;
                    }
                    // Register groups are copied only when node types match, so a mismatch pastes
                    // nothing even after the user answers Yes.
                    if (pastedNode.eType == nNode.eType)
                    {
                        nNode.oProperties.nCTLRegister = pastedNode.oProperties.nCTLRegister;
                        nNode.oProperties.nSTATRegister = pastedNode.oProperties.nSTATRegister;
                        nNode.oProperties.nINTRegister = pastedNode.oProperties.nINTRegister;
                        nNode.oProperties.nPRBSRegister = pastedNode.oProperties.nPRBSRegister;
                        nNode.oProperties.nGPIODRegister = pastedNode.oProperties.nGPIODRegister;
                        nNode.oProperties.nMailBoxRegister = pastedNode.oProperties.nMailBoxRegister;
                        nNode.oProperties.nTUNINGRegister = pastedNode.oProperties.nTUNINGRegister;
                        nNode.oProperties.nSHADOWRegister = pastedNode.oProperties.nSHADOWRegister;
                        nNode.oProperties.nI2CI2SRegister = pastedNode.oProperties.nI2CI2SRegister;
                        nNode.oProperties.nPINIORegister = pastedNode.oProperties.nPINIORegister;
                        nNode.oProperties.nCHIPTSTRegister = pastedNode.oProperties.nCHIPTSTRegister;
                        nNode.oProperties.nEFUSERegister = pastedNode.oProperties.nEFUSERegister;
                        // An AD241X source maps its CLKCFG bits onto this node's CLK2CFG. For
                        // example, CLKCFG 0x1 has bit 0 set and bit 1 clear, so both 0x80 and 0x1
                        // are set.
                        if (pastedNode.eGen == RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD241X_SERIES)
                        {
                            if ((pastedNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG & 0x1) == 1)
                                nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= 0x80;
                            // The != 2 test fires when bit 1 is clear.
                            if ((pastedNode.oProperties.nPINIORegister.nREG_A2B_CLKCFG & 0x2) != 2)
                                nNode.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG |= 0x1;
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        protected override void maybeUpdateImage()
        {
            int dnCount = 0, upCount = 0;
            // Downstream and upstream transmit counts are returned through out parameters.
            nNode.GetTxSlotCount(out dnCount, out upCount);
            UpdateSLotInfoInControl(dnCount, upCount);
        }

        public virtual void UpdateSLotInfoInControl(int DNCount, int UPCount)
        {
            // Bit 7 of LDNSLOTS picks the display mode. When it is clear, DNCount is unused and Tx
            // is LDNSLOTS + BCDNSLOTS + UPCount, so 2, 1 and 3 give 6.
            if ((nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x80) == 0)
            {
                ((raldaren_a2b_slave_ctrl)controlarr[0]).NumTextBoxRxCh.Text = nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS.ToString();
                ((raldaren_a2b_slave_ctrl)controlarr[0]).NumTextBoxTxCh.Text = (nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS + nNode.oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS + UPCount).ToString();
            }
            else
            {
                // When bit 7 is set, Rx comes from the node's total receive count and Tx is
                // DNCount + UPCount.
                int nLUPSLOTS = nNode.GetRxSlotTotalCount();
                ((raldaren_a2b_slave_ctrl)controlarr[0]).NumTextBoxRxCh.Text = nLUPSLOTS.ToString();
                ((raldaren_a2b_slave_ctrl)controlarr[0]).NumTextBoxTxCh.Text = (DNCount + UPCount).ToString();
            }
        }
        public override void AutoCalcPropertyInit()
        {
            nNode.nID = 0xFFFF;
            // Clears bits 0, 1, 4 and 5 while keeping the rest.
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SCFG &= 0xCC; // Enable TX C and TX D Port #
            // Clears bits 0 and 2.
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_PDMCTL &= 0xFA; // Make PDM Off
            // Clears only bit 3.
            nNode.oProperties.nI2CI2SRegister.nREG_A2B_I2SGCFG &= 0xF7; // Make TX C and TX D not participate in Audio data forwarding
            // Sets bit 0 of SWCTL and leaves the other bits as they were.
            nNode.oProperties.nCTLRegister.nREG_A2B_SWCTL |= 0x01;
            nNode.nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.INVALID;
            nNode.nConnectedToCount = 0;
        }

        /// <summary>
        /// Left empty, so this node's slots are not recalculated from peripherals.
        /// </summary>
        public override void UpdateSlotCalcFromPeripheral()
        {
        }

        public override void CalcBandwidth()
        {
            int regDwnSlot = nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS; // Slots
            int regUpSlot = nNode.oProperties.nCTLRegister.nREG_A2B_UPSLOTS; // Slots
            int regLupSlot = nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS; // Slots
            // DNSlot and UPSlot feed the B-side figures, and DNSlotA feeds the A-side downstream
            // figure.
            int regIC_DNSlot, regIC_DNSlotA, regIC_UPSlot;
            /** DataWidthA => UpStream Downstream Slot width in Cycles */
            int nDataWidthA = (UInt16)(regUpSlot + regLupSlot);

            /** DataWidtnB => DownStream Slot width in Cylcles */
            if (!nNode.IsDwnMaskUsed())
                regIC_DNSlot = nNode.oProperties.nCTLRegister.nREG_A2B_DNSLOTS;
            else
                regIC_DNSlot = regDwnSlot + (nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x7F);

            int nMaskedSlots = 0;
            // Returns the largest downstream slot count from the mask and fills nMaskedSlots by
            // reference.
            int nMaxDownSlots = nNode.GetMaxDwnSlotsFromMask(ref nMaskedSlots);
            // With a mask, only the masked slots count as consumed and the low 7 bits of LDNSLOTS
            // count as contributed. Without one, all LDNSLOTS are consumed and none are
            // contributed.
            if (nNode.IsDwnMaskUsed())
            {
                nNode.BWInfo.nConsumeDwn = nMaskedSlots;
                nNode.BWInfo.nContributedDwn = (nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS & 0x7F);
            }
            else
            {
                nNode.BWInfo.nConsumeDwn = nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS;
                nNode.BWInfo.nContributedDwn = 0;
            }
            // The mask result is raised to at least DNSLOTS.
            if (nMaxDownSlots < regDwnSlot)
                nMaxDownSlots = regDwnSlot;

            // Without a mask, DNSLOTS 4 and LDNSLOTS 2 give 6 A-side downstream slots.
            if (nNode.IsDwnMaskUsed())
                regIC_DNSlotA = nMaxDownSlots;
            else
                regIC_DNSlotA = regDwnSlot + nNode.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS;

            int nMaxUpSlots = 0;
            // Returns the maximum consumed upstream count and passes the mask's slot count back
            // through nMaxUpSlots.
            int nMaxUpSlotsConsumed = nNode.GetMaxUpSlotsFromMask(ref nMaxUpSlots);
            nNode.BWInfo.nConsumeUP = nMaxUpSlots;
            nNode.BWInfo.nContributedUP = nNode.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS;
            if (nMaxUpSlotsConsumed < regUpSlot)
                nMaxUpSlotsConsumed = regUpSlot;

            regIC_UPSlot = nMaxUpSlotsConsumed;
            // Only a slave that is not last gets the 64 extra. With a width of 24 and 4 slots,
            // that gives 160 for an inner slave and 96 for the last one.
            if (!GraphUtility.CheckForLastSlave(nNode.nID))
                /** nDwnBWB = Downstream BW in Hz {Downstream Tx to Next downstream Rx} */
                nNode.BWInfo.nDwnBWB = regIC_DNSlot * GraphUtility.GetDwnStreamDataWidth() + 64;
            else
                nNode.BWInfo.nDwnBWB = regIC_DNSlot * GraphUtility.GetDwnStreamDataWidth();
            /** nUpBWA = UpStream BW in Hz {Upstream Tx to Next upstream Rx} */
            nNode.BWInfo.nUpBWA = nDataWidthA * GraphUtility.GetUpStreamDataWidth() + 64;
            /** nDwnBWA = Downstream BW in Hz {This SlavenDownstrreamRx to next Downsstream Rx} */
            nNode.BWInfo.nDwnBWA = regIC_DNSlotA * GraphUtility.GetDwnStreamDataWidth() + 64;
            if (!GraphUtility.CheckForLastSlave(nNode.nID))
                /** nUpBWB = Upstream BW in Hz {This SlavenUpstreamTx to Prev UpStream Rx} */
                nNode.BWInfo.nUpBWB = regIC_UPSlot * GraphUtility.GetUpStreamDataWidth() + 64;
            else
                nNode.BWInfo.nUpBWB = regIC_UPSlot * GraphUtility.GetUpStreamDataWidth();

            // Totals are kept as plain slot counts, unscaled, beside the bandwidth values computed
            // from them.
            nNode.BWInfo.nTotalDN_B = regIC_DNSlot;
            nNode.BWInfo.nTotalUP_A = nDataWidthA;
            nNode.BWInfo.nTotalDN_A = regIC_DNSlotA;
            nNode.BWInfo.nTotalUP_B = regIC_UPSlot;
        }
    }
}
