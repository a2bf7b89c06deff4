/*
 * Holds the catalogue of node validation rules and turns single check results into rows for a
 * validation panel. ValidationDBInit fills the shared static NoderuleDB with one metadata record
 * per rule, keyed by a rule ID made by appending an extension constant to a category prefix text
 * looked up in ruleIDDictionary. A check reports a nodevalidationRes carrying only pass or fail,
 * the expected and current values and that rule ID. ValdnResRepr joins such a result with the
 * stored metadata by looking the ID up in NoderuleDB. ValidationDBInit must therefore run before
 * any ValdnResRepr is built, and because it clears and refills both tables, running it again
 * replaces the entries instead of duplicating them.
 */
using System;
using System.Collections.Generic;

namespace A2B.utility
{
    /// <summary>
    /// Static description of one rule as stored in ValidationDB.NoderuleDB; one instance per rule
    /// ID, read by every result row that refers to that rule.
    /// </summary>
    public class nodeValidationInfo
    {
        public string userErrMsg;
        public string ruleName;
        public string ruleCategory;
        public string ruleID;
        /// <summary>
        /// Severity code read through ValdnResRepr.ruleSeverityverbose: 0 shows as error, 1 as
        /// warning, any other value as Unknown.
        /// </summary>
        public int ruleSeverity;
        /// <summary>
        /// ValidationDBInit never sets ruleTips, ruleAddtionalInfo or threshhold, so the entries it
        /// registers carry null, null and 0 into every ValdnResRepr built from them.
        /// </summary>
        public string ruleTips;
        public string ruleAddtionalInfo;
        public string ruleDescription;
        public int threshhold;
    }



    static public partial class ValidationDB
    {
        /// <summary>
        /// Rule metadata keyed by full rule ID; ValdnResRepr indexes it with a result's ruleKey, so
        /// the key stored in a result must match an ID here exactly, character for character.
        /// </summary>
        static public Dictionary<string, nodeValidationInfo> NoderuleDB = new Dictionary<string, nodeValidationInfo>();
        /// <summary>
        /// Maps each category prefix constant to the text that begins every rule ID in that
        /// category; it is filled before any rule so that the ID lookups in ValidationDBInit
        /// succeed.
        /// </summary>
        static public Dictionary<string, string> ruleIDDictionary = new Dictionary<string, string>();

