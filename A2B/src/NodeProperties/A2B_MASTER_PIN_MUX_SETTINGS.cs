/*
 * Keeps one pin usage byte for each of eight pins, ordered 1 to 7 then 0, the same order as the
 * other master pin structs.
 */
namespace A2B.NodeProperties
{
    public struct A2B_MASTER_PIN_MUX_SETTINGS
    {
        public byte bGPIO1PinUsage;
        public byte bGPIO2PinUsage;
        public byte bGPIO3PinUsage;
        public byte bGPIO4PinUsage;
        public byte bGPIO5PinUsage;
        public byte bGPIO6PinUsage;
        public byte bGPIO7PinUsage;
        public byte bGPIO0PinUsage;
    }
}
