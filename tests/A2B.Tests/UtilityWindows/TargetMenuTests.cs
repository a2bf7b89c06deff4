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

        private static BaseCell Network(HostForm host)
        {
            PluginCatalog catalog = host.Catalog;
            HostProject project = host.Project;
            Func<string, BaseCell> place = alg => project.Place(catalog.FindType(alg), new PointF(20, 20));
            BaseCell tp = place("a2b_tpnode_algo");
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
    }
}
