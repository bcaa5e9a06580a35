// Stands in for Aspose.Pdf (Document, pages, stamps, save options, optimisation, licence).
// Pages are read with PdfPig (size, text, words, images); PDF output is built with PDFsharp by
// importing the source pages; other formats are written from the pages' text (StandInPdf.cs).
// The licence refuses every licence, so the library stays in evaluation mode.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using PdfSharp.Drawing;
using PdfSharp.Pdf.IO;
using StandIn;

namespace Aspose.Pdf
{
    public class License
    {
        public void SetLicense(Stream stream) { }
    }

    public enum SaveFormat { Pdf, Html, MobiXml }
    public enum PdfFormat { PDF_A_1A, PDF_A_1B }
    public enum ConvertErrorAction { Delete, None }
    public enum CryptoAlgorithm { RC4x40, RC4x128, AESx128, AESx256 }
    [Flags] public enum Permissions { PrintDocument = 4, ModifyContent = 8, ExtractContent = 16, ModifyTextAnnotations = 32, FillForm = 256, ExtractContentWithDisabilities = 512, AssembleDocument = 1024, PrintingQuality = 2048 }
    public enum Rotation { None, on90, on180, on270 }
    public enum HorizontalAlignment { None, Left, Center, Right }
    public enum VerticalAlignment { None, Top, Center, Bottom }

    public class LoadOptions { }
    public class EpubLoadOptions : LoadOptions { }
    public class MhtLoadOptions : LoadOptions { }
    public class SaveOptions { }
    public class DocSaveOptions : SaveOptions
    {
        public enum DocFormat { Doc, DocX }
        public DocFormat Format { get; set; }
        public int ImageResolutionX { get; set; }
        public int ImageResolutionY { get; set; }
    }
    public class ExcelSaveOptions : SaveOptions
    {
        public enum ExcelFormat { XMLSpreadSheet2003, XLSX }
        public ExcelFormat Format { get; set; } = ExcelFormat.XLSX;
        public bool InsertBlankColumnAtFirst { get; set; } = true;
        public bool MinimizeTheNumberOfWorksheets { get; set; }
    }
    public class XpsSaveOptions : SaveOptions { }
    public class PptxSaveOptions : SaveOptions { public int ImageResolution { get; set; } }
    public class SvgSaveOptions : SaveOptions { public bool CompressOutputToZipArchive { get; set; } }
    public class EpubSaveOptions : SaveOptions
    {
        public enum RecognitionMode { Flow, Fixed }
        public RecognitionMode ContentRecognitionMode { get; set; }
    }
    public class LaTeXSaveOptions : SaveOptions { public string OutDirectoryPath { get; set; } }

    public class Color
    {
        internal int R, G, B;
        public static Color FromArgb(int r, int g, int b) => new Color { R = r, G = g, B = b };
    }

    public class Rectangle
    {
        public Rectangle(double llx, double lly, double urx, double ury) { LLX = llx; LLY = lly; URX = urx; URY = ury; }
        public double LLX { get; }
        public double LLY { get; }
        public double URX { get; }
        public double URY { get; }
        public double Width => URX - LLX;
        public double Height => URY - LLY;
    }

    public class Matrix
    {
        internal double[] M;
        public Matrix(double[] matrixData) { M = matrixData; }
    }

    public class PageSize
    {
        public PageSize(float width, float height) { Width = width; Height = height; }
        public double Width { get; set; }
        public double Height { get; set; }
        public static PageSize A0 => new PageSize(2384, 3370);
        public static PageSize A1 => new PageSize(1684, 2384);
        public static PageSize A2 => new PageSize(1191, 1684);
        public static PageSize A3 => new PageSize(842, 1191);
        public static PageSize A4 => new PageSize(595, 842);
        public static PageSize A5 => new PageSize(420, 595);
        public static PageSize A6 => new PageSize(297, 420);
        public static PageSize B5 => new PageSize(499, 709);
        public static PageSize P11x17 => new PageSize(792, 1224);
        public static PageSize PageLedger => new PageSize(1224, 792);
        public static PageSize PageLegal => new PageSize(612, 1008);
        public static PageSize PageLetter => new PageSize(612, 792);
    }

