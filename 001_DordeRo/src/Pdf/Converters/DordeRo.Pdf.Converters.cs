namespace DordeRo.Pdf.Converters
{
  /// <summary>
  /// Options for handling PDF document bookmarks when converting PDF to Image
  /// </summary>
  public enum Bookmarks
  {
    /// <summary>
    /// Ignore bookmarks
    /// </summary>
    None,
    /// <summary>
    /// Create bookmarks based on document heading structure
    /// </summary>
    UseHeadings,
    /// <summary>
    /// Create bookmarks based on document bookmarks
    /// </summary>
    UseBookmarks
  }

  /// <summary>
  /// Order in which slides fill a handout page: down each column first, or across each row first.
  /// </summary>
  public enum HandoutOrder
  {
    VerticalFirst,
    HorizontalFirst
  }

  /// <summary>
  /// Which PowerPoint view is written out; SlidesPerPage and HandoutOrder only bear on Handouts.
  /// </summary>
  public enum PowerPointOutput
  {
    Slides,
    Handouts,
    Notes,
    Outline
  }

  /// <summary>
  /// Member names give the slide count, but the underlying values are positions, so One is 0 and
  /// Six is 4; map by name, never cast a count to this type.
  /// </summary>
  public enum SlidesPerPage
  {
    One,
    Two,
    Three,
    Four,
    Six,
    Nine
  }
}
