namespace A2B.NodeProperties
{
    /*!
    @brief  Enumeration of processor types
    */
    public enum RALDAREN_A2B_TARGET_PROCESSOR_ID : int
    {
        /// <summary>
        /// Explicit values pin each target's number, so inserting a member never shifts existing
        /// ones.
        /// </summary>
        PC_LEGACY = 0,
        BF527 = 1,
        SHARC = 2,
        PC_UNIFIED = 3,
        SIGMA300 = 4,
        /// <summary>
        /// Sits after every real target; keeping new processors before it keeps it last.
        /// </summary>
        INVALID = 5,
        RALDAREN_UNKNOWN = 6,
    }

    /*!
    @brief Enumeration for Stack Interface
    */
    public enum RALDAREN_A2B_STACK_INTERFACE : int
    {
        UNIFIED = 0,
        LEGACY = 1,
    }

    /*!
    @brief Enumeration for comm Interface between Target and PC
    */
    public enum RALDAREN_A2B_TARGET_COMM_INTERFACE : int
    {
        USBi = 0,
        BULKUSB = 1,
        MEM_TRANSFER = 2,
    }

    /*!
    @brief Enumeration for the bus a connected device is reached on
    */
    public enum RALDAREN_A2B_DEVICE_INTERFACE : int
    {
        A2B_I2C = 0,
        A2B_SPI = 1,
    }
}
