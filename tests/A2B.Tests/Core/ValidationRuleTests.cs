using System.Collections.Generic;
using A2B.utility;
using Xunit;

namespace A2B.Tests.Core
{
    public class ValidationRuleTests
    {
        // The rule table is rebuilt on every call, and a node's result is shown with its rule's
        // texts; a result whose key names no rule cannot be shown.
        [Fact]
        public void RuleTableRebuildsAndResultsTakeTheirRuleTexts()
        {
            ValidationDB.ValidationDBInit();
            int count = ValidationDB.NoderuleDB.Count;
            ValidationDB.ValidationDBInit();
            Assert.Equal(count, ValidationDB.NoderuleDB.Count);

            string key = ValidationDB.ruleIDDictionary[ValidationDB.phyRulesIDPrefix] + ValidationDB.ruleIdExtend4;
            var row = new ValdnResRepr(new nodevalidationRes { ruleKey = key, compliance = false, currentVal = 3 });
            Assert.Equal(ValidationDB.phyislotlenUserErrMsg, row.userErrMsg);
            Assert.Equal(ValidationDB.phyRuleCategory2, row.ruleCategory);
            Assert.Equal("ERROR", row.complianceVerbose);
            Assert.Equal(3, row.currentVal);

            Assert.Throws<KeyNotFoundException>(() => new ValdnResRepr(new nodevalidationRes()));
        }
    }
}
