// Stand-in for the message texts of Analog.A2B.Common.Language (the A2B family's shared string
// resources, not served). Each text is the plain wording its name says.
namespace Analog.A2B.Common.Language
{
    public static class Resources
    {
        public const string ADC = "ADC";
        public const string ADDRESS = "Address";
        public const string ANALOGCONFIGURED = " is configured for analog audio.";
        public const string ARE_MAPPED_TO_SAME_I2C_ADDR = " are mapped to the same I2C address.";
        public const string BIT_ADDR_ = "Bit address ";
        public const string BIT_ADDR_0 = "Bit address 0";
        public const string BPR_IS_HOST_LPS_IS_DEST = "BPR is the host and LPS is the destination.";
        public const string CABLE_LENGTH_OVER = "Cable length is over the limit for ";
        public const string COLON = ": ";
        public const string CONFIGURATION_OF_MASTER_NODE = "Configuration of the master node";
        public const string CONFIGURATION_OF_NODE = "Configuration of node ";
        public const string CONFIGURE_SPREAD_SPECTRUM_OR_MODULATION = "Configure spread spectrum or modulation";
        public const string CROSSTALK_FIX_ALLOWED = "Crosstalk fix allowed";
        public const string DO_YOU_WANT_TO_CONFIGURE_SPREAD_SPECTRUM = "Do you want to configure spread spectrum?";
        public const string DTUNNEL_ENABLE_ON_SLAVES_WITH_PERIPHERAL = "Data tunnel is enabled on slaves with a peripheral: ";
        public const string ENABLED_WITH_SPI_SLAVE = " is enabled with an SPI slave.";
        public const string FIX_CONFIG = ". Fix the configuration?";
        public const string GDD = "GDD";
        public const string HAS_DUPLICATE_I2C_ADDRESS = " has a duplicate I2C address.";
        public const string HEX_FORMAT = "X2";
        public const string LCC_MODE_IS_HOST_LPS_IS_DEST = "LCC mode is the host and LPS is the destination.";
        public const string LPR_IS_HOST_LPS_IS_DEST = "LPR is the host and LPS is the destination.";
        public const string NODE = "Node ";
        public const string OVERRIDE_SELF_DISCOVERY = "Override self discovery";
        public const string SPI_CONFIGURED_AS_SALVE_WITH_PERIPHERAL = "SPI is configured as slave with a peripheral on node ";
        public const string SPI_NODE_NOT_ACCESSIBLE_FROM_DT = "SPI node is not accessible from the data tunnel: ";
        public const string WAIT = "Wait";
    }
}

namespace AnalogLanguage
{
    /// <summary>Stand-in for the host's menu texts.</summary>
    public static class Resources
    {
        public const string Copy = "Copy";
        public const string Cut = "Cut";
        public const string Delete = "Delete";
        public const string Paste = "Paste";
    }
}
