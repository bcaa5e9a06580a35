using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

public class ExporterTests
{
    static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "PdfExportTests", Guid.NewGuid().ToString("N"))).FullName;
    static readonly string Pdf = MakePdf();

    // Two pages: "Alpha page one" and "Beta page two".
    static string MakePdf()
    {
        var b = new PdfDocumentBuilder();
        var f = b.AddStandard14Font(Standard14Font.Helvetica);
        b.AddPage(PageSize.A4).AddText("Alpha page one", 14, new PdfPoint(50, 700), f);
        b.AddPage(PageSize.A4).AddText("Beta page two", 14, new PdfPoint(50, 700), f);
        var path = Path.Combine(Dir, "in.pdf");
        File.WriteAllBytes(path, b.Build());
        return path;
    }

    static string Out(string name) => Path.Combine(Dir, name);
    static string PdfText(string path) { using (var d = UglyToad.PdfPig.PdfDocument.Open(path)) return string.Join("\n", d.GetPages().Select(p => p.Text)); }
    static string ZipText(string path) { using (var z = ZipFile.OpenRead(path)) return string.Concat(z.Entries.Where(e => !e.Name.EndsWith(".ttf")).Select(e => new StreamReader(e.Open()).ReadToEnd())); }

    [Fact]
    public void PdfToDocx()
    {
        Assert.Equal(0, DocExport.DocSaver.ExportToDocFormat(Pdf, "", Out("a.docx"), 1, 9));
        Assert.Contains("Alpha page one", ZipText(Out("a.docx")));
        Assert.Contains("Beta page two", ZipText(Out("a.docx")));
        // The Spire route, with the table value it expects for docx.
        PdfPageConversion.PdfPageExporter.ConvertPages(Pdf, "", Out("b.docx"), 2, 2, "[hidden string 7458]");
        Assert.Contains("Beta", ZipText(Out("b.docx")));
        Assert.DoesNotContain("Alpha", ZipText(Out("b.docx")));
        // An end page past the document's last page stops at the last page.
        PdfPageConversion.PdfPageExporter.ConvertPages(Pdf, "", Out("c.docx"), 1, 9, "[hidden string 7458]");
        Assert.Contains("Beta", ZipText(Out("c.docx")));
    }

    [Fact]
    public void PdfToXlsx()
    {
        Assert.Equal(0, PdfExport.Excel.ExcelPageExporter.ExportPageRangeToExcel(Pdf, "", Out("a.xlsx"), 1, 1));
        Assert.Contains("Alpha page one", ZipText(Out("a.xlsx")));
        Assert.DoesNotContain("Beta", ZipText(Out("a.xlsx")));
    }

    [Fact]
    public void PdfToXps()
    {
        Assert.Equal(0, XpsExport.XpsExporter.ExportPagesToXps(Pdf, "", Out("a.xps"), 1, 2));
        using (var z = ZipFile.OpenRead(Out("a.xps"))) Assert.Equal(2, z.Entries.Count(e => e.Name.EndsWith(".fpage")));
        Assert.Contains("UnicodeString=\"Beta\"", ZipText(Out("a.xps")));
    }

    [Fact]
    public void PdfToPptx()
    {
        Assert.Equal(0, PptxExport.PptxConverter.ConvertToPptx(Pdf, "", Out("a.pptx"), 1, 2));
        Assert.Contains("Beta page two", ZipText(Out("a.pptx")));
    }

    [Fact]
    public void PdfToMobiXml()
    {
        Assert.Equal(0, PdfExport.Formats.FormatPageExporter.ExportPageRangeWithSaveFormat(Pdf, "", Out("a.xml"), 1, 2));
        Assert.Contains("<p>Alpha page one</p>", File.ReadAllText(Out("a.xml")));
        Assert.Contains("mbp:pagebreak", File.ReadAllText(Out("a.xml")));
    }

    [Fact]
    public void PdfToSvg()
    {
        Assert.Equal(0, PdfExport.Svg.SvgPageExporter.ExportPagesToSvg(Pdf, "", Out("a.svg"), 1, 2));
        Assert.Contains(">Alpha</text>", File.ReadAllText(Out("a.svg")));
        Assert.Contains(">Beta</text>", File.ReadAllText(Out("a_2.svg")));
    }

    [Fact]
    public void PdfToText()
    {
        Assert.Equal(2, PdfTextExtraction.PdfTextExtractor.ExtractPageText(Pdf, "", Out("a.txt"), 1, 5));
        Assert.Equal("Alpha page one" + "Beta page two", File.ReadAllText(Out("a.txt")).TrimEnd());
    }

    [Fact]
    public void PdfToEpub()
    {
        Assert.Equal(0, EpubExport.EpubConverter.ConvertToEpub(Pdf, "", Out("a.epub"), 1, 1));
        using (var z = ZipFile.OpenRead(Out("a.epub"))) Assert.Equal("mimetype", z.Entries[0].FullName);
        Assert.Contains("Beta page two", ZipText(Out("a.epub")));
    }

    [Fact]
    public void PdfToPdfA()
    {
        Assert.Equal(0, PdfaExport.PdfaConverter.ConvertToPdfa(Pdf, "", Out("pdfa.pdf"), 1, 2));
        Assert.Contains("pdfaid", File.ReadAllText(Out("pdfa.pdf")));
        Assert.Contains("Beta page two", PdfText(Out("pdfa.pdf")));
    }

    [Fact]
    public void PdfToHtml()
    {
        Assert.Equal(0, SaveFormatExport.SaveFormatConverter.ConvertWithSaveFormat(Pdf, "", Out("a.html"), 2, 2));
        Assert.Contains("<p>Beta page two</p>", File.ReadAllText(Out("a.html")));
        Assert.DoesNotContain("Alpha", File.ReadAllText(Out("a.html")));
    }

    [Fact]
    public void PdfOptimise()
    {
        // The temp folder's variable name and the file patterns come from the hidden table, so
        // they are the placeholders here.
        Environment.SetEnvironmentVariable("[hidden string 10220]", Dir);
        Environment.CurrentDirectory = Dir;
        int r = PdfOptimizer.PdfOptimizer2.OptimizeDocument(Pdf, "", Out("opt.pdf"), 0, 0, 80, 150);
        // With the placeholder pattern every page file has one name, so a merged result (1) holds
        // the last page only; a whole-document result (2) holds all of it.
        Assert.True(r == 1 || r == 2);
        Assert.Contains(r == 2 ? "Alpha page one" : "Beta page two", PdfText(Out("opt.pdf")));
    }

    [Fact]
    public void PdfToImages()
    {
        Assert.Equal(0, PdfExport.PdfPageExporter.ExportPages(Pdf, "", Out("p"), 1, 2, 72, ".png"));
        using (var img = Image.FromFile(Out("p2.png"))) Assert.Equal(new Size(595, 842), img.Size);
        // Each tiff file holds its own page only.
        Assert.Equal(0, PdfExport.PdfPageExporter.ExportPages(Pdf, "", Out("t"), 1, 2, 72, ".tiff"));
        using (var img = Image.FromFile(Out("t1.tiff"))) Assert.Equal(new Size(595, 842), img.Size);
        // The Spire route names files and formats from the table: its png placeholder is passed.
        Environment.CurrentDirectory = Dir;
        PdfPageConversion.PdfPageExporter.ExportPagesAsImages(Pdf, "", Out("q"), 1, 1, 36, "[hidden string 104]");
        using (var img = Image.FromFile(Path.Combine(Dir, "[hidden string 3370]"))) Assert.Equal(297, img.Width);
    }

    [Fact]
    public void PagesToImagePdf_KeepSourcePermissionsAndAlgorithm()
    {
        // An RC4 128-bit source that forbids printing: the image pages are re-encrypted with both.
        var src = PdfSharp.Pdf.IO.PdfReader.Open(Pdf, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify);
        src.SecuritySettings.UserPassword = "u";
        src.SecuritySettings.OwnerPassword = "o";
        src.SecuritySettings.PermitPrint = false;
        src.SecurityHandler.SetEncryption(PdfSharp.Pdf.Security.PdfDefaultEncryption.V2With128Bits);
        src.Save(Out("locked.pdf"));
        Assert.Equal("", PdfPageImaging.PdfPageProcessor.RenderPdfToImages(Out("locked.pdf"), "u", Out("images.pdf")));
        var e = PdfSharp.Pdf.IO.PdfReader.Open(Out("images.pdf"), "u", PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).SecurityHandler.Elements;
        Assert.Equal(0, e.GetInteger("/P") & 4);
        Assert.Equal(2, e.GetInteger("/V"));
        Assert.Equal(128, e.GetInteger("/Length"));
        // The 300 dpi page images keep the source pages' size in points.
        Assert.InRange(PdfSharp.Pdf.IO.PdfReader.Open(Out("images.pdf"), "u", PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).Pages[0].Width.Point, 594, 596);
    }

    [Fact]
    public void PagesNUp_FitPageSize()
    {
        // Four pages, the third one landscape, two by two: the rows are pages 1-2 and 3-4.
        var b = new PdfDocumentBuilder();
        for (int i = 1; i <= 4; i++) b.AddPage(PageSize.A4, i != 3);
        File.WriteAllBytes(Out("four.pdf"), b.Build());
        Assert.True(PdfPageImaging.PdfPageProcessor.LayoutPagesNUp(new Aspose.Pdf.Document(Out("four.pdf")), Out("nup_in.pdf"), Out("nup.pdf"), 2, 2, true));
        var page = PdfSharp.Pdf.IO.PdfReader.Open(Out("nup.pdf"), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).Pages[0];
        Assert.Equal(842 + 595, page.Width.Point, 0);
        Assert.Equal(842 + 842, page.Height.Point, 0);
    }

    [Fact]
    public void CadToImage()
    {
        File.WriteAllText(Out("a.dxf"), "0\nSECTION\n2\nENTITIES\n0\nENDSEC\n0\nEOF\n");
        Assert.Equal(0, new ImageConversion.ImageConverter().ConvertToImage(Out("a.dxf"), Out("cad.png"), 0x336699, true, 500, 400));
        using (var img = new Bitmap(Out("cad.png"))) { Assert.Equal(new Size(500, 400), img.Size); Assert.Equal(Color.FromArgb(51, 102, 153).ToArgb(), img.GetPixel(9, 9).ToArgb()); }
        Assert.Equal(-1, new ImageConversion.ImageConverter().ConvertToImage(Out("a.dxf"), Out("cad.jpeg"), 0, true, 5, 5));
    }

    [Theory]
    [InlineData(".docx")]
    [InlineData(".xlsx")]
    [InlineData(".pptx")]
    public void OfficeToPdf(string ext)
    {
        string office = Out("office" + ext);
        if (ext == ".docx") DocExport.DocSaver.ExportToDocFormat(Pdf, "", office, 1, 2);
        if (ext == ".xlsx") PdfExport.Excel.ExcelPageExporter.ExportToExcelWithoutBlankColumn(Pdf, "", office);
        if (ext == ".pptx") PptxExport.PptxConverter.ConvertToPptx(Pdf, "", office, 1, 2);
        Assert.Equal(0, DocumentConversion2.DocumentConverter.ConvertDocument(office, Out("office" + ext + ".pdf")));
        Assert.Contains("Beta page two", PdfText(Out("office" + ext + ".pdf")));
    }

    [Fact]
    public void PageRangeParsers()
    {
        Assert.Equal(new[] { 1, 2, 3, 5 }, RangeParsing.IntSequenceParser.ParsePageList("1-3,5", -1));
        Assert.Equal(new[] { 2, 3, 4 }, RangeParsing.IntSequenceParser.ParsePageList("4-2,9", 4));
        Assert.Null(RangeParsing.IntSequenceParser.ParsePageList("", 5));
        Assert.Null(RangeParsing.IntSequenceParser.ParsePageList("x", 5));
        Assert.Equal(new[] { 1, 2, 3, 5, 4, 3, 7 }, RangeParsing.IntSequenceParser.ParseIntArray("1-3,5-3,-7"));
        Assert.Throws<FormatException>(() => RangeParsing.IntSequenceParser.ParseIntArray("1,a"));
        Assert.Equal(new[] { 1, 3, 5, 6 }, PdfPageImaging.PdfPageProcessor.ParsePageSelection("odd", 6).Union(PdfPageImaging.PdfPageProcessor.ParsePageSelection("6-9,0", 6)).OrderBy(i => i));
        Assert.Equal(new[] { 2, 4 }, PdfPageImaging.PdfPageProcessor.ParsePageSelection("EVEN", 5).OrderBy(i => i));
        Assert.Throws<FormatException>(() => PdfPageImaging.PdfPageProcessor.ParsePageSelection("1-x", 5));
        Assert.Equal(new List<int> { 2, 3, 7 }, PdfPageImaging.PdfPageProcessor.ParsePageNumbers("7,3,\r\n2,3,-1,"));
        Assert.Throws<FormatException>(() => PdfPageImaging.PdfPageProcessor.ParsePageNumbers("1,two"));
    }
}
