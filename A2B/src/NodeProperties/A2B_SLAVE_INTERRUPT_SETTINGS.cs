/*
 * Holds one report flag per event: the master's seven error kinds plus an SRF CRC error, and GPIO
 * 0 to 7. It has no I2C, discovery or slave request flags.
 */
namespace A2B.NodeProperties
{
    public struct A2B_SLAVE_INTERRUPT_SETTINGS
    {
        public byte bReportHDCNTErr;
        public byte bReportDDErr;
        public byte bReportCRCErr;
        public byte bReportDataParityErr;
        public byte bReportPwrErr;
        public byte bReportErrCntOverFlow;
        public byte bReportSRFMissErr;
        public byte bReportSRFCrcErr;
        public byte bReportGPIO0;
        public byte bReportGPIO1;
        public byte bReportGPIO2;
        public byte bReportGPIO3;
        public byte bReportGPIO4;
        public byte bReportGPIO5;
        public byte bReportGPIO6;
        public byte bReportGPIO7;
    }
}
