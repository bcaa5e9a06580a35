 /*
  * Runs a text search over a list of pages and lets the caller step through the hits. The search
  * runs either on the calling thread or on a worker thread. DocumentTextSearcher is a thin front
  * over a private DocumentSearchInfo, which holds the search parameters, one PageSearchInfo per
  * page that has hits, and a cursor made of an entry index plus that entry's hit index. The search
  * starts at the given page, covers up to ten pages forward, then walks backward to page 0, then
  * covers the rest. Progress is reported through SearchChanged, which the outer class re-raises
  * with itself as sender. Each new search first stops and resets the previous one.
  */
 using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using DordeRo.Pdf.Interop;
using DordeRo.Pdf.Plumbing;
using DordeRo.Properties;

namespace DordeRo.Pdf.Search
{
	public class DocumentTextSearcher
	{
		public event EventHandler<SearchChangedEvent> SearchChanged;
		private Thread searchThread;
		private DocumentSearchInfo searchInfo;

		public DocumentTextSearcher()
		{
			this.searchInfo = new DocumentSearchInfo();
			// Forwards the inner object's events so that subscribers see the searcher as the
			// sender.
			this.searchInfo.SearchChanged += search_Changed;
		}

		private delegate void SearchChangedDelegate(object sender, SearchChangedEvent e);

		public void search_Changed(object sender, SearchChangedEvent e)
		{
			var handler = this.SearchChanged;
			if (null != handler)
			{
				handler(this,e);
			}
		}

		public void SearchText(string str, IList<PdfPage> pages, bool matchCase = false, bool matchWholeWord = false, int currentPageIndex = 0, bool singleThread = true)
		{
			// Throws before any search state is touched when the license check fails.
			if (! License.ToolsOk())
				throw new InvalidOperationException(Resources.LicenseViolation);

			// Joins any earlier worker and clears all hits. This has to happen before the fields
			// below are set, because Reset nulls _visiblePages.
			this.StopSearch();

			this.searchInfo._searchText = str;
			this.searchInfo._visiblePages = pages;
			this.searchInfo._matchCase = matchCase;
			this.searchInfo._matchWholeWord = matchWholeWord;

			// With singleThread, every SearchChanged event is raised on the caller's thread before
			// this returns. Otherwise a new thread receives currentPageIndex as a boxed object.
			if (singleThread)
				this.searchInfo.SearchText(currentPageIndex);
			else 
			{
				this.searchThread = new Thread(this.searchInfo.SearchText);
				this.searchThread.Start(currentPageIndex);
			}
		}

		public void StopSearch()
		{
			// _stop is set only when a worker exists. The search loops check it between pages, so
			// Join waits for at most the page in progress. The field is not cleared, so later
			// calls join a thread that has already ended, and Join returns at once.
			if (null != this.searchThread)
			{
				this.searchInfo._stop = true;
				this.searchThread.Join();
			}
			this.searchInfo.Reset();
		}

		/// <summary>
		/// selectedPage is read from the cursor after the call. If the lookup fails, it is the page
		/// that was already current, or null.
		/// </summary>
		public bool GetFoundTextByIndexAbs(int selectedIndex, ref PdfPage selectedPage, ref RectangleF pdfSelBound)
		{
			bool ret = this.searchInfo.GetFoundTextByIndexAbs(selectedIndex, ref pdfSelBound);
			selectedPage = this.searchInfo.getCurrentPage();
			return ret;
		}

		public bool GetFoundTextByIndexRelativeCurrentPage(int selectedIndex, ref PdfPage selectedPage, ref RectangleF pdfSelBound)
		{
			bool ret = this.searchInfo.GetFoundTextByIndexRelativeCurrentPage(selectedIndex, ref pdfSelBound);
			selectedPage = this.searchInfo.getCurrentPage();
			return ret;
		}

		public bool NextFoundText(ref PdfPage selectedPage, ref RectangleF pdfSelBound)
		{
			bool ret = this.searchInfo.NextFoundText(ref pdfSelBound);
			selectedPage = this.searchInfo.getCurrentPage();
			return ret;
		}

