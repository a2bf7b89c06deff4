using System.Drawing;
using System.IO;
using System.Linq;
using Analog.BaseLib.Cell;
using Analog.BaseLib.Pin;
using Analog.Host;
using Analog.SStudioScripting;
using Northwoods.Go;
using Xunit;

namespace A2B.Tests.Host
{
    /// <summary>The host stand-in's job: place, link, save and open through its own commands.</summary>
    public class HostJobTests
    {
        private static string Schematic(HostProject project)
        {
            // The signature lists each cell as type name and text, then after "|" each link as
            // from-cell.pin-to-cell.pin, so a reopened project matches only if its cells, names
            // and links all came back.
            return string.Join(";", project.Cells.Select(c => c.GetType().Name + " " + c.Text))
                + "|" + string.Join(";", project.Schematic.LinksLayer.OfType<IGoLink>().Select(l =>
                    ((BasePin)l.FromPort).Algorithm.Cell.Text + "." + ((BasePin)l.FromPort).Name + "-"
                    + ((BasePin)l.ToPort).Algorithm.Cell.Text + "." + ((BasePin)l.ToPort).Name));
        }

        [Fact]
        public void PlacedAndLinkedNodesComeBackAfterSaveAndOpen()
        {
            using (HostForm host = new HostForm(new PluginCatalog(new[] { typeof(A2BPin).Assembly })))
            {
                HostProject project = host.Project;
                BaseCell master = project.Place(host.Catalog.FindType("ad242x_mnode_algo"), new PointF(20, 20));
                BaseCell slave = project.Place(host.Catalog.FindType("ad242x_snode_algo"), new PointF(200, 20));
                BasePin b = master.AlgStack[0].Pins.Single(p => p.Name == "B");
                BasePin a = slave.AlgStack[0].Pins.Single(p => p.Name == "A");
                // The cells' own link rules: the bus joins B to A, and I2C takes no bus end.
                Assert.Null(project.Link(master.AlgStack[0].Pins.Single(p => p.Name == "I2C"), a));
                Assert.NotNull(project.Link(b, a));
                string before = Schematic(project);

                string file = Path.GetTempFileName();
                Assert.Equal(HResult.S_OK, host.ProjectSaveAs(file));
                Assert.Equal(HResult.S_OK, host.ProjectOpen(file));

                // ProjectOpen replaces the host's project, so the check reads host.Project again
                // instead of the saved local.
                Assert.NotSame(project, host.Project);
                Assert.Equal(before, Schematic(host.Project));
                // Keeps the comparison from passing when neither signature has any link.
                Assert.Contains("-", before.Split('|')[1]);

                // A project whose channel was saved without its remote node list opens and saves.
                byte[] bytes = File.ReadAllBytes(file);
                string text = System.Text.Encoding.ASCII.GetString(bytes);
                int at = text.IndexOf("a2bNodeListCount");
                // Both names are 16 ASCII characters, so the overwrite renames the stored key
                // without shifting any other byte of the file; ASCII decoding gives one character
                // per byte, so the string index is also the byte offset.
                System.Text.Encoding.ASCII.GetBytes("a2bNodeListTotal").CopyTo(bytes, at);
                File.WriteAllBytes(file, bytes);
                Assert.Equal(HResult.S_OK, host.ProjectOpen(file));
                Assert.Equal(HResult.S_OK, host.ProjectSaveAs(file));
            }
        }
    }
}
