using System.Drawing;
using System.Drawing.Printing;
using DordeRo.Model.Pdf.Pages;
namespace DordeRo.Forms
{
	/// <summary>
	/// Represents a part of a page that will be displayed when editing
	/// </summary>
	public class PageSelection
	{
		/// <summary>
		/// The associated page
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private IPageHolder page;

		/// <summary>
		/// The area of the page displayed
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private RectangleF area;

		/// <summary>
		/// Constructs a new <see cref="PageSelection"/> for editing.
		/// </summary>
		/// <param name="page">The page to edit</param>
		/// <param name="area">The area of the page to display</param>
		public PageSelection(IPageHolder page, RectangleF area)
		{
			// The page and area are stored as given; neither is checked for null or for an empty
			// rectangle.
			this.page = page;
			this.area = area;
		}

		/// <summary>
		/// Gets the area of the page displayed
		/// </summary>
		public RectangleF Area { get { return area; } }

		/// <summary>
		/// Gets the <see cref="IPageHolder"/> associated with this instance
		/// </summary>
		public IPageHolder Page { get { return page; } }
	}
}
