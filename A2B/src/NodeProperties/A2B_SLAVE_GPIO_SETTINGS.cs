/*
 * Same layout as the master GPIO settings, but built from the slave pin mux, interrupt and output
 * structs, which number pins 0 to 7.
 */
namespace A2B.NodeProperties
{
    public struct A2B_SLAVE_GPIO_SETTINGS
    {
        public A2B_SLAVE_PIN_MUX_SETTINGS sPinMuxSettings;
        public A2B_SLAVE_INPUTPIN_INTERRUPT_CONFIG sPinIntConfig;
        public A2B_SLAVE_OUTPIN_CONFIG sOutPinVal;
        public byte bHighDriveStrength;
        public byte bIRQInv;
        public byte bIRQTriState;
    }
}
