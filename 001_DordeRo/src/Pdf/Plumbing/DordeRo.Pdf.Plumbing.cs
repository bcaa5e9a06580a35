namespace DordeRo.Pdf.Plumbing
{
  /// <summary>
  /// How a font is carried by the document: a standard built-in font, embedded in full or as a
  /// subset, or only referenced by name.
  /// </summary>
  public enum FontStatus
  {
    Unknown,
    BuiltIn,
    Subset,
    Embedded,
    NonEmbedded
  }

  /// <summary>
  /// PDF font subtypes; MMType1 is Multiple Master Type 1 and Type0 a composite font. Unknown is
  /// the default.
  /// </summary>
  public enum FontType
  {
    Unknown,
    Type1,
    Type3,
    MMType1,
    TrueType,
    Type0
  }

  /// <summary>
  /// Bit values that can be OR-ed together to describe what a page holds, though the enum lacks
  /// [Flags]; for example 0x01 | 0x02 = 0x03 means image plus visible text.
  /// </summary>
  public enum PageStatistics
  {
    None = 0x00,
    Image = 0x01,
    VisibleText = 0x02,
    InvisibleText = 0x04,
    VectorGraphics = 0x08,
    LowResImage = 0x10,
    TooComplex = 0x20,
    Empty = 0x40,
    VectorText = 0x80
  }

  /// <summary>
  /// Possible types an IPdfObject derived object can masquerade as
  /// </summary>
  public enum PdfObjectType
  {
    /// <summary>
    /// Catch all for errors
    /// </summary>
    Unknown,
    //BASIC OBJECT TYPES
    /// <summary>
    /// A PdfObject
    /// </summary>
    Object,
    /// <summary>
    /// 8.2.1 Standard Types
    /// Variants of PDF.NET I interface, object or dictionary. 
    /// Dictionaries and Arrays may be typed as Reference!!
    /// </summary>
    Reference,
    /// <summary>
    /// 8.2.1 Standard Types
    /// The PDF.NET Dictionary object
    /// </summary>
    Dictionary,
    /// <summary>
    /// PDF Array
    /// </summary>
    Array,
    /// <summary>
    /// 8.2.1 Standard Types
    /// The PDF.NET Stream object
    /// </summary>
    Stream,
    /// <summary>
    /// boolean
    /// </summary>
    Boolean,
    /// <summary>
    /// 8.2.1 Standard Types
    /// numeric (integer and real)
    /// PdfNumber
    /// </summary>
    Number,
    /// <summary>
    /// 8.2.1 Standard Types
    /// PDF string
    /// </summary>
    String,
    /// <summary>
    /// 8.2.1 Standard Types
    /// </summary>
    Name,
    /// <summary>
    /// null object
    /// </summary>
    Null = 11,

    //ADVANCED BUILDING BLOCK OBJECT TYPES
    /// <summary>
    /// PdfRectType
    /// </summary>
    Rectangle = 100,  //Rectangle must go first because it derives from Array
    /// <summary>
    /// PdfKidsType
    /// </summary>
    Kids,
    /// <summary>
    /// PdfFontType
    /// </summary>
    Font,
    /// <summary>
    /// PdfOutlineItemType
    /// </summary>
    OutlineItem,
    /// <summary>
    /// PdfOutlinesType
    /// </summary>
    Outlines,
    /// <summary>
    /// PdfPageType
    /// </summary>
    Page,
    /// <summary>
    /// PdfPagesType
    /// </summary>
    Pages,
    /// <summary>
    /// Action kinds start at 120 and annotation kinds at 140, leaving gaps so each group can grow
    /// without renumbering the ones after it.
    /// </summary>
    Action = 120,
    GoTo,
    Uri,
    Annot = 140,
    Link,
    PopupAnnot,
    /// <summary>
    /// Markup annotations start at 150, a block apart from the plain annotation kinds at 140.
    /// </summary>
    MarkupAnnot = 150,
    TextAnnot,
    FreeTextAnnot,
    LineAnnot,
    SquareAnnot,
    CircleAnnot,
    PolygonAnnot,
    PolyLineAnnot,
    HighlightAnnot,
    UnderlineAnnot,
    SquigglyAnnot,
    StrikeOutAnnot,
    StampAnnot,
    CaretAnnot,
    InkAnnot,
    FileAttachmentAnnot,
    SoundAnnot
  }
}
