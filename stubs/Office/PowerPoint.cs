// Stands in for Microsoft.Office.Interop.PowerPoint. PowerPoint is a host program that is not
// rebuilt: Presentations.Open reads a pptx's slide text with DocumentFormat.OpenXml, and
// ExportAsFixedFormat writes that text as a PDF, slide after slide (StandInText.cs).
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpAlertLevel { ppAlertsNone = 1, ppAlertsAll = 2 }
    public enum PpFixedFormatType { ppFixedFormatTypeXPS = 1, ppFixedFormatTypePDF = 2 }
    public enum PpFixedFormatIntent { ppFixedFormatIntentScreen = 1, ppFixedFormatIntentPrint = 2 }
    public enum PpPrintHandoutOrder { ppPrintHandoutVerticalFirst = 1, ppPrintHandoutHorizontalFirst = 2 }
    public enum PpPrintOutputType
    {
        ppPrintOutputSlides = 1, ppPrintOutputTwoSlideHandouts = 2, ppPrintOutputThreeSlideHandouts = 3, ppPrintOutputSixSlideHandouts = 4,
        ppPrintOutputNotesPages = 5, ppPrintOutputOutline = 6, ppPrintOutputBuildSlides = 7, ppPrintOutputFourSlideHandouts = 8,
        ppPrintOutputNineSlideHandouts = 9, ppPrintOutputOneSlideHandouts = 10
    }
    public enum PpPrintRangeType { ppPrintAll = 1, ppPrintSelection = 2, ppPrintCurrent = 3, ppPrintSlideRange = 4, ppPrintNamedSlideShow = 5 }

    public interface PrintRange { }

    public interface _Application
    {
        Presentations Presentations { get; }
        MsoTriState ShowWindowsInTaskbar { get; set; }
        PpAlertLevel DisplayAlerts { get; set; }
        void Quit();
    }

    [ComImport, Guid("91493442-5A91-11CF-8700-00AA0060263B"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application { }

    public interface Presentations
    {
        Presentation Open(string FileName, MsoTriState ReadOnly, MsoTriState Untitled, MsoTriState WithWindow);
    }

    public interface _Presentation
    {
        MsoTriState Saved { get; set; }
        void Close();
        void ExportAsFixedFormat(string Path, PpFixedFormatType FixedFormatType, PpFixedFormatIntent Intent, MsoTriState FrameSlides,
            PpPrintHandoutOrder HandoutOrder, PpPrintOutputType OutputType, MsoTriState PrintHiddenSlides, PrintRange PrintRange,
            PpPrintRangeType RangeType, string SlideShowName, bool IncludeDocProperties, bool KeepIRMSettings, bool DocStructureTags,
            bool BitmapMissingFonts, bool UseISO19005_1, object ExternalExporter);
    }

    public interface Presentation : _Presentation { }

    public class ApplicationClass : Application, Presentations
    {
        public Presentations Presentations => this;
        public MsoTriState ShowWindowsInTaskbar { get; set; } = MsoTriState.msoTrue;
        public PpAlertLevel DisplayAlerts { get; set; } = PpAlertLevel.ppAlertsAll;
        public void Quit() { }

        public Presentation Open(string FileName, MsoTriState ReadOnly, MsoTriState Untitled, MsoTriState WithWindow)
        {
            try { return new PresentationClass { Pages = StandIn.TextDoc.Layout(StandIn.TextDoc.Read(FileName)) }; }
            catch (Exception e) { throw new COMException("PowerPoint could not open the file. " + e.Message); }
        }
    }

    public class PresentationClass : Presentation
    {
        internal System.Collections.Generic.List<System.Collections.Generic.List<string>> Pages;
        public MsoTriState Saved { get; set; }
        public void Close() { }

        public void ExportAsFixedFormat(string Path, PpFixedFormatType FixedFormatType, PpFixedFormatIntent Intent, MsoTriState FrameSlides,
            PpPrintHandoutOrder HandoutOrder, PpPrintOutputType OutputType, MsoTriState PrintHiddenSlides, PrintRange PrintRange,
            PpPrintRangeType RangeType, string SlideShowName, bool IncludeDocProperties, bool KeepIRMSettings, bool DocStructureTags,
            bool BitmapMissingFonts, bool UseISO19005_1, object ExternalExporter)
        {
            File.WriteAllBytes(Path, StandIn.TextDoc.Pdf(Pages));
        }
    }
}
