/*
 * Holds settings for two clock outputs as bytes, with matching output, inversion, pre-divider and
 * divider fields for each.
 */
namespace A2B.NodeProperties
{
    public struct A2B_AD242x_CLKOUT_CONFIG
    {
        public byte bClk1Out;
        public byte bClk1Inv;
        public byte bClk1PreDiv;
        public byte bClk1Div;
        public byte bClk2Out;
        public byte bClk2Inv;
        public byte bClk2PreDiv;
        public byte bClk2Div;
    }
}
