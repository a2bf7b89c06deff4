/*
 * Defines, as constants only, the rule groups, rule numbers and display texts of the node
 * validation rules; nothing here runs. Code that fills the rule tables pairs a group key with its
 * ID text and joins that text with a number to form the rule ID. It stores a name, a message and a
 * description with each ID. Keeping the texts here lets the table setup and any code that reports
 * a rule share one spelling of each string.
 */
namespace A2B.utility
{
    /// <summary>
    /// Names and texts of the node validation rules that ValidationDBInit enters in NoderuleDB.
    /// A rule's ID is its group's ID text followed by its number.
    /// </summary>
    static public partial class ValidationDB
    {
        // Rule groups: the key of ruleIDDictionary and the ID text it stands for.
        public const string aardvarkRulesIDPrefix = "Aardvark";
        /// <summary>
        /// Each group key is followed by its ID text. Example: the address map group with
        /// ruleIdExtend3 gives the rule ID ADDRMAP_3, and the physical layer group with
        /// ruleIdExtend6 gives PHY_6.
        /// </summary>
        public const string aardvarkRuleIDPrefixTxt = "AARDVARK_";
        public const string addrMapRulesIDPrefix = "Address Map";
        public const string addrMapRulesIDPrefixTxt = "ADDRMAP_";
        public const string generalRulesIDPrefix = "General";
        public const string generalRulesIDPrefixTxt = "GENERAL_";
        public const string phyRulesIDPrefix = "Physical Layer";
        public const string phyRulesIDPrefixTxt = "PHY_";

        // Rule numbers within a group.
        public const string ruleIdExtend1 = "1";
        public const string ruleIdExtend2 = "2";
        public const string ruleIdExtend3 = "3";
        public const string ruleIdExtend4 = "4";
        public const string ruleIdExtend5 = "5";
        public const string ruleIdExtend6 = "6";
        public const string ruleIdExtend7 = "7";
        public const string ruleIdExtend8 = "8";

        // Categories.
        public const string aardvarkRuleCategory = "Aardvark Adapter";
        public const string generalRuleCategory = "General";
        public const string phyRuleCategory1 = "Physical Layer: Clock and Reset";
        public const string phyRuleCategory2 = "Physical Layer: I2S Slots";

        // Address map rules.
        public const string addrmapmaxAddrCheckCat = "Maximum I2C Address";
        public const string addrMapRuleMaxAddrUserMsg = "The I2C address is above the highest 7-bit address.";
        public const string addrMapRuleMaxAddrRuleDescription = "Each I2C address must fit in 7 bits.";
        public const string addrmapDupChildCheckCat = "Duplicate Peripheral Address";
        public const string addrMapRuleDupChildUserMsg = "Two peripherals of this node have the same I2C address.";
        public const string addrMapRuleDupChildRuleDescription = "The peripherals of a node must have different I2C addresses.";
        public const string addrmapADdrOverlapCheckCat = "Address Overlap";
        public const string addrmapAddrOverlapUserMsg = "A peripheral address is the same as the node's own I2C address.";
        public const string addrmapAddrOverlapCheckDescription = "A peripheral must not use the node's own I2C address.";
        public const string addrmapI2CRegAddrOverlapCheckCat = "I2C Register Address Overlap";
        public const string addrmapI2CRegAddrOverlapUserMsg = "A peripheral address is the same as the bus address.";
        public const string addrmapI2CRegAddrOverlapCheckDescription = "A peripheral must not use the bus address.";
        public const string addrmapI2CRegAddrOverlap2UserMsg = "The master and the bus use the same I2C address.";
        public const string addrmapI2CRegAddrOverlap2CheckDescription = "The master address and the bus address must differ.";
        public const string addrmapfullcheckCat = "Address Map Full";
        public const string addrmapfullcheckUserMsg = "No free I2C address is left for this peripheral.";
        public const string addrmapfullcheckDescription = "Every peripheral needs a free I2C address.";
        public const string addrmapRule7CheckCat = "Reserved I2C Address";
        public const string addrmapRule7UserMsg = "A peripheral uses a reserved I2C address.";
        public const string addrmapRule7CheckDescription = "Peripherals must not use the reserved I2C addresses.";
        public const string addrmapRule8CheckCat = "Peripheral Address Missing";
        public const string addrmapRule8UserMsg = "A peripheral has no I2C address.";
        public const string addrmapRule8CheckDescription = "Every I2C peripheral must have an address.";

        // Physical layer rules.
        public const string phyruleresetCheckCat = "Reset Timing";
        public const string phyresethignUserMsg = "The reset is held high for too short a time.";
        public const string phyrulepllCheckCat = "PLL";
        public const string phypllhignUserErrMsg = "The PLL setting does not match the SYNC rate.";
        public const string physamplelenCheckCat = "Sample Length";
        public const string physamplelenUserErrMsg = "The sample length does not fit the slot size.";
        public const string phyislotlenCheckCat = "I2S Slot Length";
        public const string phyislotlenUserErrMsg = "The I2S slot length is too short for the data width.";
        public const string phyislotlenRuleDescription = "The I2S slot must hold the full data width.";
        public const string phyislotoffsetUserErrMsg = "The I2S slot offset is out of range.";
        public const string phyRule6CheckCat = "I2S Channel Count";
        public const string phyRule6UserErrMsg = "More I2S channels are used than the TDM mode has.";
        public const string phyRule6RuleDescription = "The channels used must fit the TDM mode.";

        // Aardvark rules.
        public const string aardvarkruleBitrateCheckCat = "Bit Rate";
        public const string aardvarkbitrateUserMsg = "The Aardvark bit rate is above the I2C rate of the master.";
        public const string aardvarkbitrateRuleDescription = "The Aardvark bit rate must not exceed the master's I2C rate.";
        public const string aardvarkpulluprCheckCat = "Pull-up Resistors";
        public const string aardvarkpulluprLowErrMsg = "The pull-up resistors are off.";
        public const string aardvarkpulluprRuleDescription = "The I2C lines need pull-up resistors.";
        public const string aardvarkpushpullCheckCat = "Push-Pull Connection";
        public const string aardvarkpushpullConnectionWarning = "A push-pull output is connected to the I2C bus.";
        public const string aardvarkpushpullRuleDescription = "The I2C lines must be open-drain.";
        public const string aardvarkriGPIOCheckCat = "Interrupt GPIO";
        public const string aardvarkriGPIOErrmsg = "The interrupt GPIO is not set.";
        public const string aardvarkriGPIORuleDescription = "The master interrupt needs a GPIO of the adapter.";

        // General rules.
        public const string generalRuleDupChildName = "Duplicate Node Name";
        public const string generalRuleDupChildMsg = "Two nodes have the same name.";
        public const string generalRuleDupChildDescription = "Every node must have its own name.";
        public const string generalRuleI2CConflictName = "I2C Address Conflict";
        public const string generalRuleI2CConflictMsg = "Two devices on the bus have the same I2C address.";
        public const string generalRuleI2CConflictDescription = "Every device on the bus must have its own I2C address.";
        public const string generalRuleDupGPIOName = "Duplicate GPIO";
        public const string generalRuleDupGPIOMsg = "One GPIO is assigned to two functions.";
        public const string generalRuleDupGPIORuleDescription = "Every GPIO may serve one function only.";
    }
}
