using System;
using DordeRo.Interop;
using DordeRo.Converters.Plumbing;
using DordeRo.Forms;
using System.Windows.Forms;
using DordeRo.Model.Plumbing;
using System.Security.AccessControl;
using DordeRo.Imaging.Plumbing;

/// <summary>
/// This namespace contains the classes that allow you to convert files and objects. By
/// providing converter objects that can perform conversions without any user interface
/// manipulation needed makes it possible to develop utilities that can speed up your document
/// handling tasks by saving hours of manual efforts.
/// </summary>
namespace DordeRo.Converters
{
    /// <summary>
    /// Values are implicit and sequential; inserting a member in the middle renumbers every later
    /// converter type.
    /// </summary>
    public enum ConverterType
    {
        Converter,// = 0,
        PdfToPdfConverter,
        PdfToPdfAConverter,
        GarmeVex,
        PdfToImageConverter,
        PdfToOfficeDocumentConverter,
        PdfToWordConverter,
        PdfToExcelConverter,
        PdfToTextConverter,
        PdfToDataConverter,
        PdfToPowerPointConverter,
        PdfToHtmlConverter,
        PdfToJsonConverter,
        PdfToMarkdownConverter
    }

    public enum HtmlNavigation
    {
        SingleWithoutNavigation,
        SingleWithEmbeddedNavigation,
        SplitIntoMultipleFiles
    };

    /// <summary>
    /// Flags, so values are powers of two and may be combined, for example Pages | Headings = 5.
    /// </summary>
    [FlagsAttribute]
    public enum HtmlSplittingUsing
    {
        Pages = 1,
        Bookmarks = 2,
        Headings = 4
    }
}