        /// <summary>
        /// Rebuilds both tables from scratch in a fixed order: prefixes first, then the
        /// address-map, phy, aardvark and general rule groups.
        /// </summary>
        public static void ValidationDBInit ()
        {
            // Clearing first lets the method run more than once: Dictionary.Add throws
            // ArgumentException on an existing key, so a second call without these lines would
            // fail on the first prefix Add.
            NoderuleDB.Clear();
            ruleIDDictionary.Clear();
            
            // The first rule uses this instance; every later rule allocates a fresh one because
            // the dictionary keeps the reference, and reusing one object would leave all keys
            // pointing at the values written last.
            nodeValidationInfo nodeVldInfo = new nodeValidationInfo();

            // These must come before the rule blocks, whose ruleIDDictionary[...] lookups throw
            // KeyNotFoundException for any prefix not registered here.
            ruleIDDictionary.Add(aardvarkRulesIDPrefix, aardvarkRuleIDPrefixTxt);
            ruleIDDictionary.Add(addrMapRulesIDPrefix, addrMapRulesIDPrefixTxt);
            ruleIDDictionary.Add(generalRulesIDPrefix, generalRulesIDPrefixTxt);
            ruleIDDictionary.Add(phyRulesIDPrefix, phyRulesIDPrefixTxt);


            //Address mapping rules
            nodeVldInfo.ruleID = ruleIDDictionary[addrMapRulesIDPrefix] + ruleIdExtend1;
            // Address-map rules use the prefix key itself as their category, whereas the phy,
            // aardvark and general groups use separate category constants.
            nodeVldInfo.ruleCategory= addrMapRulesIDPrefix;
            nodeVldInfo.ruleName = addrmapmaxAddrCheckCat;
            nodeVldInfo.ruleSeverity = 1;
            nodeVldInfo.userErrMsg = addrMapRuleMaxAddrUserMsg;
            nodeVldInfo.ruleDescription = addrMapRuleMaxAddrRuleDescription;
            // Add throws ArgumentException if the ID already exists, so blocks within one group
            // need distinct ruleIdExtend values; the same extension can repeat across groups only
            // as long as their prefix texts differ.
            NoderuleDB.Add(nodeVldInfo.ruleID, nodeVldInfo);

            nodeVldInfo = new nodeValidationInfo();
            nodeVldInfo.ruleID = ruleIDDictionary[addrMapRulesIDPrefix] + ruleIdExtend2;
            nodeVldInfo.ruleCategory = addrMapRulesIDPrefix;
            nodeVldInfo.ruleName = addrmapDupChildCheckCat;
            nodeVldInfo.ruleSeverity = 1;
            nodeVldInfo.userErrMsg = addrMapRuleDupChildUserMsg;
            nodeVldInfo.ruleDescription = addrMapRuleDupChildRuleDescription;
            NoderuleDB.Add(nodeVldInfo.ruleID, nodeVldInfo);

            nodeVldInfo = new nodeValidationInfo();
            nodeVldInfo.ruleID = ruleIDDictionary[addrMapRulesIDPrefix] + ruleIdExtend3;
            nodeVldInfo.ruleCategory = addrMapRulesIDPrefix;
            nodeVldInfo.ruleName = addrmapADdrOverlapCheckCat;
            nodeVldInfo.ruleSeverity = 1;
            nodeVldInfo.userErrMsg = addrmapAddrOverlapUserMsg;
            nodeVldInfo.ruleDescription = addrmapAddrOverlapCheckDescription;
            NoderuleDB.Add(nodeVldInfo.ruleID, nodeVldInfo);

            nodeVldInfo = new nodeValidationInfo();
            nodeVldInfo.ruleID = ruleIDDictionary[addrMapRulesIDPrefix] + ruleIdExtend4;
            nodeVldInfo.ruleCategory = addrMapRulesIDPrefix;
            nodeVldInfo.ruleName = addrmapI2CRegAddrOverlapCheckCat;
            nodeVldInfo.ruleSeverity = 1;
            nodeVldInfo.userErrMsg = addrmapI2CRegAddrOverlapUserMsg;
            nodeVldInfo.ruleDescription = addrmapI2CRegAddrOverlapCheckDescription;
            NoderuleDB.Add(nodeVldInfo.ruleID, nodeVldInfo);

            nodeVldInfo = new nodeValidationInfo();
            nodeVldInfo.ruleID = ruleIDDictionary[addrMapRulesIDPrefix] + ruleIdExtend5;
            nodeVldInfo.ruleCategory = addrMapRulesIDPrefix;
            nodeVldInfo.ruleName = addrmapfullcheckCat;
            nodeVldInfo.ruleSeverity = 1;
            nodeVldInfo.userErrMsg = addrmapfullcheckUserMsg;
           
            nodeVldInfo.ruleDescription = addrmapfullcheckDescription;
            NoderuleDB.Add(nodeVldInfo.ruleID, nodeVldInfo);

            nodeVldInfo = new nodeValidationInfo();
            nodeVldInfo.ruleID = ruleIDDictionary[addrMapRulesIDPrefix] + ruleIdExtend6;
            nodeVldInfo.ruleCategory = addrMapRulesIDPrefix;
            // Shares its ruleName with the fourth address-map rule; names are not keys, so only
            // the ruleID has to be unique, and both entries show the same name in the panel.
            nodeVldInfo.ruleName = addrmapI2CRegAddrOverlapCheckCat;
            nodeVldInfo.ruleSeverity = 1;
            nodeVldInfo.userErrMsg = addrmapI2CRegAddrOverlap2UserMsg;
            nodeVldInfo.ruleDescription = addrmapI2CRegAddrOverlap2CheckDescription;
            NoderuleDB.Add(nodeVldInfo.ruleID, nodeVldInfo);

            nodeVldInfo = new nodeValidationInfo();
            nodeVldInfo.ruleID = ruleIDDictionary[addrMapRulesIDPrefix] + ruleIdExtend7;
            nodeVldInfo.ruleCategory = addrMapRulesIDPrefix;
            nodeVldInfo.ruleName = addrmapRule7CheckCat;
            nodeVldInfo.ruleSeverity = 1;
            nodeVldInfo.userErrMsg = addrmapRule7UserMsg;
            nodeVldInfo.ruleDescription = addrmapRule7CheckDescription;
            NoderuleDB.Add(nodeVldInfo.ruleID, nodeVldInfo);

            nodeVldInfo = new nodeValidationInfo();
            nodeVldInfo.ruleID = ruleIDDictionary[addrMapRulesIDPrefix] + ruleIdExtend8;
            nodeVldInfo.ruleCategory = addrMapRulesIDPrefix;
            nodeVldInfo.ruleName = addrmapRule8CheckCat;
            nodeVldInfo.ruleSeverity = 1;
            nodeVldInfo.userErrMsg = addrmapRule8UserMsg;
            nodeVldInfo.ruleDescription = addrmapRule8CheckDescription;
            NoderuleDB.Add(nodeVldInfo.ruleID, nodeVldInfo);

          

            //Phy rules
            nodeVldInfo = new nodeValidationInfo();
            // Phy rules register with severity 2, which ruleSeverityverbose renders as Unknown
            // rather than error or warning.
            nodeVldInfo.ruleID = ruleIDDictionary[phyRulesIDPrefix] + ruleIdExtend1;
            nodeVldInfo.ruleCategory = phyRuleCategory1;
            nodeVldInfo.ruleName = phyruleresetCheckCat;
            nodeVldInfo.ruleSeverity = 2;
            nodeVldInfo.userErrMsg = phyresethignUserMsg;
            // For this rule, and for the second, third and fifth phy rules, the description is the
            // same text as the user message.
            nodeVldInfo.ruleDescription = phyresethignUserMsg;
            NoderuleDB.Add(nodeVldInfo.ruleID, nodeVldInfo);

            nodeVldInfo = new nodeValidationInfo();
            nodeVldInfo.ruleID = ruleIDDictionary[phyRulesIDPrefix] + ruleIdExtend2;
            nodeVldInfo.ruleCategory = phyRuleCategory1;
            nodeVldInfo.ruleName = phyrulepllCheckCat;
            nodeVldInfo.ruleSeverity = 2;
            nodeVldInfo.userErrMsg = phypllhignUserErrMsg;
            nodeVldInfo.ruleDescription = phypllhignUserErrMsg;
            NoderuleDB.Add(nodeVldInfo.ruleID, nodeVldInfo);

            nodeVldInfo = new nodeValidationInfo();
            nodeVldInfo.ruleID = ruleIDDictionary[phyRulesIDPrefix] + ruleIdExtend3;
            nodeVldInfo.ruleCategory = phyRuleCategory1;
            nodeVldInfo.ruleName = physamplelenCheckCat;
            nodeVldInfo.ruleSeverity = 2;
            nodeVldInfo.userErrMsg = physamplelenUserErrMsg;
            nodeVldInfo.ruleDescription = physamplelenUserErrMsg;
            NoderuleDB.Add(nodeVldInfo.ruleID, nodeVldInfo);

            nodeVldInfo = new nodeValidationInfo();
            nodeVldInfo.ruleID = ruleIDDictionary[phyRulesIDPrefix] + ruleIdExtend4;
            nodeVldInfo.ruleCategory = phyRuleCategory2;
            nodeVldInfo.ruleName = phyislotlenCheckCat;
            nodeVldInfo.ruleSeverity = 2;
            nodeVldInfo.userErrMsg = phyislotlenUserErrMsg;
            nodeVldInfo.ruleDescription = phyislotlenRuleDescription;
            NoderuleDB.Add(nodeVldInfo.ruleID, nodeVldInfo);

            nodeVldInfo = new nodeValidationInfo();
            nodeVldInfo.ruleID = ruleIDDictionary[phyRulesIDPrefix] + ruleIdExtend5;
            nodeVldInfo.ruleCategory = phyRuleCategory2;
            // Reuses the ruleName of the second phy rule while keeping its own ID and message, so
            // the two rows differ only in ID and text.
            nodeVldInfo.ruleName = phyrulepllCheckCat;
            nodeVldInfo.ruleSeverity = 2;
            nodeVldInfo.userErrMsg = phyislotoffsetUserErrMsg;
            nodeVldInfo.ruleDescription = phyislotoffsetUserErrMsg;
            NoderuleDB.Add(nodeVldInfo.ruleID, nodeVldInfo);

            nodeVldInfo = new nodeValidationInfo();
            nodeVldInfo.ruleID = ruleIDDictionary[phyRulesIDPrefix] + ruleIdExtend6;
            nodeVldInfo.ruleCategory = phyRuleCategory2;
            nodeVldInfo.ruleName = phyRule6CheckCat;
            nodeVldInfo.ruleSeverity = 2;
            nodeVldInfo.userErrMsg = phyRule6UserErrMsg;
            nodeVldInfo.ruleDescription = phyRule6RuleDescription;
            NoderuleDB.Add(nodeVldInfo.ruleID, nodeVldInfo);

            //Aardvark rules
            nodeVldInfo = new nodeValidationInfo();
            // Aardvark rules use severity 2 except the push-pull connection rule, which uses 1 and
            // therefore appears as a warning.
            nodeVldInfo.ruleID = ruleIDDictionary[aardvarkRulesIDPrefix] + ruleIdExtend1;
            nodeVldInfo.ruleCategory = aardvarkRuleCategory;
            nodeVldInfo.ruleName = aardvarkruleBitrateCheckCat;
            nodeVldInfo.ruleSeverity = 2;
            nodeVldInfo.userErrMsg = aardvarkbitrateUserMsg;
            nodeVldInfo.ruleDescription = aardvarkbitrateRuleDescription;
            NoderuleDB.Add(nodeVldInfo.ruleID, nodeVldInfo);


            nodeVldInfo = new nodeValidationInfo();
            nodeVldInfo.ruleID = ruleIDDictionary[aardvarkRulesIDPrefix] + ruleIdExtend2;
            nodeVldInfo.ruleCategory = aardvarkRuleCategory;
            nodeVldInfo.ruleName = aardvarkpulluprCheckCat;
            nodeVldInfo.ruleSeverity = 2;
            nodeVldInfo.userErrMsg = aardvarkpulluprLowErrMsg;
            nodeVldInfo.ruleDescription = aardvarkpulluprRuleDescription;
            NoderuleDB.Add(nodeVldInfo.ruleID, nodeVldInfo);

            nodeVldInfo = new nodeValidationInfo();
            nodeVldInfo.ruleID = ruleIDDictionary[aardvarkRulesIDPrefix] + ruleIdExtend3;
            nodeVldInfo.ruleCategory = aardvarkRuleCategory;
            nodeVldInfo.ruleName = aardvarkpushpullCheckCat;
            nodeVldInfo.ruleSeverity = 1;
            nodeVldInfo.userErrMsg = aardvarkpushpullConnectionWarning;
            nodeVldInfo.ruleDescription = aardvarkpushpullRuleDescription;
            NoderuleDB.Add(nodeVldInfo.ruleID, nodeVldInfo);


            nodeVldInfo = new nodeValidationInfo();
            nodeVldInfo.ruleID = ruleIDDictionary[aardvarkRulesIDPrefix] + ruleIdExtend4;
            nodeVldInfo.ruleCategory = aardvarkRuleCategory;
            nodeVldInfo.ruleName = aardvarkriGPIOCheckCat;
            nodeVldInfo.ruleSeverity = 2;
            nodeVldInfo.userErrMsg = aardvarkriGPIOErrmsg;
            nodeVldInfo.ruleDescription = aardvarkriGPIORuleDescription;
            NoderuleDB.Add(nodeVldInfo.ruleID, nodeVldInfo);


            // General rules
            nodeVldInfo = new nodeValidationInfo();
            // All three general rules use severity 1, so they appear as warnings in the panel.
            nodeVldInfo.ruleID = ruleIDDictionary[generalRulesIDPrefix] + ruleIdExtend1;
            nodeVldInfo.ruleCategory = generalRuleCategory;
            nodeVldInfo.ruleName = generalRuleDupChildName;
            nodeVldInfo.ruleSeverity = 1;
            nodeVldInfo.userErrMsg = generalRuleDupChildMsg;
            nodeVldInfo.ruleDescription = generalRuleDupChildDescription;
            NoderuleDB.Add(nodeVldInfo.ruleID, nodeVldInfo);

            nodeVldInfo = new nodeValidationInfo();
            nodeVldInfo.ruleID = ruleIDDictionary[generalRulesIDPrefix] + ruleIdExtend2;
            nodeVldInfo.ruleCategory = generalRuleCategory;
            nodeVldInfo.ruleName = generalRuleI2CConflictName;
            nodeVldInfo.ruleSeverity = 1;
            nodeVldInfo.userErrMsg = generalRuleI2CConflictMsg;
            nodeVldInfo.ruleDescription = generalRuleI2CConflictDescription;
            NoderuleDB.Add(nodeVldInfo.ruleID, nodeVldInfo);

            nodeVldInfo = new nodeValidationInfo();
            nodeVldInfo.ruleID = ruleIDDictionary[generalRulesIDPrefix] + ruleIdExtend3;
            nodeVldInfo.ruleCategory = generalRuleCategory;
            nodeVldInfo.ruleName = generalRuleDupGPIOName;
            nodeVldInfo.ruleSeverity = 1;
            nodeVldInfo.userErrMsg = generalRuleDupGPIOMsg;
            nodeVldInfo.ruleDescription = generalRuleDupGPIORuleDescription;
            NoderuleDB.Add(nodeVldInfo.ruleID, nodeVldInfo);


        }

    }




