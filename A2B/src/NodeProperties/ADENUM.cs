/*
 * Defines two enums: a pin function list numbered 0 to 28 with FUNC_NA as 0, and a GPIO mapping
 * with NA as 0.
 */
namespace A2B.NodeProperties
{
    public enum A2B_PIN_FUNCTION
    {
        FUNC_NA = 0,
        FUNC_RX0 = 1,
        FUNC_RX1 = 2,
        FUNC_RX2 = 3,
        FUNC_RX3 = 4,
        FUNC_TX0 = 5,
        FUNC_TX1 = 6,
        FUNC_TX2 = 7,
        FUNC_TX3 = 8,
        FUNC_PDM0 = 9,
        FUNC_PDM1 = 10,
        FUNC_GPIO = 11,
        FUNC_I2C = 12,
        FUNC_SPI_SLAVE = 13,
        FUNC_SPI_MASTER = 14,
        FUNC_SS0 = 15,
        FUNC_SS1 = 16,
        FUNC_SS2 = 17,
        FUNC_RR_STRB = 18,
        FUNC_PDM_CLK = 19,
        FUNC_MCLK_IN = 20,
        FUNC_I2C_ADDR1 = 21,
        FUNC_I2C_ADDR2 = 22,
        FUNC_I2C_CLKOUT1 = 23,
        FUNC_I2C_CLKOUT2 = 24,
        FUNC_PWM_CH1 = 25,
        FUNC_PWM_CH2 = 26,
        FUNC_PWM_CH3 = 27,
        FUNC_PWM_OE = 28,
    }

    /// <summary>
    /// Each value is the pin number plus one, so GPIO0 is 1 and GPIO3 is 4, which leaves 0 free for
    /// NA.
    /// </summary>
    public enum A2B_PIN_IO_MAPPING
    {
        NA = 0,
        GPIO0 = 1,
        GPIO1 = 2,
        GPIO2 = 3,
        GPIO3 = 4,
        GPIO4 = 5,
        GPIO5 = 6,
        GPIO6 = 7,
        GPIO7 = 8
    }
}
