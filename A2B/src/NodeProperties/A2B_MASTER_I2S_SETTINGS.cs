/*
 * Holds master serial audio settings: TDM, sync, clock polarity, interleave, offset and tri-state
 * bytes, plus a nested rate config of valid-bit and strobe flags.
 */
namespace A2B.NodeProperties
{
    public struct A2B_MASTER_I2S_RATE_CONFIG
    {
        public byte bRRValidBitLSB;
        public byte bRRValidBitExtraBit;
        public byte bRRValidBitExtraCh;
        public byte bRRStrobe;
        public byte bRRStrobeDirection;
    }

    public struct A2B_MASTER_I2S_SETTINGS
    {
        public byte nTDMMode;
        public byte nTDMChSize;
        public byte nSyncMode;
        public byte nSyncPolarity;
        public byte bEarlySync;
        public byte bSerialRxOnDTx1;
        public byte nBclkTxPolarity;
        public byte nBclkRxPolarity;
        public byte bTXInterleave;
        public byte bRXInterleave;
        public byte nTxOffset;
        public byte nRxOffset;
        public byte bTriStateBeforeTx;
        public byte bTriStateAfterTx;
        /// <summary>
        /// Nested by value, so assigning the outer struct also copies these five bytes.
        /// </summary>
        public A2B_MASTER_I2S_RATE_CONFIG sI2SRateConfig;
        public byte bSync;
    }
}
