/*
 * Drives the configuration library end to end. WriteChain writes a model file of a three-node
 * chain, and ImportGraph reads it back into an A2BGraph. Run hands that graph to the legacy AD2410
 * stack, whose validation fills its I2C command list. The tests check the graph's nodes and
 * register values, save the command list as XML and C header, and feed peripheral programming
 * files in through Config_Filename. Every file lives in a temporary directory made for each test
 * instance and deleted with its contents on Dispose.
 */
extern alias cfg;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using cfg::A2B.NodeProperties;
using cfg::A2BConfigUtils;
using cfg::A2BConfigUtils.Model;
using cfg::Communications;
using Xunit;

namespace A2B.Tests.ConfigUtils
{
    /// <summary>
    /// The library's three jobs: import a model into the A2B graph, record and save the I2C
    /// command list, read and write peripheral programming files.
    /// </summary>
    public class ConfigUtilsJobTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID for each instance keeps every test's files apart, and xUnit builds a new
        /// instance for each test, so the constructor and Dispose bracket a single test.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "a2bcfg-" + Guid.NewGuid().ToString("N"));

        public ConfigUtilsJobTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>
        /// All three nodes share these values, so the master and both slaves carry the same vendor,
        /// response cycles, TDM mode and local slot counts; the header test looks for response
        /// cycles 100 as 0x64 and the local slots as 2 and 3.
        /// </summary>
        static readonly Dictionary<string, string> NodeValues = new Dictionary<string, string>
        {
            { "Vendor", "173" }, { "Product", "16" }, { "Response_cycles", "100" }, { "TDM_mode", "TDM8" },
            { "Local_Down_Slots", "2" }, { "Local_Up_Slots", "3" },
        };

        /// <summary>
        /// AD2410 master, an AD2410 and an AD2425 slave, the chain's slot settings and the given
        /// host peripherals.
        /// </summary>
        internal static string WriteChain(string path, params Func<ModelFile, Google.FlatBuffers.Offset<cfg::A2BConfigurator.Model.peripheral>>[] hostPeripherals)
        {
            var m = new ModelFile();
            // The peripheral factories run on the same ModelFile before any node is written, and
            // their offsets go into the network configuration built below.
            var peripherals = hostPeripherals.Select(p => p(m)).ToArray();
            var master = m.Node("Master", "AD2410", ModelFile.Ad241xM, NodeValues);
            var slaves = new[] { m.Node("Slave", "AD2410", ModelFile.Ad241xS, NodeValues), m.Node("Slave", "AD2425", ModelFile.Ad242xS, NodeValues) };
            var chain = m.Chain(master, slaves,
                m.Prop("Downstream_slot_size", "24-bit"), m.Prop("Upstream_slot_size", "16-bit"),
                m.Prop("Enable_downstream", "True"), m.Prop("Enable_upstream", "True"), m.Prop("Master_I2C_address", "104"));
            // Save's result is the file name that the callers pass straight on to an import.
            return m.Save(path, m.Netcfg(peripherals, m.Prop("Discovery_Mode", "Modified")), chain);
        }

        internal static A2BGraph ImportGraph(string file)
        {
            var root = new RootModel();
            FlatBufferManager.Import(file, ref root);
            // Single fails the test unless the model holds exactly one chain.
            return new A2BGraph(root.Chains.Single(), root.Netcfg);
        }

        internal static LegacyStack.AD2410 Run(A2BGraph graph)
        {
            // The stack gets the graph's entries as an ArrayList, and ValidateNetwork must pass
            // before its i2cCommandInfo holds the register writes the later tests read.
            var stack = new LegacyStack.AD2410 { A2BGraphNodes = new ArrayList(graph.Graph) };
            Assert.True(stack.ValidateNetwork());
            return stack;
        }

