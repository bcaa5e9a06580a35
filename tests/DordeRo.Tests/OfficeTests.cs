using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DordeRo.Converters.Plumbing;
using DordeRo.Pdf.Converters;
using DordeRo.Pdf.Converters.Plumbing;
using UglyToad.PdfPig;
using Xunit;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using S = DocumentFormat.OpenXml.Spreadsheet;
using W = DocumentFormat.OpenXml.Wordprocessing;

public class OfficeToPdfTests : IDisposable
{
    readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "office-" + Guid.NewGuid())).FullName;
    public void Dispose() { Directory.Delete(dir, true); }

    internal static string R(string name) => new System.Resources.ResourceManager("DordeRo.Properties.Resources", typeof(OfficeToPdfConverter).Assembly).GetString(name);
    static string Text(string pdf) { using (var d = PdfDocument.Open(pdf)) return string.Join(" ", d.GetPages().Select(p => p.Text)); }

    string Write(string ext, string text)
    {
        string path = Path.Combine(dir, "src" + ext);
        if (ext == ".docx")
            using (var d = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
                d.AddMainDocumentPart().Document = new W.Document(new W.Body(new W.Paragraph(new W.Run(new W.Text(text)))));
        else if (ext == ".xlsx")
            using (var d = SpreadsheetDocument.Create(path, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                var wb = d.AddWorkbookPart(); var ws = wb.AddNewPart<WorksheetPart>();
                ws.Worksheet = new S.Worksheet(new S.SheetData(new S.Row(new S.Cell { DataType = S.CellValues.InlineString, InlineString = new S.InlineString(new S.Text(text)) })));
                wb.Workbook = new S.Workbook(new S.Sheets(new S.Sheet { Id = wb.GetIdOfPart(ws), SheetId = 1, Name = "S1" }));
            }
        else
            using (var d = PresentationDocument.Create(path, DocumentFormat.OpenXml.PresentationDocumentType.Presentation))
            {
                var pp = d.AddPresentationPart(); var sp = pp.AddNewPart<SlidePart>();
                sp.Slide = new P.Slide(new P.CommonSlideData(new P.ShapeTree(new P.Shape(new P.TextBody(new A.BodyProperties(), new A.Paragraph(new A.Run(new A.Text(text))))))));
                pp.Presentation = new P.Presentation(new P.SlideIdList(new P.SlideId { Id = 256, RelationshipId = pp.GetIdOfPart(sp) }));
            }
        return path;
    }

    [Theory, InlineData(".docx"), InlineData(".xlsx"), InlineData(".pptx")]
    public void ConvertsOfficeFileToPdfWithItsText(string ext)
    {
        string src = Write(ext, "Quarterly figures"), pdf = Path.Combine(dir, "out.pdf");
        var status = ext == ".docx" ? WordToPdfConverter.Convert(src, pdf) : ext == ".xlsx" ? ExcelToPdfConverter.Convert(src, pdf) : PowerPointToPdfConverter.Convert(src, pdf);
        Assert.Equal(ConversionStatus.Success, status);
        Assert.Contains("Quarterly figures", Text(pdf));
    }

    [Fact]
    public void SourceListRules()
    {
        using (var c = new WordToPdfConverter())
        {
            Assert.Equal(R("SourceFilesNotDefined"), Assert.Throws<InvalidOperationException>(() => c.ConvertTo()).Message);
            Assert.Throws<FileNotFoundException>(() => c.AddSourceFile(Path.Combine(dir, "none.docx")));
            string a = Write(".docx", "a"), b = a.Replace("src", "b"); File.Copy(a, b);
            c.AddSourceFile(a); c.AddSourceFile(a); c.ConvertTo(Path.Combine(dir, "one.pdf")); // a duplicate is listed once
            c.AddSourceFile(b);
            Assert.Equal(R("SourceFilesMustBeOne"), Assert.Throws<InvalidOperationException>(() => c.ConvertTo()).Message);
        }
        using (var c = new WordToPdfConverter { SourceDirectory = dir }) // the directory alone lists its files
        {
            c.Convert();
            Assert.Equal(2, c.Results.Count(r => r.Status == ConversionStatus.Success));
        }
    }

    [Fact]
    public void PowerPointConverterConvertsAgainWithoutPassword()
    {
        using (var c = new PowerPointToPdfConverter())
        {
            c.AddSourceFile(Write(".pptx", "Slide text"));
            c.Convert();
            c.Convert();
            Assert.Contains("Slide text", Text(c.Results[0].Paths[0]));
        }
    }

    [Fact]
    public void OutputDirectoryNamesResultAfterSourceElseTemp()
    {
        string src = Write(".xlsx", "Cell text"), outDir = Directory.CreateDirectory(Path.Combine(dir, "out")).FullName;
        using (var c = new ExcelToPdfConverter())
        {
            c.AddSourceFile(src);
            c.OutputDirectory = outDir + Path.DirectorySeparatorChar;
            c.Convert();
            Assert.Equal(outDir, c.OutputDirectory);
            Assert.Equal(Path.Combine(outDir, "src.pdf"), c.Results[0].Paths[0]);
            Assert.Contains("Cell text", Text(Path.Combine(outDir, "src.pdf")));
            c.OutputDirectory = null;
            c.Convert();
            Assert.NotEqual(outDir, Path.GetDirectoryName(c.Results[0].Paths[0]));
        }
    }

    [Fact]
    public void ExistingTargetIsKeptAsLockedUnlessOverwriteIsAsked()
    {
        string src = Write(".docx", "New text"), pdf = Path.Combine(dir, "target.pdf");
        File.WriteAllText(pdf, "old");
        Assert.Equal(ConversionStatus.IOFileLocked, WordToPdfConverter.Convert(src, pdf, false));
        Assert.Equal("old", File.ReadAllText(pdf));
        Assert.Equal(ConversionStatus.Success, WordToPdfConverter.Convert(src, pdf, true));
        Assert.Contains("New text", Text(pdf));
    }
}
