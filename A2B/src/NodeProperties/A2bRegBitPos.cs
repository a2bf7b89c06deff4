/*
 * Holds the PINCFG register constants and a 12-bit mask with zero base; the static partial class
 * A2bRegBitPos merges with its other part, so its Serializable attribute covers both.
 */
namespace A2B.NodeProperties
{

    [System.Serializable]
    public static partial class A2bRegBitPos
    {
        public const uint MOD_A2B0_MASK = 0x0000_0FFF;
        public const uint MOD_A2B0_BASE = 0x00000000;
        public const uint REG_A2B0_PINCFG = 0x52;
        public const uint BITP_A2B_PINCFG_TXBLP = 0x02;
        public const uint BITM_A2B_PINCFG_TXBLP = 0x04;
        public const uint BITP_A2B_PINCFG_TXALP = 0x01;
        public const uint BITM_A2B_PINCFG_TXALP = 0x02;
        public const uint BITP_A2B_PINCFG_DRVSTR = 0x00;
        public const uint BITM_A2B_PINCFG_DRVSTR = 0x01;
        public const uint REG_A2B0_PINCFG_RESET = 0x01;

    }
}
