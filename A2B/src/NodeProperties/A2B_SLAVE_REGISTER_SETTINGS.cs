/*
 * Holds eighteen raw register bytes for a slave. Compared with the master set, it adds SUSCFG and
 * two mailbox controls and lacks the two PDM control bytes.
 */
namespace A2B.NodeProperties
{
    public struct A2B_SLAVE_REGISTER_SETTINGS
    {
        public byte nSWCTL;
        public byte nTESTMODE;
        public byte nBECCTL;
        public byte nERRMGMT;
        public byte nPLLCTL;
        public byte nI2STEST;
        public byte nGENERR;
        public byte nRAISE;
        public byte nBMMCFG;
        public byte nSUSCFG;
        public byte nMBOX0CTL;
        public byte nMBOX1CTL;
        public byte nTXACTL;
        public byte nTXBCTL;
        public byte nCONTROL;
        public byte nSWCTL2;
        public byte nSWCTL3;
        public byte nSWCTL5;
    }
}
