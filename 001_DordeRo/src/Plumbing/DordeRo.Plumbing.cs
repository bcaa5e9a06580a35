namespace DordeRo.Plumbing
{
  using System;

  /// <summary>
  /// All catalog types currently implemented
  /// </summary>
  public enum CatalogType
  {
    /// <summary>
    /// Simpler catalog with fewer features but cheaper to use
    /// </summary>
    ICatalog,
    /// <summary>
    /// A more complex catalog with more features that implements ICatalog
    /// </summary>
    Catalog
  }

  /// <summary>
  /// List of current document types
  /// </summary>
  public enum DocumentType
  {
    /// <summary>
    /// Document is the general kind and PdfDocument the PDF-specific one.
    /// </summary>
    Document,
    PdfDocument
  }

  /// <summary>
  /// Flags: one license may grant several features at once; for example PdfToWord | Ocr = 0x09.
  /// </summary>
  [Flags]
  public enum LicensePermissions
  {
    None = 0x0,
    PdfToWord = 0x01,
    PdfTools = 0x02,
    PdfFree = 0x04,
    Ocr = 0x08
  }

  /// <summary>
  /// Result of a license check; only Valid and Generated stand for a usable license.
  /// </summary>
  public enum LicenseState
  {
    /// <summary>
    /// The license is in ok state.
    /// </summary>
    Valid,
    /// <summary>
    /// A license was generated because this server previously lost contact with the license server
    /// </summary>
    Generated,
    /// <summary>
    /// You are doing someting wrong
    /// </summary>
    Invalid,
    /// <summary>
    /// The license is expired. Local licenses can expire after some time to perform a check
    /// </summary>
    Expired,
    /// <summary>
    /// The webcall failed
    /// </summary>
    WebCallFailure,
    /// <summary>
    /// The license was denied by the license server
    /// </summary>
    Denied
  }

  /// <summary>
  /// Values are explicit and may be persisted or exchanged, so never renumber them; new types go
  /// after 13.
  /// </summary>
  public enum LicenseType
  {
    Invalid = 0,
    Developer = 1,
    Professional = 2,
    Tools = 3,
    Free = 4,
    ToolsInternal = 5,
    ProfessionalInternal = 6,
    ToolsRepublisher = 7,
    ProfessionalRepublisher = 8,
    ProfessionalOcrInternal = 9,
    ProfessionalOcrRepublisher = 10,
    ProfessionalOcr = 11,
    ClientTrial = 12,
    ProfessionalUniversal = 13
  }

  /// <summary>
  /// Controls Save
  /// </summary>
  public enum OverwriteMode
  {
    /// <summary>
    /// Save fails if the file already exsists
    /// </summary>
    FailIfExists,
    /// <summary>
    /// Save overwrites already exsisting files
    /// </summary>
    ForceOverwrite

  }

  /// <summary>
  /// Flags: All (0x03) is Odd | Even, so testing (value &amp; Odd) is also true for All.
  /// </summary>
  [Flags]
  public enum PageRanges
  {
    None = 0x0,
    /// <summary>
    /// aka Odd
    /// </summary>
    Odd = 0x01,
    /// <summary>
    /// aka Even
    /// </summary>
    Even = 0x02,
    /// <summary>
    /// All is Odd and Even together; it does not include the orientation or selection bits.
    /// </summary>
    All = 0x03,
    Portrait = 0x04,
    Landscape = 0x08,
    Selected = 0x10,
    Current = 0x20
  }

  /// <summary>
  /// Progress callback; progress runs up to progressMax, and status tells whether an episode or a
  /// season starts, ticks or ends.
  /// </summary>
  public delegate bool ProgressTickerEventDelegate(int progress, int progressMax, ProgressTickerStatus status, string name);
  /// <summary>
  /// A season holds episodes, giving two nested levels of progress.
  /// </summary>
  public enum ProgressTickerStatus
  {
    StartEpisode,
    EndEpisode,
    TickEpisode,
    StartSeason,
    EndSeason,
    TickSeason
  }

  /// <summary>
  /// These are the messaging levels we plan to implement
  /// </summary>
  public enum StatusWindowAction
  {
    /// <summary>
    /// Whether the status window closes by itself when the work ends.
    /// </summary>
    CloseOnCompletion,
    KeepOpen,
  }

  /// <summary>
  /// Validation level; the PDF/A members run from the looser b level to the stricter a and u levels
  /// of each part.
  /// </summary>
  public enum ValidationMode
  {

    /// <summary>
    /// Detect and repair the xref table, then detect the catalog, then let the catalog detect its own
    /// level of PDF-Ness, then when requested, the catalog will convert to a PDF document
    /// </summary>
    Detect,

    /// <summary>
    /// Normal PDF validation, may or may not be valid for anything
    /// </summary>
    Pdf,

    /// <summary>
    /// PDF/A 1b
    /// </summary>
    PdfA1B,

    /// <summary>
    /// PDF/A 1a
    /// </summary>
    PdfA1A,

    /// <summary>
    /// PDF/A 2b
    /// </summary>
    PdfA2B,

    /// <summary>
    /// PDF/A 2a
    /// </summary>
    PdfA2A,

    /// <summary>
    /// PDF/A 2u
    /// </summary>
    PdfA2U,

    /// <summary>
    /// PDF/A 3b
    /// </summary>
    PdfA3B,

    /// <summary>
    /// PDF/A 3a
    /// </summary>
    PdfA3A,

    /// <summary>
    /// PDF/A 3u
    /// </summary>
    PdfA3U
  }

  /// <summary>
  /// The different warning levels/debug output made available throughout the .NET framework
  /// </summary>
  public enum WarningLevelType
  {
    /// <summary>
    /// Only thrown exceptions are displayed
    /// </summary>
    none,
    /// <summary>
    /// This is the release mode, any error Forces displaying of a message box
    /// </summary>
    force,
    /// <summary>
    /// Displays message box with errors only
    /// </summary>
    errors,
    /// <summary>
    /// Pdf Pooler application only, displays debug output in Verbose tab
    /// </summary>
    verbose,
    /// <summary>
    /// All debug output is routed to a file. Some debug is sent to a vebose tab
    /// </summary>
    engineer_l1,
    /// <summary>
    /// All debug output is routed to a debug file
    /// </summary>
    engineer_l2,
    /// <summary>
    /// Debug messages are sent to the regular debug output
    /// </summary>
    details,
  }
}
