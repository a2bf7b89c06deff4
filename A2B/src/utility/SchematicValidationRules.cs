/*
 * Registers the rules that the schematic checks report their results against. Constants in
 * ADI_A2B_SharedObjects give three group keys and the rule numbers used inside those groups.
 * SchematicRulesInit first maps each group key to its ID text in ValidationDB.ruleIDDictionary. It
 * then enters one nodeValidationInfo per rule into NoderuleDB through AddSchematicRule. That order
 * is required, because AddSchematicRule reads the group's ID text to build each rule's key. The
 * numbers are strings, so a key is formed by joining text, not by arithmetic.
 */
using A2B.NodeProperties;

namespace A2B.NodeProperties
{
    /// <summary>
    /// Rule keys of the schematic checks (schematicValidation): a group key of
    /// ValidationDB.ruleIDDictionary, and the number of the rule within its group. A result's key is
    /// the group's ID text followed by the number, the same form as the rules of ValidationDBInit.
    /// </summary>
    public partial class ADI_A2B_SharedObjects
    {
        // Rule groups.
        public const string RULE_ID_DT_1 = "Network Setup";
        /// <summary>
        /// Group key of the link limit rules. Its rules use the numbers 1, 2 and 8 from the shared
        /// constants below, and 4, 5 and 6 from RULE_ID_SLV_ATTCH and the two named constants after
        /// it.
        /// </summary>
        public const string RULE_ID_LINK_CONSTARINT_1 = "Link Constraints";
        /// <summary>
        /// Group key of the stream rules. They use the numbers 1, 2, 3, 8 and 9 from the shared
        /// constants, and 4, 5 and 6 from the last three named constants.
        /// </summary>
        public const string RULE_ID_DATA_STREAM = "Data Streams";

        // Rule numbers. The checks read rules 4 to 6 of the link group and 1 to 8 of the stream
        // group by number, so the named rules take those numbers.
        public const string RULE_ID_1 = "1";
        /// <summary>
        /// Shared numbers: one constant is reused in several groups. Example: RULE_ID_1 becomes
        /// NETWORK_1, LINK_1 or STREAM_1 depending on the group passed with it, so a number alone
        /// never identifies a rule.
        /// </summary>
        public const string RULE_ID_2 = "2";
        public const string RULE_ID_3 = "3";
        public const string RULE_ID_8 = "8";
        public const string RULE_ID_9 = "9";
        /// <summary>
        /// From here on the named constants repeat the numbers 4, 5 and 6: the first three serve
        /// the link group and the last three the stream group. LINK_4 and STREAM_4 stay distinct
        /// only because AddSchematicRule puts the group's ID text in front, so pairing one of these
        /// with the wrong group files the rule under another group's key.
        /// </summary>
        public const string RULE_ID_SLV_ATTCH = "4";
        public const string RULE_ID_2429_DS_UPLINK_CANCEL = "5";
        public const string RULE_ID_2429_DS_DHOST_CANCEL = "6";
        public const string RULE_ID_RXSRC_TX_STRM_WIDTH = "4";
        public const string RULE_ID_RXSRC_TX_STRM_SMPRT = "5";
        public const string RULE_ID_RXSINK_TX_STRM_SMPRT = "6";
    }
}

