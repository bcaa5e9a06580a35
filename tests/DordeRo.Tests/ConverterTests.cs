using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Xml;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Packaging;
using DordeRo;
using DordeRo.Converters;
using DordeRo.Converters.Plumbing;
using DordeRo.Model;
using DordeRo.Model.Pdf.Pages;
using DordeRo.Model.Pdf.Pages.Operations;
using DordeRo.Model.Pdf.Pages.Plumbing;
using DordeRo.Pdf;
using DordeRo.Pdf.Printing;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;
using E = DordeRo.Model.Export;
using Pig = UglyToad.PdfPig.PdfDocument;

/// <summary>Converters, page model and model export, their error statuses and overwrite rule; image pages and security in the page model.</summary>
public class ConverterTests : IDisposable
{
    readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "conv-" + Guid.NewGuid())).FullName;
    public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }
    string P(string name) => Path.Combine(dir, name);

    /// <summary>A PDF with one page per text, pages alternately A4 (595x842) and Letter (612x792); an empty text leaves its page blank.</summary>
    string MakePdf(string name, params string[] texts)
    {
        var b = new PdfDocumentBuilder();
        var font = b.AddStandard14Font(Standard14Font.Helvetica);
        for (int i = 0; i < texts.Length; i++)
        {
            var page = b.AddPage(i % 2 == 0 ? PageSize.A4 : PageSize.Letter);
            if (texts[i] != "") page.AddText(texts[i], 14, new PdfPoint(50, 700), font);
        }
        File.WriteAllBytes(P(name), b.Build());
        return P(name);
    }
    static string[] Texts(string pdf) { using (var d = Pig.Open(pdf)) return d.GetPages().Select(p => p.Text).ToArray(); }

    /// <summary>The text an output holds, read in its own format.</summary>
    static string Read(string path)
    {
        switch (Path.GetExtension(path))
        {
            case ".docx": using (var d = WordprocessingDocument.Open(path, false)) return d.MainDocumentPart.Document.Body.InnerText;
            case ".xlsx": using (var d = SpreadsheetDocument.Open(path, false)) return string.Join("|", d.WorkbookPart.WorksheetParts.Select(w => w.Worksheet.InnerText));
            case ".pptx": using (var d = PresentationDocument.Open(path, false)) return string.Join("|", d.PresentationPart.SlideParts.Select(s => s.Slide.InnerText));
            case ".json": using (var r = JsonReaderWriterFactory.CreateJsonReader(File.ReadAllBytes(path), XmlDictionaryReaderQuotas.Max)) return string.Join("|", XElement.Load(r).Descendants("item").Select(e => e.Value));
            default: return File.ReadAllText(path);
        }
    }

    // Each PdfToX converter writes the source's text in its format, and reports the file in Results.
    [Theory]
    [InlineData(typeof(PdfToWordConverter), ".docx", null)]
    [InlineData(typeof(PdfToExcelConverter), ".xlsx", null)]
    [InlineData(typeof(PdfToPowerPointConverter), ".pptx", null)]
    [InlineData(typeof(PdfToHtmlConverter), ".html", "<p>Beta page</p>")]
    [InlineData(typeof(PdfToTextConverter), ".txt", "\f")]
    [InlineData(typeof(PdfToJsonConverter), ".json", null)]
    [InlineData(typeof(PdfToMarkdownConverter), ".md", "## Page 2")]
    [InlineData(typeof(PdfToDataConverter), ".csv", "Beta page")]
    [InlineData(typeof(PdfToDataConverter), ".xlsx", null)]
    public void PdfToX_WritesSourceTextInItsFormat(Type type, string ext, string marker)
    {
        string src = MakePdf("in.pdf", "Alpha page", "Beta page"), dst = P("out" + ext);
        using (var c = (Converter)Activator.CreateInstance(type))
        {
            if (c is PdfToDataConverter data && ext == ".xlsx") data.ExportFormat = DataExportFormat.Excel;
            if (c is PdfToExcelConverter excel) Assert.Equal(ExcelDocumentType.XlsX, excel.OutputType); // the type the job names its output by
            c.AddSourceFile(src);
            Assert.Equal(ConversionStatus.Success, c.ConvertTo(dst, false));
            Assert.Equal(ConversionStatus.Success, c.Results[0].Status);
            Assert.Equal(new[] { dst }, c.Results[0].Paths.ToArray());
        }
        string text = Read(dst);
        Assert.Contains("Alpha page", text);
        Assert.Contains("Beta page", text);
        if (marker != null) Assert.Contains(marker, text);
    }

    // Each older PdfToXConverterBase class constructs and converts as its PdfToX converter does: the output in its format holding
    // both pages (blank page images; PDF/A), Results naming it, and the same status for a missing source.
    [Theory]
    [InlineData(typeof(PdfToWordConverterBase), ".docx")]
    [InlineData(typeof(PdfToExcelConverterBase), ".xlsx")]
    [InlineData(typeof(PdfToPowerPointConverterBase), ".pptx")]
    [InlineData(typeof(PdfToHtmlConverterBase), ".html")]
    [InlineData(typeof(PdfToTextConverterBase), ".txt")]
    [InlineData(typeof(PdfToDataConverterBase), ".csv")]
    [InlineData(typeof(PdfToImageConverterBase), ".png")]
    [InlineData(typeof(PdfToPdfConverterBase), ".pdf")]
    [InlineData(typeof(PdfToPdfAConverterBase), ".pdf")]
    public void OlderConverterBaseClasses_ConvertAsTheirPdfToXConverters(Type type, string ext)
    {
        string src = MakePdf("in.pdf", "Alpha page", "Beta page"), dst = P("out" + ext);
        var statuses = new[] { type, type.Assembly.GetType(type.FullName.Replace("ConverterBase", "Converter")) }.Select(t =>
        {
            using (var c = (Converter)Activator.CreateInstance(t)) { c.AddSourceFile(P("missing.pdf")); return c.ConvertTo(P("missing" + ext), false); }
        }).ToArray();
        Assert.Equal(statuses[1], statuses[0]);
        string[] paths;
        using (var c = (Converter)Activator.CreateInstance(type))
        {
            c.AddSourceFile(src);
            Assert.Equal(ConversionStatus.Success, c.ConvertTo(dst, false));
            paths = c.Results[0].Paths.ToArray();
        }
        if (ext == ".png")
        {
            Assert.Equal(new[] { P("out_1.png"), P("out_2.png") }, paths);
            using (var i = new Bitmap(paths[1])) Assert.Equal(Color.White.ToArgb(), i.GetPixel(50, 50).ToArgb());
            return;
        }
        Assert.Equal(new[] { dst }, paths);
        string text = ext == ".pdf" ? string.Join("|", Texts(dst)) : Read(dst);
        Assert.Contains("Alpha page", text);
        Assert.Contains("Beta page", text);
        if (ext == ".pdf") Assert.Equal(type == typeof(PdfToPdfAConverterBase), IsPdfA(dst));
    }

    // The converter's events: PdfToTextConverter writes one text page per PDF page; progress per page and a warning for the blank page reach the caller.
    [Fact]
    public void TextConverter_WritesEachPage_ProgressAndWarningReachCaller()
    {
        string src = MakePdf("in.pdf", "Alpha page", ""), dst = P("in.txt");
        var progress = new List<string>(); int warnings = 0;
        using (var c = new PdfToTextConverter())
        {
            c.Progress += (s, e) => progress.Add(e.Progress + "/" + e.MaxProgress);
            c.Warning += (s, e) => warnings++;
            c.AddSourceFile(src);
            Assert.Equal(ConversionStatus.Success, c.ConvertTo(dst, false));
            Assert.Equal(dst, c.Results[0].Paths[0]);
        }
        Assert.Equal(new[] { "1/2", "2/2" }, progress);
        Assert.Equal(1, warnings);
        var pages = File.ReadAllText(dst).Split('\f');
        Assert.Equal(2, pages.Length);
        Assert.Contains("Alpha page", pages[0]);
        Assert.Equal("", pages[1].Trim());
    }

    // The rules the converters rest on: the static Convert, the overwrite rule, Convert() into OutputDirectory, and the error statuses.
    [Fact]
    public void Converters_StaticConvertOverwriteRuleAndErrorStatuses()
    {
        string src = MakePdf("in.pdf", "Alpha page"), dst = P("out.docx"), bad = P("bad.pdf"), outDir = Directory.CreateDirectory(P("out")).FullName;
        File.WriteAllText(bad, "not a pdf");
        Assert.Equal(ConversionStatus.Success, PdfToWordConverter.Convert(src, dst));
        Assert.Contains("Alpha page", Read(dst));
        Assert.Equal(ConversionStatus.CanceledExists, PdfToWordConverter.Convert(src, dst));
        Assert.Equal(ConversionStatus.Success, PdfToWordConverter.Convert(src, dst, true));
        Assert.Equal(ConversionStatus.WrongPassword, PdfToPdfConverter.Convert(Resave(src, "locked.pdf", "user"), P("l.pdf"), false, "owner")); // an OCR language is no password
        using (var c = new PdfToWordConverter())
        {
            Assert.Equal(ConversionStatus.InvalidArgument, c.ConvertTo(P("none.docx"), false));
            c.OutputDirectory = outDir;
            c.AddSourceFile(src);
            c.Convert();
            Assert.Equal(Path.Combine(outDir, "in.docx"), c.Results[0].Paths[0]);
        }
        Assert.Equal(ConversionStatus.IOError, PdfToTextConverter.Convert(P("missing.pdf"), P("m.txt")));
        Assert.Equal(ConversionStatus.BadData, PdfToTextConverter.Convert(bad, P("b.txt")));
        using (var m = CoreModel.Create(src))
            Assert.Throws<FileAlreadyExistsException>(() => m.Export(dst, new E.WordOptions()));
    }

    // One image per page in the range, of the page's size.
    [Fact]
    public void ImageConverter_OneImagePerPageInRange_OfPageSize()
    {
        string src = MakePdf("in.pdf", "One", "Two", "Three");
        string[] paths;
        using (var c = new PdfToImageConverter { PageDPI = 72, OutputType = ImageDocumentType.Jpeg, PageRange = PageRange.Parse("2-3") })
        {
            c.AddSourceFile(src);
            Assert.Equal(ConversionStatus.Success, c.ConvertTo(P("img.jpg"), false));
            paths = c.Results[0].Paths.ToArray();
        }
        Assert.Equal(new[] { P("img_1.jpg"), P("img_2.jpg") }, paths);
        var sizes = paths.Select(p => { using (var i = Image.FromFile(p)) return i.Size; }).ToArray();
        Assert.Equal(new[] { new Size(612, 792), new Size(595, 842) }, sizes);
    }

    // Two 3-page sources converted to one target give six distinct page images; an existing page file is kept when overwrite is off.
    [Fact]
    public void ImageConverter_SeveralSourcesOwnNames_ExistingPageFileKept()
    {
        string a = MakePdf("a.pdf", "One", "Two", "Three"), b = MakePdf("b.pdf", "Four", "Five", "Six");
        using (var c = new PdfToImageConverter())
        {
            c.AddSourceFile(a);
            c.AddSourceFile(b);
            Assert.Equal(ConversionStatus.Success, c.ConvertTo(P("both.png"), false));
            var paths = c.Results.SelectMany(r => r.Paths.ToArray()).ToArray();
            Assert.Equal(6, paths.Distinct().Count());
            Assert.All(paths, p => Assert.True(File.Exists(p)));
        }
        File.WriteAllText(P("multi_1.png"), "keep");
        using (var c = new PdfToImageConverter())
        {
            c.AddSourceFile(a);
            Assert.Equal(ConversionStatus.CanceledExists, c.ConvertTo(P("multi.png"), false));
        }
        Assert.Equal("keep", File.ReadAllText(P("multi_1.png")));
    }

    // The HTML job's OutputFilename (OverrideOutputFileName, then Convert) names the output; RebaseHtml moves links into the new folder.
    [Fact]
    public void HtmlConverter_OverrideOutputFileNameAndRebaseHtml()
    {
        string src = MakePdf("in.pdf", "Alpha page"), page = P("page.html");
        using (var c = new PdfToHtmlConverter())
        {
            c.AddSourceFile(src);
            typeof(PdfToHtmlConverter).GetMethod("OverrideOutputFileName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(c, new object[] { "report.htm" });
            c.Convert();
            Assert.Equal(new[] { P("report.htm") }, c.Results[0].Paths.ToArray());
        }
        Assert.Contains("Alpha page", File.ReadAllText(P("report.htm")));
        File.WriteAllText(page, "<img src=\"old_files/a.png\"><a href='old_files/b.css'>old_files</a>");
        PdfToHtmlConverter.RebaseHtml(page, "old_files", "new_files");
        Assert.Equal("<img src=\"new_files/a.png\"><a href='new_files/b.css'>old_files</a>", File.ReadAllText(page));
    }

    // PDF to PDF with a text watermark on every page.
    [Fact]
    public void PdfConverter_DrawsTextWatermarkOnEachPage()
    {
        string src = MakePdf("in.pdf", "Alpha page", "Beta page"), dst = P("wm.pdf");
        using (var c = new PdfToPdfConverter())
        {
            c.TextWatermark.Text = "DRAFT";
            c.TextWatermark.Color = System.Drawing.Color.Red;
            c.AddSourceFile(src);
            Assert.Equal(ConversionStatus.Success, c.ConvertTo(dst, false));
        }
        var texts = Texts(dst);
        Assert.Equal(2, texts.Length);
        Assert.Contains("Alpha", texts[0]);
        Assert.All(texts, t => Assert.Contains("DRAFT", t));
        using (var pig = Pig.Open(dst)) Assert.Contains("1 0 0 rg", pig.GetPage(2).Operations.Select(o => o.ToString())); // drawn in its colour
    }

    // Validate reports the source's problems through PdfAReport; ConvertTo fixes them; Verify finds none in the output.
    [Fact]
    public void PdfAConverter_ValidatesConvertsAndVerifies()
    {
        string src = MakePdf("in.pdf", "Alpha page"), dst = P("a.pdf");
        using (var c = new PdfToPdfAConverter())
        {
            c.AddSourceFile(src);
            c.Validate();
            var report = c.Report;
            Assert.Equal(new[] { src }, report.GetKeys().ToArray());
            Assert.True(report.TryGetValue(src, out var result));
            Assert.Equal(new[] { "Metadata", "OutputIntent" }, result.GetKeys().ToArray());
            Assert.True(result.TryGetValue("Metadata", out var cls));
            Assert.Equal("6.7.2", cls[0].Clause);
            Assert.Equal(ConversionStatus.Success, c.ConvertTo(dst, false));
            Assert.Equal(PdfAConversionStatus.ErrorsFixed, Assert.IsType<PdfAConversionResult>(c.Results[0]).PdfAStatus);
        }
        Assert.Contains("Alpha", Texts(dst)[0]);
        using (var v = new PdfToPdfAConverter())
        {
            v.AddSourceFile(dst);
            v.Verify();
            Assert.True(v.Report.TryGetValue(dst, out var result));
            Assert.Equal(0, result.Count);
        }
    }

    /// <summary>The source re-saved by PDFsharp with viewer preferences and, if given, a user password.</summary>
    string Resave(string src, string name, string userPassword = null)
    {
        using (var d = PdfSharp.Pdf.IO.PdfReader.Open(src, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify))
        {
            d.ViewerPreferences.DisplayDocTitle = true;
            if (userPassword != null) { d.SecuritySettings.UserPassword = userPassword; d.SecuritySettings.OwnerPassword = "owner"; }
            d.Save(P(name));
        }
        return P(name);
    }
    static bool IsPdfA(string pdf) { using (var d = PdfSharp.Pdf.IO.PdfReader.Open(pdf, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import)) return d.Internals.Catalog.Elements.ContainsKey("/OutputIntents") && d.Internals.Catalog.Elements.ContainsKey("/Metadata"); }
    static double[][] Sizes(string pdf) { using (var d = Pig.Open(pdf)) return d.GetPages().Select(p => new[] { p.Width, p.Height }).ToArray(); }

    // A source with ViewerPreferences, and one that is PDF/A already, convert to PDF/A keeping texts and page sizes.
    [Fact]
    public void PdfAConverter_ConvertsSourcesWithViewerPreferencesOrPdfAAlready()
    {
        string src = Resave(MakePdf("in.pdf", "Alpha page", "Beta page"), "vp.pdf"), once = P("once.pdf"), twice = P("twice.pdf");
        foreach (var (from, to) in new[] { (src, once), (once, twice) })
            using (var c = new PdfToPdfAConverter())
            {
                c.AddSourceFile(from);
                Assert.Equal(ConversionStatus.Success, c.ConvertTo(to, false));
                Assert.True(IsPdfA(to));
                Assert.Equal(Texts(src), Texts(to));
                Assert.Equal(Sizes(src), Sizes(to));
            }
    }

    // The converter called as ToPdfAJobEnvelope.Execute calls it (Convert() onto a working copy's own name)
    // leaves a PDF/A copy beside the untouched source, and a report; an encrypted source fails with PdfAStatus Failure and a report that says Encrypted.
    [Fact]
    public void PdfAConverter_AsToPdfAEnvelopeCallsIt_LeavesCopyAndReport()
    {
        string plain = MakePdf("work.pdf", "Alpha page", "Beta page"), locked = Resave(plain, "locked.pdf", "user"), before = File.ReadAllText(plain);
        foreach (var src in new[] { plain, locked })
            using (var c = new PdfToPdfAConverter())
            {
                c.AddSourceFile(src);
                c.ValidationMode = DordeRo.Plumbing.ValidationMode.PdfA2B;
                c.ShowWarnings = false;
                c.OcrEngine = TextRecoveryEngine.SolidOCR;
                c.OcrType = OcrType.None;
                c.TextWatermark = null;
                c.Convert();
                var r = Assert.IsType<PdfAConversionResult>(Assert.Single(c.Results));
                using (var report = c.Report)
                {
                    report.Save(P("report.xml"));
                    Assert.Equal(src == locked, report.Encrypted);
                }
                if (src == locked) { Assert.Equal(PdfAConversionStatus.Failure, r.PdfAStatus); continue; }
                Assert.Equal(PdfAConversionStatus.ErrorsFixed, r.PdfAStatus);
                Assert.NotEqual(src, r.Paths[0]);
                Assert.True(IsPdfA(r.Paths[0]));
                Assert.Equal(Texts(src), Texts(r.Paths[0]));
            }
        Assert.Equal(before, File.ReadAllText(plain));
    }

    // Validating two files as ValidatePdfAJobEnvelope does gives one result each, and the saved report reads as XML.
    [Fact]
    public void PdfAConverter_AsValidatePdfAEnvelopeCallsIt_OneResultPerFileAndXmlReport()
    {
        string plain = MakePdf("a.pdf", "Alpha page"), pdfa = P("b.pdf"), xml = P("report.xml");
        using (var c = new PdfToPdfAConverter()) { c.AddSourceFile(plain); Assert.Equal(ConversionStatus.Success, c.ConvertTo(pdfa, false)); }
        using (var c = new PdfToPdfAConverter())
        {
            c.AddSourceFile(plain);
            c.AddSourceFile(pdfa);
            c.ShowWarnings = false;
            c.ValidationMode = DordeRo.Plumbing.ValidationMode.PdfA2B;
            c.Validate();
            var results = c.Results.Cast<PdfAConversionResult>().ToArray();
            Assert.Equal(new[] { PdfAConversionStatus.ErrorsNotFixed, PdfAConversionStatus.Compliant }, results.Select(r => r.PdfAStatus).ToArray());
            Assert.Equal(new[] { DordeRo.Plumbing.ValidationMode.Pdf, DordeRo.Plumbing.ValidationMode.PdfA2B }, results.Select(r => r.PdfType).ToArray());
            using (var report = c.Report) report.Save(xml);
        }
        var doc = new XmlDocument();
        doc.Load(xml);
        var nodes = doc.SelectNodes("compliance/results").Cast<XmlNode>().ToArray();
        Assert.Equal(new[] { plain, pdfa }, nodes.Select(n => n.Attributes[0].Value));
        Assert.Equal(new[] { "6.7.2", "6.2.2" }, nodes[0].SelectNodes("problem/@clause").Cast<XmlNode>().Select(a => a.Value));
        Assert.Empty(nodes[1].ChildNodes);
    }

    // PagesModelBase's operations, with the page order checked after each step; the transactions; undo and redo; Save in model order.
    [Fact]
    public void PageModel_OperationsUndoRedoAndSave_KeepPageOrder()
    {
        string src = MakePdf("in.pdf", "One", "Two", "Three"), more = MakePdf("more.pdf", "Four"), outp = P("out.pdf");
        using (var m = new PagesModelBase())
        {
            m.OpenPDF(src);
            int[] Order() => Enumerable.Range(0, m.PageCount).Select(m.IndexToTargetID).ToArray();
            bool Run(ModelOperation op, Parameter p, params int[] sel)
            {
                if (sel.Length > 0) { var s = new PagesArray(); foreach (var i in sel) s.Add(i); m.Selection = s; }
                return p == null ? m.GetOperation(op).Execute() : m.GetOperation(op).Execute(p);
            }
            var ids = Order(); int a = ids[0], b = ids[1], c = ids[2];
            Assert.True(Run(ModelOperation.Rotate, new IntParameter(90), 0));
            Assert.Equal(90, m.GetPageHolder(0).Rotation);
            Assert.True(Run(ModelOperation.Move, new IntParameter(3), 0));
            Assert.Equal(new[] { b, c, a }, Order());
            Assert.True(Run(ModelOperation.Copy, new IntParameter(0), 1));
            var copied = Order();
            Assert.Equal(new[] { b, c, a }, copied.Skip(1));
            Assert.DoesNotContain(copied[0], ids);
            Assert.True(Run(ModelOperation.Delete, null, 0, 1));
            Assert.Equal(new[] { c, a }, Order());
            Assert.True(Run(ModelOperation.Insert, new InsertParameter(1, m.CreateSource(more))));
            var inserted = Order();
            Assert.Equal(new[] { c, a }, new[] { inserted[0], inserted[2] });
            Assert.DoesNotContain(inserted[1], copied);

            var page = (PdfPageHolder)m.GetPageHolder(0);
            Assert.True(Run(ModelOperation.AddComment, new AddCommentParameter(page, AnnotationType.TextComment, new DordeRo.Interop.PointFsCollection(), Color.Red, "Title", "Note")));
            Assert.Equal("Note", page.GetComment(0).Text);
            Assert.True(Run(ModelOperation.ModifyComment, new ModifyCommentParameter(page.GetComment(0), "Title", "Changed")));
            Assert.Equal("Changed", page.GetComment(0).Text);
            Assert.True(Run(ModelOperation.DeleteComment, new DeleteCommentParameter(page.GetComment(0))));
            Assert.Equal(0, page.CommentCount);
            Assert.False(Run(ModelOperation.Delete, null, 0, 1, 2)); // not every page
            Assert.Equal(inserted, Order());

            Assert.Equal(new[] { ModelOperation.Rotate, ModelOperation.Move, ModelOperation.Copy, ModelOperation.Delete, ModelOperation.Insert,
                ModelOperation.AddComment, ModelOperation.ModifyComment, ModelOperation.DeleteComment }, m.UndoStack.Select(t => t.Operation.ModelOperation).ToArray());
            m.Undo(); m.Undo(); m.Undo();
            Assert.Equal(0, page.CommentCount);
            m.Undo();
            Assert.Equal(new[] { c, a }, Order());
            while (m.CanUndo()) m.Undo();
            Assert.Equal(ids, Order());
            Assert.Equal(0, m.GetPageHolder(0).Rotation);
            while (m.CanRedo()) m.Redo();
            Assert.Equal(inserted, Order());
            Assert.Equal(90, m.GetPageHolder(2).Rotation);
            m.Save(outp);
        }
        Assert.Equal(new[] { "Three", "Four", "One" }, Texts(outp));
        using (var d = Pig.Open(outp)) Assert.Equal(90, d.GetPage(3).Rotation.Value);
    }

    // The licence check: PagesModel's constructor refuses; the work behind it is PagesModelBase's, tested above.
    [Fact]
    public void PagesModel_RefusesWithoutLicence()
    {
        Assert.Equal(OfficeToPdfTests.R("LicenseViolation"), Assert.Throws<InvalidOperationException>(() => new PagesModel()).Message);
    }

    /// <summary>A model opened on a 2-page PDF.</summary>
    PagesModelBase TwoPages()
    {
        var m = new PagesModelBase();
        m.OpenPDF(MakePdf("in.pdf", "", ""));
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

    // CoreModel.Create, then Export with each option type writes the PDF's text in that type's format.
    [Theory]
    [InlineData(typeof(E.WordOptions), ".docx")]
    [InlineData(typeof(E.ExcelOptions), ".xlsx")]
    [InlineData(typeof(E.PowerPointOptions), ".pptx")]
    [InlineData(typeof(E.HtmlOptions), ".html")]
    [InlineData(typeof(E.TxtOptions), ".txt")]
    [InlineData(typeof(E.MarkdownOptions), ".md")]
    public void CoreModel_ExportsWithEachOptionType(Type options, string ext)
    {
        string src = MakePdf("in.pdf", "Alpha page", "Beta page"), dst = P("model" + ext);
        using (var m = CoreModel.Create(src))
            m.Export(dst, (E.ExportOptions)Activator.CreateInstance(options));
        string text = Read(dst);
        Assert.Contains("Alpha page", text);
        Assert.Contains("Beta page", text);
    }

    // CoreModel.Create with PdfOptions opens with their Password, holds their PageRange's pages, and says how many.
    [Fact]
    public void CoreModel_CreateWithPdfOptions_HonoursPasswordAndPageRange()
    {
        string src = Resave(MakePdf("in.pdf", "Alpha page", "Beta page"), "locked.pdf", "user"), dst = P("model.txt");
        using (var m = CoreModel.Create(src, new PdfOptions { Password = "user" }))
            Assert.Equal(2, m.PageCount);
        using (var m = CoreModel.Create(src, new PdfOptions { Password = "user", PageRange = PageRange.Parse("2") }))
        {
            Assert.Equal(1, m.PageCount);
            m.Export(dst, new E.TxtOptions());
        }
        Assert.Equal("Beta page", File.ReadAllText(dst).Trim());
    }
}