        [Fact]
        public void ImportBuildsTargetMasterAndSlavesFromTheModel()
        {
            var root = new RootModel();
            FlatBufferManager.Import(WriteChain(Path.Combine(dir, "net.a2b")), ref root);
            var chain = root.Chains.Single();
            Assert.Equal(new[] { "AD2410", "AD2425" }, chain.SlaveNodes.Select(n => n.PartNumber));
            Assert.Equal("173", chain.MasterNode.Properties.Single(p => p.ExportName == "Vendor").CurrentValue);
            Assert.Equal(ModelFile.Ad242xS, chain.SlaveNodes[1].Properties[0].Family);

            var graph = new A2BGraph(chain, root.Netcfg).Graph;
            // Four entries: the target properties first, then the master and the two slaves.
            Assert.Equal(4, graph.Count);
            Assert.Equal(RALDAREN_A2B_DISCOVERY_MODE.A2B_MODIFIED_DISCOVERY, ((RALDAREN_A2B_TARGET_PROPERTIES)graph[0]).eDsvryMode);
            var nodes = graph.OfType<RALDAREN_A2B_NODE>().ToArray();
            Assert.Equal(new[] { RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE }, nodes.Select(n => n.eType).ToArray());
            Assert.Equal(2, nodes[0].nNumSlaveNodesContdToMaster);
            // The master and the first slave both carry ID 0 and the second slave carries 1, so
            // IDs alone do not tell the master from slave 0.
            Assert.Equal(new ushort[] { 0, 0, 1 }, nodes.Select(n => n.nID));
            // Each slave's source is the node before it: the master, then slave 0.
            Assert.Equal(new ushort[] { 0xFF, 0, 0 }, nodes.Select(n => n.nA2BSrcNodeID));
            // Index 2 is the AD2425 slave, built from the AD242x slave family.
            Assert.Equal(RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES, nodes[2].eGen);
            Assert.Equal(173, nodes[1].oProperties.nIDRegister.nREG_A2B_VENDOR);
            Assert.Equal(100, nodes[0].oProperties.nCTLRegister.nREG_A2B_RESPCYCS);
            // The chain's common configuration sets the master's slot format and data control.
            Assert.Equal(0x24, nodes[0].oProperties.nCTLRegister.nREG_A2B_SLOTFMT);
            Assert.Equal(0x03, nodes[0].oProperties.nCTLRegister.nREG_A2B_DATCTL);
        }

        [Fact]
        public void CommandListIsSavedAsXmlAndHeaderWithTheRegisterWrites()
        {
            var graph = ImportGraph(WriteChain(Path.Combine(dir, "net.a2b")));
            var stack = Run(graph);
            // A register write of two values and a delay of two bytes, as a command list file gives them.
            stack.i2cCommandInfo.Commands.Add(new ROMGenerate.ROMInfo.CommandInfo("writeXbytes") { I2CAddress = 104, AddressWidth = 1, Address = 0x10, DataWidth = 1, ByteLenght = 3, Data = "24 33", ParamName = "SLOTFMT" });
            // The delay's two data bytes, 00 and 64, become the DELAY entry's 0x00u and 0x64u in
            // the header.
            stack.i2cCommandInfo.Commands.Add(new ROMGenerate.ROMInfo.CommandInfo("delay") { I2CAddress = 104, AddressWidth = 1, DataWidth = 1, ByteLenght = 3, Data = "00 64", ParamName = "A2B_Delay" });
            var export = new raldaren_a2b_export_properties { sI2CList_XML_file = Path.Combine(dir, "list.xml"), sI2CList_H_file = Path.Combine(dir, "list.h") };
            // Master address 104 is 0x68 and bus address 105 is 0x69: master registers such as
            // RESPCYCS are written at 0x68, and the slaves' local slot registers at 0x69.
            new I2CCommandList { i2cCommandInfo = stack.i2cCommandInfo, nA2BMasterI2CAddress = 104, nA2BBusI2CAddress = 105 }.saveI2ClistAsXMLandHfile(export);

            string xml = File.ReadAllText(export.sI2CList_XML_file);
            Assert.StartsWith("<?xml", xml);
            Assert.Contains("<action instr=\"writeXbytes\" addr_width=\"1\" data_width=\"1\" len=\"2\" addr=\"16\" i2caddr=\"104\" AddrIncr=\"0\" CellName=\"MasterAD2410\" ParamName=\"SLOTFMT\">24</action>", xml);
            // A read action must appear even though only a write and a delay were added by hand.
            Assert.Contains("instr=\"read\"", xml);
            Assert.Contains("instr=\"delay\"", xml);

            string h = File.ReadAllText(export.sI2CList_H_file);
            Assert.Contains("{0x68u,\tWRITE,\t0x0Fu,\t0x64u},\t/* RESPCYCS */", h);
            Assert.Contains("{0x69u,\tWRITE,\t0x0Bu,\t0x02u},\t/* LDNSLOTS */", h);
            Assert.Contains("{0x69u,\tWRITE,\t0x0Cu,\t0x03u},\t/* LUPSLOTS */", h);
            Assert.Contains("{0x68u,\tWRITE,\t0x10u,\t0x24u},\t\n\t{0x68u,\tWRITE,\t0x11u,\t0x33u},\t/* SLOTFMT */", h);
            Assert.Contains("{0x68u,\tDELAY,\t0x00u,\t0x64u},\t/* A2B_Delay */", h);
            // Entries are counted as header lines that begin with a tab and "{0x", so CONFIG_LEN
            // must match the array's real row count.
            int entries = h.Split('\n').Count(l => l.StartsWith("\t{0x"));
            Assert.True(entries > 50);
            Assert.Contains("#define CONFIG_LEN (" + entries + ")", h);
            Assert.Contains("ADI_A2B_DISCOVERY_CONFIG gaA2BConfig[CONFIG_LEN] =", h);
        }

