namespace A2B.NodeProperties
{
    /// <summary>
    /// PRBS direction select of the network window's BER test: the PRBS direction combo's index,
    /// with "All Nodes" (index 0) standing for both directions; NONE when the test counts bit
    /// errors instead of running PRBS.
    /// </summary>
    public enum ADI_A2B_PRBS_DIRECTION_SELECT : byte
    {
        ADI_A2B_PRBS_NONE = 0,
        ADI_A2B_PRBS_NODENUM0TON1 = 1,
        ADI_A2B_PRBS_NODENUM1TON0 = 2,
        ADI_A2B_PRBS_DROWNSTREAM_UPSTREAM = 3
    }

    /// <summary>
    /// Bit positions of the BER test's error counters in the BECCTL register (A2bRegBitPos
    /// BITP_A2B_BECCTL_*).
    /// </summary>
    public enum ADI_A2B_BECCTL_REG_VALUES : byte
    {
        ADI_A2B_BECCTL_PRBSERR_BIT = (byte)A2bRegBitPos.BITP_A2B_BECCTL_ENHDCNT,
        ADI_A2B_BECCTL_DDERR_BIT = (byte)A2bRegBitPos.BITP_A2B_BECCTL_ENDD,
        ADI_A2B_BECCTL_DCRCERR_BIT = (byte)A2bRegBitPos.BITP_A2B_BECCTL_ENCRC,
        ADI_A2B_BECCTL_DPERR_BIT = (byte)A2bRegBitPos.BITP_A2B_BECCTL_ENDP,
        ADI_A2B_BECCTL_ICRCERR_BIT = (byte)A2bRegBitPos.BITP_A2B_BECCTL_ENICRC
    }
}
