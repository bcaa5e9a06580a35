namespace DordeRo.Pdf.Repair
{
  /// <summary>
  /// Results of pre-processing a PDF 
  /// </summary>
  public enum RepairResult
  {
    /// <summary>
    /// None was found, or not processed
    /// </summary>
    None,
    /// <summary>
    /// totally repaired
    /// </summary>
    Repaired,
    /// <summary>
    /// we could not find any pages
    /// </summary>
    NoPages,
    /// <summary>
    /// we could not find the catalog
    /// </summary>
    NoCatalog,
    /// <summary>
    /// the file may really not be a pdf
    /// </summary>
    NotPDF,
    /// <summary>
    /// no xref at all was found
    /// </summary>
    NotXRef,
    /// <summary>
    /// an object was defined more than once
    /// </summary>
    DuplicateObject,
    /// <summary>
    /// unable to repair
    /// </summary>
    NotRepaired
  }

  /// <summary>
  /// Encodings a PDF string may be stored in when it is read or rewritten during repair.
  /// </summary>
  public enum StringType
  {
    Literal,
    PDFDocEncoding,
    UTF16_BE,
    UTF16_LE,
    Hexidecimal
  }
}