    public class RenderingOptions { public string DefaultFontName { get; set; } }

    public abstract class Operator { }
    public class OperatorCollection : Collection<Operator> { }

    public class XImage
    {
        internal byte[] Data;
        public string Name { get; internal set; }
        public void Save(Stream stream, System.Drawing.Imaging.ImageFormat format)
        {
            using (var img = System.Drawing.Image.FromStream(new MemoryStream(Data))) img.Save(stream, format);
        }
    }

    // Resource collections are 1-based.
    public class XImageCollection
    {
        internal List<XImage> List = new List<XImage>();
        public int Count => List.Count;
        public XImage this[int index] => List[index - 1];
        public void Add(Stream stream)
        {
            var ms = new MemoryStream();
            stream.Position = 0;
            stream.CopyTo(ms);
            List.Add(new XImage { Data = ms.ToArray(), Name = "Im" + (List.Count + 1) });
        }
    }

    public class Resources { public XImageCollection Images { get; } = new XImageCollection(); }

    public abstract class Stamp
    {
        public bool Background { get; set; }
        public double Opacity { get; set; } = 1;
        public double RotateAngle { get; set; }
        public double XIndent { get; set; }
        public double YIndent { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public virtual double Width { get; set; }
        public virtual double Height { get; set; }
        internal Stamp Copy() => (Stamp)MemberwiseClone();
    }

    public class ImageStamp : Stamp
    {
        internal string File;
        public ImageStamp(string fileName)
        {
            File = fileName;
            using (var img = System.Drawing.Image.FromFile(fileName)) { Width = img.Width; Height = img.Height; }
        }
    }

    public class TextStamp : Stamp
    {
        public TextStamp(string value) { Value = value; }
        public string Value { get; set; }
        public Text.TextState TextState { get; } = new Text.TextState();
        public override double Width { get => base.Width > 0 ? base.Width : TextState.MeasureString(Value); set => base.Width = value; }
        public override double Height { get => base.Height > 0 ? base.Height : TextState.FontSize; set => base.Height = value; }
    }

    public class Page
    {
        internal Document Src;
        internal int Index;
        internal PageText Text = new PageText();
        internal bool Resized;
        internal Rotation? Rotated;
        internal List<Stamp> Stamps = new List<Stamp>();
        internal double[] Margins;
        public Rectangle CropBox => new Rectangle(0, 0, Text.Width, Text.Height);
        public Rotation Rotate { get => Rotated ?? Rotation.None; set => Rotated = value; }
        public OperatorCollection Contents { get; private set; } = new OperatorCollection();
        public Resources Resources { get; private set; } = new Resources();
        public void AddStamp(Stamp stamp) => Stamps.Add(stamp.Copy());
        public void SetPageSize(double width, double height) { Text = new PageText { Width = width, Height = height, Text = Text.Text, Words = Text.Words, Images = Text.Images }; Resized = true; }

        internal Page Copy()
        {
            var p = (Page)MemberwiseClone();
            p.Stamps = new List<Stamp>(Stamps);
            return p;
        }
    }

    // Page collections are 1-based; Add(Page) copies a page of another document into this one.
    public class PageCollection : Collection<Page>
    {
        public new Page this[int index] => base[index - 1];
        public new Page Add(Page entity) { var p = entity.Copy(); base.Add(p); return p; }
        public Page Add() { var p = new Page(); base.Add(p); return p; }
        public void Add(ICollection<Page> pages) { foreach (var p in pages.ToList()) Add(p); }
    }

    public class Document : IDisposable
    {
        internal byte[] Data;
        internal string Password = "";
        string userPassword, ownerPassword;
        Permissions permissions = (Permissions)3900;
        CryptoAlgorithm? algorithm;
        bool pdfA, optimized;
        Dictionary<string, object> ids = new Dictionary<string, object>();

        public Document() { Pages = new PageCollection(); }
        public Document(string filename) : this(filename, "") { }
        public Document(string filename, string password) : this() { Load(File.ReadAllBytes(filename), password); }

