// Stands in for Aspose.Pdf's devices, facades, operators, optimisation options and text classes.
// Devices render a page with StandIn.PdfText.Render (words drawn at their places, no full
// renderer); facades and stamps work on PDFs through PDFsharp.
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf.IO;

namespace Aspose.Pdf
{
    // Draws what a page holds beyond its source content: shrunk contents, placed images, stamps.
    internal static class Draw
    {
        internal static void Page(PdfSharp.Pdf.PdfPage np, Page page)
        {
            double w = page.Text.Width, h = page.Text.Height;
            if (page.Margins != null && page.Src != null)
                using (var g = XGraphics.FromPdfPage(np))
                using (var form = XPdfForm.FromStream(new MemoryStream(page.Src.Data)))
                {
                    form.PageNumber = page.Index;
                    var m = page.Margins;
                    g.DrawImage(form, m[0], m[2], w - m[0] - m[1], h - m[2] - m[3]);
                }
            if (page.Contents.Count == 0 && page.Stamps.Count == 0) return;
            using (var g = XGraphics.FromPdfPage(np, page.Stamps.Any(s => s.Background) ? XGraphicsPdfPageOptions.Prepend : XGraphicsPdfPageOptions.Append))
            {
                double[] cm = { 1, 0, 0, 1, 0, 0 };
                foreach (var op in page.Contents)
                    if (op is Operators.ConcatenateMatrix c) cm = c.Matrix.M;
                    else if (op is Operators.Do d && page.Resources.Images.List.FirstOrDefault(i => i.Name == d.Name) is XImage img)
                        g.DrawImage(Img(img.Data), cm[4], h - cm[5] - cm[3], cm[0], cm[3]);
                foreach (var s in page.Stamps)
                {
                    double x = s.HorizontalAlignment == HorizontalAlignment.Center ? (w - s.Width) / 2 : s.HorizontalAlignment == HorizontalAlignment.Right ? w - s.Width - s.XIndent : s.XIndent;
                    double y = s.VerticalAlignment == VerticalAlignment.Center ? (h - s.Height) / 2 : s.VerticalAlignment == VerticalAlignment.Top ? s.YIndent : s.VerticalAlignment == VerticalAlignment.Bottom ? h - s.Height - s.YIndent : h - s.YIndent - s.Height;
                    var state = g.Save();
                    g.RotateAtTransform(-s.RotateAngle, new XPoint(x + s.Width / 2, y + s.Height / 2));
                    if (s is ImageStamp i) g.DrawImage(Img(File.ReadAllBytes(i.File)), x, y, s.Width, s.Height);
                    else if (s is TextStamp t)
                    {
                        Fonts.Use();
                        var c = t.TextState.ForegroundColor ?? Color.FromArgb(0, 0, 0);
                        g.DrawString(t.Value, new XFont(t.TextState.Font?.FontName ?? "Helvetica", t.TextState.FontSize), new XSolidBrush(XColor.FromArgb((int)(255 * s.Opacity), c.R, c.G, c.B)), x, y + s.Height);
                    }
                    g.Restore(state);
                }
            }
        }

        static PdfSharp.Drawing.XImage Img(byte[] data) => PdfSharp.Drawing.XImage.FromStream(new MemoryStream(data));
    }

    // PDFsharp draws text only with a font it is given: the first TrueType font on the system.
    internal sealed class Fonts : IFontResolver
    {
        internal static void Use() { if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new Fonts(); }
        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic) => new FontResolverInfo("System");
        public byte[] GetFont(string faceName) => File.ReadAllBytes(new[] { "/usr/share/fonts", Environment.GetFolderPath(Environment.SpecialFolder.Fonts) }
            .Where(Directory.Exists).SelectMany(f => Directory.EnumerateFiles(f, "*.ttf", SearchOption.AllDirectories)).First());
    }
}

namespace Aspose.Pdf.Operators
{
    public class GSave : Operator { }
    public class GRestore : Operator { }
    public class ConcatenateMatrix : Operator { internal Matrix Matrix; public ConcatenateMatrix(Matrix matrix) { Matrix = matrix; } }
    public class Do : Operator { internal string Name; public Do(string name) { Name = name; } }
}

namespace Aspose.Pdf.Optimization
{
    public enum ImageCompressionVersion { Standard, Fast, Mixed, Extended }
    public class ImageCompressionOptions
    {
        public bool CompressImages { get; set; }
        public bool ResizeImages { get; set; }
        public int ImageQuality { get; set; } = 100;
        public int MaxResolution { get; set; } = 300;
        public ImageCompressionVersion Version { get; set; }
    }
    public class OptimizationOptions
    {
        public static OptimizationOptions All() => new OptimizationOptions { AllowReusePageContent = true, LinkDuplcateStreams = true, RemoveUnusedObjects = true, RemoveUnusedStreams = true, UnembedFonts = true };
        public ImageCompressionOptions ImageCompressionOptions { get; } = new ImageCompressionOptions();
        public bool AllowReusePageContent { get; set; }
        public bool LinkDuplcateStreams { get; set; }
        public bool RemoveUnusedObjects { get; set; }
        public bool RemoveUnusedStreams { get; set; }
        public bool UnembedFonts { get; set; }
    }
}

