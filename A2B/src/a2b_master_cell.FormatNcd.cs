/*
 * Turns a master node's NCD settings structure into fixed-width, human-readable text lines and
 * appends them, in a fixed order, to a caller-supplied list of strings. The single static method
 * only reads from the structure and only appends to the list. Numeric fields are printed as
 * zero-padded lowercase hex, and coded fields are mapped to labels through if/else chains. The
 * output runs through the identity and authentication fields, then the TDM/I2S, config-control,
 * GPIO and interrupt settings, and ends with raw register values.
 */
namespace A2B
{
    using System;
	using System.Collections.Generic;
	using Analog.BaseLib;
	using Analog.BaseLib.Cell;
	using Analog.Data;
	using BaseType = System.Object;
	using Microsoft.Win32;
    using A2B;
    using A2B.NodeProperties;

    public partial class a2b_master_cell : BaseCell, IA2BCell
    {
        /// <summary>
        /// Both parameters are passed by ref, but the method never reassigns either one; it only
        /// calls Add on the list and reads fields of gView. The list must already exist, because
        /// the first Add on a null list throws a NullReferenceException. Existing entries are kept
        /// and new lines go after them, so the caller can collect several nodes into one list by
        /// calling this method in turn.
        /// </summary>
        public static void FormatMasterNCD(ref List<String> data, ref ADI_A2B_MASTER_NCD gView)
        {
            // The header is a fixed literal and does not depend on any field of gView.
            data.Add("AD241x Master node");
            // In "{0,7:x10}", x10 pads the value to at least ten lowercase hex digits, so the
            // width of 7 never adds spaces. For example, a node ID of 3 prints as "0000000003".
            data.Add("  Node ID           :" + String.Format("{0,7:x10}", gView.nNodeID));
            data.Add("  Source Node       :" + String.Format("{0,7:x10}", gView.nSrcNodeID));
            // The part number is added with no label or indent. The line holds exactly what
            // ToString returns for ePartNum.
            data.Add(gView.ePartNum.ToString());
            // With "{0,7:x4}", values that fit in four hex digits are padded to four digits and
            // then right-aligned to seven characters. For example, 0xAD becomes "   00ad". A value
            // needing more than seven digits is printed in full with no padding.
            data.Add("  vendorID          :" + String.Format("{0,7:x4}", gView.sAuthSettings.nVendorID));
            data.Add("  versioID          :" + String.Format("{0,7:x10}", gView.sAuthSettings.nVersionID));
            data.Add("  productID         :" + String.Format("{0,7:x5}", gView.sAuthSettings.nProductID));
            data.Add("  capabilityID      :" + String.Format("{0,7:x4}", gView.sAuthSettings.nCapability));


            #region TDM settings

            // Codes 0 to 6 map in order to TDM2, TDM4, TDM8, TDM12, TDM16, TDM20 and TDM24. Any
            // other code, such as 7, falls through to the final else and prints "unknown".
            if (gView.sI2SSettings.nTDMMode == 0)
                data.Add("  TDM mode          :               TDM2");
            else if (gView.sI2SSettings.nTDMMode == 1)
                data.Add("  TDM mode          :               TDM4");
            else if (gView.sI2SSettings.nTDMMode == 2)
                data.Add("  TDM mode          :               TDM8");
            else if (gView.sI2SSettings.nTDMMode == 3)
                data.Add("  TDM mode          :               TDM12");
            else if (gView.sI2SSettings.nTDMMode == 4)
                data.Add("  TDM mode          :               TDM16");
            else if (gView.sI2SSettings.nTDMMode == 5)
                data.Add("  TDM mode          :               TDM20");
            else if (gView.sI2SSettings.nTDMMode == 6)
                data.Add("  TDM mode          :               TDM24");
            else
                data.Add("   TDM mode          :               unknown");

            // Only the exact value 16 prints 16. Every other value, including 0 or 24, is reported
            // as 32.
            if (gView.sI2SSettings.nTDMChSize == 16)
                data.Add("  channel size      :               16");
            else
                data.Add("  channel size      :               32");

            // Only a sync mode of 0 is shown as STD_FSYNC. Any non-zero value is shown as
            // PDM_FSYNC.
            if (gView.sI2SSettings.nSyncMode == 0)
                data.Add("  Frame Sync        :               STD_FSYNC");
            else
                data.Add("  Frame Sync        :               PDM_FSYNC");

            // A polarity of 0 is printed as High and any other value as Low.
            if (gView.sI2SSettings.nSyncPolarity == 0)
                data.Add("  Sync Polarity     :               High");
            else
                data.Add("  Sync Polarity     :               Low");

            // For this flag and the other b-prefixed flags below, only the value 1 prints YES.
            // Zero and any other value, such as 2, print NO.
            if (gView.sI2SSettings.bEarlySync == 1)
                data.Add("  Early Sync Edge   :               YES");
            else
                data.Add("  Early Sync Edge   :               NO");

            // A value of 0 is shown as Rising Edge and any non-zero value as Falling Edge. The
            // receive-side polarity below follows the same rule.
            if (gView.sI2SSettings.nBclkTxPolarity == 0)
                data.Add("  BCLK Tx Polarity  :               Rising Edge");
            else
                data.Add("  BLCK Tx Polarity  :               Falling Edge");

            if (gView.sI2SSettings.nBclkRxPolarity == 0)
                data.Add("  BCLK Tx Polarity  :               Rising Edge");
            else
                data.Add("  BLCK Tx Polarity  :               Falling Edge");

            if (gView.sI2SSettings.bTXInterleave == 1)
                data.Add("  TX interleave     :               YES");
            else
                data.Add("  TX interleave     :               NO");

            if (gView.sI2SSettings.bRXInterleave == 1)
                data.Add("  RX interleave     :               YES");
            else
                data.Add("  RX interleave     :               NO");

            // With "{0,3:x4}", the four-digit minimum already exceeds the width of 3, so an offset
            // of 1 prints as "0001" with no leading space.
            data.Add("  Tx slot Offset    :" + String.Format("{0,3:x4}", gView.sI2SSettings.nTxOffset));
            data.Add("  Rx slot offset    :" + String.Format("{0,3:x4}", gView.sI2SSettings.nRxOffset));

            // The tristate-before and tristate-after flags are each written on their own line.
            if (gView.sI2SSettings.bTriStateBeforeTx == 1)
                data.Add("  Tristate SDATA    :               YES");
            else
                data.Add("  Tristate SDATA    :               NO");

            if (gView.sI2SSettings.bTriStateAfterTx == 1)
                data.Add("  Tristate Tx       :               YES");
            else
                data.Add("  Tristate Tx       :               NO");
            #endregion
            #region ConfigCtrl Settings

            // With "{0,3:x5}", the value always has at least five hex digits. For example, a
            // response cycle count of 0x4A prints as "0004a".
            data.Add("  Response Delay    :" + String.Format("{0,3:x5}", gView.sConfigCtrlSettings.nRespCycle));
            // A time base code of 0 selects the 100Msps label. Every other code shows 50Msps.
            if (gView.sConfigCtrlSettings.nPLLTimeBase == 0)
                data.Add("  PLLTimebase       :               100Msps");
            else
                data.Add("  PLLTimebase       :               50Msps");

            // Only codes 0 and 1 have rate labels. Any code from 2 upward is shown as Reserved.
            if (gView.sConfigCtrlSettings.nBCLKRate == 0)
                data.Add("  bclk rate         :               768kHz");
            else if (gView.sConfigCtrlSettings.nBCLKRate == 1)
                data.Add("  bclk rate         :               24.576MHz");
            else
                data.Add("  bclk rate         :               Reserved");

            // The upstream and downstream pass-slot counts use the same five-digit hex format as
            // the response delay. For example, 2 prints as "00002".
            data.Add("  Upstream pas slots:" + String.Format("{0,3:x5}", gView.sConfigCtrlSettings.nPassUpSlots));
            data.Add("  Downstream pas slots:" + String.Format("{0,3:x5}", gView.sConfigCtrlSettings.nPassDwnSlots));

            // The YES and NO labels on this line have different padding from the lines above, so
            // the values in this column do not line up with the rest.
            if (gView.sConfigCtrlSettings.bI2CEarlyAck == 1)
                data.Add("  I2C acks in front :             YES");
            else
                data.Add("  I2C acks in front :             NO");
            // The data-control bits are printed as a raw five-digit hex value and are not decoded
            // into separate flags.
            data.Add(" Data control Bits:" + String.Format("{0,3:x5}", gView.sConfigCtrlSettings.nDatctrl));

            #endregion
            #region GPIO settings
            // Each GPIO block emits a variable number of lines. GPIN (code 0) adds three lines:
            // usage, interrupt enable and polarity. GPOUT (code 1) adds two lines: usage and
            // output state. Every other code adds one line. The total line count therefore depends
            // on how the pins are muxed.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == 0)
            {
                data.Add("  GPIO3 Usage       :               GPIN");
                // The interrupt enable and polarity are read from sPinIntConfig only when the pin
                // is configured as an input. For other usage codes these fields are not printed at
                // all.
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO3Interrupt == 1)
                    data.Add("  GPIO3 interrupt   :               Enable");
                else
                    data.Add("  GPIO3 interrupt   :               Disable");

                if (gView.sGPIOSettings.sPinIntConfig.bGPIO3IntPolarity == 0)
                    data.Add("  GPIO4 Pol         :               HIGH");
                else
                    data.Add("  GPIO4 Pol         :               LOW");
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == 1)
            {
                // The output level comes from sOutPinVal, and only a value of 1 is shown as High.
                data.Add("  GPIO3 Usage       :               GPOUT");
                if (gView.sGPIOSettings.sOutPinVal.bGPIO3Val == 1)
                    data.Add("  GPIO3 state       :               High");
                else
                    data.Add("  GPIO3 state       :               Low");
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO3PinUsage == 2)
                data.Add("  GPIO3 Usage       :               TXEN");
            else
                data.Add("  GPIO3 Usage       :              Other node saved state");