        // EPUB and MHT sources are read as text (one page per chapter or per file) and laid out
        // as a text PDF.
        public Document(string filename, LoadOptions options) : this()
        {
            var texts = new List<string>();
            if (options is EpubLoadOptions)
                using (var z = ZipFile.OpenRead(filename))
                    foreach (var e in z.Entries.Where(e => Regex.IsMatch(e.Name, @"\.x?html?$")))
                        using (var r = new StreamReader(e.Open())) texts.Add(Strip(r.ReadToEnd()));
            else texts.Add(Strip(File.ReadAllText(filename)));
            Load(TextDoc.Pdf(TextDoc.Layout(texts)), "");
        }

        static string Strip(string html) => WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(html, @"<(script|style|head)[\s\S]*?</\1>", ""), @"<[^>]+>", "\n")).Trim();

        void Load(byte[] data, string password)
        {
            Data = data;
            Password = password ?? "";
            var pages = PdfText.Read(data, Password);
            // The source's permissions (all of them when it is not encrypted) and its algorithm.
            var e = PdfReader.Open(new MemoryStream(data), Password, PdfDocumentOpenMode.Import).SecurityHandler.Elements;
            int v = e.GetInteger("/V");
            permissions = (Permissions)(v == 0 ? 3900 : e.GetInteger("/P") & 3900);
            algorithm = v == 0 ? (CryptoAlgorithm?)null : v == 1 || v == 2 && e.GetInteger("/Length") <= 40 ? Pdf.CryptoAlgorithm.RC4x40
                : v == 2 || v == 4 && e.GetDictionary("/CF")?.Elements.GetDictionary(e.GetName("/StmF"))?.Elements.GetName("/CFM") == "/V2" ? Pdf.CryptoAlgorithm.RC4x128
                : v == 4 ? Pdf.CryptoAlgorithm.AESx128 : Pdf.CryptoAlgorithm.AESx256;
            Pages.Clear();
            for (int i = 0; i < pages.Count; i++) Pages.Add(new Page { Src = this, Index = i + 1, Text = pages[i] });
        }

        public PageCollection Pages { get; }
        public int Permissions => (int)permissions;
        public CryptoAlgorithm? CryptoAlgorithm => algorithm;

        public void Encrypt(string userPassword, string ownerPassword, Permissions permissions, CryptoAlgorithm cryptoAlgorithm)
        {
            this.userPassword = userPassword;
            this.ownerPassword = ownerPassword;
            this.permissions = permissions;
            algorithm = cryptoAlgorithm;
        }
        public void ChangePasswords(string ownerPassword, string newUserPassword, string newOwnerPassword) => Encrypt(newUserPassword, newOwnerPassword, permissions, algorithm ?? Pdf.CryptoAlgorithm.AESx128);
        public void Decrypt() { userPassword = ownerPassword = null; algorithm = null; }
        public void OptimizeResources(Optimization.OptimizationOptions options) => optimized = true;
        public void FreeMemory() { }
        public void Dispose() { }
        public void RemovePdfaCompliance() => pdfA = false;

        // Writes the log of the conversion and marks the document as PDF/A-1b for the next save.
        public bool Convert(string outputLogFileName, PdfFormat format, ConvertErrorAction action)
        {
            File.WriteAllText(outputLogFileName, "<Conversion format=\"" + format + "\" action=\"" + action + "\" pages=\"" + Pages.Count + "\" />");
            pdfA = true;
            return true;
        }

        // Binds an XML document: each Page element becomes a page holding its text, and elements
        // with an ID are found again with GetObjectById.
        public void BindXml(string file)
        {
            var pages = XDocument.Load(file).Descendants().Where(e => e.Name.LocalName == "Page").ToList();
            Load(TextDoc.Pdf(TextDoc.Layout(pages.Select(p => p.Value))), "");
            foreach (var e in pages.SelectMany(p => p.DescendantsAndSelf()))
            {
                var id = e.Attributes().FirstOrDefault(a => a.Name.LocalName.Equals("ID", StringComparison.OrdinalIgnoreCase))?.Value;
                if (id != null) ids[id] = e.Name.LocalName == "Page" ? (object)Pages[pages.IndexOf(e) + 1] : new Text.TextSegment(e.Value);
            }
        }
        public object GetObjectById(string id) => ids.TryGetValue(id, out var o) ? o : null;

