namespace DordeRo.Pdf.Interop
{
  /// <summary>
  /// Set this option to always create new GDI drawing object (bitmap) 
  /// to ensure fast performance and low memory footprint.
  /// </summary>
  public enum CacheDrawingType
  {
    /// <summary>
    /// Resets internal GDI drawing object (bitmap) on each creation call. 
    /// Improves performance.
    /// </summary>
    UseResettedCache,
    /// <summary>
    /// Creates new GDI drawing object (bitmap) on each creation call.
    /// Reduces memory footprint.
    /// </summary>
    UseCache
  }

  /// <summary>
  /// Specifies the drawing core used during image creation
  /// On newer platforms it is preferable to use the AGG drawing core
  /// as this supports anti-aliasing and provides better image quality
  /// and text antialiasing.
  /// </summary>
  public enum DrawingCore
  {
    /// <summary>
    /// Default Windows GDI drawing used
    /// </summary>
    Gdi,
    /// <summary>
    /// Newer Windows drawing subsystem
    /// </summary>
    GdiPlus,
    /// <summary>
    /// Open source drawing library
    /// </summary>
    Agg
  }
}
