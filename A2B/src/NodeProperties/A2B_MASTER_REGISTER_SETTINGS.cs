/*
 * Holds seventeen raw register bytes for the master, each 0 to 255 and all 0 in a default
 * instance. Unlike the slave set, it has PDMCTL and PDMCTL2 but lacks SUSCFG and the two mailbox
 * controls.
 */
namespace A2B.NodeProperties
{
    public struct A2B_MASTER_REGISTER_SETTINGS
    {
        public byte nSWCTL;
        public byte nPDMCTL;
        public byte nTESTMODE;
        public byte nBECCTL;
        public byte nERRMGMT;
        public byte nI2STEST;
        public byte nGENERR;
        public byte nRAISE;
        public byte nBMMCFG;
        public byte nPDMCTL2;
        public byte nPLLCTL;
        public byte nTXACTL;
        public byte nTXBCTL;
        public byte nCONTROL;
        public byte nSWCTL2;
        public byte nSWCTL3;
        public byte nSWCTL5;
    }
}
