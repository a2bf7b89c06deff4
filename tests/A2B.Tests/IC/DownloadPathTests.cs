using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using A2B.NodeProperties;
using Analog.BaseLib.Channel;
using Analog.BaseLib.Pin;
using Analog.Host;
using Devices;
using Northwoods.Go;
using Xunit;

namespace A2B.Tests.IC
{
    /// <summary>
    /// The IC's download over the other paths: the Aardvark channel, the native stack on the PC,
    /// and a target processor behind the USBi; each ends reading the bus stand-in.
    /// </summary>
    public class DownloadPathTests
    {
        // An AD2410 on the given channel with a master and two slaves in its graph.
        internal static AD2410 Setup(Type channel, RALDAREN_A2B_TARGET_PROCESSOR_ID processor, out ADI_A2B_NODE master)
        {
            HostProject project = new HostProject(new PluginCatalog(new[] { typeof(A2BPin).Assembly }));
            AD2410 ic = (AD2410)project.AddIC(typeof(AD2410), new PointF(300, 40));
            BaseChannel ch = project.AddChannel(channel, new PointF(40, 40), new GoView());
            project.LinkHardware((BaseHWPin)ch.Pins[0], (BaseHWPin)ic.Pins[0]);
            A2BBus.Instance.Reset();
            A2BBus.Instance.SlaveCount = 2;
            master = ICJobTests.Node(0, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            master.nNumSlaveNodesContdToMaster = 2;
            master.nA2BSrcNodeID = 0xFF;
            ic.A2BGraphNodes = new ArrayList { new ADI_A2B_TARGET_PROPERTIES { nProcessorID = processor }, master, ICJobTests.Node(0, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE), ICJobTests.Node(1, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE) };
            ADI_A2B_SharedObjects.A2BGraph = ic.A2BGraphNodes;
            AD2410.algorithmarrayCopy = new ArrayList();
            ic.nProcessorID = processor;
            return ic;
        }

        [Fact]
        public void AardvarkDownloadConfiguresTheBus()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            {
                AD2410 ic = Setup(typeof(A2BAardvarkInterface), RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_LEGACY, out ADI_A2B_NODE master);
                Assert.True(ic.DownLoad(), string.Join(" / ", boxes.Texts));
                Assert.Equal(2, A2BBus.Instance.DiscoveredSlaves);
                Assert.Equal((byte)master.oProperties.nCTLRegister.nREG_A2B_RESPCYCS, A2BBus.Instance.Master[0x0F]);
            }
        }

        [Fact]
        public void UnifiedDownloadRunsTheNativeStackOntoTheBus()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            {
                AD2410 ic = Setup(typeof(USBA2BInterface), RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_UNIFIED, out ADI_A2B_NODE master);
                ADI_A2B_NODE[] slaves = ic.A2BGraphNodes.OfType<ADI_A2B_NODE>().Where(n => n.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE).ToArray();
                slaves[0].oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = 2;
                slaves[1].oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = 3;
                slaves[1].oProperties.nCTLRegister.nREG_A2B_LUPSLOTS = 4;
                Assert.True(ic.DownLoad() && boxes.Texts.Count == 0, string.Join(" / ", boxes.Texts));
                // The stack discovered both slaves through the plug-in's PAL and the USBi, wrote
                // their slot registers and gave the master the slots of the whole line.
                Assert.Equal(2, A2BBus.Instance.DiscoveredSlaves);
                Assert.Equal(3, A2BBus.Instance.Slaves[1][0x0B]);
                Assert.Equal(4, A2BBus.Instance.Slaves[1][0x0C]);
                Assert.Equal(3, A2BBus.Instance.Slaves[0][0x0D]);
                Assert.Equal(5, A2BBus.Instance.Master[0x0D]);
            }
        }

        [Fact]
        public void LegacyDownloadGivesTheMasterTheBroadcastSlots()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            {
                AD2410 ic = Setup(typeof(USBA2BInterface), RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_LEGACY, out _);
                ADI_A2B_NODE[] slaves = ic.A2BGraphNodes.OfType<ADI_A2B_NODE>().Where(n => n.eType == RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE).ToArray();
                // A slave that configures itself automatically has the slot totals calculated.
                slaves[1].bEnableAutoConfig = 1;
                slaves[0].oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = 2;
                slaves[0].oProperties.nCTLRegister.nREG_A2B_BCDNSLOTS = 1;
                slaves[1].oProperties.nCTLRegister.nREG_A2B_LDNSLOTS = 3;
                Assert.True(ic.DownLoad(), string.Join(" / ", boxes.Texts));
                // The master sends the slaves' local downstream slots and the broadcast ones.
                Assert.Equal(6, A2BBus.Instance.Master[0x0D]);
            }
        }

        [Fact]
        public void TargetProcessorDownloadIsAnswered()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            {
                AD2410 ic = Setup(typeof(USBA2BInterface), RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527, out _);
                // A target message is one 6001-byte transfer: the USBi's 64-byte split is off.
                ic.EnableUsbiWorkaround(false);
                Assert.True(ic.DownLoad(), string.Join(" / ", boxes.Texts));
                // Version check, target properties, graph download, then the discovery status.
                Assert.Equal(new uint[] { 0x300D, 0x2003, 0x2000, 0x3000 }, A2BBus.Instance.Target.Requests.Select(r => r[0]));
                // The graph download's first 16-bit value is the count of nodes that follow.
                Assert.Equal(3u, A2BBus.Instance.Target.Requests[2][2] & 0xFFFF);
            }
        }

        [Fact]
        public void TargetFirmwareOfAnotherVersionStopsTheDownload()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            {
                AD2410 ic = Setup(typeof(USBA2BInterface), RALDAREN_A2B_TARGET_PROCESSOR_ID.BF527, out _);
                ic.EnableUsbiWorkaround(false);
                A2BBus.Instance.Target.FirmwareVersion = 0x010203;
                Assert.False(ic.DownLoad());
                Assert.Contains(boxes.Texts, t => t.Contains("Mismatch"));
                // Nothing is sent after the version check fails.
                Assert.Equal(new uint[] { 0x300D }, A2BBus.Instance.Target.Requests.Select(r => r[0]));
            }
        }
    }
}