    /// <summary>
    /// Node validation information, class version for representation
    /// </summary>
    [Serializable]
    public class nodevalidationRes
    {
        /// <summary>
        /// A new result starts non-compliant, with expected and current at 0 and ruleKey
        /// "defaultKey", until the check fills in its values.
        /// </summary>
        private bool compl = false;
        private string key = "defaultKey";
        private int expected = 0;
        private int current = 0;
        public bool compliance { get { return compl; } set { compl = value; } }
        /// <summary>
        /// Must equal a key in ValidationDB.NoderuleDB, otherwise constructing a ValdnResRepr from
        /// this result throws.
        /// </summary>
        public string ruleKey { get { return key; } set { key = value; } }
        public int expectedVal { get { return expected; } set { expected = value; } }
        public int currentVal { get { return current; } set { current = value; } }
        /// <summary>
        /// Leaves every field at its initializer default; callers set the properties afterwards.
        /// </summary>
        public nodevalidationRes()
        {

        }
    }

    /// <summary>
    /// Node validation information output for validation panel view
    /// </summary>
    [Serializable]
    public class ValdnResRepr
    {
        private bool compl = false;
        private int expected = 0;
        private int current = 0;
        private string errMsg;
        private string description;
        private string name;
        private string category;
        private string id;
        /// <summary>
        /// Starts at -1, which ruleSeverityverbose renders as Unknown, until the constructor copies
        /// the rule's severity over it.
        /// </summary>
        private int severity=-1;
        private string tips;
        private string addtionalInfo;
        private int thresholdVal;

