// Stands in for Microsoft.Office.Interop.Excel. Excel is a host program that is not rebuilt:
// Workbooks.Open reads an xlsx's cell text with DocumentFormat.OpenXml, and SaveAs/ExportAsFixedFormat
// write that text as a PDF, one sheet after another (StandInText.cs).
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat { xlWorkbookDefault = 51 }
    public enum XlFixedFormatType { xlTypePDF = 0, xlTypeXPS = 1 }
    public enum XlFixedFormatQuality { xlQualityStandard = 0, xlQualityMinimum = 1 }
    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }

    public interface _Application
    {
        Workbooks Workbooks { get; }
        bool DisplayAlerts { get; set; }
        bool UserControl { get; set; }
        bool Visible { get; set; }
        bool ScreenUpdating { get; set; }
        bool ShowToolTips { get; set; }
        bool ShowWindowsInTaskbar { get; set; }
        bool ShowChartTipNames { get; set; }
        bool ShowChartTipValues { get; set; }
        bool ShowDevTools { get; set; }
        bool ShowMenuFloaties { get; set; }
        bool ShowSelectionFloaties { get; set; }
        bool ShowStartupDialog { get; set; }
        bool DisplayClipboardWindow { get; set; }
        bool DisplayDocumentInformationPanel { get; set; }
        bool DisplayExcel4Menus { get; set; }
        bool DisplayFormulaAutoComplete { get; set; }
        bool DisplayFormulaBar { get; set; }
        bool DisplayFullScreen { get; set; }
        void Quit();
    }

    [ComImport, Guid("000208D5-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application { }

    public interface Workbooks
    {
        // One call site in the converter passes a sixteenth argument; the last parameter takes it.
        Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null,
            object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null,
            object Editable = null, object Notify = null, object Converter = null, object AddToMru = null, object Local = null,
            object CorruptLoad = null, object Extra = null);
    }

    public interface _Workbook
    {
        void Activate();
        void Close(object SaveChanges, object Filename, object RouteWorkbook);
        void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
            object TextVisualLayout, object Local);
        void ExportAsFixedFormat(XlFixedFormatType Type, object Filename, object Quality, object IncludeDocProperties,
            object IgnorePrintAreas, object From, object To, object OpenAfterPublish, object FixedFormatExtClassPtr);
    }

    public interface Workbook : _Workbook { }

    public class ApplicationClass : Application, Workbooks
    {
        public Workbooks Workbooks => this;
        public bool DisplayAlerts { get; set; } = true;
        public bool UserControl { get; set; }
        public bool Visible { get; set; }
        public bool ScreenUpdating { get; set; } = true;
        public bool ShowToolTips { get; set; } = true;
        public bool ShowWindowsInTaskbar { get; set; } = true;
        public bool ShowChartTipNames { get; set; } = true;
        public bool ShowChartTipValues { get; set; } = true;
        public bool ShowDevTools { get; set; }
        public bool ShowMenuFloaties { get; set; } = true;
        public bool ShowSelectionFloaties { get; set; } = true;
        public bool ShowStartupDialog { get; set; } = true;
        public bool DisplayClipboardWindow { get; set; }
        public bool DisplayDocumentInformationPanel { get; set; }
        public bool DisplayExcel4Menus { get; set; }
        public bool DisplayFormulaAutoComplete { get; set; } = true;
        public bool DisplayFormulaBar { get; set; } = true;
        public bool DisplayFullScreen { get; set; }
        public void Quit() { }

        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null,
            object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null,
            object Editable = null, object Notify = null, object Converter = null, object AddToMru = null, object Local = null,
            object CorruptLoad = null, object Extra = null)
        {
            try { return new WorkbookClass { Pages = StandIn.TextDoc.Layout(StandIn.TextDoc.Read(Filename)) }; }
            catch (Exception e) { throw new COMException("Excel cannot open the file. " + e.Message); }
        }
    }

    public class WorkbookClass : Workbook
    {
        internal System.Collections.Generic.List<System.Collections.Generic.List<string>> Pages;
        public void Activate() { }
        public void Close(object SaveChanges, object Filename, object RouteWorkbook) { }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
            object TextVisualLayout, object Local)
        {
            File.WriteAllBytes((string)Filename, StandIn.TextDoc.Pdf(Pages));
        }

        public void ExportAsFixedFormat(XlFixedFormatType Type, object Filename, object Quality, object IncludeDocProperties,
            object IgnorePrintAreas, object From, object To, object OpenAfterPublish, object FixedFormatExtClassPtr)
        {
            int first = From is int f ? f : 1, last = To is int t ? t : Pages.Count;
            File.WriteAllBytes((string)Filename, StandIn.TextDoc.Pdf(Pages.Skip(first - 1).Take(last - first + 1).ToList()));
        }
    }
}
