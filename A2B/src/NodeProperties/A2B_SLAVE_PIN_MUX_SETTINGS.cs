/*
 * Keeps one pin usage byte per pin, ordered 0 to 7, unlike the master's 1-to-7-then-0 order.
 */
namespace A2B.NodeProperties
{
    public struct A2B_SLAVE_PIN_MUX_SETTINGS
    {
        public byte bGPIO0PinUsage;
        public byte bGPIO1PinUsage;
        public byte bGPIO2PinUsage;
        public byte bGPIO3PinUsage;
        public byte bGPIO4PinUsage;
        public byte bGPIO5PinUsage;
        public byte bGPIO6PinUsage;
        public byte bGPIO7PinUsage;
    }
}