            // GPIO4 uses the same three-branch layout as GPIO3, reading its own bits from the
            // interrupt-config and output-value structures.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == 0)
            {
                data.Add("  GPIO4 Usage       :               GPIN");
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO4Interrupt == 1)
                    data.Add("  GPIO4 interrupt   :               Enable");
                else
                    data.Add("  GPIO4 interrupt   :               Disable");
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO4IntPolarity == 0)
                    data.Add("  GPIO4 Pol         :               HIGH");
                else
                    data.Add("  GPIO4 Pol         :               LOW");
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == 1)
            {
                data.Add("  GPIO4 Usage       :               GPOUT");
                if (gView.sGPIOSettings.sOutPinVal.bGPIO4Val == 1)
                    data.Add("  GPIO4 state       :               High");
                else
                    data.Add("  GPIO4 state       :               Low");
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO4PinUsage == 2)
                data.Add("  GPIO4 Usage       :               TXEN");
            else
                data.Add("  GPIO4 Usage       :              Other node saved state");

            // GPIO5 and GPIO6 recognise one more code than GPIO3 and GPIO4: code 3 prints RXEN.
            // Only codes of 4 and above reach the saved-state line.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 0)
            {
                data.Add("  GPIO5 Usage       :               GPIN");
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO5Interrupt == 1)
                    data.Add("  GPIO5 interrupt   :               Enable");
                else
                    data.Add("  GPIO5 interrupt   :               Disable");
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO5IntPolarity == 0)
                    data.Add("  GPIO5 Pol         :               HIGH");
                else
                    data.Add("  GPIO5 Pol         :               LOW");
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 1)
            {
                data.Add("  GPIO5 Usage       :               GPOUT");
                if (gView.sGPIOSettings.sOutPinVal.bGPIO5Val == 1)
                    data.Add("  GPIO5 state       :               High");
                else
                    data.Add("  GPIO5 state       :               Low");
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 2)
                data.Add("  GPIO5 Usage       :               TXEN");
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO5PinUsage == 3)
                data.Add("  GPIO5 Usage       :               RXEN");
            else
                data.Add("  GPIO5 Usage       :              Other node saved state");


            // GPIO6 uses the same layout as GPIO5, reading its own bits from the interrupt-config
            // and output-value structures.
            if (gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 0)
            {
                data.Add("  GPIO6 Usage       :               GPIN");
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO6Interrupt == 1)
                    data.Add("  GPIO6 interrupt   :               Enable");
                else
                    data.Add("  GPIO6 interrupt   :               Disable");
                if (gView.sGPIOSettings.sPinIntConfig.bGPIO6IntPolarity == 0)
                    data.Add("  GPIO6 Pol         :               HIGH");
                else
                    data.Add("  GPIO6 Pol         :               LOW");
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 1)
            {
                data.Add("  GPIO5 Usage       :               GPOUT");
                if (gView.sGPIOSettings.sOutPinVal.bGPIO6Val == 1)
                    data.Add("  GPIO6 state       :               High");
                else
                    data.Add("  GPIO6 state       :               Low");
            }
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 2)
                data.Add("  GPIO6 Usage       :               TXEN");
            else if (gView.sGPIOSettings.sPinMuxSettings.bGPIO6PinUsage == 3)
                data.Add("  GPIO6 Usage       :               RXEN");
            else
                data.Add("  GPIO6 Usage       :              Other node saved state");

            // The drive-strength flag covers the whole GPIO section and is printed once, after all
            // four pins.
            if (gView.sGPIOSettings.bHighDriveStrength == 1)
                data.Add("  High Drive        :               YES");
            else
                data.Add("  High Drive        :               NO");
            #endregion

            #region interrupt settings
            // Each interrupt-report flag gets exactly one line. These lines are printed regardless
            // of the pin usage chosen above, so the GPIO3 to GPIO6 report lines also appear for
            // pins that are not inputs.
            if (gView.sInterruptSettings.bReportHDCNTErr == 1)
                data.Add("  HD CNT error      :               YES");
            else
                data.Add("  HD CNT error      :               NO");
            if (gView.sInterruptSettings.bReportDDErr == 1)
                data.Add("  Dis Detected      :               YES");
            else
                data.Add("  Dis Detected      :               NO");
            if (gView.sInterruptSettings.bReportCRCErr == 1)
                data.Add("  CRC error         :               YES");
            else
                data.Add("  CRC error         :               NO");
            if (gView.sInterruptSettings.bReportDataParityErr == 1)
                data.Add("  Par error         :               YES");
            else
                data.Add("  Par error         :               NO");
            if (gView.sInterruptSettings.bReportPwrErr == 1)
                data.Add("  VPWR error        :               YES");
            else
                data.Add("  VPWR error        :               NO");
            if (gView.sInterruptSettings.bReportErrCntOverFlow == 1)
                data.Add("  ERR CNT overflow  :               YES");
            else
                data.Add("  ERR CNT overflow  :               NO");
            if (gView.sInterruptSettings.bReportSRFMissErr == 1)
                data.Add("  SRF Miss          :               YES");
            else
                data.Add("  SRF Miss          :               NO");
            if (gView.sInterruptSettings.bReportGPIO3 == 1)
                data.Add("  GPIO3 interrupt   :               YES");
            else
                data.Add("  GPIO3 interrupt   :               NO");
            if (gView.sInterruptSettings.bReportGPIO4 == 1)
                data.Add("  GPIO4 interrupt   :               YES");
            else
                data.Add("  GPIO4 interrupt   :               NO");
            if (gView.sInterruptSettings.bReportGPIO5 == 1)
                data.Add("  GPIO5 interrupt   :               YES");
            else
                data.Add("  GPIO5 interrupt   :               NO");
            if (gView.sInterruptSettings.bReportGPIO6 == 1)
                data.Add("  GPIO6 interrupt   :               YES");
            else
                data.Add("  GPIO6 interrupt   :               NO");
            if (gView.sInterruptSettings.bReportI2CErr == 1)
                data.Add("  I2C Err           :               YES");
            else
                data.Add("  I2C Err           :               NO");
            // This line prints the bDiscComplete flag as it is stored in the settings structure,
            // using the same 1 means YES rule as the flags above.
            if (gView.sInterruptSettings.bDiscComplete == 1)
                data.Add("  Discovery Complete:               YES");
            else
                data.Add("  Discovery Complete:               NO");
            if (gView.sInterruptSettings.bIntFrameCRCErr == 1)
                data.Add("  ICRC Error        :               YES");
            else
                data.Add("  ICRC Error        :               NO");
            // The last interrupt flag printed is the slave interrupt request, which ends the
            // interrupt section.
            if (gView.sInterruptSettings.bSlaveIntReq == 1)
                data.Add("  Slave Int Req     :               YES");
            else
                data.Add("  Slave Int Req     :               NO");

            #endregion

            #region Common register
            // With "{0,3:x2}", each register value gets at least two hex digits and a leading
            // space when it fits in two. For example, 0x5 prints as " 05" and 0x1F prints as "
            // 1f".
            data.Add("  SWCTL             :" + String.Format("{0,3:x2}", gView.sRegSettings.nSWCTL));
            data.Add("  PDMCTL            :" + String.Format("{0,3:x2}", gView.sRegSettings.nPDMCTL));
            data.Add("  TESTMODE          :" + String.Format("{0,3:x2}", gView.sRegSettings.nTESTMODE));
            data.Add("  BECCTL            :" + String.Format("{0,3:x2}", gView.sRegSettings.nBECCTL));
            data.Add("  ERRMGMT           :" + String.Format("{0,3:x2}", gView.sRegSettings.nERRMGMT));

            // These remaining registers use the same two-digit format and are the last lines added
            // before the method returns.
            data.Add("  I2STEST           :" + String.Format("{0,3:x2}", gView.sRegSettings.nI2STEST));
            data.Add("  GENERR            :" + String.Format("{0,3:x2}", gView.sRegSettings.nGENERR));
            data.Add("  RAISE             :" + String.Format("{0,3:x2}", gView.sRegSettings.nRAISE));

            #endregion
        }
    }
}
