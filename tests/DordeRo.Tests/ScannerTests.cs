using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DordeRo.Forms;
using DordeRo.Imaging;
using Xunit;

public class ScannerTests
{
    [Fact]
    public void ListsScannersLoadsCapabilitiesAndAcquiresPages()
    {
        var scanners = Scanners.Instance;
        try
        {
            Assert.NotEmpty(scanners);
            var scanner = scanners[0];
            Assert.Contains(PaperSize.A4, scanner.SupportedPaperSizes);
            Assert.Contains(100, scanner.SupportedDPI);

            var events = new List<ScanEventArgs>();
            var done = new ManualResetEvent(false);
            var imaged = new ManualResetEvent(false);
            var release = new ManualResetEvent(false);
            scanners.ScanNotification += (s, e) => { lock (events) events.Add(e); if (e.Action == ScanAction.Image) { imaged.Set(); release.WaitOne(20000); } if (e.Action == ScanAction.Completed) done.Set(); };
            scanner.SelectedPaperSize = PaperSize.A4;
            scanner.SelectedDPI = 100;
            scanners.SelectedScanner = scanner;
            Assert.True(scanners.Start());
            Assert.True(imaged.WaitOne(20000));

            // A second Start while the scan runs shows the in-use warning and sends no acquire.
            using (var owner = new Form())
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                owner.Show();
                scanners.OwnerForm = owner;
                timer.Tick += (s, e) => { foreach (var f in Application.OpenForms.OfType<SolidMessageBox>().ToList()) f.Close(); };
                timer.Start();
                Assert.False(scanners.Start());
            }
            release.Set();
            Assert.True(done.WaitOne(20000));

            var image = events.Single(e => e.Action == ScanAction.Image).Image;
            Assert.Equal(ScanEventResult.Successful, events.Last().Result);
            using (var page = System.Drawing.Image.FromFile(image)) Assert.Equal(new Size(827, 1169), page.Size);
        }
        finally { scanners.Close(); scanners.Dispose(); }
    }

    [Fact]
    public void CapabilitiesWaitEndsWhenServiceStops()
    {
        var scanners = Scanners.Instance;
        try
        {
            var scanner = scanners[0];
            scanners.Close();
            var load = Task.Run(() => { try { var dpis = scanner.SupportedDPI; } catch (NullReferenceException) { } });
            Assert.True(load.Wait(20000));
        }
        finally { scanners.Dispose(); }
    }

    // A send that fails ends the capabilities load at once instead of waiting for a reply.
    [Fact]
    public void CapabilitiesLoadEndsWhenSendFails()
    {
        var scanners = Scanners.Instance;
        try
        {
            var comms = typeof(Scanners).GetField("comms86", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            ((Socket)comms.GetType().GetField("handler", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(comms)).Shutdown(SocketShutdown.Send);
            var load = Task.Run(() => { try { var dpis = scanners[0].SupportedDPI; } catch (NullReferenceException) { } });
            Assert.True(load.Wait(10000));
        }
        finally { scanners.Close(); scanners.Dispose(); }
    }

    [Fact]
    public void StartNeedsSelectedScannerAndHandler()
    {
        var scanners = Scanners.Instance;
        try
        {
            scanners.SelectedScanner = null;
            Assert.Throws<InvalidOperationException>(() => scanners.Start());
            scanners.SelectedScanner = scanners[0];
            Assert.Throws<InvalidOperationException>(() => scanners.Start());
        }
        finally { scanners.Close(); scanners.Dispose(); }
    }
}
