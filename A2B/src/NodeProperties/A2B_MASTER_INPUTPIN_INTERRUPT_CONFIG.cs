/*
 * Pairs an interrupt enable with a polarity byte for each of eight pins, listed 1 through 7 and
 * then 0 last. This differs from the slave struct's 0-to-7 order, so code that walks fields by
 * position must allow for it.
 */
namespace A2B.NodeProperties
{
    public struct A2B_MASTER_INPUTPIN_INTERRUPT_CONFIG
    {
        public byte bGPIO1Interrupt;
        public byte bGPIO1IntPolarity;
        public byte bGPIO2Interrupt;
        public byte bGPIO2IntPolarity;
        public byte bGPIO3Interrupt;
        public byte bGPIO3IntPolarity;
        public byte bGPIO4Interrupt;
        public byte bGPIO4IntPolarity;
        public byte bGPIO5Interrupt;
        public byte bGPIO5IntPolarity;
        public byte bGPIO6Interrupt;
        public byte bGPIO6IntPolarity;
        public byte bGPIO7Interrupt;
        public byte bGPIO7IntPolarity;
        public byte bGPIO0Interrupt;
        public byte bGPIO0IntPolarity;
    }
}
