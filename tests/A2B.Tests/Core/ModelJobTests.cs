/*
 * Drives the A2B graph model directly, with no host or window. A helper builds a master with two
 * slaves and publishes it as the shared graph. Each test then puts streams, registers or tunnels
 * on that graph and reads the results back. Streams always go through GraphUpdateFromStreamInfo
 * before anything that needs them: first the slot calculation, then the stream, bus and tunnel
 * file writers. Those files are read back against the same graph, so node names turn back into
 * ids. Stream and tunnel lists use -1 for the master, 0 for the first slave and 1 for the second.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using A2B.NodeProperties;
using Xunit;

namespace A2B.Tests.Core
{
    // The model's jobs through its own calls. Out of the build until the node model comes in with
    // the cells and the IC (see tests/A2B.Tests/A2B.Tests.csproj).
    public class ModelJobTests
    {
        /// <summary>
        /// Builds MASTER, SLAVE0 and SLAVE1 in that order, so graph[0], [1] and [2] are the master,
        /// first and last slave. All three are set to the AD2428 part of the AD242x series, and the
        /// master's slave count of 2 matches the two slaves.
        /// </summary>
        private static ArrayList MasterWithTwoSlaves()
        {
            // Constructed only for what its constructor does; the object is dropped at once, and
            // the shared state is given this graph at the end of the helper.
            new ADI_A2B_SharedObjects();
            // The first constructor argument matches the id streams use for a slave, 0 for SLAVE0
            // and 1 for SLAVE1; the master also gets 0 here but is named -1 in stream lists.
            var graph = new ArrayList
            {
                new ADI_A2B_NODE(0, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER) { NodeName = "MASTER", nNumSlaveNodesContdToMaster = 2 },
                new ADI_A2B_NODE(0, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE) { NodeName = "SLAVE0" },
                new ADI_A2B_NODE(1, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE) { NodeName = "SLAVE1" },
            };
            foreach (ADI_A2B_NODE n in graph)
            {
                n.ePartNum = RALDAREN_A2B_PART_NUM_TYPE.RALDAREN_A2B_AD2428;
                n.eGen = RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES;
            }
            // Code that reads the shared graph sees this same list object, so changes made through
            // the returned reference show up there too; each test that needs a graph calls this
            // helper to publish a fresh one.
            ADI_A2B_SharedObjects.A2BGraph = graph;
            return graph;
        }

        // A stream from the master to the last slave and one from the first slave to the master:
        // each node's slot counts, masks and contribution indices follow from the two lists.
        [Fact]
        public void SlotsOfTwoStreamsOnAMasterWithTwoSlaves()
        {
            ArrayList graph = MasterWithTwoSlaves();
            // Source -1 makes the master the sender; DestID 1 names SLAVE1, the last slave.
            var down = new RALDAREN_A2B_STREAM { StreamName = "Down", StreamID = 0, StreamSourceNodeID = -1, nNumCh = 2 };
            down.DestID.Add(1);
            // Source 0 is SLAVE0, and destination -1 is the master.
            var up = new RALDAREN_A2B_STREAM { StreamName = "Up", StreamID = 1, StreamSourceNodeID = 0, nNumCh = 2 };
            up.DestID.Add(-1);
            var streams = new List<RALDAREN_A2B_STREAM> { down, up };

            // Resolves each stream's destination ids to node names, as the SLAVE1 key checked
            // below shows.
            GraphUtility.GraphUpdateFromStreamInfo(ref streams, ref graph, true);
            // AutoSlotCalcFromStream is given only the graph, so it can only work from what the
            // previous call put there, which is why the two calls run in this order.
            GraphUtility.AutoSlotCalcFromStream(graph);

            var master = (ADI_A2B_NODE)graph[0];
            var first = (ADI_A2B_NODE)graph[1];
            var last = (ADI_A2B_NODE)graph[2];
            Assert.Equal("SLAVE1", down.DestNode.Keys.Single());
            // Worked through: Down's 2 channels leave the master downstream and Up's 2 channels
            // arrive at it upstream, so both master counts are 2.
            Assert.Equal(2, master.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);
            Assert.Equal(2, master.oProperties.nCTLRegister.nREG_A2B_UPSLOTS);
            // SLAVE0 passes Down's 2 slots on and adds Up's 2 as its local upstream contribution,
            // at index 0. No node beyond it sends upstream, so its own UPSLOTS is 0. It takes none
            // of Down, so its mask is 0.
            Assert.Equal(2, first.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);
            Assert.Equal(0, first.oProperties.nCTLRegister.nREG_A2B_UPSLOTS);
            Assert.Equal(2, first.oProperties.nCTLRegister.nREG_A2B_LUPSLOTS);
            Assert.Equal(0x80, first.oProperties.nCTLRegister.nREG_A2B_LDNSLOTS);
            Assert.Equal(0, first.UpContributeSlotIndexByName["Up"]);
            Assert.Equal(0, first.GetDNMask());
            // SLAVE1 is the end of the line, so nothing goes further down; it takes both of Down's
            // slots, giving a mask of 3, bits 0 and 1.
            Assert.Equal(0, last.oProperties.nCTLRegister.nREG_A2B_DNSLOTS);
            Assert.Equal(3, last.GetDNMask());
        }

        // Register access by name: the AD243x map finds a register's address by its name and keeps
        // its value, with the tags above the low byte; the generic name table gives an address and
        // the access allowed; the A2B access by address marks a changed value with 0xF000.
        [Fact]
        public void RegisterAccessByName()
        {
            var node = new ADI_A2B_NODE(0, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
            // The constructor fills the node's address map through the ref argument; the model
            // object itself is not kept.
            new A2b243xRegModel(ref node.aA2BAddrRegValMap);
            // Single also fails the test if no entry, or more than one, is named SLOTFMT.
            uint slotfmt = node.aA2BAddrRegValMap.Single(kv => kv.Value.sRegName == "SLOTFMT").Key;

            // Worked: value 0x44 with tag 0x1 reads back as 0x1 shifted up eight bits plus 0x44,
            // which is 0x144.
            node.a2b_setRegval(slotfmt, 0x44, 0x1);
            Assert.Equal(0x144u, node.a2b_getRegval(slotfmt));
            // The out form returns true and the same tagged value for a known address; an address
            // not in the map gives false.
            Assert.True(node.a2b_getRegval(slotfmt, out uint value));
            Assert.Equal(0x144u, value);
            Assert.False(node.a2b_getRegval(0xFFFF, out value));

            // Both flags start true, so the asserts show what the lookup writes rather than their
            // starting values.
            bool write = true, read = true;
            // CONTROL comes back at 0x02 as readable but not writable.
            Assert.Equal(0x02u, GraphUtility.getRegAddressByName("CONTROL", ref write, ref read));
            Assert.False(write);
            Assert.True(read);
            // Set to true again so the second lookup has to clear both flags itself.
            write = read = true;
            // An unknown name gives 0xFF and clears both flags.
            Assert.Equal(0xFFu, GraphUtility.getRegAddressByName("NO_SUCH_REGISTER", ref write, ref read));
            Assert.False(write || read);

            // 0x0D is DNSLOTS in the A2B map.
            node.oProperties.nCTLRegister.nREG_A2B_DNSLOTS = 5;
            // The field was just set to 5, so this write leaves it unchanged and the value reads
            // back unmarked as 5.
            GraphUtility.AssignValueToRegister(node, 0x0D, 5, false);
            Assert.Equal(5, GraphUtility.GetRegisterValue(node.oProperties, 0x0D));
            // A different value, 6, is marked: 0xF000 plus 6 reads back as 0xF006.
            GraphUtility.AssignValueToRegister(node, 0x0D, 6, false);
            Assert.Equal(0xF006, GraphUtility.GetRegisterValue(node.oProperties, 0x0D));
        }

        // A stream file written from the graph's streams reads back into the same streams, their
        // sources and destinations found again by node name.
        [Fact]
        public void StreamFileRoundTrip()
        {
            ArrayList graph = MasterWithTwoSlaves();
            var down = new RALDAREN_A2B_STREAM { StreamName = "Down", StreamID = 0, StreamSourceNodeID = -1, nNumCh = 4, nWidth = 16, SamplingRate = 48 };
            down.DestID.Add(1);
            var up = new RALDAREN_A2B_STREAM { StreamName = "Up", StreamID = 1, StreamSourceNodeID = 0, nNumCh = 2, nChnSkip = 1 };
            up.DestID.Add(-1);
            var streams = new List<RALDAREN_A2B_STREAM> { down, up };
            // Run first so the streams carry the node names that the file is written with.
            GraphUtility.GraphUpdateFromStreamInfo(ref streams, ref graph, true);
            // A fresh random name in the temp folder; the finally block deletes the file even when
            // an assert fails.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".xml");
            try
            {
                Assert.True(ExportImportUtility.ExportStreamConfigFile(file, streams, ExportImportUtility.GetStreamSourceIdByName(graph)));

                var read = new List<RALDAREN_A2B_STREAM>();
                // The import is given the same graph, so the node names in the file resolve to the
                // same ids.
                Assert.True(ExportImportUtility.ImportStreamConfigFile(file, ref read, graph, false));

                // Order is kept, Down read first and Up second; only the fields set above are
                // checked.
                Assert.Equal(2, read.Count);
                Assert.Equal("Down", read[0].StreamName);
                Assert.Equal(-1, read[0].StreamSourceNodeID);
                Assert.Equal(1, read[0].DestID.Single());
                Assert.Equal(4, read[0].nNumCh);
                Assert.Equal(16, read[0].nWidth);
                Assert.Equal("Up", read[1].StreamName);
                Assert.Equal(0, read[1].StreamSourceNodeID);
                Assert.Equal(-1, read[1].DestID.Single());
                Assert.Equal(1, read[1].nChnSkip);
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }

        // A bus configuration file written from a graph reads back into the same graph: the
        // master and its slaves, the bus settings, the discovery settings, the target's
        // peripherals and the streams.
        [Fact(Skip = "PENDING: the AD242x master's node section (ad242x_master_cell.12 WriteMasterNCDtoXML) reads 120 keys that neither CreateDictionary (.2) nor GetMasterNCD (.9) sets (KeyNotFound on Node_Role); its import (.6 reads ADI_NodeExport elements, .4 reads other keys again) shares none either")]
        public void BusConfigFileRoundTrip()
        {
            ArrayList graph = MasterWithTwoSlaves();
            var master = (ADI_A2B_NODE)graph[0];
            master.oProperties.nCTLRegister.nREG_A2B_SLOTFMT = 0xC2;   // up 24 bits compressed, down 16 bits
            master.oProperties.nCTLRegister.nREG_A2B_DATCTL = 0x3;
            master.oProperties.nMasterI2CAddress = 0x68;
            master.oProperties.nBusI2CAddress = 0x69;
            var target = new ADI_A2B_TARGET_PROPERTIES
            {
                eDsvryMode = RALDAREN_A2B_DISCOVERY_MODE.A2B_MODIFIED_DISCOVERY,
                nDiscoveryStartDelay = 0x20,
                nConnectedToCount = 1
            };
            target.nConnectedTo[0].eDeviceType = RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SINK;
            target.nConnectedTo[0].nI2CAddress = 0x38;
            target.nConnectedTo[0].bTx0PinInUse = 1;
            // Inserted at index 0, so the target comes before the master and both slaves, the same
            // layout the IC tests build by hand.
            graph.Insert(0, target);
            var down = new RALDAREN_A2B_STREAM { StreamName = "Down", StreamID = 0, StreamSourceNodeID = -1, nNumCh = 2 };
            down.DestID.Add(1);
            var streams = new List<RALDAREN_A2B_STREAM> { down };
            GraphUtility.GraphUpdateFromStreamInfo(ref streams, ref graph, true);
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".xml");
            try
            {
                string[] bcfs = null;
                Assert.True(ExportImportUtility.ExportBusConfigXMLFile("project.dspproj", file, "1.0", graph, false, 1, 0, 0, ref bcfs,
                    streams, "I2C", new List<RALDAREN_A2B_TUNNEL_STREAM>()));

                var read = new ArrayList();
                var readStreams = new List<RALDAREN_A2B_STREAM>();
                var readTunnels = new List<RALDAREN_A2B_TUNNEL_STREAM>();
                string a2bInterface = "";
                // An empty string back counts as success.
                Assert.Equal("", ExportImportUtility.ImportBusConfigFile(file, ref read, ref readStreams, true, ref a2bInterface, ref readTunnels));

                // The read list mixes the target and the nodes, so OfType separates them; the
                // Single calls then require exactly one master and exactly one target.
                var nodes = read.OfType<ADI_A2B_NODE>().ToList();
                var readMaster = nodes.Single(n => n.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
                Assert.Equal(2, nodes.Count(n => n.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE));
                Assert.Equal(2, readMaster.nNumSlaveNodesContdToMaster);
                Assert.Equal(RALDAREN_A2B_PRODUCT_GEN.RALDAREN_A2B_AD242X_SERIES, readMaster.eGen);
                Assert.Equal(0xC2, readMaster.oProperties.nCTLRegister.nREG_A2B_SLOTFMT);
                Assert.Equal(0x3, readMaster.oProperties.nCTLRegister.nREG_A2B_DATCTL);
                Assert.Equal(0x68, readMaster.oProperties.nMasterI2CAddress);
                Assert.Equal(0x69, readMaster.oProperties.nBusI2CAddress);

                var readTarget = read.OfType<ADI_A2B_TARGET_PROPERTIES>().Single();
                Assert.Equal(RALDAREN_A2B_DISCOVERY_MODE.A2B_MODIFIED_DISCOVERY, readTarget.eDsvryMode);
                Assert.Equal(0x20, readTarget.nDiscoveryStartDelay);
                Assert.Equal(1u, readTarget.nConnectedToCount);
                Assert.Equal(RALDAREN_A2B_DEVICE_TYPE.A2B_AUDIO_SINK, readTarget.nConnectedTo[0].eDeviceType);
                Assert.Equal(0x38, readTarget.nConnectedTo[0].nI2CAddress);
                Assert.Equal(1, readTarget.nConnectedTo[0].bTx0PinInUse);

                Assert.Equal("Down", readStreams.Single().StreamName);
                Assert.Equal(1, readStreams.Single().DestID.Single());
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }

        // A tunnel file written from the tunnel list reads back into the same tunnels and members.
        [Fact]
        public void TunnelFileRoundTrip()
        {
            ArrayList graph = MasterWithTwoSlaves();
            var tunnel = new RALDAREN_A2B_TUNNEL_STREAM { tunnelName = "Data", tunnelID = 3, numDwnSlots = 2, numUpSlots = 1 };
            // The member ids list the master (-1) and SLAVE1 (1); the name map holds the same pair
            // by name.
            tunnel.memberNodeID.Add(-1);
            tunnel.memberNodeID.Add(1);
            tunnel.memberNode["MASTER"] = -1;
            tunnel.memberNode["SLAVE1"] = 1;
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".xml");
            try
            {
                Assert.True(ExportImportUtility.ExportTunnelConfigFile(file, new List<RALDAREN_A2B_TUNNEL_STREAM> { tunnel }));

                var read = new List<RALDAREN_A2B_TUNNEL_STREAM>();
                // Read against the same graph the members were named from.
                Assert.True(ExportImportUtility.ImportTunnelConfigFile(file, ref read, graph, false));

                var t = read.Single();
                Assert.Equal("Data", t.tunnelName);
                Assert.Equal(2, t.numDwnSlots);
                Assert.Equal(1, t.numUpSlots);
                // ToArray keeps list order, so the members must come back in the order they were
                // added.
                Assert.Equal(new[] { -1, 1 }, t.memberNodeID.ToArray());
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }
    }
}
