using System.Collections;
using System.IO;
using System.Linq;
using A2B.NodeProperties;
using Analog.BaseLib.Channel;
using Analog.BaseLib.Pin;
using Analog.Host;
using Devices;
using Northwoods.Go;
using A2B.Tests.UtilityWindows;
using A2B.utility;
using System.Text.RegularExpressions;
using Xunit;

namespace A2B.Tests.IC
{
    /// <summary>The IC's file jobs: peripherals programmed from their files, and the exports made without hardware.</summary>
    public class IcFileJobTests
    {
        [Fact]
        public void SlavePeripheralsAreProgrammedFromTheirXmlAndCsvFilesDuringDownload()
        {
            AD2410 ic = DownloadPathTests.Setup(typeof(USBA2BInterface), RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_LEGACY, out _);
            // Each slave's I2C peripheral is programmed during discovery from the file given.
            var files = new System.Collections.Generic.List<string>();
            System.Func<int, string, ushort, string, string, RALDAREN_A2B_CONNECTED_DEVICE> peripheral = (index, name, address, extension, text) =>
            {
                ADI_A2B_NODE slave = (ADI_A2B_NODE)ic.A2BGraphNodes[index];
                string file = Path.ChangeExtension(Path.GetTempFileName(), extension);
                File.WriteAllText(file, text);
                files.Add(file);
                RALDAREN_A2B_CONNECTED_DEVICE peri = slave.nConnectedTo[0];
                peri.sDeviceName = name;
                peri.nI2CAddress = address;
                peri.sProgrammingFile = file;
                peri.bProgDuringDiscovery = true;
                peri.ePeriDevInterface = RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C;
                slave.nConnectedToCount = 1;
                return peri;
            };
            RALDAREN_A2B_CONNECTED_DEVICE codec = peripheral(2, "Codec", 0x50, ".xml", "<ROM IC_Address=\"160\" Address_byte_length=\"1\"><page modetype=\"Mode 0\"><action instr=\"writeXbytes\" len=\"3\" addr=\"16\" ParamName=\"Gain\" AddrIncr=\"0\">12 34</action></page></ROM>");
            // Slave 1's peripheral has its commands in a CSV file.
            peripheral(3, "Amp", 0x51, ".csv", "header\n0x50,Write,1,0x20,Volume,1,1,0x56,0\n");

            using (MessageBoxes boxes = new MessageBoxes())
            {
                try
                {
                    Assert.True(ic.DownLoad(), string.Join(" / ", boxes.Texts));
                    Assert.Equal(2, A2BBus.Instance.PeripheralWrites.Count);
                    PeripheralWrite write = A2BBus.Instance.PeripheralWrites.Single(w => w.Slave == 0);
                    Assert.Equal(0x50, write.ChipAddress);
                    Assert.Equal(new byte[] { 0x10, 0x12, 0x34 }, write.Bytes);
                    write = A2BBus.Instance.PeripheralWrites.Single(w => w.Slave == 1);
                    Assert.Equal(0x51, write.ChipAddress);
                    Assert.Equal(new byte[] { 0x20, 0x56 }, write.Bytes);
                    Assert.Equal(1, codec.bActive);
                }
                finally
                {
                    files.ForEach(File.Delete);
                }
            }
        }

