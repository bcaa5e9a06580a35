/*
 * Shows a PagesModel's visible pages in a scrolling WinForms control and turns mouse, key and
 * wheel input into panning, zooming, marquee selection, text selection and link clicks. Page
 * rectangles from Model.GetPageRectangle are cached per visible index. RecalculateCanvasSize turns
 * their union into the scroll area, and deviceScale, the scroll offset and Origin convert between
 * screen pixels, canvas units and page-relative units. OnPaint draws the pages through
 * PdfPageDrawing via a reusable bitmap, redraws links and selections, and moves currentPage to the
 * page nearest the view center. Mouse down, move and up share BusySelecting, selectionStart and
 * marquee, while search and text selection go to DocumentTextSearcher and DocumentTextSelector.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Media;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DordeRo;
using DordeRo.Forms;
using DordeRo.Model.Pdf.Pages.Plumbing;
using DordeRo.Model.Pdf.Pages;
using DordeRo.Pdf.Drawing;
using DordeRo.Pdf.Plumbing;
using DordeRo.Pdf.TextSelect;
using DordeRo.Pdf.Search;
using DordeRo.Properties;
using DordeRo.Plumbing;
using Matrix = System.Drawing.Drawing2D.Matrix;

namespace DordeRo.Forms
{
	/// <summary>
	/// Three coordinate spaces meet here: screen pixels in the client area, canvas units (screen =
	/// canvas * deviceScale + DisplayRectangle location), and page-relative canvas units, which are
	/// canvas minus Origin. Page rectangles, marquee rectangles and link canvas rectangles are
	/// page-relative, so most conversions pair ScreenToCanvas or CanvasToScreen with an Origin
	/// offset.
	/// </summary>
	[ToolboxItem(true), ToolboxBitmap(typeof(PageView))]
    public class PageView : UserControl
    {
        #region Variables

        #region Geometry
        /// <summary>
        /// Upper zoom bound in percent, in the same units as SetZoom, GetCurrentZoom and
        /// ZoomToMarque. At a DpiX of 96 it allows a deviceScale of up to 6400 * 96 / 7200, about
        /// 85.3.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal const float maxZoomLimit = 6400;
        /// <summary>
        /// Lower zoom bound in percent; at a DpiX of 96 it allows a deviceScale of down to 8 * 96 /
        /// 7200, about 0.107.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal const float minZoomLimit = 8;
        /// <summary>
        /// Page source for every layout and drawing call; assign it only through Model so that the
        /// event subscriptions and the canvas cache follow it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PagesModel model;
        /// <summary>
        /// Index into the visible-pages list, not into the document. OnPaint may set it directly to
        /// the page nearest the view center, without scrolling.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int currentPage;
        /// <summary>
        /// Fit mode that OnResize and the PageLayout setter reapply through the PageMagnification
        /// setter.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PageMagnification pageMagnification;
        /// <summary>
        /// Fit mode saved by ZoomToMarque before it switches to Scaled. The PageLayout setter
        /// restores it; SetZoom does not update it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PageMagnification pageMagnificationBeforeScaled;
        /// <summary>
        /// Current arrangement of pages, passed to Model.GetPageRectangle and read by IsLeftPage
        /// and GetAdjacentPage.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PageLayout pageLayout;
        /// <summary>
        /// Target center in canvas units with PageMargin removed, handed to SetCenter. Panning
        /// keeps subtracting mouse deltas from it across moves of one drag.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PointF newCenter;
        /// <summary>
        /// Offset from page-relative to canvas units, recomputed by TweakOrigin at the start of
        /// every paint; both are zero until the first paint.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private float originX, originY;
        /// <summary>
        /// Drag start kept in canvas units, so it stays on the same content while the view scrolls;
        /// the SelectionStart property converts it to and from screen pixels.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PointF selectionStart;
        /// <summary>
        /// Rubber-band rectangle in canvas units; the Marquee property exposes it in screen pixels,
        /// where Rectangle.Empty means no drag rectangle.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RectangleF marquee;
        /// <summary>
        /// Finished selection rectangles in page-relative canvas units. They are drawn on every
        /// paint and dropped by ClearSelection and by every RecalculateCanvasSize.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<RectangleF> marqueeList;
        /// <summary>
        /// Cursor the control had at construction, used whenever no special cursor applies.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Cursor defaultCursor;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Cursor zoomOutCursor;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Cursor zoomInCursor;
        /// <summary>
        /// Assigned the same object as defaultCursor, so a Control-drag in Select mode shows no
        /// different cursor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Cursor plusCursor;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Cursor openHandCursor;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Cursor closedHandCursor;
        /// <summary>
        /// MouseMove sets this cursor while the pointer is over an active link, and MouseDown
        /// treats a click as a link click only while it is shown, so it must stay distinct from the
        /// other cursors.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Cursor mickeyMouseCursor;
        /// <summary>
        /// Screen pixels per canvas unit. The fit modes set it through DeviceScale, while SetZoom
        /// and ZoomToMarque write the field directly and then call RecalculateCanvasSize
        /// themselves.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private float deviceScale = 1f;
        /// <summary>
        /// Page rectangle for each visible page index. It must be cleared whenever layout, model or
        /// pages change, or stale rectangles would be returned.
        /// </summary>
        private Dictionary<int, RectangleF> canvasCache = new Dictionary<int, RectangleF>();
        /// <summary>
        /// Last rectangle reported through MarqueeSelected from a mouse release, in page-relative
        /// canvas units.
        /// </summary>
        private RectangleF lastCanvasMarquee;
        #endregion

        #region Text Selector and Searcher
        /// <summary>
        /// Owns the per-page text selection; its SelectionChanged event repaints the affected page
        /// through selection_Changed.
        /// </summary>
        private DocumentTextSelector textSelector;
        private DocumentTextSearcher textSearcher;
        #endregion

        #region Dragger & Selection
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DraggerState draggerState;
        /// <summary>
        /// Annotations of the pages that overlap the client area, rebuilt on each paint. The value
        /// is the link's screen rectangle clipped to the client area, or Empty until the link has
        /// been drawn, so undrawn links are never hit by the mouse handlers.
        /// </summary>
        private Dictionary<Annotation, RectangleF> links;    
        #endregion

        #region Messages
        /// <summary>
        /// Win32 message ids for key down and system key down; ProcessCmdKey looks at key presses
        /// only.
        /// </summary>
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;
        #endregion

        #region Components
        private IContainer components;
        private ContextMenuStrip contextMenuPageView;
        private ToolStripMenuItem documentPropertiesToolStripMenuItem;
        private ToolTip toolTip;
        #endregion

        #endregion

        #region Delegates
        /// <summary>
        /// Delegates used with Invoke or BeginInvoke to rerun a method on the UI thread with its
        /// argument.
        /// </summary>
        public delegate void MethodPointArgument(Point point);
        public delegate void MethodSizeArgument(Size size);
        public delegate void MethodTabArgument(DocumentPropertiesTab tab);
        private delegate void SearchChangedDelegate(object sender, SearchChangedEvent e);
        #endregion

        #region Events
        /// <summary>
        /// Raised on mouse release with a page-relative canvas rectangle, and by ClearSelection and
        /// CancelSelection with the current screen Marquee and a ClearSelectedPages flag.
        /// </summary>
        public event EventHandler<MarqueEventArgs> MarqueeSelected;
        /// <summary>
        /// Raised after changes of page, zoom, layout or view center; one user action can raise it
        /// several times.
        /// </summary>
        public event EventHandler<EventArgs> PagesChanged;
        /// <summary>
        /// Raised after the scroll position is set, after a wheel scroll, and on the Scroll event.
        /// </summary>
        public event EventHandler<EventArgs> PositionChanged;
        #endregion

		/// <summary>
		/// DraggerState is set before marqueeList exists; its setter calls ClearSelection, which
		/// checks marqueeList for null and finds no MarqueeSelected handler attached yet.
		/// </summary>
		public PageView()
		{
			textSearcher = new DocumentTextSearcher();
            textSearcher.SearchChanged += new EventHandler<SearchChangedEvent>(search_Changed);
			textSelector = new DocumentTextSelector();
            textSelector.SelectionChanged += new EventHandler<SelectionChangedEvent>(selection_Changed);

            links = new Dictionary<Annotation, RectangleF>();

			pageLayout = PageLayout.SinglePageContinuous;
			pageMagnification = PageMagnification.FitPage;
            DraggerState = DraggerState.None;
			// The control's current cursor becomes the default that UpdateCursor and MouseMove
			// fall back on.
			defaultCursor = Cursor;
            // The zoom and hand cursors are built from cursor-file bytes in the resources through
            // NativeMethods.LoadCursorFromByteArray.
            zoomOutCursor = NativeMethods.LoadCursorFromByteArray(Resources.zoomout);
            zoomInCursor = NativeMethods.LoadCursorFromByteArray(Resources.zoomin);
            plusCursor = defaultCursor;
            openHandCursor = NativeMethods.LoadCursorFromByteArray(Resources.handopen);
            closedHandCursor = NativeMethods.LoadCursorFromByteArray(Resources.handclosed);
			mickeyMouseCursor = Cursors.Hand;

			// Scrolling is driven by AutoScrollMinSize, which RecalculateCanvasSize sets from the
			// canvas size times deviceScale.
			AutoScroll = true;
			currentPage = 0;
			marqueeList = new List<RectangleF>();

			InitializeComponent();

			// The canvas size used while there is no model; RecalculateCanvasSize sets the same
			// values when Model is null.
			CanvasSize = new SizeF(612, 792);
			// Gutter is the spacing passed to Model.GetPageRectangle and is counted twice in the
			// fit sizes; PageMargin is added on every side of the canvas.
			Gutter = 36;
			PageMargin = 36;

			// Double buffering works with the empty OnPaintBackground: OnPaint fills only the gaps
			// between pages itself.
			DoubleBuffered = true;

			// With no model this sets the scroll area to 612 by 792 pixels at scale 1 and requests
			// a first paint.
			RecalculateCanvasSize();
			Invalidate();
		}

        #region Indirect Messaging from PDF text Search

        /// <summary>
        /// Starts the search.
        /// </summary>
        /// <param name="str">The string.</param>
        /// <param name="matchCase">if set to <c>true</c> [match case].</param>
        /// <param name="matchWholeWord">if set to <c>true</c> [match whole word].</param>
        public void SearchText(string str, bool matchCase, bool matchWholeWord)
        {
            // A running search is stopped first so that results of the previous query are not
            // mixed with the new one.
            StopSearch();
            if (Model != null)
            {
                // Collects the PdfPage of each visible PDF page in visible order; holders that are
                // not PdfPageHolder are skipped, so positions in this list can differ from visible
                // indexes.
                var visiblePagesCollection = new List<PdfPage>();
                using (var visiblePages = Model.GetVisiblePages())
                {
                    foreach (var visiblePage in visiblePages)
                    {
                        var pageHolder = visiblePage as PdfPageHolder;

                        if (null != pageHolder)
                        {                                
                            using (var source = pageHolder.Source)
                            {
                                using (var document = source.Document)
                                {
                                    // OriginalIndex maps the visible holder to its page in the
                                    // source document, indexed from zero here.
                                    var vPage = document.GetPages()[pageHolder.OriginalIndex];
                                    if (textSelector != null)
                                        textSelector.ResetSelection(vPage, true);
                                    visiblePagesCollection.Add(vPage);
                                }
                            }
                        }
                    }
                }
                // The search starts from CurrentPage and receives the pages in visible order.
                textSearcher.SearchText(str, visiblePagesCollection, matchCase, matchWholeWord, CurrentPage, false);
            }
        }

        /// <summary>
        /// Stops the search.
        /// </summary>
        public void StopSearch()
        {
            textSearcher.StopSearch();
        }

        /// <summary>
        /// Ensures that the given area of a page is visible.
        /// </summary>
        /// <param name="pdfCurrentPage">The PDF current page.</param>
        /// <param name="pdfVisibleBound">The PDF view bound.</param>
        public void EnsureVisible(PdfPage pdfCurrentPage, RectangleF pdfVisibleBound)
        {
            // Returns without effect when the page or the model is null; NextFoundText and
            // PreviousFoundText depend on this when the searcher reports no page.
            if (null != pdfCurrentPage && Model != null)
            {
                using (var visiblePages = Model.GetVisiblePages())
                {
                    // Counts every holder, PDF or not, so the count matches the visible index that
                    // GetPageRectangle expects.
                    var visiblePageCount = 0;
                    foreach (var visiblePage in visiblePages)
                    {
                        var pageHolder = visiblePage as PdfPageHolder;

                        if (null != pageHolder)
                        {
                            using (var source = pageHolder.Source)
                            {
                                using (var document = source.Document)
                                {
                                    // This overload takes a one-based inclusive range, so
                                    // OriginalIndex + 1 at both ends yields exactly the holder's
                                    // page.
                                    using (var vPages = document.GetPages(pageHolder.OriginalIndex + 1, pageHolder.OriginalIndex + 1))
                                    {
                                        if (vPages.Count > 0 && vPages[0] == pdfCurrentPage)
                                        {
                                            // The page rectangle in page-relative canvas units,
                                            // sized as the page is shown, which means already
                                            // rotated.
                                            var pageRectangle = GetPageRectangle(visiblePageCount);

                                            var cropbox = pdfCurrentPage.CropBox;
                                            var mediabox = pdfCurrentPage.MediaBox;
                                            // The lower-left corner of the visible area is the
                                            // larger of the media box and crop box minimum
                                            // corners; negating it makes the bound relative to
                                            // that corner. With a media box from 0 to 612 and a
                                            // crop box from 18 to 594, X is shifted by -18.
                                            var mbOffset = new PointF(
                                                (float)(-Math.Max(Math.Min(mediabox.Left, mediabox.Right), Math.Min(cropbox.Left, cropbox.Right))),
                                                (float)(-Math.Max(Math.Min(mediabox.Top, mediabox.Bottom), Math.Min(cropbox.Top, cropbox.Bottom))));
                                            pdfVisibleBound.Offset(mbOffset);

                                            // Two opposite corners are rotated and then made into
                                            // a rectangle again, since rotation can swap which
                                            // corner is the minimum.
                                            var corners = new PointF[2];
                                            corners[0] = new PointF(pdfVisibleBound.X, pdfVisibleBound.Y);
                                            corners[1] = new PointF(pdfVisibleBound.X + pdfVisibleBound.Width, pdfVisibleBound.Y + pdfVisibleBound.Height);

                                            // Each case rotates about the page center: move the
                                            // center to the origin using the unrotated size, turn,
                                            // then move back using the shown size. Rotations other
                                            // than 90, 270, -90, 180 and -180 leave the corners as
                                            // they are.
                                            switch (pageHolder.Rotation)
                                            {
                                                // In GDI+ terms x' = y and y' = -x. With a shown
                                                // rectangle of 792 by 612, corner (0,0) becomes
                                                // (-306,-396), then (-396,306), then (0,612).
                                                case 90:
                                                {
                                                    var rotation = new Matrix(1, 0, 0, 1, -pageRectangle.Height / 2, -pageRectangle.Width / 2);
                                                    rotation.Multiply(new Matrix(0, -1, 1, 0, 0, 0), MatrixOrder.Append);
                                                    rotation.Multiply(new Matrix(1, 0, 0, 1, pageRectangle.Width / 2, pageRectangle.Height / 2), MatrixOrder.Append);
                                                    rotation.TransformPoints(corners);
                                                    break;
                                                }
                                                // Here x' = -y and y' = x; with the same 792 by 612
                                                // rectangle, (0,0) becomes (-306,-396), then
                                                // (396,-306), then (792,0).
                                                case 270:
                                                case -90:
                                                {
                                                    var rotation = new Matrix(1, 0, 0, 1, -pageRectangle.Height / 2, -pageRectangle.Width / 2);
                                                    rotation.Multiply(new Matrix(0, 1, -1, 0, 0, 0), MatrixOrder.Append);
                                                    rotation.Multiply(new Matrix(1, 0, 0, 1, pageRectangle.Width / 2, pageRectangle.Height / 2), MatrixOrder.Append);
                                                    rotation.TransformPoints(corners);
                                                    break;
                                                }
                                                // A half turn negates both axes about the center;
                                                // (0,0) ends up at (Width, Height).
                                                case 180:
                                                case -180:
                                                {
                                                    var rotation = new Matrix(1, 0, 0, 1, -pageRectangle.Width / 2, -pageRectangle.Height / 2);
                                                    rotation.Multiply(new Matrix(-1, 0, 0, -1, 0, 0), MatrixOrder.Append);
                                                    rotation.Multiply(new Matrix(1, 0, 0, 1, pageRectangle.Width / 2, pageRectangle.Height / 2), MatrixOrder.Append);
                                                    rotation.TransformPoints(corners);
                                                    break;
                                                }
                                            }

                                            // Normalizes the rotated corners back into a rectangle
                                            // with positive width and height.
                                            pdfVisibleBound.X = Math.Min(corners[0].X, corners[1].X);
                                            pdfVisibleBound.Width = Math.Abs(corners[0].X - corners[1].X);
                                            pdfVisibleBound.Y = Math.Min(corners[0].Y, corners[1].Y);
                                            pdfVisibleBound.Height = Math.Abs(corners[0].Y - corners[1].Y);
                                            // Converts to canvas units: X is shifted by the page's
                                            // left edge and Y is flipped, because PDF Y grows
                                            // upward. With a page bottom of 892, y 700 and height
                                            // 12 give Y = 892 - 700 - 12 = 180.
                                            pdfVisibleBound.X = pageRectangle.Left + pdfVisibleBound.X;
                                            pdfVisibleBound.Y = pageRectangle.Bottom - pdfVisibleBound.Y - pdfVisibleBound.Height;

                                            // The area currently scrolled into view, in canvas
                                            // units with PageMargin removed; a match outside it is
                                            // centered, one inside it is only repainted.
                                            var visibleRectangle = new RectangleF(
                                                (ClientRectangle.X - AutoScrollPosition.X) / deviceScale - PageMargin,
                                                (ClientRectangle.Y - AutoScrollPosition.Y) / deviceScale - PageMargin,
                                                ClientRectangle.Width / deviceScale,
                                                pdfVisibleBound.Height / deviceScale);
                                            if (!visibleRectangle.IntersectsWith(pdfVisibleBound))
                                            {
                                                // SetCenter adds PageMargin back and scrolls so that
                                                // this point lands in the middle of the control.
                                                SetCenter(new PointF(
                                                    pdfVisibleBound.X + pdfVisibleBound.Width / 2,
                                                    pdfVisibleBound.Y + pdfVisibleBound.Height / 2));
                                                return;
                                            }
                                            // The match is already in view, so a repaint is enough
                                            // to show its highlight.
                                            Invalidate();
                                            return;
                                        }
                                    }
                                }
                            }
                        }

                        // Reached for every holder that did not match, including holders that are
                        // not PDF pages.
                        ++visiblePageCount;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Gets or sets the current page.
        /// </summary>
        /// <value>The current page.</value>
        public int CurrentPage
        {
            get { return currentPage; }
            set
            {
                // Without a model the assignment is ignored and currentPage keeps its value.
                if (Model != null)
                {
                    var pageCount = 0;
                    using (var visiblePages = Model.GetVisiblePages())
                    {
                        pageCount = visiblePages.Count;
                    }

                    // Only indexes below the visible page count are applied; larger values are
                    // ignored without an error.
                    if (value < pageCount)
                    {
                        currentPage = value;
                        Model.CurrentPage = currentPage;
                        var scale = DeviceScale;
                        var rect = GetPageRectangle(currentPage);
                        // Scrolls so that the page's top-left corner is at the view's top-left; a
                        // page at canvas Y 864 and scale 1.5 gives a scroll of 1296 pixels.
                        var p = new PointF(rect.X * scale, rect.Y * scale);
                        SetAutoScrollPosition(new Point((int)p.X, (int)p.Y));
                        Invalidate();
                        // Raised on every accepted assignment, even when the index is unchanged.
                        if (null != PagesChanged)
                            PagesChanged(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the dragger state.
        /// </summary>
        /// <value>The dragger state.</value>
        public DraggerState DraggerState
        {
            get { return draggerState; }
            set
            {
                // Changing to any state but Select clears the selection, even when the value is
                // unchanged. Setting Select keeps the marquee rectangles.
                if (value != DraggerState.Select)
                {
                    draggerState = value;
                    ClearSelection();
                }
                else
                    draggerState = value;
                // The cursor is refreshed in every case, because it depends on the new state.
                UpdateCursor();
            }
        }

        /// <summary>
        /// Gets or sets the model.
        /// </summary>
        /// <value>The model.</value>
        public PagesModel Model
        {
            get { return model; }
            set
            {
                // The searcher may still hold pages of the outgoing model, so any search is
                // stopped first.
                StopSearch();
                // Only when null is assigned is the previous model unsubscribed, closed and
                // followed by a forced garbage collection.
                if (value == null && model != null)
                {
                    model.PagesChanged -= model_PagesChanged;
                    model.Changed -= model_Changed;
                    model.Close();
                    model = null;
                    GC.Collect();
                }
                // Handlers are attached to each non-null model, so model_Changed and
                // model_PagesChanged run for its changes.
                model = value;                
                if (model != null)
                {
                    model.PagesChanged += model_PagesChanged;
                    model.Changed += model_Changed;
                }
                if (model != null && model.PageCount > 0)
                {
                    // The cache is cleared first so the rectangles come from the new model.
                    // Reassigning the current layout then reruns the layout, magnification and
                    // scroll restore for it.
                    ResetCanvasCache();
                    PageLayout = pageLayout;
                    RecalculateCanvasSize();
                    // Scrolls to the first page and raises PagesChanged.
                    CurrentPage = 0;
                }
            }
        }

        /// <summary>
        /// Handles the Changed event of the model control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void model_Changed(object sender, ModelChangedEventArgs e)
        {
            // Any model change invalidates cached page rectangles and scroll size, and through
            // RecalculateCanvasSize also drops the marquee selections.
            StopSearch();
            ResetCanvasCache();
            RecalculateCanvasSize();
            Invalidate();
        }

        /// <summary>
        /// Handles the PagesChanged event of the model control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void model_PagesChanged(object sender, PagesChangedEventArgs e)
        {
            // Handled exactly like model_Changed: stop the search, drop cached rectangles, resize
            // the scroll area, repaint.
            StopSearch();
            ResetCanvasCache();
            RecalculateCanvasSize();
            Invalidate();
        }

        #region Calculations

        /// <summary>
        /// Gutter, PageMargin, PageColumnsWidth, TallestPage and CanvasSize are all in canvas
        /// units; the last three are written by RecalculateCanvasSize and read by the fit modes and
        /// TweakOrigin.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private float Gutter { get; set; }
        
        /// <summary>
        /// Gets or sets the PageMargin.
        /// </summary>
        /// <value>The Page Margin.</value>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private float PageMargin { get; set; }
        
        /// <summary>
        /// Gets or sets the page columns width.
        /// </summary>
        /// <value>The width of the page columns.</value>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private float PageColumnsWidth { get; set; }
        
        /// <summary>
        /// Gets or sets the height of the tallest page.
        /// </summary>
        /// <value>The height of the tallest page.</value>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private float TallestPage { get; set; }
        
        /// <summary>
        /// Gets or sets the size of the canvas.
        /// </summary>
        /// <value>The size of the canvas.</value>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SizeF CanvasSize { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether [busy selecting].
        /// </summary>
        /// <value><c>true</c> if [busy selecting]; otherwise, <c>false</c>.</value>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool BusySelecting { get; set; }

        /// <summary>
        /// Gets or sets the selection start.
        /// </summary>
        /// <value>The selection start.</value>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Point SelectionStart
        {
            get
            {
                PointF sel = selectionStart;
                sel = CanvasToScreen(sel);
                // Adding 0.5 before truncating rounds positive values to the nearest pixel, so
                // 10.6 becomes 11.
                return new Point((int)(sel.X+0.5f), (int)(sel.Y + 0.5f));
            }
            set
            {
                PointF sel = new PointF(value.X, value.Y);
                // Stored in canvas units, so it must be set while the scroll position and scale
                // describe the same screen as the mouse point.
                sel = ScreenToCanvas(sel);
                selectionStart = sel;
            }
        }

        /// <summary>
        /// Gets or sets the marquee.
        /// </summary>
        /// <value>The marquee.</value>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Rectangle Marquee
        {
            get
            {
                RectangleF sel = marquee;
                sel = CanvasToScreen(sel);
                // Each component is rounded to the nearest pixel. Reading back Rectangle.Empty
                // depends on the scroll and scale being the same as when it was set, because the
                // stored canvas value is converted through the current DisplayRectangle.
                return new Rectangle(new Point((int)(sel.X + 0.5f), (int)(sel.Y + 0.5f)),
                    new Size((int)(sel.Width +0.5f), (int)(sel.Height+0.5f)));
            }
            set
            {
                RectangleF sel = new RectangleF(
                    new PointF(value.X, value.Y),
                    new SizeF(value.Width, value.Height));
                // Width and height are only divided by the scale, so negative sizes keep their
                // sign.
                sel = ScreenToCanvas(sel);
                marquee = sel;
            }
        }

        #region Missing Calculations
        
        /// <summary>
        /// Canvas point under the middle of the control, PageMargin included; set at the start of
        /// each OnPaint, and SetZoom and MouseDown subtract PageMargin from it.
        /// </summary>
        internal PointF ViewCenter { get; set; }

        /// <summary>
        /// Gets or sets the device scale.
        /// </summary>
        /// <value>The device scale.</value>
        internal float DeviceScale
        {
            get { return deviceScale; }
            set
            {
                // Each assignment resizes the scroll area to the new scale and requests a repaint;
                // the fit modes go through here.
                deviceScale = value;
                RecalculateCanvasSize();
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the page magnification.
        /// </summary>
        /// <value>The page magnification.</value>
        public PageMagnification PageMagnification
        {
            get { return pageMagnification; }
            set
            {
                // The mode is stored even without a model; it is applied on the next assignment,
                // such as the one OnResize makes.
                pageMagnification = value;
                if (Model != null)
                {
                    // The fit sizes count the gutter on both sides of the widest row and of the
                    // tallest page.
                    var fullWidth = PageColumnsWidth + Gutter * 2;
                    var fullHeight = TallestPage + Gutter * 2;
                    // With Width 900 and PageColumnsWidth 612, scaleWidth is 900 / 684, about
                    // 1.316; with Height 700 and TallestPage 792, scaleHeight is 700 / 864, about
                    // 0.81.
                    var scaleWidth = Width / fullWidth;
                    var scaleHeight = Height / fullHeight;
                    // Reassigning CurrentPage after the scale change scrolls the same page back to
                    // the top-left at the new scale.
                    var pageIndex = CurrentPage;
                    switch (pageMagnification)
                    {
                        // Scaled keeps deviceScale as it is and only refreshes the scroll area and
                        // the drawing.
                        case PageMagnification.Scaled:
                            RecalculateCanvasSize();
                            Invalidate();
                            break;
                        case PageMagnification.FitWidth:
                            DeviceScale = scaleWidth;
                            CurrentPage = pageIndex;
                            break;
                        case PageMagnification.FitHeight:
                            DeviceScale = scaleHeight;
                            CurrentPage = pageIndex;
                            break;
                        case PageMagnification.FitPage:
                            // The smaller factor is chosen so that the page fits in both
                            // directions; with the numbers above, 0.81.
                            DeviceScale = scaleWidth < scaleHeight ? scaleWidth : scaleHeight;
                            CurrentPage = pageIndex;
                            break;
                    }
                    // Raised for every mode, Scaled included, whenever a model is present.
                    if (null != PagesChanged)
                        PagesChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Gets or sets the page layout.
        /// </summary>
        /// <value>The page layout.</value>
        public PageLayout PageLayout
        {
            get { return pageLayout; }
            set
            {
                // Before relayout, the current page's offset from the scroll position is recorded
                // in canvas units so that the same page can be put back at the same spot
                // afterwards.
                var pageIndex = currentPage;
                var pageOffset = new PointF();
                var noScrollBars = false;
                if (Model != null)
                {
                    using (var visiblePages = Model.GetVisiblePages())
                    {
                        using (var pageHolder = Model.FindVisiblePage(pageIndex))
                        {
                            var pageRectangle = GetPageRectangle(pageHolder, visiblePages);
                            PointF scrollPosition = AutoScrollPosition;
                            // AutoScrollPosition is negative when scrolled, so its absolute value
                            // divided by the scale gives the scroll in canvas units.
                            scrollPosition.X = Math.Abs(scrollPosition.X) / DeviceScale;
                            scrollPosition.Y = Math.Abs(scrollPosition.Y) / DeviceScale;
                            pageOffset.X = pageRectangle.X - scrollPosition.X;
                            pageOffset.Y = pageRectangle.Y - scrollPosition.Y;
                            // Remembers whether neither scroll bar was shown before the change.
                            noScrollBars = !(HScroll || VScroll);
                        }
                    }
                }

                // Leaving Scaled restores the fit mode that ZoomToMarque saved, so a layout change
                // always reapplies a fit.
                if (pageMagnification == PageMagnification.Scaled)
                {
                    pageMagnification = pageMagnificationBeforeScaled;
                }
                // The cache is only cleared on a real change; reassigning the same layout keeps
                // cached rectangles, which is why the Model setter clears the cache first.
                if (pageLayout != value)
                {
                    canvasCache.Clear();
                }
                pageLayout = value;
                RecalculateCanvasSize();
                // Reapplying the magnification recomputes the scale for the new layout; its own
                // scroll to the current page is then overridden below.
                PageMagnification = pageMagnification;
                if (null != PagesChanged)
                    PagesChanged(this, new EventArgs());

                if (Model != null)
                {
                    using (var visiblePages = Model.GetVisiblePages())
                    {
                        using (var pageHolder = Model.FindVisiblePage(pageIndex))
                        {
                            var pageRectangle = GetPageRectangle(pageHolder, visiblePages);
                            // With a page offset of 400, a new page Y of 500 and a scale of 1.5,
                            // the scroll becomes (500 - 400) * 1.5 = 150.
                            var scrollPosition = new PointF(
                                (pageRectangle.X - pageOffset.X) * DeviceScale,
                                (pageRectangle.Y - pageOffset.Y) * DeviceScale);
                            SetAutoScrollPosition(new Point((int)scrollPosition.X, (int)scrollPosition.Y));
                        }
                    }
                    // When no scroll bar is shown before or after, an explicit Invalidate makes
                    // sure the new layout is repainted.
                    if (noScrollBars && !HScroll && !VScroll)
                    {
                        Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Recalculates the size of the canvas.
        /// </summary>
        private void RecalculateCanvasSize()
        {
            // Without a model the canvas has a fixed size and TallestPage matches its height.
            if (Model == null)
            {
                CanvasSize = new SizeF(612, 792);
                TallestPage = 792;
            }
            else
            {
                // Left and top start very large and are lowered by the first page; right and
                // bottom start at zero and are raised.
                var left = 1e9f;
                var top = 1e9f;
                var right = 0f;
                var bottom = 0f;
                TallestPage = 0;
                // Loops over Model.PageCount; each rectangle requested also fills canvasCache for
                // that index.
                for (int count = Model.PageCount, i = 0; i < count; i++)
                {
                    var pageRectangle = GetPageRectangle(i);
                    if (left > pageRectangle.Left)
                        left = pageRectangle.Left;
                    if (top > pageRectangle.Top)
                        top = pageRectangle.Top;
                    if (right < pageRectangle.Right)
                        right = pageRectangle.Right;
                    if (bottom < pageRectangle.Bottom)
                        bottom = pageRectangle.Bottom;
                    if (pageRectangle.Height > TallestPage)
                        TallestPage = pageRectangle.Height;
                }
                // Used by the fit modes as the width of the widest row of pages.
                PageColumnsWidth = right - left;
                // The canvas is the bounding box plus PageMargin on each side; pages spanning
                // 0..612 by 0..1656 give a canvas of 684 by 1728.
                CanvasSize = new SizeF(right - left + PageMargin * 2, bottom - top + PageMargin * 2);
            }

            // A new canvas size invalidates the stored marquee rectangles, so they and the model's
            // page selections are cleared without raising MarqueeSelected.
            if (marqueeList != null && marqueeList.Count > 0)
            {
                if (Model != null)
                    Model.PageSelections.Clear();
                marqueeList.Clear();
            }

            // Rounded to whole pixels; a canvas width of 684 at scale 1.25 gives 855.
            var scrollSize = new Size((int)(CanvasSize.Width * deviceScale + 0.5), (int)(CanvasSize.Height * deviceScale + 0.5));
            SetAutoScrollMinSize(scrollSize);
        }

        #endregion

        #endregion

        #region PDF Text Selection

        /// <summary>
        /// Converts a selection rectangle into PDF page coordinates.
        /// </summary>
        /// <param name="pdfPage">PDF Page</param>
        /// <param name="pdfPageHolder">PDF Page holder.</param>
        /// <param name="pageRectangle">PDF page rectangle.</param>
        /// <param name="pdfPageSelectionRect">PDF selection rectangle.</param>
        /// <returns>true if the selection rectangle not span</returns>
        private bool PreparePdfPageSelectionRect(PdfPage pdfPage, IPageHolder pdfPageHolder, 
            RectangleF pageRectangle, ref RectangleF pdfPageSelectionRect)
        {
            // Converts a rectangle in page-relative canvas units, still offset by the page
            // position, into the page's PDF space, taking the page rotation into account. Returns
            // true only when the converted rectangle has area; rotations other than 0, 90, 180 and
            // 270 give zero size and false.
            var selectionRectangleNotSpan = false;
            if (null != pdfPage && null != pdfPageHolder)
            {
                // A negative width or height is made positive for the conversion and the flags
                // restore the direction at the end.
                var pdfPageSelectionRectNegX = false;
                if (pdfPageSelectionRect.Width < 0)
                {
                    pdfPageSelectionRectNegX = true;
                    pdfPageSelectionRect.Width = -pdfPageSelectionRect.Width;
                    pdfPageSelectionRect.X -= pdfPageSelectionRect.Width;
                }
                var pdfPageSelectionRectNegY = false;
                if (pdfPageSelectionRect.Height < 0)
                {
                    pdfPageSelectionRectNegY = true;
                    pdfPageSelectionRect.Height = -pdfPageSelectionRect.Height;
                    pdfPageSelectionRect.Y -= pdfPageSelectionRect.Height;
                }
                // Makes the rectangle relative to the page's top-left corner.
                pdfPageSelectionRect.X -= pageRectangle.X;
                pdfPageSelectionRect.Y -= pageRectangle.Y;
                
                var rotation = pdfPageHolder.Rotation;                 
                switch (rotation)
                {
                    // With no rotation only Y is flipped for PDF's upward axis: height 792, y 100
                    // and height 50 give 792 - 100 - 50 = 642.
                    case 0:
                        pdfPageSelectionRect.Y = pageRectangle.Height - pdfPageSelectionRect.Y - pdfPageSelectionRect.Height;
                        break;
                    // With a half turn only X is flipped, since on the Y axis the half turn and
                    // the upward axis cancel.
                    case 180:
                        pdfPageSelectionRect.X = pageRectangle.Width - pdfPageSelectionRect.X - pdfPageSelectionRect.Width;
                        break;
                    // A quarter turn swaps X with Y and width with height, without flipping.
                    case 90:
                        pdfPageSelectionRect = new RectangleF(
                            new PointF(pdfPageSelectionRect.Y, pdfPageSelectionRect.X),
                            new SizeF(pdfPageSelectionRect.Height, pdfPageSelectionRect.Width));
                        break;
                    // Three quarter turns flip both axes and then swap them.
                    case 270:
                        pdfPageSelectionRect.X = pageRectangle.Width - pdfPageSelectionRect.X - pdfPageSelectionRect.Width;
                        pdfPageSelectionRect.Y = pageRectangle.Height - pdfPageSelectionRect.Y - pdfPageSelectionRect.Height;
                        pdfPageSelectionRect = new RectangleF(
                            new PointF(pdfPageSelectionRect.Y, pdfPageSelectionRect.X),
                            new SizeF(pdfPageSelectionRect.Height, pdfPageSelectionRect.Width));
                        break;
                    default:
                        pdfPageSelectionRect.Width =
                        pdfPageSelectionRect.Height = 0;
                        break;
                }
                // Zero or negative size, including the zero size from an unsupported rotation,
                // skips the box offset and the method returns false.
                if (pdfPageSelectionRect.Width > 0 && pdfPageSelectionRect.Height > 0)
                {
                    // Left and right stay; the bottom edge becomes Y and the height turns
                    // negative. Y 642 with height 50 becomes Y 692 with height -50.
                    pdfPageSelectionRect = RectangleF.FromLTRB(
                        pdfPageSelectionRect.Left, pdfPageSelectionRect.Bottom, pdfPageSelectionRect.Right, pdfPageSelectionRect.Top);

                    //GetBox Http://www.adobe.com/devnet/acrobat/pdfs/PDF32000_2008.pdf
                    var cropbox = pdfPage.CropBox;
                    var mediabox = pdfPage.MediaBox;
                    // The same lower-left corner of media box and crop box as in EnsureVisible,
                    // here added, to go from visible-area coordinates to PDF user space.
                    var mediaBoxX = Math.Max(Math.Min(mediabox.Left, mediabox.Right), Math.Min(cropbox.Left, cropbox.Right));
                    var mediaBoxY = Math.Max(Math.Min(mediabox.Top, mediabox.Bottom), Math.Min(cropbox.Top, cropbox.Bottom));

                    var mbOffset = new PointF((float)mediaBoxX, (float)mediaBoxY);
                    pdfPageSelectionRect.Offset(mbOffset);

                    selectionRectangleNotSpan = true;
                }
                // Negates the width and moves X so the rectangle is described from its other edge,
                // restoring the drag direction: X 10 and width 20 become X 30 and width -20.
                if (pdfPageSelectionRectNegX)
                {
                    pdfPageSelectionRect.Width = -pdfPageSelectionRect.Width;
                    pdfPageSelectionRect.X -= pdfPageSelectionRect.Width;
                }
                if (pdfPageSelectionRectNegY)
                {
                    pdfPageSelectionRect.Height = -pdfPageSelectionRect.Height;
                    pdfPageSelectionRect.Y -= pdfPageSelectionRect.Height;
                }
            }
            // The ref rectangle is changed even when false is returned.
            return selectionRectangleNotSpan;
        }

        /// <summary>
        /// Repaints the screen area of the visible page that matches the changed PdfPage, plus a
        /// one-pixel border; only the first match is used.
        /// </summary>
        public void selection_Changed(object sender, SelectionChangedEvent e)
        {
            if (null != e.PdfPage && Model != null)
            {
                using (var visiblePages = Model.GetVisiblePages())
                {
                    // Counts every holder so that it stays a valid visible index for
                    // GetPageRectangle.
                    var visiblePageIndex = 0;
                    foreach (var visiblePage in visiblePages)
                    {
                        var pageHolder = visiblePage as PdfPageHolder;
                        if (pageHolder != null)
                        {
                            PdfPage lPage = null;
                            using (var source = pageHolder.Source)
                            {
                                using (var document = source.Document)
                                {
                                    lPage = document.GetPages()[pageHolder.OriginalIndex];
                                }
                            }
                            if (lPage != null && lPage == e.PdfPage)
                            {                                
                                var rectangle = GetPageRectangle(visiblePageIndex);
                                // Adding Origin turns the page-relative rectangle into canvas
                                // units before the conversion to screen pixels.
                                rectangle.Offset(Origin.X, Origin.Y);
                                rectangle = CanvasToScreen(rectangle);
                                Invalidate(new Rectangle((int)(rectangle.X - 1), (int)(rectangle.Y - 1), (int)(rectangle.Width + 2), (int)(rectangle.Height + 2)));                                
                                break;
                            }
                        }
                        ++visiblePageIndex;
                    }
                }
            }
        }

        /// <summary>
        /// Selects the text.
        /// </summary>
        /// <param name="screenSelectionRect">Selection rectangle.</param>
        /// <param name="selectWithRect">true if selecting with rectangle, false otherwise.</param>
        private void SelectText(Rectangle screenSelectionRect, bool selectWithRect)
        {
            // Two modes: with selectWithRect every PDF page is given its part of the rectangle;
            // otherwise text flows from the drag start to its end across the pages in between.
            // Holding Control adds to the existing selection instead of replacing it.
            if (selectWithRect && Model != null)
            {
                // Drags up or left give negative sizes; they are normalized so the intersection
                // tests work.
                if (screenSelectionRect.Width < 0)
                {
                    screenSelectionRect.Width = -screenSelectionRect.Width;
                    screenSelectionRect.X -= screenSelectionRect.Width;
                }
                if (screenSelectionRect.Height < 0)
                {
                    screenSelectionRect.Height = -screenSelectionRect.Height;
                    screenSelectionRect.Y -= screenSelectionRect.Height;
                }

                //check overlapped
                using (var visiblePages = Model.GetVisiblePages())
                {
                    // The loop walks visible indexes, so holders that are not PDF pages are
                    // skipped but still counted.
                    for (var visiblePageIndex = 0; visiblePageIndex < visiblePages.Count; visiblePageIndex++)
                    {
                        var visiblePage = visiblePages[visiblePageIndex];
                        var pageHolder = visiblePage as PdfPageHolder;
                    
                        if (null != pageHolder)
                        {                            
                            //selection rectangle
                            var pdfPageSelectionRect = ScreenToCanvas(screenSelectionRect);
                            // Removing Origin puts the selection into page-relative canvas units,
                            // the space of the page rectangles.
                            pdfPageSelectionRect.Offset(-Origin.X, -Origin.Y);
                            //page rectangle
                            var pdfPageRectangle = GetPageRectangle(visiblePage, visiblePages);
                            
                            PdfPage currentPdfPage = null;
                            using (var source = pageHolder.Source)
                            {
                                using (var document = source.Document)
                                {
                                    currentPdfPage = document.GetPages()[pageHolder.OriginalIndex];
                                }
                            }

                            //selection does not intersects
                            if (!pdfPageSelectionRect.IntersectsWith(pdfPageRectangle))
                            {
                                // A page outside the rectangle loses its selection unless Control
                                // is held, which keeps selections on other pages.
                                if ((ModifierKeys & Keys.Control) != Keys.Control)
                                {
                                    textSelector.ResetSelection(currentPdfPage, true);
                                }
                                continue;
                            }
                            //just intersect it!
                            pdfPageSelectionRect.Intersect(pdfPageRectangle);

                            //prepare selection rectangle
                            if (PreparePdfPageSelectionRect(currentPdfPage, pageHolder, pdfPageRectangle, ref pdfPageSelectionRect))
                            {
                                //lets start selecting!
                                textSelector.SelectText(currentPdfPage, pdfPageSelectionRect,
                                                        (ModifierKeys & Keys.Control) != Keys.Control,
                                                        selectWithRect, true);
                            }
                        }
                    }
                }
            }
            else if (Model != null)
            {
                //selection rectangle
                var screenPoint = ScreenToCanvas(new RectangleF(screenSelectionRect.X,
                                                                   screenSelectionRect.Y, 1, 1));
                // Drag start and end become 1 by 1 canvas rectangles, so the overlap tests below
                // can be used for points.
                var screenPoint2 =
                    ScreenToCanvas(new RectangleF(
                    (screenSelectionRect.X + screenSelectionRect.Width),
                    (screenSelectionRect.Y + screenSelectionRect.Height)
                    , 1, 1));
                // Both points go into page-relative units to match GetPageRectangle.
                screenPoint.Offset(-Origin.X, -Origin.Y);
                screenPoint2.Offset(-Origin.X, -Origin.Y);

                //check overlapped
                using (var visiblePages = Model.GetVisiblePages())
                {
                    // Finds the first and second visible pages hit by either point, in visible
                    // order, so the start page is the upper one even for a backward drag.
                    var pageIndex = 0;
                    IPageHolder startPageHolder = null;
                    IPageHolder endPageHolder = null;
                    foreach (var currentHolder in visiblePages)
                    {
                        var pageRectangle = GetPageRectangle(pageIndex);
                        // When both points lie on one page, the start is set here and the second
                        // test sets the end to the same holder.
                        var contains1 = pageRectangle.IntersectsWith(screenPoint);
                        if (contains1)
                        {
                            if (null == startPageHolder)
                                startPageHolder = currentHolder;
                            else
                                endPageHolder = currentHolder;
                        }

                        var contains2 = pageRectangle.IntersectsWith(screenPoint2);
                        if (contains2)
                        {
                            if (null == startPageHolder)
                                startPageHolder = currentHolder;
                            else
                                endPageHolder = currentHolder;
                        }

                        // The search stops once both ends are found.
                        if (null != startPageHolder && null != endPageHolder)
                            break;

                        pageIndex++;
                    }
                    // When only one point is on a page, that page is both start and end; when
                    // neither is, both stay null and every page is reset below.
                    startPageHolder = null == startPageHolder ? endPageHolder : startPageHolder;
                    // After this, start and end are both set or both null.
                    endPageHolder = null == endPageHolder ? startPageHolder : endPageHolder;

                    for (var visiblePageIndex = 0; visiblePageIndex < visiblePages.Count; visiblePageIndex++)
                    {
                        var visiblePage = visiblePages[visiblePageIndex];
                        
                        var pageHolder = visiblePage as PdfPageHolder;

                        if (null != pageHolder)
                        {                           
                            PdfPage currentPdfPage = null;
                            using (var source = pageHolder.Source)
                            {
                                using (var document = source.Document)
                                {
                                    currentPdfPage = document.GetPages()[pageHolder.OriginalIndex];
                                }
                            }

                            //selection does not intersects
                            if ((null == startPageHolder && null == endPageHolder) ||
                                (null != startPageHolder && visiblePage != startPageHolder))
                            {
                                // Pages before the start page, and every page once both ends have
                                // been handled, are reset unless Control is held.
                                if ((ModifierKeys & Keys.Control) != Keys.Control)
                                {
                                    textSelector.ResetSelection(currentPdfPage, true);
                                }
                                continue;
                            }

                            //selection rectangle
                            var pdfPageSelectionRect = RectangleF.Empty;
                            var pdfPageRectangle = GetPageRectangle(visiblePageIndex);

                            // Start and end on the same page: the area between the two points,
                            // clipped to that page.
                            if (visiblePage == startPageHolder &&
                                visiblePage == endPageHolder)
                            {
                                //selection rectangle
                                pdfPageSelectionRect =
                                    new RectangleF(
                                        screenPoint.X, screenPoint.Y,
                                        screenPoint2.X - screenPoint.X,
                                        screenPoint2.Y - screenPoint.Y);

                                //normalize rectangle
                                var pdfPageSelectionRectNegX = false;
                                if (pdfPageSelectionRect.Width < 0)
                                {
                                    pdfPageSelectionRectNegX = true;
                                    pdfPageSelectionRect.Width = -pdfPageSelectionRect.Width;
                                    pdfPageSelectionRect.X -= pdfPageSelectionRect.Width;
                                }
                                var pdfPageSelectionRectNegY = false;
                                if (pdfPageSelectionRect.Height < 0)
                                {
                                    pdfPageSelectionRectNegY = true;
                                    pdfPageSelectionRect.Height = -pdfPageSelectionRect.Height;
                                    pdfPageSelectionRect.Y -= pdfPageSelectionRect.Height;
                                }

                                //just intersect it!
                                pdfPageSelectionRect.Intersect(pdfPageRectangle);

                                //back normalize                                
                                if (pdfPageSelectionRectNegX)
                                {
                                    // The intersection needs positive sizes, so the signs are
                                    // restored only afterwards, keeping the drag direction for
                                    // PreparePdfPageSelectionRect.
                                    pdfPageSelectionRect.Width = -pdfPageSelectionRect.Width;
                                    pdfPageSelectionRect.X -= pdfPageSelectionRect.Width;
                                }
                                if (pdfPageSelectionRectNegY)
                                {
                                    pdfPageSelectionRect.Height = -pdfPageSelectionRect.Height;
                                    pdfPageSelectionRect.Y -= pdfPageSelectionRect.Height;
                                }
                                
                                //reset
                                startPageHolder = null;
                                // Clearing both ends makes every following page fall into the
                                // reset branch above.
                                endPageHolder = null;
                            }
                            else
                            {
                                // A page after the start page and before the end page is selected
                                // whole.
                                if (null == startPageHolder && visiblePage != endPageHolder)
                                {
                                    // The whole page rectangle is used, still in page-relative
                                    // canvas units.
                                    pdfPageSelectionRect = pdfPageRectangle;
                                }
                                else if (visiblePage == startPageHolder)
                                {
                                    //is siding bottom?
                                    if (pdfPageRectangle.IntersectsWith(screenPoint))
                                    {
                                        // On the start page the selection runs from whichever
                                        // point lies on it to the page's bottom-right corner; the
                                        // drag start is tried first.
                                        pdfPageSelectionRect =
                                            new RectangleF(
                                                screenPoint.X, screenPoint.Y,
                                                pdfPageRectangle.X + pdfPageRectangle.Width - screenPoint.X,
                                                pdfPageRectangle.Y + pdfPageRectangle.Height - screenPoint.Y);
                                    }
                                    else
                                    {
                                        pdfPageSelectionRect =
                                            new RectangleF(
                                                screenPoint2.X, screenPoint2.Y,
                                                pdfPageRectangle.X + pdfPageRectangle.Width - screenPoint2.X,
                                                pdfPageRectangle.Y + pdfPageRectangle.Height - screenPoint2.Y);
                                    }
                                    // Clearing the start lets the following pages reach the
                                    // whole-page and end-page branches.
                                    startPageHolder = null;
                                }
                                else if (visiblePage == endPageHolder)
                                {
                                    // On the end page the selection runs from the page's top-left
                                    // corner to whichever point lies on it.
                                    if (pdfPageRectangle.IntersectsWith(screenPoint))
                                    {
                                        pdfPageSelectionRect =
                                            new RectangleF(
                                                pdfPageRectangle.X,
                                                pdfPageRectangle.Y,
                                                screenPoint.X - pdfPageRectangle.X,
                                                screenPoint.Y - pdfPageRectangle.Y);
                                    }
                                    else
                                    {
                                        pdfPageSelectionRect =
                                            new RectangleF(
                                                pdfPageRectangle.X,
                                                pdfPageRectangle.Y,
                                                screenPoint2.X - pdfPageRectangle.X,
                                                screenPoint2.Y - pdfPageRectangle.Y);
                                    }
                                    // Clearing the end makes all later pages fall into the reset
                                    // branch.
                                    endPageHolder = null;
                                }
                            }

                            //prepare selection rectangle
                            if (PreparePdfPageSelectionRect(currentPdfPage, pageHolder, pdfPageRectangle,
                                                            ref pdfPageSelectionRect))
                            {
                                // The third argument is true unless Control is held, so a plain
                                // drag replaces the page's selection.
                                textSelector.SelectText(
                                    currentPdfPage, 
                                    pdfPageSelectionRect,
                                    (ModifierKeys & Keys.Control) != Keys.Control,
                                    selectWithRect, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the selected text.
        /// </summary>
        /// <returns>The selected text.</returns>
        public string GetSelectedText()
        {
            // Returns an empty string with no model or nothing selected.
            var returnedText = string.Empty;
            
            if (Model != null)
            {
                using (var visiblePages = Model.GetVisiblePages())
                {
                    foreach (var visiblePage in visiblePages)
                    {
                        var pageHolder = visiblePage as PdfPageHolder;

                        if (null != pageHolder)
                        {                            
                            PdfPage currentPdfPage = null;
                            using (var source = pageHolder.Source)
                            {
                                using (var document = source.Document)
                                {
                                    currentPdfPage = document.GetPages()[pageHolder.OriginalIndex];
                                }
                            }

                            // Pages are read in visible order, so the text follows the order
                            // shown.
                            if (null != currentPdfPage)
                            {
                                string txt = textSelector.GetSelectedText(currentPdfPage);
                                if (txt != string.Empty)
                                {
                                    returnedText += txt;
                                    // Each non-empty part is followed by a newline, the last one
                                    // included: "ab" and "cd" give "ab\ncd\n".
                                    returnedText += "\n";
                                }
                            }
                        }                        
                    }
                }
            }

            return returnedText;
        }

        /// <summary>
        /// Selects the text.
        /// </summary>
        /// <param name="screenSelectionRect">Selection rectangle.</param>
        public void SelectText(Rectangle screenSelectionRect)
        {
            // Selecting ends any running search before the flow selection runs.
            if (textSearcher != null)
                textSearcher.StopSearch();
            SelectText(screenSelectionRect, false);
        }

        /// <summary>
        /// Selects the text with the rectangle.
        /// </summary>
        /// <param name="screenSelectionRect">Selection rectangle.</param>
        public void SelectTextWithRect(Rectangle screenSelectionRect)
        {
            // Same as SelectText, but every page gets its own part of the rectangle.
            if (textSearcher != null)
                textSearcher.StopSearch();
            SelectText(screenSelectionRect, true);
        }

        /// <summary>
        /// Determines whether [is text selection] [the specified screen selection rect].
        /// </summary>
        /// <param name="screenSelectionRect">Selection rectangle.</param>
        /// <returns></returns>
        private bool IsTextSelection(Rectangle screenSelectionRect)
        {
            // True only in Select state without Alt, and only when the first PDF page overlapping
            // the rectangle has selectable text there; holding Alt turns text dragging off.
            var isTextSelection = false;
            if (Model != null && DraggerState == DraggerState.Select &&
                (ModifierKeys & Keys.Alt) != Keys.Alt)
            {
                PdfPage pdfPage = null;
                RectangleF pdfRectangle = RectangleF.Empty;
                //selection rectangle
                using (var visiblePages = Model.GetVisiblePages())
                {
                    // Counts every holder so GetPageRectangle gets the visible index.
                    int pageIndex = 0;
                    foreach (var currentHolder in visiblePages)
                    {
                        var pageHolder = currentHolder as PdfPageHolder;

                        if (null != pageHolder)
                        {
                            //selection rectangle
                            pdfRectangle = ScreenToCanvas(screenSelectionRect);
                            pdfRectangle.Offset(-Origin.X, -Origin.Y);
                            //page rectangle
                            var pdfPageRectangle = GetPageRectangle(pageIndex);
                            //selection does not intersects
                            if (pdfRectangle.IntersectsWith(pdfPageRectangle))
                            {
                                // Clips to the first page hit; the loop ends at that page whatever
                                // the outcome.
                                pdfRectangle.Intersect(pdfPageRectangle);                                
                                
                                using (var source = pageHolder.Source)
                                {
                                    using (var document = source.Document)
                                    {
                                        pdfPage = document.GetPages()[pageHolder.OriginalIndex];
                                    }
                                }

                                // On success pdfRectangle is in the page's PDF space, ready for
                                // CanSelectTextWithRect.
                                if (PreparePdfPageSelectionRect(pdfPage, pageHolder, pdfPageRectangle, ref pdfRectangle))
                                {
                                    //break out the foreach
                                    break;
                                }
                                // When the conversion fails the rectangle is emptied, but pdfPage
                                // stays set, so the text check still runs with an empty rectangle.
                                pdfRectangle = RectangleF.Empty;
                                //break out the foreach
                                break;
                            }
                        }
                        ++pageIndex;
                    }

                    // pdfPage stays null when no PDF page overlaps, and the answer is then false.
                    if (null != pdfPage)
                    {
                        isTextSelection = textSelector.CanSelectTextWithRect(pdfPage, pdfRectangle);
                    }
                }
            }
            return isTextSelection;
        }

        /// <summary>
        /// Sets the current string search by index absolute.
        /// </summary>
        /// <param name="selectedIndex">Selection index.</param>
        /// <returns>true if succesful, false otherwise.</returns>
        public bool SetCurrentFoundTextByIndexAbs(int selectedIndex)
        {
            // Looks up a match by its absolute index and scrolls to it only when it exists.
            PdfPage selectedPdfPage = null;
            RectangleF visibleBound = RectangleF.Empty;
            var isFindString = textSearcher.GetFoundTextByIndexAbs(selectedIndex, ref selectedPdfPage, ref visibleBound);
            // EnsureVisible either centers the match or just repaints it when it is already in
            // view.
            if (isFindString)
                EnsureVisible(selectedPdfPage, visibleBound);
            return isFindString;
        }

        /// <summary>
        /// Sets the next found text.
        /// </summary>
        /// <returns></returns>
        public bool NextFoundText()
        {
            PdfPage selectedPdfPage = null;
            RectangleF visibleBound = RectangleF.Empty;
            // EnsureVisible is called even when nothing was found; a null page makes it do
            // nothing.
            var isFindString = textSearcher.NextFoundText(ref selectedPdfPage, ref visibleBound);
            EnsureVisible(selectedPdfPage, visibleBound);
            return isFindString;
        }

        /// <summary>
        /// Sets the previous found text.
        /// </summary>
        /// <returns></returns>
        public bool PreviousFoundText()
        {
            PdfPage selectedPdfPage = null;
            RectangleF visibleBound = RectangleF.Empty;
            var isFindString = textSearcher.PreviousFoundText(ref selectedPdfPage, ref visibleBound);
            EnsureVisible(selectedPdfPage, visibleBound);
            return isFindString;
        }

        #region Found Message
        
        /// <summary>
        /// Occurs when the search results change.
        /// </summary>
        public event EventHandler<SearchChangedEvent> SearchChanged;

        /// <summary>
        /// Forwards the search change notification of the text searcher.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DordeRo.Pdf.Search.SearchChangedEvent"/> instance containing the event data.</param>
        public void search_Changed(object sender, SearchChangedEvent e)
        {
            // Forwards the searcher's event with this control as the sender.
            if (null != SearchChanged)
                SearchChanged(this, e);
        }
        #endregion

        #endregion

		/// <summary>
		/// obj is cast directly, so anything other than an IPageHoldersCollection throws
		/// InvalidCastException; holders that are not PDF pages are skipped.
		/// </summary>
		private void BuildPageLayouts(object obj)
		{
			foreach (var currentHolder in (IPageHoldersCollection)obj)
			{
				var pageHolder = currentHolder as PdfPageHolder;

				if (null != pageHolder)
				{
					// The lock is taken and released for each page, not for the whole collection.
					using (new ThreadLock())
					{
					    using (var source = pageHolder.Source)
					    {
					        using (var document = source.Document)
					        {
					            // The page is taken by OriginalIndex, the same mapping used
					            // everywhere else in this class.
					            document.GetPages()[pageHolder.OriginalIndex].BuildLayout();
					        }
					    }
					}
				}
			}
		}

		/// <summary>
		/// Mirrors BuildPageLayouts, calling ResetLayout on each PDF page under its own ThreadLock.
		/// </summary>
		private void ResetPageLayouts(object obj)
		{
			foreach (var currentHolder in (IPageHoldersCollection)obj)
			{
				var pageHolder = currentHolder as PdfPageHolder;

				if (null != pageHolder)
				{
					using (new ThreadLock())
					{
                        using (var source = pageHolder.Source)
                        {
                            using (var document = source.Document)
                            {
                                document.GetPages()[pageHolder.OriginalIndex].ResetLayout();
                            }
                        }
					}
				}
			}
		}

        /// <summary>
        /// Sets the automatic scroll minimum size.
        /// </summary>
        /// <param name="size">The size.</param>
        public void SetAutoScrollMinSize(Size size)
        {
            // This must be done on the UI thread.
            if (InvokeRequired)
            {
                // It's on a different thread, so use Invoke.
                Invoke(new MethodSizeArgument(SetAutoScrollMinSize), new object[] { size });
            }
            else
            {
                // It's on the same thread, no need for Invoke.
                AutoScrollMinSize = size;
            }
        }

        /// <summary>
        /// Sets the automatic scroll position.
        /// </summary>
        /// <param name="point">The point.</param>
        public void SetAutoScrollPosition(Point point)
        {
            // This must be done on the UI thread.
            if (InvokeRequired)
            {
                // It's on a different thread, so use Invoke.
                Invoke(new MethodPointArgument(SetAutoScrollPosition), new object[] { point });
            }
            else
            {
                // It's on the same thread, no need for Invoke.
                AutoScrollPosition = point;
                // Raised after every assignment made on the UI thread, including those from
                // CurrentPage, PageLayout and SetCenter; a call from another thread raises it
                // through the Invoke call.
                if (null != PositionChanged)
                    PositionChanged(this, new EventArgs());
            }
        }

        #region Rendering

        #region DrawString
        /// <summary>
        /// Draws the string.
        /// </summary>
        /// <param name="graphics">The graphics.</param>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <param name="emSize">Size of the em.</param>
        /// <param name="text">The text.</param>
        /// <param name="textColor">Color of the text.</param>
        public void DrawString(Graphics graphics, float x, float y,
            float emSize, string text, Color textColor)
        {
            // emSize is taken in points, the Font constructor's default unit.
            var drawFont = new Font("Arial", emSize);
            var drawBrush = new SolidBrush(textColor);
            var drawFormat = new StringFormat();
            graphics.DrawString(text, drawFont, drawBrush, x, y, drawFormat);
            // Font and brush are created for each call and disposed after drawing.
            drawFont.Dispose();
            drawBrush.Dispose();
        }

        #endregion

        /// <summary>
        /// Resets the canvas cache.
        /// </summary>
        private void ResetCanvasCache()
        {
            // Called whenever the model or its pages change, so the next GetPageRectangle asks the
            // model again.
            canvasCache.Clear();
        }

        /// <summary>
        /// Gets the page rectangle.
        /// </summary>
        /// <param name="targetPage">The target page.</param>
        /// <param name="visiblePages">The visible pages.</param>
        /// <returns></returns>
        private RectangleF GetPageRectangle(IPageHolder targetPage, IPageHoldersCollection visiblePages)
		{
			var rectangle = new RectangleF();
			// The cache is keyed by visible index, so the holder is first mapped to its position
			// in visiblePages.
			var targetPageIndex = visiblePages.IndexOf(targetPage);
			
            // A miss falls through to the index overload, which checks the cache again and then
            // fills it.
            if (canvasCache.TryGetValue(targetPageIndex, out rectangle))
			{
				return rectangle;
			}
			return GetPageRectangle(targetPageIndex);
		}

        /// <summary>
        /// Gets the page rectangle.
        /// </summary>
        /// <param name="targetPageIndex">Index of the target page.</param>		
        /// <returns></returns>
        public RectangleF GetPageRectangle(int targetPageIndex)
		{
			// Returns the rectangle in page-relative canvas units and needs a non-null Model on a
			// cache miss.
			var rectangle = new RectangleF();
			if (canvasCache.TryGetValue(targetPageIndex, out rectangle))
			{
				return rectangle;
			}
            // The model computes the rectangle from layout, index and gutter; the result is kept
            // until ResetCanvasCache or a layout change clears it.
            canvasCache[targetPageIndex] = rectangle = this.Model.GetPageRectangle(PageLayout, targetPageIndex, Gutter);
			return rectangle;
		}

        #endregion

        /// <summary>
		/// Determines whether the page at the given index is placed on the left.
		/// </summary>
		/// <param name="targetPageIndex">Index of the page.</param>
		/// <returns><c>true</c> if the page is a left page; otherwise, <c>false</c>.</returns>
		private bool IsLeftPage(int targetPageIndex)
		{
			// In single-page layouts every page counts as a left page.
			if (pageLayout == PageLayout.SinglePage || pageLayout == PageLayout.SinglePageContinuous)
			{
				return true;
			}
			if (pageLayout == PageLayout.TwoUpFacing || pageLayout == PageLayout.TwoUpFacingContinuous)
			{
				// In facing layouts even indexes are left pages: index 0 gives (1 % 2) == 1, true.
				return ((targetPageIndex + 1)%2) == 1;
			}
			// In any other layout odd indexes are left pages, so index 0 stands alone on the right
			// and index 1 starts the first pair.
			return ((targetPageIndex + 1)%2) == 0;
		}

        /// <summary>
        /// Gets the adjacent page.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="visiblePages">The visible pages.</param>
        /// <returns></returns>
        internal IPageHolder GetAdjacentPage(IPageHolder page, IPageHoldersCollection visiblePages)
		{
			// Returns the other page of the pair the page is shown with, or null in single layouts
			// or at the ends of the list.
			var currentIndex = visiblePages.IndexOf(page);
			var nextIndex = currentIndex + 1;
			IPageHolder adjacentPage = null;
			var count = visiblePages.Count;
			switch (PageLayout)
			{
				case PageLayout.TwoUpCoverPage:
				case PageLayout.TwoUpCoverPageContinuous:
				case PageLayout.TwoUpFacing:
				case PageLayout.TwoUpFacingContinuous:
					// A left page pairs with the next index when one exists.
					if (IsLeftPage(currentIndex))
					{
						if (count > nextIndex)
						{
							adjacentPage = visiblePages[nextIndex];
							break;
						}
					}
					else
					{
						// A right page pairs with the previous index; in cover layouts index 0 is
						// a right page with no partner, and index 2 pairs with 1.
						if (nextIndex > 1)
						{
							adjacentPage = visiblePages[nextIndex - 2];
						}
					}
					break;
			}
			return adjacentPage;
		}


		/// <summary>
		/// Makes the page with the given index the current page when it is mostly hidden.
		/// </summary>
		/// <param name="pageIndex">Index of the page.</param>
		public void EnsureVisible(int pageIndex)
		{
            // Does nothing without a model, for an index outside the visible range, or when the
            // index is already current.
            if (Model != null)
            {
                using (var visiblePages = Model.GetVisiblePages())
                {
                    var count = visiblePages.Count;
                    if (count > 0 && pageIndex >= 0 && pageIndex < count && CurrentPage != pageIndex)
                    {
                        var pageRectangle = GetPageRectangle(pageIndex);
                        // The client area is converted to page-relative canvas units to compare
                        // with the page rectangle.
                        var visibleRectangle = new RectangleF(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width, ClientRectangle.Height);
                        visibleRectangle = ScreenToCanvas(visibleRectangle);
                        visibleRectangle.Offset(-Origin.X, -Origin.Y);

                        var invalid = false;
                        if (visibleRectangle.IntersectsWith(pageRectangle))
                        {
                            visibleRectangle.Intersect(pageRectangle);
                            // Percentage of the page area inside the view: a 612 by 792 page with
                            // 612 by 400 visible gives about 50.5.
                            double overLapping = 100d * (visibleRectangle.Width * visibleRectangle.Height) / (pageRectangle.Width * pageRectangle.Height);
                            // Below 60 percent the page counts as hidden.
                            if (overLapping < 60) //Whole page not visible => Update current page
                                invalid = true;
                        }
                        else
                        {
                            invalid = true;
                        }

                        if (invalid)
                        {
                            // The CurrentPage setter scrolls the page's top-left corner to the
                            // view's top-left.
                            CurrentPage = pageIndex;
                        }
                    }
                }
            }
        }

		#region Cursor Handling

        /// <summary>
        /// Event PageView KeyUp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageView_KeyUp(object sender, KeyEventArgs e)
		{
			// Releasing Control changes the zoom and select cursors, so the cursor is refreshed.
			UpdateCursor();
		}

        /// <summary>
        /// Clears the selection.
        /// </summary>
        public void ClearSelection()
        {
            // Clears and raises MarqueeSelected.
            ClearSelection(true);
        }

        /// <summary>
        /// Clears the selection.
        /// </summary>
        /// <param name="withEvent">if set to <c>true</c> [with event].</param>
        public void ClearSelection(bool withEvent)
        {
            // Drops the rubber-band rectangle whether or not any stored rectangles exist.
            Marquee = Rectangle.Empty;

            var selectionCleared = false;
            if (marqueeList != null)
            {
                // Repaint, model page selections and cursor refresh happen only when there were
                // stored rectangles.
                if (marqueeList.Count > 0)
                {
                    selectionCleared = true;
                    marqueeList.Clear();
                    if (null != Model)
                        Model.PageSelections.Clear();
                    Invalidate();
                    UpdateCursor();
                }
            }
            // The event is raised even when nothing was cleared; ClearSelectedPages tells
            // listeners whether anything was.
            if (null != MarqueeSelected && withEvent)
            {
                var args = new MarqueEventArgs(Marquee);
                args.ClearSelectedPages = selectionCleared;
                MarqueeSelected(this, args);
            }
        }

        /// <summary>
        /// Cancels the selection.
        /// </summary>
        private void CancelSelection()
		{
			// Handles Escape: ends the drag, then clears stored rectangles or, if there are none,
			// erases the rubber band.
			if (BusySelecting || marqueeList.Count > 0)
			{
				BusySelecting = false;
				if (marqueeList.Count > 0)
				{
                    // Stored marquee rectangles are only expected in Select state; in any other
                    // state this throws.
                    if (DraggerState != DraggerState.Select)
						throw new InvalidOperationException();
                    ClearSelection();
				}
				else if (Marquee != Rectangle.Empty)
				{
					var marqueeInvalidateRect =
						new Rectangle(Marquee.Location, Marquee.Size);
					// Inflated by 3 pixels so the rectangle's border is repainted too.
					marqueeInvalidateRect.Inflate(3, 3);
					Marquee = Rectangle.Empty;
					Invalidate(marqueeInvalidateRect);
					UpdateCursor();
				}
			}
            // Always raised with ClearSelectedPages true, even when no drag or selection existed.
            if (null != MarqueeSelected)
            {
                var args = new MarqueEventArgs(Marquee);
                args.ClearSelectedPages = true;
                MarqueeSelected(this, args);
            }
		}

        /// <summary>
        /// Processes the CMD key.
        /// </summary>
        /// <param name="msg">The message.</param>
        /// <param name="keyData">The key data.</param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only key presses are handled here; key releases go straight to the base class.
            if ((msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN))
            {
                // Combinations with Control alone go to the base class unchanged.
                if ((keyData & Keys.Modifiers) == Keys.Control)
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }
                else if ((keyData & Keys.Modifiers) == Keys.None && ((keyData & Keys.KeyCode) == Keys.Escape))
                {
                    // Plain Escape cancels the drag or selection and returns true, so the key is
                    // not processed further.
                    CancelSelection();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

		/// <summary>
		/// Event PageView KeyDown
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PageView_KeyDown(object sender, KeyEventArgs e)
		{
			UpdateCursor();
		}

        /// <summary>
        /// Updates the cursor.
        /// </summary>
        private void UpdateCursor()
        {
            // Picks the cursor from DraggerState, BusySelecting and the Control key. States not
            // listed, such as ZoomInPoint and ZoomOutPoint, keep the cursor as it is.
            Cursor newCursor = Cursor;
            switch (DraggerState)
            {
                case DraggerState.None:
                    newCursor = defaultCursor;
                    break;
                case DraggerState.Select:
                    if (BusySelecting == false)
                    {
                        newCursor = defaultCursor;
                    }
                    else if ((ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        // plusCursor is the default cursor, so this branch shows no visible
                        // change.
                        newCursor = plusCursor;
                    }
                    else
                    {
                        newCursor = defaultCursor;
                    }
                    break;
                case DraggerState.Pan:
                    if (BusySelecting == false)
                    {
                        newCursor = openHandCursor;
                    }
                    else
                    {
                        newCursor = closedHandCursor;
                    }
                    break;
                // Control while not dragging shows zoom-out, otherwise zoom-in, matching what a
                // click does in MouseUp.
                case DraggerState.ZoomMarquee:
                    if ((ModifierKeys & Keys.Control) == Keys.Control
                        && BusySelecting == false)
                    {
                        newCursor = zoomOutCursor;
                    }
                    else
                    {
                        newCursor = zoomInCursor;
                    }
                    break;
            }
            // The cursor is assigned only when it changes.
            if (Cursor != newCursor)
            {
                Cursor = newCursor;
            }
        }

        #endregion

        #region Selection

        #region Page Links

        private PointF StartCenter { get; set; }

        /// <summary>
		/// Event PageView MouseDown
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PageView_MouseDown(object sender, MouseEventArgs e)
		{
			// Only the left button starts links, drags and selections.
			if (e.Button == MouseButtons.Left)
			{
                // A click is a link click only while MouseMove has set the link cursor, which it
                // does only for active links under the pointer and without Control held.
                if (Cursor == mickeyMouseCursor)
				{
					var clickedPoint = new PointF(e.X, e.Y);
                    // The first active link whose stored screen rectangle contains the point wins.
                    foreach (var kvp in links)
					{
					    if (kvp.Key.IsActive())
					    {
					        if (kvp.Value.Contains(clickedPoint))
					        {
					            var urlLink = kvp.Key as URILink;
					            if (urlLink != null)
					            {
					                // When IsSafe is false, the link is not opened and only a
					                // sound plays.
					                if (urlLink.IsSafe)
					                {
					                    try
					                    {
					                        // Opens the URI through the shell; a Win32Exception
					                        // from it plays a sound.
					                        Process.Start(urlLink.URI);
					                    }
					                    catch (Win32Exception)
					                    {
					                        SystemSounds.Hand.Play();                                
					                    }
					                }
					                else
					                {
					                    SystemSounds.Exclamation.Play();
					                }
					            }
					            var shinyLink = kvp.Key as GoToLink;
					            if (shinyLink != null)
					            {
					                var index = shinyLink.Index;
					                // The target index is checked against Model.PageCount and then
					                // passed to EnsureVisible, which uses visible indexes.
					                if (index >= 0 && index < Model.PageCount)
					                {
					                    EnsureVisible(index);
					                }
					                else
					                {
					                    SystemSounds.Exclamation.Play();
					                }
					            }
					            UpdateCursor();
					            // A link click ends here, so no drag starts.
					            return;
					        }
					    }
					}
				}				

				#region Text Selection
                // Outside Select mode, or without Control, the click first clears the text
                // selection and the stored rectangles; Control in Select mode keeps both so the
                // drag adds to them.
                if (DraggerState != DraggerState.Select ||
                    (ModifierKeys & Keys.Control) != Keys.Control)
				{
                    // An empty rectangle goes through flow selection, which resets every page's
                    // selection while Control is not held.
                    SelectText(new Rectangle());
					ClearSelection();
				}
				// Stored in canvas units; panning resets it after each move.
				SelectionStart = new Point(e.X, e.Y);

                // A 1 by 1 rubber band at the press point.
                Marquee = new Rectangle(e.X, e.Y, 1, 1);
                // Panning starts from the last painted view center with PageMargin removed,
                // matching what SetCenter expects.
                newCenter = ViewCenter;
                newCenter.X -= PageMargin;
                newCenter.Y -= PageMargin;
			    // BusySelecting stays true until MouseUp, and MouseMove, UpdateCursor and MouseUp
			    // branch on it.
			    BusySelecting = true;
				#endregion
			}
		}

        /// <summary>
		/// Event PageView MouseMove
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PageView_MouseMove(object sender, MouseEventArgs e)
		{
            // While the button is held after a MouseDown, the rubber band follows the pointer and
            // the state decides what the drag does.
            if (BusySelecting == true)
			{
				// Old bounds are kept so the repaint covers the union of the old and new
				// rectangles, erasing what the old one left.
				var oldLocation = Marquee.Location;
				var oldBottomRight = new Point(Marquee.Right, Marquee.Bottom);

				// Normalizes start and pointer into a rectangle that can go in any direction.
				var left = SelectionStart.X < e.X ? SelectionStart.X : e.X;
				var top = SelectionStart.Y < e.Y ? SelectionStart.Y : e.Y;
				var right = SelectionStart.X > e.X ? SelectionStart.X : e.X;
				var bottom = SelectionStart.Y > e.Y ? SelectionStart.Y : e.Y;

				
				// The +1 makes a drag with no movement still cover one pixel.
				Marquee = new Rectangle(left, top, right - left + 1, bottom - top + 1);
                
                #region Selection Rectangle Rendering
				//Invalidate the proper area.
				if (oldLocation.X < left)
					left = oldLocation.X;
				if (oldLocation.Y < top)
					top = oldLocation.Y;
				if (oldBottomRight.X > right)
					right = oldBottomRight.X;
				if (oldBottomRight.Y > bottom)
					bottom = oldBottomRight.Y;
                #endregion                

                // Starts from the default cursor; each state below overrides it.
                var newCursor = defaultCursor;

                switch (DraggerState)
                {
                    case DraggerState.Pan:

                        // Panning shows the closed hand and scrolls the view.
                        newCursor = closedHandCursor;
                        // Screen pixels moved since the last pan step.
                        var distDelta = new SizeF(
                            e.X - SelectionStart.X,
                            e.Y - SelectionStart.Y);

                        if (0 != distDelta.Width ||
                            0 != distDelta.Height)
                        {
                            // Converted to canvas units and subtracted, so the content follows the
                            // pointer: 30 pixels right at scale 1.5 moves the center 20 units
                            // left.
                            distDelta = ScreenToCanvas(distDelta);
                            newCenter.X -= distDelta.Width;
                            newCenter.Y -= distDelta.Height;
                            SetCenter(newCenter);
                            // The new start is taken after scrolling, so the next delta is
                            // measured from here.
                            SelectionStart = new Point(e.X, e.Y);
                        }
                        break;

                    case DraggerState.ZoomInPoint:
                        // Point zoom only redraws the rubber band; the zoom itself happens through
                        // MarqueeSelected on release.
                        newCursor = zoomInCursor;
                        var invalidateRectangleInPoint = new Rectangle(left, top, right - left + 1, bottom - top + 1);
                        invalidateRectangleInPoint.Inflate(3, 3);
                        Invalidate(invalidateRectangleInPoint);
                        break;
                        
                    case DraggerState.ZoomOutPoint:
                        newCursor = zoomOutCursor;
                        var invalidateRectangleOutPoint = new Rectangle(left, top, right - left + 1, bottom - top + 1);
                        invalidateRectangleOutPoint.Inflate(3, 3);
                        Invalidate(invalidateRectangleOutPoint);
                        break;

                    case DraggerState.ZoomMarquee:
                        newCursor = zoomInCursor;
                        var invalidateRectangleMarquee = new Rectangle(left, top, right - left + 1, bottom - top + 1);
                        invalidateRectangleMarquee.Inflate(3, 3);
                        Invalidate(invalidateRectangleMarquee);
                        break;

                    default:
                    {
                        // A 3 by 3 hit test at the drag start decides: text there means flow
                        // selection with the I-beam, otherwise rectangle selection with the rubber
                        // band.
                        var startHitTest = new Rectangle(SelectionStart.X, SelectionStart.Y, 3, 3);
                        var selectRect = new Rectangle(
                            SelectionStart.X,
                            SelectionStart.Y,
                            e.X - SelectionStart.X, e.Y - SelectionStart.Y);
                        // SelectText and SelectTextWithRect normalize the negative sizes that
                        // upward or leftward drags produce.
                        if (IsTextSelection(startHitTest))
                        {
                            newCursor = Cursors.IBeam;
                            SelectText(selectRect);
                            // A text drag drops stored marquee rectangles, so they are not drawn
                            // over the text selection.
                            marqueeList.Clear();
                        }
                        else
                        {
                            newCursor = defaultCursor;
                            SelectTextWithRect(selectRect);
                        }
                        // The rubber band is repainted in both cases; OnPaint draws it only when
                        // the drag did not start on text.
                        var invalidateRectangle = new Rectangle(left, top, right - left + 1, bottom - top + 1);
                        invalidateRectangle.Inflate(3, 3);
                        Invalidate(invalidateRectangle);
                    }
                    break;
                }
                // The cursor is assigned only when it differs.
                if (newCursor != Cursor)
                {
                    Cursor = newCursor;                    
                }
			}
			else if (e.Button == MouseButtons.None)
			{
				// With no button held, only the cursor and link tooltip are updated.
				var newCursor = defaultCursor;

				switch (DraggerState)
				{
					case DraggerState.Pan:
						newCursor = openHandCursor;
						break;

                    case DraggerState.ZoomInPoint:
						newCursor = zoomInCursor;
						break;

                    case DraggerState.ZoomOutPoint:
						newCursor = zoomOutCursor;
						break;

                    case DraggerState.ZoomMarquee:
						// In marquee zoom, Control turns the hint to zoom-out.
						newCursor = (ModifierKeys & Keys.Control) == Keys.Control ? zoomOutCursor : zoomInCursor;
						break;

					default:
						var hitTest = new Rectangle(e.X, e.Y, 3, 3);
						// Outside Select, IsTextSelection is false, so the default cursor is used.
						newCursor = IsTextSelection(hitTest) ? Cursors.IBeam : defaultCursor;
						break;
				}

				// Links are ignored while Control is held.
				if((ModifierKeys & Keys.Control) != Keys.Control && links.Count > 0)
				{
					var clickedPoint = new PointF(e.X, e.Y);
					string tip = string.Empty;
                    foreach (var kvp in links)
					{
					    if (kvp.Key.IsActive())
					    {
					        if (kvp.Value.Contains(clickedPoint))
					        {
					            // Link rectangles are in screen pixels, like the mouse point, so
					            // no conversion is needed.
					            newCursor = mickeyMouseCursor;
					            tip = kvp.Key.Text;
					            break;
					        }
					    }
					}

					// The tooltip only shows when the cursor first switches to the link cursor,
					// not on each move over the same link.
					if (newCursor != Cursor && newCursor == mickeyMouseCursor && ! string.IsNullOrEmpty(tip))
					{
						var toolTipPosition =
							new Point(e.X + SystemInformation.CursorSize.Width/2,
							          e.Y + SystemInformation.CursorSize.Height/2);
						// Shown for 2000 ms, offset by half the cursor size so it does not cover
						// the pointer.
						toolTip.Show(tip, this, toolTipPosition, 2000);
					}
				}

				if (newCursor != Cursor)
				{
					Cursor = newCursor;
				}
			}
		}

        /// <summary>
        /// Event PageView MouseUp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageView_MouseUp(object sender, MouseEventArgs e)
		{
			// Only a release that ends a drag begun by MouseDown does anything.
			if (BusySelecting == true)
			{
				// After panning the open hand returns.
				if (DraggerState == DraggerState.Pan && Cursor != openHandCursor)
				{
					Cursor = openHandCursor;
				}
				var rect = new Rectangle(Marquee.Location, Marquee.Size);
				var rectTrue = new Rectangle(Marquee.Location, Marquee.Size);
				// The rubber band is emptied and the drag ended before the repaint, so OnPaint no
				// longer draws it.
				Marquee = Rectangle.Empty;
				BusySelecting = false;
				rect.Inflate(3, 3);
				Invalidate(rect);
                //HIGH COMPUTATION!!
                if ((rectTrue.Width > 4 && rectTrue.Height > 4) ||
                    (DraggerState == DraggerState.ZoomMarquee &&
                     rectTrue.Width <= 4 && rectTrue.Height <= 4))
                {
                    // Only drags larger than 4 pixels both ways count, plus clicks of at most 4 by
                    // 4 in ZoomMarquee; a 10 by 3 drag counts as neither. A drag that began on
                    // text reports no marquee, and a handler must be attached.
                    var pointHitTest = new Rectangle(SelectionStart.X, SelectionStart.Y, 3, 3);
                    if (!IsTextSelection(pointHitTest) && null != MarqueeSelected)
                    {
                        var selectionRect = new RectangleF(rectTrue.Location, rectTrue.Size);
                        selectionRect = ScreenToCanvas(selectionRect);
                        // Uses the origin from the last paint to make the rectangle page-relative.
                        selectionRect.Offset(-originX, -originY);
                        if (rectTrue.Width <= 4 && rectTrue.Height <= 4 &&
                            DraggerState == DraggerState.ZoomMarquee)
                        {
                            // A click in ZoomMarquee switches DraggerState for good: Control gives
                            // ZoomOutPoint, otherwise ZoomInPoint; leaving Select this way also
                            // clears the selection.
                            if ((ModifierKeys & Keys.Control) == Keys.Control)
                            {
                                DraggerState = DraggerState.ZoomOutPoint;
                            }
                            else
                            {
                                DraggerState = DraggerState.ZoomInPoint;
                            }
                            // The click is collapsed to a 1 by 1 rectangle at its center.
                            selectionRect = new RectangleF(
                                (selectionRect.Left + selectionRect.Right) / 2,
                                (selectionRect.Top + selectionRect.Bottom) / 2,
                                1, 1);
                        }
                        lastCanvasMarquee = selectionRect;
                        var args = new MarqueEventArgs(selectionRect);
                        // In Select mode the rectangle is kept and every page is matched against
                        // all stored rectangles, not just the new one.
                        if (DraggerState == DraggerState.Select)
                        {//Get Intersect page from marquee!
                            marqueeList.Add(selectionRect);
                            Invalidate(rect);
                            if (null != Model)
                            {
                                using (var visiblePages = Model.GetVisiblePages())
                                {
                                    var pageIndex = 0;
                                    foreach (var visiblePage in visiblePages)
                                    {
                                        // Visible indexes are used, counting every holder.
                                        var pageRectangle = GetPageRectangle(pageIndex);                      
                                        foreach (var rectFromMarquee in marqueeList)
                                        {
                                            if (rectFromMarquee.IntersectsWith(pageRectangle))
                                            {                                            
                                                var pageMarquee = new RectangleF(pageRectangle.Location, pageRectangle.Size);
                                                pageMarquee.Intersect(rectFromMarquee);
                                                // Each overlap is moved into the page's own
                                                // coordinates: a page at (36, 900) and a selection
                                                // (100, 950, 50, 20) give (64, 50, 50, 20).
                                                pageMarquee.Offset(-pageRectangle.Location.X, -pageRectangle.Location.Y);
                                                args.AddPageSelection(new PageSelection(visiblePage,pageMarquee));
                                            }
                                        }
                                        ++pageIndex;
                                    }
                                }
                            }
                        }                        
                        // Panning never reports a marquee.
                        if (DraggerState != DraggerState.Pan)
                        {
                            // True whenever stored rectangles exist, which only happens in Select
                            // mode.
                            args.ClearSelectedPages = marqueeList.Count > 0;
                            MarqueeSelected(this, args);
                        }                        
                    }
                }
            }
		}

        #endregion

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Resize"></see> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"></see> that contains the event data.</param>
        protected override void OnResize(EventArgs e)
        {
			// Reapplies the magnification before the base raises Resize, so fit modes follow the
			// new size and handlers see the new scale.
			PageMagnification = pageMagnification;
			base.OnResize(e);
        }

        #region Coordinate Transformations

        /// <summary>
        /// Offset from page-relative to canvas units, valid after the TweakOrigin call at the start
        /// of OnPaint; code adds it before converting to screen and subtracts it after converting
        /// from screen.
        /// </summary>
        public PointF Origin
        {
            get { return new PointF(originX, originY); }
        }

        /// <summary>
		/// Recalculates the canvas origin so that the pages are centered.
		/// </summary>
		private void TweakOrigin()
		{
			// The origin starts at PageMargin and is only moved horizontally; there is no vertical
			// centering.
			originX = PageMargin;
			originY = PageMargin;
			var width = Width / DeviceScale;
			// A view wider than the canvas centers the pages: Width 1000 at scale 1 with a 684
			// wide canvas gives 36 + 158 = 194.
			if (width > CanvasSize.Width)
			{
				originX += (width - CanvasSize.Width) / 2;
			}
			if (VScroll)
			{
				// Integer division first: a 17 pixel bar gives 8, so 194 becomes 186 at scale 1.
				originX -= SystemInformation.VerticalScrollBarWidth / 2 / DeviceScale;
			}
		}

        /// <summary>
        /// Converts a screen point to canvas coordinates.
        /// </summary>
        /// <param name="screen">The screen point.</param>
        /// <returns>The canvas point.</returns>
        internal PointF ScreenToCanvas(PointF screen)
		{
			// DisplayRectangle's location is the negative scroll offset, so subtracting it adds
			// the scroll: screen Y 150, scrolled 300 down at scale 1.5, gives (150 + 300) / 1.5 =
			// 300. Origin is not removed here.
			var x = screen.X - DisplayRectangle.X;
			var y = screen.Y - DisplayRectangle.Y;
			var canvasX = x / DeviceScale;
			var canvasY = y / DeviceScale;
			return new PointF(canvasX, canvasY);
		}

        /// <summary>
        /// Converts a screen size to canvas coordinates.
        /// </summary>
        /// <param name="sizeF">The screen size.</param>
        /// <returns>The canvas size.</returns>
        private SizeF ScreenToCanvas(SizeF sizeF)
        {
			// Sizes are only scaled, never offset.
			var width = sizeF.Width / DeviceScale;
			var height = sizeF.Height / DeviceScale;
			return new SizeF(width, height);
		}

        /// <summary>
        /// Converts a screen rectangle to canvas coordinates.
        /// </summary>
        /// <param name="rect">The screen rectangle.</param>
        /// <returns>The canvas rectangle.</returns>
        private RectangleF ScreenToCanvas(RectangleF rect)
		{
			// Location and size are converted separately, so negative sizes keep their sign.
			var p1 = ScreenToCanvas(rect.Location);
			var size = ScreenToCanvas(rect.Size);
			return new RectangleF(p1, size);
		}

        /// <summary>
        /// Converts a canvas point to screen coordinates.
        /// </summary>
        /// <param name="canvas">The canvas point.</param>
        /// <returns>The screen point.</returns>
        internal PointF CanvasToScreen(PointF canvas)
		{
			// Inverse of ScreenToCanvas: scale, then add the DisplayRectangle offset.
			var x = canvas.X * DeviceScale;
			var y = canvas.Y * DeviceScale;
			var screenX = x + DisplayRectangle.X;
			var screenY = y + DisplayRectangle.Y;
			return new PointF(screenX, screenY);
		}

        /// <summary>
        /// Converts a canvas size to screen coordinates.
        /// </summary>
        /// <param name="sizeF">The canvas size.</param>
        /// <returns>The screen size.</returns>
        private SizeF CanvasToScreen(SizeF sizeF)
        {
			// Sizes are only scaled, never offset.
			var width = sizeF.Width * DeviceScale;
			var height = sizeF.Height * DeviceScale;
			return new SizeF(width, height);
		}

        /// <summary>
        /// Converts a canvas rectangle to screen coordinates.
        /// </summary>
        /// <param name="rect">The canvas rectangle.</param>
        /// <returns>The screen rectangle.</returns>
        internal RectangleF CanvasToScreen(RectangleF rect)
		{
			// Inverse of the rectangle overload of ScreenToCanvas.
			var p1 = CanvasToScreen(rect.Location);
			var size = CanvasToScreen(rect.Size);
			return new RectangleF(p1, size);
		}

        #endregion

        /// <summary>
        /// Suppresses the default background painting.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.PaintEventArgs"></see> that contains the event data.</param>
        protected override void OnPaintBackground(PaintEventArgs e)
        { }

        #region Rendering

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Paint"></see> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.PaintEventArgs"></see> that contains the event data.</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// The origin must be current before any of the conversions below.
			TweakOrigin();
			// ViewCenter is the canvas point under the control's middle, with Origin still
			// included.
			var screenCenterInPageClient = new PointF(Width/2, Height/2);
			screenCenterInPageClient = ScreenToCanvas(screenCenterInPageClient);
            ViewCenter = screenCenterInPageClient;
			// Without a nearer page found, currentPage stays as it is.
			var nearestPageIndex = currentPage;

		    if (null == Model)
		    {
                // With no model the background is painted and there is nothing else to draw.
                base.OnPaintBackground(e);
		    }
            else
            {
			    // The region starts as the whole clip; page areas are removed so only the gaps get
			    // the background color.
			    using(var exclusionRegion = new Region(e.ClipRectangle))
			    {
				    var clip =
					    new RectangleF(e.ClipRectangle.X, e.ClipRectangle.Y,
					     		       e.ClipRectangle.Width, e.ClipRectangle.Height);
				    // The clip in page-relative canvas units, to compare with the page rectangles.
				    clip = ScreenToCanvas(clip);
				    clip.Offset(-Origin.X, -Origin.Y);
				    var nearest = 1e9f;
			
				    using (var visiblePages = Model.GetVisiblePages())
				    {
				        #region links Cleanup
				        // Links are collected fresh on each paint; the redraw below fills in their
				        // screen rectangles.
				        links.Clear();
				        var clientReactangle = ScreenToCanvas(ClientRectangle);
				        
                        #endregion
				        
                        var PageIndex = 0;
                        for (var ix = 0; ix < visiblePages.Count; ix++)
				        {
				            //Calculate page rectangle!
				            var pageRectangle = GetPageRectangle(ix);

				            #region Clip Precalculation

				            // The part of the page inside the clip is removed from the background
				            // region, in screen pixels.
				            if (clip.IntersectsWith(pageRectangle))
				            {
				                var clipWithinPage = new RectangleF(pageRectangle.Location, pageRectangle.Size);
				                clipWithinPage.Intersect(clip);
				                clipWithinPage.Offset(Origin.X, Origin.Y);
				                clipWithinPage = CanvasToScreen(clipWithinPage);
				                exclusionRegion.Exclude(clipWithinPage);
				            }
                            #endregion

                            #region links CleanupAndAdd
                            // Every link of a page overlapping the client area is added with an
                            // Empty rectangle until it is drawn.
                            if (clientReactangle.IntersectsWith(pageRectangle))
					        {
					            // The holder is disposed once its links are read.
					            using(var pageHolder = visiblePages[ix] as PdfPageHolder)
					            {
					                if (null != (pageHolder))
					                {
					                    for (int i = 0,count = pageHolder.LinkCount; i < count; i++)
					                    {
					                        links.Add(pageHolder.GetLink(i),RectangleF.Empty);
					                    }
					                }
					            }
					        }
                            #endregion

                            #region UpdateCurrentPage

                            // Adding the origin puts the page center in the same space as the view
                            // center.
                            pageRectangle.Offset(originX, originY);
				            var center = pageRectangle.Location;
				            center.X += pageRectangle.Width/2;
				            center.Y += pageRectangle.Height/2;
				            // Squared distance from the page center to the view center shifted by
				            // 10 units on both axes; the smallest wins.
				            var dist =
				                (center.X - (screenCenterInPageClient.X - 10))*(center.X - (screenCenterInPageClient.X - 10)) +
				                (center.Y - (screenCenterInPageClient.Y - 10))*(center.Y - (screenCenterInPageClient.Y - 10));
				            if (dist < nearest)
				            {
				                nearest = dist;
				                nearestPageIndex = PageIndex;
				            }
				            
				            #endregion     
				            
				            ++PageIndex;
					    }				        

				        #region Exclusion
				        // Gaps are filled with BackColor under a temporary clip, and the old clip
				        // is put back afterwards.
				        if (!exclusionRegion.IsEmpty(e.Graphics))
				        {
				            var clippedRegion = e.Graphics.Clip;
				            e.Graphics.Clip = exclusionRegion;
				            using (Brush brush = new SolidBrush(BackColor))
				            {
				                e.Graphics.FillRectangle(brush, e.ClipRectangle);
				            }
				            e.Graphics.Clip = clippedRegion;
				        }
                        #endregion

                        #region Draw Matrix

				        // Canvas to screen: Translate prepends, so p maps to (p + scroll / scale)
				        // * scale. At scale 1.5 with a scroll of -300, canvas Y 400 lands at
				        // screen Y 300.
				        var matriks = new Matrix(deviceScale, 0, 0, deviceScale, 0, 0);
				        matriks.Translate(AutoScrollPosition.X / deviceScale, AutoScrollPosition.Y / deviceScale);
				        e.Graphics.Transform = matriks;
                        #endregion

                        var clientRectangle = new RectangleF(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width, ClientRectangle.Height);
				        clientRectangle = ScreenToCanvas(clientRectangle);
				        clientRectangle.Offset(-Origin.X, -Origin.Y);

                        // The lock is held while all pages are drawn.
                        using (new ThreadLock())
				        {
                            #region PdfDocument Drawing
				            
				            for (PageIndex = 0; PageIndex < visiblePages.Count; PageIndex++)
				            {
				                var pageRectangle = GetPageRectangle(PageIndex);
				                var originalPageRectangle = pageRectangle;
				                // Pages outside the clip are not drawn at all.
				                if (clip.IntersectsWith(pageRectangle))
				                {                                    
				                    using (var visiblePage = visiblePages[PageIndex])
				                    {
				                        // Page position in canvas units, as DrawPageDC expects.
				                        pageRectangle.Offset(originX, originY);

				                        #region Transformation of clipped rectangle
				                        
                                        // The part of the page to repaint, moved into canvas units
                                        // and then into screen pixels.
                                        originalPageRectangle.Intersect(clip);
				                        originalPageRectangle.Offset(Origin.X, Origin.Y);
				                        originalPageRectangle = CanvasToScreen(originalPageRectangle);
                                        #region PdfDocument Drawing

                                        DrawPageDC(e.Graphics, pageRectangle, visiblePage, originalPageRectangle);
                                        #endregion                                       
				                        #endregion
				                    }
				                }
				            }
                            #endregion				            
                        }

                        #region links Redraw
                        
                        // Links are drawn in screen pixels, so the transform is set to identity
                        // for them and restored afterwards.
                        if (links.Count != 0)
						{
							var originalMatriks = e.Graphics.Transform;
							e.Graphics.Transform = new Matrix();
							var clientReactangle2 = new RectangleF(ClientRectangle.X, ClientRectangle.Y, ClientRectangle.Width, ClientRectangle.Height);
                            // A copy of the keys lets the loop store rectangles into links without
                            // enumerating the dictionary it changes.
                            var links2 = new List<Annotation>(links.Keys);
                            foreach (var link in links2)
							{
							    if (link.IsActive())
							    {
							        using (var iHolder = link.IPageHolder)
							        {
							            // The page rectangle is found through the link's own
							            // holder and moved into canvas units.
							            var pgReactangle = GetPageRectangle(iHolder, visiblePages);
							            pgReactangle.Offset(originX, originY);
							            var lnkReactangle = link.GetCanvasRectangle(pgReactangle);
							            var lnkScreenRectangle = CanvasToScreen(lnkReactangle);
							            if (clientReactangle2.IntersectsWith(lnkScreenRectangle))
							            {
							                // Links are drawn through a device context, which is
							                // released right after each link.
							                var pageHandle = e.Graphics.GetHdc();
							                link.Draw(pageHandle, lnkScreenRectangle);
							                e.Graphics.ReleaseHdc(pageHandle);
							                // The stored rectangle is clipped to the client area,
							                // so hit testing ignores parts scrolled out of view.
							                lnkScreenRectangle.Intersect(clientReactangle2);
                                            links[link] = lnkScreenRectangle;
							            }
							        }
							    }
							}
                            e.Graphics.Transform = originalMatriks;
						}

                        #endregion

				    }
			    }
            }

			#region Selection Redraw
			// Stored rectangles are drawn with the canvas transform set above; DrawCanvasSelection
			// adds the origin.
			foreach (var selectedArea in marqueeList)
			{
				DrawCanvasSelection(e,selectedArea,false);
			}
            // The live rubber band is drawn unless the drag started on text or is a pan.
            if (Marquee != Rectangle.Empty)
            {
                var startHitTest = new Rectangle(SelectionStart.X, SelectionStart.Y, 3, 3);
                if (!IsTextSelection(startHitTest) &&
                    DraggerState != DraggerState.Pan)
                {                    
                    DrawSelection(e);
                }
            }
            #endregion

            // Paint handlers run after all drawing.
            base.OnPaint(e);
            // currentPage follows the nearest page without scrolling, and the change is reported.
            if (nearestPageIndex != CurrentPage)
            {
                currentPage = nearestPageIndex;
                if (null != PagesChanged)
                    PagesChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Draw PageDC
        /// </summary>
        /// <param name="graphics">The graphics.</param>
        /// <param name="pageRectangle">The page rectangle.</param>
        /// <param name="pageHolder">The page holder.</param>
        /// <param name="pageInvalidateRectangle">The page invalidate rectangle.</param>        
        private Bitmap bitmapCache = null;
        /// <summary>
        /// Offscreen bitmap and its Graphics, reused across paints; it grows to fit the largest
        /// repaint area and never shrinks.
        /// </summary>
        private Graphics bitmapGraphicsCache = null;
        /// <summary>
        /// Renders the page's repaint area into the cached bitmap at its top-left corner and copies
        /// that part onto the screen in one DrawImage.
        /// </summary>
        private void DrawPageDC(Graphics graphics, RectangleF pageRectangle, IPageHolder pageHolder,
           RectangleF pageInvalidateRectangle)
        {
            // A new bitmap is made only when the current one is missing or too small.
            if (null == bitmapCache
                ||
                bitmapCache.Width < pageInvalidateRectangle.Width
                ||
                bitmapCache.Height < pageInvalidateRectangle.Height
                )
            {
                // The +1 covers the fractional part truncated by the cast.
                int newWidth = (int)pageInvalidateRectangle.Width + 1;
                int newHeight = (int)pageInvalidateRectangle.Height + 1;
                if (null != bitmapCache)
                {
                    // The new bitmap is at least as large as the old one in both directions.
                    newWidth = Math.Max(newWidth, bitmapCache.Width);
                    newHeight = Math.Max(newHeight, bitmapCache.Height);
                    bitmapCache.Dispose();
                }

                if(null != bitmapGraphicsCache)
                    bitmapGraphicsCache.Dispose();

                // A 24-bit RGB bitmap with no alpha channel.
                bitmapCache = new Bitmap(newWidth, newHeight, PixelFormat.Format24bppRgb);
                bitmapGraphicsCache = Graphics.FromImage(bitmapCache);
            }

            if (null != bitmapCache)
            {
                // Shifts the drawing so the repaint area's top-left lands at pixel (0,0) of the
                // bitmap.
                var applyMatrix = new Matrix(1, 0, 0, 1, -pageInvalidateRectangle.X, -pageInvalidateRectangle.Y);
                RectangleF tempPageInvalidateRectangle = new RectangleF(0, 0, pageInvalidateRectangle.Width, pageInvalidateRectangle.Height);

                DrawPageDC(bitmapGraphicsCache, pageRectangle, pageHolder,
                          tempPageInvalidateRectangle, applyMatrix);
                
                var currentMatrix = graphics.Transform;
                // Identity transform so the bitmap is placed in screen pixels.
                graphics.Transform = new Matrix();

                var invalidateRectangle = new RectangleF(pageInvalidateRectangle.X,
                                                         pageInvalidateRectangle.Y,
                                                         pageInvalidateRectangle.Width,
                                                         pageInvalidateRectangle.Height);
                // Only the used part of the bitmap is copied, to the same screen rectangle.
                graphics.DrawImage(bitmapCache,
                                   invalidateRectangle,
                                   tempPageInvalidateRectangle,
                                   GraphicsUnit.Pixel);

                // Restores the canvas transform for the drawing that follows.
                graphics.Transform = currentMatrix;
            }
            else
            {
                DrawPageDC(graphics, pageRectangle, pageHolder,
                          pageInvalidateRectangle,
                          new Matrix());
            }            
        }

        /// <summary>
        /// Draws PageDC
        /// </summary>
        /// <param name="graphics">The graphics.</param>
        /// <param name="pageRectangle">The page rectangle.</param>
        /// <param name="pageHolder">The page holder.</param>
        /// <param name="pageInvalidateRectangle">The page invalidate rectangle.</param>
        /// <param name="applyMatrix">Apply Matrix</param>        
        private void DrawPageDC(Graphics graphics, RectangleF pageRectangle, IPageHolder pageHolder,
           RectangleF pageInvalidateRectangle, Matrix applyMatrix)
        { 
            // Page-local to screen: scale 2, scroll (0,-400) and a page at (36,100) map page point
            // (10,10) to ((10 + 0 + 36) * 2, (10 - 200 + 100) * 2) = (92, -180).
            var matriks = new Matrix(deviceScale, 0, 0, deviceScale, 0, 0);
            matriks.Translate(AutoScrollPosition.X / deviceScale + pageRectangle.Location.X, AutoScrollPosition.Y / deviceScale + pageRectangle.Location.Y);
            PdfPageDrawing.DrawPage(graphics, pageRectangle, pageHolder,
                pageInvalidateRectangle, matriks, applyMatrix);                
        }
                
        /// <summary>
        /// Draws the selection.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs">PaintEventArgs</see> that contains the event data.</param>
        protected virtual void DrawSelection(PaintEventArgs e)
		{
            // The rubber band is converted back to canvas units because the paint transform maps
            // canvas to screen.
            var selectedArea = ScreenToCanvas(Marquee);
            
            // A fill with 128 alpha keeps the content visible under the rectangle.
            using (var brush = new SolidBrush(Color.FromArgb(128, Color.FromArgb(204, 224, 236))))
            {
                e.Graphics.FillRectangle(brush, selectedArea);
            }

            // A pen width of 0 draws one pixel wide whatever the transform.
            using (var hilitePen = new Pen(Color.FromArgb(153, 193, 217), 0))
			{
				e.Graphics.DrawRectangle(hilitePen, 
					selectedArea.X, selectedArea.Y,
					selectedArea.Width, selectedArea.Height);
			}
		}

        /// <summary>
        /// Draws the canvas selection.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs">PaintEventArgs</see> that contains the event data.</param>
        /// <param name="selectedArea">The selected area.</param>
        /// <param name="testing">if set to <c>true</c> [testing].</param>
        private void DrawCanvasSelection(PaintEventArgs e, RectangleF selectedArea, bool testing)
		{
			// Stored rectangles are page-relative, so Origin is added to reach canvas units.
			RectangleF invalidate = new RectangleF(selectedArea.Location, selectedArea.Size);
			invalidate.Offset(Origin);
			// OnPaint always passes false; true draws only a red outline.
			if (testing == false)
			{
                using (var brush = new SolidBrush(Color.FromArgb(128, Color.FromArgb(204, 224, 236))))
                {
                    e.Graphics.FillRectangle(brush, invalidate);
                }
                using (var hilitePen = new Pen(Color.FromArgb(153, 193, 217), 0))
                {
                    e.Graphics.DrawRectangle(hilitePen,
                        invalidate.X, invalidate.Y,
                        invalidate.Width, invalidate.Height);
                }
			}
			else
			{
				e.Graphics.DrawRectangle(Pens.Red, 
					invalidate.X, invalidate.Y,
					invalidate.Width, invalidate.Height);
			}
		}
        #endregion

        #region Zoom

		/// <summary>
		/// Set zoom
		/// </summary>
		/// <param name="zoom"></param>
        public void SetZoom(float zoom)
		{
			// The setter switches to Scaled with its own recalculation and event;
			// pageMagnificationBeforeScaled is not saved here.
			PageMagnification = PageMagnification.Scaled;

			// Values out of range are clamped with a beep.
			if (zoom < minZoomLimit)
			{
				zoom = minZoomLimit;
				SystemSounds.Beep.Play();
			}
			if (zoom > maxZoomLimit)
			{
				zoom = maxZoomLimit;
				SystemSounds.Beep.Play();
			}

			// Keeps the current center, PageMargin removed, so the zoom stays centered on it.
			var center = ViewCenter;
			center.X -= PageMargin;
			center.Y -= PageMargin;

			// Reads the horizontal DPI from a new Graphics on each call.
			var dpix = CreateGraphics().DpiX;

			//new zoom factor
			var oldZoom = 72 * DeviceScale;
			// DeviceScale / (72 * DeviceScale) * newZoom simplifies to dpix * zoom / 7200: 150
			// percent at 96 DPI gives a scale of 2.
			var newZoom = dpix * zoom / 100;

			//translate to new zoom factor
			var zoomTrans = DeviceScale / oldZoom * newZoom;

			// The field is written directly to skip the DeviceScale setter's extra recalculation
			// and repaint.
			deviceScale = zoomTrans;

			newCenter = center;


			//translate with new zoom factor            
			RecalculateCanvasSize();

			// Recentering after the scroll area is resized keeps the same content in the middle.
			SetCenter(newCenter);

			if (null != PagesChanged)
				PagesChanged(this, new EventArgs());
		}

        /// <summary>
        /// Gets the current zoom.
        /// </summary>
        /// <returns></returns>
        public float GetCurrentZoom()
		{
			// Inverse of SetZoom: scale 2 at 96 DPI gives 72 * 2 * 100 / 96 = 150 percent.
			var dpix = CreateGraphics().DpiX;
			var current = 72 * DeviceScale * 100 / dpix;
			return current;            
		}

        /// <summary>
        /// Zooms to marque.
        /// </summary>
        /// <param name="marque">The marque.</param>
        /// <returns></returns>
        public bool ZoomToMarque(RectangleF marque)
        {
            // The marquee is in page-relative canvas units, as reported by MarqueeSelected; each
            // factor makes it fill the client area one way.
            var zoomFitWidth = ClientSize.Width / marque.Width;
            var zoomFitHeight = ClientSize.Height / marque.Height;
            // The smaller factor fits it both ways: a client of 800 by 600 and a marquee of 200 by
            // 100 give 4 and 6, so 4.
            var zoomFit = zoomFitWidth < zoomFitHeight ? zoomFitWidth : zoomFitHeight;
            
            var dpix = CreateGraphics().DpiX;
            // The fit scale as a percentage: 4 at 96 DPI gives 300.
            var current = 72 * zoomFit * 100 / dpix;
        	// Out of range, including the infinite factor from a zero width or height, the view is
        	// only recentered and false returned.
        	if (current < minZoomLimit || current > maxZoomLimit)
        	{
				newCenter = new PointF(
					(marque.Left + marque.Right) / 2,
					(marque.Top + marque.Bottom) / 2);
				SetCenter(newCenter);
        		return false;
        	}

            // Set directly; RecalculateCanvasSize below applies it.
            deviceScale = zoomFit;

            newCenter = new PointF(
                (marque.Left + marque.Right) / 2,
                (marque.Top + marque.Bottom) / 2);

            //should be the last line of assignment
            if (pageMagnification != PageMagnification.Scaled)
            {
                // Saved only when not already Scaled, so repeated marquee zooms keep the first fit
                // mode for the layout setter to restore.
                pageMagnificationBeforeScaled = pageMagnification;
            }
            // The field is set directly to skip the setter's recalculation and event.
            pageMagnification = PageMagnification.Scaled;
            
            RecalculateCanvasSize();

            // Centers the marquee's middle at the new scale.
            SetCenter(newCenter);            

            if (null != PagesChanged)
                PagesChanged(this, new EventArgs());
            return true;
        }

        /// <summary>
		/// Set center
		/// </summary>
		/// <param name="viewCenter"></param>
        private void SetCenter(PointF viewCenter)
		{
            // Adds PageMargin back, scales, and subtracts half the control: center (342,500),
            // margin 36, scale 1.5 and a control of 800 by 600 give (567 - 400, 804 - 300) = (167,
            // 504).
            int newScrollX = (int)((+viewCenter.X + PageMargin) * deviceScale) - Width / 2;
            int newScrollY = (int)((+viewCenter.Y + PageMargin) * deviceScale) - Height / 2;
			// Sets the scroll position, then repaints and reports the change.
			SetAutoScrollPosition(new Point(newScrollX, newScrollY));
			Invalidate();
            if (null != PagesChanged)
                PagesChanged(this, new EventArgs());
		}
        
        internal PointF GetCursorOrCenter()
        {
            // The cursor position in canvas units when it is inside the client area, else the last
            // painted view center.
            var cursorPos = PointToClient(Cursor.Position);
            if (ClientRectangle.Contains(cursorPos))
                return ScreenToCanvas(cursorPos);
            return ViewCenter;
        }

        /// <summary>
        /// Show Document Properties Form
        /// </summary>
        /// <param name="tab">The tab.</param>
        public void DocumentProperties(DocumentPropertiesTab tab)
        {
            // From another thread BeginInvoke queues the call and returns without waiting for the
            // dialog.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodTabArgument(DocumentProperties), new object[] { tab });
            }
            else
            {
                // The dialog is disposed once closed.
                using (var d = new DocumentPropertiesForm())
                {
                    d.Model = Model;
                    d.CurrentTab = tab;
                    // Modal, owned by the parent form.
                    d.ShowDialog(ParentForm);
                }
            }
        }

        #endregion
        #endregion

		#region Environment
		/// <summary>
		/// The context menu entry opens the properties on the description tab.
		/// </summary>
		private void documentPropertiesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DocumentProperties(DocumentPropertiesTab.Description);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			// Only Control by itself zooms; any other modifier combination scrolls normally.
			if (ModifierKeys == Keys.Control)
			{
				var zoomValue = GetCurrentZoom();
			    // Each notch multiplies or divides the zoom by 1.1 whatever the size of Delta: 100
			    // becomes 110 or about 90.9, and SetZoom clamps the result.
			    const double zoomMultiplier = 1.1;
				if (e.Delta > 0)
				{
                    SetZoom((float)(zoomValue * zoomMultiplier));					
				}
				else
				{
					SetZoom((float)(zoomValue / zoomMultiplier));                    
				}
			}
			else
			{
				// A normal wheel scroll is reported through PositionChanged.
				base.OnMouseWheel(e);
                if (null != PositionChanged)
                    PositionChanged(this, new EventArgs());
			}
		}

        /// <summary>
        /// Scroll bar movement is reported through PositionChanged.
        /// </summary>
        private void PageView_Scroll(object sender, ScrollEventArgs e)
        {
            if (null != PositionChanged)
                PositionChanged(this, new EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the context menu and tooltip, loads localized resources, and wires the key,
        /// mouse and scroll handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(PageView));
            contextMenuPageView = new ContextMenuStrip(components);
            documentPropertiesToolStripMenuItem = new ToolStripMenuItem();
            toolTip = new ToolTip(components);
            contextMenuPageView.SuspendLayout();
            SuspendLayout();
            // 
            // contextMenuPageView
            // 
            contextMenuPageView.Items.AddRange(new ToolStripItem[] { documentPropertiesToolStripMenuItem });
            contextMenuPageView.Name = "contextMenuPageView";
            resources.ApplyResources(contextMenuPageView, "contextMenuPageView");
            // 
            // documentPropertiesToolStripMenuItem
            // 
            documentPropertiesToolStripMenuItem.Name = "documentPropertiesToolStripMenuItem";
            resources.ApplyResources(documentPropertiesToolStripMenuItem, "documentPropertiesToolStripMenuItem");
            documentPropertiesToolStripMenuItem.Click += new EventHandler(documentPropertiesToolStripMenuItem_Click);
            // 
            // PageView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = SystemColors.AppWorkspace;
            ContextMenuStrip = contextMenuPageView;
            Name = "PageView";
            Scroll += new ScrollEventHandler(PageView_Scroll);
            KeyDown += new KeyEventHandler(PageView_KeyDown);
            KeyUp += new KeyEventHandler(PageView_KeyUp);
            MouseDown += new MouseEventHandler(PageView_MouseDown);
            MouseMove += new MouseEventHandler(PageView_MouseMove);
            MouseUp += new MouseEventHandler(PageView_MouseUp);
            contextMenuPageView.ResumeLayout(false);
            ResumeLayout(false);
        }

		#endregion Environment

        #region Native Methods
        /// <summary>
        /// Win32 helpers that build Cursor objects from cursor-file bytes.
        /// </summary>
        private static class NativeMethods
        {
            /// <summary>
            /// SetLastError is set so a failure's error code can be read by the Win32Exception
            /// below.
            /// </summary>
            [DllImport("user32.dll", EntryPoint = "LoadCursorFromFile", CharSet = CharSet.Auto, SetLastError = true)]
            private static extern IntPtr LoadCursorFromFile(string path);

            /// <summary>
            /// Loads a cursor from the bytes of a cursor file.
            /// </summary>
            /// <param name="source">The cursor file bytes.</param>
            /// <returns>The cursor.</returns>
            public static Cursor LoadCursorFromByteArray(byte[] source)
            {
                // LoadCursorFromFile only accepts a path, so the cursor bytes are written to a
                // unique temporary .cur file first. The file is deleted once the handle has been
                // created. Elsewhere (no user32) the Cursor reads the bytes itself.
                if (!CynoLio.IsWindows) return new Cursor(new MemoryStream(source));
                var tempFileName = Utilities.CreateUniqueTempFileName(".cur");
                File.WriteAllBytes(tempFileName, source);
                var cursor = LoadCustomCursor(tempFileName);
                Utilities.FileDelete(tempFileName);
                return cursor;
            }

            /// <summary>
            /// Loads a cursor from a cursor file.
            /// </summary>
            /// <param name="path">The cursor file path.</param>
            /// <returns>The cursor.</returns>
            public static Cursor LoadCustomCursor(string path)
            {
                // A zero handle means the load failed; the parameterless Win32Exception reports
                // the last Win32 error.
                var handle = LoadCursorFromFile(path);
                if (handle == IntPtr.Zero)
                {
                    throw new Win32Exception();
                }
                var cursor = new Cursor(handle);
                // Sets the non-public ownHandle field so the Cursor treats the loaded handle as
                // its own; if the field were absent, GetField would return null and SetValue would
                // throw.
                typeof(Cursor).GetField("ownHandle", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(cursor, true);
                return cursor;
            }
        }
        #endregion
	}
}