		public bool PreviousFoundText(ref PdfPage selectedPage, ref RectangleF pdfSelBound)
		{
			bool ret = this.searchInfo.PreviousFoundText(ref pdfSelBound);
			selectedPage = this.searchInfo.getCurrentPage();
			return ret;
		}

		public int GetTotalSelection()
		{
			return this.searchInfo.GetTotalSelection();
		}

		public int GetTotalSelection(PdfPage page)
		{
			return this.searchInfo.GetTotalSelection(page);
		}

		/// <summary>
		/// Holds all search state that the caller's thread and the worker share. Fields are
		/// volatile, and list changes happen under ThreadLock.
		/// </summary>
		private class DocumentSearchInfo
		{
			public volatile string _searchText = string.Empty;
			public volatile bool _matchCase;
			public volatile bool _matchWholeWord;
			public volatile IList<PdfPage> _visiblePages;
			public volatile bool _stop;

			public event EventHandler<SearchChangedEvent> SearchChanged;
							
			private volatile int 					_totalSelectionCount;
			private volatile int 					_currentSelection;
			private volatile int                   _currentSelectedPageIndex;
			
			/// <summary>
			/// Holds only pages with at least one hit, in ascending page order. Forward pages are
			/// appended, backward pages are inserted at the front in descending order, and later
			/// pages are appended.
			/// </summary>
			private volatile IList<PageSearchInfo>	_selectedPageInfos = new List<PageSearchInfo>();

			public void Reset()
			{
				this._stop = false;
				this._visiblePages = null;
				this._totalSelectionCount = 0;
				this._currentSelection = 0;
				this._currentSelectedPageIndex = 0;
				this._selectedPageInfos.Clear();

				var handler = this.SearchChanged;
				if (null != handler)
				{
					handler(this,new SearchChangedEvent(0, 0, null, 0));
				}
			}

			private void SearchTextOnPage(PdfPage pdfPage, bool insertBefore = false)
			{
				if (null != pdfPage)
				{
					int count = pdfPage.SearchText(this._searchText, this._matchCase, this._matchWholeWord);
					if (count > 0)
					{
						using (new ThreadLock())
						{
						Interlocked.Add(ref this._totalSelectionCount, count);
						// Inserting at the front shifts every existing entry. The cursor index is
						// bumped to stay on the same page, and _currentSelection grows by count.
						// Example: cursor on entry 0 at selection 0; a page with 3 hits is
						// inserted, so the cursor moves to entry 1 and _currentSelection to 3.
						if (insertBefore && this._selectedPageInfos.Count > 0)
						{ 
							_selectedPageInfos.Insert(0, new PageSearchInfo(count, pdfPage));
							Interlocked.Increment(ref this._currentSelectedPageIndex);
							Interlocked.Add(ref this._currentSelection, count);
						}
						else
							this._selectedPageInfos.Add(new PageSearchInfo(count, pdfPage));
						}

						EventHandler<SearchChangedEvent> handler = this.SearchChanged;
						if (null != handler)
						{
							bool hasNext, hasPrev;
							hasNext = 
									(this._currentSelectedPageIndex + 1 < this._selectedPageInfos.Count)
									?  true
									: (this._selectedPageInfos[this._currentSelectedPageIndex].GetCurrentSelection() + 1 < this._selectedPageInfos[this._currentSelectedPageIndex].GetTotalSelection());

							hasPrev = 
									(this._currentSelectedPageIndex > 0)
									?  true
									: (this._selectedPageInfos[this._currentSelectedPageIndex].GetCurrentSelection() > 0);

							// The event reports the running total and _currentSelection for the
							// page just searched.
							handler(this,new SearchChangedEvent(this._totalSelectionCount,
							                                    this._currentSelection,
							                                    pdfPage,
							                                    0));
						}
					}
				}
			}

