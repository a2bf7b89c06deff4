/*
 * Gathers eight per-pin configs numbered 0 to 7, one more than the master version; each nested
 * mask array is shared between copies of this struct.
 */
namespace A2B.NodeProperties
{
    public struct A2B_SLAVE_GPIOD_SETTINGS
    {
        public A2B_GPIOD_PIN_CONFIG sGPIOD0Config;
        public A2B_GPIOD_PIN_CONFIG sGPIOD1Config;
        public A2B_GPIOD_PIN_CONFIG sGPIOD2Config;
        public A2B_GPIOD_PIN_CONFIG sGPIOD3Config;
        public A2B_GPIOD_PIN_CONFIG sGPIOD4Config;
        public A2B_GPIOD_PIN_CONFIG sGPIOD5Config;
        public A2B_GPIOD_PIN_CONFIG sGPIOD6Config;
        public A2B_GPIOD_PIN_CONFIG sGPIOD7Config;
    }
}