        public bool compliance { get { return compl; } set { compl = value; } }

        public int expectedVal { get => this.expected; set => this.expected = value; }
        public int currentVal { get => this.current; set => this.current = value; }
        public string userErrMsg { get => this.errMsg; set => this.errMsg = value; }
        public string ruleDescription { get => this.description; set => this.description = value; }
        public string ruleName { get => this.name; set => this.name = value; }
        public string ruleCategory { get => this.category; set => this.category = value; }
        public string ruleID { get => this.id; set => this.id = value; }
        public int ruleSeverity { get => this.severity; set => this.severity = value; }


        /// <summary>
        /// Worked values: a general rule with severity 1 gives "warning", a phy rule with severity
        /// 2 gives "Unknown", and 0 gives "error".
        /// </summary>
        public string ruleSeverityverbose
        {
            get
            {
                if (ruleSeverity == 0)
                {
                    return "error";
                }
                else if (ruleSeverity == 1)
                {
                    return "warning";
                }
                else
                {
                    return "Unknown";
                }
            }
            // Assigned values are discarded; the text is always derived from ruleSeverity on read.
            set
            {

            }
        }

        public string ruleTips { get => this.tips; set => this.tips = value; }
        public string ruleAddtionalInfo { get => this.addtionalInfo; set => this.addtionalInfo = value; }
        public int threshhold { get => this.thresholdVal; set => this.thresholdVal = value; }

