/*
 * Groups input routing bytes: anti-alias filter settings, one filter enable per input 1 to 4, and,
 * for each of two ADC channels, an enable per input plus a filter enable.
 */
namespace A2B.NodeProperties
{
    public struct A2B_AD242x_INPUT_ROUTING_CONFIG
    {
        public byte bAntiAliasFilter;
        public byte bAntiAliasFilterInsertionLoss;
        public byte bAntiAliasFilterCutOffFreq;
        public byte bEnableInput1AntiAliasFilter;
        public byte bEnableInput2AntiAliasFilter;
        public byte bEnableInput3AntiAliasFilter;
        public byte bEnableInput4AntiAliasFilter;
        public byte bEnableCh1ADCInput1;
        public byte bEnableCh1ADCInput2;
        public byte bEnableCh1ADCInput3;
        public byte bEnableCh1ADCInput4;
        public byte bEnableCh2ADCInput1;
        public byte bEnableCh2ADCInput2;
        public byte bEnableCh2ADCInput3;
        public byte bEnableCh2ADCInput4;
        public byte bEnableCh1ADCFilter;
        public byte bEnableCh2ADCFilter;
    }
}
