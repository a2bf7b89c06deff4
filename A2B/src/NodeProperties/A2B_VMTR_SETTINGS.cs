/*
 * Holds meter enable and interrupt enable bytes, two status bytes and seven min/max byte pairs,
 * oVtg0 to oVtg6, each copied by value with the outer struct.
 */
namespace A2B.NodeProperties
{
    public struct A2B_VMTR_VTG
    {
        public byte nVmin;
        public byte nVmax;
    };

    public struct A2B_VMTR_SETTINGS
    {
        public byte bVEN;
        public byte bIntEN;
        public byte nMxStat;
        public byte nMinStat;
        public A2B_VMTR_VTG oVtg0;
        public A2B_VMTR_VTG oVtg1;
        public A2B_VMTR_VTG oVtg2;
        public A2B_VMTR_VTG oVtg3;
        public A2B_VMTR_VTG oVtg4;
        public A2B_VMTR_VTG oVtg5;
        public A2B_VMTR_VTG oVtg6;
    }
}
