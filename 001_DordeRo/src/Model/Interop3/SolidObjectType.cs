using System.Collections.Generic;

namespace DordeRo.Model.Interop3
{
	/// <summary>
	/// Specifies the type of report element represented by a SolidObject.
	/// </summary>
	public enum SolidObjectType
	{
		/// <summary>
		/// Text style
		/// </summary>
		SOT_TextStyle = 3,

		/// <summary>
		/// Paragraph style
		/// </summary>
		SOT_ParagraphStyle = 4,

		/// <summary>
		/// Table style
		/// </summary>
		SOT_TableStyle = 5,

		/// <summary>
		/// Font
		/// </summary>
		SOT_Font = 7,

		/// <summary>
		/// Paragraph
		/// </summary>
		SOT_Paragraph = 8,

		/// <summary>
		/// Section
		/// </summary>
		SOT_Section = 9,

		/// <summary>
		/// Topic
		/// </summary>
		SOT_Topic = 10,


		/// <summary>
		/// Shape
		/// </summary>
		SOT_Shape = 12,

		/// <summary>
		/// Group
		/// </summary>
		SOT_Group = 13,

		/// <summary>
		/// Image
		/// </summary>
		SOT_Image = 14,

		/// <summary>
		/// Graphic
		/// </summary>
		SOT_Graphic = 15,

		/// <summary>
		/// Text box
		/// </summary>
		SOT_TextBox = 16,

		/// <summary>
		/// Table
		/// </summary>
		SOT_Table = 17,

		/// <summary>
		/// Table cell
		/// </summary>
		SOT_Cell = 18,

		/// <summary>
		/// Header
		/// </summary>
		SOT_Header = 19,

		/// <summary>
		/// Footer
		/// </summary>
		SOT_Footer = 20,

		/// <summary>
		/// Header/footer block
		/// </summary>
		SOT_HeaderFooterBlock = 21,

		/// <summary>
		/// Bookmark
		/// </summary>
		SOT_Bookmark = 36,

		/// <summary>
		/// Page bookmark
		/// </summary>
		SOT_PageBookmark = 37,

		/// <summary>
		/// List style
		/// </summary>
		SOT_ListStyle = 38,

		/// <summary>
		/// List style collection
		/// </summary>
		SOT_ListStyleCollection = 39,

		/// <summary>
		/// List
		/// </summary>
		SOT_List = 40,

		/// <summary>
		/// Internal hyperlink
		/// </summary>
		SOT_InternalHyperlink = 41,

		/// <summary>
		/// External hyperlink
		/// </summary>
		SOT_ExternalHyperlink = 42,

		/// <summary>
		/// TOC
		/// </summary>
		SOT_TableOfContents = 43,

	}
}
