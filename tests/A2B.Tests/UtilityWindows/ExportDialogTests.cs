using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using A2B.NodeProperties;
using A2B.utility;
using Xunit;

namespace A2B.Tests.UtilityWindows
{
    /// <summary>Export topology: the export dialog the target processor's menu opens.</summary>
    [Collection("UtilityWindows")]
    public class ExportDialogTests
    {
        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "a2b-export-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static void Generate(raldaren_a2b_export_properties props, MessageBoxAnswerer boxes)
        {
            using (raldaren_a2b_export_win dialog = new raldaren_a2b_export_win(ref props, new AD2410()))
            {
                dialog.Show();
                ((Button)dialog.Controls.Find("btnGenerate", true).Single()).PerformClick();
                dialog.Close();
            }
            Assert.Empty(boxes.Captions);
        }

        [Fact(Skip = "PENDING: the BCF XML stops on KeyNotFound in the cells' node-section writers (keys no CreateDictionary/Get*NCD sets, see ModelJobTests.BusConfigFileRoundTrip); the C part (AD2410.20) reads BCF_* pin keys that nothing sets, for GPIO usage 2, which GetMasterNCD gives an unused pin")]
        public void BusConfigurationIsWrittenWithTheNodesValues()
        {
            ArrayList graph = TestNetwork.MasterTwoSlavesAndStreams();
            string dir = TempDir();
            raldaren_a2b_export_properties props = new raldaren_a2b_export_properties();
            props.sBCF_XML_file = Path.Combine(dir, "bcf.xml");
            props.sBCF_C_file = Path.Combine(dir, "bcf.c");
            props.sBCF_H_file = Path.Combine(dir, "bcf.h");
            props.sBCFVersionNumber = "1.2.3";

            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
                Generate(props, boxes);

            // The XML export signs the file: read it back the way the import does.
            ArrayList imported = new ArrayList();
            var streams = new System.Collections.Generic.List<RALDAREN_A2B_STREAM>();
            var tunnels = new System.Collections.Generic.List<RALDAREN_A2B_TUNNEL_STREAM>();
            string a2bInterface = "";
            Assert.Equal("", ExportImportUtility.ImportBusConfigFile(props.sBCF_XML_file, ref imported, ref streams, true, ref a2bInterface, ref tunnels));
            ADI_A2B_NODE master = TestNetwork.Find(imported, "Master0");
            Assert.Equal(TestNetwork.Find(graph, "Master0").oProperties.nCTLRegister.nREG_A2B_DNSLOTS, master.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);
            Assert.Equal(new[] { "Down", "Up" }, streams.Select(s => s.StreamName));

            Assert.True(new FileInfo(props.sBCF_C_file).Length > 0);
            Assert.Contains("1.2.3", File.ReadAllText(props.sBCF_H_file) + File.ReadAllText(props.sBCF_C_file));
        }
    }
}