namespace Aspose.Pdf.Text
{
    public class Font { public string FontName { get; internal set; } }
    public static class FontRepository { public static Font FindFont(string fontName) => new Font { FontName = fontName }; }
    public class TextState
    {
        public float FontSize { get; set; } = 12;
        public Font Font { get; set; }
        public Color ForegroundColor { get; set; }
        // Width in points, from the Helvetica metrics of the standard-14 fonts.
        public double MeasureString(string str)
        {
            var m = UglyToad.PdfPig.Fonts.Standard14Fonts.Standard14.GetAdobeFontMetrics(UglyToad.PdfPig.Fonts.Standard14Fonts.Standard14Font.Helvetica);
            return (str ?? "").Sum(c => m.CharacterMetrics.Values.FirstOrDefault(x => x.CharacterCode == c)?.Width.X ?? 556) * FontSize / 1000;
        }
    }
    public class TextSegment { public TextSegment(string text) { Text = text; } public string Text { get; set; } }
    public class TextAbsorber
    {
        public string Text { get; private set; } = "";
        public void Visit(Page page) => Text = page.Text.Text;
    }
}

namespace Aspose.Pdf.Devices
{
    public class Resolution { internal int Dpi; public Resolution(int value) { Dpi = value; } }

    public abstract class ImageDevice
    {
        internal Resolution Resolution;
        internal ImageFormat Format;
        public RenderingOptions RenderingOptions { get; set; } = new RenderingOptions();
        public virtual void Process(Page page, Stream output)
        {
            using (var b = StandIn.PdfText.Render(page.Text, Resolution.Dpi)) b.Save(output, Format);
        }
    }
    public class PngDevice : ImageDevice { public PngDevice(Resolution resolution) { Resolution = resolution; Format = ImageFormat.Png; } }
    public class GifDevice : ImageDevice { public GifDevice(Resolution resolution) { Resolution = resolution; Format = ImageFormat.Gif; } }
    public class BmpDevice : ImageDevice { public BmpDevice(Resolution resolution) { Resolution = resolution; Format = ImageFormat.Bmp; } }
    public class JpegDevice : ImageDevice
    {
        int quality;
        public JpegDevice(Resolution resolution, int quality) { Resolution = resolution; this.quality = quality; }
        public override void Process(Page page, Stream output)
        {
            var p = new EncoderParameters(1);
            p.Param[0] = new EncoderParameter(Encoder.Quality, (long)quality);
            using (var b = StandIn.PdfText.Render(page.Text, Resolution.Dpi)) b.Save(output, ImageCodecInfo.GetImageEncoders().First(e => e.FormatID == ImageFormat.Jpeg.Guid), p);
        }
    }
    // libgdiplus writes single-frame TIFFs only, so pages fromPage..toPage are stacked on one image.
    public class TiffDevice
    {
        Resolution resolution;
        public TiffDevice(Resolution resolution) { this.resolution = resolution; }
        public void Process(Document document, int fromPage, int toPage, Stream output)
        {
            var pages = Enumerable.Range(fromPage, Math.Min(toPage, document.Pages.Count) - fromPage + 1).Select(i => StandIn.PdfText.Render(document.Pages[i].Text, resolution.Dpi)).ToList();
            using (var all = new System.Drawing.Bitmap(pages.Max(b => b.Width), pages.Sum(b => b.Height)))
            {
                using (var g = System.Drawing.Graphics.FromImage(all))
                {
                    int y = 0;
                    foreach (var b in pages) { g.DrawImage(b, 0, y, b.Width, b.Height); y += b.Height; b.Dispose(); }
                }
                all.Save(output, ImageFormat.Tiff);
            }
        }
    }
}

namespace Aspose.Pdf.Facades
{
    public class PdfFileEditor
    {
        public class ContentsResizeValue
        {
            internal double Value;
            public static ContentsResizeValue Units(double value) => new ContentsResizeValue { Value = value };
        }
        public class ContentsResizeParameters
        {
            internal double[] M;
            public ContentsResizeParameters(ContentsResizeValue leftMargin, ContentsResizeValue contentsWidth, ContentsResizeValue rightMargin,
                ContentsResizeValue topMargin, ContentsResizeValue contentsHeight, ContentsResizeValue bottomMargin)
            {
                M = new[] { leftMargin.Value, rightMargin.Value, topMargin.Value, bottomMargin.Value };
            }
        }

        public bool Concatenate(string[] inputFiles, string outputFile)
        {
            var output = new PdfSharp.Pdf.PdfDocument();
            foreach (var f in inputFiles)
                foreach (var p in PdfReader.Open(f, PdfDocumentOpenMode.Import).Pages) output.AddPage(p);
            output.Save(outputFile);
            return true;
        }

        public bool MakeNUp(string inputFile, string outputFile, int x, int y) => MakeNUp(inputFile, outputFile, x, y, null);

        // Puts x by y source pages on each output page (of the given size, or the first page's).
        public bool MakeNUp(string inputFile, string outputFile, int x, int y, PageSize pageSize)
        {
            var output = new PdfSharp.Pdf.PdfDocument();
            using (var form = XPdfForm.FromFile(inputFile))
            {
                double w = pageSize?.Width ?? form.PointWidth, h = pageSize?.Height ?? form.PointHeight;
                for (int i = 0; i < form.PageCount; i++)
                {
                    if (i % (x * y) == 0) { var np = output.AddPage(); np.Width = XUnit.FromPoint(w); np.Height = XUnit.FromPoint(h); }
                    form.PageNumber = i + 1;
                    int k = i % (x * y);
                    using (var g = XGraphics.FromPdfPage(output.Pages[output.PageCount - 1]))
                        g.DrawImage(form, k % x * w / x, k / x * h / y, w / x, h / y);
                }
            }
            output.Save(outputFile);
            return true;
        }

        public bool ResizeContents(Document source, int[] pages, ContentsResizeParameters parameters)
        {
            foreach (int p in pages) source.Pages[p].Margins = parameters.M;
            return true;
        }
    }
}