        [Fact]
        public void PeripheralFilesNamedInConfigFilenameAreReadIntoTheCommandList()
        {
            // Write one command list as XML and as CSV, then name each file in a host peripheral.
            var info = new ROMGenerate.ROMInfo();
            // The I2C address 0x38 stored in the files is replaced on import by each host
            // peripheral's own address.
            info.Commands.Add(new ROMGenerate.ROMInfo.CommandInfo("writeXbytes") { I2CAddress = 0x38, AddressWidth = 1, Address = 0x40, DataWidth = 1, ByteLenght = 3, Data = "12 34", ParamName = "Codec gain" });
            var rom = new ROMGenerate(new ArrayList { info });
            Assert.True(rom.WriteXmlFile(Path.Combine(dir, "codec.xml")));
            Assert.True(rom.WriteCsvFile(Path.Combine(dir, "amp.csv")));
            // host returns a factory that WriteChain calls with its ModelFile; each peripheral
            // names its file in Config_Filename, with Program_Discovery True and its own I2C
            // address.
            Func<ModelFile, Google.FlatBuffers.Offset<cfg::A2BConfigurator.Model.peripheral>> host(string name, string file, string address) => m => m.Peripheral(name,
                m.Prop("Config_Filename", Path.Combine(dir, file)), m.Prop("Program_Discovery", "True"), m.Prop("I2C_Address", address));

            var graph = ImportGraph(WriteChain(Path.Combine(dir, "net.a2b"), host("Codec", "codec.xml", "80"), host("Amp", "amp.csv", "81")));
            var stack = Run(graph);

            var peri = stack.i2cCommandInfo.Commands.Where(c => c.ParamName == "Codec gain").ToArray();
            // Both files hold the same command, so the list gets one copy for each peripheral,
            // named after it: Codec from the XML file, then Amp from the CSV file.
            Assert.Equal(new[] { "Codec", "Amp" }, peri.Select(c => c.CellName));
            Assert.Equal(new uint[] { 80, 81 }, peri.Select(c => c.I2CAddress));
            // Boxed values compare by type as well as value, so this match needs Address to be a
            // uint and ByteLenght and AddressWidth to be ints.
            Assert.All(peri, c => Assert.Equal(new object[] { "writeXbytes", 0x40u, 3, 1 }, new object[] { c.Command, c.Address, c.ByteLenght, c.AddressWidth }));
            // Trim lets whitespace around the data read back from the XML file pass.
            Assert.Equal("12 34", peri[0].Data.Trim());

            // Saved without peripheral commands, the list keeps the register writes only.
            var export = new raldaren_a2b_export_properties { sI2CList_XML_file = Path.Combine(dir, "list.xml") };
            // Only the XML path is given here, and only that file is read back.
            new I2CCommandList { i2cCommandInfo = stack.i2cCommandInfo, nA2BMasterI2CAddress = 104, nA2BBusI2CAddress = 105 }.saveI2ClistAsXMLandHfile(export);
            string xml = File.ReadAllText(export.sI2CList_XML_file);
            Assert.DoesNotContain("Codec gain", xml);
            Assert.Contains("ParamName=\"RESPCYCS\"", xml);
        }
    }
}
