namespace DordeRo.Pdf
{
  /// <summary>
  /// The PageBoundary Enum
  /// </summary>
  /// <remarks>
  /// Member descriptions from https://opensource.adobe.com/dc-acrobat-sdk-docs/library_raw/PDFL_API_Reference.pdf
  /// </remarks>
  public enum PageBoundary
  {
    /// <summary>
    /// Inset from MediaBox for default viewing size. Rectangle: [left, bottom, right, top] (PDF 1.3)
    /// </summary>
    CropBox,
    /// <summary>
    /// The boundaries of the physical medium on which the page is displayed or printed.
    /// </summary>
    MediaBox,
    /// <summary>
    /// For printing. Rectangle: [left, bottom, right, top] (PDF 1.3)
    /// </summary>
    BleedBox,
    /// <summary>
    /// For printing. Rectangle: [left, bottom, right, top] (PDF 1.3)
    /// </summary>
    TrimBox,
    /// <summary>
    /// For printing. Rectangle: [left, bottom, right, top] (PDF 1.3)
    /// </summary>
    ArtBox,
  }

  /// <summary>
  /// The PageLayout Enum
  /// </summary>
  /// <remarks>
  /// Member descriptions from https://opensource.adobe.com/dc-acrobat-sdk-docs/library_raw/PDFL_API_Reference.pdf
  /// </remarks>
  public enum PageLayout
  {
    /// <summary>
    /// SinglePage - Display one page at a time.
    /// </summary>
    SinglePage,
    /// <summary>
    /// OneColumn - Display the pages in one column.
    /// </summary>
    OneColumn,
    /// <summary>
    /// TwoColumnLeft - Display two columns. Odd-number pages are on the left.
    /// </summary>
    TwoColumnLeft,
    /// <summary>
    /// TwoColumnRight - Display two columns. Odd-number pages are on the right.
    /// </summary>
    TwoColumnRight,
    /// <summary>
    /// TwoPageLeft - Display the pages two at a time. Odd number pages on the left. (PDF 1.5)
    /// </summary>
    TwoPageLeft,
    /// <summary>
    /// TwoPageRight - Display the pages two at a time. Even number pages on the right. (PDF 1.5)
    /// </summary>
    TwoPageRight
  }

  /// <summary>
  /// The PageMode Enum
  /// </summary>
  /// <remarks>
  /// Member descriptions from https://opensource.adobe.com/dc-acrobat-sdk-docs/library_raw/PDFL_API_Reference.pdf
  /// </remarks>
  public enum PageMode
  {
    /// <summary>
    /// PageMode UseNone - Don't show bookmarks or thumbnails, just the document.
    /// </summary>
    UseNone,
    /// <summary>
    /// PageMode UseOutlines - Show the outline, aka bookmarks.
    /// </summary>
    UseOutlines,
    /// <summary>
    /// PageMode UseThumbs - Show the thumbnails.
    /// </summary>
    UseThumbs,
    /// <summary>
    /// PageMode FullScreen - Full-screen mode, with no menu or windows visible. (PDF 1.3)
    /// </summary>
    FullScreen,
    /// <summary>
    /// PageMode UseOC - show the optional content group panel. (PDF 1.5)
    /// </summary>
    UseOC,
    /// <summary>
    /// PageMode UseAttachments - Shows the attachments panel. (PDF 1.6)
    /// </summary>
    UseAttachments
  }

  /// <summary>
  /// Lists the kinds of security handler; the first member stands for the handler type itself, the
  /// other two for its password and certificate variants.
  /// </summary>
  public enum PdfSecurityHandlerType
  {
    PdfSecurityHandler,
    PdfPasswordSecurityHandler,
    PdfCertificateSecurityHandler
  }

  #region PrintingEnums

  /// <summary>
  /// Specifies the degree to which a printed PDF file is constrained by the security scheme.
  /// </summary>
  /// <remarks>
  /// Member descriptions from https://opensource.adobe.com/dc-acrobat-sdk-docs/library_raw/PDFL_API_Reference.pdf
  /// </remarks>
  public enum RestrictedPrinting
  {

    /// <summary>
    /// No printing allowed under the security scheme; as the first member it is also the default
    /// value.
    /// </summary>
    None,

    /// <summary>
    /// Print low quality image of document.
    /// Only supported on Acrobat 9 and above
    /// </summary>
    LowResolution,

    /// <summary>
    /// Print document.
    /// </summary>
    HighResolution,
  }

  /// <summary>
  /// Specifies the changes that are allowed after a document is produced from a security environment.
  /// </summary>
  /// <remarks>
  /// Member descriptions from https://opensource.adobe.com/dc-acrobat-sdk-docs/library_raw/PDFL_API_Reference.pdf
  /// </remarks>
  public enum RestrictedChangesAllowed
  {
    /// <summary>
    /// No changes allowed; as the first member it is also the value an unset field holds.
    /// </summary>
    None,
    /// <summary>
    /// Insert, delete, or rotate pages.
    /// </summary>
    InsertDeleteRotatePages,
    /// <summary>
    /// Fill in forms and create signatures.
    /// </summary>
    FormsAndSignature,
    /// <summary>
    /// Add or modify comments or fill in forms or create signatures.
    /// </summary>
    CommentsAndFormsAndSignature,
    /// <summary>
    /// The document is protected from all changes except extraction.
    /// This flag is supported only for 128-bit encryption and higher.
    /// </summary>
    AllButExtraction
  }


  /// <summary>
  /// Direction in which pages are read, which decides the side bound pages open from.
  /// </summary>
  public enum ReadingDirection
  {
    L2R, //Left to Right
    R2L //Right to Left
  }

  /// <summary>
  /// Whether a print dialog scales the page; AppDefault leaves the choice to the viewer, None
  /// prints at actual size.
  /// </summary>
  public enum PrintScaling
  {
    AppDefault, //Value obtained from printer
    None    //No scaling
  }

  #endregion
}
