/*
 * Stores one output value byte per pin, ordered 0 to 7.
 */
namespace A2B.NodeProperties
{
    public struct A2B_SLAVE_OUTPIN_CONFIG
    {
        public byte bGPIO0Val;
        public byte bGPIO1Val;
        public byte bGPIO2Val;
        public byte bGPIO3Val;
        public byte bGPIO4Val;
        public byte bGPIO5Val;
        public byte bGPIO6Val;
        public byte bGPIO7Val;
    }
}
