/*
 * Bundles the master pin mux, input interrupt and output value structs with three byte flags for
 * drive strength, IRQ inversion and IRQ tri-state.
 */
namespace A2B.NodeProperties
{
    public struct A2B_MASTER_GPIO_SETTINGS
    {
        public A2B_MASTER_PIN_MUX_SETTINGS sPinMuxSettings;
        public A2B_MASTER_INPUTPIN_INTERRUPT_CONFIG sPinIntConfig;
        public A2B_MASTER_OUTPIN_CONFIG sOutPinVal;
        public byte bHighDriveStrength;
        public byte bIRQInv;
        public byte bIRQTriState;
    }
}
