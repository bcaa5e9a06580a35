// Stands in for Spire.Pdf: a document's pages carry their size, text and word positions read with
// PdfPig; a page template drawn on another page brings its words along; saving as DOC (RTF),
// DOCX (DocumentFormat.OpenXml) or PS writes those words, and page images are rendered with
// StandIn.PdfText.Render (StandInPdf.cs). The licence provider refuses every key.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Spire.Pdf.Graphics;
using StandIn;

namespace Spire.License
{
    public static class LicenseProvider { public static void SetLicenseKey(string key) { } }
}

namespace Spire.Pdf
{
    public enum FileFormat { PDF, DOC, DOCX, PS }

    public class PdfPageBase
    {
        internal PageText Text;
        public SizeF Size => new SizeF((float)Text.Width, (float)Text.Height);
        public PdfTemplate CreateTemplate() => new PdfTemplate { Text = Text };
    }

    public class PdfDocument
    {
        public Widget.PdfPageCollection Pages { get; } = new Widget.PdfPageCollection();

        public void LoadFromFile(string filename, string password)
        {
            foreach (var p in PdfText.Read(File.ReadAllBytes(filename), password)) Pages.List.Add(new PdfPageBase { Text = p });
        }

        public void SaveToFile(string filename, FileFormat fileFormat)
        {
            var pages = Pages.List.Select(p => p.Text).ToList();
            if (fileFormat == FileFormat.DOC) PdfText.Rtf(filename, pages);
            else if (fileFormat == FileFormat.DOCX) PdfText.Docx(filename, pages);
            else if (fileFormat == FileFormat.PS) PdfText.PostScript(filename, pages);
        }

        public Image SaveAsImage(int pageIndex, int dpiX, int dpiY) => PdfText.Render(Pages[pageIndex].Text, dpiX);
        public void Close() => Pages.List.Clear();
    }
}

namespace Spire.Pdf.Widget
{
    // Page indexes are 0-based.
    public class PdfPageCollection
    {
        internal List<PdfPageBase> List = new List<PdfPageBase>();
        public int Count => List.Count;
        public PdfPageBase this[int index] => List[index];
        public PdfPageBase Add(SizeF size, PdfMargins margins)
        {
            var p = new PdfPageBase { Text = new PageText { Width = size.Width, Height = size.Height } };
            List.Add(p);
            return p;
        }
    }
}

namespace Spire.Pdf.Graphics
{
    public class PdfMargins { public PdfMargins(float margin) { } }
    public class PdfLayoutResult { internal PdfLayoutResult(PdfPageBase page) { Page = page; } public PdfPageBase Page { get; } }

    public abstract class PdfLayoutWidget
    {
        internal PageText Text;
        // Draws the widget's words on the page, moved by location (top-left origin).
        public PdfLayoutResult Draw(PdfPageBase page, PointF location)
        {
            var t = page.Text;
            t.Words.AddRange(Text.Words.Select(w => (w.Text, w.X + location.X, w.Y - location.Y, w.Size)));
            t.Text = (t.Text.Length > 0 ? t.Text + "\n" : "") + Text.Text;
            return new PdfLayoutResult(page);
        }
    }

    public class PdfTemplate : PdfLayoutWidget { }
}
