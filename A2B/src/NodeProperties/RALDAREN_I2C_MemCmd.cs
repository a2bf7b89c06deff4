namespace A2B.NodeProperties
{
    /// <summary>
    /// The I2C memory that holds a node's ID: the device address a node reads it from unless the
    /// user picks another (RALDAREN_A2B_NODE_SUPP_ID.nMemDevAddr).
    /// </summary>
    public static class RALDAREN_I2C_MemCmd
    {
        public const byte defaulti2cAddr = 0x50;
    }
}
