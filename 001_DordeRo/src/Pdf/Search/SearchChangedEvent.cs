using System;
using DordeRo.Pdf;
using DordeRo.Pdf.Plumbing;

namespace DordeRo.Pdf.Search
{
    /// <summary>
    /// Event triggered when selection (search result) has changed
    /// </summary>
    public class SearchChangedEvent:EventArgs
    {
        /// <summary>
        /// Gets total found selections.
        /// </summary>
        public int TotalSelectionCount { get; private set; }

        /// <summary>
        /// Get found selections on page.
        /// </summary>
        public int PageSelectionCount { get; private set; }

        /// <summary>
        /// Get the page that contains selection.
        /// </summary>
        public PdfPage PageHolder { get; private set; }
        
        /// <summary>
        /// Get seleciton Index on the page. 
        /// </summary>
        public int SelectionIndexOnPage { get; private set; }

        /// <summary>
        /// Initialize an instance
        /// </summary>
        public SearchChangedEvent(int _totalSelectionCount, int _pageSelectionCount, PdfPage _page,int _selectionIndexOnPage)
        {
            // The values are stored exactly as passed. Nothing here checks that the index is below
            // PageSelectionCount, or that the page count stays within the total.
            TotalSelectionCount = _totalSelectionCount;
            PageSelectionCount = _pageSelectionCount;
            PageHolder = _page;
            SelectionIndexOnPage = _selectionIndexOnPage;
        }
    }
}
