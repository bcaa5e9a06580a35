using DordeRo.Imaging;
using DordeRo.Converters.Plumbing;
using DordeRo.Interop;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DordeRo.Model.Plumbing;
using DordeRo.Model.Pdf.Pages.Plumbing;
using DordeRo.Model.Pdf.Pages;
using DordeRo.Configuration;

namespace DordeRo.Converters.Plumbing
{
    /// <summary>
    /// Zero is reserved, so end of file is signalled with -1.
    /// </summary>
    public enum ConversionProgressState
    {
        None = 0,
        /// <summary>
        /// Negative so it cannot collide with the reserved zero.
        /// </summary>
        EndFileProcessing = -1, // zero is reserved.
    }

    /// <summary>
    /// Explicit values keep the numbering stable across changes.
    /// </summary>
    public enum ConvertMode
    {
        Document = 0,
        Images = 1,
        Tables = 2,
        Presentation = 3
    }

    public enum DataDocumentType
    {
        Csv
    }

    public enum DataExportFormat
    {
        Text,
        Excel,
        MySQL,
        MSSQL
    }

    public enum DecimalSeparator
    {
        Period,
        Comma
    }

    public enum DelimiterOptions
    {
        Comma,
        Semicolon,
        Tab
    }

    /// <summary>
    /// Value 1 is unassigned; the allowed values are 0 and 2.
    /// </summary>
    public enum EmbedFontsMode
    {
        NoFontEmbedding = 0,
        EmbedEditableFonts = 2
    }

    public enum ExcelDocumentType
    {
        Xls = 0,
        XlsX = 1
    }

    public enum ExcelTablesOnSheet
    {
        PlaceEachTableOnOwnSheet = 0,
        PlaceAllTablesOnSingleSheet = 1,
        PlaceTablesForEachPageOnSingleSheet = 2
    };

    public enum FootnotesMode
    {
        Detect,
        Ignore,
        Remove,
    }

    public enum HeaderAndFooterMode
    {
        Detect,
        Ignore,
        Remove,
    }

    /// <summary>
    /// Link is an alias of Default, both 0, so Ignore is 1 and Embed is 2.
    /// </summary>
    public enum HtmlImages
    {
        Default,
        Link = HtmlImages.Default,
        Ignore,
        Embed
    }

    /// <summary>
    /// Values 1 to 7 combine pages, headings and bookmarks; 8 to 10 split into separate files.
    /// </summary>
    public enum HtmlNavigationType
    {                                
        HtmlNavigationNoNavigation,                 // 0
        HtmlNavigationPages,                        // 1
        HtmlNavigationHeadings,                     // 2
        HtmlNavigationBookmarks,                    // 3
        HtmlNavigationPagesHeadings,                // 4
        HtmlNavigationPagesBookmarks,               // 5
        HtmlNavigationHeadingsBookmark,             // 6
        HtmlNavigationPagesHeadingsBookmarks,       // 7
        HtmlNavigationSplitFileByPages,             // 8
        HtmlNavigationSplitFileByHeadings,          // 9
        HtmlNavigationSplitFileByBookmarks          // 10
    }

    public enum ImageAnchoringMode
    {
        Automatic,
        Paragraph,
        Page,
        RemoveImages
    }

    public enum ImageConversionType 
    {
        ExtractImages,
        ExtractPages
    };

    public enum ImageDocumentType
    {
        /// <summary>
        /// Default (0) picks the format from the target file extension.
        /// </summary>
        Default = 0, // When a PDF document is converted to an image document in "default" format the SDK will use the extension defined in the target file name to determine the format.
        Bmp,
        Jpeg,
        Png,
        Tiff,
        Gif
    }

    public enum LineTerminator
    {
        Platform,
        Windows,
        OSX
    }

    /// <summary>
    /// Link is an alias of Default, both 0.
    /// </summary>
    public enum MarkdownImages
    {
        Default,
        Link = MarkdownImages.Default,
        Ignore,
        Embed
    }

