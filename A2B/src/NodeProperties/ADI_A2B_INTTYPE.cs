namespace A2B.NodeProperties
{
    /// <summary>
    /// Kinds of line fault that GraphUtility.getInttypeFaultCode reports for a fault the
    /// line-fault diagnostics stored: upstream or downstream faults and power faults (critical),
    /// and the slave count, slave-to-master, slave CRC, MISR, SIGMAX and bit-error faults.
    /// </summary>
    public enum ADI_A2B_INTTYPE
    {
        ADI_A2B_INTTYPE_NONE,
        ADI_A2B_INTTYPE_INTFAULT_US,
        ADI_A2B_INTTYPE_INTFAULT_DS,
        ADI_A2B_INTTYPE_INTFAULT_PWRUS,
        ADI_A2B_INTTYPE_INTFAULT_PWRDS,
        ADI_A2B_INTTYPE_INTFAULT_SLV_CNT,
        ADI_A2B_INTTYPE_INTFAULT_SLV_MST,
        ADI_A2B_INTTYPE_INTFAULT_SLV_CRC,
        ADI_A2B_INTTYPE_INTFAULT_CORRECT_MISR,
        ADI_A2B_INTTYPE_INTFAULT_SIGMAX,
        ADI_A2B_INTTYPE_BECTL_BST_ERR
    }
}
