using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using DordeRo.Model.Pdf.Pages;

namespace DordeRo.Forms
{
	/// <summary>
	/// Event arguments passed to event handlers for the <see cref="PdfViewer.MarqueMouseUpEvent"/> event.
	/// </summary>
	public class MarqueEventArgs : EventArgs
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private RectangleF marquee;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<PageSelection> pageSelections;

		/// <summary>
		/// Creates a new <see cref="MarqueEventArgs"/> object.
		/// </summary>
		/// <param name="marquee">A <see cref="RectangleF"/>.</param>
		internal MarqueEventArgs(RectangleF marquee)
		{
			this.marquee = marquee;
			// Starts empty, so handlers see an empty collection rather than null when no page was
			// added.
			pageSelections = new List<PageSelection>();
		}

		/// <summary>
		/// Add a page selection to be associated with the event.
		/// </summary>
		/// <param name="pageSelection">A <see cref="PageSelection"/>.</param>
		internal void AddPageSelection(PageSelection pageSelection)
		{
			// There is no duplicate check. Adding the same selection twice lists it twice.
			pageSelections.Add(pageSelection);
		}

		/// <summary>
		/// Gets a collection of <see cref="PageSelection"/> objects associated with the
		/// <see cref="PdfViewer.MarqueMouseUpEvent"/> event.
		/// </summary>
		/// <value>The page selections.</value>
		public ReadOnlyCollection<PageSelection> PageSelections
		{
			// AsReadOnly wraps the live list. Handlers cannot add or remove items, but selections
			// added later through AddPageSelection still show through.
			get { return pageSelections.AsReadOnly(); }
		}

		/// <summary>
		/// Gets the area marque bounds.
		/// </summary>
		/// <value>The marque.</value>
		public RectangleF Marque
		{
			get { return marquee; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the empty pages should be cleared from the current viewer panel.
		/// </summary>
		/// <value>if set to <c>true</c> [clear selected pages].</value>
		public bool ClearSelectedPages { get; set; }
	}
}
