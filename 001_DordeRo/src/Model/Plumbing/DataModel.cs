using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DordeRo.Converters.Plumbing;

namespace DordeRo.Model.Plumbing
{
    /// <summary>
    /// Paragraph Alignment.
    /// </summary>
    public enum Alignment {
        Left,
        Center,
        Right,
        Justified,
    }

    /// <summary>
    /// Specifies a Bookmark type.
    /// </summary>
    public enum BookmarkType {
        /// <summary>
        /// Nothing is the zero value; BookmarkAndComment marks an item that is both.
        /// </summary>
        Nothing,// = 0,
        Bookmark,
        CommentReference,
        BookmarkAndComment,
    }

    /// <summary>
    /// Specifies style of the border line.
    /// </summary>
    public enum BorderLineType {
        /// <summary>
        /// None is -1 and Default is 1, so zero is not a named value here.
        /// </summary>
        None = -1,
        Default = 1,
        Double,
        Bold,
        BigDashed,
        SmallDashed,
    }

    /// <summary>
    /// Specifies the vertical alignment of cell content in a table.
    /// </summary>
    public enum CellVerticalAlignment {
        Top,
        Centered,
        Bottom,
    }

    /// <summary>
    /// Specifies the Character position.
    /// </summary>
    public enum CharacterPosition {
        Normal,
        Superscript,
        Subscript,
    };

    /// <summary>
    /// Specifies the type of fill that should be used for a shape.
    /// </summary>
    public enum FillStyleType {
        Solid, 
        Gradient, 
        Image
    }

    /// <summary>
    /// Describes a type of a Graphic Segment object.
    /// </summary>
    public enum GraphicSegmentType {
        GraphicSegment,
        BezierGraphicSegment,
    }

    /// <summary>
    /// Horizontal Alignment of document elements.
    /// </summary>
    public enum HorizontalAlignment {
        Left,
        Centered,
        Right,
        Offset,
        Justified
    };

    ///<summary>
    /// An enumeration representing different conditions for horizontal anchoring of document elements.
    /// Horizontal anchoring determines the positioning of the element's layout rectangle in the document.
    ///</summary>
    public enum HorizontalAnchoring {
        /// <summary>
        /// Horizontally positions the origin of this element's layout rectangle relative to the
        /// left side of the page margin. If the document's text direction is right-to-left, the
        /// origin is relative to the right side of the margin.
        /// </summary>
        Margin,

        /// <summary>
        /// Horizontally positions the origin of this element's layout rectangle relative to the left side of the page. 
        /// If the document's text direction is right-to-left, the origin is relative to the right side of the page.
        /// </summary>
        Page,

        /// <summary>
        /// Horizontally positions the origin of this element's layout rectangle relative to the left edge of the current column's area. 
        /// If the document's text direction is right-to-left, the origin is relative to the right edge of the column area.
        /// </summary>
        Column,
        
        /// <summary>
        /// Horizontally positions the origin of this element's layout rectangle relative to the beginning of the line containing
        /// the text anchor that the element is attached to. If the document's text direction is right-to-left, the origin is 
        /// relative to the end of the line.
        /// </summary>
        Character
    }

    /// <summary>
    /// Specifies the start and end compound style of a double-ended line segment.
    /// </summary>
    public enum LineCompoundType {
        None,// = 0,
        Single,
        Double,
        ThickThin,
        ThinThick,
        Triple,
        ThinThickThin
    };

    /// <summary>
    /// Specifies the line dash type.
    /// </summary>
    public enum LineDashType {
        /// <summary>
        /// None is -1 so that Solid takes the zero value and the remaining dash styles follow from
        /// 1.
        /// </summary>
        None = -1,
        Solid,
        ShortDash,
        ShortDot,
        ShortDashDot,
        ShortDashDotDot,
        Dot,
        Dash,
        LongDash,
        DashDot,
        LongDashDot,
        LongDashDotDot,
        Custom
    }

    /// <summary>
    /// Line space distance type.
    /// </summary>
    public enum LineSpacingType {
        Multiply,
        Exact,
        AtLeast,
    }

    /// <summary>
    /// List Format.
    /// </summary>
    public enum ListFormat {
        Bullet,
        Decimal,
        LowerRoman,
        UpperRoman,
        LowerLatin,
        UpperLatin,
        DecimalZero,
    }

