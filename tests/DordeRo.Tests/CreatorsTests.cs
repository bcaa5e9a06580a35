using System;
using System.IO;
using System.Linq;
using DordeRo;
using DordeRo.Pdf.Creators;
using DordeRo.Pdf.Creators.Plumbing;
using DordeRo.Pdf.Creators.Plumbing.CreatorExceptions;
using Xunit;

public class CreatorsTests
{
    [Fact]
    public void CreatesPdfFromImagesOnePagePerImage()
    {
        string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "img-" + Guid.NewGuid())).FullName;
        try
        {
            var paths = new StringsArray();
            foreach (var (w, h) in new[] { (144, 72), (72, 144) })
                using (var bmp = new System.Drawing.Bitmap(w, h))
                {
                    bmp.SetResolution(72, 72);
                    string png = Path.Combine(dir, w + ".png");
                    bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                    paths.Add(png);
                }
            string pdf = Path.Combine(dir, "out.pdf");
            using (var creator = new PdfCreatorFromImages()) Assert.True(creator.CreatePdfFile(paths, pdf));
            using (var doc = UglyToad.PdfPig.PdfDocument.Open(pdf))
                Assert.Equal(new[] { "144x72", "72x144" }, doc.GetPages().Select(p => p.Width + "x" + p.Height));
        }
        finally { Directory.Delete(dir, true); }
    }

    // The engine's Image loads the file: its size, resolution and pixel format; a missing file is the engine's FileNotFound.
    [Fact]
    public void ImageCreateLoadsTheFileAndMissingFileFails()
    {
        string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "img-" + Guid.NewGuid())).FullName, png = Path.Combine(dir, "a.png"), jpg = Path.Combine(dir, "a.jpg");
        try
        {
            using (var bmp = new System.Drawing.Bitmap(120, 80, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                bmp.Save(jpg, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            // libgdiplus writes no resolution: the JPEG's JFIF header gets 150 x 200 dots per inch.
            var b = File.ReadAllBytes(jpg);
            Array.Copy(new byte[] { 1, 0, 150, 0, 200 }, 0, b, 13, 5);
            File.WriteAllBytes(jpg, b);
            using (var image = DordeRo.Imaging.Image.Create(png))
            {
                Assert.Equal(new[] { 120, 80, 8 }, new[] { image.Width, image.Height, image.BitsPerComponent });
                Assert.Equal(DordeRo.Imaging.ImageType.Color, image.ImageType);
                Assert.True(image.IsAlphaUsed);
            }
            using (var image = DordeRo.Imaging.Image.Create(jpg))
                Assert.Equal(new[] { 150, 200 }, new[] { image.DpiX, image.DpiY });
        }
        finally { Directory.Delete(dir, true); }
        Assert.Throws<FileNotFoundException>(() => DordeRo.Imaging.Image.Create(png));
    }

    // Every print provider checks its licence (License.Allows) before anything else; the licence refuses.
    [Theory]
    [InlineData(typeof(GenericPrintProvider)), InlineData(typeof(WordPrintProvider)), InlineData(typeof(ExcelPrintProvider))]
    [InlineData(typeof(PowerPointPrintProvider)), InlineData(typeof(PublisherPrintProvider)), InlineData(typeof(WordPerfectPrintProvider))]
    [InlineData(typeof(HtmlPrintProvider)), InlineData(typeof(ImagePrintProvider))]
    public void PrintProvidersAreRefusedByTheLicence(Type provider)
    {
        var e = Assert.Throws<System.Reflection.TargetInvocationException>(() => Activator.CreateInstance(provider));
        Assert.Equal(OfficeToPdfTests.R("LicenseViolation"), Assert.IsType<InvalidOperationException>(e.InnerException).Message);
    }

    // The first call after the check: the creator behind the "Framework" printer, which is not installed here.
    [Fact]
    public void CreatorBehindTheCheckNeedsTheInstalledPrinter()
    {
        Assert.Throws<CreatorNotInstalledException>(() => new IxbeRo());
    }
}
