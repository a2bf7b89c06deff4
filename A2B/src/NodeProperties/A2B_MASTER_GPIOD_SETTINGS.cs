/*
 * Gathers seven per-pin configs numbered 1 to 7, with no entry for 0, unlike the slave version.
 * Copying this struct copies each nested struct, but their mask arrays stay shared.
 */
namespace A2B.NodeProperties
{
    public struct A2B_MASTER_GPIOD_SETTINGS
    {
        public A2B_GPIOD_PIN_CONFIG sGPIOD1Config;
        public A2B_GPIOD_PIN_CONFIG sGPIOD2Config;
        public A2B_GPIOD_PIN_CONFIG sGPIOD3Config;
        public A2B_GPIOD_PIN_CONFIG sGPIOD4Config;
        public A2B_GPIOD_PIN_CONFIG sGPIOD5Config;
        public A2B_GPIOD_PIN_CONFIG sGPIOD6Config;
        public A2B_GPIOD_PIN_CONFIG sGPIOD7Config;
    }
}
