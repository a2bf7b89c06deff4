/*
 * Defines SPI settings: mode, clock polarity and phase, divider, full-duplex and target-select
 * bytes, a data tunnel enable, role and position enums, slot counts and offsets for each
 * direction, and a nested struct of seven interrupt mask flags.
 */
namespace A2B.NodeProperties
{
    /// <summary>
    /// DT_OWNER is 0, so a default settings struct has eTunnelOwnership set to owner.
    /// </summary>
    public enum A2B_DT_OWNERSHIP
    {
        DT_OWNER = 0,
        DT_RESPONDER = 1
    };

    /// <summary>
    /// DT_POS_FIRST is 0 and so becomes the default position; the named values run 0 to 2, but a
    /// cast can still store any int.
    /// </summary>
    public enum A2B_DT_POS
    {
        DT_POS_FIRST = 0,
        DT_POS_MIDDLE = 1,
        DT_POS_LAST = 2
    };

    public struct A2B_SPI_ERR_INT_MASK
    {
        public byte bFifoUnderflow;
        public byte bFifoOverflow;
        public byte bBadCommand;
        public byte bDataTunnel;
        public byte bSpiRemoteI2cAccess;
        public byte bSpiRemoteRegAccess;
        public byte bSpiDone;
    }

    public struct A2B_SPI_SETTINGS
    {
        public byte        nSPIMode;
        public byte        nCPOL;
        public byte        nCPHA;
        public byte        nClkDivFactor;
        public byte        nFDSlaveSel;
        public byte        nFDSize;
        public byte        nFDTargetNode;
        public byte        nTargetSSel;
        public byte        bDTEnable;
        public A2B_DT_OWNERSHIP eTunnelOwnership;
        public A2B_DT_POS eTunnelPos;
        public byte bFDClkStretchEn;
        public A2B_SPI_ERR_INT_MASK oSpiIntSettings;
        public byte nDTDwnstrmSlots;
        public byte nDTDwnstrmOffset;
        public byte nDTUpstrmSlots;
        public byte nDTUpstrmOffset;
    }
}
