using System.Collections;
using System.IO;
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
    /// <summary>The IC's file jobs: a peripheral programmed from its file during the download.</summary>
    public class IcFileJobTests
    {
        [Fact]
        public void SlavePeripheralIsProgrammedFromItsXmlFileDuringDownload()
        {
            HostProject project = new HostProject(new PluginCatalog(new[] { typeof(A2BPin).Assembly }));
            AD2410 ic = (AD2410)project.AddIC(typeof(AD2410), new System.Drawing.PointF(300, 40));
            BaseChannel ch = project.AddChannel(typeof(USBA2BInterface), new System.Drawing.PointF(40, 40), new GoView());
            project.LinkHardware((BaseHWPin)ch.Pins[0], (BaseHWPin)ic.Pins[0]);

            A2BBus.Instance.Reset();
            A2BBus.Instance.SlaveCount = 2;
            ADI_A2B_NODE master = ICJobTests.Node(0, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_MASTER);
            master.nNumSlaveNodesContdToMaster = 2;
            master.nA2BSrcNodeID = 0xFF;
            ADI_A2B_NODE slave0 = ICJobTests.Node(0, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE);
            string file = Path.ChangeExtension(Path.GetTempFileName(), ".xml");
            File.WriteAllText(file, "<ROM IC_Address=\"160\" Address_byte_length=\"1\"><page modetype=\"Mode 0\"><action instr=\"writeXbytes\" len=\"3\" addr=\"16\" ParamName=\"Gain\" AddrIncr=\"0\">12 34</action></page></ROM>");
            RALDAREN_A2B_CONNECTED_DEVICE peri = slave0.nConnectedTo[0];
            peri.sDeviceName = "Codec";
            peri.nI2CAddress = 0x50;
            peri.sProgrammingFile = file;
            peri.bProgDuringDiscovery = true;
            peri.ePeriDevInterface = RALDAREN_A2B_PERI_DEVICE_INTERFACE.I2C;
            slave0.nConnectedToCount = 1;
            ic.A2BGraphNodes = new ArrayList { new ADI_A2B_TARGET_PROPERTIES(), master, slave0, ICJobTests.Node(1, RALDAREN_A2B_NODE_TYPE.RALDAREN_A2B_SLAVE) };
            ADI_A2B_SharedObjects.A2BGraph = ic.A2BGraphNodes;
            AD2410.algorithmarrayCopy = new ArrayList();
            ic.nProcessorID = RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_LEGACY;

            using (MessageBoxes boxes = new MessageBoxes())
            {
                try
                {
                    Assert.True(ic.DownLoad(), string.Join(" / ", boxes.Texts));
                    PeripheralWrite write = A2BBus.Instance.PeripheralWrites.Single();
                    Assert.Equal(0, write.Slave);
                    Assert.Equal(0x50, write.ChipAddress);
                    Assert.Equal(new byte[] { 0x10, 0x12, 0x34 }, write.Bytes);
                    Assert.Equal(1, peri.bActive);
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }
    }
}