    public enum MarkupAnnotConversionType
    {
        /// <summary>
        /// Markup annotations of Free Text and Square type will not be converted.
        /// </summary>
        Never,
        /// <summary>
        /// Markup annotations of Free Text and Square type will be converted to text boxes.
        /// </summary>
        Textbox,
        /// <summary>
        /// Markup annotations of Free Text and Square type will be converted to Word comments.
        /// </summary>
        Comment
    }

    public enum OcrType
    {
        FullOcr,
        CreateSearchableTextLayer,
        None
    };

    /// <summary>
    /// PDFAConversionStatus defines the result of PDF/A conversion
    /// </summary>
    public enum PdfAConversionStatus
    {
        /// <summary>
        /// The document is already a PDF/A document and does not need to be converted.
        /// </summary>
        Compliant,
        /// <summary>
        /// The conversion failed.
        /// </summary>
        Failure,
        /// <summary>
        /// The problems in the document were fixed.
        /// </summary>
        ErrorsFixed,

        /// <summary>
        /// The problems in the document were found, but they were not fixed.
        /// </summary>
        ErrorsNotFixed,
        /// <summary>
        /// The document could not be made PDF/A compliant because of fatal problems.
        /// </summary>
        ErrorsFatal,
    }

    public enum ReconstructionMode
    {
        Flowing,
        Exact,
        Continuous,
        PlainText,
        NoColumns
    }

    /// <summary>
    /// Ordered by value as Never 0, Always 1, Automatic 2; Default aliases Automatic.
    /// </summary>
    public enum TextRecovery
    {
        Automatic = 2,
        Always = 1,
        Never = 0,
        Default = Automatic,
    }

    /// <summary>
    /// Value 1 is unassigned: Automatic is 0 and SolidOCR is 2, so IRIS is 3, PreferTess 4 and
    /// PaddleOCR 5.
    /// </summary>
    public enum TextRecoveryEngine
    {
        Automatic,
        SolidOCR = 2,
        IRIS,        // Engine IRIS
        PreferTess,  // Try Tesseract first
        PaddleOCR,
        Default = Automatic,
    };

    public enum TextRecoveryEngineNse
    {
        Automatic = 0,
        OCR,
        SolidNSE,
        Default = Automatic,
    }

    /// <summary>
    /// Same numbering as TextRecovery; Default aliases Automatic (2).
    /// </summary>
    public enum TextRecoveryNSE
    {
        Automatic = 2,
        Always = 1,
        Never = 0,
        Default = Automatic,
    }

    /// <summary>
    /// Bit flags; All = 2047 sets bits 0 to 10, one more than the ten named flags.
    /// </summary>
    public enum TextRecoveryAutomaticGNse
    {
        None = 0,
        Logos = 1, 
        Styles = 2, 
        Icons = 4, 
        Symbols = 8,
        Barcodes = 16,
        Ligatures = 32,
        AllCaps = 64, 
        SmallCaps = 128,
        AlphaNum = 256,               // The mixture of digits with caps and/or small letters is detected
        ExoticLigatures = 512, 
        All = 2047,
    }

    /// <summary>
    /// Values follow the word processor's internal version numbers; Automatic is 0.
    /// </summary>
    public enum TargetWordFormat
    {
        Automatic,
        Word2007 = 12,
        Word2010 = 14,
        Word2013 = 15
    }

    public enum ThousandsSeparator
    {
        Comma,
        Period,
        Space,
    }

    /// <summary>
    /// Defines file formats available for conversion.
    /// </summary>
    public enum WordDocumentType
    {
        /// <summary>
        /// Word 2003 XML file format.
        /// </summary>
        WordML, 
        /// <summary>
        /// RTF text file format.
        /// </summary>
        Rtf,
        /// <summary>
        /// Plain text file format.
        /// </summary>
        Txt, 
        /// <summary>
        /// DOC binary file format.
        /// </summary>
        Doc, 
        /// <summary>
        /// DOCX 2007 file format.
        /// </summary>
        DocX,
        /// <summary>
        /// JSON file format.
        /// </summary>
        Json
    }
}
