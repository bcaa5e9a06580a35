using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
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
            scanners.ScanNotification += (s, e) => { lock (events) events.Add(e); if (e.Action == ScanAction.Completed) done.Set(); };
            scanner.SelectedPaperSize = PaperSize.A4;
            scanner.SelectedDPI = 100;
            scanners.SelectedScanner = scanner;
            Assert.True(scanners.Start());
            Assert.True(done.WaitOne(20000));

            var image = events.Single(e => e.Action == ScanAction.Image).Image;
            Assert.Equal(ScanEventResult.Successful, events.Last().Result);
            using (var page = System.Drawing.Image.FromFile(image)) Assert.Equal(new Size(827, 1169), page.Size);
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
