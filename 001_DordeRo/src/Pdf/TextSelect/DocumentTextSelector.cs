using System;
using System.Collections.Generic;
using DordeRo.Properties;
using DordeRo.Pdf.Plumbing;
using System.Threading;
using System.Drawing;
namespace DordeRo.Pdf.TextSelect
{
    /// <summary>
    /// An event that is triggered when the selection has changed.
    /// </summary>
    public class SelectionChangedEvent : EventArgs
    {
        /// <summary>
        /// The page that contains selected text.
        /// </summary>
        public PdfPage PdfPage { get; private set; }
        
        /// <summary>
        /// Initalize a new instance.
        /// </summary>
        /// <param name="_page">the page that contains selected text.</param>
        public SelectionChangedEvent(PdfPage _page)
        {
            PdfPage = _page;
        }
    }

    /// <summary>
    /// A document text selector. Used to perforn text selecction on PdfDocument. Uses threading for the selection process if requested. 
    /// </summary>
    public class DocumentTextSelector
    {
        /// <summary>
        /// Occurs when selection has changed.
        /// </summary>
        public event EventHandler<SelectionChangedEvent> SelectionChanged;

        private delegate void SelectChangedDelegate(object sender, SelectionChangedEvent e);

        /// <summary>
        /// Reassigned on each threaded call, and nothing here waits on it.
        /// </summary>
        private Thread selectionThread;

        private DocumentSelectionInfo selectionInfo;

        /// <summary>
        /// Initialize a newinstance.
        /// </summary>
        public DocumentTextSelector()
        {
            selectionInfo = new DocumentSelectionInfo();
            // Inner events are re-raised with this selector as sender.
            selectionInfo.SelectionChanged += new EventHandler<SelectionChangedEvent>(selection_Changed);
        }

        /// <summary>
        /// Executes when selection has changed.
        /// </summary>
        /// <param name="sender">the object that triggered the event.</param>
        /// <param name="e">event argumnets.</param>
        public void selection_Changed(object sender,SelectionChangedEvent e)
        {
            // On the threaded path this runs on the worker thread, so handlers that touch UI must
            // marshal back themselves.
            if (SelectionChanged != null) SelectionChanged(this,e);
        }

        /// <summary>
        /// Select text in document page.
        /// </summary>
        /// <param name="page">The page that contains the text.</param>
        /// <param name="pdfPageSelectionRect">The rectangle in page space that will be used for text select.</param>
        /// <param name="resetPreviousSelection">Tell to the PdfPage to reset previous selections.</param>
        /// <param name="selectWithRect">Use legacy selection for wordified text ( for selections without quads).</param>
        /// <param name="singleThread">Indicates if text select process executes on the calling thread; otherwise a new thread is used.</param>
        public void SelectText(PdfPage page, RectangleF pdfPageSelectionRect, bool resetPreviousSelection, bool selectWithRect, bool singleThread=true)
        {
            // The licence is checked on the calling thread, so the threaded path also throws
            // synchronously.
            if(!License.ToolsOk())
                throw new InvalidOperationException(Resources.LicenseViolation);
            DocumentSelectionInfo.PageSelectionInfo pageInfo = new DocumentSelectionInfo.PageSelectionInfo(page, pdfPageSelectionRect, resetPreviousSelection, selectWithRect);
            if (singleThread)
            {
                selectionInfo.SelectText(pageInfo);
            }
            else 
            {
                // The page info travels as an object through ParameterizedThreadStart and is cast
                // back in the wrapper.
                selectionThread = new Thread(selectionInfo.SelectText);
                selectionThread.Start(pageInfo);
            }
        }

        /// <summary>
        /// Reset text selections.
        /// </summary>
        /// <param name="page">The page that contains selected text.</param>
        /// <param name="singleThread">Indicates if reset text selecction operation executes on the calling thread; otherwise a new thread is used.</param>
        public void ResetSelection(PdfPage page, bool singleThread=true)
        {
            if (!License.ToolsOk())
                throw new InvalidOperationException(Resources.LicenseViolation);
            // Only the page is used by reset; the rectangle and flags are placeholders.
            DocumentSelectionInfo.PageSelectionInfo pageInfo = new DocumentSelectionInfo.PageSelectionInfo(page, RectangleF.Empty, true, true);
            if (singleThread)
            {
                selectionInfo.ResetSelection(pageInfo);
            }
            else
            {
                selectionThread = new Thread(selectionInfo.ResetSelection);
                selectionThread.Start(pageInfo);
            }
        }

        /// <summary>
        /// Determine if text select can be performed on page.
        /// </summary>
        /// <param name="page">The page that contains the text.</param>
        /// <param name="pdfPageSelectionRect">A rectangle selectiom.</param>
        public bool CanSelectTextWithRect(PdfPage page, RectangleF pdfPageSelectionRect)
        {
            if (!License.ToolsOk())
                throw new InvalidOperationException(Resources.LicenseViolation);
            return selectionInfo.CanSelectTextWithRect(page, pdfPageSelectionRect);
        }

        /// <summary>
        /// Get selected text.
        /// </summary>
        /// <param name="page">the page containing the text.</param>
        public string GetSelectedText(PdfPage page)
        {
            if (!License.ToolsOk())
                throw new InvalidOperationException(Resources.LicenseViolation);
            return selectionInfo.GetSelectedText(page);
        }

        private class DocumentSelectionInfo
        {
            /// <summary>
            /// Declared volatile so that worker threads see a change made on another thread.
            /// </summary>
            public volatile bool stop;

