/*
 * Checks the failure and edge paths of model import and command generation. Each test writes its
 * own model file with ModelFile into a per-test temporary folder. It then imports the file through
 * the ImportGraph helper of the job tests, and either expects an exception or inspects the
 * resulting graph nodes and the I2C commands that Run records.
 */
extern alias cfg;
using System;
using System.IO;
using System.Linq;
using cfg::A2B.NodeProperties;
using cfg::A2BConfigUtils;
using cfg::A2BConfigUtils.Model;
using Xunit;

namespace A2B.Tests.ConfigUtils
{
    /// <summary>
    /// The rules and error paths the jobs rest on: a missing file, part numbers, an empty chain.
    /// </summary>
    public class ConfigUtilsErrorTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own uniquely named
        /// folder. The constructor creates it and Dispose removes it with everything inside.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "a2bcfg-" + Guid.NewGuid().ToString("N"));

        public ConfigUtilsErrorTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        [Fact]
        public void ImportOfAMissingFileThrowsAndLeavesTheModelEmpty()
        {
            var root = new RootModel();
            // The import throws, and the model passed by ref is left with no chains.
            Assert.Throws<FileNotFoundException>(() => FlatBufferManager.Import(Path.Combine(dir, "none.a2b"), ref root));
            Assert.Empty(root.Chains);
        }

        [Fact]
        public void PartNumbersPickTheNodeClassAndGeneration()
        {
            // An AD242x part other than AD2425 reads its AD242x-family properties.
            var m = new ModelFile();
            // Both nodes use the AD2428 part and the AD242x family flags. Only the slave gets a
            // Vendor value, so nodes[1], the slave after the master, reads 173 while all its other
            // properties stay "0".
            string file = m.Save(Path.Combine(dir, "known.a2b"), m.Netcfg(new Google.FlatBuffers.Offset<cfg::A2BConfigurator.Model.peripheral>[0]),
                m.Chain(m.Node("Master", "AD2428", ModelFile.Ad242xM), new[] { m.Node("Slave", "AD2428", ModelFile.Ad242xS, new System.Collections.Generic.Dictionary<string, string> { { "Vendor", "173" } }) }));
            var nodes = ConfigUtilsJobTests.ImportGraph(file).Graph.OfType<RALDAREN_A2B_NODE>().ToArray();
            Assert.All(nodes, n => Assert.Equal(RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428, n.ePartNum));
            Assert.All(nodes, n => Assert.Equal(RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES, n.eGen));
            Assert.Equal(173, nodes[1].oProperties.nIDRegister.nREG_A2B_VENDOR);

            // A part number the library does not know has no node class.
            m = new ModelFile();
            file = m.Save(Path.Combine(dir, "unknown.a2b"), m.Netcfg(new Google.FlatBuffers.Offset<cfg::A2BConfigurator.Model.peripheral>[0]),
                m.Chain(m.Node("Master", "AD2410", ModelFile.Ad241xM), new[] { m.Node("Slave", "AD2199", ModelFile.Ad241xS) }));
            // The AD2199 slave makes the whole import fail with ArgumentException instead of
            // giving a graph.
            Assert.Throws<ArgumentException>(() => ConfigUtilsJobTests.ImportGraph(file));
        }

        [Fact]
        public void AChainWithoutSlavesConfiguresTheMasterOnly()
        {
            var m = new ModelFile();
            // An empty node offset array gives the chain no slaves, and neither the network nor
            // the chain carries any properties.
            string file = m.Save(Path.Combine(dir, "empty.a2b"), m.Netcfg(new Google.FlatBuffers.Offset<cfg::A2BConfigurator.Model.peripheral>[0]),
                m.Chain(m.Node("Master", "AD2410", ModelFile.Ad241xM), new Google.FlatBuffers.Offset<cfg::A2BConfigurator.Model.node>[0]));
            var graph = ConfigUtilsJobTests.ImportGraph(file);
            // Two entries: the target properties and the master node. This is the four-entry graph
            // of the job tests without its two slaves.
            Assert.Equal(2, graph.Graph.Count);
            var commands = ConfigUtilsJobTests.Run(graph).i2cCommandInfo.Commands;
            Assert.Contains(commands, c => c.ParamName == "RESPCYCS");
            // Every command goes to address 104 and none is a DISCVRY write, so with no slaves no
            // write goes past the master.
            Assert.All(commands, c => Assert.Equal(104u, c.I2CAddress));
            Assert.DoesNotContain(commands, c => c.ParamName == "DISCVRY");
        }
    }
}
