/*
 * Holds one byte flag per reportable event: seven error kinds, GPIO 1 to 7 with no GPIO 0 entry,
 * I2C error, discovery completion, interrupt frame CRC error and slave interrupt request.
 */
namespace A2B.NodeProperties
{
    public struct A2B_MASTER_INTERRUPT_SETTINGS
    {
        public byte bReportHDCNTErr;
        public byte bReportDDErr;
        public byte bReportCRCErr;
        public byte bReportDataParityErr;
        public byte bReportPwrErr;
        public byte bReportErrCntOverFlow;
        public byte bReportSRFMissErr;
        public byte bReportGPIO1;
        public byte bReportGPIO2;
        public byte bReportGPIO3;
        public byte bReportGPIO4;
        public byte bReportGPIO5;
        public byte bReportGPIO6;
        public byte bReportGPIO7;
        public byte bReportI2CErr;
        public byte bDiscComplete;
        public byte bIntFrameCRCErr;
        public byte bSlaveIntReq;
    }
}
