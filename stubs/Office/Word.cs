// Stands in for Microsoft.Office.Interop.Word. Word is a host program that is not rebuilt:
// Documents.Open reads a docx's text with DocumentFormat.OpenXml, and ExportAsFixedFormat/SaveAs
// write that text as a PDF (StandInText.cs).
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    public enum WdAlertLevel { wdAlertsAll = -1, wdAlertsMessageBox = -2, wdAlertsNone = 0 }
    public enum WdExportFormat { wdExportFormatPDF = 17, wdExportFormatXPS = 18 }
    public enum WdExportOptimizeFor { wdExportOptimizeForPrint = 0, wdExportOptimizeForOnScreen = 1 }
    public enum WdExportRange { wdExportAllDocument = 0, wdExportSelection = 1, wdExportCurrentPage = 2, wdExportFromTo = 3 }
    public enum WdExportItem { wdExportDocumentContent = 0, wdExportDocumentWithMarkup = 7 }
    public enum WdExportCreateBookmarks { wdExportCreateNoBookmarks = 0, wdExportCreateHeadingBookmarks = 1, wdExportCreateWordBookmarks = 2 }
    public enum WdSaveOptions { wdDoNotSaveChanges = 0, wdSaveChanges = -1, wdPromptToSaveChanges = -2 }
    public enum WdSaveFormat { wdFormatPDF = 17 }
    public enum WdStatistic { wdStatisticPages = 2 }

    public interface Template { bool Saved { get; set; } }

    public interface _Application
    {
        Documents Documents { get; }
        Template NormalTemplate { get; }
        WdAlertLevel DisplayAlerts { get; set; }
        bool Visible { get; set; }
        bool ScreenUpdating { get; set; }
        bool ShowWindowsInTaskbar { get; set; }
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    [ComImport, Guid("00020970-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application { }

    public interface Documents
    {
        Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform);
    }

    public interface _Document
    {
        void Activate();
        void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
        int ComputeStatistics(WdStatistic Statistic, ref object IncludeFootnotesAndEndnotes);
        void SaveAs(ref object FileName, ref object FileFormat, ref object o3, ref object o4, ref object o5, ref object o6,
            ref object o7, ref object o8, ref object o9, ref object o10, ref object o11, ref object o12, ref object o13,
            ref object o14, ref object o15, ref object o16);
        void ExportAsFixedFormat(string OutputFileName, WdExportFormat ExportFormat, bool OpenAfterExport, WdExportOptimizeFor OptimizeFor,
            WdExportRange Range, int From, int To, WdExportItem Item, bool IncludeDocProps, bool KeepIRM,
            WdExportCreateBookmarks CreateBookmarks, bool DocStructureTags, bool BitmapMissingFonts, bool UseISO19005_1,
            ref object FixedFormatExtClassPtr);
    }

    public interface Document : _Document { }

    public class ApplicationClass : Application, Documents, Template
    {
        public Documents Documents => this;
        public Template NormalTemplate => this;
        public bool Saved { get; set; }
        public WdAlertLevel DisplayAlerts { get; set; } = WdAlertLevel.wdAlertsAll;
        public bool Visible { get; set; }
        public bool ScreenUpdating { get; set; } = true;
        public bool ShowWindowsInTaskbar { get; set; } = true;
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            try { return new DocumentClass { Pages = StandIn.TextDoc.Layout(StandIn.TextDoc.Read((string)FileName)) }; }
            catch (Exception e) { throw new COMException("The file appears to be corrupted. " + e.Message); }
        }
    }

    public class DocumentClass : Document
    {
        internal System.Collections.Generic.List<System.Collections.Generic.List<string>> Pages;
        public void Activate() { }
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
        public int ComputeStatistics(WdStatistic Statistic, ref object IncludeFootnotesAndEndnotes) => Pages.Count;

        public void SaveAs(ref object FileName, ref object FileFormat, ref object o3, ref object o4, ref object o5, ref object o6,
            ref object o7, ref object o8, ref object o9, ref object o10, ref object o11, ref object o12, ref object o13,
            ref object o14, ref object o15, ref object o16)
        {
            File.WriteAllBytes((string)FileName, StandIn.TextDoc.Pdf(Pages));
        }

        public void ExportAsFixedFormat(string OutputFileName, WdExportFormat ExportFormat, bool OpenAfterExport, WdExportOptimizeFor OptimizeFor,
            WdExportRange Range, int From, int To, WdExportItem Item, bool IncludeDocProps, bool KeepIRM,
            WdExportCreateBookmarks CreateBookmarks, bool DocStructureTags, bool BitmapMissingFonts, bool UseISO19005_1,
            ref object FixedFormatExtClassPtr)
        {
            File.WriteAllBytes(OutputFileName, StandIn.TextDoc.Pdf(Range == WdExportRange.wdExportFromTo ? Pages.Skip(From - 1).Take(To - From + 1).ToList() : Pages));
        }
    }
}
