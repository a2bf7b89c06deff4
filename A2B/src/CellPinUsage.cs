/*
 * Gives names to the byte codes that a GPIO pin's usage field can hold, in two families of nested
 * static classes. One family has a class per AD242x slave pin, and each of those pins gives codes
 * 3 and 4 its own meaning. The other has a class per AD243x pin, with only the three shared codes.
 * Nothing here holds state or runs. Every member is a compile-time byte constant, so it can also
 * serve as a switch case label.
 */
namespace A2B
{
    /// <summary>
    /// Pin usage codes of the AD242x slave GPIO pins, as stored in the bGPIOnPinUsage fields of the
    /// node export: 0 unused, 1 input, 2 output, 3 and 4 the pin's other functions. Constants, so
    /// both a cast and byte.Parse of their text give the code.
    /// </summary>
    public static class AD242X_SLAVE_SRC
    {
        /// <summary>
        /// SourceID and A242X only add levels to the path, so a full name reads
        /// AD242X_SLAVE_SRC.SourceID.A242X.GPIOn.PinUsage.Name, and moving a level changes every
        /// name that uses it.
        /// </summary>
        public static class SourceID
        {
            public static class A242X
            {
                /// <summary>
                /// Every pin repeats 0, 1 and 2 with the same meaning, so code that only tells
                /// unused, input and output apart gets the same result from any pin's class.
                /// </summary>
                public static class GPIO0
                {
                    public static class PinUsage
                    {
                        public const byte NA = 0;
                        public const byte Input = 1;
                        public const byte Output = 2;
                    }
                }
                /// <summary>
                /// From here on, a value of 3 names a different function on each pin. It is Clk1
                /// here, Clk2 on GPIO2, Audio_PDM on GPIO3 and I2SStrobe on GPIO4, so a stored 3
                /// can only be named through the class of the pin it was read for.
                /// </summary>
                public static class GPIO1
                {
                    public static class PinUsage
                    {
                        public const byte NA = 0;
                        public const byte Input = 1;
                        public const byte Output = 2;
                        public const byte Clk1 = 3;
                    }
                }
                public static class GPIO2
                {
                    public static class PinUsage
                    {
                        public const byte NA = 0;
                        public const byte Input = 1;
                        public const byte Output = 2;
                        public const byte Clk2 = 3;
                    }
                }
                public static class GPIO3
                {
                    public static class PinUsage
                    {
                        public const byte NA = 0;
                        public const byte Input = 1;
                        public const byte Output = 2;
                        public const byte Audio_PDM = 3;
                    }
                }
                public static class GPIO4
                {
                    public static class PinUsage
                    {
                        public const byte NA = 0;
                        public const byte Input = 1;
                        public const byte Output = 2;
                        public const byte I2SStrobe = 3;
                    }
                }
                /// <summary>
                /// GPIO5 and GPIO6 are the only pins with a code 4, RX0 and TX0; on every other pin
                /// 4 has no name here.
                /// </summary>
                public static class GPIO5
                {
                    public static class PinUsage
                    {
                        public const byte NA = 0;
                        public const byte Input = 1;
                        public const byte Output = 2;
                        public const byte Audio_PDM0 = 3;
                        public const byte RX0 = 4;
                    }
                }
                public static class GPIO6
                {
                    public static class PinUsage
                    {
                        public const byte NA = 0;
                        public const byte Input = 1;
                        public const byte Output = 2;
                        public const byte Audio_PDM1 = 3;
                        public const byte TX0 = 4;
                    }
                }
                /// <summary>
                /// GPIO7, like GPIO0, stops at 2, so a stored 3 or 4 for either pin matches no
                /// constant of its class.
                /// </summary>
                public static class GPIO7
                {
                    public static class PinUsage
                    {
                        public const byte NA = 0;
                        public const byte Input = 1;
                        public const byte Output = 2;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Pin configuration codes of the AD243x GPIO pins, as stored in the bGPIOnPinUsage fields.
    /// </summary>
    public static class A2B_PINCONFIG
    {
        /// <summary>
        /// Each AD243x class holds the same three values as the first three AD242x codes, so
        /// GP_INPUT and Input both equal 1 and can be compared directly. None of these classes
        /// names a 3 or a 4.
        /// </summary>
        public static class GPIO0_PINCFG
        {
            public const byte GP_UNUSED = 0;
            public const byte GP_INPUT = 1;
            public const byte GP_OUTPUT = 2;
        }
        public static class GPIO1_PINCFG
        {
            public const byte GP_UNUSED = 0;
            public const byte GP_INPUT = 1;
            public const byte GP_OUTPUT = 2;
        }
        public static class GPIO2_PINCFG
        {
            public const byte GP_UNUSED = 0;
            public const byte GP_INPUT = 1;
            public const byte GP_OUTPUT = 2;
        }
        public static class GPIO3_PINCFG
        {
            public const byte GP_UNUSED = 0;
            public const byte GP_INPUT = 1;
            public const byte GP_OUTPUT = 2;
        }
        public static class GPIO4_PINCFG
        {
            public const byte GP_UNUSED = 0;
            public const byte GP_INPUT = 1;
            public const byte GP_OUTPUT = 2;
        }
        public static class GPIO5_PINCFG
        {
            public const byte GP_UNUSED = 0;
            public const byte GP_INPUT = 1;
            public const byte GP_OUTPUT = 2;
        }
        public static class GPIO6_PINCFG
        {
            public const byte GP_UNUSED = 0;
            public const byte GP_INPUT = 1;
            public const byte GP_OUTPUT = 2;
        }
        /// <summary>
        /// Both families number their pins 0 to 7, giving eight classes each, and this is the last
        /// of them.
        /// </summary>
        public static class GPIO7_PINCFG
        {
            public const byte GP_UNUSED = 0;
            public const byte GP_INPUT = 1;
            public const byte GP_OUTPUT = 2;
        }
    }
}