    /// <summary>
    /// Specifies the Options Type.
    /// </summary>
    public enum OptionsType {
        Options,
        PdfOptions,
        ExportOptions,
        TxtOptions,
        HtmlOptions,
        WordOptions,
        ExcelOptions,
        PowerPointOptions,
        MarkdownOptions,
    }

    /// <summary>
    /// Specifies paragraph numbering format for document elements.
    /// </summary>
    public enum PageNumberFormat {
        None,// = 0,
        Decimal,
        LowerRoman,
        UpperRoman,
        LowerLatin,
        UpperLatin
    }

    /// <summary>
    /// Specifies an interpretation for the height of a row at the time of conversion to another format.
    /// </summary>
    public enum RowHeightRule {
        Auto,
        AtLeast,
        Exact
    };

    /// <summary>
    /// Indicates a section break with a starting page numbering behavior.
    /// </summary>
    public enum SectionBreak {
        /// <summary>
        /// Continuous section break.
        /// </summary>
        Continuous, 
        /// <summary>
        /// Section break starting on the next page.
        /// </summary>
        NextPage, 
        /// <summary>
        /// Section break starting on the next even page.
        /// </summary>
        EvenPage, 
        /// <summary>
        /// Section break starting on the next odd page.
        /// </summary>
        OddPage
    }

    /// <summary>
    /// Layout of a presentation slide.
    /// </summary>
    public enum SlideLayout {
        /// <summary>
        /// Undefined layout.
        /// </summary>
        Undefined,
        
        /// <summary>
        /// Title slide layout with a title and a subtitle.
        /// </summary>
        TitleSlide, 
        
        /// <summary>
        /// Title and Content layout.
        /// </summary>
        TitleAndContent, 
        
        /// <summary>
        /// Title and Two Content layout.
        /// </summary>
        TitleAndTwoContent,
        
        /// <summary>
        /// Title Only layout.
        /// </summary>
        TitleOnly, 
        
        /// <summary>
        /// Blank layout.
        /// </summary>
        Blank
    }

    /// <summary>
    /// The type of a SolidObject Shell object.
    /// </summary>
    public enum SolidObjectType {
        /// <summary>
        /// Generic object type.
        /// </summary>
        SOT_SolidObject = 1,
  
        /// <summary>
        /// Numbers are sparse; gaps are left unassigned, so values must not be treated as a dense
        /// index.
        /// </summary>
        SOT_TextStyle = 3,
        SOT_ParagraphStyle = 4,
        SOT_TableStyle = 5,
  
        SOT_Font = 7,
  
        SOT_Paragraph = 8,
        /// <summary>
        /// Describes an object of type Section.
        /// </summary>
        SOT_Section = 9,
  
        SOT_Topic = 10,
  
        SOT_Shape = 12,
        SOT_Group = 13,
        SOT_Image = 14,
        SOT_Graphic = 15,
        SOT_TextBox = 16,
        SOT_Table = 17,
        SOT_Cell = 18,

        SOT_Header = 19,
        SOT_Footer = 20,
  
        SOT_HeaderFooterBlock = 21,
  
        /// <summary>
        /// Jump from 21 to 36; values in between are not named.
        /// </summary>
        SOT_Bookmark = 36,
  
        SOT_PageBookmark = 37,
  
        SOT_ListStyle = 38,
        SOT_ListStylesCollection = 39,
        SOT_List = 40,
  
        SOT_InternalHyperlink = 41,
        SOT_ExternalHyperlink = 42,
  
        SOT_TableOfContents = 43,
  
        SOT_ParagraphStylesCollection = 44,
        SOT_FontsCollection = 45,
        SOT_BookmarksCollection = 46,
        SOT_HyperlinksCollection = 47,
        SOT_ListsCollection = 48,
  
        /// <summary>
        /// Generic kinds start at 101, well above the concrete kinds.
        /// </summary>
        SOT_Hyperlink = 101,

        SOT_Style = 103,
  
        SOT_SolidCollection = 104,
    }

    /// <summary>
    /// Specifies a Style type.
    /// </summary>
    public enum StyleType {
        Style,//           = 0,
        TextStyle,
        ParagraphStyle,
        ListStyle,
    }

