/*
 * A user control that shows the pages of a PagesModel as owner-drawn thumbnails in a list view and
 * lets the user cut, copy, paste, delete, rotate, select and reorder them, by context menu,
 * keyboard or drag and drop. Changes are made through operations fetched from the model, after
 * which ReloadItems rebuilds the list from the model's visible pages, or single items are
 * repainted. Selection flows from the list into the model through UpdateSelection, and ReloadItems
 * clears both. Cut and Copy save to a temporary PDF and keep a page source in a private Clipboard
 * that Paste inserts. Handlers reached from other threads re-run themselves on the UI thread
 * through Invoke or BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using DordeRo.Model.Pdf.Pages;
using DordeRo.Model.Pdf.Pages.Operations;
using DordeRo.Model.Pdf.Pages.Plumbing;
using DordeRo.Plumbing;
using System.Runtime.InteropServices;

/// <summary>
/// Name space for custom forms.
/// </summary>
namespace DordeRo.Forms
{
    /// <summary>
    /// Thumbnail Viewer: A control that presents a graphical users interface view of a solid document. This view allows page
    /// manipulation that can then be written back into the document it is a view of.
    /// </summary>
    [ToolboxItem(true), ToolboxBitmap(typeof(Thumbnails))]
    public partial class Thumbnails : UserControl
    {
        /// <summary>
        /// Reference to a PagesModel contained in the Model property. 
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "C# og???")]
        internal PagesModel model = null;

        /// <summary>
        /// Size of a thumbnail in the Thumbnails control
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never), SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "C# og???")]
        internal int lastThumbnailSize = 0;

        /// <summary>
        /// Size of a thumbnail in the Thumbnails control.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int thumbnailSize = 0;

        /// <summary>
        /// Size of large icon in thumbnails control
        /// </summary>
        public const int ThumbnailSizeLarge = 256;

        /// <summary>
        /// Size of medium icon in thumbnails control.
        /// </summary>
        public const int ThumbnailSizeMedium = 150;

        /// <summary>
        /// Size of small icon in thumbnails control.
        /// </summary>
        public const int ThumbnailSizeSmall = 100;

        /// <summary>
        /// A list of generic file extentions.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<string> genericExtensions = null;

        /// <summary>
        /// backing variable that stores the read only state of the component.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool readOnly = false;

        /// <summary>
        /// Delegate types used to re-run EnsureVisible, InvalidateItem, ReloadItem and ReloadItems
        /// on the UI thread when they are called from another thread.
        /// </summary>
        public delegate void MethodEnsureVisible(int newPage);

        public delegate void MethodInvalidateItem(int i);

        public delegate void MethodReloadItem(IPageHolder pageHolder);

        public delegate void MethodReloadItems();

        /// <summary>
        /// Win32 key-down and system-key-down message ids, checked in ProcessCmdKey so only key
        /// presses are filtered.
        /// </summary>
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        /// <summary>
        /// Index and side of the item now showing a drag insertion mark; -1 means no item is
        /// marked. SetInsertionMarkIndex compares against both to avoid repainting the same mark.
        /// </summary>
        private InsertionLocation previousMarkedLocation;
        private int previouslyMarkedIndex = -1;

        /// <summary>
        /// P/invoke level call for Win32 call to open the system clipboard.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAsAttribute(UnmanagedType.Bool)]
        static extern bool OpenClipboard(IntPtr hWndNewOwner);

        /// <summary>
        /// P/invoke level call for Win32 call to close the system clipboard.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAsAttribute(UnmanagedType.Bool)]
        static extern bool CloseClipboard();

        /// <summary>
        /// P/invoke level call for Win32 call to empty the system clipboard.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool EmptyClipboard();

        /// <summary>
        /// P/invoke level call for Win32 call to register a clipboard format.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern UInt32 RegisterClipboardFormatA(string lpszFormat);

        /// <summary>
        /// P/invoke level call for Win32 call to test clipboard format.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern bool IsClipboardFormatAvailable(UInt32 format);

        /// <summary>
        /// ContextMenu being opened.
        /// </summary>
        public event EventHandler<CancelEventArgs> ContextMenuOpening;

        /// <summary>
        /// Item clicked on ContextMenu.
        /// </summary>
        public event EventHandler<ToolStripItemClickedEventArgs> ContextMenuItemClicked;

        /// <summary>
        /// Occurs then clipboard contents change.
        /// </summary>
        public event EventHandler<ClipboardEventArgs> ClipboardChanged;

        /// <summary>
        /// Internal simple clipboard for storing operations in and outside the component.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Clipboard clipboard = new Clipboard();

        /// <summary>
        /// Holds the page sources made by Cut or Copy together with a running total of their pages.
        /// The total is kept apart from the collection, so Paste reads PageCount rather than the
        /// number of sources.
        /// </summary>
        public class Clipboard
        {
            /// <summary>
            /// Sum of the counts passed to Add; 0 means the clipboard is empty and paste is not
            /// offered.
            /// </summary>
            private int pageCount = 0;

            public int PageCount { get { return this.pageCount; } }

            /// <summary>
            /// Resets both the page total and the source collection so they stay consistent.
            /// </summary>
            public void Clear()
            {
                this.pageCount = 0;
                collection.Clear();
            }

            /// <summary>
            /// Adds the source and grows the total by the given count; two calls with 3 pages each
            /// give a PageCount of 6.
            /// </summary>
            public void Add(IPageSource source, int _pageCount)
            {
                this.collection.Add(source);
                this.pageCount += _pageCount;
            }

            /// <summary>
            /// Returned directly by Collection, so anything added or removed through that property
            /// does not change PageCount.
            /// </summary>
            IPageSourcesCollection collection = new IPageSourcesCollection();

            public IPageSourcesCollection Collection
            {
                get
                {
                    return this.collection;
                }
            }

        }

        /// <summary>
        /// Setting ThumbnailSize here runs ReloadItems, which does nothing yet because no model is
        /// bound. The built-in insertion mark gets the background colour so it blends in; the
        /// visible mark is drawn by each ThumbnailItem through SetInsertionMarkIndex.
        /// </summary>
        public Thumbnails()
        {
            InitializeComponent();
            this.ThumbnailSize = Thumbnails.ThumbnailSizeMedium;
            this.listView1.BackColor = this.BackColor;
            this.listView1.InsertionMark.Color = this.BackColor;
            genericExtensions = new List<string>();
        }

        /// <summary>
        /// Sets the readonly state of the control.
        /// </summary>
        [
        Description("Specifies if the control will allow editing via a context menu."),
        Category("Values"),
        DefaultValue(false),
        Browsable(true)
        ]
        public bool ReadOnly
        {
            // Checked by the context menu opening handler and by CanCut, CanCopy and CanPaste.
            get
            {
                return readOnly;
            }

            set
            {
                this.readOnly = value;
            }
        }

        /// <summary>
        /// Sets whether item tooltips are shown.
        /// </summary>
        [
        Description("Specifies if the control will allow showing of item tooltips."),
        Category("Values"),
        DefaultValue(false),
        Browsable(true)
        ]
        public bool ShowItemToolTips
        {
            // Passes straight through to the inner list view.
            get
            {
                return this.listView1.ShowItemToolTips;
            }

            set
            {
                this.listView1.ShowItemToolTips = value;
            }
        }

        /// <summary>
        /// Gets the internal clipboard.
        /// </summary>
        [
        Description("Gets a read only list of objects on the clipboard."),
        Category("Bindings"),
        Browsable(true)
        ]
        public Clipboard ClipboardItems
        {
            // Returns the live clipboard object, not a copy, so callers see later changes.
            get
            {
                return this.clipboard;
            }
        }

        /// <summary>
        /// Model associated with this component
        /// </summary>
        [
        Description("Specifies the PagesModel accessed by the control."),
        Category("Bindings"),
        Browsable(true)
        ]
        public PagesModel Model
        {
            get
            {
                return this.model;
            }

            // A non-null model is loaded into the list at once and then its change and thumbnail
            // events are subscribed. Assigning null only clears the field; the list keeps its
            // current items.
            set
            {
                this.model = value;
                if (this.model != null)
                {
                    ReloadItems();
                    this.model.Changed += this.model_Changed;
                    this.model.ThumbnailChanged += this.model_ThumbnailChanged;
                }
            }
        }

        /// <summary>
        /// Selection of the inner list view, which UpdateSelection copies into the model.
        /// </summary>
        public ListView.SelectedListViewItemCollection SelectedItems
        {
            get
            {
                return listView1.SelectedItems;
            }
        }

        /// <summary>
        /// Control-modified keys go straight to the base handler. Escape with no modifiers clears
        /// the selection and returns true so the key is not passed on. Everything else, including
        /// non-key messages, falls through to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN))
            {
                if ((keyData & Keys.Modifiers) == Keys.Control)
                    return base.ProcessCmdKey(ref msg, keyData);

                if ((keyData & Keys.Modifiers) == Keys.None && (keyData & Keys.KeyCode) == Keys.Escape)
                {
                    ClearSelections();

                    return true;
                }

            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Handler for changes to an thumbnail's bitmap page image in PagesModel.
        /// </summary>
        private void model_ThumbnailChanged(object sender, ThumbnailChangedEventArgs e)
        {
            // Thumbnail events may come from another thread; Invoke waits until ReloadItem has run
            // on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Thumbnails.MethodReloadItem(ReloadItem), e.PageHolder);
                return;
            }
            ReloadItem(e.PageHolder);
        }

        /// <summary>
        /// Does nothing when the clipboard is already empty, so ClipboardChanged only fires on a
        /// real change. It disables the Paste menu item and reports a page count of 0 to
        /// subscribers.
        /// </summary>
        public void ClearClipboard()
        {
            if (this.clipboard.PageCount > 0)
            {
                this.clipboard.Clear();
                this.toolStripMenuItemPaste.Enabled = false;
                if (ClipboardChanged != null)
                {
                    ClipboardEventArgs ce = new ClipboardEventArgs(0);
                    ClipboardChanged(this, ce);
                }
            }
        }

        /// <summary>
        /// Handler for content changes in PagesModel.
        /// </summary>
        private void model_Changed(object sender, ModelChangedEventArgs e)
        {
            // Re-enters this handler on the UI thread with the same arguments and waits for it,
            // since ReloadItems touches the list view.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                    () =>
                    {
                        this.model_Changed(sender, e);
                    }
                ));
                return;
            }

            // Rotation changes are not reloaded because the rotate menu cases repaint the affected
            // items themselves; StartImport only empties the clipboard. Every other change
            // rebuilds the list.
            if (e.Event != ModelChangedEvent.Rotation && e.Event != ModelChangedEvent.StartImport)
            {
                ReloadItems();
            }
            else
            {
                if (e.Event == ModelChangedEvent.StartImport)
                {
                    this.ClearClipboard();
                }
            }
        }

        /// <summary>
        /// Size of thumbnails
        /// </summary>
        public int ThumbnailSize
        {
            // Edge length in pixels of the square thumbnail images.
            get
            {
                return this.thumbnailSize;
            }

            // Any value is accepted and stored, then ReloadItems applies it to the image list once
            // a model is bound. The context menu shows any size other than large or medium as
            // small.
            set
            {
                this.thumbnailSize = value;
                ReloadItems();
            }
        }

        /// <summary>
        /// Event raised in response to changes in the selected thumbnail
        /// </summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Collection of thumbnails contained by (owned by) the Thumbnails object.
        /// </summary>
        public ListView.ListViewItemCollection Items
        {
            // Live item collection of the inner list view; ReloadItems fills it with ThumbnailItem
            // objects.
            get
            {
                return this.listView1.Items;
            }
        }

        /// <summary>
        /// Cut operation.
        /// </summary>
        /// <returns>Code indicating success of failure of this operation.</returns>
        public bool Cut()
        {
            // Returns true once the page source is on the clipboard, even if the following delete
            // does not execute.
            bool rv = false;
            //Perform the cut operation
            if (model != null && model.Selection.Count > 0 && model.Selection.Count < model.PageCount)
            {
                // Earlier clipboard contents are dropped before the save, so a failed save leaves
                // the clipboard empty.
                clipboard.Clear();
                string tempFilePath = Utilities.CreateUniqueTempFileName(".pdf");
                if (model.Save(tempFilePath, true, false, true)) //Save with changes remaining in the clipboard
                {
                    using (ReadOnlyInfo info = model.ReadOnlyInfo)
                    {
                        // The new source opens the temporary file with the model's access
                        // permissions and open password; the ReadOnlyInfo is disposed when the
                        // block ends.
                        IPageSource source = (IPageSource)model.CreateSource(tempFilePath, tempFilePath, info.AccessPermissions, info.OpenPassword);
                        if (null != source)
                        {
                            // The clipboard page count is the number of selected pages at the time
                            // of the cut.
                            this.clipboard.Add(source, model.Selection.Count);
                            rv = true;
                            // Removes the selected pages from the model and rebuilds the list if
                            // the delete ran.
                            using (Operation op = model.GetOperation(ModelOperation.Delete))
                            {
                                if (op.Execute())
                                {
                                    ReloadItems();
                                }
                            }
                            // Subscribers receive the new clipboard page count.
                            if (ClipboardChanged != null)
                            {
                                ClipboardEventArgs ce = new ClipboardEventArgs(clipboard.PageCount);
                                ClipboardChanged(this, ce);
                            }
                        }
                    }
                }
            }
            return rv;
        }

        /// <summary>
        /// Copy operation
        /// </summary>
        /// <returns>Code indicating success of failure of this operation.</returns>
        public bool Copy()
        {
            // Unlike Cut, this accepts a selection that covers every page, because nothing is
            // removed from the model.
            bool rv = false;
            //Perform the copy operation
            if (model != null && model.Selection.Count > 0)
            {
                // Earlier clipboard contents are dropped first, so only the latest copy can be
                // pasted.
                clipboard.Clear();

                string tempFilePath = Utilities.CreateUniqueTempFileName(".pdf");
                if (model.Save(tempFilePath, true, false, true)) //Save with changes remaining in the clipboard
                {
                    using (ReadOnlyInfo info = model.ReadOnlyInfo)
                    {
                        IPageSource source = (IPageSource)model.CreateSource(tempFilePath, tempFilePath, info.AccessPermissions, info.OpenPassword);
                        if (null != source)
                        {
                            this.clipboard.Add(source, model.Selection.Count);
                            rv = true;
                            if (ClipboardChanged != null)
                            {
                                ClipboardEventArgs ce = new ClipboardEventArgs(clipboard.PageCount);
                                ClipboardChanged(this, ce);
                            }
                        }
                    }
                }
            }
            return rv;
        }

        /// <summary>
        /// Paste operation
        /// </summary>
        /// <returns>Code indicating success of failure of this operation.</returns>
        public bool Paste()
        {
            // Requires a model and a non-empty clipboard; the clipboard is left filled afterwards
            // so the same pages can be pasted again.
            bool rv = false;
            if (model != null && clipboard.PageCount > 0)
            {
                int insertAt;
                bool placeAfterSelection = false;
                bool inserted = false;
                // With a selection, the pages are inserted at the index of the first selected page
                // and that item is deselected; without one they go at the end, after the last
                // page.
                if (model.Selection.Count > 0)
                {
                    placeAfterSelection = true;
                    insertAt = model.Selection[0];
                    listView1.Items[insertAt].Selected = false;
                }
                else
                {
                    insertAt = model.PageCount;
                }

                // The parameter carries the target index and the whole clipboard source
                // collection.
                InsertParameter param = new InsertParameter(insertAt, this.clipboard.Collection);
                using (Operation op = model.GetOperation(ModelOperation.Insert))
                {
                    if (op.Execute(param))
                    {
                        // ReloadItems clears the selection, so the pasted pages are selected again
                        // below.
                        ReloadItems();
                        inserted = true;
                        // After the insert, the list must hold at least the pasted pages from
                        // insertAt onward; if not, an InvalidOperationException is thrown.
                        if (insertAt + clipboard.PageCount > listView1.Items.Count)
                        {
                            throw new InvalidOperationException();
                        }
                    }
                }

                // Only a paste that replaced a selection selects the new pages. For example, 3
                // clipboard pages pasted with selection [2, 5] give insertAt 2, select items 2, 3
                // and 4, and scroll to item 4.
                if (inserted && placeAfterSelection == true)
                {
                    for (int i = 0; i < clipboard.PageCount; i++)
                    {
                        listView1.Items[insertAt + i].Selected = true;
                    }
                    // Repaints the list at once so the new selection shows before scrolling.
                    listView1.Update();
                    EnsureVisible(insertAt + clipboard.PageCount - 1);
                }
                rv = inserted;
            }
            return rv;
        }

        /// <summary>
        /// Reload the content of the thumbnails from the PageModel
        /// </summary>
        private void ReloadItem(IPageHolder pageHolder)
        {
            // Called from other threads through model_ThumbnailChanged; Invoke waits for the UI
            // thread.
            if (this.listView1.InvokeRequired)
            {
                this.Invoke(new Thumbnails.MethodReloadItem(ReloadItem), pageHolder);
                return;
            }

            // Uses the holder's current position, so an index outside the list (for example -1)
            // repaints nothing.
            int i = pageHolder.CurrentIndex;
            if (i >= 0 && i < this.listView1.Items.Count)
            {
                ListViewItem item = this.listView1.Items[i];
                if (item != null)
                {
                    // Only the item's area is invalidated; the item keeps its page holder and is
                    // drawn again with the new image.
                    this.listView1.Invalidate(item.Bounds, true);
                }
            }
        }

        /// <summary>
        /// Reload the content of the thumbnails from the PageModel
        /// </summary>
        private void ReloadItems()
        {
            // Unlike ReloadItem, this queues the reload with BeginInvoke and returns at once, so
            // the list is rebuilt later.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Thumbnails.MethodReloadItems(ReloadItems));
                return;
            }
            if (model != null)
            {
                // BeginUpdate and EndUpdate enclose all the item changes so the list is painted
                // once.
                listView1.BeginUpdate();

                //
                // Record selection
                //
                List<int> selection = new List<int>(model.Selection);
                // The model's selection is replaced with an empty array before the list's own
                // selection is cleared; the array is disposed once assigned.
                using (PagesArray emptySelection = new PagesArray())
                {
                    this.model.Selection = emptySelection;
                }

                listView1.SelectedIndices.Clear();

                // The image list is created lazily on the first reload with a model.
                if (this.listView1.LargeImageList == null)
                {
                    this.listView1.LargeImageList = new ImageList();
                }

                //
                //Update size of thumbnails
                //
                if (lastThumbnailSize != ThumbnailSize)
                {
                    // lastThumbnailSize starts at 0, so the first reload always sets the size;
                    // later reloads resize only when ThumbnailSize has changed.
                    this.listView1.LargeImageList.ImageSize = new Size(ThumbnailSize, ThumbnailSize);
                    lastThumbnailSize = ThumbnailSize;
                }

                // The list is brought to the visible page count in three passes: trim surplus
                // items from the end, append missing items, then swap in any page holder that
                // differs. For example, 5 items and 3 pages remove items 4 and 3 and dispose their
                // page holders.
                using (IPageHoldersCollection pages = this.Model.GetVisiblePages())
                {
                    int pageCount = pages.Count;
                    while (listView1.Items.Count > pageCount)
                    {
                        ThumbnailItem thumbnail = listView1.Items[listView1.Items.Count - 1] as ThumbnailItem;
                        listView1.Items.RemoveAt(listView1.Items.Count - 1);
                        thumbnail.Page.Dispose();
                    }

                    while (listView1.Items.Count < pageCount)
                    {
                        int index = listView1.Items.Count;
                        IPageHolder holder = pages[index];

                        // New items are labelled with the 1-based page number and store their list
                        // index.
                        ThumbnailItem item = new ThumbnailItem((holder.CurrentIndex + 1).ToString(CultureInfo.InvariantCulture), index);
                        item.Page = holder;
                        this.listView1.Items.Add(item);
                    }

                    for (int i = 0; i < pageCount; i++)
                    {
                        IPageHolder holder = pages[i];
                        ThumbnailItem thumbnail = this.listView1.Items[i] as ThumbnailItem;
                        // An item whose holder is not the one now at its position disposes its old
                        // holder and takes the new one; its text label is left as it was.
                        if (thumbnail.Page != holder)
                        {
                            thumbnail.Page.Dispose();
                            thumbnail.Page = holder;
                        }
                    }
                }

                // Each rebuild scrolls back to the first thumbnail.
                this.EnsureVisible(0);

                listView1.EndUpdate();
            }
        }

        internal void InvalidateItem(int i)
        {
            // Queued asynchronously on the UI thread when called from elsewhere.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Thumbnails.MethodInvalidateItem(InvalidateItem), i);
                return;
            }

            // Only the upper bound is checked here; the IPageHolder overload skips negative
            // indexes before calling.
            if (i < this.listView1.Items.Count)
            {
                ListViewItem item = this.listView1.Items[i];
                this.listView1.Invalidate(item.Bounds, true);
            }
        }

        /// <summary>
        /// Repaints each listed index through InvalidateItem, so cross-thread calls are queued one
        /// by one.
        /// </summary>
        internal void InvalidateItems(int[] ia)
        {
            foreach (int i in ia)
            {
                this.InvalidateItem(i);
            }
        }

        /// <summary>
        /// Same as the array overload for any sequence, such as the model's selection after a
        /// rotate.
        /// </summary>
        internal void InvalidateItems(IEnumerable<int> ia)
        {
            foreach (int i in ia)
            {
                this.InvalidateItem(i);
            }
        }

        internal void InvalidateItem(IPageHolder page)
        {
            // Holders that report a negative index are ignored.
            int i = page.CurrentIndex;

            if (i >= 0)
            {
                InvalidateItem(i);
            }
        }

        /// <summary>
        /// Needs a model, edit mode and a selection, and both the Copy and Delete operations
        /// enabled. Cut itself also refuses when every page is selected.
        /// </summary>
        public bool CanCut()
        {
            bool retVal = false;
            // Both operations are disposed before the result is returned.
            if (model != null && !this.ReadOnly && model.Selection.Count > 0)
            {
                using (Operation op = model.GetOperation(ModelOperation.Copy))
                {
                    using (Operation op2 = model.GetOperation(ModelOperation.Delete))
                    {
                        retVal = op.Enabled && op2.Enabled;
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// Reports whether the model's Copy operation is enabled for the current non-empty
        /// selection.
        /// </summary>
        public bool CanCopy()
        {
            bool retVal = false;
            if (model != null && !this.ReadOnly && model.Selection.Count > 0)
            {
                using (Operation op = model.GetOperation(ModelOperation.Copy))
                {
                    retVal = op.Enabled;
                }
            }
            return retVal;
        }
        /// <summary>
        /// Needs a non-empty clipboard and an enabled Insert operation; the selection does not
        /// matter because Paste falls back to the end.
        /// </summary>
        public bool CanPaste()
        {
            bool retVal = false;
            if (model != null && !this.ReadOnly && clipboard.PageCount > 0)
            {
                using (Operation op = model.GetOperation(ModelOperation.Insert))
                {
                    retVal = op.Enabled;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Handler for ContextMenuOpening.
        /// </summary>
        protected void OnContextMenuOpening(object sender, CancelEventArgs e)
        {
            // A missing model or read-only mode cancels the menu entirely, so no item can run.
            if ((model == null) || (this.ReadOnly))
            {
                e.Cancel = true;
                return;
            }

            // Both rotate items share one Rotate operation's enabled state.
            using (Operation op = model.GetOperation(ModelOperation.Rotate))
            {
                this.toolStripMenuItemRotateRight.Enabled = op.Enabled;
                this.toolStripMenuItemRotateLeft.Enabled = op.Enabled;
            }

            using (Operation op = model.GetOperation(ModelOperation.Delete))
            {
                this.toolStripMenuItemRemove.Enabled = op.Enabled;
            }

            //Handle selection state menus
            this.toolStripMenuItemSelectAll.Enabled = model.PageCount > 0;
            // Cut, Copy and Paste use the same checks a host can call directly.
            this.toolStripMenuItemCut.Enabled = CanCut();
            this.toolStripMenuItemCopy.Enabled = CanCopy();
            this.toolStripMenuItemPaste.Enabled = CanPaste();
            // All size items are unchecked first so exactly one ends up checked.
            this.toolStripMenuItemSmallIcon.Checked = this.toolStripMenuItemMediumIcon.Checked = this.toolStripMenuItemLargeIcon.Checked = false;

            //Set thumbnail zoom state
            if (ThumbnailSize == Thumbnails.ThumbnailSizeLarge)
            {
                this.toolStripMenuItemLargeIcon.Checked = true;
            }
            else if (ThumbnailSize == Thumbnails.ThumbnailSizeMedium)
            {
                this.toolStripMenuItemMediumIcon.Checked = true;
            }
            else
                this.toolStripMenuItemSmallIcon.Checked = true;

            // Subscribers get the same arguments and can still cancel the menu after its items are
            // set.
            if (ContextMenuOpening != null)
                ContextMenuOpening(sender, e);
        }

        /// <summary>
        /// Clear operations queued for future execution.
        /// </summary>
        public void ClearSelections()
        {
            // Reached from Escape in ProcessCmdKey.
            ClearOps();
            listView1.SelectedItems.Clear();
        }
        #region Accessor for context menus

        /// <summary>
        /// Expose some menu items to the host; OnContextMenuOpening resets their Enabled state each
        /// time the menu opens.
        /// </summary>
        public ToolStripMenuItem RemoveMenuItem { get { return this.toolStripMenuItemRemove; } }
        public ToolStripMenuItem SelectAllMenuItem { get { return this.toolStripMenuItemSelectAll; } }
        public ToolStripMenuItem RotateLeftMenuItem { get { return this.toolStripMenuItemRotateLeft; } }
        public ToolStripMenuItem RotateRightMenuItem { get { return this.toolStripMenuItemRotateRight; } }
        #endregion

        /// <summary>
        /// Reports the control as double-buffered at all times to reduce flicker while thumbnails
        /// repaint.
        /// </summary>
        protected override bool DoubleBuffered
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Handler for eents invoked by operations on the context menu.
        /// </summary>
        protected void OnContextMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Clicks on a hidden control are ignored, and ContextMenuItemClicked is not raised for
            // them.
            if (!this.Visible)
                return;

            // Cases match the Name values set in the designer, so renaming a menu item there stops
            // its case from running.
            switch (e.ClickedItem.Name)
            {
                case "toolStripMenuItemCopy": this.Copy(); break;
                case "toolStripMenuItemCut": this.Cut(); break;
                case "toolStripMenuItemPaste": this.Paste(); break;
                case "toolStripMenuItemRemove":
                    // Deletes the selected pages when the Delete operation is enabled and rebuilds
                    // the list only if it ran.
                    using (Operation op = model.GetOperation(ModelOperation.Delete))
                    {
                        if (op.Enabled)
                        {
                            if (op.Execute())
                            {
                                ReloadItems();
                            }
                        }
                    }
                    break;
                case "toolStripMenuItemSelectAll":
                    // Each item is selected, then UpdateSelection copies the full range into the
                    // model.
                    foreach (Object o in this.listView1.Items)
                    {
                        ((ListViewItem)o).Selected = true;
                    }

                    ClearOps();
                    this.UpdateSelection();
                    break;
                // The ThumbnailSize setter already reloads the list with the new image size.
                case "toolStripMenuItemLargeIcon":
                    if (ThumbnailSize != Thumbnails.ThumbnailSizeLarge)
                    {
                        ThumbnailSize = Thumbnails.ThumbnailSizeLarge;
                        ReloadItems();
                    }
                    break;
                case "toolStripMenuItemMediumIcon":
                    if (ThumbnailSize != Thumbnails.ThumbnailSizeMedium)
                    {
                        ThumbnailSize = Thumbnails.ThumbnailSizeMedium;
                        ReloadItems();
                    }
                    break;
                case "toolStripMenuItemSmallIcon":
                    if (ThumbnailSize != Thumbnails.ThumbnailSizeSmall)
                    {
                        ThumbnailSize = Thumbnails.ThumbnailSizeSmall;
                        ReloadItems();
                    }
                    break;
                case "toolStripMenuItemRotateRight":
                    // Rotates the selection by 90; the left case passes -90. Only the selected
                    // items are repainted, because model_Changed does not reload on rotation.
                    using (Operation op = model.GetOperation(ModelOperation.Rotate))
                    {
                        if (op.Enabled)
                        {
                            using (IntParameter param = new IntParameter(90))
                            {
                                op.Execute(param);
                            }

                            InvalidateItems(model.Selection);
                            ClearOps();
                        }
                    }
                    break;
                case "toolStripMenuItemRotateLeft":
                    using (Operation op = model.GetOperation(ModelOperation.Rotate))
                    {
                        if (op.Enabled)
                        {
                            using (IntParameter param = new IntParameter(-90))
                            {
                                op.Execute(param);
                            }

                            InvalidateItems(model.Selection);
                            ClearOps();
                        }
                    }
                    break;
                default:
                    break;
            }

            // Subscribers are told of every click that reaches the switch, including unmatched
            // items.
            if (ContextMenuItemClicked != null)
                ContextMenuItemClicked(sender, e);
        }

        private void ClearOps()
        {
        }

        /// <summary>
        /// Copies the list's selected indices in ascending order into a new PagesArray and assigns
        /// it to the model, disposing it afterwards. For example, selected indices {4, 1, 3} become
        /// [1, 3, 4].
        /// </summary>
        private void UpdateSelection()
        {
            if (model == null)
                return;

            List<int> adjSel = new List<int>();

            foreach (int o in listView1.SelectedIndices)
            {
                adjSel.Add(o);
            }

            adjSel.Sort();

            using (PagesArray pa = new PagesArray())
            {
                foreach (int o in adjSel)
                {
                    // Each index is written to the debug output.
                    System.Diagnostics.Debug.WriteLine("select index: " + o.ToString());
                    pa.Add(o);
                }

                model.Selection = pa;
            }
        }

        /// <summary>
        /// Event handler to enable user defined drawing of items.
        /// </summary>
        private void listView1_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            //Use our custom drawing to draw the thumbnails.
            (e.Item as ThumbnailItem).Draw(sender, e);
        }

        /// <summary>
        /// The model selection is updated before the public event, so subscribers already see
        /// model.Selection in step with the list.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSelection();
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Event handler to sync system color change event to the thumbnails.
        /// </summary>
        private void BackgroundColorChanged(object sender, EventArgs e)
        {
            // Keeps the inner list's background in step with the control, including the changes
            // made by Thumbnails_EnabledChanged.
            listView1.BackColor = this.BackColor;
        }

        /// <summary>
        /// Handler for drag/drop events.
        /// </summary>
        private void Thumbnails_DragDrop(object sender, DragEventArgs e)
        {
            // Attached to both the list and the control. File drops insert files; any other data
            // is treated as an internal drag of the model's current selection, and the dragged
            // payload itself is not read.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))  // External file system
            {
                //Insert all the items.
                Array items = (Array)e.Data.GetData(DataFormats.FileDrop);

                if (null != items)
                {
                    int index = -1;
                    // An empty model always takes files at index 0; otherwise the drop point comes
                    // from the insertion mark, and a drop with no mark is ignored. For example, a
                    // mark after item 2 inserts at 3.
                    if (this.Model.PageCount <= 0)
                    {
                        index = 0;
                    }
                    else
                    {
                        index = listView1.InsertionMark.Index;
                        if (index == -1)
                            return;

                        if (listView1.InsertionMark.AppearsAfterItem)
                            ++index;
                    }


                    StringsArray pdfPages = new StringsArray();
                    // A file is accepted if its lower-case extension is a key of
                    // CynoLio.SupportedFileTypes or is already in genericExtensions.
                    Dictionary<string, string> supported = CynoLio.SupportedFileTypes;

                    for (int i = 0; i < items.Length; ++i)
                    {
                        string s = items.GetValue(i).ToString();
                        string ex = Path.GetExtension(s).ToLower(CultureInfo.InvariantCulture);
                        if (supported.ContainsKey(ex) || this.genericExtensions.Contains(ex))
                        {
                            if (!String.IsNullOrEmpty(s))
                            {
                                pdfPages.Add(s);
                            }
                        }
                        else
                        {
                            // Other files are accepted only if they exist and the shell offers a
                            // print verb for them, compared without case. The extension is then
                            // cached, so later files with it skip this check.
                            ProcessStartInfo info = new ProcessStartInfo(s);

                            if (File.Exists(s))
                            {
                                foreach (string verb in info.Verbs)
                                {
                                    if (verb.ToUpperInvariant() == "PRINT")
                                    {
                                        this.genericExtensions.Add(ex);
                                        if (String.IsNullOrEmpty(s))
                                            break;
                                        pdfPages.Add(s);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // The mark is removed before inserting, even if no file was accepted.
                    SetInsertionMarkIndex(-1);
                    if (pdfPages.Count > 0)
                    {
                        // All accepted paths are inserted at the drop index in one call.
                        Model.InsertRange(index, pdfPages, false);
                    }
                }
            }
            else //Must be selected thumbnails
            {
                // Internal drops need a selection; a drop with no insertion mark is ignored.
                if (model.Selection.Count > 0)
                {
                    int index = listView1.InsertionMark.Index;
                    if (index == -1)
                        return;

                    if (listView1.InsertionMark.AppearsAfterItem)
                        ++index;

                    // The selection size and the count of selected pages before the drop index are
                    // taken before the operation changes the model.
                    int count = model.Selection.Count;
                    int movedBefore = 0;
                    foreach (int s in model.Selection)
                    {
                        if (s < index)
                            ++movedBefore;
                    }
                    // Bit 0x8 of KeyState is set while Ctrl is held; Ctrl copies the selected
                    // pages to the drop index with the model's Copy operation instead of moving
                    // them.
                    if ((e.KeyState & 0x8) == 0x8)
                    {
                        using (Operation op = model.GetOperation(ModelOperation.Copy))
                        {
                            using (IntParameter parameter = new IntParameter(index))
                            {
                                op.Execute(parameter);
                            }
                        }
                    }
                    else
                    {
                        using (Operation op = model.GetOperation(ModelOperation.Move))
                        {
                            using (IntParameter parameter = new IntParameter(index))
                            {
                                op.Execute(parameter);
                            }
                        }
                        // Move shifts the moved pages out from before the drop point, so the drop
                        // index is reduced by the number of moved pages that were before it to
                        // find where they now start. For
                        // example, moving 2 pages with a drop index of 5 leaves them at indexes 3
                        // and 4. The result is clamped to 0.
                        index = index - movedBefore;

                        if (index < 0)
                            index = 0;
                    }

                    // The rebuild clears the selection, so the pages now starting at index are
                    // selected again and pushed to the model.
                    ReloadItems();

                    for (int i = 0; i < count; ++i)
                    {
                        int o = index + i;
                        // Assumes the list holds at least index + count items after the reload;
                        // fewer items would throw here.
                        listView1.Items[o].Selected = true;
                    }

                    this.UpdateSelection();

                    EnsureVisible(index);

                    SetInsertionMarkIndex(-1);
                }
            }
        }

        /// <summary>
        /// Handler for drag/drop events.
        /// </summary>
        private void Thumbnails_DragEnter(object sender, DragEventArgs e)
        {
            // The effect starts as None so every early return rejects the drop.
            e.Effect = DragDropEffects.None;
            if (this.model == null)
                return;
            bool insertEnabled = false;
            // Both operation states are read up front and the operations disposed at once.
            using (Operation op = Model.GetOperation(ModelOperation.Insert))
            {
                insertEnabled = op.Enabled;
            }
            bool moveEnabled = false;
            using (Operation op = Model.GetOperation(ModelOperation.Move))
            {
                moveEnabled = op.Enabled;
            }

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                bool generic = false;

                Array items = (Array)e.Data.GetData(DataFormats.FileDrop);
                Dictionary<string, string> supported = CynoLio.SupportedFileTypes;
                // Stops at the first file that passes the same extension or print-verb test as
                // Thumbnails_DragDrop, so one acceptable file is enough to allow the drop.
                foreach (string s in items)
                {
                    string ext = Path.GetExtension(s).ToLower(CultureInfo.InvariantCulture);

                    if (supported.ContainsKey(ext) || this.genericExtensions.Contains(ext) == true)
                    {
                        generic = true;
                        break;
                    }

                    ProcessStartInfo info = new ProcessStartInfo(s);

                    if (File.Exists(s))
                    {
                        foreach (string verb in info.Verbs)
                        {
                            if (verb.ToUpperInvariant() == "PRINT")
                            {
                                this.genericExtensions.Add(ext);
                                generic = true;
                                break;
                            }
                        }
                    }
                    if (generic)
                        break;
                }

                // Files are only accepted as a copy, and only when Insert is enabled.
                if (generic && insertEnabled)
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
            else if (model.Selection.Count > 0)
            {
                // For an internal drag, Ctrl with Insert enabled shows a copy; otherwise an
                // enabled Move shows a move.
                if ((e.KeyState & 0x8) == 0x8 && insertEnabled)
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else if (moveEnabled)
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
        }

        /// <summary>
        /// Returns the index of the first item whose full bounds contain the point, or the item
        /// count when none does, meaning after the last item. Screen points are first converted to
        /// list coordinates.
        /// </summary>
        private int FindDropPosition(Point pt, bool screenCoordinates)
        {
            int retVal = this.listView1.Items.Count;
            if (screenCoordinates)
                pt = this.listView1.PointToClient(pt);

            for (int i = 0; i < listView1.Items.Count; ++i)
            {
                if ((listView1.Items[i] as ThumbnailItem).GetBounds(ItemBoundsPortion.Entire).Contains(pt))
                {
                    retVal = i;
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Event handler for initiation of drag&amp;drop.
        /// </summary>
        private void listView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // A drag starts only with a selection and an enabled Move operation. The internal
            // clipboard object is passed as the drag data, and drop handlers act on the model's
            // selection instead.
            bool moveEnabled = false;
            using (Operation op = Model.GetOperation(ModelOperation.Move))
            {
                moveEnabled = op.Enabled;
            }

            if (this.Model.Selection.Count > 0 && moveEnabled)
            {
                listView1.DoDragDrop(this.clipboard, DragDropEffects.Copy | DragDropEffects.Move);
            }
        }

        /// <summary>
        /// The side is Left or Right for a horizontal layout and Top or Bottom for a vertical one,
        /// picked by AppearsAfterItem. Passing -1 clears the mark.
        /// </summary>
        private void SetInsertionMarkIndex(int newIndex, bool vertical = false)
        {
            InsertionLocation newLoc = vertical ? InsertionLocation.Top : InsertionLocation.Left;
            if (listView1.InsertionMark.AppearsAfterItem)
                newLoc = vertical ? InsertionLocation.Bottom : InsertionLocation.Right;

            // Nothing is repainted when the same item and side are already marked.
            if (previouslyMarkedIndex != -1 && previouslyMarkedIndex == newIndex && newLoc == previousMarkedLocation) //We don't want to repeatedly repaint unless we really got a new index
            {
                return;
            }

            //Remove the insertion mark on our previously marked index
            if (previouslyMarkedIndex != -1)
            {
                //Clear the existing marks.
                if (listView1.Items.Count > previouslyMarkedIndex)
                {
                    // The old item loses its mark and is repainted at once with Update so the old
                    // line disappears before the new one is drawn.
                    ThumbnailItem oldItem = listView1.Items[previouslyMarkedIndex] as ThumbnailItem;
                    if (oldItem != null)
                    {
                        oldItem.InsertionMark = InsertionLocation.None;
                        this.Invalidate(oldItem.Bounds, true);
                        this.Update();
                    }
                }
            }
            // The list view's own mark index is kept in step, because the drop handler reads it as
            // the drop target.
            listView1.InsertionMark.Index = newIndex;
            previouslyMarkedIndex = newIndex;
            //Add the insertion mark to our new index
            if (previouslyMarkedIndex != -1)
            {
                this.previousMarkedLocation = newLoc;
                if (listView1.Items.Count > previouslyMarkedIndex)
                {
                    ThumbnailItem newItem = listView1.Items[previouslyMarkedIndex] as ThumbnailItem;
                    if (newItem != null)
                    {
                        // The new item draws the mark on the chosen side, repainted immediately.
                        newItem.InsertionMark = newLoc;
                        this.Invalidate(newItem.Bounds, true);
                        this.Update();
                    }
                }
            }
            else
            {
                // No item is marked, so the stored side is reset too.
                previousMarkedLocation = InsertionLocation.None;
            }
        }

        /// <summary>
        /// Handler for drag/drop events.
        /// </summary>
        private void listView1_DragOver(object sender, DragEventArgs e)
        {
            // Re-evaluated on every mouse move; the effect starts as None so any early exit
            // rejects the drop.
            e.Effect = DragDropEffects.None;
            if (this.model == null)
                return;

            bool insertEnabled = false;
            using (Operation op = this.Model.GetOperation(ModelOperation.Insert))
            {
                insertEnabled = op.Enabled;
            }

            bool moveEnabled = false;
            using (Operation op = this.Model.GetOperation(ModelOperation.Move))
            {
                moveEnabled = op.Enabled;
            }

            // Continues only for files with Insert enabled or for an internal selection with Move
            // enabled.
            if ((e.Data.GetDataPresent(DataFormats.FileDrop) && insertEnabled) || (model.Selection.Count > 0 && moveEnabled))
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    bool generic = false;

                    Array items = (Array)e.Data.GetData(DataFormats.FileDrop);
                    Dictionary<string, string> supported = CynoLio.SupportedFileTypes;
                    // Same acceptance test as Thumbnails_DragEnter; the first acceptable file
                    // allows a copy.
                    foreach (string s in items)
                    {
                        string ext = Path.GetExtension(s).ToLower(CultureInfo.InvariantCulture);

                        if (supported.ContainsKey(ext) || this.genericExtensions.Contains(ext) == true)
                        {
                            generic = true;
                            break;
                        }

                        ProcessStartInfo info = new ProcessStartInfo(s);

                        if (File.Exists(s))
                        {
                            foreach (string verb in info.Verbs)
                            {
                                if (verb.ToUpperInvariant() == "PRINT")
                                {
                                    this.genericExtensions.Add(ext);
                                    generic = true;
                                    break;
                                }
                            }
                        }
                        if (generic)
                            break;
                    }

                    if (generic)
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                }
                else
                {
                    // Ctrl (KeyState bit 0x8) shows a copy, otherwise a move.
                    if ((e.KeyState & 0x8) == 0x8)
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                }

                if (listView1.Items.Count > 0)
                {
                    //Set insertion mark
                    Point coord = this.PointToClient(new Point(e.X, e.Y));
                    // Nearest item to the pointer in control coordinates; -1 when none is near.
                    int target = listView1.InsertionMark.NearestIndex(coord);
                    bool vertical = true;

                    if (target > -1)
                    {
                        //Determine wether we're inserting vertically or horizontally
                        if (listView1.Items.Count > 1)
                        {
                            Rectangle bounds1 = listView1.Items[0].Bounds;
                            Rectangle bounds2 = listView1.Items[1].Bounds;
                            // Vertical when item 0 ends above item 1, meaning items are stacked in
                            // a column. For example, item 0 at Y 0 to 150 and item 1 starting at
                            // 160 gives 149 < 161, vertical; side by side, both start at 0, giving
                            // 149 < 1, horizontal. A single item stays vertical.
                            vertical = (bounds1.Bottom - 1 < bounds2.Top + 1);
                        }

                        //figure out where to place the mark
                        Rectangle thumbBounds = listView1.GetItemRect(target);
                        //Podge at bottom edges to our next item
                        if (coord.Y > thumbBounds.Bottom + 5 && target + 1 < listView1.Items.Count)
                        {
                            // A pointer more than 5 pixels below the target item's bottom moves
                            // the target to the next item, if there is one.
                            ++target;
                        }
                        thumbBounds = listView1.GetItemRect(target);

                        if (vertical)
                        {
                            // The mark goes after the item when the pointer passes its midpoint
                            // along the layout direction, otherwise before it.
                            if (coord.Y > thumbBounds.Top + thumbBounds.Height / 2)
                                listView1.InsertionMark.AppearsAfterItem = true;
                            else
                                listView1.InsertionMark.AppearsAfterItem = false;
                        }
                        else
                        {
                            if (coord.X > thumbBounds.Left + thumbBounds.Width / 2)
                                listView1.InsertionMark.AppearsAfterItem = true;
                            else
                                listView1.InsertionMark.AppearsAfterItem = false;
                        }
                    }
                    // Called even when target is -1, which clears any mark.
                    this.SetInsertionMarkIndex(target, vertical);

                    //make sure insert point is visible
                    if (target != -1)
                    {
                        // Pointers within one line of text of the top or bottom edge scroll the
                        // list.
                        int mouseOffset = listView1.Font.Height;   // 1 line of text.
                        Point pt = listView1.PointToClient(new Point(e.X, e.Y));
                        if (pt.Y < mouseOffset)
                        {
                            if (target > 0)
                            {
                                Rectangle topBounds;
                                // Near the top, walks back until an item ends above the current
                                // one, which is the last item of the previous row, and scrolls it
                                // into view. For example, with four items per row and target 6,
                                // the walk passes 5 and 4 and shows item 3.
                                while (target > 0)
                                {
                                    Rectangle curBounds = listView1.Items[target].Bounds;
                                    topBounds = listView1.Items[--target].Bounds;
                                    if (topBounds.Bottom - 1 < curBounds.Top + 1)
                                    {
                                        listView1.Items[target].EnsureVisible();
                                        return;
                                    }
                                }
                                listView1.Items[target].EnsureVisible();
                                return;
                            }
                            listView1.Items[target].EnsureVisible();
                        }
                        else if (pt.Y > (listView1.Height - mouseOffset))
                        {
                            if (target + 1 < listView1.Items.Count)
                            {
                                Rectangle bottomBounds;
                                // Near the bottom, walks forward to the first item that starts
                                // below the current one, the start of the next row, and scrolls it
                                // into view.
                                while (target + 1 < listView1.Items.Count)
                                {
                                    Rectangle curBounds = listView1.Items[target].Bounds;
                                    bottomBounds = listView1.Items[++target].Bounds;
                                    if (curBounds.Bottom - 1 < bottomBounds.Top + 1)
                                    {
                                        listView1.Items[target].EnsureVisible();
                                        return;
                                    }
                                }
                            }
                            listView1.Items[target].EnsureVisible();
                        }
                        else
                            listView1.Items[target].EnsureVisible();
                    }
                    else
                    {
                        // With no target item the drop is rejected even though the data was
                        // acceptable.
                        e.Effect = DragDropEffects.None;
                    }
                }
            }
        }

        /// <summary>
        /// Losing focus also clears the insertion mark.
        /// </summary>
        private void listView1_Leave(object sender, EventArgs e)
        {
            //If the mouse leaves the area, turn off the insertion line
            this.SetInsertionMarkIndex(-1);
        }

        /// <summary>
        /// Clears the insertion mark when a drag leaves the list without dropping.
        /// </summary>
        private void listView1_DragLeave(object sender, EventArgs e)
        {
            //If the mouse leaves the area, turn off the insertion line
            SetInsertionMarkIndex(-1);
        }

        /// <summary>
        /// Queued asynchronously when called off the UI thread; indexes outside the item range are
        /// ignored.
        /// </summary>
        internal void EnsureVisible(int newPage)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Thumbnails.MethodEnsureVisible(EnsureVisible), newPage);
                return;
            }
            if (Items.Count > 0 && newPage >= 0 && newPage < Items.Count)
            {
                listView1.EnsureVisible(newPage);
            }
        }

        /// <summary>
        /// Runs synchronously on the UI thread, then switches the background colour;
        /// BackgroundColorChanged passes the new colour on to the list.
        /// </summary>
        private void Thumbnails_EnabledChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                    () =>
                    {
                        this.Thumbnails_EnabledChanged(sender, e);
                    }
                ));
                return;
            }
            if (this.Enabled)
            {
                this.BackColor = Color.FromKnownColor(KnownColor.WhiteSmoke);
            }
            else
            {
                this.BackColor = SystemColors.ControlLight;
            }
        }
    }
}
