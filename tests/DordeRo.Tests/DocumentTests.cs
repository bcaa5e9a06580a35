using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using DordeRo;
using DordeRo.Converters.Plumbing;
using DordeRo.Imaging;
using DordeRo.Model.Pdf.Pages;
using DordeRo.Pdf;
using DordeRo.Pdf.Diagnostics;
using DordeRo.Pdf.Plumbing;
using DordeRo.Pdf.Printing;
using DordeRo.Pdf.Repair;
using DordeRo.Pdf.Search;
using DordeRo.Pdf.TextSelect;
using DordeRo.Pdf.Transformers;
using DordeRo.Plumbing;
using DordeRo.Services;
using DordeRo.Services.Plumbing;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Outline;
using UglyToad.PdfPig.Outline.Destinations;
using UglyToad.PdfPig.Writer;
using Xunit;
using PdfDocument = DordeRo.Pdf.PdfDocument;
using Pig = UglyToad.PdfPig.PdfDocument;
using NativeError = DordeRo.Interop.NativeError;
using PigPoint = UglyToad.PdfPig.Core.PdfPoint;
using PigRect = UglyToad.PdfPig.Core.PdfRectangle;

/// <summary>PdfDocument and the object tree, repair (Rebuild), OCR and transformers, text search and selection, drawing and printing; page boxes, page mode and tree changes saved, Save with a range.</summary>
public class DocumentTests : IDisposable
{
    readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "doc-" + Guid.NewGuid())).FullName;
    public void Dispose() { try { Directory.Delete(dir, true); } catch (IOException) { } }
    string P(string name) => Path.Combine(dir, name);

    /// <summary>A 300x400 pt PDF, one page per text (its text at the top, "footer" at the bottom), with title "Input", a link on page 1 and an outline "Intro".</summary>
    string MakePdf(string name, params string[] pages)
    {
        var b = new PdfDocumentBuilder();
        var font = b.AddStandard14Font(Standard14Font.Helvetica);
        b.DocumentInformation.Title = "Input";
        foreach (var text in pages)
        {
            var page = b.AddPage(300, 400);
            page.AddText(text, 12, new PigPoint(20, 350), font);
            page.AddText("footer", 12, new PigPoint(20, 50), font);
            if (page.PageNumber == 1) page.AddLink("http://example.org/", new PigRect(20, 340, 120, 365));
        }
        b.Bookmarks = new Bookmarks(new BookmarkNode[] { new DocumentBookmarkNode("Intro", 0, new ExplicitDestination(1, ExplicitDestinationType.FitPage, ExplicitDestinationCoordinates.Empty), new BookmarkNode[0]) });
        File.WriteAllBytes(P(name), b.Build());
        return P(name);
    }
    static PdfDocument Open(string path, string password = null)
    {
        var d = new PdfDocument(path);
        if (password == null) d.Open(); else d.Open(password);
        return d;
    }
    /// <summary>The permissions a file can withhold: PDF 2.0 (and PDFsharp) always grant access for disabilities.</summary>
    const AccessPermissions Granted = AccessPermissions.All & ~AccessPermissions.AccessForDisabilities;
    static string[] Texts(string path) { using (var d = Pig.Open(path)) return d.GetPages().Select(p => p.Text).ToArray(); }

    // Open, Info, ViewerPreferences, Append, AddTextWatermark, SaveAs; then Save in place.
    [Fact]
    public void Document_ChangedAppendedWatermarkedAndSaved()
    {
        string src = MakePdf("in.pdf", "hello world", "second page"), other = MakePdf("other.pdf", "third page"), outp = P("out.pdf");
        using (var doc = Open(src))
        using (var add = Open(other))
        {
            Assert.Equal(2, doc.PageCount);
            Assert.Equal("Input", doc.Info.Title);
            doc.Info.Title = "Changed";
            ((Catalog)doc.Catalog).GetViewerPreferences(true).HideToolBar = true;
            doc.Append(add);
            Assert.Equal(3, doc.PageCount);
            Assert.Equal(NativeError.Success, doc.AddTextWatermark("DRAFT", null, false, 45, true, 0, false, 1, 1, 0, 0));
            doc.SaveAs(outp);
        }
        var texts = Texts(outp);
        Assert.Equal(new[] { "hello", "second", "third" }, texts.Select(t => t.Split(' ')[0].Replace("footer", "")));
        Assert.All(texts, t => Assert.Contains("DRAFT", t));
        using (var back = Open(outp))
        {
            Assert.Equal("Changed", back.Info.Title);
            Assert.True(((Catalog)back.Catalog).GetViewerPreferences().HideToolBar);
            back.Info.Author = "Author";
            back.Save();
        }
        using (var pig = Pig.Open(outp)) Assert.Equal("Author", pig.Information.Author);
    }

    // SaveAsProtected and SaveProtected with passwords and permissions; the user and the owner password open it, the user password with all of its Info.
    [Fact]
    public void Document_SavedProtected_OpensWithUserOrOwnerPassword()
    {
        string src = MakePdf("in.pdf", "hello world"), prot = P("prot.pdf");
        using (var doc = Open(src))
        using (var h = new PdfPasswordSecurityHandler { OpenPassword = "user", OwnerPassword = "owner", Permissions = AccessPermissions.LimitedPrinting, EncryptionAlgorithm = EncryptionAlgorithm.Aes128Bits })
        {
            doc.Info.Subject = "Subject";
            doc.SaveAsProtected(prot, h);
        }
        using (var user = Open(prot, "user"))
        {
            Assert.Equal(AuthenticationModeType.User, user.AuthenticationMode);
            Assert.Equal("Subject", user.Info.Subject);
            Assert.Equal(AccessPermissions.LimitedPrinting, user.Permissions & Granted);
            Assert.Equal(1, user.PageCount);
        }
        using (var owner = Open(prot, "owner"))
        {
            Assert.Equal(AuthenticationModeType.Owner, owner.AuthenticationMode);
            Assert.Equal(AccessPermissions.All, owner.Permissions);
            Assert.Equal("user", owner.InquireUserPasswordByOwnerPassword("owner")); // recovered from the owner password
            Assert.Null(owner.InquireUserPasswordByOwnerPassword("wrong"));
            using (var h = new PdfPasswordSecurityHandler { OpenPassword = "new", Permissions = AccessPermissions.All }) owner.SaveProtected(h);
        }
        Assert.Throws<PasswordRequiredException>(() => Open(prot, "user"));
        using (var again = Open(prot, "new")) Assert.Equal(1, again.PageCount);
    }

    // The rules the document jobs rest on: a password is needed and must be right; SaveAs and Rebuild keep an existing file unless told to overwrite.
    [Fact]
    public void Document_PasswordAndOverwriteRules()
    {
        string src = MakePdf("in.pdf", "hello world"), prot = P("prot.pdf"), outp = P("out.pdf");
        using (var doc = Open(src))
        using (var h = new PdfPasswordSecurityHandler { OpenPassword = "user", OwnerPassword = "owner" })
        {
            doc.SaveAsProtected(prot, h);
            File.WriteAllText(outp, "keep");
            Assert.Equal(OfficeToPdfTests.R("FileAlreadyExists"), Assert.Throws<FileAlreadyExistsException>(() => doc.SaveAs(outp)).Message);
            Assert.Equal("keep", File.ReadAllText(outp));
            doc.SaveAs(outp, OverwriteMode.ForceOverwrite);
            Assert.Single(Texts(outp));
        }
        Assert.Equal(OfficeToPdfTests.R("NoUserAndNoOwner"), Assert.Throws<PasswordRequiredException>(() => Open(prot)).Message);
        Assert.Throws<PasswordRequiredException>(() => Open(prot, "wrong"));
        Assert.Throws<FileAlreadyExistsException>(() => RepairXRef.Rebuild(src, outp));
    }

    // SaveAs keeps a page without a CropBox at its MediaBox and reads the TrimBox the file sets; Info, a new catalog key
    // and Catalog.PageMode reach the saved file.
    [Fact]
    public void Document_SavedKeepsPageBoxesAndObjectTreeChanges()
    {
        string src = P("in.pdf"), outp = P("out.pdf");
        using (var x = new PdfSharp.Pdf.PdfDocument())
        {
            x.AddPage().MediaBox = new PdfSharp.Pdf.PdfRectangle(new PdfSharp.Drawing.XRect(0, 0, 300, 400));
            var p2 = x.AddPage();
            p2.MediaBox = new PdfSharp.Pdf.PdfRectangle(new PdfSharp.Drawing.XRect(0, 0, 500, 200));
            p2.TrimBox = new PdfSharp.Pdf.PdfRectangle(new PdfSharp.Drawing.XRect(10, 10, 480, 180));
            var mark = new PdfSharp.Pdf.PdfDictionary(x);
            mark.Elements.SetBoolean("/Marked", true);
            x.Internals.Catalog.Elements["/MarkInfo"] = mark;
            x.Save(src);
        }
        using (var doc = Open(src))
        {
            doc.Info.Subject = "Subject";
            doc.CatalogDictionary["Custom"] = new PdfName(doc) { Value = "Yes" };
            ((Catalog)doc.Catalog).PageMode = PageMode.UseOutlines;
            doc.GetPages()[0].Rotation = 90;
            doc.SaveAs(outp);
        }
        using (var pig = Pig.Open(outp))
        {
            Assert.Equal(new[] { "300x400", "500x200" }, pig.GetPages().Select(p => p.CropBox.Bounds.Width + "x" + p.CropBox.Bounds.Height));
            Assert.Equal("Subject", pig.Information.Subject);
            Assert.Equal("/Yes", pig.Structure.Catalog.CatalogDictionary.Data["Custom"].ToString());
            Assert.Equal("/UseOutlines", pig.Structure.Catalog.CatalogDictionary.Data["PageMode"].ToString());
        }
        using (var back = Open(outp))
        {
            PdfRectangle crop = back.GetPages()[0].CropBox, trim = back.GetPages()[1].TrimBox;
            Assert.Equal(new[] { 0.0, 0, 300, 400 }, new[] { crop.Left, crop.Bottom, crop.Right, crop.Top });
            Assert.Equal(new[] { 10.0, 10, 490, 190 }, new[] { trim.Left, trim.Bottom, trim.Right, trim.Top });
            Assert.Equal(300, back.GetPages()[0].TrimBox.Right);
            Assert.Equal(PageMode.UseOutlines, ((Catalog)back.Catalog).PageMode);
            Assert.True(((Catalog)back.Catalog).IsTagged);
        }
    }

    // Save(mode, PageRange) keeps only the pages of the range.
    [Fact]
    public void Document_SaveWithPageRange_KeepsOnlyThosePages()
    {
        string src = MakePdf("in.pdf", "p1", "p2", "p3", "p4", "p5");
        using (var doc = Open(src)) doc.Save(OverwriteMode.ForceOverwrite, PageRange.Parse("2-3,5"));
        Assert.Equal(new[] { "p2", "p3", "p5" }, Texts(src).Select(t => t.Replace("footer", "")));
    }

    // Catalog, Pages, PdfPage, dictionary and array items, annotations and outlines read back after a change; XmlView / Emit.
    [Fact]
    public void ObjectTree_ReadBackAfterChange_AndWrittenAsXml()
    {
        string src = MakePdf("in.pdf", "hello world", "second page"), outp = P("out.pdf");
        using (var doc = Open(src))
        {
            var catalog = (Catalog)doc.Catalog;
            Assert.Equal("Catalog", catalog.Type);
            Assert.Equal(2, catalog.Pages.PageCount);
            Assert.True(catalog.Pages == catalog.Pages && catalog.Pages.Equals(catalog.Pages) && catalog.Pages != null); // no endless recursion
            Assert.Equal("/Catalog", doc.Root["Type"].ToString());
            Assert.Contains("Pages", doc.Root.Keys);
            var page = doc.GetPages()[0];
            Assert.Equal(new[] { 0.0, 0, 300, 400 }, new[] { page.MediaBox.Left, page.MediaBox.Bottom, page.MediaBox.Right, page.MediaBox.Top });
            var arr = new PdfArray(doc);
            arr.Add(new PdfRectangle(doc, 10, 20, 30, 40));
            doc.Root["Test"] = arr;
            Assert.Equal(60, ((PdfRectangle)((PdfArray)doc.Root["Test"])[0]).Top);
            page.Rotation = 90;
            doc.SaveAs(outp);
        }
        using (var doc = Open(outp))
        {
            var page = doc.GetPages()[0];
            Assert.Equal(90, page.Rotation);
            var link = Assert.IsType<PdfLink>(Assert.Single(page.Annots));
            Assert.Equal("Link", link.Subtype);
            Assert.Equal(RectangleF.FromLTRB(20, 365, 120, 340), link.Rect);
            Assert.Equal("Intro", ((Catalog)doc.Catalog).Outlines.First.Title);
            // An object's PDF text; references followed from the trailer to the page and its content stream; a plain file is not tagged
            Assert.Equal("[<< /A << /S /URI /URI (http://example.org/) >> /Rect [20 340 120 365] /Subtype /Link /Type /Annot >>]", page.Annots.ToString());
            using (var cat = (PdfDictionary)PdfItem.GetIndirectionItem(doc.Trailer["Root"]))
            using (var pages = (PdfDictionary)PdfItem.GetIndirectionItem(cat["Pages"]))
            using (var first = (PdfDictionary)PdfItem.GetIndirectionItem(((PdfArray)pages["Kids"])[0]))
            using (var contents = (PdfStreamObject)PdfItem.GetIndirectionItem(first["Contents"]))
            {
                Assert.Equal("/Catalog", cat["Type"].ToString());
                Assert.Equal(new[] { "/Page", "[0 0 300 400]" }, new[] { first["Type"].ToString(), first["MediaBox"].ToString() });
                Assert.Contains("<68656C6C6F> Tj", contents.GetDataAsString()); // "hello", as PdfPig writes it
                Assert.Equal(doc.Trailer["Root"].ToString().Replace(" R", " obj " + cat + " endobj"), PdfItem.GetIndirectionObject(doc.Trailer["Root"]).ToString());
            }
            Assert.False(((Catalog)doc.Catalog).IsTagged);
            Assert.False(doc.IsLinearized);
            var sw = new StringWriter();
            new XmlView { PdfDocument = doc, XmlTextWriter = new XmlTextWriter(sw) }.Write();
            var xml = new XmlDocument();
            xml.LoadXml(sw.ToString());
            Assert.NotNull(xml.SelectSingleNode("//*[local-name()='Catalog']"));
        }
    }

    // IsPDF, and Rebuild of a PDF whose xref is damaged keeps its pages and text.
    [Fact]
    public void RepairXRef_RebuildsDamagedXref()
    {
        string src = MakePdf("in.pdf", "hello world", "second page"), bad = P("bad.pdf"), fixd = P("fixed.pdf"), txt = P("a.txt");
        var bytes = File.ReadAllBytes(src);
        int at = IndexOf(bytes, "xref");
        for (int i = at + 10; i < at + 80 && i < bytes.Length; i++) if (char.IsDigit((char)bytes[i])) bytes[i] = (byte)'9';
        File.WriteAllBytes(bad, bytes);
        File.WriteAllText(txt, "not a pdf");
        Assert.True(RepairXRef.IsPDF(bad));
        Assert.False(RepairXRef.IsPDF(txt));
        Assert.Equal(RepairResult.Repaired, RepairXRef.Rebuild(bad, fixd));
        var texts = Texts(fixd);
        Assert.Equal(2, texts.Length);
        Assert.Contains("hello world", texts[0]);
    }
    static int IndexOf(byte[] b, string s) => System.Text.Encoding.ASCII.GetString(b).LastIndexOf(s, StringComparison.Ordinal);

    // OCR of an image and of a document (the engine recognises nothing, but the chain runs to its result).
    [Fact]
    public void Ocr_ProcessesImageAndTransformerRecognisesDocument()
    {
        string png = P("a.png"), src = MakePdf("in.pdf", "hello world", "second page");
        using (var bmp = new Bitmap(100, 50)) bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
        using (var ocr = new Ocr("eng"))
        using (var image = DordeRo.Imaging.Image.Create(png))
            Assert.Equal(0, ocr.Process(image).Count);
        using (var doc = Open(src))
        using (var t = new OcrTransformer { OcrLanguage = "eng" })
        {
            Assert.Equal(NativeError.Success, t.Recognize());
            var r = Assert.IsType<OCRTransformationResult>(PdfTransformer.Transform(doc, t));
            Assert.Equal(NativeError.Success, r.Status);
            Assert.Equal(2, r.GetOCRPageDetailsPageCount());
            Assert.Equal(0, r.GetDocumentWordCount());
        }
    }

    // The OCR settings an envelope hands to its worker: the Tesseract folder (whose *.traineddata files name the languages) and the
    // language, which the worker normalises. The envelope is built from the first call after its licence check and read as JobEnvelope.Parse reads it.
    [Fact]
    public void OcrSettings_ReachTheWorkerThroughTheEnvelopeOptions()
    {
        string tess = Directory.CreateDirectory(P("tessdata")).FullName;
        File.WriteAllText(Path.Combine(tess, "x.traineddata"), "");
        Ocr.TesseractDataDirectoryLocation = tess;
        try
        {
            Assert.Equal(tess, Ocr.TesseractDataDirectoryLocation);
            Assert.Equal(new[] { "x" }, Ocr.Languages);
            ToTextJobEnvelope AfterCheck() { var j = (ToTextJobEnvelope)FormatterServices.GetUninitializedObject(typeof(ToTextJobEnvelope)); typeof(JobEnvelope).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(j, null); return j; }
            ToTextJobEnvelope client = AfterCheck(), worker = AfterCheck();
            client.OcrLanguage = " ENG ";
            var options = (System.Collections.Generic.List<JobEnvelope.JobEnvelopeData>)typeof(JobEnvelope).GetMethod("ParseOptions", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { client.GetJobDescription() });
            Assert.Equal(tess, options.Single(o => o.Key == "TessDataLocation").Value);
            foreach (var o in options.Where(o => o.Key != "Name")) typeof(JobEnvelope).GetMethod("ReadOption", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(worker, new object[] { o });
            Assert.Equal("eng", worker.OcrLanguage);
        }
        finally { Ocr.TesseractDataDirectoryLocation = null; }
    }

    // The fonts the pages use, each once, with their type and status, from the document and from the page model.
    [Fact]
    public void Fonts_ListedOnceWithTypeAndStatus()
    {
        using (var doc = Open(MakePdf("in.pdf", "hello world", "second page")))
        {
            var f = Assert.Single(doc.GetFonts());
            Assert.Equal(("Helvetica", FontType.Type1, FontStatus.BuiltIn), (f.BaseFontName, f.PdfFontType, f.PdfFontStatus));
            Assert.Equal(new[] { true, false, false, false }, new[] { f.IsBuiltIn(), f.IsEmbedded(), f.IsSubset(), f.HasToUnicode() });
        }
        string src = P("fonts.pdf");
        using (var x = new PdfSharp.Pdf.PdfDocument())
        {
            var fonts = new PdfSharp.Pdf.PdfDictionary(x);
            x.AddPage().Resources.Elements["/Font"] = fonts;
            foreach (var (key, name, sub, file) in new[] { ("/F1", "/ABCDEF+Foo", "/TrueType", "/FontFile2"), ("/F2", "/Bar", "/Type0", null) })
            {
                PdfSharp.Pdf.PdfDictionary font = new PdfSharp.Pdf.PdfDictionary(x), desc = new PdfSharp.Pdf.PdfDictionary(x), data = new PdfSharp.Pdf.PdfDictionary(x);
                font.Elements["/Type"] = new PdfSharp.Pdf.PdfName("/Font"); font.Elements["/BaseFont"] = new PdfSharp.Pdf.PdfName(name); font.Elements["/Subtype"] = new PdfSharp.Pdf.PdfName(sub);
                data.CreateStream(new byte[] { 0 }); x.Internals.AddObject(data); // a font file, and a ToUnicode map
                if (file != null) { desc.Elements.SetInteger("/Flags", 4); desc.Elements[file] = data.Reference; font.Elements["/FontDescriptor"] = desc; font.Elements["/ToUnicode"] = data.Reference; }
                fonts.Elements[key] = font;
            }
            x.Save(src);
        }
        using (var model = new PagesModelBase())
        {
            model.OpenPDF(src);
            var fs = model.GetFonts().ToList();
            Assert.Equal(new[] { "ABCDEF+Foo TrueType Subset True True True", "Bar Type0 NonEmbedded False False False" },
                fs.Select(f => $"{f.BaseFontName} {f.PdfFontType} {f.PdfFontStatus} {f.IsEmbedded()} {f.IsSymbolic()} {f.HasToUnicode()}"));
        }
    }

    // Text and image watermark transformers change the document; password and certificate security transformers save it encrypted.
    [Fact]
    public void Transformers_WatermarkAndSecureDocuments()
    {
        string src = MakePdf("in.pdf", "hello world"), png = P("w.png"), outp = P("out.pdf");
        using (var bmp = new Bitmap(40, 40)) bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
        using (var doc = Open(src))
        using (var text = new TextWatermarkTransformer { TextWatermark = new TextWatermark { Text = "SECRET", Color = Color.Red } })
        using (var image = new ImageWatermarkTransformer { ImageWatermark = new ImageWatermark { Path = png } })
        {
            Assert.Equal(Color.Red.ToArgb(), text.TextWatermark.Color.ToArgb());
            Assert.Equal(NativeError.Success, PdfTransformer.Transform(doc, text).Status);
            Assert.Equal(NativeError.Success, PdfTransformer.Transform(doc, image).Status);
            doc.SaveAs(outp);
        }
        using (var pig = Pig.Open(outp))
        {
            Assert.Contains("SECRET", pig.GetPage(1).Text);
            Assert.Equal(1, pig.GetPage(1).NumberOfImages);
            Assert.Contains("1 0 0 rg", pig.GetPage(1).Operations.Select(o => o.ToString())); // the watermark is drawn in its colour
        }

        string pwDir = Directory.CreateDirectory(P("pw")).FullName, certDir = Directory.CreateDirectory(P("cert")).FullName;
        using (var pw = new PasswordSecurityTransformer("owner", "user", EncryptionAlgorithm.Aes128Bits, AccessPermissions.LimitedPrinting) { OutputFolder = pwDir })
        {
            pw.ImportFromFile(src);
            pw.Transform();
            Assert.Equal(NativeError.Success, pw.Results[0].Status);
        }
        Assert.Throws<PasswordRequiredException>(() => Open(Path.Combine(pwDir, "in.pdf")));
        using (var d = Open(Path.Combine(pwDir, "in.pdf"), "user")) Assert.Equal(AccessPermissions.LimitedPrinting, d.Permissions & Granted);

        var certType = typeof(PdfTransformer).Assembly.GetType("DordeRo.Pdf.Transformers.CertificateSecurityTransformer", true);
        using (var cert = (PdfTransformer)Activator.CreateInstance(certType, EncryptionAlgorithm.Aes128Bits, AccessPermissions.Printing))
        using (var doc = Open(src))
        {
            cert.OutputFolder = certDir;
            Assert.Equal(NativeError.Success, PdfTransformer.Transform(doc, cert).Status);
        }
        Assert.Contains("/Encrypt", File.ReadAllText(Path.Combine(certDir, "in.pdf")));
    }

    // DocumentTextSearcher and DocumentTextSelector check the licence first, and it refuses.
    [Fact]
    public void TextSearcherAndSelector_AreRefusedByTheLicence()
    {
        using (var doc = Open(MakePdf("in.pdf", "hello world")))
        {
            var pages = doc.GetPages().ToList();
            var e1 = Assert.Throws<InvalidOperationException>(() => new DocumentTextSearcher().SearchText("hello", pages));
            var e2 = Assert.Throws<InvalidOperationException>(() => new DocumentTextSelector().SelectText(pages[0], new RectangleF(0, 0, 300, 400), true, true));
            Assert.Equal(OfficeToPdfTests.R("LicenseViolation"), e1.Message);
            Assert.Equal(e1.Message, e2.Message);
        }
    }

    // From the first call after the check: PdfPage.SearchText, SetTextSelection, SelectText, GetSelectedText.
    [Fact]
    public void PdfPage_SearchesAndSelectsText()
    {
        using (var doc = Open(MakePdf("in.pdf", "Hello helloworld hello")))
        {
            var page = doc.GetPages()[0];
            Assert.Equal(3, page.SearchText("hello", false, false));
            Assert.Equal(2, page.SearchText("hello", false, true));
            Assert.Equal(1, page.SearchText("Hello", true, true));
            var hit = page.SetTextSelection(0);
            Assert.InRange(hit.Left, 19, 21);
            Assert.Equal("Hello", page.GetSelectedText());
            Assert.True(page.SelectText(new RectangleF(0, 40, 300, 30), true));
            Assert.Equal("footer", page.GetSelectedText());
            Assert.False(page.SelectText(new RectangleF(0, 150, 300, 30), true));
        }
        // The language of a text, from the share of its words among each language's most common words; none when no word is known
        using (var lang = new DordeRo.Language.Language())
        {
            Assert.Equal("en", lang.Detect("the cat is on the table and it is not happy"));
            Assert.Equal("de", lang.Detect("der Hund ist nicht im Garten und die Katze schläft auch", false));
            Assert.Null(lang.Detect("footer"));
            StringsArray codes = new StringsArray(); FloatsArray scores = new FloatsArray();
            lang.DetectLanguages("de kat is op de tafel en het is niet blij", true, codes, scores);
            Assert.Equal("nl", codes[0]);
            Assert.True(codes.Count > 1 && scores[0] > scores[1]);
        }
    }

    // A page drawn to a bitmap of its size, and printed (PdfPagePrinting -> PdfPageDrawing) onto a bitmap's graphics.
    [Fact]
    public void Page_DrawnAndPrintedToBitmap()
    {
        string src = MakePdf("in.pdf", "hello world");
        using (var doc = Open(src))
        using (var bmp = doc.GetPages()[0].DrawBitmap(144))
            Assert.Equal(new Size(600, 800), bmp.Size);
        using (var model = new PagesModelBase())
        using (var target = new Bitmap(850, 1100))
        {
            model.OpenPDF(src);
            var g = Graphics.FromImage(target); // not in a using: a Dispose after a failed print (HDC still held) would hide the failure
            PdfPagePrinting.FitAndPrintPage(g, model.GetAllPages()[0], new SizeF(850, 1100), true, true);
            g.FillRectangle(Brushes.Black, 0, 0, 1, 1); // usable again: the print released its HDC
            g.Dispose();
            Assert.Equal(Color.Black.ToArgb(), target.GetPixel(0, 0).ToArgb());
        }
    }
}