    /// <summary>
    /// Ruler tab alignment.
    /// </summary>
    public enum TabAlignment {
        Left,
        Center,
        Right,
    }

    /// <summary>
    /// Specifies the Tab Leader.
    /// </summary>
    public enum TabLeader {
        None,// = 0,
        Dot,
        Hyphen,
        Underscore,
        Heavy,
        MiddleDot
    }

    /// <summary>
    /// Specifies the direction of a TextBox.
    /// </summary>
    public enum TextDirection {
        /// <summary>
        /// Text goes from left to right.
        /// </summary>
        Horizontal, 
        
        /// <summary>
        /// Text goes from top to bottom.
        /// </summary>
        Vertical, 
        
        /// <summary>
        /// Text goes from bottom to top.
        /// </summary>
        Rotate90, 
        
        /// <summary>
        /// Text goes from top to bottom, but every character is rotated 90 degrees counterclockwise.
        /// </summary>
        Rotate270,
        
        /// <summary>
        /// Not supported.
        /// </summary>
        RotateAsian270
    }

    /// <summary>
    /// Type of the font that is actually used to render a run of text in document.
    /// </summary>
    [FlagsAttribute]
    public enum TextType {
        /// <summary>
        /// Flags enum; each single kind is one bit, and the combined members below are bitwise
        /// unions.
        /// </summary>
        Undetermined = 0,
        /// <summary>
        /// Text run is empty.
        /// </summary>
        Empty = 1,
        /// <summary>
        /// General text. It can contain elements of different types or be a text.
        /// </summary>
        General = 2,//          = 1 << 1
        
        /// <summary>
        /// Used to represent the text of any numeric values including decimal, single, double, byte, sbyte integers, unsigned integers, and long and unsigned long integers without currency symbol.
        /// </summary>
        Numeric = 4,//         = 1 << 2
        
        /// <summary>
        /// Used to represent text of anything with currency symbol.
        /// </summary>
        Currency = 8,//        = 1 << 3
        /// <summary>
        /// 16 is 1 &lt;&lt; 4.
        /// </summary>
        Percentage = 16,//    = 1 << 4
        Date = 32,//            = 1 << 5
        Time = 64,//            = 1 << 6
        DateTime = 128,//            = 1 << 7
        /// <summary>
        /// Text occupies bit 8 on its own.
        /// </summary>
        Text = 256,// N/I     = 1 << 8
        AlphaNumeric = 512,//  = 1 << 9
        EmailAddress = 1024,//  = 1 << 10
        /// <summary>
        /// 770 = 256 + 2 + 512, that is Text | General | AlphaNumeric.
        /// </summary>
        TextLike = 770,//  = Text | General | AlphaNumeric
        /// <summary>
        /// 28 = 8 + 16 + 4, that is Currency | Percentage | Numeric.
        /// </summary>
        NumberLike = 28,//    = Currency | Percentage | Numeric,
        /// <summary>
        /// 224 = 128 + 64 + 32, that is DateTime | Time | Date.
        /// </summary>
        DateLike = 224,//    = DateTime | Time | Date,
        /// <summary>
        /// 225 = DateLike | Empty, so tests of Unknown also match any single date kind and Empty.
        /// </summary>
        Unknown = 225,
    }

    /// <summary>
    /// Vertical Alignment of document elements.
    /// </summary>
    public enum VerticalAlignment {
        /// <summary>
        /// Inside and Outside refer to the binding side and change with odd and even pages.
        /// </summary>
        Top,
        Centered,
        Bottom,
        Inside,
        Outside,
        Offset,
    };

    /// <summary>
    /// Specifies the vertical text anchoring for a wrapped textbox.
    /// </summary>
    public enum VerticalAnchoring {
        Margin,
        Page,
        Paragraph,
        Line
    }

    /// <summary>
    /// Wrapping Type.
    /// </summary>
    public enum WrappingType {
        /// <summary>
        /// The Largest variants wrap only on the wider side of the object.
        /// </summary>
        SquareBoth,
        SquareLeft,
        SquareRight,
        SquareLargest,
        TightBoth,
        TightLeft,
        TightRight,
        TightLargest,
        ThroughBoth,
        ThroughLeft,
        ThroughRight,
        ThroughLargest,
        TopBottom,
        Behind,
        Infront,
        Inline
    }
}
