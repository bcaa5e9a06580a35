/*
 * Hosts a PDF viewing control that combines a page view with its toolbar, a left side panel
 * switched among thumbnails, bookmarks, PDF/A conformance, security and an optional explorer tree,
 * and a checkable list of open files. Opening paths adds entries to the file list, and
 * SetCurrentFile loads the chosen entry through LoadPDF. LoadPDF builds a fresh PagesModel, wires
 * its events and hands it to both the thumbnails and the page view through the Model property;
 * entries that load with zero pages are flagged and later delisted. Model events, file-list edits
 * and page-view events funnel into UpdateControls and UpdatePageViewControls, which resync the
 * toolbar, zoom combo and page counter. PushUpdatingFileList and PopUpdatingFileList nest batch
 * edits so that refresh runs once at the outermost pop. Calls from other threads are re-posted to
 * the UI thread with Invoke or BeginInvoke through the delegate types declared at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using DordeRo.Converters.Plumbing;
using DordeRo.Model.Pdf.Pages;
using DordeRo.Model.Pdf.Pages.Plumbing;
using DordeRo.Pdf;
using DordeRo.Pdf.Plumbing;
using DordeRo.Pdf.Printing;
using DordeRo.Pdf.Reports;
using DordeRo.Pdf.Search;
using DordeRo.Plumbing;
using DordeRo.Services;
using DordeRo.Services.Plumbing;
using PageLayout = DordeRo.Model.Pdf.Pages.Plumbing.PageLayout;

namespace DordeRo.Forms
{
    /// <summary>
    /// Makes the control appear in the designer toolbox, with an icon looked up by the control's
    /// own type.
    /// </summary>
    [ToolboxItem(true), ToolboxBitmap(typeof(PdfViewer))]
    public class PdfViewer : UserControl
    {
        /// <summary>
        /// Print document of the latest Print call; pdoc_PrintPage reads its PageScale and falls
        /// back to ActualSize while this is still null.
        /// </summary>
        private PdfPrintDocument pdoc;
        /// <summary>
        /// One-based page numbers queued for the running print job; Print fills it from the chosen
        /// range and pdoc_PrintPage subtracts one to index the visible pages.
        /// </summary>
        private PagesArray printPages;
        /// <summary>
        /// Position inside printPages of the next page to print, reset to 0 by Print; not the same
        /// as the CurrentPage property, which is the page view's zero-based page.
        /// </summary>
        private int currentPage;
        /// <summary>
        /// Re-entry counter for UpdatePageViewControls, read and written under lock(this); while it
        /// is above zero a nested call returns at once instead of resyncing again.
        /// </summary>
        private int updatePageViewControls;
        /// <summary>
        /// Every PagesModel created by LoadPDF is added here, so Close can close them all in one
        /// pass and then empty the list.
        /// </summary>
        private List<PagesModel> modelList;
        /// <summary>
        /// Splitter distance saved when PanelVisible collapses the side panel and restored when it
        /// is reopened; it holds 0 until the first collapse.
        /// </summary>
        private int lastPaneWidth;
        /// <summary>
        /// Nesting depth of PushUpdatingFileList/PopUpdatingFileList; the list view's BeginUpdate
        /// runs on the step from 0 to 1 and EndUpdate plus UpdateControls on the step back to 0.
        /// </summary>
        private int updatingFileList;
        /// <summary>
        /// Last file-list item handled by the selection handler, which ignores a repeat selection
        /// of this same item.
        /// </summary>
        private ListViewItem previousSelected;
        /// <summary>
        /// Win32 key-down and system key-down message ids (the latter arrives for Alt
        /// combinations); ProcessCmdKey only matches shortcuts for these two.
        /// </summary>
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;
        /// <summary>
        /// Match count of the running text search and the one-based index of the highlighted match,
        /// shown as "index/total"; both are 0 when there is no match.
        /// </summary>
        private int _totalTextSearchCount;
        private int _currentTextSearchIndex;
        /// <summary>
        /// True once the page-number box has done its select-all for the current focus, so
        /// TextBoxPage_MouseUp selects all only once per focus.
        /// </summary>
        private bool textBoxPageFocused;

        /// <summary>
        /// When a host subscribes, the file list's open button raises this and skips its own open
        /// dialog.
        /// </summary>
        public event EventHandler<EventArgs> OpenClicked;
        /// <summary>
        /// Raised by the convert button only after any pending changes were saved or discarded.
        /// </summary>
        public event EventHandler<EventArgs> ConvertClicked;
        /// <summary>
        /// Raised by SetCurrentFile once a file has loaded with at least one page.
        /// </summary>
        public event EventHandler<EventArgs> PdfLoaded;
        /// <summary>
        /// Forwarded from the model's Changed event, and also raised with empty args when closing
        /// files empties the list.
        /// </summary>
        public event EventHandler<ModelChangedEventArgs> Changed;
        public event EventHandler<PagesChangedEventArgs> PagesChanged;
        /// <summary>
        /// Forwarded from every model this control creates, including the temporary one built by
        /// InsertFile.
        /// </summary>
        public event EventHandler<CreatorOptionsRequestArgs> CreatorOptionsRequest;
        /// <summary>
        /// When a host subscribes, it decides the save prompt; otherwise model_OfferSave shows a
        /// Yes/No/Cancel box itself.
        /// </summary>
        public event EventHandler<OfferSaveEventArgs> OfferSave;
        /// <summary>
        /// Raised by OfferSaveIfModified only when the model reports that it saved.
        /// </summary>
        public event EventHandler<PostSaveProcessingEventArgs> PostSaveProcessing;
        /// <summary>
        /// Forwarded from the page view only while the dragger is in Select mode.
        /// </summary>
        public event EventHandler<MarqueEventArgs> MarqueeSelected;
        /// <summary>
        /// Raised to add each newly opened path that is not untitled, to remove delisted bad files,
        /// and forwarded from the models.
        /// </summary>
        public event EventHandler<MRUListUpdateArgs> MRUListUpdate;

        /// <summary>
        /// Set once the conformance label has been filled for the current file; LoadPDF clears it,
        /// so VeriftPdfA runs at most once per load.
        /// </summary>
        public bool VerifiedPdfA { get; set; }
        /// <summary>
        /// Hides the PDF/A tab button and the Analyze button, and makes ReadOnly report true for
        /// any document that claims a PDF/A level.
        /// </summary>
        public bool DisableConformancePanel { get; set; }
        /// <summary>
        /// Parent for this control's dialogs and message boxes; FindOwner fills it from the parent
        /// chain when the host leaves it null.
        /// </summary>
        public Form OwnerForm { get; set; }
        /// <summary>
        /// Caption for message boxes; LoadPDF copies it into each new model when it is not null.
        /// </summary>
        public string PopupTitle { get; set; }
        /// <summary>
        /// Copied into each new model by LoadPDF when it is not null.
        /// </summary>
        public string Producer { get; set; }

        /// <summary>
        /// The control starts hidden and becomes visible only through DoShow after a file loads
        /// with pages.
        /// </summary>
        public PdfViewer()
        {
            // The model list must exist before InitializeComponent, since later calls add to it
            // and Close iterates it.
            modelList = new List<PagesModel>();
            this.Visible = false;
            InitializeComponent();

            // During construction Parent is still null, so this walk finds no form; FindOwner is
            // called again when files are opened or inserted, once the control sits on a form.
            FindOwner();

            // Initial side-panel width in pixels; LoadPDF replaces it through ResetThumbnailsWidth
            // when a file opens without the PDF/A tab active.
            splitLeftTabs.SplitterDistance = 300;

            // These handlers keep the page view, thumbnails and toolbar in step: page changes
            // refresh controls, thumbnail clicks scroll the page view, and search results update
            // the match counter.
            splitLeftTabs.Paint += SplitLeftTabs_Paint;
            thumbnails.SelectedIndexChanged += thumbnails_SelectedIndexChanged;
            pageView.PagesChanged += pageView_PagesChanged;
            pageView.MarqueeSelected += pageView_MarqueSelected;
            pageView.SearchChanged += search_Changed;
            // The explorer tree places its details into explorerPanel, which shares the page area
            // with the page view table.
            explorerTree1.SetupPanel(explorerPanel);
            // The explorer stays hidden until Ctrl+Alt+E turns it on through EnableExplorer.
            ButtonExplorer.Visible = false;
            ButtonThumbnails.Checked = false;

            // Double buffering paints off-screen first, which reduces flicker when the control
            // redraws.
            DoubleBuffered = true;
        }

        private void SplitLeftTabs_Paint(object sender, PaintEventArgs e)
        {
            // Forces any pending repaint of the page view to run now, whenever the splitter
            // container paints.
            this.pageView.Update();
        }

        #region Composition

        /// <summary>
        /// The read-only state the host asked for; the ReadOnly getter can still report true when
        /// this is false.
        /// </summary>
        bool readOnly = false;
        public bool ReadOnly
        {
            // The model's own read-only flag wins first; then a document that claims a PDF/A level
            // is read-only whenever the conformance panel is disabled. Example:
            // DisableConformancePanel true and a PDF/A-2b file gives true even with this field
            // false.
            get
            {
                if (Model != null)
                {
                    if (Model.ReadOnly)
                    {
                        return true;
                    }
                    if (Model.ClaimedValidationMode != DordeRo.Plumbing.ValidationMode.Pdf && this.DisableConformancePanel)
                    {
                        // PDF/A Demo
                        return true;
                    }
                }
                return readOnly;
            }
            set
            {
                // Stores the request and pushes it into the current model; LoadPDF copies ReadOnly
                // into each model it creates, so later files follow it too.
                this.readOnly = value;
                if (this.Model != null)
                {
                    this.Model.ReadOnly = this.readOnly;
                }
            }
        }
        /// <summary>
        /// Zero-based page index, read from and written to the page view.
        /// </summary>
        public int CurrentPage
        {
            get
            {
                return pageView.CurrentPage;
            }
            set
            {
                pageView.CurrentPage = value;
            }
        }

        /// <summary>
        /// Resyncs the page toolbar with the page view: navigation buttons, layout and fit buttons,
        /// zoom limits, page counter, zoom combo and dragger mode.
        /// </summary>
        private void UpdatePageViewControls()
        {
            if (Model == null) return;

            // BeginInvoke returns at once; the refresh then runs later on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodUpdatePageViewControls(
                        UpdatePageViewControls));
                return;
            }
            // Check and increment happen under the same lock, so only the first of overlapping
            // calls proceeds.
            lock (this)
            {
                if (updatePageViewControls > 0)
                {
                    return;
                }
                updatePageViewControls++;
            }
            // Example with 10 pages: on index 9 the next and last buttons are disabled, and on
            // index 0 the first and previous buttons are disabled.
            ButtonFirstPage.Enabled = pageView.CurrentPage > 0;
            ButtonPreviousPage.Enabled = pageView.CurrentPage > 0;
            ButtonNextPage.Enabled = pageView.CurrentPage < Model.PageCount - 1;
            ButtonLastPage.Enabled = pageView.CurrentPage < Model.PageCount - 1;

            ButtonSinglePage.Checked = pageView.PageLayout == PageLayout.SinglePageContinuous;
            ButtonSideBySide.Checked = pageView.PageLayout == PageLayout.TwoUpFacingContinuous;
            ButtonSideBySideCover.Checked = pageView.PageLayout == PageLayout.TwoUpCoverPageContinuous;

            ButtonFitPage.Checked = pageView.PageMagnification == PageMagnification.FitPage;
            ButtonFitWidth.Checked = pageView.PageMagnification == PageMagnification.FitWidth;
            ButtonFitHeight.Checked = pageView.PageMagnification == PageMagnification.FitHeight;

            // Zoom is truncated to an int before the limit checks; the 8 to 6400 range matches the
            // range TryZoomScale accepts.
            var currentZoom = (int)pageView.GetCurrentZoom();
            ButtonZoomOut.Enabled = currentZoom > 8f;
            ButtonZoomIn.Enabled = currentZoom < 6400f;

            // The label reads "/ N" with N the page count, formatted with the invariant culture.
            LabelPageTotal.Text = "/ ";
            if (Model != null)
            {
                LabelPageTotal.Text += Model.PageCount.ToString(CultureInfo.InvariantCulture);
            }

            // The box shows one-based page numbers, so index 0 is displayed as 1.
            TextBoxPage.Text = (pageView.CurrentPage + 1).ToString(CultureInfo.InvariantCulture);
            TextBoxPage.Enabled = true;

            // Combo indices map as 0 FitPage, 1 FitWidth, 2 FitHeight and 3 to 12 the fixed
            // percentages 25 to 6400; ComboBoxZoomScale_SelectedIndexChanged uses the same map,
            // and the combo's item order must match it. Writing SelectedIndex fires that handler,
            // so the first three cases write only when the index differs.
            switch (pageView.PageMagnification)
            {
                case PageMagnification.FitPage:
                    if (ComboBoxZoomScale.SelectedIndex != 0) ComboBoxZoomScale.SelectedIndex = 0;
                    break;
                case PageMagnification.FitWidth:
                    if (ComboBoxZoomScale.SelectedIndex != 1) ComboBoxZoomScale.SelectedIndex = 1;
                    break;
                case PageMagnification.FitHeight:
                    if (ComboBoxZoomScale.SelectedIndex != 2) ComboBoxZoomScale.SelectedIndex = 2;
                    break;
                // Scaled zoom is matched exactly against the preset percentages; any other value,
                // for example 123, is written as text "123%" instead of an index.
                case PageMagnification.Scaled:
                    if (pageView.GetCurrentZoom() == 25)
                    {
                        ComboBoxZoomScale.SelectedIndex = 3;
                    }
                    else if (pageView.GetCurrentZoom() == 50)
                    {
                        ComboBoxZoomScale.SelectedIndex = 4;
                    }
                    else if (pageView.GetCurrentZoom() == 75)
                    {
                        ComboBoxZoomScale.SelectedIndex = 5;
                    }
                    else if (pageView.GetCurrentZoom() == 100)
                    {
                        ComboBoxZoomScale.SelectedIndex = 6;
                    }
                    else if (pageView.GetCurrentZoom() == 200)
                    {
                        ComboBoxZoomScale.SelectedIndex = 7;
                    }
                    else if (pageView.GetCurrentZoom() == 400)
                    {
                        ComboBoxZoomScale.SelectedIndex = 8;
                    }
                    else if (pageView.GetCurrentZoom() == 800)
                    {
                        ComboBoxZoomScale.SelectedIndex = 9;
                    }
                    else if (pageView.GetCurrentZoom() == 1600)
                    {
                        ComboBoxZoomScale.SelectedIndex = 10;
                    }
                    else if (pageView.GetCurrentZoom() == 3200)
                    {
                        ComboBoxZoomScale.SelectedIndex = 11;
                    }
                    else if (pageView.GetCurrentZoom() == 6400)
                    {
                        ComboBoxZoomScale.SelectedIndex = 12;
                    }
                    else
                    {
                        ComboBoxZoomScale.Text = currentZoom.ToString("N0") + "%";
                    }
                    break;
            }

            //toggle zoom
            if (ButtonZoomMarquee.Checked)
            {
                // The dragger follows whichever mode buttons are checked, later checks overriding
                // earlier ones, so Pan wins over Select and Select over ZoomMarquee if several are
                // checked.
                pageView.DraggerState = DraggerState.ZoomMarquee;
            }

            if (ButtonSelect.Checked)
            {
                pageView.DraggerState = DraggerState.Select;
            }

            if (ButtonPan.Checked)
            {
                pageView.DraggerState = DraggerState.Pan;
            }

            //sync zoom amount
            var zoom = pageView.GetCurrentZoom();
            // ZoomScaleComboBox returns the same combo, so after the index is set its text is
            // overwritten with the numeric percentage, even in the fit modes.
            if (ZoomScaleComboBox.Text != zoom.ToString("N0") + "%")
                ZoomScaleComboBox.Text = zoom.ToString("N0") + "%";

            // Releases the re-entry guard taken above.
            lock (this)
            {
                this.updatePageViewControls--;
            }
        }

        /// <summary>
        /// Page-view change handler: refreshes the security button and toolbar, scrolls the
        /// thumbnails to the current page and passes the event on.
        /// </summary>
        private void pageView_PagesChanged(object sender, EventArgs e)
        {
            if (Model == null)
            {
                return;
            }
            // ReadOnlyInfo is disposed after use; the security button is only switched on here,
            // while LoadPDF sets it both ways for each new file.
            using (var readOnlyInfo = Model.ReadOnlyInfo)
            {
                if (null != readOnlyInfo && !ButtonSecurity.Visible)
                {
                    ButtonSecurity.Visible = AuthenticationModeType.None != readOnlyInfo.AuthenticationMode;
                }
            }

            UpdatePageViewControls();
            // Keeps the current page's thumbnail scrolled into view.
            thumbnails.EnsureVisible(pageView.CurrentPage);
            if (PagesChanged != null)
            {
                // Forwards with a new, empty args object rather than the one received.
                PagesChanged(sender, new PagesChangedEventArgs());
            }
        }

        /// <summary>
        /// Set while thumbnail selections are cleared in code, so thumbnails_SelectedIndexChanged
        /// does not jump the page view during the clear.
        /// </summary>
        bool clearingSelectedThumbnails = false;
        public void ClearSelections()
        {
            // The flag wraps only the thumbnail clear, since that is what raises the
            // selection-changed event.
            clearingSelectedThumbnails = true;
            thumbnails.ClearSelections();
            pageView.ClearSelection();
            clearingSelectedThumbnails = false;
        }

        /// <summary>
        /// Scrolls the page view to the thumbnail that holds focus, not to the set of selected
        /// items.
        /// </summary>
        private void thumbnails_SelectedIndexChanged(object sender, EventArgs e)
        {
            var v = sender as ListView;
            var itm = v.FocusedItem as ThumbnailItem;
            // Ignored while ClearSelections or the marquee handler clears thumbnails, and when no
            // thumbnail has focus.
            if (null != itm && !clearingSelectedThumbnails)
            {
                pageView.ClearSelection(false);
                pageView.EnsureVisible(itm.Index);
            }
        }

        private void pageView_PageChanged(object sender, EventArgs e)
        {
            // Scrolls the thumbnails to match the page shown by the sending page view.
            int currentPage = (sender as PageView).CurrentPage;
            thumbnails.EnsureVisible(currentPage);
        }

        /// <summary>
        /// Walks up the parent chain to the nearest Form and subscribes to its closing event; it
        /// does nothing once OwnerForm is set, so the subscription is made at most once and never
        /// when the host supplies OwnerForm itself.
        /// </summary>
        private void FindOwner()
        {
            if (null == this.OwnerForm)
            {
                for (var p = Parent; null != p; p = p.Parent)
                {
                    // Each step assigns the cast result, so OwnerForm stays null until a Form is
                    // reached.
                    this.OwnerForm = p as Form;
                    if (null != this.OwnerForm)
                    {
                        break;
                    }
                }
                if (null != this.OwnerForm)
                {
                    // Closing the form offers to save and closes all models through
                    // OwnerForm_FormClosing.
                    this.OwnerForm.FormClosing += OwnerForm_FormClosing;
                }
            }
        }

        /// <summary>
        /// Asks the model to save pending changes and then adjusts the file list; returns the
        /// dialog result, which is OK when there is no model.
        /// </summary>
        public DialogResult OfferSaveIfModified()
        {
            bool wasSaved = false;
            bool wasNew = false;
            DialogResult result = DialogResult.OK;
            if (this.Model != null)
            {
                var path = string.Empty;
                // The model reports whether it saved, whether the document was new, and the path
                // involved.
                result = this.Model.OfferSaveIfModified(out wasSaved, out wasNew, out path);
                // A new document that was saved (OK) or declined (No) has its entry removed from
                // the top of the list.
                if (wasNew && (result == DialogResult.OK || result == DialogResult.No))
                {
                    FileList.Items.RemoveAt(0);
                }
                else if (!string.IsNullOrEmpty(path))
                {
                    // Otherwise the entry whose path matches the returned path, compared
                    // case-insensitively, is removed.
                    foreach (ListViewItem item in FileList.Items)
                    {
                        if ((item.Tag as FileListData).Path.ToUpperInvariant() == path.ToUpperInvariant())
                        {
                            FileList.Items.Remove(item);
                            break;
                        }
                    }
                }
            }
            // Post-save processing runs only when something was actually written.
            if (wasSaved)
            {
                if (null != PostSaveProcessing)
                {
                    var args = new PostSaveProcessingEventArgs();
                    args.Model = Model;
                    args.WasUntitled = wasNew;
                    PostSaveProcessing(this, args);
                }
            }
            return result;
        }

        private void OwnerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close already cancelled elsewhere is left alone, so nothing is prompted.
            if (!e.Cancel)
            {
                if (null != Model)
                {
                    // Cancel in the save prompt cancels the form close and leaves the models open.
                    if (DialogResult.Cancel == OfferSaveIfModified())
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                // Close stops searching and closes every model created by this control.
                Close();
            }
        }

        /// <summary>
        /// Opens one file as a titled document, with an optional password to try first.
        /// </summary>
        public void OpenPDFFile(string path, string reopenPassword = null)
        {
            OpenPDFFile(path, false, reopenPassword);
        }

        /// <summary>
        /// Wraps the single path in a list so all opens share the same path-checking and list
        /// logic.
        /// </summary>
        public void OpenPDFFile(string path, bool untitled, string reopenPassword = null)
        {
            var paths = new List<string>();
            paths.Add(path);

            OpenPDFFiles(paths, untitled, reopenPassword);
        }

        public void OpenPDFFiles(IList<string> paths)
        {
            // Opens several titled files without a password.
            OpenPDFFiles(paths, false);
        }

        /// <summary>
        /// Adds the PDF paths among the given ones to the file list, skipping non-PDFs and paths
        /// already listed, then loads a file and delists bad entries.
        /// </summary>
        public void OpenPDFFiles(IList<string> paths, bool untitled, string reopenPassword = null)
        {
            // Invoke blocks the caller until the open has run on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new MethodOpenPDFFiles(
                        OpenPDFFiles), new object[]{paths, untitled, reopenPassword});
                return;
            }

            // Punish poor programming
            FindOwner();

            // The current model is closed first; SetCurrentFile below loads a new one in its
            // place.
            if (null != this.Model)
            {
                this.Model.Close();
            }
            // Batches all list edits so the list redraws and UpdateControls run once, at the
            // matching pop.
            PushUpdatingFileList();
            var newPaths = new List<string>();
            int firstFile = -1;
            // Remembered so the previous file can be reloaded when no path in this call is usable.
            int restoreFile = GetCurrentFile();
            var existingPaths = new List<string>();
            // Listed paths are upper-cased once here, so each incoming path is matched
            // case-insensitively.
            foreach (ListViewItem item in FileList.Items)
            {
                existingPaths.Add((item.Tag as FileListData).Path.ToUpperInvariant());
            }
            // Once the user ticks the box's "do for all" check, later non-PDF paths are skipped
            // without another message; the check is offered only when several paths were given.
            bool shownInvalidSelectionMessage = false;
            foreach (string path in paths)
            {
                // Paths that fail the PDF check are reported and skipped, never added to the list.
                if (!DordeRo.Pdf.Repair.RepairXRef.IsPDF(path))
                {
                    if (!shownInvalidSelectionMessage)
                    {
                        var sender = new SolidMessageBox(this.OwnerForm);
                        if (paths.Count > 1)
                        {
                            sender.CheckBoxText = Properties.Resources.DoForAllFiles;
                        }
                        sender.Content = String.Format(Properties.Resources.RepairNotPDF, Path.GetFileName(path));
                        sender.Text = PopupTitle;
                        sender.Buttons = MessageBoxButtons.OK;
                        sender.MessageIcon = MessageBoxIcon.Exclamation;
                        sender.Execute();
                        shownInvalidSelectionMessage = sender.CheckBoxChecked;
                    }
                    continue;
                }
                // Upper-cased copy used only for the duplicate check; the list keeps the path as
                // given.
                string pathUpper = path.ToUpperInvariant();
                // This file already exists
                bool foundIt = false;
                int index = 0;
                foreach (string existingPath in existingPaths)
                {
                    if (existingPath == pathUpper)
                    {
                        // Example: list [a, b] and paths [c, a]: c is new, a matches index 0, so
                        // firstFile becomes 0 and a is shown after c is appended.
                        if (firstFile == -1)
                        {
                            firstFile = index;
                        }
                        foundIt = true;
                        break;
                    }
                    index++;
                }
                if (!foundIt)
                {
                    newPaths.Add(path);
                }
            }
            // determine current file index
            if (firstFile == -1)
            {
                // With no already-listed path, firstFile becomes the old item count, which is the
                // index the first new item takes once appended. Example: list [a, b] plus [c]
                // gives 2.
                firstFile = FileList.Items.Count;
            }
            // Each new entry's Tag holds a FileListData with its path and the password, or an
            // empty string when none was given; the blank sub-item is the status column.
            if (newPaths.Count > 0)
            {
                var items = new List<ListViewItem>();
                int index = 0;
                foreach (string path in newPaths)
                {
                    var item = new ListViewItem(Path.GetFileName(path));
                    var fileListData = new FileListData(path, null == reopenPassword ? string.Empty : reopenPassword, true);
                    item.Tag = fileListData;
                    item.ToolTipText = path;
                    item.SubItems.Add(string.Empty);
                    item.Checked = true;
                    items.Add(item);
                    index++;
                }
                // Items are appended in one range before SetCurrentFile loads the chosen one.
                AddListViewItems(items);
                SetCurrentFile(firstFile);

                // Untitled files are kept out of the recent-files list.
                foreach (string path in newPaths)
                {
                    if (null != MRUListUpdate)
                    {
                        if (!untitled)
                        {
                            var args = new MRUListUpdateArgs();
                            args.Path = path;
                            MRUListUpdate(this, args);
                        }
                    }
                }
            }
            else if (FileList.Items.Count > 0 && firstFile < FileList.Items.Count && firstFile >= 0)
            {
                // Every usable path was already listed, so the first of them becomes current.
                SetCurrentFile(firstFile);
            }
            else if (FileList.Items.Count > 0 && restoreFile < FileList.Items.Count && restoreFile >= 0)
            {
                // Reached when every path was rejected as not a PDF: firstFile then equals the
                // item count, so the previously current file is reloaded.
                SetCurrentFile(restoreFile);
            }

            // delist any bad items
            while (true)
            {
                // Each pass removes one entry flagged bad by SetCurrentFile that sits after the
                // current file, sending an MRU removal for it, and rescans; it stops at the first
                // flagged entry at or before the current one. Example: current 0 with bad entries
                // at 2 and 3 removes both.
                ListViewItem removeItem = null;
                int currentFileIndex = GetCurrentFile();
                int index = 0;
                foreach (ListViewItem item in FileList.Items)
                {
                    if ((item.Tag as FileListData).BadItem)
                    {
                        removeItem = item;
                        break;
                    }
                    index++;
                }
                if (null != removeItem)
                {
                    if (index > currentFileIndex)
                    {
                        if (null != MRUListUpdate)
                        {
                            var args = new MRUListUpdateArgs();
                            args.Path = (removeItem.Tag as FileListData).Path;
                            args.Remove = true;
                            MRUListUpdate(this, args);
                        }
                        FileList.Items.Remove(removeItem);
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    break;
                }
            }
            // Ends the batch opened above; at depth 0 this redraws the list and runs
            // UpdateControls.
            PopUpdatingFileList();
        }

        /// <summary>
        /// Appends the items on the UI thread in a single AddRange call; an empty list does
        /// nothing.
        /// </summary>
        private void AddListViewItems(List<ListViewItem> items)
        {
            if (items.Count > 0)
            {
                if (this.InvokeRequired)
                {
                    Invoke(new MethodAddRange(AddListViewItems), new object[] { items });
                    return;
                }
                // AddRange takes an array, so the list is copied into one first.
                var range = new ListViewItem[items.Count];
                int index = 0;
                foreach (var item in items)
                {
                    range[index] = item;
                    index++;
                }
                FileList.Items.AddRange(range);
            }
        }

        /// <summary>
        /// These public methods select a side-panel tab and then open or collapse the panel; they
        /// do not check the tab's button.
        /// </summary>
        public void ThumbnailsPanelShow(bool showPanel)
        {
            ShowThumbnails();
            PanelVisible = showPanel;
        }

        public void BookmarksPanelShow(bool showPanel)
        {
            ShowBookmarks();
            PanelVisible = showPanel;
        }

        public void PdfAPanelShow(bool showPanel)
        {
            ShowPdfA();
            PanelVisible = showPanel;
        }

        public void SecurityPanelShow(bool showPanel)
        {
            ShowSecurity();
            PanelVisible = showPanel;
        }
        public void ExplorerPanelShow(bool showPanel)
        {
            ShowExplorer();
            PanelVisible = showPanel;
        }

        /// <summary>
        /// Shows the thumbnails tab and hides the others; it re-posts itself to the UI thread when
        /// needed.
        /// </summary>
        private void ShowThumbnails()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodShowThumbnails(ShowThumbnails));
                return;
            }
            // The other tab buttons are unchecked so only one tab looks active.
            ButtonBookmarks.Checked = false;
            ButtonPdfa.Checked = false;
            ButtonSecurity.Checked = false;
            ButtonExplorer.Checked = false;
            thumbnails.Visible = true;
            TreeViewBookmarks.Visible = false;
            PanelPdfa.Visible = false;
            security.Visible = false;
            this.explorerTree1.Visible = false;
            this.explorerPanel.Visible = false;
            // The page view table is made visible again in case the explorer had hidden it.
            this.tableLayoutPanel3.Visible = true;
            thumbnails.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Shows the bookmark tree in the side panel; unlike ShowThumbnails it does not marshal, so
        /// it must run on the UI thread.
        /// </summary>
        private void ShowBookmarks()
        {
            ButtonThumbnails.Checked = false;
            ButtonPdfa.Checked = false;
            ButtonSecurity.Checked = false;
            ButtonExplorer.Checked = false;
            thumbnails.Visible = false;
            TreeViewBookmarks.Visible = true;
            PanelPdfa.Visible = false;
            security.Visible = false;
            this.explorerTree1.Visible = false;
            this.explorerPanel.Visible = false;
            this.tableLayoutPanel3.Visible = true;
            TreeViewBookmarks.Dock = DockStyle.Fill;
        }


        /// <summary>
        /// Shows the conformance tab; VeriftPdfA fills its status once per loaded file, and the
        /// Analyze button is hidden when the conformance panel is disabled.
        /// </summary>
        private void ShowPdfA()
        {
            ButtonBookmarks.Checked = false;
            ButtonThumbnails.Checked = false;
            ButtonSecurity.Checked = false;
            ButtonExplorer.Checked = false;
            thumbnails.Visible = false;
            TreeViewBookmarks.Visible = false;
            PanelPdfa.Visible = true;
            security.Visible = false;
            this.explorerTree1.Visible = false;
            this.explorerPanel.Visible = false;
            this.tableLayoutPanel3.Visible = true;
            PanelPdfa.Dock = DockStyle.Fill;

            VeriftPdfA();

            ButtonAnalyze.Visible = !this.DisableConformancePanel;
        }

        /// <summary>
        /// Refreshes the permission labels each time the tab is shown; it reads Model directly, so
        /// a model must be loaded.
        /// </summary>
        private void ShowSecurity()
        {
            InitializeSecurityTabFields();
            // The change-settings button is enabled only when the model says its security can be
            // edited.
            ButtonChangeSecuritySettings.Enabled = Model.IsSecurityEditable();
            ButtonBookmarks.Checked = false;
            ButtonThumbnails.Checked = false;
            ButtonPdfa.Checked = false;
            ButtonExplorer.Checked = false;
            thumbnails.Visible = false;
            TreeViewBookmarks.Visible = false;
            PanelPdfa.Visible = false;
            security.Visible = true;
            this.explorerTree1.Visible = false;
            this.explorerPanel.Visible = false;
            this.tableLayoutPanel3.Visible = true;
            security.Dock = DockStyle.Fill;
        }

        #region Explorer
        /// <summary>
        /// Turned on and off by Ctrl+Alt+E; ShowExplorer does nothing while it is false.
        /// </summary>
        bool bShowExplorer = false;
        /// <summary>
        /// When true, DoShow does nothing, so loading a file does not make the control visible.
        /// </summary>
        public bool Silent { get; set; }

        /// <summary>
        /// Shows the explorer tab button when explorer mode is on; when off it hides the button,
        /// hides the explorer views, restores the page view table and collapses the side panel.
        /// </summary>
        private void EnableExplorer()
        {
            if (bShowExplorer)
            {
                ButtonExplorer.Visible = true;
            }
            else
            {
                ButtonExplorer.Visible = false;
                ButtonExplorer.Checked = false;
                this.tableLayoutPanel3.Visible = true;
                this.explorerTree1.Visible = false;
                this.explorerPanel.Visible = false;
                PanelVisible = false;
            }
        }
        /// <summary>
        /// Loads the current document into the explorer tree, hides the other tabs and swaps the
        /// page view table for the explorer panel.
        /// </summary>
        private void ShowExplorer()
        {
            if (bShowExplorer)
            {
                InitializeExplorer();
                ButtonBookmarks.Checked = false;
                ButtonThumbnails.Checked = false;
                ButtonPdfa.Checked = false;
                ButtonSecurity.Checked = false;
                thumbnails.Visible = false;
                TreeViewBookmarks.Visible = false;
                PanelPdfa.Visible = false;
                security.Visible = false;
                this.tableLayoutPanel3.Visible = false;
                this.explorerTree1.Visible = true;
                this.explorerPanel.Visible = true;
            }
        }

        private void InitializeExplorer()
        {
            // Needs a loaded model; the tree is given the whole PDF source and the current
            // DocumentTitle.
            explorerTree1.SetDocument(Model.GetSinglePDFSource(), DocumentTitle);
        }
        #endregion

        /// <summary>
        /// Fills the security tab's Yes/No labels from the model's permissions and authentication
        /// mode.
        /// </summary>
        private void InitializeSecurityTabFields()
        {
            using (var readOnlyInfo = Model.ReadOnlyInfo)
            {
                // Full permissions, or having opened with the owner password, shows every action
                // as allowed.
                if ((readOnlyInfo.AccessPermissions == AccessPermissions.All) ||
                    (readOnlyInfo.AuthenticationMode == AuthenticationModeType.Owner))
                {
                    LabelPrintingField.Text = Properties.Resources.Yes;
                    LabelChangingTheDocumentField.Text = Properties.Resources.Yes;
                    LabelDocumentAssemblyField.Text = Properties.Resources.Yes;
                    LabelContentCopyingField.Text = Properties.Resources.Yes;
                    LabelCommentingField.Text = Properties.Resources.Yes;
                    LabelContentCopyingForAccessField.Text = Properties.Resources.Yes;
                    LabelPageExtractionField.Text = Properties.Resources.Yes;
                    LabelFillingOfFormFieldsField.Text = Properties.Resources.Yes;
                    LabelSigningField.Text = Properties.Resources.Yes;
                    LabelCreationOfTemplatePagesField.Text = Properties.Resources.Yes;
                }
                else
                {
                    // Otherwise each label tests its permission flags, and a label with several
                    // flags is Yes when any one is set. Example: only LimitedPrinting set gives
                    // Yes for printing and No for every other row.
                    LabelPrintingField.Text =
                        ((readOnlyInfo.AccessPermissions & AccessPermissions.LimitedPrinting) != 0)
                        ? Properties.Resources.Yes
                        : Properties.Resources.No;
                    LabelChangingTheDocumentField.Text =
                        ((readOnlyInfo.AccessPermissions & AccessPermissions.ContentEditing) != 0)
                        ? Properties.Resources.Yes
                        : Properties.Resources.No;
                    LabelDocumentAssemblyField.Text =
                        ((readOnlyInfo.AccessPermissions & (AccessPermissions.ContentEditing | AccessPermissions.DocumentAssemblying)) != 0)
                        ? Properties.Resources.Yes
                        : Properties.Resources.No;
                    LabelContentCopyingField.Text =
                        ((readOnlyInfo.AccessPermissions & AccessPermissions.Extracting) != 0)
                        ? Properties.Resources.Yes
                        : Properties.Resources.No;
                    LabelCommentingField.Text =
                        ((readOnlyInfo.AccessPermissions & AccessPermissions.FormFieldEditing) != 0)
                        ? Properties.Resources.Yes
                        : Properties.Resources.No;
                    LabelContentCopyingForAccessField.Text =
                        ((readOnlyInfo.AccessPermissions & (AccessPermissions.Extracting | AccessPermissions.AccessForDisabilities)) != 0)
                        ? Properties.Resources.Yes
                        : Properties.Resources.No;
                    // Page extraction always shows No when permissions are restricted.
                    LabelPageExtractionField.Text = Properties.Resources.No;
                    LabelFillingOfFormFieldsField.Text =
                        ((readOnlyInfo.AccessPermissions & (AccessPermissions.ContentEditing | AccessPermissions.FormFieldEditing | AccessPermissions.ExistingFormFieldFilling)) != 0)
                        ? Properties.Resources.Yes
                        : Properties.Resources.No;
                    LabelSigningField.Text =
                        ((readOnlyInfo.AccessPermissions & (AccessPermissions.ContentEditing | AccessPermissions.FormFieldEditing | AccessPermissions.ExistingFormFieldFilling)) != 0)
                        ? Properties.Resources.Yes
                        : Properties.Resources.No;
                    LabelCreationOfTemplatePagesField.Text =
                        ((readOnlyInfo.AccessPermissions & (AccessPermissions.ContentEditing | AccessPermissions.ExistingFormFieldFilling)) != 0)
                        ? Properties.Resources.Yes
                        : Properties.Resources.No;
                }

                // Password security is reported when any authentication was needed or any
                // permission is withheld.
                bool passwordSecurity = (readOnlyInfo.AuthenticationMode != AuthenticationModeType.None) || (readOnlyInfo.AccessPermissions != AccessPermissions.All);
                LabelSecurityMethodField.Text = passwordSecurity ? Properties.Resources.PasswordSecurity : Properties.Resources.None;
            }

        }
        #endregion

        #region Accessors/Modifiers

        /// <summary>
        /// The thumbnails hold the model that is read back; the setter assigns the same model, or
        /// null, to both views, which keeps them in step only when assigned through here.
        /// </summary>
        public PagesModel Model
        {
            get { return thumbnails.Model; }
            set
            {
                pageView.Model = value;
                thumbnails.Model = value;
            }
        }

        // This allows multiple opens
        private int currentFile = 0;

        /// <summary>
        /// Index in the file list of the entry that was loaded or attempted last.
        /// </summary>
        public int GetCurrentFile()
        {
            return currentFile;
        }

        /// <summary>
        /// Makes the entry at value current and loads it, falling back to the other entries in list
        /// order when a file loads with no pages.
        /// </summary>
        public void SetCurrentFile(int value)
        {
            // Invoke blocks the caller until the switch has finished on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new MethodIntArgument(
                        SetCurrentFile), new object[] { value });
                return;
            }
            // The thumbnails' clipboard is cleared only when the index actually changes.
            if (currentFile != value)
            {
                // change selected file -- reset clipboard
                thumbnails.ClearClipboard();
            }
            currentFile = value;
            // The push batches list redraws for the whole switch; the matching pop runs at the
            // end.
            PushUpdatingFileList();
            // turns out listings can occur with no files selected, that's ok
            if (currentFile < 0 || currentFile >= FileList.Items.Count)
            {
                // Index 0 is tolerated with an empty list, where the loop below never runs; any
                // other out-of-range index throws. Example: 3 items and value 5 throws.
                if (0 != currentFile)
                {
                    throw new InvalidOperationException();
                }
            }
            // We may open multiple files at a time.
            // We'll keep going until we get a valid one
            var invalidIndexes = new List<int>();
            bool loaded = false;
            // Repeats until a file loads with pages or every entry has been tried and recorded as
            // invalid.
            while (FileList.Items.Count > 0 && invalidIndexes.Count != FileList.Items.Count)
            {
                // Highlight the current file
                foreach (ListViewItem item in FileList.Items)
                {
                    // The list's own selection is always cleared by the selection handler, so the
                    // current entry is marked by colours instead.
                    item.BackColor = Color.FromKnownColor(KnownColor.Window);
                    item.ForeColor = Color.FromKnownColor(KnownColor.WindowText);
                }
                ListViewItem selectedItem = FileList.Items[currentFile];
                selectedItem.BackColor = Color.FromKnownColor(KnownColor.Highlight);
                selectedItem.ForeColor = Color.FromKnownColor(KnownColor.HighlightText);

                var path = (selectedItem.Tag as FileListData).Path;
                var password = (selectedItem.Tag as FileListData).Password; ;
                // LoadPDF replaces Model; a file that cannot be read leaves a model with zero
                // pages.
                LoadPDF(path, ref password, false);
                // A page count of zero counts as a failed load.
                if (this.Model.PageCount != 0)
                {
                    loaded = true;
                    break;
                }
                else
                {
                    // The failed model is detached and closed, its index recorded, and its entry
                    // flagged BadItem so OpenPDFFiles later delists it; the next untried index in
                    // list order becomes current.
                    PagesModel model = Model;
                    if (null != model)
                    {
                        this.Model = null;
                        model.Close();
                        invalidIndexes.Add(currentFile);
                        if (listViewFileList.Items.Count > currentFile)
                        {
                            var item = listViewFileList.Items[currentFile];
                            (selectedItem.Tag as FileListData).BadItem = true;
                        }
                        // Example with 3 items: if index 1 fails the loop tries 0; if 0 fails too
                        // it tries 2.
                        currentFile = 0;
                        for (int a = 0; a < listViewFileList.Items.Count; a++)
                        {
                            if (!invalidIndexes.Contains(a))
                            {
                                currentFile = a;
                                break;
                            }
                        }
                    }
                    // With untried entries left the loop continues; once all have failed the list
                    // is emptied and the control hidden.
                    if (listViewFileList.Items.Count != 0)
                    {
                        if (invalidIndexes.Count != FileList.Items.Count) continue;
                    }
                    FileList.Items.Clear();
                    listViewFileList.Items.Clear();
                    this.Hide();
                }
            }
            // Raised only after a successful load.
            if (loaded && this.PdfLoaded != null) this.PdfLoaded(this, new EventArgs());
            PopUpdatingFileList();
        }

        #endregion

        #region Controller

        /// <summary>
        /// Replaces the current model with a new PagesModel opened from path, then sets up
        /// bookmarks, PDF/A labels, security button, initial layout, magnification, start page and
        /// side panel from the file; reload true leaves the side panel choice as it is.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        internal void LoadPDF(string path, ref string attemptPassword, bool reload)
        {
            // Off the UI thread the load is queued with BeginInvoke and this call returns before
            // it runs.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodLoadPDF(
                        LoadPDF), new object[] { path, attemptPassword, reload });
                return;
            }
            // The old model is detached from both views before it is closed.
            PagesModel model = Model;
            if (null != model)
            {
                this.Model = null;
                model.Close();
                model = null;
            }
            // Each load builds a new model and copies the viewer's read-only state, owner form,
            // caption and producer into it.
            model = new PagesModel();
            FindOwner();
            model.ReadOnly = ReadOnly;
            model.OwnerForm = this.OwnerForm;
            if (null != this.PopupTitle)
            {
                model.PopupTitle = this.PopupTitle;
            }
            if (null != this.Producer)
            {
                model.Producer = this.Producer;
            }
            // Model events are routed through this control's handlers so hosts subscribe only
            // once.
            model.Changed += model_Changed;
            model.PagesChanged += model_PagesChanged;
            model.OfferSave += model_OfferSave;
            model.PasswordEnteredEvent += model_PasswordEnteredEvent;
            model.MRUListUpdate += model_MRUListUpdate;
            model.CreatorOptionsRequest += model_CreatorOptionsRequest;
            // Recorded so Close can close it later.
            modelList.Add(model);

            // Tab buttons start hidden and are shown below only when the file supports them.
            ButtonBookmarks.Visible = false;
            ButtonSecurity.Visible = false;
            ButtonPdfa.Visible = false;
            // Lets VeriftPdfA run again for the new file.
            this.VerifiedPdfA = false;

            model.ReadOnly = ReadOnly;
            // Undo is off while the file is read and switched back on afterwards.
            model.UndoDisabled = true;
            AccessPermissions accessPermissions = AccessPermissions.None;
            AuthenticationModeType authenticationMode = AuthenticationModeType.None;
            // The path is recorded before opening; the opening permissions and authentication mode
            // start as None.
            model.OriginalPath = path;
            model.OpenPDF(path, accessPermissions, authenticationMode, attemptPassword);
            model.UndoDisabled = false;
            // Assigned to both views only after the file is open.
            Model = model;

            // load bookmarks
            TreeViewBookmarks.Nodes.Clear();
            // The bookmark root is shown and its tab button made visible only when the file has
            // bookmarks.
            if (null != model.Bookmarks)
            {
                TreeViewBookmarks.Nodes.Add(model.Bookmarks);
                TreeViewBookmarks.ShowRootLines = false;
                ButtonBookmarks.Visible = true;
            }

            // dispaly pdfa info
            var type = model.ClaimedValidationMode;
            // Fills the conformance labels for the level the file claims; an unlisted mode throws
            // NotSupportedException, so a new ValidationMode value needs a case here.
            switch (type)
            {
                case ValidationMode.Pdf:
                    LabelStatus.Text = DordeRo.Properties.Resources.FileIsNotPDFA;
                    LabelStandard.Text = string.Empty;
                    LabelIsoName.Text = string.Empty;
                    break;
                case ValidationMode.PdfA1A:
                    LabelStatus.Text = string.Empty;
                    LabelStandard.Text = DordeRo.Plumbing.Utilities.ValidationModeToString(model.ClaimedValidationMode);
                    LabelIsoName.Text = "ISO 19005-1";
                    break;
                case ValidationMode.PdfA1B:
                    LabelStatus.Text = string.Empty;
                    LabelStandard.Text = DordeRo.Plumbing.Utilities.ValidationModeToString(model.ClaimedValidationMode);
                    LabelIsoName.Text = "ISO 19005-1";
                    break;
                case ValidationMode.PdfA2A:
                    LabelStatus.Text = string.Empty;
                    LabelStandard.Text = DordeRo.Plumbing.Utilities.ValidationModeToString(model.ClaimedValidationMode);
                    LabelIsoName.Text = "ISO 19005-2";
                    break;
                case ValidationMode.PdfA2B:
                    LabelStatus.Text = string.Empty;
                    LabelStandard.Text = DordeRo.Plumbing.Utilities.ValidationModeToString(model.ClaimedValidationMode);
                    LabelIsoName.Text = "ISO 19005-2";
                    break;

                case ValidationMode.PdfA2U:
                    LabelStatus.Text = string.Empty;
                    LabelStandard.Text = DordeRo.Plumbing.Utilities.ValidationModeToString(model.ClaimedValidationMode);
                    LabelIsoName.Text = "ISO 19005-2";
                    break;
                case ValidationMode.PdfA3A:
                    LabelStatus.Text = string.Empty;
                    LabelStandard.Text = DordeRo.Plumbing.Utilities.ValidationModeToString(model.ClaimedValidationMode);
                    LabelIsoName.Text = "ISO 19005-3";
                    break;
                case ValidationMode.PdfA3B:
                    LabelStatus.Text = string.Empty;
                    LabelStandard.Text = "PDF/A-3b";
                    LabelIsoName.Text = "ISO 19005-3";
                    break;
                case ValidationMode.PdfA3U:
                    LabelStatus.Text = string.Empty;
                    LabelStandard.Text = "PDF/A-3u";
                    LabelIsoName.Text = "ISO 19005-3";
                    break;
                default:
                    throw new NotSupportedException();
            }

            // The PDF/A tab button is shown for every file unless the conformance panel is
            // disabled.
            ButtonPdfa.Visible = !this.DisableConformancePanel;
            // With a single bookmark root, its text becomes the document title: the stored title
            // when the file asks for it to be shown, else an untitled marker or the file name.
            if (null != this.TreeViewBookmarks && this.TreeViewBookmarks.Nodes.Count == 1)
            {
                var title = string.Empty;
                bool displayDocumentTitle = false;
                using (var initialView = Model.InitialView)
                {
                    if (null != initialView)
                    {
                        displayDocumentTitle = initialView.DisplayDocumentTitle;
                    }
                }
                string description = null;
                using (var descriptionInfo = model.Description)
                {
                    if (null != descriptionInfo)
                    {
                        description = descriptionInfo.Title;
                    }
                }
                if (displayDocumentTitle && null != description)
                {
                    title = description;
                }
                else if (!string.IsNullOrEmpty(model.OriginalPath))
                {
                    if (model.IsUntitled)
                    {
                        title = "<" + Properties.Resources.UntitledDocument + ">";
                    }
                    else
                    {
                        title = System.IO.Path.GetFileName(model.OriginalPath);
                    }
                }
                this.TreeViewBookmarks.Nodes[0].Text = title;
            }

            // Shows the security tab button only when opening needed a password.
            using (var readOnlyInfo = Model.ReadOnlyInfo)
            {
                if (null != readOnlyInfo)
                {
                    ButtonSecurity.Visible = AuthenticationModeType.None != readOnlyInfo.AuthenticationMode;
                }
            }

            // Single-page and two-up layouts are mapped to their continuous forms, so the viewer
            // always scrolls continuously; other layouts keep the current setting.
            using (InitialView initialView = Model.InitialView)
            {
                if (null != initialView)
                {
                    switch (initialView.InitialPageLayout)
                    {
                        default:
                            break;
                        case PageLayout.SinglePageContinuous:
                        case PageLayout.SinglePage:
                            PageView.PageLayout = PageLayout.SinglePageContinuous;
                            break;
                        case PageLayout.TwoUpCoverPage:
                        case PageLayout.TwoUpCoverPageContinuous:
                            PageView.PageLayout = PageLayout.TwoUpCoverPageContinuous;
                            break;
                        case PageLayout.TwoUpFacing:
                        case PageLayout.TwoUpFacingContinuous:
                            PageView.PageLayout = PageLayout.TwoUpFacingContinuous;
                            break;
                    }
                }
            }

            // Initial view settings, panel choice and showing the control apply only when the file
            // has pages.
            if (this.Model.PageCount > 0)
            {
                bool userThumbnails = false;
                bool useBookmarks = false;
                using (InitialView initialView = this.Model.InitialView)
                {
                    if (null != initialView)
                    {
                        // Thumbnail, attachment and layer navigation all open the thumbnails tab;
                        // bookmark navigation opens the bookmarks tab only if bookmarks exist.
                        switch (initialView.NavigationTab)
                        {
                            default:
                                break;
                            case NavigationTab.ThumbnailsAndPage:
                            case NavigationTab.AttachmentsAndPage:
                            case NavigationTab.LayersAndPage:
                                userThumbnails = true;
                                break;
                            case NavigationTab.BookmarksAndPage:
                                if (null != this.Model.Bookmarks)
                                {
                                    useBookmarks = true;
                                }
                                break;
                            case NavigationTab.PageOnly:
                                break;
                        }

                        // Default and FitVisible leave the current magnification unchanged; Scaled
                        // applies the file's stored percent.
                        switch (initialView.Magnification)
                        {
                            default:
                                break;
                            case PageMagnification.FitHeight:
                                PageView.PageMagnification = PageMagnification.FitHeight;
                                break;
                            case PageMagnification.FitWidth:
                                PageView.PageMagnification = PageMagnification.FitWidth;
                                break;
                            case PageMagnification.FitPage:
                                PageView.PageMagnification = PageMagnification.FitPage;
                                break;
                            case PageMagnification.Scaled:
                                PageView.PageMagnification = PageMagnification.Scaled;
                                PageView.SetZoom((float)initialView.Percent);
                                break;
                            case PageMagnification.Default:
                                break;
                            case PageMagnification.FitVisible:
                                break;
                        }

                        // TargetIDtoIndex returns -1 when the start page is not found, and the
                        // page is then left as it is.
                        var index = Model.TargetIDtoIndex(initialView.OpenToPageTargetID);
                        if (-1 != index)
                        {
                            Model.CurrentPage = index;
                        }
                    }
                }
                // On a plain load the PDF/A tab stays if it is checked and visible; otherwise the
                // panel width is reset and thumbnails or bookmarks are shown.
                if (!reload)
                {
                    if (ButtonPdfa.Checked && ButtonPdfa.Visible)
                    {
                        VeriftPdfA();
                    }
                    else
                    {
                        ResetThumbnailsWidth();
                        if (userThumbnails)
                        {
                            ShowThumbnailsAndCheck();
                        }
                        else if (useBookmarks)
                        {
                            ShowBookmarksAndCheck();
                        }
                        else
                        {
                            ShowThumbnailsAndCheck();
                        }
                    }

                }
                // Forces a full garbage collection after the old model was released.
                GC.Collect();
                // Makes the control visible unless Silent is set.
                DoShow();
            }
        }

        /// <summary>
        /// Checks the bookmarks button and shows its tab, on the UI thread.
        /// </summary>
        private void ShowBookmarksAndCheck()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodNoArguments(
                        ShowBookmarksAndCheck));
                return;
            }
            ButtonBookmarks.Checked = true;
            ShowBookmarks();
        }

        private void ShowThumbnailsAndCheck()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodNoArguments(
                        ShowThumbnailsAndCheck));
                return;
            }
            ButtonThumbnails.Checked = true;
            ShowThumbnails();
        }

        /// <summary>
        /// Collapses the side panel, on the UI thread.
        /// </summary>
        private void HidePanel()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodNoArguments(
                        HidePanel));
                return;
            }
            PanelVisible = false;
        }

        /// <summary>
        /// Silent is checked before marshalling, so a silent control never queues a Show.
        /// </summary>
        private void DoShow()
        {
            if (this.Silent)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new MethodDoShow(DoShow));
                return;
            }
            this.Show();
        }

        /// <summary>
        /// Forwards a model's MRU change to the host, if any host subscribed.
        /// </summary>
        private void model_MRUListUpdate(object sender, MRUListUpdateArgs e)
        {
            if (null != this.MRUListUpdate)
            {
                MRUListUpdate(sender, e);
            }
        }

        /// <summary>
        /// Forwards a model's request for creator options to the host.
        /// </summary>
        private void model_CreatorOptionsRequest(object sender, CreatorOptionsRequestArgs e)
        {
            if (null != this.CreatorOptionsRequest)
            {
                CreatorOptionsRequest(sender, e);
            }
        }

        /// <summary>
        /// Stores the password the user entered into the current file entry, so later loads of that
        /// entry try it first.
        /// </summary>
        private void model_PasswordEnteredEvent(object sender, PasswordEnteredEventArgs e)
        {
            if(FileList.Items.Count > 0 )
            {
                (FileList.Items[currentFile].Tag as FileListData).Password = e.Password;
            }
        }

        /// <summary>
        /// Lets the host decide how to prompt for saving; without a host handler it builds and
        /// shows its own Yes/No/Cancel box.
        /// </summary>
        private void model_OfferSave(object sender, OfferSaveEventArgs e)
        {
            if (null != this.OfferSave)
            {
                OfferSave(sender, e);
            }
            else
            {
                // The message starts generic for untitled documents, names the file for titled
                // ones, and the repaired-file wording overrides both.
                string message = Properties.Resources.UntitledSaveChanges;
                if (!this.Model.IsUntitled)
                {
                    message = string.Format(Properties.Resources.DocumentSaveChanges, System.IO.Path.GetFileName(e.Path));
                }
                using (var readOnlyInfo = this.Model.ReadOnlyInfo)
                {
                    if(readOnlyInfo != null && readOnlyInfo.WasRepaired)
                    {
                        message = string.Format(Properties.Resources.DocumentRepairedSaveChanges, System.IO.Path.GetFileName(e.Path));
                    }
                }
                // The user's choice is returned to the model through e.Result.
                var result = SolidMessageBox.Show(this.OwnerForm, message, this.PopupTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Error);
                e.Result = result;
            }
        }

        #endregion

        #region API

        /// <summary>
        /// File path of the current document, or null with no model.
        /// </summary>
        public string OriginalPath
        {
            get
            {
                if (null != this.Model)
                {
                    return this.Model.OriginalPath;
                }
                return null;
            }
        }

        /// <summary>
        /// Returns 0 when no model is loaded.
        /// </summary>
        public int PageCount
        {
            get
            {
                if (null != this.Model)
                {
                    return this.Model.PageCount;
                }
                return 0;
            }
        }

        public bool Modified
        {
            get
            {
                // False with no model.
                return null != this.Model && this.Model.Modified;
            }
        }

        public bool CanUndo
        {
            get
            {
                return null != this.Model && this.Model.CanUndo();
            }
        }

        /// <summary>
        /// Undo and Redo throw InvalidOperationException when no model is loaded.
        /// </summary>
        public void Undo()
        {
            if (null == this.Model)
            {
                throw new InvalidOperationException();
            }
            this.Model.Undo();
        }

        public void Redo()
        {
            if (null == this.Model)
            {
                throw new InvalidOperationException();
            }
            this.Model.Redo();
        }

        public bool CanRedo
        {
            get
            {
                return null != this.Model && this.Model.CanRedo();
            }
        }

        /// <summary>
        /// Saves the whole document to path.
        /// </summary>
        public bool Save(string path)
        {
            return Save(path, false);
        }

        /// <summary>
        /// Saves to path; for a whole-document save it reloads the file, renames the list entry and
        /// removes a duplicate entry for the same path.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2118:ReviewSuppressUnmanagedCodeSecurityUsage")]
        [SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]

        public bool Save(string path, bool selectionOnly)
        {
            // Invoke returns the boxed bool from the UI-thread call, which is unboxed here.
            if (InvokeRequired)
            {
                return (bool)Invoke(new MethodSave(
                        Save), new object[]{path, selectionOnly});
            }
            if (null == this.Model)
            {
                throw new InvalidOperationException();
            }
            // Captured before saving, so a new or renamed document can be detected afterwards.
            string originalPath = Model.OriginalPath;
            var result = Model.Save(path, selectionOnly);
            if (result)
            {
                // A selection-only save writes elsewhere and leaves the list and the open document
                // as they are.
                if (!selectionOnly && result)
                {
                    // After a full save the model's path must equal the target, otherwise this
                    // throws.
                    if (path != Model.OriginalPath)
                    {
                        throw new InvalidOperationException();
                    }
                    // Reopens the saved file keeping the current side panel; on the UI thread
                    // Reload runs at once.
                    Reload();

                    // A document with no earlier path, or a changed path compared
                    // case-insensitively, gets its list entry's path, text and tooltip updated.
                    if (string.IsNullOrEmpty(originalPath))
                    {
                        // We are probably NEW, replace file list name
                        var currentItem = FileList.Items[currentFile];
                        (currentItem.Tag as FileListData).Path = path;
                        currentItem.Text = System.IO.Path.GetFileName(path);
                        currentItem.ToolTipText = path;
                    }
                    else if (originalPath.ToUpperInvariant() != path.ToUpperInvariant())
                    {
                        // File name change
                        var currentItem = FileList.Items[currentFile];
                        (currentItem.Tag as FileListData).Path = path;
                        currentItem.Text = System.IO.Path.GetFileName(path);
                        currentItem.ToolTipText = path;
                    }

                    // Delist duplicates
                    var current = FileList.Items[currentFile];
                    // If another entry now has the same path, the lower index is kept. Example:
                    // list [x.pdf, untitled] with the untitled entry saved as x.pdf: entry 0 takes
                    // its password, becomes current, and entry 1 is removed.
                    var data = current.Tag as FileListData;
                    for (int a = 0; a < FileList.Items.Count; a++)
                    {
                        if (a != currentFile)
                        {
                            var item = FileList.Items[a];
                            var itemData = item.Tag as FileListData;
                            if (data.Path.ToUpperInvariant() == itemData.Path.ToUpperInvariant())
                            {
                                if (currentFile > a)
                                {
                                    itemData.Password = data.Password;
                                    this.currentFile = a;
                                    FileList.Items.Remove(current);
                                    break;
                                }
                                else
                                {
                                    FileList.Items.Remove(item);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reloads the current file, resetting the side panel; an empty password falls back to the
        /// stored open password.
        /// </summary>
        public void Reload(string reopenPassword)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodReloadPassword(
                        Reload), new object[] { reopenPassword });
                return;
            }

            var password = reopenPassword;
            if (string.IsNullOrEmpty(password))
            {
                using (var readOnlyInfo = Model.ReadOnlyInfo)
                {
                    password = readOnlyInfo.OpenPassword;
                }
            }

            // Passed by ref, so LoadPDF can work with the password it was given.
            LoadPDF(Model.OriginalPath, ref password, false);
            // The thumbnails' scroll position is read and written back straight after the reload.
            var position = Thumbnails.AutoScrollPosition;
            // hack to make keep position work
            Thumbnails.AutoScrollPosition = position;
        }

        /// <summary>
        /// Reloads the current file with its stored open password; reload true keeps the side panel
        /// as it is.
        /// </summary>
        public void Reload()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodReload(
                        Reload));
                return;
            }
            using (var readOnlyInfo = Model.ReadOnlyInfo)
            {
                var password = readOnlyInfo.OpenPassword;
                LoadPDF(Model.OriginalPath, ref password, true);
                var position = Thumbnails.AutoScrollPosition;
                // hack to make keep position work
                Thumbnails.AutoScrollPosition = position;
            }
        }

        /// <summary>
        /// Adds the pages of path to the document; with no document yet it builds a new untitled
        /// one from the file instead.
        /// </summary>
        public void InsertFile(int position, string path, bool preferPdfAWhenCreating, bool wasScanned = false)
        {
            if (InvokeRequired)
            {
                // Invoke blocks the caller until the insert has run on the UI thread.
                Invoke(new MethodInvoker(() => { InsertFile(position, path, preferPdfAWhenCreating, wasScanned); return; }));
                return;
            }

            // Punish poor programming
            FindOwner();

            // With no model, a temporary model reads the file, and all its pages are saved to a
            // unique temp PDF, which is then opened as an untitled document.
            if (null == Model)
            {
                var model = new PagesModel();
                model.OwnerForm = this.OwnerForm;
                model.CreatorOptionsRequest += this.model_CreatorOptionsRequest;
                model.InsertRange(0, path, preferPdfAWhenCreating);
                // If the file gave no pages the temporary model is discarded and nothing is
                // opened.
                if (0 == model.PageCount)
                {
                    model.Close();
                    model.Dispose();
                    model = null;
                    return;
                }
                var fileName = Utilities.CreateUniqueTempFileName(".pdf");
                // Every page is selected because the save below writes only the selection.
                var position1 = model.Selection;
                for (int x = 0; x < model.PageCount; x++)
                {
                    position1.Add(x);
                }
                model.Selection = position1;
                model.Save(fileName, true);
                model.Close();
                model.Dispose();
                model = null;
                // The temp file's attributes are reset to Normal before it is opened.
                File.SetAttributes(fileName, FileAttributes.Normal);

                // Opened as untitled, so it is not added to the recent-files list.
                this.OpenPDFFile(fileName, true);
                if (wasScanned)
                {
                    // A scanned source leaves the new document without a path.
                    this.Model.OriginalPath = string.Empty;
                }
                this.Model.IsUntitled = true;
            }
            else
            {
                this.Model.InsertRange(position, path, preferPdfAWhenCreating);
                // A document without a path takes the inserted file's full path with a .pdf
                // extension, unless the source was scanned. Example: photo.png becomes photo.pdf
                // in the same folder.
                if (!wasScanned && string.IsNullOrEmpty(this.Model.OriginalPath))
                {
                    string newName = System.IO.Path.GetFullPath(path);
                    newName = System.IO.Path.ChangeExtension(newName, ".pdf");
                    this.Model.OriginalPath = System.IO.Path.GetFullPath(newName);
                }
            }
        }

        /// <summary>
        /// Builds a title suffix starting with " - ". Example: a titled, modified report.pdf that
        /// the model made read-only (but the host did not) gives " - report.pdf [&lt;read-only
        /// text&gt;] *", with a conformance tag added for a PDF/A file.
        /// </summary>
        public string DocumentTitle
        {
            get
            {
                var title = string.Empty;
                if (null != Model)
                {
                    bool displayDocumentTitle = false;
                    using (var initialView = Model.InitialView)
                    {
                        if (null != initialView)
                        {
                            displayDocumentTitle = initialView.DisplayDocumentTitle;
                        }
                    }
                    string description = null;
                    using (var descriptionInfo = Model.Description)
                    {
                        if (null != descriptionInfo)
                        {
                            description = descriptionInfo.Title;
                        }
                    }
                    if (displayDocumentTitle && null != description)
                    {
                        title = title + " - " + description;
                    }
                    else if (!string.IsNullOrEmpty(Model.OriginalPath))
                    {
                        if (Model.IsUntitled)
                        {
                            title = title + " - " + "<" + Properties.Resources.UntitledDocument + ">";
                        }
                        else
                        {
                            title = title + " - " + System.IO.Path.GetFileName(Model.OriginalPath);
                        }
                    }
                    else if (string.IsNullOrEmpty(Model.OriginalPath) && Model.IsUntitled)
                    {
                        title = title + " - " + "<" + Properties.Resources.UntitledDocument + ">";
                    }
                    // The read-only tag is added only when the model itself is read-only and the
                    // host did not ask for read-only.
                    if (Model.ReadOnly && !readOnly)
                    {
                        title = title + " " + "[" + Properties.Resources.ReadOnlyDocument + "]";
                    }
                    if (Model.ClaimedValidationMode != ValidationMode.Pdf)
                    {
                        title = title + " " + "[" + Utilities.ValidationModeToString(Model.ClaimedValidationMode) + "]";
                    }
                    if (Model.Modified)
                    {
                        title = title + " *";
                    }
                }
                return title;
            }
        }

        /// <summary>
        /// Same choices as DocumentTitle but with no separators, brackets or modified mark; used as
        /// the print job's document name.
        /// </summary>
        private string PrintPrettyName
        {
            get
            {
                string title = string.Empty;
                if (null != Model)
                {
                    bool displayDocumentTitle = false;
                    using (var initialView = Model.InitialView)
                    {
                        if (null != initialView)
                        {
                            displayDocumentTitle = initialView.DisplayDocumentTitle;
                        }
                    }
                    string description = null;
                    using (var descriptionInfo = Model.Description)
                    {
                        if (null != descriptionInfo)
                        {
                            description = descriptionInfo.Title;
                        }
                    }
                    if (displayDocumentTitle && null != description)
                    {
                        title = title + description;
                    }
                    else if (!string.IsNullOrEmpty(Model.OriginalPath))
                    {
                        if (Model.IsUntitled)
                        {
                            title = title + "<" + Properties.Resources.UntitledDocument + ">";
                        }
                        else
                        {
                            title = title + System.IO.Path.GetFileName(Model.OriginalPath);
                        }
                    }
                    if (Model.ReadOnly && !readOnly)
                    {
                        title = title + Properties.Resources.ReadOnlyDocument;
                    }
                    if (Model.ClaimedValidationMode != ValidationMode.Pdf)
                    {
                        title = title + Utilities.ValidationModeToString(Model.ClaimedValidationMode);
                    }
                }
                return title;
            }
        }


        /// <summary>
        /// Forwards model page changes to the host and then refreshes the controls.
        /// </summary>
        private void model_PagesChanged(object sender, PagesChangedEventArgs e)
        {
            if (null != PagesChanged)
            {
                PagesChanged(sender, e);
            }
            UpdateControls();
        }

        /// <summary>
        /// Forwards model changes to the host and then refreshes the controls.
        /// </summary>
        private void model_Changed(object sender, ModelChangedEventArgs e)
        {
            if (null != this.Changed)
            {
                this.Changed(sender, e);
            }
            UpdateControls();
        }

        /// <summary>
        /// Sizes the side panel to one thumbnail plus two tab-strip widths and two scroll-bar
        /// widths. Example: size 150, a 30-pixel strip and 17-pixel scroll bars give 150 + 60 + 34
        /// = 244.
        /// </summary>
        private void ResetThumbnailsWidth()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodResetThumbnailsWidth(
                        ResetThumbnailsWidth));
                return;
            }
            int newWidth = (int)thumbnails.ThumbnailSize;
            newWidth += ToolStripTab.Width * 2;
            newWidth += SystemInformation.VerticalScrollBarWidth * 2;
            splitLeftTabs.SplitterDistance = newWidth;
        }

        /// <summary>
        /// The panel counts as collapsed when the splitter sits at or left of the tab strip's
        /// width, leaving only the strip visible.
        /// </summary>
        public bool PanelVisible
        {
            get
            {
                int tabWidth = ToolStripTab.Width;
                // Example: strip width 30 and splitter at 30 gives false; at 244 gives true.
                return !(splitLeftTabs.SplitterDistance <= tabWidth);
            }
            set
            {
                int tabWidth = ToolStripTab.Width;
                bool collapsed = splitLeftTabs.SplitterDistance <= tabWidth;
                // Acts only when the requested state differs: collapsing saves the width and
                // shrinks to the strip, opening restores the saved width.
                if (value != !collapsed)
                {
                    if (!collapsed)
                    {
                        lastPaneWidth = splitLeftTabs.SplitterDistance;
                        splitLeftTabs.SplitterDistance = tabWidth;
                    }
                    else
                    {
                        splitLeftTabs.SplitterDistance = lastPaneWidth;
                    }
                }
            }
        }

        /// <summary>
        /// Opens a list-update batch; the first level suspends list redraw, and UpdateControls and
        /// UpdateFileListVisibility return early while any batch is open.
        /// </summary>
        private void PushUpdatingFileList()
        {
            lock (this)
            {
                // Before the list has a window handle no level is counted, so the matching pop
                // finds depth 0 and does nothing.
                if (!listViewFileList.IsHandleCreated)
                {
                    return;
                }
                if (updatingFileList == 0)
                {
                    if (this.InvokeRequired)
                    {
                        Invoke(new MethodNoArguments(
                                listViewFileList.BeginUpdate));
                    }
                    else
                    {
                        listViewFileList.BeginUpdate();
                    }
                }
                updatingFileList++;
            }
        }

        /// <summary>
        /// Closes a list-update batch; leaving the outermost level resumes redraw and runs the
        /// deferred UpdateControls.
        /// </summary>
        private void PopUpdatingFileList()
        {
            lock (this)
            {
                if (updatingFileList > 0)
                {
                    updatingFileList--;
                    if (0 == updatingFileList)
                    {
                        if (this.InvokeRequired)
                        {
                            Invoke(new MethodNoArguments(
                                    listViewFileList.EndUpdate));
                        }
                        else
                        {
                            listViewFileList.EndUpdate();
                        }
                        UpdateControls();
                    }
                }
            }
        }

        /// <summary>
        /// Closes the current file and removes its entry, then loads the first remaining entry;
        /// with none left the control is hidden.
        /// </summary>
        public void ClosePDF()
        {
            PushUpdatingFileList();
            PagesModel model = Model;
            if (null != model)
            {
                this.Model = null;
                model.Close();
                if (listViewFileList.Items.Count > currentFile)
                {
                    ListViewItem selectedItem = listViewFileList.Items[currentFile];
                    listViewFileList.Items.Remove(selectedItem);
                }
                // Opening another view
                SetCurrentFile(0);
            }
            if(listViewFileList.Items.Count == 0)
            {
                this.Hide();
            }
            PopUpdatingFileList();
        }

        /// <summary>
        /// Stops any search and closes every model created since the last Close, leaving no model
        /// loaded.
        /// </summary>
        public void Close()
        {
            if (pageView != null)
            {
                pageView.StopSearch();
            }
            this.Model = null;
            foreach (var item in modelList)
            {
                item.Close();
            }
            modelList.Clear();
        }

        /// <summary>
        /// Choosing a menu item whose text contains "Icons" resets the side panel to fit the
        /// thumbnails.
        /// </summary>
        private void thumbnails_ContextMenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Text.Contains("Icons"))
            {
                // reset width automatically
                ResetThumbnailsWidth();
            }
        }

        /// <summary>
        /// Fills the conformance status once per loaded file: plain PDFs get a fixed message, PDF/A
        /// claims start a background check against the claimed level.
        /// </summary>
        private void VeriftPdfA()
        {
            if (VerifiedPdfA)
            {
                return;
            }
            // The compliance combo is reset before ValidatePdfA sets it to the claimed level.
            ComboBoxCompliance.SelectedIndex = 0;
            if (this.Model.ClaimedValidationMode == ValidationMode.Pdf)
            {
                LabelStatus.Text = DordeRo.Properties.Resources.FileIsNotPDFA;
                LabelStatus.ForeColor = System.Drawing.SystemColors.ControlText;
                VerifiedPdfA = true;
                return;
            }
            PdfAReport report = null;
            PdfAConversionStatus status = PdfAConversionStatus.Failure;
            // Without a progress form the check runs in the background; the label shows a
            // verifying message until the completion handler replaces it.
            LabelStatus.Text = ValidatePdfA(this.Model.ClaimedValidationMode, true, out report, out status, null);
            VerifiedPdfA = true;
            return;
        }

        /// <summary>
        /// Posted by the job completion handler so the label is written on the UI thread.
        /// </summary>
        private void SetLabelStatusText(string text)
        {
            LabelStatus.Text = text;
        }


        private void jobProcessor_QueueEmptyEvent(object sender, QueueEmptyEventArgs e)
        {
            // The background processor is closed once its queue empties.
            e.jobProcessor.Close();
        }

        /// <summary>
        /// Posts the outcome text of a background check to the status label, or a generic error
        /// when the job did not succeed.
        /// </summary>
        private void jobProcessor_JobCompletedEvent(object sender, JobCompletedEventArgs e)
        {
            var job = e.JobEnvelope as ValidatePdfAJobEnvelope;
            if (job.Status == JobStatus.Success)
            {
                var status = string.Empty;
                if (job.PdfAStatus == PdfAConversionStatus.Compliant)
                {
                    status = string.Format(Properties.Resources.VerifiedAsPDFA, Utilities.ValidationModeToString(job.PdfType));
                }
                else
                {
                    status = string.Format(Properties.Resources.VerifiedAsNotPDFA, Utilities.ValidationModeToString(job.PdfType));
                }
                this.BeginInvoke(new MethodStringArgument(SetLabelStatusText), new object[] { status });
                return;
            }
            this.BeginInvoke(new MethodStringArgument(SetLabelStatusText), new object[] { Properties.Resources.UnknownFrameworkError });
        }

        /// <summary>
        /// Runs a PDF/A check of the current file's path on disk, so unsaved edits are not part of
        /// it. With a progress form it waits for the result; without one it starts the job and
        /// returns a verifying message at once.
        /// </summary>
        private string ValidatePdfA(DordeRo.Plumbing.ValidationMode validationMode, bool verifyOnly, out PdfAReport report, out PdfAConversionStatus status, ProgressForm progressForm)
        {
            var pdfAStatus = string.Empty;
            report = null;
            status = PdfAConversionStatus.Failure;
            var path = (FileList.Items[GetCurrentFile()].Tag as FileListData).Path;

            var jobProcessor = new JobProcessor();
            // A using block on null calls no Dispose, so the processor is disposed here only in
            // the progress-form case; otherwise the queue-empty handler closes it.
            using (null != progressForm ? jobProcessor : null)
            {
                var job = new ValidatePdfAJobEnvelope();
                if (null != progressForm)
                {
                    progressForm.DockControl = this;
                    progressForm.SetProgressBySingleJob(jobProcessor);
                    job.DoProgress = true;
                }
                else
                {
                    jobProcessor.JobCompletedEvent += jobProcessor_JobCompletedEvent;
                    jobProcessor.QueueEmptyEvent += jobProcessor_QueueEmptyEvent;
                }
                // One worker runs the single job.
                jobProcessor.WorkerCount = 1;
                job.SourcePath = path;
                job.ValidationMode = validationMode;
                job.VerifyOnly = verifyOnly;

                var str = DordeRo.Plumbing.Utilities.ValidationModeToString(validationMode);
                // Syncs the compliance combo to the mode, using the same order as
                // DoanalyzeButton's switch: index 0 PdfA1A through 7 PdfA3U.
                ComboBoxCompliance.SelectedIndex = 0;
                if (validationMode == ValidationMode.PdfA1B)
                {
                    ComboBoxCompliance.SelectedIndex = 1;
                }
                if (validationMode == ValidationMode.PdfA2A)
                {
                    ComboBoxCompliance.SelectedIndex = 2;
                }
                if (validationMode == ValidationMode.PdfA2B)
                {
                    ComboBoxCompliance.SelectedIndex = 3;
                }
                if (validationMode == ValidationMode.PdfA2U)
                {
                    ComboBoxCompliance.SelectedIndex = 4;
                }
                if (validationMode == ValidationMode.PdfA3A)
                {
                    ComboBoxCompliance.SelectedIndex = 5;
                }
                if (validationMode == ValidationMode.PdfA3B)
                {
                    ComboBoxCompliance.SelectedIndex = 6;
                }
                if (validationMode == ValidationMode.PdfA3U)
                {
                    ComboBoxCompliance.SelectedIndex = 7;
                }

                jobProcessor.SubmitJob(job);
                if (null != progressForm)
                {
                    // The modal progress form stays up until the job finishes or is cancelled.
                    progressForm.ShowDialog(this);
                    if (progressForm.Cancelled)
                    {
                        return DordeRo.Properties.Resources.Cancelled;
                    }
                }
                else
                {
                    // Background path: start the processor and return before the job completes.
                    jobProcessor.Running = true;
                    return DordeRo.Properties.Resources.Verifying;
                }

                if (job.Status == JobStatus.Success)
                {
                    status = job.PdfAStatus;
                    if (job.PdfAStatus == PdfAConversionStatus.Compliant)
                    {
                        pdfAStatus = string.Format(Properties.Resources.VerifiedAsPDFA, str);
                    }
                    else
                    {
                        pdfAStatus = string.Format(Properties.Resources.VerifiedAsNotPDFA, str);
                    }
                    // A report is created only when the job produced exactly one output file.
                    if (1 == job.OutputPaths.Count)
                    {
                        report = new PdfAReport(job.OutputPaths[0]);
                    }
                }
                else
                {
                    // A failed job throws InvalidOperationException, which DoanalyzeButton turns
                    // into an error box.
                    throw new InvalidOperationException();
                }
                jobProcessor.Close();
            }
            return pdfAStatus;
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        [SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        private void ButtonAnalyze_Click(object sender, EventArgs e)
        {
            // The analysis is queued to run after the click has finished.
            BeginInvoke(new MethodNoArguments(
                        DoanalyzeButton));
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        [SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        private void DoanalyzeButton()
        {
            // Maps the compliance combo index 0 to 7 onto PdfA1A, PdfA1B, PdfA2A, PdfA2B, PdfA2U,
            // PdfA3A, PdfA3B and PdfA3U; any other index keeps PdfA2B.
            ValidationMode validationMode = ValidationMode.PdfA2B;
            switch (ComboBoxCompliance.SelectedIndex)
            {
                case 0:
                    validationMode = ValidationMode.PdfA1A;
                    break;
                case 1:
                    validationMode = ValidationMode.PdfA1B;
                    break;
                case 2:
                    validationMode = ValidationMode.PdfA2A;
                    break;
                case 3:
                    validationMode = ValidationMode.PdfA2B;
                    break;
                case 4:
                    validationMode = ValidationMode.PdfA2U;
                    break;
                case 5:
                    validationMode = ValidationMode.PdfA3A;
                    break;
                case 6:
                    validationMode = ValidationMode.PdfA3B;
                    break;
                case 7:
                    validationMode = ValidationMode.PdfA3U;
                    break;
            }
            PdfAReport report = null;
            PdfAConversionStatus status = PdfAConversionStatus.Failure;
            // Passing a progress form makes ValidatePdfA wait for the result and produce a report.
            var progressForm = new ProgressForm();
            string pdfAStatus = string.Empty;
            try
            {
                pdfAStatus = ValidatePdfA(validationMode, false, out report, out status, progressForm);
            }
            catch (InvalidOperationException)
            {
                // User probably saw an internal error and already told.
                SolidMessageBox.Show(
                    this.OwnerForm,
                    Properties.Resources.UnknownFrameworkError,
                    this.PopupTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
                return;
            }
            if (pdfAStatus != "Cancelled")
            {
                // A compliant file gets an information box; otherwise the report is shown in a
                // results window.
                if (status == PdfAConversionStatus.Compliant)
                {
                    pdfAStatus = Properties.Resources.NoIssuesFound + " " + pdfAStatus;
                    SolidMessageBox.Show(
                        this.OwnerForm,
                        pdfAStatus,
                        this.PopupTitle,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information
                    );
                }
                else
                {
                    int index = GetCurrentFile();
                    if (FileList.Items.Count > index)
                    {
                        string openPath = (FileList.Items[index].Tag as FileListData).Path;
                        // if not Pdf/A and currently showing analyze box, display confirmation.
                        openPath = System.IO.Path.ChangeExtension(openPath, ".xml");
                        // The report window is given an .xml path next to the PDF. Example: a.pdf
                        // gives a.xml.
                        AnalyzeResults results = new AnalyzeResults(report, openPath);
                        results.Text = pdfAStatus;
                        results.ShowDialog(this);
                    }
                }
            }
            // The report is disposed whichever dialog was shown.
            if (null != report)
            {
                report.Dispose();
            }
        }

        /// <summary>
        /// Refreshes the close button, the list's visibility and the page toolbar; skipped while a
        /// list batch is open, since the outermost pop calls it again.
        /// </summary>
        private void UpdateControls()
        {
            lock (this)
            {
                if (updatingFileList > 0)
                {
                    return;
                }
            }
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodUpdateControls(
                        UpdateControls));
                return;
            }
            // The close button is enabled while any file is checked, and written only when the
            // state changes.
            bool checkedFilesCloseable = FileList.CheckedItems.Count > 0;
            if (this.ButtonFileListClose.Enabled != checkedFilesCloseable)
            {
                this.ButtonFileListClose.Enabled = checkedFilesCloseable;
            }
            UpdateFileListVisibility();
            UpdatePageViewControls();
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        public void DocumentProperties(DocumentPropertiesTab tab)
        {
            // Queued to the UI thread when called from another thread.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodTabArgument(
                        DocumentProperties), new object[] { tab });
                return;
            }
            // Shows the document properties dialog on the requested tab; with no model it does
            // nothing.
            if (Model != null)
            {
                using (var form
                    = new DocumentPropertiesForm())
                {
                    form.Model = Model;
                    form.CurrentTab = tab;
                    form.ShowDialog(this.OwnerForm);
                }
            }
        }

        [SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        private void ButtonChangeSecuritySettings_Click(object sender, EventArgs e)
        {
            // The security change is queued, and the side panel meanwhile switches to thumbnails;
            // the queued editor runs after this click.
            BeginInvoke(new MethodNoArguments(
                ChangeSecuritySettings));
            ButtonThumbnails_Click(null, null);

        }

        /// <summary>
        /// Edits the document's security: requires a saved file, saves pending changes after
        /// asking, requires owner access, then applies the editor's options only if they differ
        /// from the current ones.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        private void ChangeSecuritySettings()
        {
            if (!Model.IsSecurityEditable())
            {
                throw new InvalidOperationException();
            }
            // An untitled document must be saved before its security can be changed.
            if (Model.IsUntitled)
            {
                SolidMessageBox.Show(
                    this.ParentForm,
                    Properties.Resources.NeedToSaveToSetSecurity,
                    this.Model.PopupTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            if (Model.Modified)
            {
                var result = SolidMessageBox.Show(
                    this.ParentForm,
                    Properties.Resources.NeedToSaveToModifySecurity,
                    this.Model.PopupTitle,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question);
                if (DialogResult.Yes != result)
                {
                    return;
                }
                // Declining the save aborts; accepting saves over the file's own path.
                Model.Save(Model.OriginalPath, false);
            }
            bool proceed = true;
            using (var readOnlyInfo = Model.ReadOnlyInfo)
            {
                // A document opened with the user password needs owner access first; the change
                // stops if it is not granted.
                if (null != readOnlyInfo && AuthenticationModeType.User == readOnlyInfo.AuthenticationMode)
                {
                    proceed = Model.EnterOwnerAuthenticationMode();
                }
            }
            if (proceed)
            {
                using (var securityEditor = new SecurityEditor(Model))
                {
                    if (DialogResult.OK == securityEditor.ShowDialog(this.Model.OwnerForm))
                    {
                        var source = Model.GetSinglePDFSource();
                        var currentOwnerPassword = string.Empty;
                        // The open password counts as the owner password only when the document
                        // was opened with owner access.
                        using (var readOnlyInfo = Model.ReadOnlyInfo)
                        {
                            if (AuthenticationModeType.Owner == readOnlyInfo.AuthenticationMode)
                            {
                                currentOwnerPassword = readOnlyInfo.OpenPassword;
                            }
                        }
                        // The current user password is read back using the owner password.
                        var currentUserPassword = source.InquireUserPasswordByOwnerPassword(currentOwnerPassword);
                        // Compensate for unfortunate API leakage
                        if (!string.IsNullOrEmpty(currentUserPassword) && currentUserPassword == currentOwnerPassword && (source.InquireUserPasswordByOwnerPassword(string.Empty) == currentUserPassword))
                        {
                            currentOwnerPassword = String.Empty;
                        }
                        AccessPermissions ap = AccessPermissions.None;
                        string newUserPassword = null;
                        string newOwnerPassword = null;
                        EncryptionAlgorithm encryption = EncryptionAlgorithm.Undefined;
                        securityEditor.GetOptions(out ap, out newUserPassword, out newOwnerPassword, out encryption);
                        // Security is rewritten only when permissions, algorithm or either
                        // password changed. Example: changing only the permissions still calls
                        // ModifySecurity with the same passwords, and the model is marked
                        // modified.
                        if ((source.Permissions != ap) || (source.EncryptionAlgorithm != encryption) || (currentUserPassword != newUserPassword) || (currentOwnerPassword != newOwnerPassword))
                        {
                            Model.ModifySecurity(encryption, ap, newOwnerPassword, newUserPassword, currentOwnerPassword);
                            Model.WasModified();
                        }
                    }
                }
            }
        }

        #endregion

        #region User Events
        /// <summary>
        /// Turns a click on a file entry into a switch of the current file, offering to save first.
        /// </summary>
        private void listViewFileList_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.Item != null && e.IsSelected)
            {
                PushUpdatingFileList();
                // The list selection is cleared at once; the current entry is shown by the colours
                // SetCurrentFile applies.
                e.Item.Selected = false;
                // A repeat selection of the same item is ignored.
                if (e.Item != previousSelected)
                {
                    previousSelected = e.Item;
                    if (FileList.Items.Count > 0)
                    {
                        var currentItem = e.Item;
                        int index = FileList.Items.IndexOf(currentItem);
                        if (-1 != index)
                        {
                            // If the chosen file has vanished from disk, the user is told and
                            // every file is closed.
                            if (!File.Exists((currentItem.Tag as FileListData).Path))
                            {
                                SolidMessageBox.Show(
                                    this.OwnerForm,
                                    string.Format(DordeRo.Properties.Resources.FileMissingClosingAll, currentItem.Text),
                                    this.PopupTitle,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
                                this.ButtonFileListCloseAll_Click(null, null);
                                PopUpdatingFileList();
                                return;
                            }
                            // Switching away from a modified document first offers to save; Cancel
                            // keeps the current file.
                            if (GetCurrentFile() != index && Model.Modified)
                            {
                                if (OfferSaveIfModified() == DialogResult.Cancel)
                                {
                                    FileList.Items[GetCurrentFile()].Selected = true;
                                    PopUpdatingFileList();
                                    return;
                                }
                                Model.Close();
                                Model = null;
                            }
                            // The index is read back because SetCurrentFile may fall back to
                            // another entry.
                            SetCurrentFile(index);
                            index = GetCurrentFile();
                            if (index < FileList.Items.Count)
                            {
                                // An entry whose status column mentions PDF/A opens the
                                // conformance tab, if visible and not already checked.
                                var thisItem = FileList.Items[index];
                                // PDF/A demo
                                if (thisItem.SubItems.Count > 0 &&
                                    thisItem.SubItems[1].Text.Contains("PDF/A") &&
                                    !ButtonPdfa.Checked && ButtonPdfa.Visible)
                                {
                                    ButtonPdfa_Click(null, null);
                                }
                            }
                        }
                    }
                }
                PopUpdatingFileList();
            }
        }
        #endregion

        #region Constants

        /// <summary>
        /// The file list control; each item's Tag is a FileListData with path, password and
        /// bad-item flag.
        /// </summary>
        public ListView FileList
        {
            get { return listViewFileList; }
        }

        public Thumbnails Thumbnails
        {
            get { return thumbnails; }
        }

        public PageView PageView
        {
            get { return pageView; }
        }

        #endregion

        #region FileList

        /// <summary>
        /// Collapses the list's splitter half when the list should not show and refreshes controls
        /// when it becomes visible.
        /// </summary>
        private void ListViewFileList_VisibleChanged(object sender, EventArgs e)
        {
            this.splitFileList.Panel2Collapsed = !IsFileListVisible;
            if (FileList.Visible)
                UpdateControls();
        }

        /// <summary>
        /// Shows or hides the file list and its splitter half to match IsFileListVisible, writing
        /// only what changed; deferred while a list batch is open.
        /// </summary>
        private void UpdateFileListVisibility()
        {
            lock (this)
            {
                if (updatingFileList > 0)
                {
                    return;
                }
            }
            if (InvokeRequired)
            {
                BeginInvoke(new MethodUpdateFileListVisibility(
                        UpdateFileListVisibility));
                return;
            }
            var visible = IsFileListVisible;
            if (visible != !this.splitFileList.Panel2Collapsed)
            {
                this.splitFileList.Panel2Collapsed = !visible;
            }
            if (FileList.Visible != visible)
            {
                FileList.Visible = visible;
            }
        }

        /// <summary>
        /// When true, the file list shows even with a single file.
        /// </summary>
        public bool AlwaysShowFileList { get; set; }

        /// <summary>
        /// Example: one file shows the list only with AlwaysShowFileList; two or more always show
        /// it; none never does.
        /// </summary>
        public bool IsFileListVisible
        {
            get
            {
                var count = FileList.Items.Count;
                if (count > 0)
                {
                    if (AlwaysShowFileList)
                    {
                        return true;
                    }
                    if (count > 1)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Keeps the close button enabled while any file is checked; the count of checked items is
        /// read only when an item was unchecked while the button was enabled.
        /// </summary>
        private void ListViewFileList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            var itemChecked = e.Item.Checked;
            var closeable = this.ButtonFileListClose.Enabled;
            if (itemChecked == closeable)
            {
                return;
            }
            if (!itemChecked)
            {
                itemChecked = FileList.CheckedItems.Count > 0;
            }
            if (itemChecked != closeable)
            {
                this.ButtonFileListClose.Enabled = itemChecked;
            }
        }

        /// <summary>
        /// Offers to save and, unless cancelled, asks the host to convert.
        /// </summary>
        private void toolStripButtonConvert_Click(object sender, EventArgs e)
        {
            if (OfferSaveIfModified() == DialogResult.Cancel)
            {
                return;
            }

            if (ConvertClicked != null)
            {
                EventArgs args = new EventArgs();
                ConvertClicked(this, args);
            }
        }

        /// <summary>
        /// Checks every file; when the toggle is unchecked, checking it makes its handler check all
        /// items.
        /// </summary>
        internal void SelectAllFiles()
        {
            PushUpdatingFileList();
            if (!ButtonFileListCheckBoxToggle.Checked)
            {
                ButtonFileListCheckBoxToggle.Checked = true;
            }
            else
            {
                foreach (ListViewItem item in FileList.Items)
                {
                    if (!item.Checked)
                    {
                        item.Checked = true;
                    }
                }
            }
            PopUpdatingFileList();
        }
        #endregion

        #region FileList Events

        /// <summary>
        /// Closes every checked file after offering to save, keeping a file that stays as current
        /// where possible.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        private void ButtonFileListClose_Click(object sender, EventArgs e)
        {
            if (OfferSaveIfModified() == DialogResult.Cancel)
            {
                return;
            }
            PagesModel model = Model;
            if (null != model)
            {
                this.Model = null;
                model.Close();
            }
            PushUpdatingFileList();
            // If the current file is among the checked ones, the first unchecked entry becomes the
            // next current file. Example: [a, b, c], current b, checked a and b: c remains and
            // becomes index 0.
            ListViewItem selectedItem = FileList.Items[GetCurrentFile()];
            if (FileList.CheckedItems.Contains(selectedItem))
            {
                foreach (ListViewItem item in FileList.Items)
                {
                    if (!item.Checked)
                    {
                        selectedItem = item;
                        break;
                    }
                }
            }
            // Removing from the list while walking CheckedItems works here because CheckedItems is
            // re-read by the list view.
            foreach (ListViewItem item in FileList.CheckedItems)
            {
                FileList.Items.Remove(item);
            }
            // With entries left, the chosen survivor is loaded; with none, the control is hidden
            // and Changed is raised.
            if (FileList.Items.Count > 0)
            {
                SetCurrentFile(FileList.Items.IndexOf(selectedItem));
            }
            // The toggle is reset so it starts unchecked for the next set of files.
            ButtonFileListCheckBoxToggle.Checked = false;
            PopUpdatingFileList();
            if (FileList.Items.Count == 0)
            {
                Hide();
                if (Changed != null)
                {
                    Changed(this, new ModelChangedEventArgs());
                }
            }
        }

        /// <summary>
        /// Sets every entry's check to match the toggle, writing only entries that differ, inside
        /// one list batch.
        /// </summary>
        private void ButtonFileListCheckBoxToggle_CheckedChanged(object sender, EventArgs e)
        {
            PushUpdatingFileList();
            foreach (ListViewItem item in FileList.Items)
            {
                if (item.Checked != ButtonFileListCheckBoxToggle.Checked)
                {
                    item.Checked = ButtonFileListCheckBoxToggle.Checked;
                }
            }
            PopUpdatingFileList();
        }

        /// <summary>
        /// Offers to save, then empties the list, closes the model, hides the control and raises
        /// Changed.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        private void ButtonFileListCloseAll_Click(object sender, EventArgs e)
        {
            if (OfferSaveIfModified() == DialogResult.Cancel)
            {
                return;
            }
            PushUpdatingFileList();
            FileList.Items.Clear();
            PagesModel model = Model;
            if (null != model)
            {
                this.Model = null;
                model.Close();
                SetCurrentFile(0);
            }
            UpdateFileListVisibility();
            Hide();
            ButtonFileListCheckBoxToggle.Checked = false;
            PopUpdatingFileList();
            if (Changed != null)
            {
                Changed(this, new ModelChangedEventArgs());
            }
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        [SuppressMessage("Microsoft.Security", "CA2109:ReviewVisibleEventHandlers")]
        private void ButtonFileListOpen_Click(object sender, EventArgs e)
        {
            // A host handler replaces the built-in dialog entirely, including the save prompt.
            if (null != OpenClicked)
            {
                OpenClicked(this, new EventArgs());
                return;
            }

            // Otherwise pending changes are offered for saving before a multi-select open dialog
            // is shown.
            if (OfferSaveIfModified() == DialogResult.Cancel)
            {
                return;
            }

            var myDialog = new SolidOpenFileDialog(this.OwnerForm);
            myDialog.Filter = Properties.Resources.ImportFileFilter;
            myDialog.Multiselect = true;
            if (DialogResult.OK == myDialog.ShowDialog())
            {
                OpenPDFFiles(myDialog.FileNames);
            }
            else
            {
                return;
            }
            UpdateControls();
        }

        #endregion

        #region PageView Controller

        #region Buttons
        private void ButtonFirstPage_Click(object sender, EventArgs e)
        {
            // Jumps to the first page only when not already there.
            if (pageView.CurrentPage > 0)
            {
                pageView.CurrentPage = 0;
            }
        }

        private void ButtonPreviousPage_Click(object sender, EventArgs e)
        {
            // Single-page layouts step back one page; two-up layouts step back two. Example: index
            // 4 becomes 2, and index 1 becomes 0.
            if (pageView.PageLayout == PageLayout.SinglePage ||
                pageView.PageLayout == PageLayout.SinglePageContinuous)
            {
                if (pageView.CurrentPage > 0)
                {
                    pageView.CurrentPage--;
                }
            }
            else
            {
                if (pageView.CurrentPage > 1)
                {
                    pageView.CurrentPage = pageView.CurrentPage - 2;
                }
                else if (pageView.CurrentPage > 0)
                {
                    pageView.CurrentPage--;
                }
            }
        }

        private void ButtonNextPage_Click(object sender, EventArgs e)
        {
            // Two-up layouts step forward two pages when at least two remain, else one. Example
            // with 10 pages: index 7 becomes 9, and index 8 becomes 9.
            if (pageView.PageLayout == PageLayout.SinglePage ||
                pageView.PageLayout == PageLayout.SinglePageContinuous)
            {
                if (pageView.CurrentPage < Model.PageCount - 1)
                {
                    pageView.CurrentPage++;
                }
            }
            else
            {
                if (pageView.CurrentPage < Model.PageCount - 2)
                {
                    pageView.CurrentPage = pageView.CurrentPage + 2;
                }
                else if (pageView.CurrentPage < Model.PageCount - 1)
                {
                    pageView.CurrentPage++;
                }
            }
        }

        private void ButtonLastPage_Click(object sender, EventArgs e)
        {
            // Jumps to the last page only when not already there.
            if (pageView.CurrentPage < Model.PageCount - 1)
            {
                pageView.CurrentPage = Model.PageCount - 1;
            }
        }

        private void ButtonFitPage_Click(object sender, EventArgs e)
        {
            // The fit buttons assign the magnification only when it differs from the current one.
            if (pageView.PageMagnification != PageMagnification.FitPage)
            {
                pageView.PageMagnification = PageMagnification.FitPage;
            }
        }

        private void ButtonFitWidth_Click(object sender, EventArgs e)
        {
            if (pageView.PageMagnification != PageMagnification.FitWidth)
            {
                pageView.PageMagnification = PageMagnification.FitWidth;
            }
        }

        private void ButtonFitHeight_Click(object sender, EventArgs e)
        {
            if (pageView.PageMagnification != PageMagnification.FitHeight)
            {
                pageView.PageMagnification = PageMagnification.FitHeight;
            }
        }

        private void ComboBoxZoomScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 means text was typed rather than an item picked, so nothing is applied;
            // focus still returns to the page view.
            if (ComboBoxZoomScale.SelectedIndex != -1)
            {
                // The current zoom is truncated to an int so it compares with the preset
                // percentages below.
                var zoom = (int)pageView.GetCurrentZoom();
                switch (ComboBoxZoomScale.SelectedIndex)
                {
                    case 0:
                        if (pageView.PageMagnification != PageMagnification.FitPage)
                        {
                            pageView.PageMagnification = PageMagnification.FitPage;
                        }
                        break;
                    case 1:
                        if (pageView.PageMagnification != PageMagnification.FitWidth)
                        {
                            pageView.PageMagnification = PageMagnification.FitWidth;
                        }
                        break;
                    case 2:
                        if (pageView.PageMagnification != PageMagnification.FitHeight)
                        {
                            pageView.PageMagnification = PageMagnification.FitHeight;
                        }
                        break;
                    // Each preset is applied unless the view is already scaled to exactly that
                    // percentage; the presets call SetZoom without setting Scaled magnification
                    // here.
                    case 3:
                        if (pageView.PageMagnification != PageMagnification.Scaled || zoom != 25)
                        {
                            pageView.SetZoom(25f);
                        }
                        break;
                    case 4:
                        if (pageView.PageMagnification != PageMagnification.Scaled || zoom != 50)
                        {
                            pageView.SetZoom(50f);
                        }
                        break;
                    case 5:
                        if (pageView.PageMagnification != PageMagnification.Scaled || zoom != 75)
                        {
                            pageView.SetZoom(75f);
                        }
                        break;
                    case 6:
                        if (pageView.PageMagnification != PageMagnification.Scaled || zoom != 100)
                        {
                            pageView.SetZoom(100f);
                        }
                        break;
                    case 7:
                        if (pageView.PageMagnification != PageMagnification.Scaled || zoom != 200)
                        {
                            pageView.SetZoom(200f);
                        }
                        break;
                    case 8:
                        if (pageView.PageMagnification != PageMagnification.Scaled || zoom != 400)
                        {
                            pageView.SetZoom(400f);
                        }
                        break;
                    case 9:
                        if (pageView.PageMagnification != PageMagnification.Scaled || zoom != 800)
                        {
                            pageView.SetZoom(800f);
                        }
                        break;
                    case 10:
                        if (pageView.PageMagnification != PageMagnification.Scaled || zoom != 1600)
                        {
                            pageView.SetZoom(1600f);
                        }
                        break;
                    case 11:
                        if (pageView.PageMagnification != PageMagnification.Scaled || zoom != 3200)
                        {
                            pageView.SetZoom(3200f);
                        }
                        break;
                    case 12:
                        if (pageView.PageMagnification != PageMagnification.Scaled || zoom != 6400)
                        {
                            pageView.SetZoom(6400f);
                        }
                        break;
                    default:
                        break;
                }

                // The combo text is rewritten with the resulting zoom, for example "200%".
                var newZoom = pageView.GetCurrentZoom();
                if (ZoomScaleComboBox.Text != newZoom.ToString("N0") + "%")
                    ZoomScaleComboBox.Text = newZoom.ToString("N0") + "%";
            }
            pageView.Focus();
        }

        /// <summary>
        /// Applies the zoom typed into the combo: a trailing % is stripped, values from 8 to 6400
        /// switch to scaled zoom, and anything else restores the previous value.
        /// </summary>
        private void TryZoomScale()
        {
            var oldZoomValue = pageView.GetCurrentZoom();

            var newZoom = 0f;
            var ZoomScaleComboBoxText = ZoomScaleComboBox.Text;
            if (ZoomScaleComboBoxText.EndsWith("%"))
            {
                ZoomScaleComboBoxText = ZoomScaleComboBoxText.Replace("%", "");
            }

            // float.TryParse uses the current culture and accepts group separators, so text
            // written with "N0" such as "1,600%" parses back to 1600.
            if (float.TryParse(ZoomScaleComboBoxText, out newZoom))
            {
                if (newZoom >= 8f && newZoom <= 6400f)
                {
                    pageView.PageMagnification = PageMagnification.Scaled;
                    pageView.SetZoom(newZoom);

                    ZoomScaleComboBox.Text = newZoom.ToString("N0") + "%";
                }
                else
                {
                    // Example: typing 9000 is out of range, so the combo shows the old zoom again.
                    ZoomScaleComboBox.Text = oldZoomValue.ToString("N0") + "%";
                }
            }
            else
            {
                ZoomScaleComboBox.Text = oldZoomValue.ToString("N0") + "%";
            }
        }


        private void ButtonZoomIn_Click(object sender, EventArgs e)
        {
            // Each step multiplies zoom by 1.23. Example: 100% becomes 123%, then about 151%; the
            // button's enabled state, set in UpdatePageViewControls, limits how far this goes.
            float zoom = pageView.GetCurrentZoom() * 1.23f;

            pageView.PageMagnification = PageMagnification.Scaled;
            pageView.SetZoom(zoom);

            ZoomScaleComboBox.Text = zoom.ToString("N0") + "%";
        }

        private void ButtonZoomOut_Click(object sender, EventArgs e)
        {
            // Each step divides zoom by 1.23. Example: 100% becomes about 81%.
            float zoom = pageView.GetCurrentZoom() / 1.23f;

            pageView.PageMagnification = PageMagnification.Scaled;
            pageView.SetZoom(zoom);

            ZoomScaleComboBox.Text = zoom.ToString("N0") + "%";
        }

        /// <summary>
        /// Handles a finished drag in the page view: copies its selections into the model, clears
        /// thumbnails if asked, then acts on the dragger mode.
        /// </summary>
        private void pageView_MarqueSelected(object sender, MarqueEventArgs e)
        {
            if (Model != null)
            {
                // The page view's selections are copied into a model-side collection, which is
                // disposed once assigned.
                using (var colSelections = new PageSelectionsCollection())
                {
                    foreach (PageSelection selection in e.PageSelections)
                    {
                        colSelections.Add(new DordeRo.Model.Pdf.Pages.PageSelection(selection.Page, selection.Area));
                    }

                    Model.PageSelections = colSelections;
                }
            }

            // The flag keeps the thumbnail clear from moving the page view.
            if (e.ClearSelectedPages && Model.Selection.Count > 0)
            {
                clearingSelectedThumbnails = true;
                thumbnails.ClearSelections();
                clearingSelectedThumbnails = false;
            }

            switch (pageView.DraggerState)
            {
                case DraggerState.None:
                    break;
                case DraggerState.ZoomMarquee:
                    RectangleF marque = e.Marque;
                    // A zero-sized marquee, such as a click without a drag, does not zoom.
                    if (0 != marque.Width && 0 != marque.Height)
                    {
                        pageView.ZoomToMarque(e.Marque);

                        var newZoom = pageView.GetCurrentZoom();
                        ZoomScaleComboBox.Text = newZoom.ToString("N0") + "%";

                        UpdatePageViewControls();
                    }
                    break;
                // Point zoom modes return without the select forwarding below.
                case DraggerState.ZoomInPoint:
                    ZoomInPoint(e.Marque.Location);
                    return;
                case DraggerState.ZoomOutPoint:
                    ZoomOutPoint(e.Marque.Location);
                    return;
                case DraggerState.Select:
                    if (MarqueeSelected != null)
                    {
                        MarqueeSelected(sender, e);
                    }
                    break;
                case DraggerState.Pan:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Centres the view on the point, then zooms out by one 1.23 step and refreshes the
        /// toolbar.
        /// </summary>
        private void ZoomOutPoint(PointF viewCenter)
        {
            pageView.ViewCenter = viewCenter;

            float zoom = pageView.GetCurrentZoom() / 1.23f;

            pageView.PageMagnification = PageMagnification.Scaled;
            pageView.SetZoom(zoom);

            ZoomScaleComboBox.Text = zoom.ToString("N0") + "%";

            UpdatePageViewControls();
        }

        private void ZoomInPoint(PointF viewCenter)
        {
            // Centres the view on the point, then zooms in by one 1.23 step and refreshes the
            // toolbar.
            pageView.ViewCenter = viewCenter;

            float zoom = pageView.GetCurrentZoom() * 1.23f;

            pageView.PageMagnification = PageMagnification.Scaled;
            pageView.SetZoom(zoom);

            ZoomScaleComboBox.Text = zoom.ToString("N0") + "%";

            UpdatePageViewControls();
        }

        private void ButtonSinglePage_CheckedChanged(object sender, EventArgs e)
        {
            var button = sender as ToolStripButton;
            // Acts only when the button becomes checked; unchecking leaves the layout unchanged.
            if (button.Checked)
            {
                if (pageView.PageLayout != PageLayout.SinglePageContinuous)
                {
                    pageView.PageLayout = PageLayout.SinglePageContinuous;
                }
            }
        }

        private void ButtonSideBySide_CheckedChanged(object sender, EventArgs e)
        {
            var button = sender as ToolStripButton;
            if (button.Checked)
            {
                if (pageView.PageLayout != PageLayout.TwoUpFacingContinuous)
                {
                    pageView.PageLayout = PageLayout.TwoUpFacingContinuous;
                }
            }
        }

        private void ButtonSideBySideCover_CheckedChanged(object sender, EventArgs e)
        {
            var button = sender as ToolStripButton;
            if (button.Checked)
            {
                if (pageView.PageLayout != PageLayout.TwoUpCoverPageContinuous)
                {
                    pageView.PageLayout = PageLayout.TwoUpCoverPageContinuous;
                }
            }
        }
        #endregion
        #endregion

        #region ContextMenu
        /// <summary>
        /// These accessors expose inner controls and page-view settings for the host's menus and
        /// toolbars.
        /// </summary>
        public ContextMenuStrip ThumbnailsContextMenu
        {
            get { return thumbnails.ContextMenuStrip; }
        }

        public ContextMenuStrip PageViewContextMenu
        {
            get { return pageView.ContextMenuStrip; }
        }

        /// <summary>
        /// Passes straight through to the page view.
        /// </summary>
        public PageLayout PageLayout
        {
            get { return pageView.PageLayout; }
            set { pageView.PageLayout = value; }
        }

        public PageMagnification PageMagnification
        {
            get { return pageView.PageMagnification; }
            set { pageView.PageMagnification = value; }
        }
        #endregion

        /// <summary>
        /// Toolbar and button accessors let the host restyle or extend them.
        /// </summary>
        public ToolStrip PageViewToolBar
        {
            get { return ToolStripPage; }
        }
        public ToolStrip FileListToolBar
        {
            get { return ToolStripList; }
        }
        public ToolStripButton ZoomInButton
        {
            get { return this.ButtonZoomIn; }
        }
        public ToolStripButton ZoomOutButton
        {
            get { return this.ButtonZoomOut; }
        }
        public ToolStripButton FitWidthButton
        {
            get { return this.ButtonFitWidth; }
        }
        public ToolStripButton FitPageButton
        {
            get { return this.ButtonFitPage; }
        }
        public ToolStripButton PreviousPageButton
        {
            get { return this.ButtonPreviousPage; }
        }
        public ToolStripButton NextPageButton
        {
            get { return this.ButtonNextPage; }
        }
        public ToolStripButton FirstPageButton
        {
            get { return this.ButtonFirstPage; }
        }
        public ToolStripButton LastPageButton
        {
            get { return this.ButtonLastPage; }
        }
        public ToolStripComboBox ZoomScaleComboBox
        {
            get { return this.ComboBoxZoomScale; }
        }
        #region ToolBar

        /// <summary>
        /// Lays the page view over its parent's client area, below the page toolbar when that
        /// toolbar is visible.
        /// </summary>
        private void ToolStripPage_VisibleChanged(object sender, EventArgs e)
        {
            if (ToolStripPage.Parent != null)
            {
                var pageViewSize = ToolStripPage.Parent.ClientRectangle;
                if (ToolStripPage.Visible)
                {
                    pageViewSize.Height -= ToolStripPage.Height;
                    pageViewSize.Location = new System.Drawing.Point(0, ToolStripPage.Height);
                }
                pageView.Location = pageViewSize.Location;
                pageView.Size = pageViewSize.Size;
            }
        }

        /// <summary>
        /// Lays the file list over its parent's client area, below its toolbar when that toolbar is
        /// visible.
        /// </summary>
        private void ToolStripList_VisibleChanged(object sender, EventArgs e)
        {
            if (ToolStripList.Parent != null)
            {
                var listViewSize = ToolStripList.Parent.ClientRectangle;
                if (ToolStripList.Visible)
                {
                    listViewSize.Height -= ToolStripList.Height;
                    listViewSize.Location = new System.Drawing.Point(0, ToolStripList.Height);
                }
                FileList.Location = listViewSize.Location;
                FileList.Size = listViewSize.Size;
            }
        }
        #endregion

        #region Keyboard Shortcut Overrides
        /// <summary>
        /// Handles viewer shortcuts on key-down messages and returns true for those it handles;
        /// every other key goes to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((msg.Msg == WM_KEYDOWN) || (msg.Msg == WM_SYSKEYDOWN))
            {
                // Ctrl+F opens the search bar; Ctrl+PageDown and Ctrl+PageUp jump to the last and
                // first pages.
                if (keyData == (Keys.F | Keys.Control))
                {
                    ShowSearchToolbar();
                    return true;
                }
                else if (keyData == (Keys.Next | Keys.Control))
                {
                    ButtonLastPage_Click(null, null);
                    return true;
                }
                else if (keyData == (Keys.Prior | Keys.Control))
                {
                    ButtonFirstPage_Click(null, null);
                    return true;
                }
                else if (keyData == (Keys.Add | Keys.Control))
                {
                    PointF dPoint = new PointF();
                    dPoint = pageView.GetCursorOrCenter();

                    // Ctrl+Plus and Ctrl+Minus zoom around the cursor, or around the view centre
                    // when GetCursorOrCenter supplies it.
                    ZoomInPoint(dPoint);
                    return true;
                }
                else if (keyData == (Keys.Subtract | Keys.Control))
                {
                    PointF dPoint = new PointF();
                    dPoint = pageView.GetCursorOrCenter();

                    ZoomOutPoint(dPoint);
                    return true;
                }
                else if (keyData == (Keys.D1 | Keys.Control))
                {
                    // Ctrl+1 calls SetZoom(100) only; PageMagnification is left as it was.
                    pageView.SetZoom(100f);
                    return true;
                }
                else if (keyData == (Keys.D0 | Keys.Control))
                {
                    // Ctrl+0 fits the page and Ctrl+2 fits the width.
                    ButtonFitPage_Click(null, null);
                    return true;
                }
                else if (keyData == (Keys.D2 | Keys.Control))
                {
                    ButtonFitWidth_Click(null, null);
                    return true;
                }
                else if (keyData == (Keys.P | Keys.Control | Keys.Shift) || keyData == (Keys.P | Keys.Control))
                {
                    // Ctrl+P and Ctrl+Shift+P both print at actual size.
                    this.Print();
                    return true;
                }
                else if ((keyData & Keys.Modifiers) == Keys.None && (keyData & Keys.KeyCode) == Keys.Next)
                {
                    // Plain PageDown and PageUp, with no modifiers, scroll the view rather than
                    // moving the focused control.
                    PageDownKeyPressed();
                    return true;
                }
                else if ((keyData & Keys.Modifiers) == Keys.None && (keyData & Keys.KeyCode) == Keys.Prior)
                {
                    PageUpKeyPressed();
                    return true;
                }
                else if (keyData == (Keys.E | Keys.Control | Keys.Alt))
                {
                    // Ctrl+Alt+E toggles explorer mode on and off.
                    this.bShowExplorer = !this.bShowExplorer;
                    EnableExplorer();
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Scrolls up by a screen in fit-page or fit-height mode, else by 90 percent of the view
        /// height.
        /// </summary>
        private void PageUpKeyPressed()
        {
            var c = pageView.AutoScrollPosition;
            var mag = pageView.PageMagnification;
            if (mag == PageMagnification.FitPage || mag == PageMagnification.FitHeight)
            {
                // AutoScrollPosition reads back negative offsets but is set with positive ones,
                // hence Math.Abs before subtracting.
                c.Y = (int)(Math.Abs(c.Y) - pageView.ClientSize.Height);
            }
            else
            {
                c.Y = Math.Abs(c.Y) - (int)(pageView.ClientSize.Height * .9);
            }
            pageView.AutoScrollPosition = c;
        }

        /// <summary>
        /// Scrolls down by a screen in fit-page or fit-height mode, else by 90 percent. Example:
        /// offset -1000 and view height 600 in fit-width mode gives 1000 + 540 = 1540.
        /// </summary>
        private void PageDownKeyPressed()
        {
            var c = pageView.AutoScrollPosition;
            var mag = pageView.PageMagnification;
            if (mag == PageMagnification.FitPage || mag == PageMagnification.FitHeight)
            {
                c.Y = (int)(Math.Abs(c.Y) + pageView.ClientSize.Height);
            }
            else
            {
                c.Y = Math.Abs(c.Y) + (int)(pageView.ClientSize.Height * .9);
            }
            pageView.AutoScrollPosition = c;
        }
        #endregion

        #region "Bookmarks tab"
        /// <summary>
        /// A bookmark node's Tag is either a URL string or a pair whose key is a link target ID.
        /// </summary>
        private void TreeViewBookmarks_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (null != e.Node.Tag)
            {
                var bookmarkURL = e.Node.Tag as string;
                if (null != bookmarkURL)
                {
                    Uri bookmarkUri;
                    // Only absolute http, https or mailto URIs are handed to the shell; other
                    // strings are ignored.
                    if (Uri.TryCreate(bookmarkURL, UriKind.Absolute, out bookmarkUri) &&
                        (bookmarkUri.Scheme == Uri.UriSchemeHttp ||
                         bookmarkUri.Scheme == Uri.UriSchemeHttps ||
                         bookmarkUri.Scheme == Uri.UriSchemeMailto))
                    {
                        System.Diagnostics.Process.Start(bookmarkUri.AbsoluteUri);
                    }
                }
                else
                {
                    // The target ID is mapped to a page index; -1 means no page and nothing
                    // happens.
                    var bookmark = (KeyValuePair<int, string>)e.Node.Tag;
                    var index = Model.TargetIDtoIndex(bookmark.Key);
                    if (-1 != index)
                    {
                        pageView.CurrentPage = index;
                    }
                }
            }
        }
        #endregion

        #region "ToolStripTab"
        /// <summary>
        /// The first click on an unchecked tab button selects that tab and opens the panel; later
        /// clicks toggle the panel.
        /// </summary>
        private void ButtonThumbnails_Click(object sender, EventArgs e)
        {
            if (!ButtonThumbnails.Checked)
            {
                ButtonThumbnails.Checked = true;
                ShowThumbnails();
                PanelVisible = true;
            }
            else
            {
                PanelVisible = !PanelVisible;
            }
        }


        private void ButtonBookmark_Click(object sender, EventArgs e)
        {
            if (!ButtonBookmarks.Checked)
            {
                ButtonBookmarks.Checked = true;
                ShowBookmarks();
                PanelVisible = true;
            }
            else
            {
                PanelVisible = !PanelVisible;
            }
        }

        /// <summary>
        /// Same toggle pattern for the conformance tab.
        /// </summary>
        private void ButtonPdfa_Click(object sender, EventArgs e)
        {
            if (!ButtonPdfa.Checked)
            {
                ButtonPdfa.Checked = true;
                ShowPdfA();
                PanelVisible = true;
            }
            else
            {
                PanelVisible = !PanelVisible;
            }
        }

        /// <summary>
        /// Same toggle pattern for the security tab.
        /// </summary>
        private void ButtonSecurity_Click(object sender, EventArgs e)
        {
            if (!ButtonSecurity.Checked)
            {
                ButtonSecurity.Checked = true;
                ShowSecurity();
                PanelVisible = true;
            }
            else
            {
                PanelVisible = !PanelVisible;
            }

        }

        #endregion

        #region "ComboBoxZoomScale"

        /// <summary>
        /// Lets through only digits and control keys, rejecting a digit that would make the typed
        /// zoom fall outside 1 to 6400.
        /// </summary>
        private void ComboBoxZoomScale_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
            if (char.IsDigit(e.KeyChar))
            {
                int newPage = 0;
                if (ComboBoxZoomScale.SelectionLength > 0)
                {
                    newPage = Convert.ToInt32(TextBoxPage.Text.Replace(ComboBoxZoomScale.SelectedText, e.KeyChar.ToString()));
                }
                else
                {
                    // Example: text "64%" plus the key 0 gives 640, which is accepted; "640%" plus
                    // 1 gives 6401, which is rejected. A parse failure leaves 0, which is rejected
                    // too.
                    int.TryParse(ComboBoxZoomScale.Text.TrimEnd('%') + e.KeyChar, NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out newPage);
                }
                if ((1 > newPage) || (newPage > 6400))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ('\r' == e.KeyChar)
            {
                // Enter key pressed
                e.Handled = true;
                // Enter applies the typed zoom the same way as leaving the box.
                ComboBoxZoomScale_Leave(this, new EventArgs());
            }
        }

        private void ComboBoxZoomScale_Leave(object sender, EventArgs e)
        {
            // Applies the typed zoom when the combo loses focus.
            TryZoomScale();
        }
        #endregion

        #region "Search"
        /// <summary>
        /// Shows the search controls with the match buttons disabled until results arrive, and
        /// selects the search text for typing.
        /// </summary>
        public void ShowSearchToolbar()
        {
            TextBoxSearch.Visible = true;
            LabelSearchCurrent.Visible = true;
            ButtonPreviousSearch.Visible = true;
            ButtonPreviousSearch.Enabled = false;
            ButtonNextSearch.Visible = true;
            ButtonNextSearch.Enabled = false;
            ButtonCloseSearch.Visible = true;

            ButtonSearchOptions.Visible = true;
            ButtonSearchMatchWholeWord.Visible = true;
            ButtonSearchMatchCase.Visible = true;

            TextBoxSearch.SelectAll();
            TextBoxSearch.Focus();
        }

        private void TextBoxSearch_EnterFocus(object sender, EventArgs e)
        {
            ButtonNextSearch.Enabled = false;
            ButtonPreviousSearch.Enabled = false;
            // Entering the box reruns the search with the current case and whole-word options.
            pageView.SearchText(TextBoxSearch.Text, CheckState.Checked == ButtonSearchMatchCase.CheckState, CheckState.Checked == ButtonSearchMatchWholeWord.CheckState);
        }

        /// <summary>
        /// Enter moves to the next match and Shift+Enter to the previous one, only while those
        /// buttons are enabled.
        /// </summary>
        private void TextBoxSearch_KeyDown(object sender, KeyEventArgs e)
        {
            //If the user presses enter go look for more text
            if (e.KeyCode == Keys.Enter)
            {
                //do search
                e.Handled = true;
                e.SuppressKeyPress = true;

                if (e.Shift)
                {
                    if (ButtonPreviousSearch.Enabled)
                    {
                        EventArgs en = new EventArgs();
                        ButtonPreviousSearch_Click(this, en);
                    }
                }
                else
                {
                    if (ButtonNextSearch.Enabled)
                    {
                        EventArgs en = new EventArgs();
                        ButtonNextSearch_Click(this, en);
                    }
                }
            }
        }

        /// <summary>
        /// Every key release except navigation, modifier and function keys restarts the search with
        /// the current text.
        /// </summary>
        private void TextBoxSearch_KeyUp(object sender, KeyEventArgs e)
        {
            bool PerformSearch = true;
            switch (e.KeyCode)
            {
                case Keys.Delete:  //manually handle the Delete key on the text box.  For some reason it causes a crash.
                    // Delete removes the selection, or one character at the caret when nothing is
                    // selected, as long as that stays inside the text.
                    string sText = TextBoxSearch.Text;
                    int start = TextBoxSearch.SelectionStart;
                    int length = TextBoxSearch.SelectedText.Length;
                    length = length > 0 ? length : 1;
                    if (start + length <= sText.Length)
                    {
                        TextBoxSearch.Text = sText.Remove(start, length);
                        TextBoxSearch.Select(start, 0);
                    }
                    break;
                case Keys.Return:
                case Keys.ShiftKey:
                case Keys.ControlKey:
                case Keys.CapsLock:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                case Keys.PrintScreen:
                case Keys.Insert:
                case Keys.Help:
                case Keys.F1:
                case Keys.F2:
                case Keys.F3:
                case Keys.F4:
                case Keys.F5:
                case Keys.F6:
                case Keys.F7:
                case Keys.F8:
                case Keys.F9:
                case Keys.F10:
                case Keys.F11:
                case Keys.F12:
                    // These keys change no text, so no new search starts.
                    PerformSearch = false;
                    break;
            }

            if (PerformSearch)
            {
                ButtonNextSearch.Enabled = false;
                ButtonPreviousSearch.Enabled = false;
                pageView.SearchText(TextBoxSearch.Text, CheckState.Checked == ButtonSearchMatchCase.CheckState, CheckState.Checked == ButtonSearchMatchWholeWord.CheckState);
            }
        }

        /// <summary>
        /// Receives match counts from the page view and updates the counter and match buttons, on
        /// the UI thread.
        /// </summary>
        public void search_Changed(object sender, SearchChangedEvent e)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new SearchChangedDelegate(search_Changed), new object[] { sender, e });
                return;
            }
            if (Model != null)
            {
                // A count above zero means matches exist; zero clears the counter, disables the
                // buttons and repaints the view.
                if (e.TotalSelectionCount > 0)
                {
                    ButtonNextSearch.Enabled = _totalTextSearchCount > 1;
                    ButtonPreviousSearch.Enabled = _totalTextSearchCount > 1;

                    LabelSearchCurrent.Text = _currentTextSearchIndex.ToString() + "/" + _totalTextSearchCount.ToString();
                    PdfPage page = e.PageHolder;

                    // While the stored total is still 0, the first result is selected on its page
                    // and scrolled into view.
                    if (_totalTextSearchCount == 0 && page != null)
                    {
                        RectangleF relif = page.SetTextSelection(e.SelectionIndexOnPage);
                        pageView.EnsureVisible(page, relif);
                    }

                    // The totals are stored after the label and buttons were set from the earlier
                    // values.
                    _totalTextSearchCount = e.TotalSelectionCount;
                    _currentTextSearchIndex = e.PageSelectionCount;
                }
                else
                {
                    _totalTextSearchCount = 0;
                    _currentTextSearchIndex = 0;
                    LabelSearchCurrent.Text = "";

                    ButtonNextSearch.Enabled = false;
                    ButtonPreviousSearch.Enabled = false;
                    pageView.Invalidate();
                }
            }
        }

        /// <summary>
        /// Moves to the next match with wrap-around. Example: total 3 at index 3 gives 4, which is
        /// out of range, so it wraps to 1 and highlights match 0.
        /// </summary>
        private void ButtonNextSearch_Click(object sender, EventArgs e)
        {
            _currentTextSearchIndex++;
            if (_totalTextSearchCount > 0 && _currentTextSearchIndex > 0 && _currentTextSearchIndex <= _totalTextSearchCount)
            {
                // The page view takes a zero-based index, hence the minus one.
                pageView.SetCurrentFoundTextByIndexAbs(_currentTextSearchIndex - 1);
            }
            else if (_totalTextSearchCount > 0)
            {
                _currentTextSearchIndex = 1;
                pageView.SetCurrentFoundTextByIndexAbs(_currentTextSearchIndex - 1);
            }
            else
            {
                _currentTextSearchIndex = 0;
            }
            LabelSearchCurrent.Text = _currentTextSearchIndex.ToString() + "/" + _totalTextSearchCount.ToString();
            ButtonPreviousSearch.Enabled = _totalTextSearchCount > 1;
            ButtonNextSearch.Enabled = _totalTextSearchCount > 1;
        }

        /// <summary>
        /// Moves to the previous match with wrap-around. Example: index 1 goes to 0, which is out
        /// of range, so it wraps to the total.
        /// </summary>
        private void ButtonPreviousSearch_Click(object sender, EventArgs e)
        {
            _currentTextSearchIndex--;
            if (_totalTextSearchCount > 0 && _currentTextSearchIndex > 0 && _currentTextSearchIndex <= _totalTextSearchCount)
            {
                pageView.SetCurrentFoundTextByIndexAbs(_currentTextSearchIndex - 1);
            }
            else if (_totalTextSearchCount > 0)
            {
                _currentTextSearchIndex = _totalTextSearchCount;
                pageView.SetCurrentFoundTextByIndexAbs(_currentTextSearchIndex - 1);
            }
            else
            {
                _currentTextSearchIndex = 0;
            }
            LabelSearchCurrent.Text = _currentTextSearchIndex.ToString() + "/" + _totalTextSearchCount.ToString();
            ButtonPreviousSearch.Enabled = _totalTextSearchCount > 1;
            ButtonNextSearch.Enabled = _totalTextSearchCount > 1;
        }

        /// <summary>
        /// Hides the search controls and disables the match buttons.
        /// </summary>
        private void ButtonCloseSearch_Click(object sender, EventArgs e)
        {
            TextBoxSearch.Visible = false;
            LabelSearchCurrent.Visible = false;
            ButtonPreviousSearch.Visible = false;
            ButtonPreviousSearch.Enabled = false;
            ButtonNextSearch.Visible = false;
            ButtonNextSearch.Enabled = false;
            ButtonCloseSearch.Visible = false;

            ButtonSearchOptions.Visible = false;
            ButtonSearchMatchWholeWord.Visible = false;
            ButtonSearchMatchCase.Visible = false;

            //Reset search to make the page go back to normal
            pageView.SearchText("", false, false);
            // Searching for empty text clears the highlights before NextFoundText is called.
            pageView.NextFoundText();
        }

        /// <summary>
        /// Toggling either option reruns the search at once with the new setting.
        /// </summary>
        private void ButtonSearchMatchCase_Click(object sender, EventArgs e)
        {
            ButtonNextSearch.Enabled = false;
            ButtonPreviousSearch.Enabled = false;
            pageView.SearchText(TextBoxSearch.Text, CheckState.Checked == ButtonSearchMatchCase.CheckState, CheckState.Checked == ButtonSearchMatchWholeWord.CheckState);
        }

        private void ButtonSearchMatchWholeWord_Click(object sender, EventArgs e)
        {
            ButtonNextSearch.Enabled = false;
            ButtonPreviousSearch.Enabled = false;
            pageView.SearchText(TextBoxSearch.Text, CheckState.Checked == ButtonSearchMatchCase.CheckState, CheckState.Checked == ButtonSearchMatchWholeWord.CheckState);
        }
        #endregion

        #region Texbox page
        /// <summary>
        /// Lets through only digits and control keys, rejecting a digit that would make the page
        /// number leave 1 to PageCount.
        /// </summary>
        private void TextBoxPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
            if (char.IsDigit(e.KeyChar))
            {
                int newPage = 0;
                if (TextBoxPage.SelectionLength > 0)
                {
                    // The prospective text replaces the selection with the typed digit, or appends
                    // the digit when nothing is selected.
                    int.TryParse(TextBoxPage.Text.Replace(TextBoxPage.SelectedText, e.KeyChar.ToString()), out newPage);
                }
                else
                {
                    int.TryParse(TextBoxPage.Text + e.KeyChar, out newPage);
                }
                // Example: 12 pages and text "1": typing 3 gives 13, which is rejected; typing 2
                // gives 12, which is allowed.
                if ((1 > newPage) || (newPage > Model.PageCount))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ('\r' == e.KeyChar)
            {
                // Enter key pressed
                e.Handled = true;
                // Enter jumps to the typed page.
                TextBoxPage_ShowPage();
            }
        }

        /// <summary>
        /// Leaving the box jumps to the typed page and resets the select-all state.
        /// </summary>
        private void TextBoxPage_LeaveFocus(object sender, EventArgs e)
        {
            textBoxPageFocused = false;
            TextBoxPage_ShowPage();
        }

        private void TextBoxPage_EnterFocus(object sender, EventArgs e)
        {
            // With no mouse button down, focus came from the keyboard, so everything is selected
            // at once; a mouse focus is handled in TextBoxPage_MouseUp.
            if (MouseButtons == System.Windows.Forms.MouseButtons.None)
            {
                TextBoxPage.SelectAll();
                textBoxPageFocused = true;
            }
        }

        private void TextBoxPage_MouseUp(object sender, MouseEventArgs e)
        {
            // On the first mouse-up after a mouse focus the whole number is selected, unless the
            // user already dragged a selection.
            if (!textBoxPageFocused && TextBoxPage.SelectionLength == 0)
            {
                textBoxPageFocused = true;
                TextBoxPage.SelectAll();
            }
        }

        /// <summary>
        /// Shows the page typed in the box; empty, unparsable or out-of-range text goes to page 1.
        /// </summary>
        private void TextBoxPage_ShowPage()
        {
            if (TextBoxPage != null && pageView != null && Model != null)
            {
                int newPage = 1;
                if (TextBoxPage.Text.Length > 0)
                {
                    int.TryParse(TextBoxPage.Text, out newPage);
                }
                // A failed parse leaves 0, which falls below 1 and becomes page 1.
                if (newPage < 1 || newPage > Model.PageCount)
                {
                    newPage = 1;
                }
                // The box is one-based and the view zero-based.
                pageView.CurrentPage = newPage - 1;
            }

        }
        #endregion

        #region Printing
        public void FitAndPrint()
        {
            // Prints with pages scaled to fit the paper.
            Print(PrintPageScale.FitToPage);
        }

        public void Print()
        {
            // Prints pages at their actual size.
            Print(PrintPageScale.ActualSize);
        }

        /// <summary>
        /// Shows the print dialog for the visible pages and, on OK, queues one-based page numbers
        /// for the chosen range before printing.
        /// </summary>
        private void Print(PrintPageScale pageScale)
        {
            if (null != Model)
            {
                var pdlg = new PrintDialog();
                pdoc = new PdfPrintDocument();
                pdoc.PageScale = pageScale;
                pdlg.AllowPrintToFile = false;
                pdlg.AllowCurrentPage = true;
                pdlg.AllowSomePages = true;
                pdlg.UseEXDialog = true;
                // The Selection range is offered only when pages are selected.
                if (Model.Selection.Count > 0)
                {
                    pdlg.AllowSelection = true;
                }
                else
                {
                    pdlg.AllowSelection = false;
                }

                // The dialog's range defaults to all visible pages.
                pdoc.PrinterSettings.FromPage = 1;
                pdoc.PrinterSettings.ToPage = this.Model.GetVisiblePages().Count();
                pdoc.PrintPage += pdoc_PrintPage;
                // The job is named from PrintPrettyName.
                pdoc.DocumentName = PrintPrettyName;
                pdlg.Document = pdoc;
                DialogResult result;
                using (var unused = new CenterDialog(this.Parent))
                {
                    result = pdlg.ShowDialog(this.Parent);
                }
                if (DialogResult.OK == result)
                {
                    // Page reference message in printing dialog
                    switch (pdoc.PrinterSettings.PrintRange)
                    {
                        // All pages are queued from a "1-N" range, with N the visible page count.
                        case PrintRange.AllPages:
                            // All pages
                            currentPage = 0;
                            PageRange allpages;
                            PageRange.TryParse("1-" + this.Model.GetVisiblePages().Count(), out allpages);
                            printPages = allpages.ToArray(this.Model.GetVisiblePages().Count());
                            break;
                        // Some pages are queued from the "From-To" range the user entered.
                        case PrintRange.SomePages:
                            // Some pages
                            currentPage = 0;
                            PageRange range;
                            PageRange.TryParse(pdoc.PrinterSettings.FromPage.ToString() + "-" + pdoc.PrinterSettings.ToPage.ToString(), out range);
                            printPages = range.ToArray(pdoc.PrinterSettings.ToPage);
                            break;
                        // Selection indices are zero-based, so each is raised by one. Example:
                        // pages 0 and 3 selected queue 1 and 4.
                        case PrintRange.Selection:
                            // Current selection
                            currentPage = 0;
                            printPages = new PagesArray();
                            foreach (int selection in Model.Selection)
                            {
                                printPages.Add(selection);
                            }
                            // Increment all by one
                            for (int a = 0; a < printPages.Count; a++)
                            {
                                printPages[a]++;
                            }
                            break;
                        // The current page is queued as its one-based number.
                        case PrintRange.CurrentPage:
                            // Current page
                            currentPage = 0;
                            printPages = new PagesArray();
                            printPages.Add(CurrentPage + 1);
                            break;
                    }


                    // Printing raises pdoc_PrintPage once per queued page.
                    pdoc.Print();
                }
            }
        }

        /// <summary>
        /// Prints the next queued page and asks for another while any remain.
        /// </summary>
        private void pdoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new PrintPageEventHandler(
                        pdoc_PrintPage), new object[] { sender, e });
                return;
            }
            using (var pageHolders = this.Model.GetVisiblePages())
            {
                // Queued numbers are one-based. Example: queue [1, 4] prints visible pages 0 and
                // then 3.
                var pageHolder = pageHolders[printPages[currentPage] - 1];
                // In landscape the printable area's width and height are swapped before the page
                // is fitted.
                var pageDocSize
                    = !e.PageSettings.Landscape
                          ? new SizeF(e.PageSettings.PrintableArea.Width, e.PageSettings.PrintableArea.Height)
                          : new SizeF(e.PageSettings.PrintableArea.Height, e.PageSettings.PrintableArea.Width);
                PdfPagePrinting.PrintPage(e.Graphics, pageHolder, pageDocSize, pdoc == null ? PrintPageScale.ActualSize : pdoc.PageScale, true, true);
                // HasMorePages is true only while queued pages remain after this one.
                e.HasMorePages = false;
                currentPage++;
                if (currentPage < printPages.Count)
                {
                    e.HasMorePages = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Opens the explorer on the first click; a second click unchecks it, restores the page
        /// view table and toggles the panel.
        /// </summary>
        private void ButtonExplorer_Click(object sender, EventArgs e)
        {
            if (!ButtonExplorer.Checked)
            {
                ButtonExplorer.Checked = true;

                ShowExplorer();
                PanelVisible = true;
            }
            else
            {
                ButtonExplorer.Checked = false;
                this.explorerPanel.Visible = false;
                this.tableLayoutPanel3.Visible = true;
                PanelVisible = !PanelVisible;
            }
        }

        #region Mouse Tools

        /// <summary>
        /// Turn on marquee selection mode
        /// </summary>
        private void ButtonSelect_Click(object sender, EventArgs e)
        {
            // Selection mode unchecks the other two mode buttons so only one looks active.
            var button = sender as ToolStripButton;
            pageView.DraggerState = DraggerState.Select;
            ButtonZoomMarquee.Checked = false;
            ButtonPan.Checked = false;
            button.Checked = true;
        }

        /// <summary>
        /// Turn on Marque ZoomIn Mode
        /// </summary>
        private void ButtonZoomMarquee_Click(object sender, EventArgs e)
        {
            // Marquee zoom unchecks the other two mode buttons.
            var button = sender as ToolStripButton;
            pageView.DraggerState = DraggerState.ZoomMarquee;
            ButtonSelect.Checked = false;
            ButtonPan.Checked = false;
            button.Checked = true;
        }

        /// <summary>
        /// Turn on Panning mode
        /// </summary>
        private void ButtonPan_Click(object sender, EventArgs e)
        {
            // Pan mode unchecks the other two mode buttons.
            var button = sender as ToolStripButton;
            pageView.DraggerState = DraggerState.Pan;
            ButtonSelect.Checked = false;
            ButtonZoomMarquee.Checked = false;
            button.Checked = true;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Disposes the component container along with the control.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components")]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: two nested splitters for the side panel, page area and file
        /// list, their toolbars and panels, and the event wiring for every button and box.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [SuppressMessage("Microsoft.Maintainability", "ExceptionGeneratedAtVisboundary")]
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters"), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions")]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PdfViewer));
            splitFileList = new SplitContainer();
            splitLeftTabs = new SplitContainer();
            LeftPanel = new Panel();
            PanelPdfa = new Panel();
            tableLayoutPanel2 = new TableLayoutPanel();
            LabelStandardTitle = new Label();
            LabelStandard = new Label();
            LabelStatus = new Label();
            LabelISOTitle = new Label();
            LabelStatusTitle = new Label();
            LabelIsoName = new Label();
            GroupBoxAnalyze = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            LabelUsing = new Label();
            ComboBoxCompliance = new ComboBox();
            ButtonAnalyze = new Button();
            LabelConformanceHeader = new Label();
            security = new Panel();
            LabelSecurityMethodField = new Label();
            LabeSecurityMethod = new Label();
            ButtonChangeSecuritySettings = new Button();
            GroupBoxRestrictionsSummary = new GroupBox();
            TableLayoutDocResSum = new TableLayoutPanel();
            LabelPrinting = new Label();
            LabelChangingTheDocument = new Label();
            LabelDocumentAssembly = new Label();
            LabelContentCopying = new Label();
            LabelContentCopyingForAccess = new Label();
            LabelPageExtraction = new Label();
            LabelCommenting = new Label();
            LabelFillingOfFormFields = new Label();
            LabelSigning = new Label();
            LabelCreationOfTemplatePages = new Label();
            LabelPrintingField = new Label();
            LabelChangingTheDocumentField = new Label();
            LabelDocumentAssemblyField = new Label();
            LabelContentCopyingField = new Label();
            LabelContentCopyingForAccessField = new Label();
            LabelPageExtractionField = new Label();
            LabelCommentingField = new Label();
            LabelFillingOfFormFieldsField = new Label();
            LabelSigningField = new Label();
            LabelCreationOfTemplatePagesField = new Label();
            LabelSecurityHeader = new Label();
            explorerTree1 = new DordeRo.Forms.ExplorerTree();
            thumbnails = new Thumbnails();
            TreeViewBookmarks = new TreeView();
            bookmarkImages = new ImageList(components);
            ToolStripTab = new ToolStrip();
            ButtonThumbnails = new ToolStripButton();
            ButtonBookmarks = new ToolStripButton();
            ButtonPdfa = new ToolStripButton();
            ButtonSecurity = new ToolStripButton();
            ButtonExplorer = new ToolStripButton();
            tableLayoutPanel3 = new TableLayoutPanel();
            ToolStripPage = new ToolStrip();
            ButtonFirstPage = new ToolStripButton();
            ButtonPreviousPage = new ToolStripButton();
            TextBoxPage = new ToolStripTextBox();
            LabelPageTotal = new ToolStripLabel();
            ButtonNextPage = new ToolStripButton();
            ButtonLastPage = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            ButtonSinglePage = new ToolStripButton();
            ButtonSideBySide = new ToolStripButton();
            ButtonSideBySideCover = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            ButtonFitPage = new ToolStripButton();
            ButtonFitWidth = new ToolStripButton();
            ButtonFitHeight = new ToolStripButton();
            ComboBoxZoomScale = new ToolStripComboBox();
            ButtonZoomIn = new ToolStripButton();
            ButtonZoomOut = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            ButtonSelect = new ToolStripButton();
            ButtonZoomMarquee = new ToolStripButton();
            ButtonPan = new ToolStripButton();
            toolStripSeparator4 = new ToolStripSeparator();
            TextBoxSearch = new ToolStripTextBox();
            LabelSearchCurrent = new ToolStripLabel();
            ButtonPreviousSearch = new ToolStripButton();
            ButtonNextSearch = new ToolStripButton();
            ButtonSearchOptions = new ToolStripDropDownButton();
            ButtonSearchMatchWholeWord = new ToolStripMenuItem();
            toolStripSeparator5 = new ToolStripSeparator();
            ButtonSearchMatchCase = new ToolStripMenuItem();
            ButtonCloseSearch = new ToolStripButton();
            pageView = new PageView();
            explorerPanel = new DordeRo.Forms.ExplorerPanel();

            listViewFileList = new ListView();
            fileListPath = new ColumnHeader();
            fileStatus = new ColumnHeader();
            ToolStripList = new ToolStrip();
            ButtonFileListCheckBoxToggle = new ToolStripButton();
            ButtonFileListOpen = new ToolStripButton();
            ButtonFileListCloseAll = new ToolStripButton();
            ButtonFileListClose = new ToolStripButton();
            ((ISupportInitialize)(splitFileList)).BeginInit();
            splitFileList.Panel1.SuspendLayout();
            splitFileList.Panel2.SuspendLayout();
            splitFileList.SuspendLayout();
            ((ISupportInitialize)(splitLeftTabs)).BeginInit();
            splitLeftTabs.Panel1.SuspendLayout();
            splitLeftTabs.Panel2.SuspendLayout();
            splitLeftTabs.SuspendLayout();
            LeftPanel.SuspendLayout();
            PanelPdfa.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            GroupBoxAnalyze.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            security.SuspendLayout();
            GroupBoxRestrictionsSummary.SuspendLayout();
            TableLayoutDocResSum.SuspendLayout();
            ToolStripTab.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            ToolStripPage.SuspendLayout();
            ToolStripList.SuspendLayout();
            SuspendLayout();
            // 
            // splitFileList
            // 
            resources.ApplyResources(splitFileList, "splitFileList");
            splitFileList.FixedPanel = FixedPanel.Panel2;
            splitFileList.Name = "splitFileList";
            // 
            // splitFileList.Panel1
            // 
            splitFileList.Panel1.Controls.Add(splitLeftTabs);
            // 
            // splitFileList.Panel2
            // 
            splitFileList.Panel2.Controls.Add(listViewFileList);
            splitFileList.Panel2.Controls.Add(ToolStripList);
            // 
            // splitLeftTabs
            // 
            resources.ApplyResources(splitLeftTabs, "splitLeftTabs");
            splitLeftTabs.FixedPanel = FixedPanel.Panel1;
            splitLeftTabs.Name = "splitLeftTabs";
            // 
            // splitLeftTabs.Panel1
            // 
            splitLeftTabs.Panel1.Controls.Add(LeftPanel);
            splitLeftTabs.Panel1.Controls.Add(ToolStripTab);
            // 
            // splitLeftTabs.Panel2
            // 
            splitLeftTabs.Panel2.Controls.Add(this.tableLayoutPanel3);
            splitLeftTabs.Panel2.Controls.Add(this.explorerPanel);
            // 
            // LeftPanel
            // 
            LeftPanel.Controls.Add(PanelPdfa);
            LeftPanel.Controls.Add(security);
            LeftPanel.Controls.Add(this.explorerTree1);
            LeftPanel.Controls.Add(thumbnails);
            LeftPanel.Controls.Add(TreeViewBookmarks);
            resources.ApplyResources(LeftPanel, "LeftPanel");
            LeftPanel.Name = "LeftPanel";
            // 
            // PanelPdfa
            // 
            PanelPdfa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            PanelPdfa.Controls.Add(tableLayoutPanel2);
            PanelPdfa.Controls.Add(GroupBoxAnalyze);
            PanelPdfa.Controls.Add(LabelConformanceHeader);
            resources.ApplyResources(PanelPdfa, "PanelPdfa");
            PanelPdfa.Name = "PanelPdfa";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(LabelStandardTitle, 0, 0);
            tableLayoutPanel2.Controls.Add(LabelStandard, 1, 0);
            tableLayoutPanel2.Controls.Add(LabelStatus, 1, 2);
            tableLayoutPanel2.Controls.Add(LabelISOTitle, 0, 1);
            tableLayoutPanel2.Controls.Add(LabelStatusTitle, 0, 2);
            tableLayoutPanel2.Controls.Add(LabelIsoName, 1, 1);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // LabelStandardTitle
            // 
            resources.ApplyResources(LabelStandardTitle, "LabelStandardTitle");
            LabelStandardTitle.Name = "LabelStandardTitle";
            // 
            // LabelStandard
            // 
            resources.ApplyResources(LabelStandard, "LabelStandard");
            LabelStandard.Name = "LabelStandard";
            // 
            // LabelStatus
            // 
            resources.ApplyResources(LabelStatus, "LabelStatus");
            LabelStatus.Name = "LabelStatus";
            // 
            // LabelISOTitle
            // 
            resources.ApplyResources(LabelISOTitle, "LabelISOTitle");
            LabelISOTitle.Name = "LabelISOTitle";
            // 
            // LabelStatusTitle
            // 
            resources.ApplyResources(LabelStatusTitle, "LabelStatusTitle");
            LabelStatusTitle.Name = "LabelStatusTitle";
            // 
            // LabelIsoName
            // 
            resources.ApplyResources(LabelIsoName, "LabelIsoName");
            LabelIsoName.Name = "LabelIsoName";
            // 
            // GroupBoxAnalyze
            // 
            resources.ApplyResources(GroupBoxAnalyze, "GroupBoxAnalyze");
            GroupBoxAnalyze.Controls.Add(tableLayoutPanel1);
            GroupBoxAnalyze.Name = "GroupBoxAnalyze";
            GroupBoxAnalyze.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(LabelUsing, 0, 0);
            tableLayoutPanel1.Controls.Add(ComboBoxCompliance, 1, 0);
            tableLayoutPanel1.Controls.Add(ButtonAnalyze, 0, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // LabelUsing
            // 
            resources.ApplyResources(LabelUsing, "LabelUsing");
            LabelUsing.Name = "LabelUsing";
            // 
            // ComboBoxCompliance
            // 
            resources.ApplyResources(ComboBoxCompliance, "ComboBoxCompliance");
            ComboBoxCompliance.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboBoxCompliance.FormattingEnabled = true;
            ComboBoxCompliance.Items.AddRange(new object[] { resources.GetString("ComboBoxCompliance.Items"), resources.GetString("ComboBoxCompliance.Items1"), resources.GetString("ComboBoxCompliance.Items2"), resources.GetString("ComboBoxCompliance.Items3"), resources.GetString("ComboBoxCompliance.Items4"), resources.GetString("ComboBoxCompliance.Items5"), resources.GetString("ComboBoxCompliance.Items6"), resources.GetString("ComboBoxCompliance.Items7") });
            ComboBoxCompliance.Name = "ComboBoxCompliance";
            // 
            // ButtonAnalyze
            // 
            resources.ApplyResources(ButtonAnalyze, "ButtonAnalyze");
            tableLayoutPanel1.SetColumnSpan(ButtonAnalyze, 2);
            ButtonAnalyze.Name = "ButtonAnalyze";
            ButtonAnalyze.UseVisualStyleBackColor = true;
            ButtonAnalyze.Click += ButtonAnalyze_Click;
            // 
            // LabelConformanceHeader
            // 
            resources.ApplyResources(LabelConformanceHeader, "LabelConformanceHeader");
            LabelConformanceHeader.Name = "LabelConformanceHeader";
            // 
            // security
            // 
            security.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            security.Controls.Add(LabelSecurityMethodField);
            security.Controls.Add(LabeSecurityMethod);
            security.Controls.Add(ButtonChangeSecuritySettings);
            security.Controls.Add(GroupBoxRestrictionsSummary);
            security.Controls.Add(LabelSecurityHeader);
            resources.ApplyResources(security, "security");
            security.Name = "security";
            // 
            // LabelSecurityMethodField
            // 
            resources.ApplyResources(LabelSecurityMethodField, "LabelSecurityMethodField");
            LabelSecurityMethodField.Name = "LabelSecurityMethodField";
            // 
            // LabeSecurityMethod
            // 
            resources.ApplyResources(LabeSecurityMethod, "LabeSecurityMethod");
            LabeSecurityMethod.Name = "LabeSecurityMethod";
            // 
            // ButtonChangeSecuritySettings
            // 
            resources.ApplyResources(ButtonChangeSecuritySettings, "ButtonChangeSecuritySettings");
            ButtonChangeSecuritySettings.Name = "ButtonChangeSecuritySettings";
            ButtonChangeSecuritySettings.UseVisualStyleBackColor = true;
            ButtonChangeSecuritySettings.Click += ButtonChangeSecuritySettings_Click;
            // 
            // GroupBoxRestrictionsSummary
            // 
            resources.ApplyResources(GroupBoxRestrictionsSummary, "GroupBoxRestrictionsSummary");
            GroupBoxRestrictionsSummary.Controls.Add(TableLayoutDocResSum);
            GroupBoxRestrictionsSummary.Name = "GroupBoxRestrictionsSummary";
            GroupBoxRestrictionsSummary.TabStop = false;
            // 
            // TableLayoutDocResSum
            // 
            resources.ApplyResources(TableLayoutDocResSum, "TableLayoutDocResSum");
            TableLayoutDocResSum.Controls.Add(LabelPrinting, 0, 0);
            TableLayoutDocResSum.Controls.Add(LabelChangingTheDocument, 0, 1);
            TableLayoutDocResSum.Controls.Add(LabelDocumentAssembly, 0, 2);
            TableLayoutDocResSum.Controls.Add(LabelContentCopying, 0, 3);
            TableLayoutDocResSum.Controls.Add(LabelContentCopyingForAccess, 0, 4);
            TableLayoutDocResSum.Controls.Add(LabelPageExtraction, 0, 5);
            TableLayoutDocResSum.Controls.Add(LabelCommenting, 0, 6);
            TableLayoutDocResSum.Controls.Add(LabelFillingOfFormFields, 0, 7);
            TableLayoutDocResSum.Controls.Add(LabelSigning, 0, 8);
            TableLayoutDocResSum.Controls.Add(LabelCreationOfTemplatePages, 0, 9);
            TableLayoutDocResSum.Controls.Add(LabelPrintingField, 1, 0);
            TableLayoutDocResSum.Controls.Add(LabelChangingTheDocumentField, 1, 1);
            TableLayoutDocResSum.Controls.Add(LabelDocumentAssemblyField, 1, 2);
            TableLayoutDocResSum.Controls.Add(LabelContentCopyingField, 1, 3);
            TableLayoutDocResSum.Controls.Add(LabelContentCopyingForAccessField, 1, 4);
            TableLayoutDocResSum.Controls.Add(LabelPageExtractionField, 1, 5);
            TableLayoutDocResSum.Controls.Add(LabelCommentingField, 1, 6);
            TableLayoutDocResSum.Controls.Add(LabelFillingOfFormFieldsField, 1, 7);
            TableLayoutDocResSum.Controls.Add(LabelSigningField, 1, 8);
            TableLayoutDocResSum.Controls.Add(LabelCreationOfTemplatePagesField, 1, 9);
            TableLayoutDocResSum.Name = "TableLayoutDocResSum";
            // 
            // LabelPrinting
            // 
            resources.ApplyResources(LabelPrinting, "LabelPrinting");
            LabelPrinting.Name = "LabelPrinting";
            // 
            // LabelChangingTheDocument
            // 
            resources.ApplyResources(LabelChangingTheDocument, "LabelChangingTheDocument");
            LabelChangingTheDocument.Name = "LabelChangingTheDocument";
            // 
            // LabelDocumentAssembly
            // 
            resources.ApplyResources(LabelDocumentAssembly, "LabelDocumentAssembly");
            LabelDocumentAssembly.Name = "LabelDocumentAssembly";
            // 
            // LabelContentCopying
            // 
            resources.ApplyResources(LabelContentCopying, "LabelContentCopying");
            LabelContentCopying.Name = "LabelContentCopying";
            // 
            // LabelContentCopyingForAccess
            // 
            resources.ApplyResources(LabelContentCopyingForAccess, "LabelContentCopyingForAccess");
            LabelContentCopyingForAccess.Name = "LabelContentCopyingForAccess";
            // 
            // LabelPageExtraction
            // 
            resources.ApplyResources(LabelPageExtraction, "LabelPageExtraction");
            LabelPageExtraction.Name = "LabelPageExtraction";
            // 
            // LabelCommenting
            // 
            resources.ApplyResources(LabelCommenting, "LabelCommenting");
            LabelCommenting.Name = "LabelCommenting";
            // 
            // LabelFillingOfFormFields
            // 
            resources.ApplyResources(LabelFillingOfFormFields, "LabelFillingOfFormFields");
            LabelFillingOfFormFields.Name = "LabelFillingOfFormFields";
            // 
            // LabelSigning
            // 
            resources.ApplyResources(LabelSigning, "LabelSigning");
            LabelSigning.Name = "LabelSigning";
            // 
            // LabelCreationOfTemplatePages
            // 
            resources.ApplyResources(LabelCreationOfTemplatePages, "LabelCreationOfTemplatePages");
            LabelCreationOfTemplatePages.Name = "LabelCreationOfTemplatePages";
            // 
            // LabelPrintingField
            // 
            resources.ApplyResources(LabelPrintingField, "LabelPrintingField");
            LabelPrintingField.Name = "LabelPrintingField";
            // 
            // LabelChangingTheDocumentField
            // 
            resources.ApplyResources(LabelChangingTheDocumentField, "LabelChangingTheDocumentField");
            LabelChangingTheDocumentField.Name = "LabelChangingTheDocumentField";
            // 
            // LabelDocumentAssemblyField
            // 
            resources.ApplyResources(LabelDocumentAssemblyField, "LabelDocumentAssemblyField");
            LabelDocumentAssemblyField.Name = "LabelDocumentAssemblyField";
            // 
            // LabelContentCopyingField
            // 
            resources.ApplyResources(LabelContentCopyingField, "LabelContentCopyingField");
            LabelContentCopyingField.Name = "LabelContentCopyingField";
            // 
            // LabelContentCopyingForAccessField
            // 
            resources.ApplyResources(LabelContentCopyingForAccessField, "LabelContentCopyingForAccessField");
            LabelContentCopyingForAccessField.Name = "LabelContentCopyingForAccessField";
            // 
            // LabelPageExtractionField
            // 
            resources.ApplyResources(LabelPageExtractionField, "LabelPageExtractionField");
            LabelPageExtractionField.Name = "LabelPageExtractionField";
            // 
            // LabelCommentingField
            // 
            resources.ApplyResources(LabelCommentingField, "LabelCommentingField");
            LabelCommentingField.Name = "LabelCommentingField";
            // 
            // LabelFillingOfFormFieldsField
            // 
            resources.ApplyResources(LabelFillingOfFormFieldsField, "LabelFillingOfFormFieldsField");
            LabelFillingOfFormFieldsField.Name = "LabelFillingOfFormFieldsField";
            // 
            // LabelSigningField
            // 
            resources.ApplyResources(LabelSigningField, "LabelSigningField");
            LabelSigningField.Name = "LabelSigningField";
            // 
            // LabelCreationOfTemplatePagesField
            // 
            resources.ApplyResources(LabelCreationOfTemplatePagesField, "LabelCreationOfTemplatePagesField");
            LabelCreationOfTemplatePagesField.Name = "LabelCreationOfTemplatePagesField";
            // 
            // LabelSecurityHeader
            // 
            resources.ApplyResources(LabelSecurityHeader, "LabelSecurityHeader");
            LabelSecurityHeader.Name = "LabelSecurityHeader";
            // 
            // explorerTree1
            // 
            this.explorerTree1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.explorerTree1, "explorerTree1");
            this.explorerTree1.ItemHeight = 20;
            this.explorerTree1.Name = "explorerTree1";
            // 
            // thumbnails
            // 
            thumbnails.BackColor = Color.WhiteSmoke;
            resources.ApplyResources(thumbnails, "thumbnails");
            thumbnails.Model = null;
            thumbnails.Name = "thumbnails";
            thumbnails.ReadOnly = false;
            thumbnails.ShowItemToolTips = false;
            thumbnails.ThumbnailSize = 150;
            thumbnails.ContextMenuItemClicked += thumbnails_ContextMenuItemClicked;
            // 
            // TreeViewBookmarks
            // 
            resources.ApplyResources(TreeViewBookmarks, "TreeViewBookmarks");
            TreeViewBookmarks.ImageList = bookmarkImages;
            TreeViewBookmarks.Name = "TreeViewBookmarks";
            TreeViewBookmarks.ShowNodeToolTips = true;
            TreeViewBookmarks.ShowRootLines = false;
            TreeViewBookmarks.NodeMouseClick += TreeViewBookmarks_NodeMouseClick;
            // 
            // bookmarkImages
            // 
            bookmarkImages.ImageStream = ((ImageListStreamer)(resources.GetObject("bookmarkImages.ImageStream")));
            bookmarkImages.TransparentColor = Color.Transparent;
            bookmarkImages.Images.SetKeyName(0, "bookmark_18x18.ico");
            bookmarkImages.Images.SetKeyName(1, "bookmark_18x18_gray.ico");
            // 
            // ToolStripTab
            // 
            resources.ApplyResources(ToolStripTab, "ToolStripTab");
            ToolStripTab.GripStyle = ToolStripGripStyle.Hidden;
            ToolStripTab.Items.AddRange(new ToolStripItem[] { ButtonThumbnails, ButtonBookmarks, ButtonPdfa, ButtonSecurity, ButtonExplorer });
            ToolStripTab.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            ToolStripTab.Name = "ToolStripTab";
            // 
            // ButtonThumbnails
            // 
            ButtonThumbnails.Checked = true;
            ButtonThumbnails.CheckState = CheckState.Checked;
            ButtonThumbnails.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(ButtonThumbnails, "ButtonThumbnails");
            ButtonThumbnails.Name = "ButtonThumbnails";
            ButtonThumbnails.Click += ButtonThumbnails_Click;
            // 
            // ButtonBookmarks
            // 
            ButtonBookmarks.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(ButtonBookmarks, "ButtonBookmarks");
            ButtonBookmarks.Name = "ButtonBookmarks";
            ButtonBookmarks.Click += ButtonBookmark_Click;
            // 
            // ButtonPdfa
            // 
            ButtonPdfa.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(ButtonPdfa, "ButtonPdfa");
            ButtonPdfa.Name = "ButtonPdfa";
            ButtonPdfa.Click += ButtonPdfa_Click;
            // 
            // ButtonSecurity
            // 
            ButtonSecurity.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(ButtonSecurity, "ButtonSecurity");
            ButtonSecurity.Name = "ButtonSecurity";
            ButtonSecurity.Click += ButtonSecurity_Click;
            // 
            // ButtonExplorer
            // 
            ButtonExplorer.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ButtonExplorer.Image = DordeRo.Properties.Resources.Explorer_26x26;
            resources.ApplyResources(ButtonExplorer, "ButtonExplorer");
            ButtonExplorer.Name = "ButtonExplorer";
            ButtonExplorer.Click += ButtonExplorer_Click;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(ToolStripPage, 0, 0);
            this.tableLayoutPanel3.Controls.Add(pageView, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // ToolStripPage
            // 
            ToolStripPage.CanOverflow = false;
            resources.ApplyResources(ToolStripPage, "ToolStripPage");
            ToolStripPage.GripStyle = ToolStripGripStyle.Hidden;
            ToolStripPage.Items.AddRange(new ToolStripItem[] { ButtonFirstPage, ButtonPreviousPage, TextBoxPage, LabelPageTotal, ButtonNextPage, ButtonLastPage, toolStripSeparator1, ButtonSinglePage, ButtonSideBySide, ButtonSideBySideCover, toolStripSeparator2, ButtonFitPage, ButtonFitWidth, ButtonFitHeight, ComboBoxZoomScale, ButtonZoomIn, ButtonZoomOut, toolStripSeparator3, ButtonSelect, ButtonZoomMarquee, ButtonPan, toolStripSeparator4, TextBoxSearch, LabelSearchCurrent, ButtonPreviousSearch, ButtonNextSearch, ButtonSearchOptions, ButtonCloseSearch });
            ToolStripPage.LayoutStyle = ToolStripLayoutStyle.Flow;
            ToolStripPage.Name = "ToolStripPage";
            ToolStripPage.VisibleChanged += ToolStripPage_VisibleChanged;
            // 
            // ButtonFirstPage
            // 
            ButtonFirstPage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(ButtonFirstPage, "ButtonFirstPage");
            ButtonFirstPage.Name = "ButtonFirstPage";
            ButtonFirstPage.Click += ButtonFirstPage_Click;
            // 
            // ButtonPreviousPage
            // 
            ButtonPreviousPage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(ButtonPreviousPage, "ButtonPreviousPage");
            ButtonPreviousPage.Name = "ButtonPreviousPage";
            ButtonPreviousPage.Click += ButtonPreviousPage_Click;
            // 
            // TextBoxPage
            // 
            TextBoxPage.Name = "TextBoxPage";
            resources.ApplyResources(TextBoxPage, "TextBoxPage");
            TextBoxPage.Enter += TextBoxPage_EnterFocus;
            TextBoxPage.Leave += TextBoxPage_LeaveFocus;
            TextBoxPage.KeyPress += TextBoxPage_KeyPress;
            TextBoxPage.MouseUp += TextBoxPage_MouseUp;
            // 
            // LabelPageTotal
            // 
            resources.ApplyResources(LabelPageTotal, "LabelPageTotal");
            LabelPageTotal.Name = "LabelPageTotal";
            // 
            // ButtonNextPage
            // 
            ButtonNextPage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(ButtonNextPage, "ButtonNextPage");
            ButtonNextPage.Name = "ButtonNextPage";
            ButtonNextPage.Click += ButtonNextPage_Click;
            // 
            // ButtonLastPage
            // 
            ButtonLastPage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(ButtonLastPage, "ButtonLastPage");
            ButtonLastPage.Name = "ButtonLastPage";
            ButtonLastPage.Click += ButtonLastPage_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            // 
            // ButtonSinglePage
            // 
            ButtonSinglePage.Checked = true;
            ButtonSinglePage.CheckOnClick = true;
            ButtonSinglePage.CheckState = CheckState.Checked;
            ButtonSinglePage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(ButtonSinglePage, "ButtonSinglePage");
            ButtonSinglePage.Name = "ButtonSinglePage";
            ButtonSinglePage.CheckedChanged += ButtonSinglePage_CheckedChanged;
            // 
            // ButtonSideBySide
            // 
            ButtonSideBySide.CheckOnClick = true;
            ButtonSideBySide.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(ButtonSideBySide, "ButtonSideBySide");
            ButtonSideBySide.Name = "ButtonSideBySide";
            ButtonSideBySide.CheckedChanged += ButtonSideBySide_CheckedChanged;
            // 
            // ButtonSideBySideCover
            // 
            ButtonSideBySideCover.CheckOnClick = true;
            ButtonSideBySideCover.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(ButtonSideBySideCover, "ButtonSideBySideCover");
            ButtonSideBySideCover.Name = "ButtonSideBySideCover";
            ButtonSideBySideCover.CheckedChanged += ButtonSideBySideCover_CheckedChanged;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            // 
            // ButtonFitPage
            // 
            ButtonFitPage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(ButtonFitPage, "ButtonFitPage");
            ButtonFitPage.Name = "ButtonFitPage";
            ButtonFitPage.Click += ButtonFitPage_Click;
            // 
            // ButtonFitWidth
            // 
            ButtonFitWidth.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(ButtonFitWidth, "ButtonFitWidth");
            ButtonFitWidth.Name = "ButtonFitWidth";
            ButtonFitWidth.Click += ButtonFitWidth_Click;
            // 
            // ButtonFitHeight
            // 
            ButtonFitHeight.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(ButtonFitHeight, "ButtonFitHeight");
            ButtonFitHeight.Name = "ButtonFitHeight";
            ButtonFitHeight.Click += ButtonFitHeight_Click;
            // 
            // ComboBoxZoomScale
            // 
            ComboBoxZoomScale.Items.AddRange(new object[] { resources.GetString("ComboBoxZoomScale.Items"), resources.GetString("ComboBoxZoomScale.Items1"), resources.GetString("ComboBoxZoomScale.Items2"), resources.GetString("ComboBoxZoomScale.Items3"), resources.GetString("ComboBoxZoomScale.Items4"), resources.GetString("ComboBoxZoomScale.Items5"), resources.GetString("ComboBoxZoomScale.Items6"), resources.GetString("ComboBoxZoomScale.Items7"), resources.GetString("ComboBoxZoomScale.Items8"), resources.GetString("ComboBoxZoomScale.Items9"), resources.GetString("ComboBoxZoomScale.Items10"), resources.GetString("ComboBoxZoomScale.Items11"), resources.GetString("ComboBoxZoomScale.Items12") });
            resources.ApplyResources(ComboBoxZoomScale, "ComboBoxZoomScale");
            ComboBoxZoomScale.Name = "ComboBoxZoomScale";
            ComboBoxZoomScale.SelectedIndexChanged += ComboBoxZoomScale_SelectedIndexChanged;
            ComboBoxZoomScale.Leave += ComboBoxZoomScale_Leave;
            ComboBoxZoomScale.KeyPress += ComboBoxZoomScale_KeyPress;
            // 
            // ButtonZoomIn
            // 
            ButtonZoomIn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(ButtonZoomIn, "ButtonZoomIn");
            ButtonZoomIn.Name = "ButtonZoomIn";
            ButtonZoomIn.Click += ButtonZoomIn_Click;
            // 
            // ButtonZoomOut
            // 
            ButtonZoomOut.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(ButtonZoomOut, "ButtonZoomOut");
            ButtonZoomOut.Name = "ButtonZoomOut";
            ButtonZoomOut.Click += ButtonZoomOut_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
            // 
            // ButtonSelect
            // 
            ButtonSelect.Checked = true;
            ButtonSelect.CheckOnClick = true;
            ButtonSelect.CheckState = CheckState.Checked;
            ButtonSelect.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(ButtonSelect, "ButtonSelect");
            ButtonSelect.Name = "ButtonSelect";
            ButtonSelect.Click += ButtonSelect_Click;
            // 
            // ButtonZoomMarquee
            // 
            ButtonZoomMarquee.CheckOnClick = true;
            ButtonZoomMarquee.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(ButtonZoomMarquee, "ButtonZoomMarquee");
            ButtonZoomMarquee.Name = "ButtonZoomMarquee";
            ButtonZoomMarquee.Click += ButtonZoomMarquee_Click;
            // 
            // ButtonPan
            // 
            ButtonPan.CheckOnClick = true;
            ButtonPan.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ButtonPan.Image = Properties.Resources.pan_hand;
            resources.ApplyResources(ButtonPan, "ButtonPan");
            ButtonPan.Name = "ButtonPan";
            ButtonPan.Click += ButtonPan_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(toolStripSeparator4, "toolStripSeparator4");
            // 
            // TextBoxSearch
            // 
            resources.ApplyResources(TextBoxSearch, "TextBoxSearch");
            TextBoxSearch.Name = "TextBoxSearch";
            TextBoxSearch.Enter += TextBoxSearch_EnterFocus;
            TextBoxSearch.KeyDown += TextBoxSearch_KeyDown;
            TextBoxSearch.KeyUp += TextBoxSearch_KeyUp;
            // 
            // LabelSearchCurrent
            // 
            LabelSearchCurrent.Name = "LabelSearchCurrent";
            resources.ApplyResources(LabelSearchCurrent, "LabelSearchCurrent");
            // 
            // ButtonPreviousSearch
            // 
            ButtonPreviousSearch.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(ButtonPreviousSearch, "ButtonPreviousSearch");
            ButtonPreviousSearch.Name = "ButtonPreviousSearch";
            ButtonPreviousSearch.Click += ButtonPreviousSearch_Click;
            // 
            // ButtonNextSearch
            // 
            ButtonNextSearch.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(ButtonNextSearch, "ButtonNextSearch");
            ButtonNextSearch.Name = "ButtonNextSearch";
            ButtonNextSearch.Click += ButtonNextSearch_Click;
            // 
            // ButtonSearchOptions
            // 
            ButtonSearchOptions.DisplayStyle = ToolStripItemDisplayStyle.Text;
            ButtonSearchOptions.DropDownItems.AddRange(new ToolStripItem[] { ButtonSearchMatchWholeWord, toolStripSeparator5, ButtonSearchMatchCase });
            resources.ApplyResources(ButtonSearchOptions, "ButtonSearchOptions");
            ButtonSearchOptions.Name = "ButtonSearchOptions";
            // 
            // ButtonSearchMatchWholeWord
            // 
            ButtonSearchMatchWholeWord.CheckOnClick = true;
            ButtonSearchMatchWholeWord.Name = "ButtonSearchMatchWholeWord";
            resources.ApplyResources(ButtonSearchMatchWholeWord, "ButtonSearchMatchWholeWord");
            ButtonSearchMatchWholeWord.Click += ButtonSearchMatchWholeWord_Click;
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(toolStripSeparator5, "toolStripSeparator5");
            // 
            // ButtonSearchMatchCase
            // 
            ButtonSearchMatchCase.CheckOnClick = true;
            ButtonSearchMatchCase.Name = "ButtonSearchMatchCase";
            resources.ApplyResources(ButtonSearchMatchCase, "ButtonSearchMatchCase");
            ButtonSearchMatchCase.Click += ButtonSearchMatchCase_Click;
            // 
            // ButtonCloseSearch
            // 
            ButtonCloseSearch.DisplayStyle = ToolStripItemDisplayStyle.Image;
            ButtonCloseSearch.Image = DordeRo.Properties.Resources.delete;
            resources.ApplyResources(ButtonCloseSearch, "ButtonCloseSearch");
            ButtonCloseSearch.Name = "ButtonCloseSearch";
            ButtonCloseSearch.Click += ButtonCloseSearch_Click;
            // 
            // pageView
            // 
            resources.ApplyResources(pageView, "pageView");
            pageView.BackColor = SystemColors.AppWorkspace;
            pageView.CurrentPage = 0;
            pageView.DraggerState = DraggerState.None;
            pageView.Model = null;
            pageView.Name = "pageView";
            pageView.PageLayout = PageLayout.SinglePageContinuous;
            pageView.PageMagnification = PageMagnification.FitPage;
            // 
            // explorerPanel
            // 
            resources.ApplyResources(this.explorerPanel, "explorerPanel");
            this.explorerPanel.Name = "explorerPanel";
            // 
            // listViewFileList
            // 
            resources.ApplyResources(listViewFileList, "listViewFileList");
            listViewFileList.CheckBoxes = true;
            listViewFileList.Columns.AddRange(new ColumnHeader[] { fileListPath, fileStatus });
            listViewFileList.FullRowSelect = true;
            listViewFileList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listViewFileList.MultiSelect = false;
            listViewFileList.Name = "listViewFileList";
            listViewFileList.ShowItemToolTips = true;
            listViewFileList.UseCompatibleStateImageBehavior = false;
            listViewFileList.View = View.Details;
            listViewFileList.ItemChecked += ListViewFileList_ItemChecked;
            listViewFileList.ItemSelectionChanged += listViewFileList_ItemSelectionChanged;
            listViewFileList.VisibleChanged += ListViewFileList_VisibleChanged;
            // 
            // fileListPath
            // 
            resources.ApplyResources(fileListPath, "fileListPath");
            // 
            // fileStatus
            // 
            resources.ApplyResources(fileStatus, "fileStatus");
            // 
            // ToolStripList
            // 
            ToolStripList.GripStyle = ToolStripGripStyle.Hidden;
            ToolStripList.Items.AddRange(new ToolStripItem[] { ButtonFileListCheckBoxToggle, ButtonFileListOpen, ButtonFileListCloseAll, ButtonFileListClose });
            resources.ApplyResources(ToolStripList, "ToolStripList");
            ToolStripList.Name = "ToolStripList";
            ToolStripList.VisibleChanged += ToolStripList_VisibleChanged;
            // 
            // ButtonFileListCheckBoxToggle
            // 
            ButtonFileListCheckBoxToggle.CheckOnClick = true;
            resources.ApplyResources(ButtonFileListCheckBoxToggle, "ButtonFileListCheckBoxToggle");
            ButtonFileListCheckBoxToggle.Name = "ButtonFileListCheckBoxToggle";
            ButtonFileListCheckBoxToggle.CheckedChanged += ButtonFileListCheckBoxToggle_CheckedChanged;
            // 
            // ButtonFileListOpen
            // 
            ButtonFileListOpen.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(ButtonFileListOpen, "ButtonFileListOpen");
            ButtonFileListOpen.Name = "ButtonFileListOpen";
            ButtonFileListOpen.Click += ButtonFileListOpen_Click;
            // 
            // ButtonFileListCloseAll
            // 
            ButtonFileListCloseAll.Alignment = ToolStripItemAlignment.Right;
            ButtonFileListCloseAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(ButtonFileListCloseAll, "ButtonFileListCloseAll");
            ButtonFileListCloseAll.Name = "ButtonFileListCloseAll";
            ButtonFileListCloseAll.Click += ButtonFileListCloseAll_Click;
            // 
            // ButtonFileListClose
            // 
            ButtonFileListClose.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(ButtonFileListClose, "ButtonFileListClose");
            ButtonFileListClose.Name = "ButtonFileListClose";
            ButtonFileListClose.Click += ButtonFileListClose_Click;
            // 
            // PdfViewer
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(splitFileList);
            Name = "PdfViewer";
            splitFileList.Panel1.ResumeLayout(false);
            splitFileList.Panel2.ResumeLayout(false);
            splitFileList.Panel2.PerformLayout();
            ((ISupportInitialize)(splitFileList)).EndInit();
            splitFileList.ResumeLayout(false);
            splitLeftTabs.Panel1.ResumeLayout(false);
            splitLeftTabs.Panel1.PerformLayout();
            splitLeftTabs.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(splitLeftTabs)).EndInit();
            splitLeftTabs.ResumeLayout(false);
            LeftPanel.ResumeLayout(false);
            PanelPdfa.ResumeLayout(false);
            PanelPdfa.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            GroupBoxAnalyze.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            security.ResumeLayout(false);
            security.PerformLayout();
            GroupBoxRestrictionsSummary.ResumeLayout(false);
            GroupBoxRestrictionsSummary.PerformLayout();
            TableLayoutDocResSum.ResumeLayout(false);
            TableLayoutDocResSum.PerformLayout();
            ToolStripTab.ResumeLayout(false);
            ToolStripTab.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ToolStripPage.ResumeLayout(false);
            ToolStripPage.PerformLayout();
            ToolStripList.ResumeLayout(false);
            ToolStripList.PerformLayout();
            ResumeLayout(false);

        }

        /// <summary>
        /// Container for components such as the bookmark image list, disposed in Dispose.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Outer splitter: Panel1 holds the viewer and Panel2 the file list; Panel2 is collapsed
        /// when the list should not show.
        /// </summary>
        private SplitContainer splitFileList;
        /// <summary>
        /// Inner splitter: Panel1 holds the tab strip and side panel, and PanelVisible collapses it
        /// by moving SplitterDistance.
        /// </summary>
        private SplitContainer splitLeftTabs;
        /// <summary>
        /// Vertical strip of tab buttons; its width is the collapsed side-panel width.
        /// </summary>
        private ToolStrip ToolStripTab;
        private ToolStripButton ButtonThumbnails;
        private ToolStripButton ButtonBookmarks;
        private ToolStripButton ButtonPdfa;
        private ToolStrip ToolStripList;
        private ToolStripButton ButtonFileListOpen;
        private ToolStripButton ButtonFileListCloseAll;
        private Panel LeftPanel;
        /// <summary>
        /// The thumbnails control is where the Model getter reads the current model.
        /// </summary>
        private Thumbnails thumbnails;
        private Panel PanelPdfa;
        private TreeView TreeViewBookmarks;
        private Label LabelStatus;
        private Label LabelIsoName;
        private Label LabelStandard;
        private Label LabelStatusTitle;
        private Label LabelISOTitle;
        private Label LabelStandardTitle;
        private Label LabelConformanceHeader;
        private ImageList bookmarkImages;
        /// <summary>
        /// Checkable file list; each item has a status sub-item and a FileListData tag.
        /// </summary>
        private ListView listViewFileList;
        private ColumnHeader fileListPath;
        private ColumnHeader fileStatus;
        private ToolStripButton ButtonFileListCheckBoxToggle;
        private ToolStripButton ButtonFileListClose;
        private ToolStripButton ButtonSecurity;
        private Panel security;
        private Label LabelSecurityHeader;
        private Label LabelSecurityMethodField;
        private Label LabeSecurityMethod;
        private Button ButtonChangeSecuritySettings;
        private GroupBox GroupBoxRestrictionsSummary;
        private TableLayoutPanel TableLayoutDocResSum;
        private Label LabelPrinting;
        private Label LabelChangingTheDocument;
        private Label LabelDocumentAssembly;
        private Label LabelContentCopying;
        private Label LabelContentCopyingForAccess;
        private Label LabelPageExtraction;
        private Label LabelCommenting;
        private Label LabelFillingOfFormFields;
        private Label LabelSigning;
        private Label LabelCreationOfTemplatePages;
        private Label LabelPrintingField;
        private Label LabelChangingTheDocumentField;
        private Label LabelDocumentAssemblyField;
        private Label LabelContentCopyingField;
        private Label LabelContentCopyingForAccessField;
        private Label LabelPageExtractionField;
        private Label LabelCommentingField;
        private Label LabelFillingOfFormFieldsField;
        private Label LabelSigningField;
        private Label LabelCreationOfTemplatePagesField;
        /// <summary>
        /// Page rendering view; its layout, magnification, zoom and current page drive the toolbar
        /// state.
        /// </summary>
        private PageView pageView;
        private ToolStrip ToolStripPage;
        private ToolStripButton ButtonFirstPage;
        private ToolStripButton ButtonPreviousPage;
        private ToolStripButton ButtonNextPage;
        private ToolStripButton ButtonLastPage;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton ButtonSinglePage;
        private ToolStripButton ButtonSideBySide;
        private ToolStripButton ButtonSideBySideCover;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton ButtonFitPage;
        private ToolStripButton ButtonFitWidth;
        private ToolStripButton ButtonFitHeight;
        /// <summary>
        /// Zoom combo whose 13 items must keep the order used by the zoom index mapping.
        /// </summary>
        private ToolStripComboBox ComboBoxZoomScale;
        private ToolStripButton ButtonZoomIn;
        private ToolStripButton ButtonZoomOut;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton ButtonZoomMarquee;
        private ToolStripButton ButtonSelect;
        private ToolStripTextBox TextBoxPage;
        private ToolStripLabel LabelPageTotal;
        private ToolStripButton ButtonPan;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripTextBox TextBoxSearch;
        private ToolStripLabel LabelSearchCurrent;
        private ToolStripButton ButtonPreviousSearch;
        private ToolStripButton ButtonNextSearch;
        private ToolStripButton ButtonCloseSearch;
        private Button ButtonAnalyze;
        /// <summary>
        /// Compliance level combo whose 8 items must keep the order used by DoanalyzeButton and
        /// ValidatePdfA.
        /// </summary>
        private ComboBox ComboBoxCompliance;
        private GroupBox GroupBoxAnalyze;
        private Label LabelUsing;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel1;
        private ToolStripDropDownButton ButtonSearchOptions;
        private ToolStripMenuItem ButtonSearchMatchWholeWord;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem ButtonSearchMatchCase;
        /// <summary>
        /// Holds the page toolbar and the page view; hidden while the explorer panel is shown.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel3;
        private ToolStripButton ButtonExplorer;
        private ExplorerTree explorerTree1;
        private ExplorerPanel explorerPanel;

        /// <summary>
        /// Print document that carries the page scale chosen in Print to the PrintPage handler.
        /// </summary>
        private class PdfPrintDocument : PrintDocument
        {
            private PrintPageScale pageScale = PrintPageScale.ActualSize;
            public PrintPageScale PageScale
            {
                get
                {
                    return pageScale;
                }

                set
                {
                    pageScale = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Delegate types used to re-post calls to the UI thread with Invoke or BeginInvoke.
        /// </summary>
        public delegate void MethodAddRange(List<ListViewItem> items);
        public delegate void MethodDoShow();
        public delegate void MethodIntArgument(int arg);
        public delegate void MethodLoadPDF(string path, ref string attemptPassword, bool reload);
        public delegate void MethodNoArguments();
        public delegate void MethodOpenPDFFiles(IList<string> paths, bool untitled, string reopenPassword = null);
        public delegate void MethodReload();
        public delegate void MethodReloadPassword(string reopenPassword);
        public delegate void MethodResetThumbnailsWidth();
        public delegate bool MethodSave(string path, bool selectionOnly);
        public delegate void MethodShowThumbnails();
        public delegate void MethodStringArgument(string text);
        public delegate void MethodTabArgument(DocumentPropertiesTab tab);
        public delegate void MethodUpdateControls();
        public delegate void MethodUpdateFileListVisibility();
        public delegate void MethodUpdatePageViewControls();
        /// <summary>
        /// Signature of search_Changed, used to re-post search results to the UI thread.
        /// </summary>
        private delegate void SearchChangedDelegate(object sender, SearchChangedEvent e);
    }
}
