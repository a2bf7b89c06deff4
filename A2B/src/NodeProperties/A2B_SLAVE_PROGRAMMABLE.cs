/*
 * Holds four register bytes; it is the only struct in these files marked Serializable.
 */
using System;

namespace A2B.NodeProperties
{
    [Serializable]
    public struct A2B_SLAVE_PROGRAMMABLE
    {
        public byte nI2SReg;
        public byte nRateReg;
        public byte nPinConfigReg;
        public byte nGpioDConfigReg;
    }
}
