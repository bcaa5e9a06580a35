namespace DordeRo.Pdf.Creators.Plumbing
{
  /// <summary>
  /// None is the default before a run finishes; PdfANotCompliant marks output that was made but
  /// failed PDF/A.
  /// </summary>
  public enum CreationResult
  {
    None,
    Success,
    Error,
    Canceled,
    Timeout,
    PdfANotCompliant
  }

  /// <summary>
  /// Options for specifying document level optimization options, equates to\
  /// Page Setup - Quality - Standard
  /// </summary>
  public enum Optimize
  {
    /// <summary>
    /// Use this setting to prevent image recompression. By specifying this setting, if no other optimize
    /// settings are applied, images will be untouched after conversion allowing smaller output sizes and
    /// faster conversion time.
    /// </summary>
    None,
    /// <summary>
    /// Optimizes document to equate to International Standard ISO 32000-1 PDF 1.7 (Adobe Acrobat 9.x), 
    /// the ISO adopted version of Adobe Systems Incorporated PDF Reference 1.7.
    /// 
    /// Requires traditional linear web optimized PDF setup for streamed access.
    /// Default Downsampling options:
    /// Color - 150dpi, average. jpeg (quality 60)
    /// Gray  - 150dpi, average. jpeg (quality 60)
    /// Mono  - 150dpi, average. Group 4 compression (smart enabled)
    /// </summary>
    Web,
    /// <summary>
    /// Trades off good looking PDF's by heavily downsampling images, use this setting to ensure
    /// smallest output file sizes, leaving out extra props which makes editing difficult or not possible in 
    /// third party editors. Ideal for quick reviewing or creation of large batches of PDF documents for archive purposes.
    /// Default Downsampling options:
    /// Color - 50dpi, average. jpeg (quality 60)
    /// Gray  - 50dpi, average. jpeg (quality 60)
    /// Mono  - 100dpi, average. Group 4 compression (smart enabled)
    /// </summary>
    Draft,
    /// <summary>
    /// Use this setting to ensure images are compatible with pre-press/print environments.
    /// Default Downsampling options:
    /// Color - 300dpi, average. Flate (0)
    /// Gray  - 300dpi, average. Flate (0)
    /// Mono  - 300dpi, average. Group 4 compression (smart enabled)
    /// </summary>
    Professional,
    /// <summary>
    /// Allows different combination of image downsampling options specified in 
    /// CustomColorImageOption, CustomGrayImageOption and CustomMonoImageOption.
    /// </summary>
    Custom
  }

  /// <summary>
  /// PdfA asks for archival PDF/A output, which can end in CreationResult.PdfANotCompliant.
  /// </summary>
  public enum PdfDocumentType
  {
    Pdf,
    PdfA
  }

  /// <summary>
  /// Page layout used when a presentation is turned into PDF pages.
  /// </summary>
  public enum PowerPointLayout
  {
    SingleSlides,
    TwoSlidesHandout,
    SixSlidesHandout,
    Notes
  }
}