			public void SearchText(object _currentPage)
			{
				// The list is captured before Reset, because Reset sets _visiblePages to null.
				IList<PdfPage> visiblePages = this._visiblePages;
				this.Reset();

				if (null != visiblePages)
				{
					// startIndex is clamped to [0, Count]. Example: 25 pages and current page 20
					// gives forward pages 20–24, then 19 down to 0. A start at Count skips the
					// forward pass, and the backward pass covers everything.
					int startIndex = Math.Min(visiblePages.Count, Math.Max((int) _currentPage, 0));
					int endIndex = Math.Min(visiblePages.Count, startIndex + 10);

					for (int i = startIndex; i < endIndex; ++i)
					{
						if (this._stop)
							break;
						this.SearchTextOnPage(visiblePages[i]);
					}

					for (int i = startIndex - 1; i >= 0 && i < startIndex; --i)
					{
						if (this._stop)
							break;
						this.SearchTextOnPage(visiblePages[i], true);
					}

					for (int i = endIndex; i < visiblePages.Count; ++i)
					{
						if (this._stop)
							break;
						this.SearchTextOnPage(visiblePages[i]);
					}
				}
			}

			/// <summary>
			/// Maps a document-wide hit index to an entry by subtracting each page's count.
			/// Example: counts 3 and 5 with index 4 skip the first entry (4-3=1) and select hit 1
			/// on the second. The previous page's highlight is reset before the cursor moves.
			/// </summary>
			public bool GetFoundTextByIndexAbs(int selectedIndex, ref RectangleF pdfSelBound)
			{
				bool ret = false;
				if (!this._stop && selectedIndex >= 0 && selectedIndex < this._totalSelectionCount)
				{
					using (new ThreadLock())
					{
						for (int i = 0; i < this._selectedPageInfos.Count; ++i)
						{
							if (this._selectedPageInfos[i].GetTotalSelection() > selectedIndex)
							{
								this._selectedPageInfos[this._currentSelectedPageIndex].ResetSelection();

								this._currentSelectedPageIndex = i;
								this._selectedPageInfos[this._currentSelectedPageIndex].SetCurrentSelection(selectedIndex, ref pdfSelBound);
								ret = true;

								break;
							}
							else
								selectedIndex -= this._selectedPageInfos[i].GetTotalSelection();
						}
					}
				}
				return ret;
			}

			/// <summary>
			/// Selects a hit only within the current entry. The index must be below that page's hit
			/// count.
			/// </summary>
			public bool GetFoundTextByIndexRelativeCurrentPage(int selectedIndex, ref RectangleF pdfSelBound)
			{
				bool ret = false;
				if (!this._stop
					&& this._currentSelectedPageIndex < this._selectedPageInfos.Count
					&& selectedIndex >= 0
					&& selectedIndex < this._selectedPageInfos[this._currentSelectedPageIndex].GetTotalSelection())
				{
					using (new ThreadLock())
					{
						this._selectedPageInfos[this._currentSelectedPageIndex].SetCurrentSelection(selectedIndex, ref pdfSelBound);
						ret = true;
					}
				}
				return ret;
			}

			/// <summary>
			/// Advances one hit. From the last hit of a page it moves to hit 0 of the next entry.
			/// On the last hit of the last entry it stays put. Example: 3 hits at index 2 gives
			/// next=3, which equals the total, so it moves on or falls back to 2. Returns whether a
			/// further hit exists.
			/// </summary>
			public bool NextFoundText(ref RectangleF pdfSelBound)
			{
				bool ret = false;
				if (!this._stop && this._currentSelectedPageIndex >= 0 && this._currentSelectedPageIndex < this._selectedPageInfos.Count)
				{
					using (new ThreadLock())
					{
						int nectSelectetedIndex = this._selectedPageInfos[this._currentSelectedPageIndex].GetCurrentSelection() + 1;
						if (nectSelectetedIndex == this._selectedPageInfos[this._currentSelectedPageIndex].GetTotalSelection())
						{
							if (this._currentSelectedPageIndex + 1 < this._selectedPageInfos.Count)
							{
								this._selectedPageInfos[this._currentSelectedPageIndex].ResetSelection();
								Interlocked.Increment(ref this._currentSelectedPageIndex);
								nectSelectetedIndex = 0;
							}
							else
								nectSelectetedIndex--;
						}
						this._selectedPageInfos[this._currentSelectedPageIndex].SetCurrentSelection(nectSelectetedIndex, ref pdfSelBound);

						// has next?
						ret =
							(this._currentSelectedPageIndex + 1 < this._selectedPageInfos.Count)
							? true
							: (nectSelectetedIndex + 1 < this._selectedPageInfos[this._currentSelectedPageIndex].GetTotalSelection());
					}
				}
				return ret;
			}

