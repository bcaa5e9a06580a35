/*
 * Provides the page model behind a thumbnail view of a PDF and turns the base class's internal
 * notifications into public events, falling back to built-in dialogs when no handler is attached.
 * Files can be imported as pages: each one is first turned into a temporary PDF or image copy, by
 * copying, by an Office converter, or by printing through its associated application, and is then
 * added as a page source. A background ThumbnailWorker thread is started in the constructor and
 * shares the volatile _shouldStop flag with this class; CloseWorkerObject must run before the
 * model is closed or disposed. Opening or initialising a document rebuilds a TreeNode hierarchy
 * from its outline. The current selection can also be put on the clipboard as tab-separated text
 * in a registered private format.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DordeRo.Forms;
using DordeRo.Pdf;
using DordeRo.Pdf.Converters;
using DordeRo.Pdf.Creators;
using DordeRo.Pdf.Creators.Plumbing;
using DordeRo.Pdf.Plumbing;
using DordeRo.Plumbing;
using DordeRo.Properties;

namespace DordeRo.Model.Pdf.Pages
{
    /// <summary>
    /// Page model used by the thumbnail control; adds events, file import, bookmark trees,
    /// clipboard export and the thumbnail worker lifecycle on top of PagesModelBase.
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(PagesModelConverter))]
    [System.ComponentModel.Description("PagesModel used by Thumbnail control.")]
    public class PagesModel : PagesModelBase
    {
        /// <summary>
        /// Win32 GlobalAlloc allocation flags, declared so the GlobalAlloc import can take a typed
        /// argument; ToClipboard passes GMEM_DDESHARE.
        /// </summary>
        [Flags]
        private enum GlobalMemoryFlags : uint
        {
            GMEM_FIXED = 0x0000,
            GMEM_MOVEABLE = 0x0002,
            GMEM_ZEROINIT = 0x0040,
            GMEM_MODIFY = 0x0080,
            GMEM_VALID_FLAGS = 0x7F72,
            GMEM_INVALID_HANDLE = 0x8000,
            GHND = (GMEM_MOVEABLE | GMEM_ZEROINIT),
            GPTR = (GMEM_FIXED | GMEM_ZEROINIT),
            GMEM_DDESHARE = 0x2000,
            GMEM_DISCARDABLE = 0x0100,
            GMEM_LOWER = 0x1000,
            GMEM_NOCOMPACT = 0x0010,
            GMEM_NODISCARD = 0x0020,
            GMEM_NOT_BANKED = 0x1000,
            GMEM_NOTIFY = 0x4000,
            GMEM_SHARE = 0x2000,
        }

        #region Events
        
        /// <summary>
        /// Each event below is raised either by one of the internal On... overrides or directly by
        /// the public methods in this class; a null handler means the built-in fallback, if any, is
        /// used.
        /// </summary>
        public event EventHandler<OfferSaveEventArgs> OfferSave;
        public event EventHandler<ModelChangedEventArgs> Changed;
        public event EventHandler<SaveProgressEventArgs> Progress;
        public event EventHandler<MRUListUpdateArgs> MRUListUpdate;
        public event EventHandler<PagesChangedEventArgs> PagesChanged;
        public event EventHandler<OfferPasswordEventArgs> OfferPassword;
        public event EventHandler<ThumbnailChangedEventArgs> ThumbnailChanged;
        public event EventHandler<PasswordEnteredEventArgs> PasswordEnteredEvent;
        public event EventHandler<RepairFailedEventArgs> RepairFailed;
        public event EventHandler<CreatorOptionsRequestArgs> CreatorOptionsRequest;
        
        #endregion

        #region Overridden Protected Methods
        internal override void OnModelChanged(ModelChangedEventArgs args)
        {
            if (Changed != null) Changed(this, args);
        }
        internal override void OnPagesChanged(PagesChangedEventArgs args)
        {
            if (PagesChanged != null) PagesChanged(this, args);
        }
        internal override void OnSaveProgress(SaveProgressEventArgs args)
        {
            if (Progress != null) Progress(this, args);
        }

        internal override void OnPasswordEntered(PasswordEnteredEventArgs args)
        {
            if (PasswordEnteredEvent != null) PasswordEnteredEvent(this, args);
        }
        /// <summary>
        /// Delegate that lets OnOfferPasswordPrompt call itself again on the owner form's UI thread
        /// through Control.Invoke.
        /// </summary>
        internal delegate void MethodOfferPasswordPrompt(OfferPasswordEventArgs args);
        /// <summary>
        /// Asks for a document password: a subscribed OfferPassword handler decides first, and
        /// otherwise a modal PasswordForm is shown; the answer is returned through args.Password.
        /// </summary>
        internal override void OnOfferPasswordPrompt(OfferPasswordEventArgs args)
        {
            // When called from a worker thread, the call is marshalled to the form's thread and
            // re-entered there, so the event handler or dialog always runs on the UI thread.
            if (OwnerForm != null && OwnerForm.InvokeRequired)
                OwnerForm.Invoke(new MethodOfferPasswordPrompt(OnOfferPasswordPrompt), new object[] { args });
            else if (OfferPassword != null)
            {
                OfferPassword(this, args);
            }
            else
            {
                // Cleared first so that cancelling the dialog leaves Password null, which callers
                // can read as "no password given".
                args.Password = null;
                PasswordForm ui =
                    new PasswordForm(Path.GetFileName(args.Path));
                ui.Prompt = args.Prompt;
                if (ui.ShowDialog(OwnerForm) == DialogResult.OK)
                {
                    args.Password = ui.Password;
                }
            }
        }
        /// <summary>
        /// Forwards a thumbnail update only when the page still belongs to this model, is visible
        /// and the model is not shutting down.
        /// </summary>
        internal override void OnThumbnailChanged(ThumbnailChangedEventArgs args)
        {
            if (ThumbnailChanged != null && args != null)
            {
                using (IPageHolder page = args.PageHolder)
                {
                    if (null != page)
                    {
                        using (IPageHoldersCollection pageHolders = this.GetAllPages())
                        {
                            foreach (IPageHolder item in pageHolders)
                            {
                                // The page is matched against the model's current page list; a
                                // page that was removed in the meantime finds no match and the
                                // event is silently dropped.
                                if (item == page)
                                {
                                    if ((!item.Visible) || this._shouldStop)
                                        break;
                                    // Tells subscribers the notification comes from the worker
                                    // thread, so UI work must be marshalled.
                                    args.InvokeRequired = true;
                                    ThumbnailChanged(this, args);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reports a failed repair through RepairFailed, or with a warning message box on the owner
        /// form when nobody subscribes; with neither, the failure is ignored.
        /// </summary>
        internal override void OnRepairFailed(RepairFailedEventArgs args)
        {
            if (args == null) return;
            if (RepairFailed != null) RepairFailed(this, args);
            else if (OwnerForm != null)
            {
                // Reason is used as a resource key; the resource text is expected to contain a {0}
                // placeholder that receives the file name, e.g. "doc.pdf" from "C:\x\doc.pdf".
                string text = Resources.ResourceManager.GetString(args.Reason);
                if (!String.IsNullOrEmpty(args.Path))
                    text = string.Format(text, Path.GetFileName(args.Path));
                SolidMessageBox.Show(OwnerForm, text, this.PopupTitle,
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
        }
        #endregion

        #region Overridden Public Methods

        /// <summary>
        /// Runs the base initialisation, then rebuilds the bookmark tree from the document outline;
        /// Bookmarks stays null when there is no outline or it has no first item.
        /// </summary>
        internal override void Initialize(PdfDocument document)
        {
            base.Initialize(document);
            // Reset before any early return so a document without outlines does not show the
            // previous document's bookmarks.
            bookmarksRootNode = null;
            using (Catalog catalog = document.Catalog as Catalog)
            {
                using (PdfOutlines outlines = catalog.Outlines)
                {
                    if (outlines == null)
                        return;
                    using (PdfOutlineItem item = outlines.First)
                    {
                        if (item == null)
                            return;
                        string caption = String.Empty;
                        // The root has an empty caption and only serves as a container for the
                        // top-level outline items.
                        bookmarksRootNode = new TreeNode(caption);

                        // Named destinations are fetched once and passed down so each outline item
                        // that points to a name can be resolved to an explicit destination array.
                        PdfNamedDestinationsCollection namedDestinations = GetNamedDestinations();
                        List<TreeNode> nodes = PopulateBookmarks(item, catalog, ref namedDestinations);
                        bookmarksRootNode.Nodes.AddRange(nodes.ToArray());
                        bookmarksRootNode.Expand();
                    }
                }
            }
        }

        /// <summary>
        /// Wraps the base insertion in StartImport/EndImport notifications so listeners can batch
        /// their updates; nothing happens once the model is shutting down.
        /// </summary>
        public override void InsertRange(int position, IPageHoldersCollection collection)
        {
            if (_shouldStop)
            { return; }
            if (Changed != null)
            {
                ModelChangedEventArgs args = new ModelChangedEventArgs(ModelChangedEvent.StartImport);
                Changed(this, args);
            }
            base.InsertRange(position, collection);

            if (Changed != null)
            {
                ModelChangedEventArgs args = new ModelChangedEventArgs(ModelChangedEvent.EndImport);
                Changed(this, args);
            }
        }
        /// <summary>
        /// Same StartImport/EndImport wrapping as above, for page sources instead of page holders.
        /// </summary>
        public override void InsertRange(int position, IPageSourcesCollection collection)
        {
            if (_shouldStop)
            { return; }
            if (Changed != null)
            {
                ModelChangedEventArgs args = new ModelChangedEventArgs(ModelChangedEvent.StartImport);
                Changed(this, args);
            }
            base.InsertRange(position, collection);

            if (Changed != null)
            {
                ModelChangedEventArgs args = new ModelChangedEventArgs(ModelChangedEvent.EndImport);
                Changed(this, args);
            }
        }
        /// <summary>
        /// Imports files as pages by turning each one into a temporary PDF or image copy, then
        /// inserting all of them at position in one batch.
        /// </summary>
        public override void InsertRange(int position, StringsArray pageFiles, bool preferPdfAWhenCreating)
        {
            // Once CloseWorkerObject has set the stop flag, imports are refused so no new work
            // reaches the worker.
            if (_shouldStop)
            { return; }
            if (Changed != null)
            {
                ModelChangedEventArgs args = new ModelChangedEventArgs(ModelChangedEvent.StartImport);
                Changed(this, args);
            }
            // The nested InsertRange call raises its own StartImport/EndImport pair, so listeners
            // see that pair inside the outer one started here.
            using (IPageSourcesCollection sourcesCollection = new IPageSourcesCollection())
            {
                foreach (string pageFile in pageFiles)
                {
                    // The extension is lower-cased before the switch, so "Scan.JPG" is handled as
                    // ".jpg".
                    string extension = Path.GetExtension(pageFile.ToLower());
                    // Each imported file gets its own unique temporary PDF path; originals are
                    // never handed to the page model directly.
                    string tempPageFile = Utilities.CreateUniqueTempFileName(".pdf");
                    bool useAssociatedApplicationToGeneratePDF = false;

                    switch (extension)
                    {
                        // PDFs are copied unchanged; the attributes are reset so a read-only
                        // original does not give a read-only temp copy.
                        case ".pdf":
                            {
                                Utilities.FileCopy(pageFile, tempPageFile, true);
                                File.SetAttributes(tempPageFile, FileAttributes.Normal);
                            }
                            break;

                        // Images keep their own format: the temp name takes the image extension,
                        // e.g. a ".pdf" temp name becomes ".png" for a PNG file.
                        case ".png":
                        case ".tif":
                        case ".jpg":
                        case ".gif":
                        case ".bmp":
                        case ".tiff":
                        case ".jpeg":
                            {
                                tempPageFile = Path.ChangeExtension(tempPageFile, extension);
                                Utilities.FileCopy(pageFile, tempPageFile, true);
                                File.SetAttributes(tempPageFile, FileAttributes.Normal);
                            }
                            break;

                        case ".txt":
                        case ".doc":
                        case ".rtf":
                        case ".odt":
                        case ".htm":
                        case ".docx":
                        case ".html":
                            // With a Word version string of "2007" and the Office PDF creation
                            // component not reported as installed, conversion falls back to
                            // printing through the associated application.
                            if (CynoLio.Word == "2007" && CynoLio.OfficePDFCreationFor2007 != "Installed")
                            {
                                useAssociatedApplicationToGeneratePDF = true;
                                break;
                            }
                            // Plain text and RTF also fall back to printing when no Word version
                            // is reported at all; the other document types still go to the
                            // converter.
                            if (extension == ".txt" || extension == ".rtf")
                            {
                                if (String.IsNullOrEmpty(CynoLio.Word))
                                {
                                    useAssociatedApplicationToGeneratePDF = true;
                                    break;
                                }
                            }

                            using (var converter = new WordToPdfConverter())
                            {
                                // Subscribers get a chance to configure the converter before the
                                // source file is added and converted.
                                if (CreatorOptionsRequest != null){
                                    CreatorOptionsRequestArgs reqArgs = new CreatorOptionsRequestArgs();
                                    reqArgs.Converter = converter;
                                    CreatorOptionsRequest(this, reqArgs);
                                }
                                
                                converter.AddSourceFile(pageFile);
                                // PDF/A output is requested only when the caller asked for it;
                                // otherwise the converter's own setting stays.
                                if (preferPdfAWhenCreating) converter.PdfA = true;
                                converter.ConvertTo(tempPageFile, true);
                            }
                            break;

                        // Same version check and converter flow as for Word documents, using the
                        // PowerPoint converter.
                        case ".ppt":
                        case ".pptx":
                            if (CynoLio.PowerPoint == "2007" && CynoLio.OfficePDFCreationFor2007 != "Installed")
                            {
                                useAssociatedApplicationToGeneratePDF = true;
                                break;
                            }
                            
                            using (var converter = new PowerPointToPdfConverter())
                            {
                                if (CreatorOptionsRequest != null){
                                    CreatorOptionsRequestArgs reqArgs = new CreatorOptionsRequestArgs();
                                    reqArgs.Converter = converter;
                                    CreatorOptionsRequest(this, reqArgs);
                                }
                                converter.AddSourceFile(pageFile);
                                if (preferPdfAWhenCreating) converter.PdfA = true;
                                converter.ConvertTo(tempPageFile, true);
                            }
                            break;

                        // Same flow for spreadsheets with the Excel converter.
                        case ".ods":
                        case ".xls":
                        case ".xlsx":
                            if (CynoLio.Excel == "2007" && CynoLio.OfficePDFCreationFor2007 != "Installed")
                            {
                                useAssociatedApplicationToGeneratePDF = true;
                                break;
                            }
                            using (var converter = new ExcelToPdfConverter())
                            {
                                if (CreatorOptionsRequest != null){
                                    CreatorOptionsRequestArgs reqArgs = new CreatorOptionsRequestArgs();
                                    reqArgs.Converter = converter;
                                    CreatorOptionsRequest(this, reqArgs);
                                }
                                converter.AddSourceFile(pageFile);
                                converter.ConvertTo(tempPageFile, true);
                            }
                            break;
                        default:
                            // Any other extension is printed through its associated application,
                            // if it has one.
                            useAssociatedApplicationToGeneratePDF = true;
                            break;
                    }
                    if (useAssociatedApplicationToGeneratePDF == true)
                    {
                        // ProcessStartInfo.Verbs lists the shell verbs registered for the file's
                        // type; a "print" verb is required for the print-based conversion.
                        ProcessStartInfo psInfo = new ProcessStartInfo(pageFile);
                        bool doAction = false;
                        if (File.Exists(pageFile))
                        {
                            foreach (string verb in psInfo.Verbs)
                            {
                                if (verb.ToUpperInvariant() == "PRINT")
                                {
                                    doAction = true;
                                    break;
                                }
                            }
                        }
                        // A missing file or one without a print verb aborts the whole import with
                        // NotImplementedException, including the files not yet processed.
                        if (!doAction)
                        {
                            throw new NotImplementedException("Unsupported file type '" + extension + "'");
                        }
                        // Without a reported PDF creator version the user is told it is not
                        // installed, no temp PDF is written and the file is skipped.
                        if (CynoLio.CreatorVersion == null)
                        {
                            SolidMessageBox.Show(this.OwnerForm, Resources.PdfCreatorNotInstalled,
                                                 this.PopupTitle,
                                                 MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                        else
                        {
                            // Prints the file into the PDF creator and saves the resulting
                            // document to the temp path only when creation reported success.
                            using (GenericPrintProvider creator = new GenericPrintProvider())
                            {
                                creator.Print(pageFile);
                                creator.OutputType = PdfDocumentType.Pdf;
                                if (creator.Result == CreationResult.Success)
                                {
                                    creator.PdfCreator.PdfDocument.SaveAs(tempPageFile, OverwriteMode.ForceOverwrite);
                                }
                            }
                           
                        }
                        
                    }
                    // Only files for which a temp file exists are added, so a failed print leaves
                    // that file out without stopping the batch.
                    if (File.Exists(tempPageFile))
                    {
                        // The page source remembers both the temp copy it reads from and the
                        // original path it came from.
                        IPageSource pagesSource = this.CreateOwnerSource(tempPageFile, pageFile);
                        sourcesCollection.Add(pagesSource);
                    }
                }
                InsertRange(position, sourcesCollection);
            }

            // Closes the StartImport notification raised at the start of this method.
            if (Changed != null)
            {
                ModelChangedEventArgs args = new ModelChangedEventArgs(ModelChangedEvent.EndImport);
                Changed(this, args);
            }
        }

        /// <summary>
        /// Single-file convenience form: wraps the path in a one-element array and uses the batch
        /// import above.
        /// </summary>
        public virtual void InsertRange(int position, string pageFile, bool preferPdfAWhenCreating)
        {
            using (StringsArray pagesFiles = new StringsArray())
            {
                pagesFiles.Add(pageFile);
                InsertRange(position, pagesFiles, preferPdfAWhenCreating);
            }
        }

        /// <summary>
        /// Inserts a single ready-made page source through the collection overload, so the import
        /// notifications are still raised.
        /// </summary>
        public virtual void Insert(int position, IPageSource source)
        {
            using (IPageSourcesCollection sourcesCollection = new IPageSourcesCollection())
            {
                sourcesCollection.Add(source);
                InsertRange(position, sourcesCollection);
            }
        }
        /// <summary>
        /// Opens a PDF after clearing the old bookmark tree; any exception is written to the
        /// console and not passed on to the caller.
        /// </summary>
        public override void OpenPDF(string pdfPath)
        {
            try
            {
                bookmarksRootNode = null;
                base.OpenPDF(pdfPath);
            }
            catch (Exception e)
            {
                Console.WriteLine("### Detected Exception in OpenPDF(...) : ");
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Same as the overload above, with a password to try first.
        /// </summary>
        public override void OpenPDF(string pdfPath, string attemptPassword)
        {
            try
            {
                bookmarksRootNode = null;
                base.OpenPDF(pdfPath, attemptPassword);
            }
            catch (Exception e)
            {
                Console.WriteLine("### Detected Exception in OpenPDF(...) : ");
                Console.WriteLine(e.Message);
            }
        }
        /// <summary>
        /// Thumbnail rendering is paused while the document loads by raising the worker's pause
        /// counter and lowering it again afterwards, both under a lock on the worker object.
        /// </summary>
        public override void OpenPDF(string pdfPath, AccessPermissions permissionsRequired, AuthenticationModeType authenticationRequired, string attemptPassword)
        {
            try
            {
                bookmarksRootNode = null;
                // The counter is shared with the worker thread, so both changes take the worker
                // object's lock.
                lock (this.workerObject)
                {
                    this.workerObject.PauseThumbnailRendering++;
                }
                base.OpenPDF(pdfPath, permissionsRequired, authenticationRequired, attemptPassword);
                lock (this.workerObject)
                {
                    this.workerObject.PauseThumbnailRendering--;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("### Detected Exception in OpenPDF(...) : ");
                Console.WriteLine(e.Message);
            }
        }

        public override int GetThumbnailDpi()
        {
            return base.GetThumbnailDpi();
        }

        /// <summary>
        /// Changing the DPI resets the worker with the full page list so existing thumbnails are
        /// rendered again at the new resolution; setting the same value does nothing.
        /// </summary>
        public override void SetThumbnailDpi(int value)
        {
            int old = base.GetThumbnailDpi();
            if (value != old)
            {
                base.SetThumbnailDpi(value);
                workerObject.Reset(GetAllPages());

            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Root of the bookmark tree built from the document outline; null when no document is
        /// loaded or it has no outline items.
        /// </summary>
        public TreeNode Bookmarks
        {
            get { return bookmarksRootNode; }
        }

        #endregion


        #region Overridden Public Methods
        /// <summary>
        /// Stops the thumbnail worker before the base class releases the document, so the worker no
        /// longer touches pages being closed.
        /// </summary>
        public override void Close()
        {
            this.CloseWorkerObject();
            base.Close();
        }

        #endregion

        #region Overridden Protected Methods

        /// <summary>
        /// Looks up localised strings for the base class in this assembly's resources; returns null
        /// for an unknown id.
        /// </summary>
        public override string GetResourceString(string id)
        {
            return Resources.ResourceManager.GetString(id);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Entry point for the bookmark walk: creates the shared list of already-visited outline
        /// object ids used to stop on cyclic outlines.
        /// </summary>
        protected List<TreeNode> PopulateBookmarks(PdfOutlineItem item, Catalog catalog, ref PdfNamedDestinationsCollection namedDestinations)
        {
            List<int> processedItems = new List<int>();
            return PopulateBookmarks(item, catalog, ref namedDestinations, ref processedItems);
        }
        /// <summary>
        /// Builds tree nodes for an outline item and its following siblings, recursing into
        /// children; each node's Tag is either a KeyValuePair of page index and destination text,
        /// or a URI string.
        /// </summary>
        private List<TreeNode> PopulateBookmarks(PdfOutlineItem item, Catalog catalog, ref PdfNamedDestinationsCollection namedDestinations, ref List<int> processedItems)
        {
            List<TreeNode> nodes = new List<TreeNode>();
            // The starting item is kept so that a sibling chain looping back to it ends the walk.
            PdfOutlineItem it = item;
            do
            {
                TreeNode node = new TreeNode(item.Title);
                nodes.Add(node);
                PdfArray pdfArray = null;
                PdfString destString = null;
                PdfName destName = null;
                // Defaults to "GoTo" so an item that has no action but a Dest entry is still
                // resolved as a page link.
                string type = "GoTo";
                string uri = null;
                using (PdfAction action = item.A)
                {
                    if (action != null)
                    {
                        using (PdfAction pdfAction = PdfItem.GetIndirectionItem(action) as PdfAction)
                        {
                            if (pdfAction != null)
                            {
                               // Only GoTo and URI actions produce a target; Launch, GoToR, Named,
                               // Sound and JavaScript leave all destination values null, so the
                               // node gets no Tag.
                               if (pdfAction.S != null)
                                        switch (pdfAction.S)
                                        {
                                            case "Launch":
                                            break;
                                            case "GoToR":
                                            break;
                                            case "Named":
                                            break;
                                            case "Sound":
                                            break;
                                            case "JavaScript":
                                            break;
                                            // A GoTo destination may be an explicit array, or a
                                            // string or name that must be looked up in the named
                                            // destinations.
                                            case "GoTo":
                                            {
                                                PdfItem dest = pdfAction.D;
                                                pdfArray = dest as PdfArray;
                                                destString = dest as PdfString;
                                                destName = dest as PdfName;
                                                type = pdfAction.S;
                                            }break;
                                            // A URI action is only taken when its URI entry
                                            // resolves to a string; otherwise type stays "GoTo"
                                            // with no destination.
                                            case "URI":
                                            {
                                                if (pdfAction.ContainsKey("URI"))
                                                {
                                                    using (PdfItem urlItem = pdfAction["URI"])
                                                    using (PdfString pdfUrl = PdfItem.GetIndirectionItem(urlItem) as PdfString)
                                                    {
                                                        if (pdfUrl != null)
                                                        {
                                                            uri = pdfUrl.Value;
                                                            type = pdfAction.S;
                                                        }
                                                    }
                                                }

                                            } break;
                                    }
                            }
                        }
                    }
                    else
                    {
                       
                        // Without an action the item's own Dest entry is used, after resolving any
                        // indirect reference.
                        using (PdfItem dest = item.Dest)
                        {
                            if (dest != null)
                            {
                                pdfArray = PdfItem.GetIndirectionItem(dest) as PdfArray;
                                destString = PdfItem.GetIndirectionItem(dest) as PdfString;
                                destName = PdfItem.GetIndirectionItem(dest) as PdfName;
                            }
                        }
                    }
                }
                if (type == "GoTo")
                {
                    // Named lookups replace any array found so far; when both a string and a name
                    // match, the name wins because it is checked second.
                    if (destString != null && namedDestinations.ContainsKey(destString.Value))
                    {
                         pdfArray = namedDestinations[destString.Value];
                    }
                    if (destName != null && namedDestinations.ContainsKey(destName.ToString()))
                    {
                        pdfArray = namedDestinations[destName.ToString()];
                    }
                    // An explicit destination needs at least a page reference and a fit type, e.g.
                    // [12 0 R /Fit]; its first element is mapped to a page index.
                    if (pdfArray != null && pdfArray.Count >= 2)
                    {
                       
                        using (PdfReference aRef = pdfArray[0] as PdfReference)
                        {
                            if (aRef != null)
                            {
                                // Converts the referenced page object id into the page's index in
                                // this model for navigation.
                                int pageRef = FindPageIndex(aRef.ObjectId);
                                node.Tag = new KeyValuePair<int, string>(pageRef, pdfArray.ToString());
                            }
                        }
                    }
                }
                else if (type == "URI")
                {
                    node.Tag = uri;
                    
                }
                // The destination items are released after use, whether or not they produced a
                // Tag.
                if (pdfArray != null)
                {
                    pdfArray.Dispose();
                    pdfArray = null;
                }
                if (destString != null)
                {
                    destString.Dispose();
                    destString = null;
                }
                if (destName != null)
                {
                    destName.Dispose();
                    destName = null;
                }
                // Children are visited only once: the first child's object id is recorded so a
                // child chain reached again through a cycle is not expanded a second time.
                using (PdfOutlineItem child = item.First)
                {
                    if (child != null && !processedItems.Contains(item.GetFirstID()))
                    {
                        List<TreeNode> children = PopulateBookmarks(child, catalog, ref namedDestinations, ref processedItems);
                        if (children.Count > 0)
                        {
                            node.Nodes.AddRange(children.ToArray());
                            // A zero or negative open count shows the node collapsed; a positive
                            // one shows it expanded.
                            if (item.OpenItems <= 0) node.Collapse();
                            else node.Expand();
                        }
                        processedItems.Add(item.GetFirstID());
                    }
                }
                // The next sibling's id is read before moving on; a sibling already recorded means
                // the chain has looped and the walk stops.
                int before = item.GetNextID();
                item = item.Next;
                if (item != null)
                {
                    if (processedItems.Contains(before)) break;
                    else {
                        processedItems.Add(before);
                    }

                }
            } while (item != it && item != null);

            return (nodes);
        }
      
        #endregion

        #region Public Methods

        /// <summary>
        /// Puts the selected pages on the clipboard in a private "SolidPages" format as
        /// zero-terminated UTF-16 text, so another instance can find the pages by process, window
        /// and temp path.
        /// </summary>
        public void ToClipboard(string action)
        {

            // Header lines give the action, page count, process id and, with an owner form, the
            // window handle; each line is a name and value separated by a tab.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Action\t" + action);
            sb.AppendLine("Pages\t" + Selection.Count);
            Process process = Process.GetCurrentProcess();
            sb.AppendLine("Process\t" + process.Id);

            if (this.OwnerForm != null)
                sb.AppendLine("Window\t" + this.OwnerForm.Handle);
            // One line per selected page: "PDF", original page index, temp file path and rotation,
            // or "Image", image path and rotation; other page kinds give an empty line.
            foreach (int pageIndex in Selection)
            {
                using (IPageHolder page = GetPageHolder(pageIndex))
                {
                    PdfPageHolder pdfPage = page as PdfPageHolder;
                    ImagePageHolder imgPage = page as ImagePageHolder;
                    if (pdfPage != null)
                    {
                        sb.Append("PDF\t");
                        sb.Append(pdfPage.OriginalIndex);
                        sb.Append("\t");
                        using (PdfPageSource source = pdfPage.Source)
                        {
                            sb.Append(source.GetTempPath());
                        }
                        sb.Append("\t");
                        sb.Append(pdfPage.Rotation);

                    }
                    else if (imgPage != null)
                    {
                        sb.Append("Image\t");
                        sb.Append(imgPage.Path);
                        sb.Append("\t");
                        sb.Append(imgPage.Rotation);
                    }
                    sb.AppendLine();
                }
            }
            string s = sb.ToString();
            // Little-endian UTF-16 by hand with a two-byte terminator: for "Ab" the buffer is 6
            // bytes, 41 00 62 00 00 00.
            byte[] bytes = new byte[s.Length * 2 + 2];
            int offset = 0;
            foreach (char c in s)
            {
                bytes[offset] = (byte)(c & 0xFF);
                bytes[offset + 1] = (byte)((c & 0xFF00) >> 8);
                offset = offset + 2;
            }
            bytes[offset] = 0;
            bytes[offset + 1] = 0;
            // Registering the same name returns the same format id in every process, which is what
            // lets a reader recognise this data.
            const string clipboardFormat = "SolidPages";
            uint format = RegisterClipboardFormatA(clipboardFormat);
            // When the clipboard cannot be opened the copy is silently dropped.
            if (!OpenClipboard(this.OwnerForm != null ? this.OwnerForm.Handle : IntPtr.Zero))
                return;
            uint uMemSize = (uint)bytes.Length; //initialize mem size
            IntPtr DataBuffer; //create a pointer
            IntPtr pData; //create a second pointer
            // The data must live in a global memory block, since the clipboard takes the handle
            // rather than a managed array.
            DataBuffer = GlobalAlloc(GlobalMemoryFlags.GMEM_DDESHARE, uMemSize); // get the buffer and set its size with the GlobalAlloc API functions
            pData = GlobalLock(DataBuffer); // create a pointer to the buffer, pData with the GlobaLock API function
            System.Runtime.InteropServices.Marshal.Copy(bytes, 0, pData, bytes.Length); // copy the byte array to the destination pointer with the Marshall class
            GlobalUnlock(DataBuffer); // unlock the buffer with the GlobalUnlock API function
            // The existing clipboard contents are removed before the new data is placed.
            EmptyClipboard();
            // On success the clipboard owns the memory block; only when SetClipboardData fails is
            // it freed here.
            if (SetClipboardData(format, DataBuffer) == IntPtr.Zero)
                GlobalFree(DataBuffer);
            CloseClipboard();
        }
        /// <summary>
        /// Raises a GenericChange model notification so listeners refresh after a change made
        /// outside the model's own methods.
        /// </summary>
        public void WasModified()
        {
            ModelChangedEventArgs args = new ModelChangedEventArgs(ModelChangedEvent.GenericChange);
            OnModelChanged(args);
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Stops the thumbnail worker and waits for its thread to end; it can be called more than
        /// once, since the worker reference is cleared afterwards.
        /// </summary>
        internal void CloseWorkerObject()
        {
            // Set first so imports and thumbnail notifications stop while the worker winds down.
            this._shouldStop = true;
            if (workerObject != null)
            {
                workerObject.RequestStop();

                // Windows messages keep being pumped while waiting, so the UI stays responsive and
                // calls from the worker to the UI thread can still complete.
                while (workerThread.IsAlive)
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(1);
                }

                workerObject = null;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Fails with InvalidOperationException when the licence check fails; otherwise starts the
        /// thumbnail worker thread bound to the creating thread.
        /// </summary>
        public PagesModel()
        {
            if (!License.ToolsOk())
            {
                throw new InvalidOperationException(Resources.LicenseViolation);
            }
            // The creating thread is recorded as the command thread and also handed to the worker.
            commandThread = Thread.CurrentThread;
            workers = new Stack<System.Threading.Thread>();
            workerObject = new ThumbnailWorker(Thread.CurrentThread);
            // The worker runs its DoWork loop on a dedicated named thread until RequestStop is
            // called from CloseWorkerObject.
            workerThread = new Thread(workerObject.DoWork);
            workerThread.Name = "ThumbnailWorker DoWork";
            workerThread.Start();
        }

        #endregion

        #region Overridden Protected Methods

        /// <summary>
        /// Stops the worker and closes the model once, then removes this process's worker temp
        /// folder, but only when no files remain anywhere under it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    CloseWorkerObject();
                    Close();
                    // The folder name is derived from the current process id, so each process
                    // cleans up only its own folder.
                    string pData = Utilities.GetWorkerTempFolder(Process.GetCurrentProcess().Id);
                    if (Directory.Exists(pData))
                    {
                        // A folder that still holds files is kept; a failed delete is ignored so
                        // disposal always finishes.
                        if (Directory.GetFiles(pData, "*.*", SearchOption.AllDirectories).Length == 0)
                        {
                            try
                            {
                                Directory.Delete(pData, true);
                            }
                            catch (Exception)
                            {
                                // stay silent
                            }
                        }
                    }
                    
                }
                this.disposed = true;
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Internal Methods
        /// <summary>
        /// Queues a page for thumbnail rendering on the worker thread.
        /// </summary>
        internal void EnqueueThumbnail(IPageHolder page)
        {
            this.workerObject.Enqueue(page);
        }
        #endregion

        #region Public Methods
        
        /// <summary>
        /// Asks the OfferSave handler whether to save a modified document and carries out the
        /// answer; returns the final dialog result and reports through the out values whether it
        /// saved, whether the document was untitled and which path to close.
        /// </summary>
        public DialogResult OfferSaveIfModified(out bool saved, out bool wasUntitled, out string closePath)
        {
            saved = false;
            wasUntitled = false;
            closePath = String.Empty;
            DialogResult ret = DialogResult.OK;
            // Unmodified documents, or no subscriber, give OK with nothing saved.
            if (this.Modified && OfferSave != null)
            {
                OfferSaveEventArgs args = new OfferSaveEventArgs();
                args.Model = this;
                args.Result = DialogResult.OK;
                args.Path = OriginalPath;
                OfferSave(this, args);
                ret = args.Result;
                switch (ret)
                {
                    // Yes saves to the handler's path, or to the original path when none was
                    // given; an untitled document first asks for a file name, and cancelling that
                    // dialog ends the method with that dialog's result.
                    case DialogResult.Yes:
                        string path = OriginalPath;
                        if (!String.IsNullOrEmpty(args.Path))
                        {
                            path = args.Path;
                        }
                        if (this.IsUntitled)
                        {
                            SolidSaveFileDialog fileDialog = new SolidSaveFileDialog(this.OwnerForm);
                            fileDialog.Filter = Resources.ImportFileFilter;
                            ret = fileDialog.ShowDialog();
                            if (ret != DialogResult.OK) break;
                            path = fileDialog.FileName;
                            closePath = OriginalPath;
                            wasUntitled = true;
                            this.IsUntitled = false;
                        }
                        // On a failed save the untitled flag is restored and Cancel is returned,
                        // so the caller does not close the document.
                        if (!Save(path, false))
                        {
                            if (wasUntitled) this.IsUntitled = true;
                            closePath = String.Empty;
                            ret = DialogResult.Cancel;
                            break;
                        }
                        // After a successful save the most-recently-used list is told the path now
                        // held in OriginalPath.
                        if (MRUListUpdate != null)
                        {
                            MRUListUpdateArgs mruargs = new MRUListUpdateArgs();
                            mruargs.Path = OriginalPath;
                            MRUListUpdate(this, mruargs);
                        }
                        saved = true;
                        break;
                    // Cancel keeps the document open, so no close path is reported.
                    case DialogResult.Cancel:
                        if (IsUntitled) wasUntitled = true;
                        closePath = String.Empty;
                        break;
                    // No discards the changes; for an untitled document the original path is
                    // reported so the caller can close it.
                    case DialogResult.No:
                        if (this.IsUntitled)
                        {

                            closePath = OriginalPath;
                            wasUntitled = true;
                        }
                        break;
                }
            }
            return (ret);
        }


        /// <summary>
        /// True while any thread on the workers stack is still alive.
        /// </summary>
        public bool Working
        {
            get
            {
                foreach (Thread thread in workers)
                {
                    if (thread.IsAlive)
                        return true;
                }
                return false;
            }
        }

        #endregion

        #region Private data

        /// <summary>
        /// Root of the bookmark tree; rebuilt by Initialize and cleared on every OpenPDF.
        /// </summary>
        private TreeNode bookmarksRootNode;
        private bool disposed;
        /// <summary>
        /// Shared with the worker thread, hence volatile; once set it is never cleared in this
        /// class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private volatile bool _shouldStop = false;

        /// <summary>
        /// Thread that created the model.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Thread commandThread;
        /// <summary>
        /// Threads checked by the Working property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal Stack<Thread> workers;
        /// <summary>
        /// Thumbnail renderer and the thread that runs it; the worker reference is null after
        /// CloseWorkerObject.
        /// </summary>
        internal ThumbnailWorker workerObject;
        internal Thread workerThread;

        /// <summary>
        /// Win32 clipboard and global-memory functions used by ToClipboard.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern UInt32 RegisterClipboardFormatA(
            string lpszFormat
            );

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("kernel32.dll")]
        static extern IntPtr GlobalAlloc(GlobalMemoryFlags flags, uint length);// allocate a block of memory "global" to the application

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern IntPtr GlobalUnlock(IntPtr hMem);
      
        [DllImport("user32.dll")]
        static extern bool EmptyClipboard();

        [DllImport("user32.dll", SetLastError = true)]
        static extern bool OpenClipboard(IntPtr hWndNewOwner);

        [DllImport("user32.dll", SetLastError = true)]
        static extern bool CloseClipboard();

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern IntPtr GlobalFree(IntPtr hMem);
        
        [DllImport("user32.dll")]
        static extern IntPtr SetClipboardData(uint uFormat, IntPtr hMem);

        #endregion

        /// <summary>
        /// Builds one PDF from the given image pages, saves it to a new temporary file and returns
        /// it; the holders collection is emptied in every case.
        /// </summary>
        internal override DordeRo.Pdf.PdfDocument CreateImageDocument(ImagePageHoldersCollection imageHolders)
        {
            PdfDocument document = null;
            using (StringsArray imageFiles = new StringsArray())
            {
                foreach (ImagePageHolder holder in imageHolders)
                {
                    imageFiles.Add(holder.Path);
                }
                // On Windows the images are printed through the image print provider; elsewhere
                // the PDF is built from the images directly.
                if (CynoLio.IsWindows)
                {
                    using (var provider = new ImagePrintProvider())
                    {
                        provider.Optimize = Optimize.Professional;
                        provider.Print(imageFiles);
                        document = provider.PdfCreator.PdfDocument;
                    }
                }
                else
                {
                    using (var provider = new PdfCreatorFromImages())
                    {
                        document = provider.CreatePdfDocument(imageFiles);
                    }
                }
            }

            // The holders are cleared even when no document was created.
            imageHolders.Clear();
            // The document is saved under a unique temp path with normal attributes; a null
            // document is returned without saving.
            if (null != document)
            {
                string path = Utilities.CreateUniqueTempFileName(".pdf");
                document.Path = path;
                document.Save(OverwriteMode.ForceOverwrite);
                File.SetAttributes(path, FileAttributes.Normal);
            }
            return (document);
        }
    }
}
