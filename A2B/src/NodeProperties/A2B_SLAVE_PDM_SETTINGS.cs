/*
 * Defines PDM settings: slot counts for two PDM inputs, high-pass filter, rate, clock and edge
 * flags, a destination byte and a corner frequency enum.
 */
namespace A2B.NodeProperties
{
    public enum A2B_PDMCTL_HPF_CORNERFREQ
    {
        HPF_CORNERFREQ_1Hz =  0,
        HPF_CORNERFREQ_60Hz = 1,
        HPF_CORNERFREQ_120Hz= 2,
        HPF_CORNERFREQ_240Hz= 3
    };

    public struct A2B_SLAVE_PDM_SETTINGS
    {
        public byte nNumSlotsPDM0;
        public byte nNumSlotsPDM1;
        public byte bHPFUse;
        public byte nPDMrate;
        public byte nHPFCutOff;
        public byte bPDMInvClk;
        public byte bPDMAltClk;
        public byte bPDM0FallingEdgeFrst;
        public byte bPDM1FallingEdgeFrst;
        public byte ePDMDestination;
        /// <summary>
        /// A default struct holds HPF_CORNERFREQ_1Hz because that member is 0; nHPFCutOff is a
        /// separate byte and is not tied to this field.
        /// </summary>
        public A2B_PDMCTL_HPF_CORNERFREQ ePDMHpfCorner;
    }
}