			/// <summary>
			/// Steps back one hit. From the first hit of a page it moves to the last hit of the
			/// previous entry. On the first entry it stays at hit 0, and from the unselected state
			/// (-1) it ends at -1, with nothing selected. Returns whether an earlier hit exists.
			/// </summary>
			public bool PreviousFoundText(ref RectangleF pdfSelBound)
			{
				bool ret = false;
				if (!this._stop && this._currentSelectedPageIndex >= 0 && this._currentSelectedPageIndex < this._selectedPageInfos.Count)
				{
					using (new ThreadLock())
					{
						int prevSelectetedIndex = this._selectedPageInfos[this._currentSelectedPageIndex].GetCurrentSelection() - 1;
						if (prevSelectetedIndex < 0) 
						{
							if (this._currentSelectedPageIndex > 0)
							{
								this._selectedPageInfos[this._currentSelectedPageIndex].ResetSelection();
								Interlocked.Decrement(ref this._currentSelectedPageIndex);
								prevSelectetedIndex = this._selectedPageInfos[this._currentSelectedPageIndex].GetTotalSelection() - 1;
							}
							else 
							{
								prevSelectetedIndex++;
							}
						}
						this._selectedPageInfos[this._currentSelectedPageIndex].SetCurrentSelection(prevSelectetedIndex, ref pdfSelBound);

						// has previous?
						ret =
							(this._currentSelectedPageIndex > 0)
							? true
							: (this._selectedPageInfos[this._currentSelectedPageIndex].GetCurrentSelection() > 0);
					}
				}
				return ret;
			}

			/// <summary>
			/// Returns null when stopped or when no page has hits yet.
			/// </summary>
			public PdfPage getCurrentPage()
			{
				PdfPage ret = null;
				if (!this._stop && this._currentSelectedPageIndex >= 0 && this._currentSelectedPageIndex < this._selectedPageInfos.Count)
					ret = this._selectedPageInfos[this._currentSelectedPageIndex].GetPage();
				return ret;
			}

			public int GetTotalSelection()
			{
				return this._totalSelectionCount;
			}

			/// <summary>
			/// Returns 0 for null or for a page with no recorded hits.
			/// </summary>
			public int GetTotalSelection(PdfPage page)
			{
				int ret = 0;
				if (null != page)
				{
					using (new ThreadLock())
					{
						foreach (var lic in this._selectedPageInfos)
						{
							if (page == lic.GetPage())
							{
								ret = lic.GetTotalSelection();
								break;
							}
						}
					}
				}
				return ret;
			}

			/// <summary>
			/// Hit count and selected hit for one page. A selection index of -1 means nothing is
			/// selected.
			/// </summary>
			private class PageSearchInfo 
			{
				private PdfPage                       _pdfPage;
				private int                           _totalSelectionCount;
                private int                           _currentSelectionIndex = -1;

				public PageSearchInfo(int count, PdfPage _page)
				{
					this._pdfPage = _page;
					this._totalSelectionCount = count;
					this.ResetSelection();
				}

				public PdfPage GetPage()
				{
					return this._pdfPage;
				}

				public void ResetSelection()
				{
					RectangleF boundRect = new RectangleF();
					this.SetCurrentSelection(-1, ref boundRect);
				}
					
				/// <summary>
				/// An out-of-range index keeps the stored index and returns false. The index is
				/// still passed to the page's SetTextSelection, which is how ResetSelection's -1
				/// clears the page highlight and returns its bound.
				/// </summary>
				public bool SetCurrentSelection(int index, ref RectangleF pdfSelBound)
				{
					bool ret = false;
					if (index >= 0 && index < this._totalSelectionCount)
					{
						this._currentSelectionIndex = index;
						ret = true;
					}
					if (null != this._pdfPage)
						pdfSelBound = this._pdfPage.SetTextSelection(index);

					return ret; 
				}

				public int GetCurrentSelection()
				{
					return this._currentSelectionIndex;
				}

				public int GetTotalSelection()
				{
					return this._totalSelectionCount;
				}
			}
		}
	}
}
