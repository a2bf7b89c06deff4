/*
 * Runs the IC's schematicValidation on graphs built by TestNetwork while MessageBoxAnswerer counts
 * the boxes it raises. Each test then checks the validationRes entries left on the nodes and, when
 * a rule is broken, the report window stored in ADI_A2B_SharedObjects.report and the data sources
 * bound to it. Cable lengths are chosen on either side of the checked limits, so one value passes
 * and the other fails.
 */
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using A2B.NodeProperties;
using A2B.utility;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace A2B.Tests.UtilityWindows
{
    /// <summary>
    /// Validate and view the report: the checks the IC runs on the graph, the rule tables, and the
    /// report window the IC opens when a rule is broken.
    /// </summary>
    [Collection("UtilityWindows")]
    public class ValidationReportTests
    {
        /// <summary>
        /// A 20 m slave cable breaks a rule where 15 m in the next test does not; one box is raised
        /// across the check and the display together.
        /// </summary>
        [Fact]
        public void BrokenRuleIsListedInTheReport()
        {
            ArrayList graph = TestNetwork.Chains(new float[] { 4, 20 });
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                Assert.True(schematicValidation.CheckForInconsistentSettings(graph));
                schematicValidation.dispValidationReport("net");
                Assert.Single(boxes.Captions);
            }

            // The display stores the window it opened in the shared report, which the finally
            // closes even if an assertion fails.
            MSReportGen report = ADI_A2B_SharedObjects.report;
            Assert.NotNull(report);
            try
            {
                // Select the second slave: index 0 is the master, index k is slave k-1.
                ComboBox nodes = (ComboBox)report.Controls.Find("cmbBxNodes", true).Single();
                nodes.SelectedIndex = 2;
                ReportViewer viewer = report.Controls.OfType<ReportViewer>().Single();
                // The first data source holds the selected node's results, so its one
                // non-compliant row is the broken rule.
                IList rows = ((BindingSource)viewer.LocalReport.DataSources[0].Value).List;
                ValdnResRepr broken = rows.Cast<ValdnResRepr>().Single(r => !r.compliance);
                Assert.Equal("NETWORK_1", broken.ruleID);
                Assert.Equal("Data Tunnel / Cable Length", broken.ruleName);

                IList summary = ((BindingSource)viewer.LocalReport.DataSources[3].Value).List;
                // The summary has three indicators, and the single violation is counted in the
                // last of them.
                Assert.Equal(new[] { 0, 0, 1 }, summary.Cast<IndicatorRepr>().Select(r => r.numberOfViolations));
            }
            finally
            {
                report.Close();
            }
        }

        [Fact]
        public void CleanNetworkBreaksNoRuleAndOpensNoReport()
        {
            // At 15 m nothing is broken, so no box is shown and report keeps the null that Chains
            // set.
            ArrayList graph = TestNetwork.Chains(new float[] { 4, 15 });
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                Assert.True(schematicValidation.CheckForInconsistentSettings(graph));
                schematicValidation.dispValidationReport("net");
                Assert.Empty(boxes.Captions);
            }
            Assert.Null(ADI_A2B_SharedObjects.report);
            // Each node must have results and every one must comply; the rule key is the failure
            // message, naming the rule that failed.
            Assert.All(graph.OfType<ADI_A2B_NODE>(), n => Assert.NotEmpty(n.validationRes));
            Assert.All(graph.OfType<ADI_A2B_NODE>().SelectMany(n => n.validationRes), r => Assert.True(r.compliance, r.ruleKey));
        }

        [Fact]
        public void EachMasterIsHeldToItsOwnCableTotal()
        {
            // 28 m per chain passes the 40 m limit; the two chains together would not.
            ArrayList graph = TestNetwork.Chains(new float[] { 14, 14 }, new float[] { 14, 14 });
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                Assert.True(schematicValidation.CheckForInconsistentSettings(graph));
                Assert.Empty(boxes.Captions);
            }
            // Each chain is 28 m against its own total, so Master1 passes NETWORK_2 even though
            // both chains together are 56 m.
            Assert.True(TestNetwork.Find(graph, "Master1").validationRes.Single(r => r.ruleKey == "NETWORK_2").compliance);
        }

        [Fact]
        public void OverlongChainFailsItsTotal()
        {
            // Three 15 m cables make 45 m in one chain, over the 40 m total.
            ArrayList graph = TestNetwork.Chains(new float[] { 15, 15, 15 });
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                // The answerer says Yes: validation goes on and the failed total is recorded.
                Assert.True(schematicValidation.CheckForInconsistentSettings(graph));
                Assert.Single(boxes.Captions);
            }
            Assert.False(TestNetwork.Find(graph, "Master0").validationRes.Single(r => r.ruleKey == "NETWORK_2").compliance);
        }

        [Fact]
        public void CrosstalkFixOnABaliusFirstSlaveIsRejected()
        {
            ArrayList graph = TestNetwork.Chains(new float[] { 4, 4 });
            ((ADI_A2B_TARGET_PROPERTIES)graph[0]).bEnXtalkFix = true;
            // With the crosstalk option on in the target properties and the first slave an AD2421,
            // the check returns false and raises one box captioned for node 0.
            TestNetwork.Find(graph, "Slave00").ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2421;
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            {
                Assert.False(schematicValidation.CheckForInconsistentSettings(graph));
                Assert.Equal(new[] { "Node 0" }, boxes.Captions);
            }
        }
    }
}
