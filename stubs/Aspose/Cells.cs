// Stands in for Aspose.Cells: a workbook is the cell text of an xlsx (DocumentFormat.OpenXml), one
// worksheet per sheet; saving writes the sheets as PDF pages (StandInText.cs). The licence refuses
// every licence.
using System.Collections;
using System.IO;
using System.Linq;
using StandIn;

namespace Aspose.Cells
{
    public class License { public void SetLicense(Stream stream) { } }
    public enum SaveFormat { Pdf = 13 }
    public class LoadOptions { public string Password { get; set; } }
    public class SaveOptions { }
    public class PdfSaveOptions : SaveOptions
    {
        public bool AllColumnsInOnePagePerSheet { get; set; }
        public bool OnePagePerSheet { get; set; }
    }

    public class Worksheet
    {
        internal string Name, Text = "";
        public void Copy(Worksheet sourceSheet) => Text = sourceSheet.Text;
    }

    public class WorksheetCollection : CollectionBase
    {
        public Worksheet this[int index] => (Worksheet)List[index];
        public Worksheet Add(string sheetName) { var w = new Worksheet { Name = sheetName }; List.Add(w); return w; }
    }

    public class Workbook
    {
        public Workbook() { Worksheets.Add("Sheet1"); }
        public Workbook(string file) { foreach (var t in TextDoc.Read(file)) Worksheets.Add("Sheet" + (Worksheets.Count + 1)).Text = t; }
        public Workbook(string file, LoadOptions loadOptions) : this(file) { }
        public WorksheetCollection Worksheets { get; } = new WorksheetCollection();
        public void Save(string fileName, SaveFormat saveFormat) => TextDoc.WritePdf(fileName, Worksheets.Cast<Worksheet>().Select(w => w.Text));
        public void Save(string fileName, SaveOptions saveOptions) => Save(fileName, SaveFormat.Pdf);
    }
}