            /// <summary>
            /// This list holds at most one entry per page. A new rectangle on a listed page
            /// replaces that page's entry.
            /// </summary>
            private volatile IList<PageSelectionInfo> selectedPageInfos = new List<PageSelectionInfo>();

            public event EventHandler<SelectionChangedEvent> SelectionChanged;
            
            // select text using PdfItem
            private void SelectText(PdfPage pdfPage, RectangleF pdfPageSelectionRect, bool resetPreviousSelection, bool selectWithRect)
            {
                if (null != pdfPage)
                {
                    bool reset = false;
                    bool select = true;
                    bool selected = false;

                    lock (selectedPageInfos)
                    {
                        // check if selection is same with previous selection
                        foreach (PageSelectionInfo pageInfo in selectedPageInfos)
                        {
                            if (pageInfo.GetPage() == pdfPage)
                            {
                                // A repeated request with the same rectangle makes no native call and
                                // raises no event.
                                if (pdfPageSelectionRect == pageInfo.GetPdfPageSelectionRect())
                                {
                                    select = false;
                                    break;
                                }
                                else
                                {
                                    // Removing from a List<T> invalidates the foreach enumerator, so
                                    // the loop must exit immediately after.
                                    selectedPageInfos.Remove(pageInfo);
                                    reset = true;
                                    break;
                                }
                            }
                        }

                        // perform selection
                        if (select)
                        {
                            selected = selectWithRect ? pdfPage.SelectTextWithRect(pdfPageSelectionRect, resetPreviousSelection) :
                                pdfPage.SelectText(pdfPageSelectionRect, resetPreviousSelection);
                            if (selected)
                            {
                                // Only successful selections are recorded. A failed reselect leaves
                                // the page with no entry, since its old entry was already removed.
                                selectedPageInfos.Add(new PageSelectionInfo(pdfPage, pdfPageSelectionRect, resetPreviousSelection, selectWithRect));
                            }
                        }
                    }

                    // trigger selection changed event
                    if ((reset || selected) && SelectionChanged != null)
                           SelectionChanged(this, new SelectionChangedEvent(pdfPage));
                }
            }

            // select text using pdfitem - wrapper for threading
            public void SelectText(object _pageInfo)
            {
                PageSelectionInfo pageInfo = (PageSelectionInfo)_pageInfo;
                // Stop is checked once, before starting. A selection already running is not
                // interrupted.
                if (!stop)
                {
                    if (pageInfo != null && null != pageInfo.GetPage())
                    {
                        SelectText(pageInfo.GetPage(), pageInfo.GetPdfPageSelectionRect(),pageInfo.ResetPreviousSelection(),pageInfo.SelectWithRect());
                    }
                }
            }

            // reset selection using PdfItem
            private void ResetSelection(PdfPage pdfPage)
            {
                if (null != pdfPage)
                {
                    bool reset = false;

                    lock (selectedPageInfos)
                    {
                        // check if page selection is on previous selection and remove it from list
                        foreach (PageSelectionInfo pageInfo in selectedPageInfos)
                        {
                            if (pageInfo.GetPage() == pdfPage)
                            {
                                // An empty rectangle with reset true clears the page's native
                                // selection.
                                pdfPage.SelectTextWithRect(RectangleF.Empty, true);
                                selectedPageInfos.Remove(pageInfo);
                                reset = true;
                                break;
                            }
                        }
                    }
                    
                    // trigger selection changed and reset selection 
                    if (reset && SelectionChanged != null)
                        SelectionChanged(this, new SelectionChangedEvent(pdfPage));
                }
            }

            // reset selection using pdfitem - wrapper for threading
            public void ResetSelection(object _pageInfo)
            {
                PageSelectionInfo pageInfo = (PageSelectionInfo)_pageInfo;
                if (!stop)
                {
                    if (pageInfo != null && null != pageInfo.GetPage())
                    {
                        ResetSelection(pageInfo.GetPage());
                    }
                }
            }

            // determine if can select text with rect using pdfitem
            public bool CanSelectTextWithRect(PdfPage pdfPage, RectangleF pdfPageSelectionRect)
            {
                bool selectable = false;
                if (null != pdfPage)
                {
                    selectable=pdfPage.CanSelectTextWithRect(pdfPageSelectionRect);  
                }
                return selectable;
            }

            // retrieve selection using pdfitem
            public string GetSelectedText(PdfPage pdfPage)
            {
                // A null page yields an empty string, never null.
                string selectedText = string.Empty;
                if (null != pdfPage)
                {
                    selectedText = pdfPage.GetSelectedText();
                }
                return selectedText;
            }

          
            public class PageSelectionInfo
            {
                private RectangleF pdfPageSelectionRect;
                private bool selectWithRect;
                private PdfPage pdfPage;
                private bool resetPreviousSelection = true;

                public PageSelectionInfo(PdfPage _page, RectangleF _rc, bool _reset, bool _selectWithRect)
                {
                    selectWithRect = _selectWithRect;
                    resetPreviousSelection = _reset;
                    pdfPageSelectionRect = _rc;
                    pdfPage = _page;
                }

                public PdfPage GetPage()
                {
                    return pdfPage;
                }
                public RectangleF GetPdfPageSelectionRect()
                {
                    return pdfPageSelectionRect;
                }
                public bool ResetPreviousSelection()
                {
                    return resetPreviousSelection;
                }
                public bool SelectWithRect()
                {
                    return selectWithRect;
                }
            }
        }
    }
}