        [Fact]
        public void SchematicAndControlPortExportsAreWrittenFromTheGraph()
        {
            AD2410 ic = new AD2410();
            ADI_A2B_NODE master = ICJobTests.Node(0, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            ADI_A2B_NODE slave1 = ICJobTests.Node(1, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
            slave1.oProperties.nCTLRegister.nREG_A2B_RESPCYCS = 0x55;
            ArrayList graph = new ArrayList { new ADI_A2B_TARGET_PROPERTIES(), master, ICJobTests.Node(0, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE), slave1 };
            // The control-port graph as the export window hands it on: node number, then its model.
            aCPRegDB group = new aCPRegDB { aGrpName = "GPIO", isTabReq = true };
            group.aRegisters.Add(new System.Collections.Generic.List<aCPRegsstruct> { new aCPRegsstruct { aReg = "1A", nRegVal = 5, isReadOnly = false }, new aCPRegsstruct { aReg = "1B", nRegVal = 6 } });
            CPRegModel model = new CPRegModel { RegDB = new[] { group }, nI2CAddr = 0x40, sRxPortTab = "RxPort", sTxPortTab = "TxPort" };
            ArrayList cpGraph = new ArrayList { (uint)1, model };
            string c = Path.GetTempFileName(), h = Path.GetTempFileName(), cpC = Path.GetTempFileName(), cpH = Path.GetTempFileName();
            using (MessageBoxes boxes = new MessageBoxes())
            {
                try
                {
                    ic.WriteSchematicFile(graph, c, h, "1.0");
                    Assert.Empty(boxes.Texts);
                    string text = File.ReadAllText(c);
                    Assert.Contains("#define TOTAL_SYSTEM_NODES 03", text);
                    Assert.Contains("#define REG_A2B_RESPCYCS1\t\t85", text);
                    // The slots past the three nodes have names of their own and keep the master's
                    // count of its two slaves.
                    Assert.Contains("#define REG_A2B_NODEADR23\t", text);
                    Assert.Contains("#define NO_OF_CHANNELS_SUPPORTED_MASTER\t\t2\r\n", text);
                    Assert.Single(Regex.Matches(text, "NO_OF_CHANNELS_SUPPORTED_MASTER"));
                    Assert.NotEqual(0, new FileInfo(h).Length);
                    // The header's peripheral tables: blocks separated by commas, closing braces
                    // with a real line end, register numbers in a type that holds them.
                    string header = File.ReadAllText(h);
                    Assert.Contains("const uint16_t Periph_EEprom_0_Config [4][4][2]", header);
                    Assert.DoesNotContain("\t};", header);
                    Assert.DoesNotContain("};\\r\\n", header);

                    ic.ExportCPConfigCFile(graph, cpGraph, cpC, cpH, "1.0");
                    Assert.Empty(boxes.Texts);
                    text = File.ReadAllText(cpC);
                    Assert.Contains("net_1 = {\"net_1\", 64, ", text);
                    Assert.Contains("gpio_0_Array[] = {\n\r{0x1A, 5},\n};", text);
                    Assert.DoesNotContain("0x1B", text);
                    Assert.Contains("\tNULL,\n\t&net_1,\n\tNULL", text);
                    // The device's initializer is closed before its register arrays, and the node
                    // map closes both braces it opens.
                    Assert.Contains("64, \n};\nstatic RALDAREN_A2B_REGISTER gpio_0_Array[]", text);
                    Assert.Contains("\tNULL\n\r}};", text);
                    Assert.Contains("_t\t\t0x1A", File.ReadAllText(cpH));
                }
                finally
                {
                    foreach (string f in new[] { c, h, cpC, cpH })
                        File.Delete(f);
                }
            }
        }

        [Fact]
        public void BusConfigCExportHoldsTheNodesSlotCounts()
        {
            AD2410 ic = new AD2410();
            ADI_A2B_NODE master = ICJobTests.Node(0, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            master.nNumSlaveNodesContdToMaster = 2;
            master.nA2BSrcNodeID = 0xFF;
            master.oProperties.nCTLRegister.nREG_A2B_UPSLOTS = 2;
            master.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = 4;
            ADI_A2B_NODE slave0 = ICJobTests.Node(0, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
            slave0.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = 6;
            slave0.oProperties.nPINIORegister.nREG_AD242X0_CLK1CFG = 3;
            slave0.oProperties.nPINIORegister.nREG_AD242X0_CLK2CFG = 7;
            ADI_A2B_NODE slave1 = ICJobTests.Node(1, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
            slave1.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = 3;
            ADI_A2B_NODE master1 = ICJobTests.Node(0x100, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            // The user set every GPIO pin as an input or an output: an unused pin's usage needs a
            // pin number the export has no table for.
            foreach (ADI_A2B_NODE n in new[] { master, slave0, slave1, master1 })
            {
                n.oProperties.nPINIORegister.nREG_A2B_GPIOOEN = 0xF0;
                n.oProperties.nPINIORegister.nREG_A2B_GPIOIEN = 0x0F;
            }
            ADI_A2B_TARGET_PROPERTIES target = new ADI_A2B_TARGET_PROPERTIES();
            ArrayList graph = new ArrayList { target, master, slave0, slave1 };
            string c = Path.GetTempFileName(), h = Path.GetTempFileName();
            File.Delete(h);
            using (MessageBoxes boxes = new MessageBoxes())
            {
                try
                {
                    // The parameters as the export window hands them on for one configuration.
                    ic.ExportBusConfigCFile(new A2B.utility.export_busconfig_params { A2BGraph = graph, sCFileName = c, sHFileName = h, sVersionNum = "1.0", ConfigDataNameArray = new System.Collections.Generic.Dictionary<string, string>() });
                    Assert.Empty(boxes.Texts);
                    string text = File.ReadAllText(c);
                    Assert.Contains("/* SLAVE UPSTREAM AUDIO SLOTS       */\r\n0x02,\r\n\r\n    /* SLAVE DOWNSTREAM AUDIO SLOTS       */\r\n0x04,", text);
                    Assert.Matches("SETNODEADDR = 0x00;(?:(?!SETNODEADDR).)*LOCALUPCONTRIBUTESLOT = 0x06;(?:(?!SETNODEADDR).)*PASSDOWNSLOT = 0x00;", text.Replace("\r\n", " "));
                    // Each clock output's divider, (field + 1) * 2, in its own field.
                    Assert.Contains("SLAVE_CLK1DIV = 8;", text);
                    Assert.Contains("SLAVE_CLK2DIV = 16;", text);
                    // The master's soft node configuration marker is one C comment.
                    Assert.Contains("    /* SOFT NODE CONFIG START */\r\n    NULL,", text);
                    Assert.Matches("SETNODEADDR = 0x01;(?:(?!SETNODEADDR).)*LOCALUPCONTRIBUTESLOT = 0x00;(?:(?!SETNODEADDR).)*PASSDOWNSLOT = 0x03;", text.Replace("\r\n", " "));
                    Assert.True(File.Exists(h));
                    // The target's entry is back in the graph in its place.
                    Assert.Same(target, graph[0]);
                    Assert.Equal(4, graph.Count);

                    // The Super BCF tab's multi-master mode joins the files' graphs, each with its
                    // target first: every target's entry is back in its place.
                    ArrayList joined = new ArrayList(graph) { new ADI_A2B_TARGET_PROPERTIES(), master1 };
                    object[] entries = joined.ToArray();
                    ic.ExportBusConfigCFile(new A2B.utility.export_busconfig_params { A2BGraph = joined, sCFileName = c, sVersionNum = "1.0", ConfigDataNameArray = new System.Collections.Generic.Dictionary<string, string>() });
                    Assert.Equal(entries, joined.ToArray());
                    Assert.Empty(boxes.Texts);

                    // Compressed, as the export window hands it on: each sub node's peripheral
                    // table is declared once, under its own name.
                    ic.ExportBusConfigCFile(new A2B.utility.export_busconfig_params { A2BGraph = graph, sCFileName = c, sVersionNum = "1.0", bCompressionEnable = true, bOptimizeForMem = true, ConfigDataNameArray = new System.Collections.Generic.Dictionary<string, string>() });
                    Assert.Contains("\nA2B_ARRAY2D A2B_SlaveNodesDetails_Peripherals_0_1[A2B_PERICONFIG_BLOCKCOPY_SIZE] = {", File.ReadAllText(c));
                    Assert.Empty(boxes.Texts);
                }
                finally
                {
                    File.Delete(c);
                    File.Delete(h);
                }
            }
        }

        // A script's exports through the IC's IA2BScripted methods after a USBi download from the
        // host. The bus-configuration exports stop in the node sections with their own reports
        // (README) and leave the graph whole; the command lists are then those the Export Topology
        // dialog writes for the same network, the .dat holds the EEPROM image, and a list into a
        // missing folder gets the list writer's own refusal.
        [Fact]
        public void ScriptedExportsWriteTheCommandListsAndTheEepromImage()
        {
            string dir = Path.Combine(Path.GetTempPath(), "a2b-script-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            System.Func<string, string> text = f => Regex.Replace(File.ReadAllText(Path.Combine(dir, f)), @"\d+:\d+:\d+:\d+", "");
            using (MessageBoxAnswerer boxes = new MessageBoxAnswerer())
            using (HostForm host = new HostForm(new PluginCatalog(new[] { typeof(A2BPin).Assembly })))
            {
                try
                {
                    host.Show();
                    TargetMenuTests.Network(host);
                    A2BBus.Instance.Reset();
                    A2BBus.Instance.SlaveCount = 2;
                    Assert.True(host.Project.Download(), string.Join(" / ", boxes.Captions));
                    AD2410 ic = host.Project.ICs.OfType<AD2410>().Single();

                    Assert.False(ic.A2BExportBusConfigXMLFile("project", Path.Combine(dir, "bcf.xml"), "1.0", false, false));
                    // The IC's own XML export with a script's indices reports that stop too.
                    Assert.False(ic.ExportBusConfigXMLFile("project", Path.Combine(dir, "bcf.xml"), "1.0", false, 1, 0, -1));
                    ic.A2BExportBusConfigCFile(Path.Combine(dir, "bcf.c"), "1.0", false, false);
                    Assert.Equal(new[] { "", "", "Error" }, boxes.Captions);
                    boxes.Captions.Clear();

                    Assert.True(ic.A2BExportCommandListXMLFile(Path.Combine(dir, "script.xml"), "1.0", true, true, false));
                    Assert.True(ic.A2BExportCommandListHFile(Path.Combine(dir, "script.h"), "1.0", true, true, false));
                    raldaren_a2b_export_properties props = new raldaren_a2b_export_properties
                    {
                        sI2CList_XML_file = Path.Combine(dir, "dialog.xml"), sI2CList_H_file = Path.Combine(dir, "dialog.h"),
                        sI2ClistVersionNumber = "1.0", bI2CModifiedA2BRegOnly = true, bI2CAddPeriI2Ccmmds = true
                    };
                    ExportDialogTests.Generate(props, boxes, d => ExportDialogTests.Select(d, "tbPgCmdLst", "tbPgI2CList"));
                    Assert.Contains("instr=\"writeXbytes\"", text("script.xml"));
                    Assert.Equal(text("dialog.xml"), text("script.xml"));
                    Assert.Equal(text("dialog.h"), text("script.h"));

                    // The image: its header (marker, 40, no stream info, one master, routing at
                    // 0x40), then the master's routing block at 0x40.
                    Assert.True(ic.A2BExportBusConfigDatFile(Path.Combine(dir, "bus.dat"), false));
                    byte[] image = File.ReadAllBytes(Path.Combine(dir, "bus.dat"));
                    Assert.Equal(new byte[] { 0xAB, 0x01, 0xAD, 40, 0, 0, 1, 0, 0, 0x40 }, image.Take(10));
                    Assert.Equal(new byte[] { 0xAB, (byte)A2BBus.Instance.MasterAddress }, image.Skip(0x40).Take(2));
                    Assert.Empty(boxes.Captions);

                    Assert.True(ic.A2BExportCommandListHFile(Path.Combine(dir, "none", "script.h"), "1.0", true, true, false));
                    Assert.Equal(new[] { "" }, boxes.Captions);
                    Assert.False(Directory.Exists(Path.Combine(dir, "none")));
                }
                finally
                {
                    Directory.Delete(dir, true);
                }
            }
        }
    }
}
