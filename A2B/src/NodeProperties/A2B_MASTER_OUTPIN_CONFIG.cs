/*
 * Stores an output value byte for each of eight pins, with pin 0 placed last after pins 1 to 7.
 */
namespace A2B.NodeProperties
{
    public struct A2B_MASTER_OUTPIN_CONFIG
    {
        public byte bGPIO1Val;
        public byte bGPIO2Val;
        public byte bGPIO3Val;
        public byte bGPIO4Val;
        public byte bGPIO5Val;
        public byte bGPIO6Val;
        public byte bGPIO7Val;
        public byte bGPIO0Val;
    }
}
