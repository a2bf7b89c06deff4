/*
 * Holds slave serial audio settings. Compared with the master struct, it adds a sync offset and a
 * codec clock rate and drops the tx and rx offsets and the tri-state flags.
 */
namespace A2B.NodeProperties
{
    /// <summary>
    /// Extends the master rate config's five valid-bit and strobe flags with sampling rate, reduce,
    /// shared slot, clock rate and offset bytes.
    /// </summary>
    public struct A2B_SLAVE_I2S_RATE_CONFIG
    {
        public byte nSamplingRate;
        public byte bReduce;
        public byte bShareBusSlot;
        public byte nRBCLKRate;
        public byte nRROffset;
        public byte bRRValidBitLSB;
        public byte bRRValidBitExtraBit;
        public byte bRRValidBitExtraCh;
        public byte bRRStrobe;
        public byte bRRStrobeDirection;
    }

    public struct A2B_SLAVE_I2S_SETTINGS
    {
        public byte nTDMMode;
        public byte nTDMChSize;
        public byte nSyncMode;
        public byte nSyncPolarity;
        public byte bEarlySync;
        public byte bSerialRxOnDTx1;
        public byte nSyncOffset;
        public byte nBclkTxPolarity;
        public byte nBclkRxPolarity;
        public byte bTXInterleave;
        public byte bRXInterleave;
        public A2B_SLAVE_I2S_RATE_CONFIG sI2SRateConfig;
        public byte nCodecClkRate;
        public byte bSync;
    }
}
