// Shared helper of the stand-ins for Microsoft Office interop and Aspose.Words/Cells/Slides:
// reads the text of docx/xlsx/pptx with DocumentFormat.OpenXml and writes it as a PDF with
// PdfPig's builder (standard-14 font).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using S = DocumentFormat.OpenXml.Spreadsheet;

namespace StandIn
{
    internal static class TextDoc
    {
        // One string per sheet or slide; a Word document is one string. Lines are split by '\n'.
        public static List<string> Read(string path)
        {
            string ext = Path.GetExtension(path).ToLowerInvariant();
            if (ext.StartsWith(".doc"))
                using (var d = WordprocessingDocument.Open(path, false))
                    return new List<string> { string.Join("\n", d.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().Select(p => p.InnerText)) };
            if (ext.StartsWith(".xls"))
                using (var d = SpreadsheetDocument.Open(path, false))
                {
                    var wb = d.WorkbookPart;
                    var ss = wb.SharedStringTablePart?.SharedStringTable;
                    return wb.Workbook.Sheets.Elements<S.Sheet>().Select(sh => string.Join("\n",
                        ((WorksheetPart)wb.GetPartById(sh.Id)).Worksheet.Descendants<S.Row>().Select(r => string.Join("\t",
                            r.Elements<S.Cell>().Select(c => c.DataType != null && c.DataType.Value == S.CellValues.SharedString && ss != null
                                ? ss.ElementAt(int.Parse(c.CellValue.Text)).InnerText : c.InnerText))))).ToList();
                }
            using (var d = PresentationDocument.Open(path, false))
            {
                var pp = d.PresentationPart;
                return pp.Presentation.SlideIdList.Elements<DocumentFormat.OpenXml.Presentation.SlideId>().Select(id => string.Join("\n",
                    ((SlidePart)pp.GetPartById(id.RelationshipId)).Slide.Descendants<DocumentFormat.OpenXml.Drawing.Paragraph>().Select(p => p.InnerText))).ToList();
            }
        }

        // Wraps each source page's lines at 90 characters and splits them over pages of 50 lines.
        public static List<List<string>> Layout(IEnumerable<string> pages)
        {
            var result = new List<List<string>>();
            foreach (var text in pages)
            {
                var lines = new List<string>();
                foreach (var raw in (text ?? "").Replace("\r", "").Split('\n'))
                    for (var l = raw; ; l = l.Substring(90))
                    {
                        if (l.Length <= 90) { lines.Add(l); break; }
                        lines.Add(l.Substring(0, 90));
                    }
                for (int i = 0; i == 0 || i < lines.Count; i += 50) result.Add(lines.Skip(i).Take(50).ToList());
            }
            return result;
        }

        public static byte[] Pdf(List<List<string>> pages)
        {
            var b = new PdfDocumentBuilder();
            var font = b.AddStandard14Font(Standard14Font.Helvetica);
            foreach (var page in pages.Count == 0 ? new List<List<string>> { new List<string>() } : pages)
            {
                var p = b.AddPage(PageSize.A4);
                double y = 800;
                foreach (var line in page)
                {
                    var safe = new string(line.Select(c => c == '\t' ? ' ' : c < 256 && !char.IsControl(c) ? c : '?').ToArray());
                    if (safe.Trim().Length > 0) p.AddText(safe, 11, new PdfPoint(40, y), font);
                    y -= 15;
                }
            }
            return b.Build();
        }

        public static void WritePdf(string path, IEnumerable<string> pages) { File.WriteAllBytes(path, Pdf(Layout(pages))); }
    }
}