        /// <summary>
        /// Derived from compliance alone, not from severity, so a failed rule of severity 1 still
        /// reads ERROR and a passed one reads PASS.
        /// </summary>
        public string complianceVerbose
        {
            get
            {
                if (compliance == true)
                {
                    return "PASS";
                }
                else
                {
                    return "ERROR";
                }
            }
            // Assigned values are discarded; the text is always recomputed from compliance.
            set
            {

            }
        }


        /// <summary>
        /// Copies the three measured values from the result, then fills every rule field from
        /// NoderuleDB[res.ruleKey]. The indexer throws KeyNotFoundException if ValidationDBInit has
        /// not run or the key is absent, and ArgumentNullException if ruleKey is null; a null res
        /// fails on the first line.
        /// </summary>
        public ValdnResRepr(nodevalidationRes res)
        {
            compliance = res.compliance;
            expectedVal = res.expectedVal;
            currentVal = res.currentVal;
            // Values are copied at construction, so later changes to the rule entry, or a rebuild
            // of NoderuleDB, do not alter a row that already exists.
            userErrMsg = ValidationDB.NoderuleDB[res.ruleKey].userErrMsg;
            ruleDescription = ValidationDB.NoderuleDB[res.ruleKey].ruleDescription;
            ruleName = ValidationDB.NoderuleDB[res.ruleKey].ruleName;
            ruleCategory = ValidationDB.NoderuleDB[res.ruleKey].ruleCategory;
            ruleID = ValidationDB.NoderuleDB[res.ruleKey].ruleID;
            ruleSeverity = ValidationDB.NoderuleDB[res.ruleKey].ruleSeverity;
            ruleTips = ValidationDB.NoderuleDB[res.ruleKey].ruleTips;
            ruleAddtionalInfo = ValidationDB.NoderuleDB[res.ruleKey].ruleAddtionalInfo;
            threshhold = ValidationDB.NoderuleDB[res.ruleKey].threshhold;
        }
    }

}
