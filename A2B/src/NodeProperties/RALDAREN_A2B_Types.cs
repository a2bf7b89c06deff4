namespace A2B.NodeProperties
{
    /// <summary>The bus's boolean as the register checks compare it.</summary>
    public enum RALDAREN_A2B_BOOL_TYPE
    {
        RALDAREN_A2B_BOOL_FALSE = 0,
        RALDAREN_A2B_BOOL_TRUE = 1
    }

    /// <summary>How the stack runs on the target: the consolidated mode forces the interrupt it needs.</summary>
    public enum RALDAREN_A2B_DEVICE_IVB_TYPE
    {
        IVB_MODE_CONSOLIDATED = 0,
        IVB_MODE_DISTRIBUTED = 1
    }

    /// <summary>Silicon revision of a node.</summary>
    public enum RALDAREN_A2B_PART_VERSION
    {
        RALDAREN_A2B_PART_VERSION_REV_0_3_0 = 0
    }

    /// <summary>The I2C interface a peripheral is reached through; the node's own one is the I2C peripheral interface.</summary>
    public enum RALDAREN_A2B_I2C_INTERFACE
    {
        A2B_I2C_INTFC_LOCAL_SELF = (int)RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C
    }
}