        public void Save(string outputFileName, SaveFormat format)
        {
            if (format == SaveFormat.Html) PdfText.Html(outputFileName, Texts);
            else if (format == SaveFormat.MobiXml) PdfText.Mobi(outputFileName, Texts);
            else Save(outputFileName);
        }

        public void Save(string outputFileName, SaveOptions options)
        {
            switch (options)
            {
                case DocSaveOptions o when o.Format == DocSaveOptions.DocFormat.Doc: PdfText.Rtf(outputFileName, Texts); break;
                case DocSaveOptions _: PdfText.Docx(outputFileName, Texts); break;
                case ExcelSaveOptions o: PdfText.Xlsx(outputFileName, Texts, o.InsertBlankColumnAtFirst, o.MinimizeTheNumberOfWorksheets); break;
                case XpsSaveOptions _: PdfText.Xps(outputFileName, Texts); break;
                case PptxSaveOptions _: PdfText.Pptx(outputFileName, Texts); break;
                case SvgSaveOptions _: PdfText.Svg(outputFileName, Texts); break;
                case EpubSaveOptions _: PdfText.Epub(outputFileName, Texts); break;
                case LaTeXSaveOptions _: PdfText.Tex(outputFileName, Texts); break;
                default: Save(outputFileName); break;
            }
        }

        List<PageText> Texts => Pages.Select(p => p.Text).ToList();

        public void Save(string outputFileName)
        {
            var output = new PdfSharp.Pdf.PdfDocument();
            var sources = new Dictionary<Document, PdfSharp.Pdf.PdfDocument>();
            foreach (var page in Pages)
            {
                PdfSharp.Pdf.PdfPage np;
                if (page.Src != null && page.Margins == null)
                {
                    if (!sources.TryGetValue(page.Src, out var src))
                        sources[page.Src] = src = PdfReader.Open(new MemoryStream(page.Src.Data), page.Src.Password, PdfDocumentOpenMode.Import);
                    np = output.AddPage(src.Pages[page.Index - 1]);
                }
                else np = output.AddPage();
                if (page.Src == null || page.Resized || page.Margins != null) { np.Width = XUnit.FromPoint(page.Text.Width); np.Height = XUnit.FromPoint(page.Text.Height); }
                if (page.Rotated != null) np.Rotate = 90 * (int)page.Rotated;
                Draw.Page(np, page);
            }
            if (userPassword != null || ownerPassword != null)
            {
                var s = output.SecuritySettings;
                s.UserPassword = userPassword;
                s.OwnerPassword = ownerPassword;
                s.PermitPrint = permissions.HasFlag(Pdf.Permissions.PrintDocument);
                s.PermitModifyDocument = permissions.HasFlag(Pdf.Permissions.ModifyContent);
                s.PermitExtractContent = permissions.HasFlag(Pdf.Permissions.ExtractContent);
                s.PermitAnnotations = permissions.HasFlag(Pdf.Permissions.ModifyTextAnnotations);
                s.PermitFormsFill = permissions.HasFlag(Pdf.Permissions.FillForm);
                s.PermitAssembleDocument = permissions.HasFlag(Pdf.Permissions.AssembleDocument);
                s.PermitFullQualityPrint = permissions.HasFlag(Pdf.Permissions.PrintingQuality);
                output.SecurityHandler.SetEncryption(algorithm == Pdf.CryptoAlgorithm.RC4x40 ? PdfSharp.Pdf.Security.PdfDefaultEncryption.V1 : algorithm == Pdf.CryptoAlgorithm.RC4x128
                    ? PdfSharp.Pdf.Security.PdfDefaultEncryption.V2With128Bits : algorithm == Pdf.CryptoAlgorithm.AESx256 ? PdfSharp.Pdf.Security.PdfDefaultEncryption.V5 : PdfSharp.Pdf.Security.PdfDefaultEncryption.V4UsingAES);
            }
            if (optimized)
            {
                output.Options.CompressContentStreams = true;
                output.Options.FlateEncodeMode = PdfSharp.Pdf.PdfFlateEncodeMode.BestCompression;
                output.Options.UseFlateDecoderForJpegImages = PdfSharp.Pdf.PdfUseFlateDecoderForJpegImages.Automatic;
            }
            if (pdfA) output.SetPdfA();
            output.Save(outputFileName);
        }
    }
}
