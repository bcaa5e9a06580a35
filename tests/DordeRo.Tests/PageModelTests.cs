using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using DordeRo;
using DordeRo.Model.Pdf.Pages;
using DordeRo.Pdf;
using DordeRo.Pdf.Printing;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Writer;
using Xunit;
using Pig = UglyToad.PdfPig.PdfDocument;

/// <summary>Issue 14: image pages and security in the page model (PagesModelBase, behind PagesModel's licence check).</summary>
public class PageModelTests : IDisposable
{
    readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "model-" + Guid.NewGuid())).FullName;
    public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }
    string P(string name) => Path.Combine(dir, name);

    /// <summary>A model opened on a 2-page PDF.</summary>
    PagesModelBase TwoPages()
    {
        var b = new PdfDocumentBuilder();
        b.AddPage(PageSize.A4); b.AddPage(PageSize.A4);
        File.WriteAllBytes(P("in.pdf"), b.Build());
        var m = new PagesModelBase();
        m.OpenPDF(P("in.pdf"));
        return m;
    }

    /// <summary>The 2-page model with a red 80x40 PNG inserted as page 3.</summary>
    PagesModelBase PdfAndImage(out string png)
    {
        png = P("red.png");
        using (var bmp = new Bitmap(80, 40)) { using (var g = Graphics.FromImage(bmp)) g.Clear(Color.Red); bmp.Save(png, ImageFormat.Png); }
        var m = TwoPages();
        using (var files = new StringsArray()) { files.Add(png); m.InsertRange(2, files, false); }
        return m;
    }

    // An image file becomes one image page of its size: printing draws it, Save writes a page holding it.
    [Fact]
    public void ImagePage_IsInsertedPrintedAndSaved()
    {
        string outp = P("out.pdf");
        using (var m = PdfAndImage(out var png))
        using (var target = new Bitmap(200, 200))
        {
            Assert.Equal(3, m.PageCount);
            var page = Assert.IsType<ImagePageHolder>(m.GetAllPages()[2]);
            Assert.Equal(png, page.Path);
            using (var img = PdfSharp.Drawing.XImage.FromFile(png)) Assert.Equal(new SizeF((float)img.PointWidth, (float)img.PointHeight), new SizeF(page.Width, page.Height));
            using (var g = Graphics.FromImage(target)) { g.Clear(Color.White); PdfPagePrinting.FitAndPrintPage(g, page, new SizeF(200, 200), false, true); }
            Assert.Equal(Color.Red.ToArgb(), target.GetPixel(100, 100).ToArgb());
            m.Save(outp);
            using (var d = Pig.Open(outp))
            {
                Assert.Equal(3, d.NumberOfPages);
                var p3 = d.GetPage(3);
                Assert.Single(p3.GetImages());
                Assert.Equal(page.Width, p3.Width, 1);
                Assert.Equal(page.Height, p3.Height, 1);
            }
        }
    }

    // An image page counts as scanned, among the selected and the visible pages; its Clone is an image page of the same file.
    [Fact]
    public void ImagePage_CountsAsScannedAndClones()
    {
        using (var m = PdfAndImage(out var png))
        {
            Assert.True(m.HasVisibleScannedPages());
            m.Selection = new PagesArray { 0, 2 };
            Assert.True(m.HasSelectedScannedPages());
            m.Selection = new PagesArray { 0, 1 };
            Assert.False(m.HasSelectedScannedPages());
            var copy = Assert.IsType<ImagePageHolder>(m.GetAllPages()[2].Clone());
            Assert.Equal(png, copy.Path);
            Assert.Equal(m.GetAllPages()[2].Width, copy.Width);
        }
    }

    // ModifySecurity (as the security editor calls it), then Save: the file needs the user password.
    [Fact]
    public void ModifySecurity_SavedFileNeedsTheUserPassword()
    {
        string outp = P("secured.pdf");
        using (var m = TwoPages())
        {
            m.ModifySecurity(EncryptionAlgorithm.Aes128Bits, AccessPermissions.All, "", "user", "");
            m.Save(outp);
        }
        Assert.ThrowsAny<Exception>(() => Pig.Open(outp).Dispose());
        using (var d = Pig.Open(outp, new ParsingOptions { Password = "user" })) Assert.Equal(2, d.NumberOfPages);
    }
}
