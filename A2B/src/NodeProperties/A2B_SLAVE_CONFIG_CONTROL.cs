/*
 * Collects slave control settings: I2C frequency, response cycle, superframe rate, slot counts and
 * offsets for each direction, two slot arrays, and I2C disable and fast-mode flags.
 */
namespace A2B.NodeProperties
{
    public struct A2B_SLAVE_CONFIG_CONTROL
    {
        public byte nI2CFrequency;
        public byte nRespCycle;
        public byte nSuperFrameRate;
        public byte nBroadCastSlots;
        public byte nLocalDwnSlotsConsume;
        public byte nLocalUpSlotsContribute;
        public byte nPassUpSlots;
        public byte nPassDwnSlots;
        public byte bUseDwnslotConsumeMasks;
        public byte nSlotsforDwnstrmContribute;
        public byte nLocalUpSlotsConsume;
        public byte nOffsetDwnstrmContribute;
        public byte nOffsetUpstrmContribute;
        /// <summary>
        /// Both arrays start null in a default struct and are shared by reference when the struct
        /// is copied.
        /// </summary>
        public byte[] anDwnstreamConsumeSlots;
        public byte[] anUpstreamConsumeSlots;
        public byte bDisableI2c;
        public byte bEnI2cFstModePlus;
    }
}
