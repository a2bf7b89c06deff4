/*
 * Collects master control settings as nine plain bytes, including early acknowledge, slot counts
 * for each direction and an I2C disable flag.
 */
namespace A2B.NodeProperties
{
    public struct A2B_MASTER_CONFIG_CONTROL
    {
        public byte bI2CEarlyAck;
        public byte nRespCycle;
        public byte nSlotFmt;
        public byte nPLLTimeBase;
        public byte nBCLKRate;
        public byte nPassUpSlots;
        public byte nPassDwnSlots;
        public byte nDatctrl;
        public byte bDisableI2c;
    }
}