namespace A2B.utility
{
    /// <summary>
    /// The schematic checks' rules in the rule tables, so that the report and the node indicators
    /// can show each result that schematicValidation records.
    /// </summary>
    static public partial class ValidationDB
    {
        /// <summary>
        /// Enters the three rule groups of the schematic checks and their rules. Runs after
        /// ValidationDBInit, which empties both tables.
        /// </summary>
        public static void SchematicRulesInit()
        {
            // Group key to ID text. These three entries must be in place before the
            // AddSchematicRule calls below, which read the ID text through the indexer.
            ruleIDDictionary.Add(ADI_A2B_SharedObjects.RULE_ID_DT_1, "NETWORK_");
            ruleIDDictionary.Add(ADI_A2B_SharedObjects.RULE_ID_LINK_CONSTARINT_1, "LINK_");
            ruleIDDictionary.Add(ADI_A2B_SharedObjects.RULE_ID_DATA_STREAM, "STREAM_");

            // One key can serve two checks (for example the data tunnel check and the cable check
            // both record rule 1 of the network group), so such rules name both.
            AddSchematicRule(ADI_A2B_SharedObjects.RULE_ID_DT_1, ADI_A2B_SharedObjects.RULE_ID_1, "Data Tunnel / Cable Length",
                "A slave with an SPI peripheral has the data tunnel off, or a slave's A-side cable is longer than one cable may be.",
                "A slave with an SPI peripheral needs the data tunnel, and each A-side cable must stay within the length limit of one cable.");
            // Each call passes the group key, the rule number, the rule name, the message shown
            // when the check fails, and the description of what the rule requires. The network
            // group's keys come out as NETWORK_1, NETWORK_2, NETWORK_8 and NETWORK_9.
            AddSchematicRule(ADI_A2B_SharedObjects.RULE_ID_DT_1, ADI_A2B_SharedObjects.RULE_ID_2, "SPI Mode / Total Cable Length",
                "A slave with an SPI peripheral is not set up as SPI master, or the cables of the network are longer than the limit.",
                "A slave with an SPI peripheral must be SPI master, and the summed cable length must stay within the limit.");
            AddSchematicRule(ADI_A2B_SharedObjects.RULE_ID_DT_1, ADI_A2B_SharedObjects.RULE_ID_8, "SPI Access / I2C Address Clash",
                "The master's SPI node cannot be reached from the data tunnel, or two peripherals of a node share an I2C address.",
                "The master's SPI must be reachable from the data tunnel, and the peripherals of a node must have different I2C addresses.");
            AddSchematicRule(ADI_A2B_SharedObjects.RULE_ID_DT_1, ADI_A2B_SharedObjects.RULE_ID_9, "Spread Spectrum",
                "The spread spectrum settings of this node differ from the rest of the network.",
                "All nodes must share one spread spectrum setting.");

            // Link group: LINK_1, LINK_2 and LINK_8 come first, then LINK_4 to LINK_6 from the
            // named constants.
            AddSchematicRule(ADI_A2B_SharedObjects.RULE_ID_LINK_CONSTARINT_1, ADI_A2B_SharedObjects.RULE_ID_1, "Slave Count",
                "An AD2429 master has more than two slaves.", "An AD2429 master takes at most two slaves.");
            AddSchematicRule(ADI_A2B_SharedObjects.RULE_ID_LINK_CONSTARINT_1, ADI_A2B_SharedObjects.RULE_ID_2, "Upstream Slots",
                "An AD2429 master has more than four upstream slots.", "An AD2429 master takes at most four upstream slots.");
            AddSchematicRule(ADI_A2B_SharedObjects.RULE_ID_LINK_CONSTARINT_1, ADI_A2B_SharedObjects.RULE_ID_8, "Downstream Slots",
                "An AD2429 master has more than two downstream slots.", "An AD2429 master takes at most two downstream slots.");
            AddSchematicRule(ADI_A2B_SharedObjects.RULE_ID_LINK_CONSTARINT_1, ADI_A2B_SharedObjects.RULE_ID_SLV_ATTCH, "Slave Attachment",
                "This slave part cannot be attached to this master.",
                "An AD2429 master takes only AD2420 and AD2426 to AD2429 slaves, and an AD2420 slave needs an AD2428 or AD2429 master.");
            AddSchematicRule(ADI_A2B_SharedObjects.RULE_ID_LINK_CONSTARINT_1, ADI_A2B_SharedObjects.RULE_ID_2429_DS_UPLINK_CANCEL, "Local Upstream Slots",
                "An AD2420 slave has more than two local upstream slots.", "An AD2420 slave takes at most two local upstream slots.");
            AddSchematicRule(ADI_A2B_SharedObjects.RULE_ID_LINK_CONSTARINT_1, ADI_A2B_SharedObjects.RULE_ID_2429_DS_DHOST_CANCEL, "Local Downstream Slots",
                "An AD2420 slave has local downstream slots or downstream masks set.",
                "An AD2420 slave takes no local downstream slots and no downstream masks.");

            // Stream group: STREAM_1 to STREAM_3, then STREAM_4 to STREAM_6 from the named
            // constants, then STREAM_8 and STREAM_9. The call order does not affect lookups, since
            // each rule is filed under its own key.
            AddSchematicRule(ADI_A2B_SharedObjects.RULE_ID_DATA_STREAM, ADI_A2B_SharedObjects.RULE_ID_1, "Source Stream Port",
                "The node sources streams but neither its I2S receive nor its PDM input is on.",
                "A node that sources streams needs its I2S receive or PDM input.");
            AddSchematicRule(ADI_A2B_SharedObjects.RULE_ID_DATA_STREAM, ADI_A2B_SharedObjects.RULE_ID_2, "Sink Stream Port",
                "The node sinks streams but its I2S transmit is off.", "A node that sinks streams needs its I2S transmit.");
            AddSchematicRule(ADI_A2B_SharedObjects.RULE_ID_DATA_STREAM, ADI_A2B_SharedObjects.RULE_ID_3, "Sink Stream Width",
                "A sink stream is wider than the node's TDM slot width.", "Each sink stream must fit the TDM slot width.");
            AddSchematicRule(ADI_A2B_SharedObjects.RULE_ID_DATA_STREAM, ADI_A2B_SharedObjects.RULE_ID_RXSRC_TX_STRM_WIDTH, "Source Stream Width",
                "A source stream is wider than the node's TDM slot width.", "Each source stream must fit the TDM slot width.");
            AddSchematicRule(ADI_A2B_SharedObjects.RULE_ID_DATA_STREAM, ADI_A2B_SharedObjects.RULE_ID_RXSRC_TX_STRM_SMPRT, "Source Sampling Rate",
                "The source streams of the node have different sampling rates.", "The source streams of a node must share one sampling rate.");
            AddSchematicRule(ADI_A2B_SharedObjects.RULE_ID_DATA_STREAM, ADI_A2B_SharedObjects.RULE_ID_RXSINK_TX_STRM_SMPRT, "Sink Sampling Rate",
                "The sink streams of the node have different sampling rates.", "The sink streams of a node must share one sampling rate.");
            AddSchematicRule(ADI_A2B_SharedObjects.RULE_ID_DATA_STREAM, ADI_A2B_SharedObjects.RULE_ID_8, "Receive Slots",
                "The node receives more slots than its frame buffer holds.", "The received slots must fit the frame buffer.");
            AddSchematicRule(ADI_A2B_SharedObjects.RULE_ID_DATA_STREAM, ADI_A2B_SharedObjects.RULE_ID_9, "Transmit Slots",
                "The node transmits more slots than its frame buffer holds.", "The transmitted slots must fit the frame buffer.");
        }

        /// <summary>
        /// Builds one rule record and files it in NoderuleDB under the group's ID text followed by
        /// the number. Example: RULE_ID_DATA_STREAM with RULE_ID_RXSRC_TX_STRM_WIDTH ("4") gives
        /// STREAM_4. Every schematic rule gets severity 1 here.
        /// </summary>
        private static void AddSchematicRule(string group, string number, string name, string userMsg, string description)
        {
            nodeValidationInfo nodeVldInfo = new nodeValidationInfo();
            nodeVldInfo.ruleID = ruleIDDictionary[group] + number;
            // The category keeps the readable group key, such as Data Streams, while the ID
            // carries the short ID text.
            nodeVldInfo.ruleCategory = group;
            nodeVldInfo.ruleName = name;
            nodeVldInfo.ruleSeverity = 1;
            nodeVldInfo.userErrMsg = userMsg;
            nodeVldInfo.ruleDescription = description;
            // The table key and the record's ruleID are the same string, so a record found by key
            // reports the key it was filed under.
            NoderuleDB.Add(nodeVldInfo.ruleID, nodeVldInfo);
        }
    }
}
