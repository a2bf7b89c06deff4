using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using A2B.NodeProperties;
using A2B.utility;
using Analog.BaseLib.Cell;
using Analog.BaseLib.Pin;
using Analog.Host;
using Northwoods.Go;
using Xunit;

namespace A2B.Tests.UtilityWindows
{
    /// <summary>The target processor's menu in the host stand-in: a master, two slaves and the processor.</summary>
    [Collection("UtilityWindows")]
    public class TargetMenuTests
    {
        private static MenuItem Item(BaseCell cell, GoView view, string text)
        {
            GoContextMenu menu = cell.BuildContextMenu(new GoInputEventArgs(), view);
            return menu.MenuItems.Cast<MenuItem>().Single(m => m.Text == text);
        }

        private static BasePin Pin(BaseCell cell, string name, BasePin.PinDirection dir)
        {
            return cell.AlgStack[0].Pins.Single(p => p.Name == name && p.Direction == dir);
        }

        private static BaseCell Network(HostForm host, RALDAREN_A2B_TARGET_PROCESSOR_ID processor = RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED)
        {
            PluginCatalog catalog = host.Catalog;
            HostProject project = host.Project;
            Func<string, BaseCell> place = alg => project.Place(catalog.FindType(alg), new PointF(20, 20));
            BaseCell tp = place("a2b_tpnode_algo");
            ((ADI_A2B_TARGET_PROPERTIES)tp.GetType().GetField("oTargetProperties").GetValue(tp)).nProcessorID = processor;
            BaseCell master = place("ad242x_mnode_algo");
            BaseCell slave0 = place("ad242x_snode_algo");
            BaseCell slave1 = place("ad242x_snode_algo");
            Assert.NotNull(project.Link(Pin(tp, "I2C", BasePin.PinDirection.In), Pin(master, "I2C", BasePin.PinDirection.Out)));
            Assert.NotNull(project.Link(Pin(master, "B", BasePin.PinDirection.In), Pin(slave0, "A", BasePin.PinDirection.Out)));
            Assert.NotNull(project.Link(Pin(slave0, "B", BasePin.PinDirection.In), Pin(slave1, "A", BasePin.PinDirection.Out)));
            project.Save(Path.GetTempFileName());
            Assert.Equal(Analog.SStudioScripting.HResult.S_OK, host.ProjectLinkCompile());
            return tp;
        }

        [Fact]
        public void SaveInEepromDumpsTheImage()
        {
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            using (HostForm host = new HostForm(new PluginCatalog(new[] { typeof(A2BPin).Assembly })))
            {
                host.Show();
                BaseCell tp = Network(host);
                Item(tp, host.SchematicView, "Save in EEPROM").PerformClick();
                EepromSave window = Application.OpenForms.OfType<EepromSave>().Single();
                string xml = Path.GetTempFileName();
                window.chkBxDumpXML.Checked = true;
                window.txtBxXMLfilePath.Text = xml;
                window.btnDumpXML.PerformClick();
                Assert.Contains("Success", boxes.Captions);
                Assert.True(new FileInfo(xml).Length > 0);
                window.Close();
            }
        }

        // A found slave's "Save Configuration in EEPROM" on a SHARC sends the slave's EEPROM block
        // to the target processor under the node-save command with the slave's ID (the dump
        // button takes the save's path on the dialog's own thread).
        [Fact]
        public void SlaveSavesItsEepromThroughTheTargetProcessor()
        {
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            using (HostForm host = new HostForm(new PluginCatalog(new[] { typeof(A2BPin).Assembly })))
            {
                host.Show();
                Network(host, RALDAREN_A2B_TARGET_PROCESSOR_ID.SHARC);
                a2b_slave_cell slave = host.Project.Cells.OfType<a2b_slave_cell>().First(c => c.nNode.nID == 1);
                slave.nNode.bActive = 1;
                Devices.A2BBus.Instance.Reset();
                // A target message is one 6001-byte transfer: the USBi's 64-byte split is off.
                host.Project.ICs.OfType<AD2410>().Single().EnableUsbiWorkaround(false);
                Item(slave, host.SchematicView, "Save Configuration in EEPROM").PerformClick();
                using (EepromSave window = Application.OpenForms.OfType<EepromSave>().Single())
                {
                    window.chkBxDumpXML.Checked = true;
                    window.txtBxXMLfilePath.Text = Path.GetTempFileName();
                    window.btnDumpXML.PerformClick();
                }
                Assert.Equal(new[] { "Success" }, boxes.Captions);
                // The command, the block's length in words, then the slave's ID.
                uint[] request = Devices.A2BBus.Instance.Target.Requests.Single();
                Assert.Equal(0x300Au, request[0]);
                Assert.Equal(1u, request[2]);
            }
        }
    }
}
