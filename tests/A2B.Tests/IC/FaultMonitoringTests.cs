using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using A2B.NodeProperties;
using Devices;
using Xunit;

namespace A2B.Tests.IC
{
    /// <summary>
    /// The fault monitoring the IC starts after a download, polling the master's interrupt
    /// registers on the bus stand-in.
    /// </summary>
    public class FaultMonitoringTests
    {
        // Pumps the test thread's messages (timers, displays) until done or timed out.
        internal static bool Pump(int ms, Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ms)
            {
                if (done()) return true;
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return done();
        }

        [Fact]
        public void AFaultRaisedOnTheBusIsReportedAndACleanBusIsQuiet()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            {
                AD2410 ic = DownloadPathTests.Setup(typeof(USBA2BInterface), RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_LEGACY, out _);
                ((ADI_A2B_TARGET_PROPERTIES)ic.A2BGraphNodes[0]).oLineFaultDbSettings.bEnablePostDiscFaultDiag = true;
                try
                {
                    Assert.True(ic.DownLoad(), string.Join(" / ", boxes.Texts));
                    // Monitoring polls a clean bus: nothing is reported.
                    Pump(2500, () => false);
                    Assert.Empty(boxes.Texts);

                    // The master raises an interrupt: source node 0, a critical fault type.
                    A2BBus.Instance.Master[A2BBus.REG_INTSRC] = 0x00;
                    A2BBus.Instance.Master[A2BBus.REG_INTTYPE] = 0x0F;
                    A2BBus.Instance.Master[A2BBus.REG_INTSTAT] = A2BBus.INTSTAT_IRQ;
                    Assert.True(Pump(5000, () => boxes.Texts.Any()), "no fault reported");
                    Assert.Contains("critical fault", boxes.Texts[0]);
                }
                finally
                {
                    ic.StopA2BNotifyBusEventsTh_LegacyStack();
                    Pump(1500, () => false);
                }
            }
        }

        [Fact]
        public void ACriticalFaultWithAutomaticRediscoveryDownloadsAgain()
        {
            using (MessageBoxes boxes = new MessageBoxes())
            {
                AD2410 ic = DownloadPathTests.Setup(typeof(USBA2BInterface), RALDAREN_A2B_TARGET_PROCESSOR_ID.PC_LEGACY, out ADI_A2B_NODE master);
                ADI_A2B_LINE_FAULT_SETTINGS settings = ((ADI_A2B_TARGET_PROPERTIES)ic.A2BGraphNodes[0]).oLineFaultDbSettings;
                settings.bEnablePostDiscFaultDiag = true;
                settings.bAutoDiscoveryOnPDFault = true;
                try
                {
                    Assert.True(ic.DownLoad(), string.Join(" / ", boxes.Texts));
                    // The master loses its settings and raises a critical fault: the bus is
                    // discovered and configured again without asking.
                    A2BBus.Instance.Master[0x0F] = 0;
                    A2BBus.Instance.Master[A2BBus.REG_INTSRC] = 0x00;
                    A2BBus.Instance.Master[A2BBus.REG_INTTYPE] = 0x0F;
                    A2BBus.Instance.Master[A2BBus.REG_INTSTAT] = A2BBus.INTSTAT_IRQ;
                    Assert.True(Pump(8000, () => A2BBus.Instance.Master[0x0F] == (byte)master.oProperties.nCTLRegister.nREG_A2B_RESPCYCS), string.Join(" / ", boxes.Texts));
                    Assert.Equal(2, A2BBus.Instance.DiscoveredSlaves);
                }
                finally
                {
                    ic.StopA2BNotifyBusEventsTh_LegacyStack();
                    Pump(1500, () => false);
                }
            }
        }
    }
}
