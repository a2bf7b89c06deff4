/*
 * Keeps a set of public bit counters and per-frame bit counts that callers read and change
 * directly. The counters start at zero, and most per-frame counts start at fixed nonzero values.
 */
namespace A2B
{
    public class ANALYZEDBITS
    {
        public ANALYZEDBITS()
        {
            // Every counter starts at zero so totals build from a fresh instance; the non-negative
            // long constants convert implicitly to ulong.
            this.nAnalysedBitsDPERR = 0L;
            this.nAnalysedBitsDDERR = 0L;
            this.nAnalysedBitsDCRCERR = 0L;
            this.nAnalysedBitsICRCERR = 0L;
            this.nAnalysedBitsPRBSDwnstream = 0L;
            this.nAnalysedBitsPRBSUpstream = 0L;
            this.nAnalysedBitsBECNT = 0L;
            this.nAnalysedBitsPRBS = 0L;
            // The parity count per frame starts at zero, unlike the nonzero defaults that follow.
            this.nBitsParityPerFrame = 0L;
            this.nBitsDecodePerSCF = 50L;
            this.nBitsDecodePerSRF = 50L;
            this.nBitsDCRCPerSCF = 50L;
            this.nBitsDCRCPerSRF = 40L;
            this.nBitsICRCPerFrame = 10L;
        }

        public ulong nAnalysedBitsDPERR;
        public ulong nAnalysedBitsDDERR;
        public ulong nAnalysedBitsDCRCERR;
        public ulong nAnalysedBitsICRCERR;
        public ulong nAnalysedBitsPRBSDwnstream;
        public ulong nAnalysedBitsPRBSUpstream;
        public ulong nAnalysedBitsBECNT;
        public ulong nAnalysedBitsPRBS;
        public ulong nBitsParityPerFrame;
        public ulong nBitsDecodePerSCF;
        public ulong nBitsDecodePerSRF;
        public ulong nBitsDCRCPerSCF;
        public ulong nBitsDCRCPerSRF;
        public ulong nBitsICRCPerFrame;
    }
}
