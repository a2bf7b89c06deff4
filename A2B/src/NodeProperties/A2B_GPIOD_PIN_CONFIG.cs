/*
 * Describes one pin's settings as two bytes and a mask array.
 */
namespace A2B.NodeProperties
{
    public struct A2B_GPIOD_PIN_CONFIG
    {
        public byte bGPIODistance;
        public byte bGPIOSignalInv;
        /// <summary>
        /// As an array field this starts null, and copies of the struct share the same array.
        /// </summary>
        public byte[] abBusPortMask;
    }
}
