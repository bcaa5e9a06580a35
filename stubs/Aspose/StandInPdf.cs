// Shared helper of the stand-ins for Aspose.Pdf and Spire.Pdf: reads each PDF page's size, text,
// words with positions and images with PdfPig, renders pages with System.Drawing (the words are
// drawn at their places; there is no full renderer), and writes the target formats from that text:
// docx/xlsx/pptx through DocumentFormat.OpenXml, and the formats no served package writes (XPS,
// EPUB, SVG, HTML, MobiXml, LaTeX, PostScript, RTF for .doc) as their plainest valid files.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;
using DocumentFormat.OpenXml.Packaging;
using UglyToad.PdfPig;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;
using S = DocumentFormat.OpenXml.Spreadsheet;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace StandIn
{
    internal sealed class PageText
    {
        public double Width = 595, Height = 842;
        public string Text = "";
        // Words with their baseline start (PDF points, origin bottom-left) and font size.
        public List<(string Text, double X, double Y, double Size)> Words = new List<(string, double, double, double)>();
        public List<byte[]> Images = new List<byte[]>();
        public string[] Lines => Text.Replace("\r", "").Split('\n');
    }

    internal static class PdfText
    {
        static string Clean(string s) => new string(s.Where(c => c >= ' ' || c == '\n' || c == '\t').ToArray());

        public static List<PageText> Read(byte[] pdf, string password)
        {
            using (var doc = PdfDocument.Open(pdf, new ParsingOptions { Password = password ?? "" }))
                return doc.GetPages().Select(p => new PageText
                {
                    Width = p.Width, Height = p.Height, Text = Clean(ContentOrderTextExtractor.GetText(p)),
                    Words = p.GetWords().Select(w => (Clean(w.Text), w.Letters[0].StartBaseLine.X, w.Letters[0].StartBaseLine.Y, Math.Max(1, w.Letters.Max(l => l.PointSize)))).ToList(),
                    Images = p.GetImages().Select(i => i.TryGetPng(out var png) ? png : i.RawBytes.ToArray()).ToList()
                }).ToList();
        }

        // A page image of the page's size at dpi, white, with each word drawn at its place.
        public static Bitmap Render(PageText p, int dpi)
        {
            double k = dpi / 72.0;
            var bmp = new Bitmap(Math.Max(1, (int)(p.Width * k)), Math.Max(1, (int)(p.Height * k)));
            bmp.SetResolution(dpi, dpi);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                foreach (var w in p.Words)
                    using (var f = new Font(FontFamily.GenericSansSerif, (float)(w.Size * k), GraphicsUnit.Pixel))
                        g.DrawString(w.Text, f, Brushes.Black, (float)(w.X * k), (float)((p.Height - w.Y - w.Size) * k));
            }
            return bmp;
        }

        static string X(string s) => SecurityElement.Escape(s);

        public static void Docx(string path, IList<PageText> pages)
        {
            using (var d = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                var body = new W.Body();
                for (int i = 0; i < pages.Count; i++)
                {
                    if (i > 0) body.Append(new W.Paragraph(new W.Run(new W.Break { Type = W.BreakValues.Page })));
                    foreach (var line in pages[i].Lines)
                        body.Append(new W.Paragraph(new W.Run(new W.Text(line) { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve })));
                }
                d.AddMainDocumentPart().Document = new W.Document(body);
            }
        }

        public static void Rtf(string path, IList<PageText> pages)
        {
            Func<string, string> esc = s => string.Concat(s.Select(c => c == '\\' || c == '{' || c == '}' ? "\\" + c : c > 127 ? "\\u" + (short)c + "?" : c.ToString()));
            File.WriteAllText(path, "{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Helvetica;}}\\f0\\fs22 "
                + string.Join("\\page ", pages.Select(p => string.Join("\\par ", p.Lines.Select(esc)))) + "}");
        }

        // One worksheet per page (or one for all), one row per text line.
        public static void Xlsx(string path, IList<PageText> pages, bool blankFirstColumn, bool oneSheet)
        {
            using (var d = SpreadsheetDocument.Create(path, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                var wb = d.AddWorkbookPart();
                wb.Workbook = new S.Workbook();
                var sheets = wb.Workbook.AppendChild(new S.Sheets());
                var groups = oneSheet || pages.Count == 0 ? new List<IEnumerable<string>> { pages.SelectMany(p => p.Lines) } : pages.Select(p => (IEnumerable<string>)p.Lines).ToList();
                uint n = 0;
                foreach (var g in groups)
                {
                    var ws = wb.AddNewPart<WorksheetPart>();
                    var data = new S.SheetData();
                    uint r = 0;
                    foreach (var line in g)
                    {
                        var row = new S.Row { RowIndex = ++r };
                        row.Append(new S.Cell { CellReference = (blankFirstColumn ? "B" : "A") + r, DataType = S.CellValues.InlineString, InlineString = new S.InlineString(new S.Text(line)) });
                        data.Append(row);
                    }
                    ws.Worksheet = new S.Worksheet(data);
                    sheets.Append(new S.Sheet { Id = wb.GetIdOfPart(ws), SheetId = ++n, Name = "Sheet" + n });
                }
            }
        }

        const string A = "xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\" xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\"";
        const string Tree = "<p:nvGrpSpPr><p:cNvPr id=\"1\" name=\"\"/><p:cNvGrpSpPr/><p:nvPr/></p:nvGrpSpPr><p:grpSpPr/>";

        static void Feed(OpenXmlPart part, string xml) { using (var s = part.GetStream(FileMode.Create)) { var b = Encoding.UTF8.GetBytes(xml); s.Write(b, 0, b.Length); } }

        // A presentation with one slide per page, each holding the page's lines in a text box.
        public static void Pptx(string path, IList<PageText> pages)
        {
            long cx = (long)((pages.FirstOrDefault()?.Width ?? 720) * 12700), cy = (long)((pages.FirstOrDefault()?.Height ?? 540) * 12700);
            using (var d = PresentationDocument.Create(path, DocumentFormat.OpenXml.PresentationDocumentType.Presentation))
            {
                var pp = d.AddPresentationPart();
                var master = pp.AddNewPart<SlideMasterPart>("rIdM");
                var layout = master.AddNewPart<SlideLayoutPart>("rIdL");
                layout.AddPart(master, "rIdM");
                var theme = master.AddNewPart<ThemePart>("rIdT");
                pp.AddPart(theme, "rIdT");
                Feed(theme, "<a:theme " + A + " name=\"T\"><a:themeElements><a:clrScheme name=\"T\">"
                    + string.Concat("dk1,lt1,dk2,lt2,accent1,accent2,accent3,accent4,accent5,accent6,hlink,folHlink".Split(',').Select((c, i) => "<a:" + c + "><a:srgbClr val=\"" + (i % 2 == 0 ? "000000" : "FFFFFF") + "\"/></a:" + c + ">"))
                    + "</a:clrScheme><a:fontScheme name=\"T\"><a:majorFont><a:latin typeface=\"Arial\"/><a:ea typeface=\"\"/><a:cs typeface=\"\"/></a:majorFont><a:minorFont><a:latin typeface=\"Arial\"/><a:ea typeface=\"\"/><a:cs typeface=\"\"/></a:minorFont></a:fontScheme><a:fmtScheme name=\"T\">"
                    + "<a:fillStyleLst>" + string.Concat(Enumerable.Repeat("<a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill>", 3)) + "</a:fillStyleLst>"
                    + "<a:lnStyleLst>" + string.Concat(Enumerable.Repeat("<a:ln w=\"9525\"><a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill></a:ln>", 3)) + "</a:lnStyleLst>"
                    + "<a:effectStyleLst>" + string.Concat(Enumerable.Repeat("<a:effectStyle><a:effectLst/></a:effectStyle>", 3)) + "</a:effectStyleLst>"
                    + "<a:bgFillStyleLst>" + string.Concat(Enumerable.Repeat("<a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill>", 3)) + "</a:bgFillStyleLst></a:fmtScheme></a:themeElements></a:theme>");
                Feed(master, "<p:sldMaster " + A + "><p:cSld><p:spTree>" + Tree + "</p:spTree></p:cSld><p:clrMap bg1=\"lt1\" tx1=\"dk1\" bg2=\"lt2\" tx2=\"dk2\" accent1=\"accent1\" accent2=\"accent2\" accent3=\"accent3\" accent4=\"accent4\" accent5=\"accent5\" accent6=\"accent6\" hlink=\"hlink\" folHlink=\"folHlink\"/><p:sldLayoutIdLst><p:sldLayoutId id=\"2147483649\" r:id=\"rIdL\"/></p:sldLayoutIdLst></p:sldMaster>");
                Feed(layout, "<p:sldLayout " + A + "><p:cSld><p:spTree>" + Tree + "</p:spTree></p:cSld></p:sldLayout>");
                var ids = new StringBuilder();
                for (int i = 0; i < pages.Count; i++)
                {
                    var slide = pp.AddNewPart<SlidePart>("rIdS" + i);
                    slide.AddPart(layout, "rIdL");
                    Feed(slide, "<p:sld " + A + "><p:cSld><p:spTree>" + Tree + "<p:sp><p:nvSpPr><p:cNvPr id=\"2\" name=\"Text\"/><p:cNvSpPr txBox=\"1\"/><p:nvPr/></p:nvSpPr><p:spPr><a:xfrm><a:off x=\"0\" y=\"0\"/><a:ext cx=\"" + cx + "\" cy=\"" + cy + "\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom></p:spPr><p:txBody><a:bodyPr/><a:lstStyle/>"
                        + string.Concat(pages[i].Lines.Select(l => "<a:p><a:r><a:rPr lang=\"en-US\" sz=\"1100\"/><a:t>" + X(l) + "</a:t></a:r></a:p>")) + "</p:txBody></p:sp></p:spTree></p:cSld></p:sld>");
                    ids.Append("<p:sldId id=\"" + (256 + i) + "\" r:id=\"rIdS" + i + "\"/>");
                }
                Feed(pp, "<p:presentation " + A + "><p:sldMasterIdLst><p:sldMasterId id=\"2147483648\" r:id=\"rIdM\"/></p:sldMasterIdLst>" + (pages.Count > 0 ? "<p:sldIdLst>" + ids + "</p:sldIdLst>" : "")
                    + "<p:sldSz cx=\"" + cx + "\" cy=\"" + cy + "\"/><p:notesSz cx=\"" + cy + "\" cy=\"" + cx + "\"/></p:presentation>");
            }
        }

        static void Entry(ZipArchive z, string name, string text, CompressionLevel level = CompressionLevel.Optimal)
        {
            using (var w = new StreamWriter(z.CreateEntry(name, level).Open(), new UTF8Encoding(false))) w.Write(text);
        }

        // XPS: a fixed page per source page, one Glyphs element per word, with a system TrueType
        // font as the required font resource.
        public static void Xps(string path, IList<PageText> pages)
        {
            string font = new[] { "/usr/share/fonts", Environment.GetFolderPath(Environment.SpecialFolder.Fonts) }.Where(Directory.Exists)
                .SelectMany(f => Directory.EnumerateFiles(f, "*.ttf", SearchOption.AllDirectories)).FirstOrDefault();
            const string ns = "http://schemas.microsoft.com/xps/2005/06", rel = "http://schemas.openxmlformats.org/package/2006/relationships";
            using (var z = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
            {
                Entry(z, "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"fdseq\" ContentType=\"application/vnd.ms-package.xps-fixeddocumentsequence+xml\"/><Default Extension=\"fdoc\" ContentType=\"application/vnd.ms-package.xps-fixeddocument+xml\"/><Default Extension=\"fpage\" ContentType=\"application/vnd.ms-package.xps-fixedpage+xml\"/><Default Extension=\"ttf\" ContentType=\"application/vnd.ms-opentype\"/></Types>");
                Entry(z, "_rels/.rels", "<Relationships xmlns=\"" + rel + "\"><Relationship Id=\"R0\" Type=\"http://schemas.microsoft.com/xps/2005/06/fixedrepresentation\" Target=\"/FixedDocSeq.fdseq\"/></Relationships>");
                Entry(z, "FixedDocSeq.fdseq", "<FixedDocumentSequence xmlns=\"" + ns + "\"><DocumentReference Source=\"/Doc.fdoc\"/></FixedDocumentSequence>");
                Entry(z, "Doc.fdoc", "<FixedDocument xmlns=\"" + ns + "\">" + string.Concat(pages.Select((p, i) => "<PageContent Source=\"/Pages/" + (i + 1) + ".fpage\"/>")) + "</FixedDocument>");
                if (font != null) using (var s = z.CreateEntry("Font.ttf").Open()) { var b = File.ReadAllBytes(font); s.Write(b, 0, b.Length); }
                for (int i = 0; i < pages.Count; i++)
                {
                    var p = pages[i];
                    Entry(z, "Pages/" + (i + 1) + ".fpage", "<FixedPage xmlns=\"" + ns + "\" xml:lang=\"und\" Width=\"" + p.Width * 4 / 3 + "\" Height=\"" + p.Height * 4 / 3 + "\">"
                        + (font == null ? "" : string.Concat(p.Words.Select(w => "<Glyphs FontUri=\"/Font.ttf\" Fill=\"#FF000000\" FontRenderingEmSize=\"" + w.Size * 4 / 3 + "\" OriginX=\"" + w.X * 4 / 3 + "\" OriginY=\"" + (p.Height - w.Y) * 4 / 3 + "\" UnicodeString=\"" + (w.Text.StartsWith("{") ? "{}" : "") + X(w.Text) + "\"/>")))
                        + "</FixedPage>");
                    Entry(z, "Pages/_rels/" + (i + 1) + ".fpage.rels", "<Relationships xmlns=\"" + rel + "\">" + (font == null ? "" : "<Relationship Id=\"F0\" Type=\"http://schemas.microsoft.com/xps/2005/06/required-resource\" Target=\"/Font.ttf\"/>") + "</Relationships>");
                }
            }
        }

        static string Body(IList<PageText> pages, string pageBreak) => string.Join(pageBreak, pages.Select(p => "<div>" + string.Concat(p.Lines.Select(l => "<p>" + X(l) + "</p>")) + "</div>"));

        public static void Html(string path, IList<PageText> pages) =>
            File.WriteAllText(path, "<!DOCTYPE html><html><head><meta charset=\"utf-8\"/><title>" + X(Path.GetFileNameWithoutExtension(path)) + "</title></head><body>" + Body(pages, "<hr/>") + "</body></html>");

        public static void Mobi(string path, IList<PageText> pages) =>
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><html xmlns:mbp=\"urn:mbp\"><head><title>" + X(Path.GetFileNameWithoutExtension(path)) + "</title></head><body>" + Body(pages, "<mbp:pagebreak/>") + "</body></html>");

        public static void Epub(string path, IList<PageText> pages)
        {
            using (var z = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
            {
                Entry(z, "mimetype", "application/epub+zip", CompressionLevel.NoCompression);
                Entry(z, "META-INF/container.xml", "<?xml version=\"1.0\"?><container version=\"1.0\" xmlns=\"urn:oasis:names:tc:opendocument:xmlns:container\"><rootfiles><rootfile full-path=\"content.opf\" media-type=\"application/oebps-package+xml\"/></rootfiles></container>");
                var n = Enumerable.Range(1, Math.Max(1, pages.Count)).ToList();
                Entry(z, "content.opf", "<?xml version=\"1.0\" encoding=\"utf-8\"?><package xmlns=\"http://www.idpf.org/2007/opf\" version=\"3.0\" unique-identifier=\"id\"><metadata xmlns:dc=\"http://purl.org/dc/elements/1.1/\"><dc:identifier id=\"id\">urn:uuid:" + Guid.NewGuid()
                    + "</dc:identifier><dc:title>" + X(Path.GetFileNameWithoutExtension(path)) + "</dc:title><dc:language>en</dc:language><meta property=\"dcterms:modified\">" + DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ") + "</meta></metadata><manifest><item id=\"nav\" href=\"nav.xhtml\" media-type=\"application/xhtml+xml\" properties=\"nav\"/>"
                    + string.Concat(n.Select(i => "<item id=\"p" + i + "\" href=\"p" + i + ".xhtml\" media-type=\"application/xhtml+xml\"/>")) + "</manifest><spine>" + string.Concat(n.Select(i => "<itemref idref=\"p" + i + "\"/>")) + "</spine></package>");
                const string head = "<?xml version=\"1.0\" encoding=\"utf-8\"?><html xmlns=\"http://www.w3.org/1999/xhtml\" xmlns:epub=\"http://www.idpf.org/2007/ops\"><head><title>";
                Entry(z, "nav.xhtml", head + "Contents</title></head><body><nav epub:type=\"toc\"><ol>" + string.Concat(n.Select(i => "<li><a href=\"p" + i + ".xhtml\">Page " + i + "</a></li>")) + "</ol></nav></body></html>");
                foreach (int i in n) Entry(z, "p" + i + ".xhtml", head + "Page " + i + "</title></head><body>" + (i <= pages.Count ? Body(new[] { pages[i - 1] }, "") : "") + "</body></html>");
            }
        }

        // The first page goes to path, page N (N > 1) beside it as name_N.svg.
        public static void Svg(string path, IList<PageText> pages)
        {
            for (int i = 0; i < pages.Count; i++)
            {
                var p = pages[i];
                File.WriteAllText(i == 0 ? path : Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), Path.GetFileNameWithoutExtension(path) + "_" + (i + 1) + ".svg"),
                    "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"" + p.Width + "pt\" height=\"" + p.Height + "pt\" viewBox=\"0 0 " + p.Width + " " + p.Height + "\">"
                    + string.Concat(p.Words.Select(w => "<text x=\"" + w.X + "\" y=\"" + (p.Height - w.Y) + "\" font-size=\"" + w.Size + "\" font-family=\"sans-serif\">" + X(w.Text) + "</text>")) + "</svg>");
            }
        }

        public static void Tex(string path, IList<PageText> pages)
        {
            Func<string, string> esc = s => string.Concat(s.Select(c => c == '\\' ? "\\textbackslash{}" : "&%$#_{}".IndexOf(c) >= 0 ? "\\" + c : c == '~' || c == '^' ? "\\" + c + "{}" : c.ToString()));
            File.WriteAllText(path, "\\documentclass{article}\n\\usepackage[utf8]{inputenc}\n\\begin{document}\n"
                + string.Join("\n\\newpage\n", pages.Select(p => string.Join("\n\n", p.Lines.Where(l => l.Trim().Length > 0).Select(esc)))) + "\n\\end{document}\n");
        }

        public static void PostScript(string path, IList<PageText> pages)
        {
            Func<string, string> esc = s => string.Concat(s.Select(c => c == '(' || c == ')' || c == '\\' ? "\\" + c : c > 126 ? "?" : c.ToString()));
            var sb = new StringBuilder("%!PS-Adobe-3.0\n%%Pages: " + pages.Count + "\n%%EndComments\n");
            for (int i = 0; i < pages.Count; i++)
            {
                sb.Append("%%Page: " + (i + 1) + " " + (i + 1) + "\n<< /PageSize [" + pages[i].Width + " " + pages[i].Height + "] >> setpagedevice\n");
                foreach (var w in pages[i].Words)
                    sb.Append("/Helvetica findfont " + w.Size + " scalefont setfont " + w.X + " " + w.Y + " moveto (" + esc(w.Text) + ") show\n");
                sb.Append("showpage\n");
            }
            File.WriteAllText(path, sb + "%%EOF\n");
        }
    }
}
