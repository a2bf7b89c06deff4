/*
 * Holds PWM config, frequency and blink bytes plus four 16-bit values, each 0 to 65535, for three
 * channels and output enable.
 */
using System;

namespace A2B.NodeProperties
{
    public struct A2B_PWM_SETTINGS
    {
        public byte nPwmCfg;
        public byte nPwmFreq;
        public byte nPwmBlink1;
        public byte nPwmBlink2;
        public UInt16 nPwm1Val;
        public UInt16 nPwm2Val;
        public UInt16 nPwm3Val;
        public UInt16 nPwmOEVal;
    }
}
