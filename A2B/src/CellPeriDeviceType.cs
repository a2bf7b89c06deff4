namespace A2B.NodeProperties
{
    /// <summary>
    /// Uses of a peripheral device that the AD243x slave node export (GetSlaveNCD) names.
    /// </summary>
    public enum RALDAREN_A2B_PERI_DEVICE_TYPE
    {
        DAI1_USE,
        DAI2_USE,
        PASS_THROUGH_USE,
        ET_DAI0_USE,
        ET_DAI1_USE
    }
}
