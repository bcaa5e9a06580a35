// Stands in for Aspose.Words: a document is the text of a docx (DocumentFormat.OpenXml) laid out in
// pages; saving writes those pages as a PDF (StandInText.cs). The licence refuses every licence.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StandIn;

namespace Aspose.Words
{
    public class License { public void SetLicense(Stream stream) { } }
    public enum SaveFormat { Pdf = 40 }
    public enum ImportFormatMode { UseDestinationStyles, KeepSourceFormatting }

    public class SaveOutputParameters
    {
        internal SaveOutputParameters(string contentType) { ContentType = contentType; }
        public string ContentType { get; }
    }

    public class Document
    {
        internal List<List<string>> Pages = new List<List<string>>();
        public Document() { }
        public Document(string fileName) { Pages = TextDoc.Layout(TextDoc.Read(fileName)); }
        public Document(string fileName, Loading.LoadOptions loadOptions) : this(fileName) { }
        public int PageCount => Pages.Count;
        public Document ExtractPages(int index, int count) => new Document { Pages = Pages.Skip(index).Take(count).ToList() };
        public void AppendDocument(Document srcDoc, ImportFormatMode importFormatMode) => Pages.AddRange(srcDoc.Pages);

        public SaveOutputParameters Save(string fileName, SaveFormat saveFormat)
        {
            File.WriteAllBytes(fileName, TextDoc.Pdf(Pages));
            return new SaveOutputParameters("application/pdf");
        }
        public SaveOutputParameters Save(string fileName, Saving.SaveOptions saveOptions) => Save(fileName, SaveFormat.Pdf);
    }
}

namespace Aspose.Words.Loading
{
    public class LoadOptions { public LoadOptions(string password) { Password = password; } public string Password { get; set; } }
}

namespace Aspose.Words.Saving
{
    public class SaveOptions { }
    public class PdfSaveOptions : SaveOptions { public int JpegQuality { get; set; } }
}
