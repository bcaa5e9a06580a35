/*
 * A Windows Forms dialog that shows a PDF pages model's metadata, security summary, font list and
 * initial-view settings, and writes edited values back to the model. When the form loads,
 * SetupFields reads the model's ReadOnlyInfo, Description and InitialView objects, each inside its
 * own using block, fills the controls and decides which ones may be edited. ButtonOk_Click
 * compares each control with the model and writes only the values that differ, setting Modified
 * flags, then raises a single OnPagesChanged. The security button queues ChangeSecuritySettings,
 * which may save the file, switch to owner authentication, refresh the fields and apply a new
 * security setup. Model must be assigned before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DordeRo.Properties;
using DordeRo.Plumbing;
using DordeRo.Pdf.Plumbing;
using DordeRo.Model.Pdf.Pages;
using DordeRo.Model.Pdf.Pages.Plumbing;

namespace DordeRo.Forms
{
    /// <summary>
    /// Property dialog bound to one PagesModel through the Model property. Edits stay in the
    /// controls until OK is pressed, except for security changes, which ChangeSecuritySettings
    /// applies directly to the model.
    /// </summary>
    public class DocumentPropertiesForm : Form
    {
        /// <summary>
        /// Parameterless delegate type, used so that BeginInvoke can queue ChangeSecuritySettings.
        /// </summary>
        public delegate void MethodNoArguments();

        
        /// <summary>
        /// When a macro engine is present, Attach receives the form before InitializeComponent
        /// runs, so no child controls exist yet at that point.
        /// </summary>
        public DocumentPropertiesForm()
        {
            if (CynoLio.IMacroEngine != null)
            {
                CynoLio.IMacroEngine.Attach(this);
            }
            
            InitializeComponent();
        }


        /// <summary>
        /// Must be set before the form loads, because SetupFields throws ArgumentNullException when
        /// it is null. ButtonOk_Click and the validators also read it without checking for null.
        /// </summary>
        public DordeRo.Model.Pdf.Pages.PagesModel Model
        {
            get;
            set;
        }


        /// <summary>
        /// Maps tab indexes to enum values in the order InitializeComponent adds the tabs:
        /// Description 0, Security 1, Fonts 2, InitialView 3. Reordering the tabs in the designer
        /// requires changing both switches.
        /// </summary>
        public DocumentPropertiesTab CurrentTab
        {
            get
            {
                switch (this.TabDocumentProperties.SelectedIndex)
                {
                    case 0: return DocumentPropertiesTab.Description;
                    case 1: return DocumentPropertiesTab.Security;
                    case 2: return DocumentPropertiesTab.Fonts;
                    case 3: return DocumentPropertiesTab.InitialView;
                    // Any other index, for example -1 when no tab is selected, throws instead of
                    // returning a default.
                    default: throw new InvalidOperationException();
                }
            }
            set
            {
                switch (value)
                {
                    case DocumentPropertiesTab.Description: this.TabDocumentProperties.SelectedIndex = 0; break;
                    case DocumentPropertiesTab.Security: this.TabDocumentProperties.SelectedIndex = 1; break;
                    case DocumentPropertiesTab.Fonts: this.TabDocumentProperties.SelectedIndex = 2; break;
                    case DocumentPropertiesTab.InitialView: this.TabDocumentProperties.SelectedIndex = 3; break;
                    // Unknown enum values leave the current tab selected.
                    default: break;
                }
            }
        }

        #region Form Setup

        /// <summary>
        /// The first fill discards nothing, so every editable control is loaded from the model.
        /// </summary>
        private void DocumentPropertiesForm_Load(object sender, EventArgs e)
        {
            SetupFields(false);
        }

        /// <summary>
        /// Loads every control from the model. With keepEdits false, the text boxes, combo
        /// selections, check boxes and open-to-page text are overwritten with model values. With
        /// keepEdits true, those inputs are left as the user set them, and only read-only labels,
        /// enabled states, the security summary, the fonts list and the compliance badge are
        /// rebuilt. ChangeSecuritySettings calls it with true after the authentication mode may
        /// have changed.
        /// </summary>
        private void SetupFields(bool keepEdits)
        {
            if (this.Model == null)
            {
                // The parameter name passed to the exception differs from the property name.
                throw new ArgumentNullException("PdfDocument", Resources.ArgumentNull);
            }

            // Stays false unless the model is writable. It is computed inside the catalog block,
            // but it also governs the initial-view controls later in the method.
            bool enableControls = false;

            // ReadOnlyInfo and Description are disposable views; both must remain open while the
            // labels and text boxes below are filled.
            using (var catalog = this.Model.ReadOnlyInfo) {

                if (catalog == null) {
                    throw new ArgumentNullException("Model.Catalog", Resources.ArgumentNull);
                }

                using (var info = this.Model.Description) {

                    if (info == null) {
                        throw new ArgumentNullException("Model.Info", Resources.ArgumentNull);
                    }

                    this.LabelTaggedPDFField.Text = catalog.IsTagged ? Resources.Yes : Resources.No;
                    this.LabelNumberOfPagesField.Text = this.Model.PageCount.ToString(System.Globalization.CultureInfo.InvariantCulture);

                    // Cleared first so that a null producer or creator leaves an empty label
                    // rather than text from an earlier call.
                    this.LabelPdfProducerField.Text = string.Empty;
                    this.LabelPdfCreatorField.Text = string.Empty;
                    this.LabelModifiedDateField.Text = string.Empty;
                    this.LabelCreatedDateField.Text = string.Empty;

                    if (catalog.Producer != null) {
                        this.LabelPdfProducerField.Text = catalog.Producer;
                    }

                    if (catalog.Creator != null) {
                        this.LabelPdfCreatorField.Text = catalog.Creator;
                    }

                    this.LabelModifiedDateField.Text = catalog.ModificationDate.ToString();

                    this.LabelCreatedDateField.Text = catalog.CreationDate.ToString();

                    // A read-only model disables every editable field, whatever the permissions
                    // are.
                    enableControls = !this.Model.ReadOnly;

                    // The security button is enabled or disabled by IsSecurityEditable alone,
                    // separately from enableControls, so it can stay active on a document whose
                    // fields are locked.
                    this.ButtonChangeSecuritySettings.Enabled = this.Model.IsSecurityEditable();

                    if (enableControls && catalog != null)
                    {
                        // Only in User authentication mode are permissions consulted: editing
                        // stays enabled only when the bit with value 8 is set. For example,
                        // permissions 12 give 12 & 8 = 8, so the fields stay enabled; permissions
                        // 4 give 0, so they are disabled. In other authentication modes the bit is
                        // not checked.
                        enableControls = catalog.AuthenticationMode != Pdf.AuthenticationModeType.User || 8 == ((int)catalog.AccessPermissions & 8);
                    }

                    this.TextBoxTitle.Enabled = enableControls;
                    this.TextBoxAuthor.Enabled = enableControls;
                    this.TextBoxSubject.Enabled = enableControls;
                    this.TextBoxKeywords.Enabled = enableControls;

                    // On a fresh load the four text boxes are reset, and only non-null model
                    // fields are copied in, so a null Title shows as an empty box.
                    if (!keepEdits) {
                        this.TextBoxTitle.Text = string.Empty;
                        this.TextBoxAuthor.Text = string.Empty;
                        this.TextBoxSubject.Text = string.Empty;
                        this.TextBoxKeywords.Text = string.Empty;

                        if (info.Title != null) {
                            this.TextBoxTitle.Text = info.Title;
                        }

                        if (info.Author != null) {
                            this.TextBoxAuthor.Text = info.Author;
                        }

                        if (info.Subject != null) {
                            this.TextBoxSubject.Text = info.Subject;
                        }

                        if (info.Keywords != null) {
                            this.TextBoxKeywords.Text = info.Keywords;
                        }
                    }

                    // Advanced Options
                    this.LabelLocationField.Text = this.Model.IsUntitled ? string.Empty : System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(this.Model.OriginalPath));
                    // An untitled model shows the localized untitled text in angle brackets as the
                    // file name and an empty location. Otherwise OriginalPath is expanded to a
                    // full path and split into its directory (the location link) and its file
                    // name.
                    this.LabelFileNameField.Text = this.Model.IsUntitled ? "<" + Resources.UntitledDocument + ">" : System.IO.Path.GetFileName(System.IO.Path.GetFullPath(this.Model.OriginalPath));

                    // The raw version string is shown, with the matching Acrobat release appended
                    // for 1.1 through 1.7. For example, "1.4" becomes "1.4 (Acrobat 5.x)". Any
                    // other string is shown unchanged.
                    this.LabelPdfVersionField.Text = catalog.Version;
                    switch (catalog.Version)
                    {
                        case "1.1": this.LabelPdfVersionField.Text += " (Acrobat 2.x)"; break;
                        case "1.2": this.LabelPdfVersionField.Text += " (Acrobat 3.x)"; break;
                        case "1.3": this.LabelPdfVersionField.Text += " (Acrobat 4.x)"; break;
                        case "1.4": this.LabelPdfVersionField.Text += " (Acrobat 5.x)"; break;
                        case "1.5": this.LabelPdfVersionField.Text += " (Acrobat 6.x)"; break;
                        case "1.6": this.LabelPdfVersionField.Text += " (Acrobat 7.x)"; break;
                        case "1.7": this.LabelPdfVersionField.Text += " (Acrobat 8.x)"; break;
                        default: break;
                    }

                    this.LabelFastWebViewField.Text = catalog.IsLinearized ? Resources.Yes : Resources.No;

                    // Cleared before the try block so that a failure leaves these labels empty
                    // instead of stale.
                    this.LabelPageSizeField.Text = string.Empty;
                    this.LabelFileSizeField.Text = string.Empty;

                    // Any exception from the size or first-page queries is swallowed. Labels set
                    // before the throw keep their text: if FirstPageHeight fails, the file size is
                    // still shown but the page size stays empty.
                    try
                    {
                        long fileSizeBytes = catalog.SizeInBytes;

                        this.LabelFileSizeField.Text = Utilities.ConvertBytesToString(fileSizeBytes);
                        // The exact byte count is appended with group separators in the current
                        // culture, for example 1234567 becomes " (1,234,567 Bytes)" where the
                        // culture uses commas.
                        this.LabelFileSizeField.Text += " (" + fileSizeBytes.ToString("N0") + " Bytes)";

                        // Both dimensions are shown with two decimals, for example 8.5 and 11 give
                        // "8.50 x 11.00 in".
                        this.LabelPageSizeField.Text = catalog.FirstPageWidth.ToString("N2") + " x " + catalog.FirstPageHeight.ToString("N2") + " in";
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // Initial View

            if (this.ComboBoxNavigation.Items.Count == 0)
            {
                // The navigation list is filled only while it is empty, so the second SetupFields
                // call does not duplicate entries. The order of these items defines the indexes
                // used in the switch below and in ButtonOk_Click.
                this.ComboBoxNavigation.Items.Add(Resources.PageOnly);
                this.ComboBoxNavigation.Items.Add(Resources.BookmarksPanelandPage);
                this.ComboBoxNavigation.Items.Add(Resources.ThumbnailsPanelandPage);
                this.ComboBoxNavigation.Items.Add(Resources.AttachmentsPanelandPage);
                this.ComboBoxNavigation.Items.Add(Resources.LayersPanelandPage);
            }

            if (!keepEdits)
            {
                // Index 0 is the fallback when the stored NavigationTab matches none of the listed
                // cases.
                this.ComboBoxNavigation.SelectedIndex = 0;

                using (var initialView = this.Model.InitialView)
                {
                    switch (initialView.NavigationTab)
                    {
                        case NavigationTab.PageOnly: this.ComboBoxNavigation.SelectedIndex = 0; break;
                        case NavigationTab.BookmarksAndPage: this.ComboBoxNavigation.SelectedIndex = 1; break;
                        case NavigationTab.ThumbnailsAndPage: this.ComboBoxNavigation.SelectedIndex = 2; break;
                        case NavigationTab.AttachmentsAndPage: this.ComboBoxNavigation.SelectedIndex = 3; break;
                        case NavigationTab.LayersAndPage: this.ComboBoxNavigation.SelectedIndex = 4; break;
                        default: break;
                    }
                }
            }

            // The enabled state is reapplied even when edits are kept, because owner
            // authentication may have changed enableControls.
            this.ComboBoxNavigation.Enabled = enableControls;

            if (this.ComboBoxPageLayout.Items.Count == 0)
            {
                // The item order must match the PageLayout switches here and in ButtonOk_Click:
                // index 0 SinglePage through index 5 TwoUpCoverPageContinuous.
                this.ComboBoxPageLayout.Items.Add(Resources.SinglePage);
                this.ComboBoxPageLayout.Items.Add(Resources.SinglePageContinuous);
                this.ComboBoxPageLayout.Items.Add(Resources.TwoUpFacing);
                this.ComboBoxPageLayout.Items.Add(Resources.TwoUpContinuousFacing);
                this.ComboBoxPageLayout.Items.Add(Resources.TwoUpCoverPage);
                this.ComboBoxPageLayout.Items.Add(Resources.TwoUpContinuousCoverPage);
            }

            if (!keepEdits)
            {
                using (var initialView = this.Model.InitialView)
                {
                    // Index 0 stays selected when the stored layout matches no case.
                    this.ComboBoxPageLayout.SelectedIndex = 0;

                    switch (initialView.InitialPageLayout)
                    {
                        case PageLayout.SinglePage: this.ComboBoxPageLayout.SelectedIndex = 0; break;
                        case PageLayout.SinglePageContinuous: this.ComboBoxPageLayout.SelectedIndex = 1; break;
                        case PageLayout.TwoUpFacing: this.ComboBoxPageLayout.SelectedIndex = 2; break;
                        case PageLayout.TwoUpFacingContinuous: this.ComboBoxPageLayout.SelectedIndex = 3; break;
                        case PageLayout.TwoUpCoverPage: this.ComboBoxPageLayout.SelectedIndex = 4; break;
                        case PageLayout.TwoUpCoverPageContinuous: this.ComboBoxPageLayout.SelectedIndex = 5; break;
                        default: break;
                    }
                }
            }

            this.ComboBoxPageLayout.Enabled = enableControls;

            if (this.ComboBoxMagnification.Items.Count == 0)
            {
                // Indexes 0 to 5 are named modes (1 is actual size), and indexes 6 to 15 are the
                // fixed percentages from 25% to 6400%. ButtonOk_Click maps indexes 0 to 5 back to
                // modes and parses the text for every other index.
                this.ComboBoxMagnification.Items.Add(Resources.Default);
                this.ComboBoxMagnification.Items.Add(Resources.ActualSize);
                this.ComboBoxMagnification.Items.Add(Resources.FitPage);
                this.ComboBoxMagnification.Items.Add(Resources.FitWidth);
                this.ComboBoxMagnification.Items.Add(Resources.FitHeight);
                this.ComboBoxMagnification.Items.Add(Resources.FitVisible);
                this.ComboBoxMagnification.Items.Add("25%");
                this.ComboBoxMagnification.Items.Add("50%");
                this.ComboBoxMagnification.Items.Add("75%");
                this.ComboBoxMagnification.Items.Add("100%");
                this.ComboBoxMagnification.Items.Add("200%");
                this.ComboBoxMagnification.Items.Add("400%");
                this.ComboBoxMagnification.Items.Add("800%");
                this.ComboBoxMagnification.Items.Add("1600%");
                this.ComboBoxMagnification.Items.Add("3200%");
                this.ComboBoxMagnification.Items.Add("6400%");
            }

            if (!keepEdits)
            {
                using (var initialView = this.Model.InitialView)
                {
                    // Index 0 is the fallback for magnification modes with no case below.
                    this.ComboBoxMagnification.SelectedIndex = 0;

                    switch (initialView.Magnification)
                    {
                        case PageMagnification.Default: this.ComboBoxMagnification.SelectedIndex = 0; break;
                        case PageMagnification.FitPage: this.ComboBoxMagnification.SelectedIndex = 2; break;
                        case PageMagnification.FitWidth: this.ComboBoxMagnification.SelectedIndex = 3; break;
                        case PageMagnification.FitHeight: this.ComboBoxMagnification.SelectedIndex = 4; break;
                        case PageMagnification.FitVisible: this.ComboBoxMagnification.SelectedIndex = 5; break;
                        // A Scaled magnification is matched against the preset percentages by
                        // exact equality. Because the 100 test comes first, 100 selects actual
                        // size (index 1) rather than the "100%" entry at index 9.
                        case PageMagnification.Scaled:
                            {
                                if (initialView.Percent == 100)
                                {
                                    this.ComboBoxMagnification.SelectedIndex = 1;
                                }
                                else if (initialView.Percent == 25)
                                {
                                    this.ComboBoxMagnification.SelectedIndex = 6;
                                }
                                else if (initialView.Percent == 50)
                                {
                                    this.ComboBoxMagnification.SelectedIndex = 7;
                                }
                                else if (initialView.Percent == 75)
                                {
                                    this.ComboBoxMagnification.SelectedIndex = 8;
                                }
                                else if (initialView.Percent == 100)
                                {
                                    this.ComboBoxMagnification.SelectedIndex = 9;
                                }
                                else if (initialView.Percent == 200)
                                {
                                    this.ComboBoxMagnification.SelectedIndex = 10;
                                }
                                else if (initialView.Percent == 400)
                                {
                                    this.ComboBoxMagnification.SelectedIndex = 11;
                                }
                                else if (initialView.Percent == 800)
                                {
                                    this.ComboBoxMagnification.SelectedIndex = 12;
                                }
                                else if (initialView.Percent == 1600)
                                {
                                    this.ComboBoxMagnification.SelectedIndex = 13;
                                }
                                else if (initialView.Percent == 3200)
                                {
                                    this.ComboBoxMagnification.SelectedIndex = 14;
                                }
                                else if (initialView.Percent == 6400)
                                {
                                    this.ComboBoxMagnification.SelectedIndex = 15;
                                }
                                else
                                {
                                    // A percentage with no preset clears the selection and puts
                                    // the value in the editable text with two decimals, for
                                    // example 33.3 shows as "33.30%".
                                    this.ComboBoxMagnification.SelectedIndex = -1;
                                    this.ComboBoxMagnification.Text = initialView.Percent.ToString("N2") + "%";
                                }
                                
                                break;
                            }
                        default: break;
                    }
                }
            }

            this.ComboBoxMagnification.Enabled = enableControls;

            if (!keepEdits)
            {
                using (var initialView = this.Model.InitialView)
                {
                    // Index 0 is the file-name entry and index 1 the document-title entry, in the
                    // order InitializeComponent adds them. DisplayDocumentTitle selects index 1.
                    this.ComboBoxShowTitle.SelectedIndex = 0;

                    if (initialView.DisplayDocumentTitle)
                    {
                        this.ComboBoxShowTitle.SelectedIndex = 1;
                    }

                    this.CheckBoxHideMenubar.Checked = initialView.HideMenuBar;
                    this.CheckBoxHideToolbars.Checked = initialView.HideToolBars;
                    this.CheckBoxHideWindowControls.Checked = initialView.HideWindowControls;
                    this.CheckBoxResizeWindow.Checked = initialView.ResizeWindowToInitialPage;
                    this.CheckBoxCenterWindow.Checked = initialView.CenterWindowOnScreen;
                    this.CheckBoxFullScreen.Checked = initialView.OpenInFullScreenMode;
                }
            }

            this.ComboBoxShowTitle.Enabled = enableControls;
            this.CheckBoxHideMenubar.Enabled = enableControls;
            this.CheckBoxHideToolbars.Enabled = enableControls;
            this.CheckBoxHideWindowControls.Enabled = enableControls;
            this.CheckBoxResizeWindow.Enabled = enableControls;
            this.CheckBoxCenterWindow.Enabled = enableControls;
            this.CheckBoxFullScreen.Enabled = enableControls;

            // Replaces the "<count>" placeholder in the label text. After the first call the
            // placeholder is gone, so later calls leave the page count in this label unchanged.
            this.LabelPageCount.Text = this.LabelPageCount.Text.Replace("<count>", this.Model.PageCount.ToString(System.Globalization.CultureInfo.InvariantCulture));

            if (!keepEdits)
            {
                using (var initialView = this.Model.InitialView)
                {
                    // TargetIDtoIndex returns a zero-based page index, or -1 when the stored
                    // target does not resolve. In that case the first page is used, and its target
                    // ID is written back to the model without setting Modified.
                    int targetIndex = this.Model.TargetIDtoIndex(initialView.OpenToPageTargetID);

                    if (targetIndex == -1)
                    {
                        targetIndex = 0;
                        initialView.OpenToPageTargetID = this.Model.IndexToTargetID(targetIndex);
                    }

                    // Shown one-based: index 0 displays "1", and ButtonOk_Click subtracts 1 again.
                    this.TextBoxPageOpen.Text = (targetIndex + 1).ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            this.TextBoxPageOpen.Enabled = enableControls;

            // Runs on every call, so the security summary reflects an authentication change made
            // by ChangeSecuritySettings.
            UpdateSecurityFields();

            // The snapshot is taken after all controls are filled. The validators restore these
            // texts on invalid input, and after a keepEdits refresh the snapshot holds the user's
            // current values.
            this.originalMagnification = this.ComboBoxMagnification.Text;
            this.originalPage = this.TextBoxPageOpen.Text;

            // The font list is rebuilt from scratch on each call. The designer sets ascending
            // sorting, so rows appear ordered by base font name rather than in collection order.
            using (PdfFontsCollection fonts = Model.GetFonts())
            {
                ListViewFontsUsed.Items.Clear();

                foreach (var item in fonts)
                {
                    ListViewItem lvi = new ListViewItem(item.BaseFontName);

                    // The font type column shows the enum member name as text.
                    lvi.SubItems.Add(item.PdfFontType.ToString());

                    switch (item.PdfFontStatus)
                    {
                        case FontStatus.Subset:
                            lvi.SubItems.Add(Resources.FontSubset);
                            break;
                        case FontStatus.Embedded:
                            lvi.SubItems.Add(Resources.FontEmbeddded);
                            break;
                        case FontStatus.BuiltIn:
                            lvi.SubItems.Add(Resources.FontBuiltIn);
                            break;
                        // Unlisted statuses get an empty cell so every row still has three
                        // columns.
                        default:
                            lvi.SubItems.Add(string.Empty);
                            break;
                    }


                    ListViewFontsUsed.Items.Add(lvi);
                }
            }

            // Only the first two column widths are forced here; the status column keeps the width
            // from resources.
            columnFontName.Width = 200;
            columnFontType.Width = 100;

            // Shows the claimed conformance. Plain PDF clears the label and disposes the current
            // badge image. Each PDF/A mode sets a label and the PDF/A badge: most labels come from
            // ValidationModeToString, trimmed, while 3B and 3U use fixed text. Any other mode
            // throws NotImplementedException out of SetupFields and so out of Load.
            switch (Model.ClaimedValidationMode)
            {
                case ValidationMode.Pdf:
                    LabelCompliance.Text = "";
                    if (CompliancePicture.BackgroundImage != null)
                    {
                        CompliancePicture.BackgroundImage.Dispose();
                    }
                    break;

                case ValidationMode.PdfA1A:
                    LabelCompliance.Text = Utilities.ValidationModeToString(Model.ClaimedValidationMode).Trim();
                    if (CompliancePicture.BackgroundImage != null)
                    {
                        CompliancePicture.BackgroundImage.Dispose();
                    }
                    CompliancePicture.BackgroundImage = Resources.valid_pdfa;
                    break;

                case ValidationMode.PdfA1B:
                    LabelCompliance.Text = Utilities.ValidationModeToString(Model.ClaimedValidationMode).Trim();
                    if (CompliancePicture.BackgroundImage != null)
                    {
                        CompliancePicture.BackgroundImage.Dispose();
                    }
                    CompliancePicture.BackgroundImage = Resources.valid_pdfa;
                    break;

                case ValidationMode.PdfA2A:
                    LabelCompliance.Text = Utilities.ValidationModeToString(Model.ClaimedValidationMode).Trim();
                    if (CompliancePicture.BackgroundImage != null)
                    {
                        CompliancePicture.BackgroundImage.Dispose();
                    }
                    CompliancePicture.BackgroundImage = Resources.valid_pdfa;
                    break;

                case ValidationMode.PdfA2B:
                    LabelCompliance.Text = Utilities.ValidationModeToString(Model.ClaimedValidationMode).Trim();
                    if (CompliancePicture.BackgroundImage != null)
                    {
                        CompliancePicture.BackgroundImage.Dispose();
                    }
                    CompliancePicture.BackgroundImage = Resources.valid_pdfa;
                    break;

                case ValidationMode.PdfA2U:
                    LabelCompliance.Text = Utilities.ValidationModeToString(Model.ClaimedValidationMode).Trim();
                    if (CompliancePicture.BackgroundImage != null)
                    {
                        CompliancePicture.BackgroundImage.Dispose();
                    }
                    CompliancePicture.BackgroundImage = Resources.valid_pdfa;
                    break;

                case ValidationMode.PdfA3A:
                    LabelCompliance.Text = Utilities.ValidationModeToString(Model.ClaimedValidationMode).Trim();
                    if (CompliancePicture.BackgroundImage != null)
                    {
                        CompliancePicture.BackgroundImage.Dispose();
                    }
                    CompliancePicture.BackgroundImage = Resources.valid_pdfa;
                    break;

                case ValidationMode.PdfA3B:
                    LabelCompliance.Text = "PDF/A-3b";
                    if (CompliancePicture.BackgroundImage != null)
                    {
                        CompliancePicture.BackgroundImage.Dispose();
                    }
                    CompliancePicture.BackgroundImage = Resources.valid_pdfa;
                    break;
                    
                case ValidationMode.PdfA3U:
                    LabelCompliance.Text = "PDF/A-3u";
                    if (CompliancePicture.BackgroundImage != null)
                    {
                        CompliancePicture.BackgroundImage.Dispose();
                    }
                    CompliancePicture.BackgroundImage = Resources.valid_pdfa;
                    break;

                default:
                    throw new NotImplementedException();
                    
            }
        }


        /// <summary>
        /// Fills the restrictions summary and the security-method and encryption labels from a
        /// fresh ReadOnlyInfo. It has no keepEdits parameter, because every control it touches is
        /// read-only.
        /// </summary>
        private void UpdateSecurityFields()
        {
            using (var catalog = Model.ReadOnlyInfo)
            {
                Pdf.AccessPermissions permissions = catalog.AccessPermissions;

                // Full permissions, or an owner-authenticated session, reports every operation as
                // allowed without examining individual permission bits.
                if (catalog.AccessPermissions == DordeRo.Pdf.AccessPermissions.All
                        ||
                     catalog.AuthenticationMode == Pdf.AuthenticationModeType.Owner)
                {
                    this.LabelPrintingField.Text = Resources.Allowed;
                    this.LabelChangingTheDocumentField.Text = Resources.Allowed;
                    this.LabelDocumentAssemblyField.Text = Resources.Allowed;
                    this.LabelContentCopyingField.Text = Resources.Allowed;
                    this.LabelCommentingField.Text = Resources.Allowed;
                    this.LabelContentCopyingForAccessField.Text = Resources.Allowed;
                    this.LabelPageExtractionField.Text = Resources.Allowed;
                    this.LabelFillingOfFormFieldsField.Text = Resources.Allowed;
                    this.LabelSigningField.Text = Resources.Allowed;
                    this.LabelCreationOfTemplatePagesField.Text = Resources.Allowed;
                }
                else
                {
                    // Otherwise each row is allowed when any flag in its mask is set. For example,
                    // with ContentEditing alone, changing, assembly, form filling, signing and
                    // template creation show Allowed, while printing and copying show NotAllowed.
                    // Page extraction always shows NotAllowed in this branch.
                    this.LabelPrintingField.Text = ((permissions & Pdf.AccessPermissions.LimitedPrinting) != 0) ? Resources.Allowed : Resources.NotAllowed;
                    this.LabelChangingTheDocumentField.Text = ((permissions & Pdf.AccessPermissions.ContentEditing) != 0) ? Resources.Allowed : Resources.NotAllowed;
                    this.LabelDocumentAssemblyField.Text = ((permissions & (Pdf.AccessPermissions.ContentEditing | Pdf.AccessPermissions.DocumentAssemblying)) != 0) ? Resources.Allowed : Resources.NotAllowed;
                    this.LabelContentCopyingField.Text = ((permissions & Pdf.AccessPermissions.Extracting) != 0) ? Resources.Allowed : Resources.NotAllowed;
                    this.LabelCommentingField.Text = ((permissions & Pdf.AccessPermissions.FormFieldEditing) != 0) ? Resources.Allowed : Resources.NotAllowed;
                    this.LabelContentCopyingForAccessField.Text = ((permissions & (Pdf.AccessPermissions.Extracting | Pdf.AccessPermissions.AccessForDisabilities)) != 0) ? Resources.Allowed : Resources.NotAllowed;
                    this.LabelPageExtractionField.Text = Resources.NotAllowed;
                    this.LabelFillingOfFormFieldsField.Text = ((permissions & (Pdf.AccessPermissions.ContentEditing | Pdf.AccessPermissions.FormFieldEditing | Pdf.AccessPermissions.ExistingFormFieldFilling)) != 0) ? Resources.Allowed : Resources.NotAllowed;
                    this.LabelSigningField.Text = ((permissions & (Pdf.AccessPermissions.ContentEditing | Pdf.AccessPermissions.FormFieldEditing | Pdf.AccessPermissions.ExistingFormFieldFilling)) != 0) ? Resources.Allowed : Resources.NotAllowed;
                    this.LabelCreationOfTemplatePagesField.Text = ((permissions & (Pdf.AccessPermissions.ContentEditing | Pdf.AccessPermissions.ExistingFormFieldFilling)) != 0) ? Resources.Allowed : Resources.NotAllowed;
                }

                // The document counts as secured when any authentication mode is active or any
                // permission is withheld. This drives both labels and the visibility of the
                // encryption-level row.
                bool secured = (catalog.AuthenticationMode != Pdf.AuthenticationModeType.None || catalog.AccessPermissions != DordeRo.Pdf.AccessPermissions.All);

                this.LabelSpecifySecuritySettings.Text = (false == secured) ? Resources.SpecifySecuritySettingsLabel : Resources.ThisPDFisSecureLabel;
                this.LabelSecurityMethodField.Text = (false == secured) ? Resources.None : Resources.PasswordSecurity;

                this.LabelEncryptionLevelTitle.Visible = secured;
                this.LabelEncryptionLevelField.Visible = secured;

                // Algorithms with no case leave the label's previous text, which is hidden anyway
                // when the document is not secured.
                switch (catalog.EncryptionAlgorithm)
                {
                    case DordeRo.Pdf.EncryptionAlgorithm.Acrobat3: this.LabelEncryptionLevelField.Text = "Low (40-bit RC4) - Acrobat 3.0 and later"; break;
                    case DordeRo.Pdf.EncryptionAlgorithm.Acrobat5: this.LabelEncryptionLevelField.Text = "High (128-bit RC4) - Acrobat 5.0 and later"; break;
                    case DordeRo.Pdf.EncryptionAlgorithm.Acrobat7: this.LabelEncryptionLevelField.Text = "High (128-bit AES) - Acrobat 7.0 and later"; break;
                    case DordeRo.Pdf.EncryptionAlgorithm.Acrobat9: this.LabelEncryptionLevelField.Text = "High (256-bit AES) - Acrobat 9.0 and later"; break;
                    case DordeRo.Pdf.EncryptionAlgorithm.AcrobatX: this.LabelEncryptionLevelField.Text = "High (256-bit AES) - Acrobat X and later"; break;
                    default: break;
                }
            }
        }


        /// <summary>
        /// Write-only property that swaps the logo and widens or narrows the form by the difference
        /// in logo width. For example, a visible 64 px logo replaced by a 100 px one adds 36 to
        /// MinimumSize, Width and the tab control's X. Null hides the logo and removes its width. A
        /// hidden logo counts as 0, so assigning null twice does not shrink the form twice.
        /// </summary>
        public Image BrandImage
        {
            set
            {
                Image img = this.PictureBoxAppLogo.Image;
                var imgWidth = (img != null && this.PictureBoxAppLogo.Visible) ? img.Width : 0;

                var newImgWidth = 0;

                if (value == null)
                {
                    this.PictureBoxAppLogo.Hide();
                    newImgWidth = 0;
                }
                else
                {
                    this.PictureBoxAppLogo.Image = value;
                    newImgWidth = PictureBoxAppLogo.Image.Width;
                    this.PictureBoxAppLogo.Width = newImgWidth;
                    this.PictureBoxAppLogo.Show();
                }

                // MinimumSize is adjusted before Width so that shrinking the form is not blocked
                // by the old minimum.
                this.MinimumSize = new System.Drawing.Size(this.MinimumSize.Width - imgWidth + newImgWidth, this.MinimumSize.Height);

                this.Width = (this.Width - imgWidth + newImgWidth);
                this.TabDocumentProperties.Location = new Point(this.TabDocumentProperties.Location.X - imgWidth + newImgWidth, this.TabDocumentProperties.Location.Y);
            }
        }

        #endregion

        #region UI Events

        /// <summary>
        /// Opens Windows Explorer with its /select switch so the document file is highlighted in
        /// its folder. The path is quoted to allow spaces.
        /// </summary>
        private void LabelLocationField_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string args = "/select, \"" + System.IO.Path.GetFullPath(Model.OriginalPath) + "\"";
            System.Diagnostics.Process.Start("explorer.exe", args);
        }

        /// <summary>
        /// Writes back only values that differ from the model, setting the Modified flag of the
        /// view that changed, then raises OnPagesChanged at most once. The designer gives ButtonOk
        /// DialogResult.OK, so a modally shown form closes after this handler returns.
        /// </summary>
        private void ButtonOk_Click(object sender, EventArgs e)
        {
            using (var description = this.Model.Description)
            {
                // A null model value and an empty text box count as equal. Opening the dialog and
                // pressing OK therefore does not turn a null Title into "", while changing "A" to
                // "" is written.
                if ((description.Title == null && !string.IsNullOrEmpty(this.TextBoxTitle.Text)) || (description.Title != null && description.Title != this.TextBoxTitle.Text))
                {
                    description.Title = this.TextBoxTitle.Text;
                    description.Modified = true;
                }

                if ((description.Author == null && !string.IsNullOrEmpty(this.TextBoxAuthor.Text)) || (description.Author != null && description.Author != this.TextBoxAuthor.Text))
                {
                    description.Author = this.TextBoxAuthor.Text;
                    description.Modified = true;
                }

                if ((description.Subject == null && !string.IsNullOrEmpty(this.TextBoxSubject.Text)) || (description.Subject != null && description.Subject != this.TextBoxSubject.Text))
                {
                    description.Subject = this.TextBoxSubject.Text;
                    description.Modified = true;
                }

                if ((description.Keywords == null && !string.IsNullOrEmpty(this.TextBoxKeywords.Text)) || (description.Keywords != null && description.Keywords != this.TextBoxKeywords.Text))
                {
                    description.Keywords = this.TextBoxKeywords.Text;
                    description.Modified = true;
                }
            }

            using (var initialView = this.Model.InitialView)
            {
                // Indexes follow the item order added in SetupFields. Any other index, such as -1,
                // leaves the navigation tab unchanged.
                switch (this.ComboBoxNavigation.SelectedIndex)
                {
                    default: // do nothing
                        break;
                    case 0:
                        if (initialView.NavigationTab != DordeRo.Model.Pdf.Pages.Plumbing.NavigationTab.PageOnly)
                        {
                            initialView.NavigationTab = DordeRo.Model.Pdf.Pages.Plumbing.NavigationTab.PageOnly;
                            initialView.Modified = true;
                        }
                        break;
                    case 1:
                        if (initialView.NavigationTab != DordeRo.Model.Pdf.Pages.Plumbing.NavigationTab.BookmarksAndPage)
                        {
                            initialView.NavigationTab = DordeRo.Model.Pdf.Pages.Plumbing.NavigationTab.BookmarksAndPage;
                            initialView.Modified = true;
                        }
                        break;
                    case 2:
                        if (initialView.NavigationTab != DordeRo.Model.Pdf.Pages.Plumbing.NavigationTab.ThumbnailsAndPage)
                        {
                            initialView.NavigationTab = DordeRo.Model.Pdf.Pages.Plumbing.NavigationTab.ThumbnailsAndPage;
                            initialView.Modified = true;
                        }
                        break;
                    case 3:
                        if (initialView.NavigationTab != DordeRo.Model.Pdf.Pages.Plumbing.NavigationTab.AttachmentsAndPage)
                        {
                            initialView.NavigationTab = DordeRo.Model.Pdf.Pages.Plumbing.NavigationTab.AttachmentsAndPage;
                            initialView.Modified = true;
                        }
                        break;
                    case 4:
                        if (initialView.NavigationTab != DordeRo.Model.Pdf.Pages.Plumbing.NavigationTab.LayersAndPage)
                        {
                            initialView.NavigationTab = DordeRo.Model.Pdf.Pages.Plumbing.NavigationTab.LayersAndPage;
                            initialView.Modified = true;
                        }
                        break;
                }
            }

            using (var initialView = this.Model.InitialView)
            {
                // Same index-to-layout mapping as in SetupFields. An index outside 0 to 5 changes
                // nothing.
                switch (this.ComboBoxPageLayout.SelectedIndex)
                {
                    default: // do nothing
                        break;
                    case 0:
                        if (initialView.InitialPageLayout != PageLayout.SinglePage)
                        {
                            initialView.InitialPageLayout = PageLayout.SinglePage;
                            initialView.Modified = true;
                        }
                        break;
                    case 1:
                        if (initialView.InitialPageLayout != PageLayout.SinglePageContinuous)
                        {
                            initialView.InitialPageLayout = PageLayout.SinglePageContinuous;
                            initialView.Modified = true;
                        }
                        break;
                    case 2:
                        if (initialView.InitialPageLayout != PageLayout.TwoUpFacing)
                        {
                            initialView.InitialPageLayout = PageLayout.TwoUpFacing;
                            initialView.Modified = true;
                        }
                        break;
                    case 3:
                        if (initialView.InitialPageLayout != PageLayout.TwoUpFacingContinuous)
                        {
                            initialView.InitialPageLayout = PageLayout.TwoUpFacingContinuous;
                            initialView.Modified = true;
                        }
                        break;
                    case 4:
                        if (initialView.InitialPageLayout != PageLayout.TwoUpCoverPage)
                        {
                            initialView.InitialPageLayout = PageLayout.TwoUpCoverPage;
                            initialView.Modified = true;
                        }
                        break;
                    case 5:
                        if (initialView.InitialPageLayout != PageLayout.TwoUpCoverPageContinuous)
                        {
                            initialView.InitialPageLayout = PageLayout.TwoUpCoverPageContinuous;
                            initialView.Modified = true;
                        }
                        break;
                }
            }


            using (var initialView = this.Model.InitialView)
            {
                // Indexes 0 and 2 to 5 map to named modes, and index 1 maps to Scaled at 100.
                // Preset percentages (6 to 15) and typed values (-1) fall to the default branch,
                // which parses the text.
                switch (this.ComboBoxMagnification.SelectedIndex)
                {
                    case 0:
                        if (initialView.Magnification != PageMagnification.Default)
                        {
                            initialView.Magnification = PageMagnification.Default;
                            initialView.Modified = true;
                        }
                        break;
                    case 2:
                        if (initialView.Magnification != PageMagnification.FitPage)
                        {
                            initialView.Magnification = PageMagnification.FitPage;
                            initialView.Modified = true;
                        }
                        break;
                    case 3:
                        if (initialView.Magnification != PageMagnification.FitWidth)
                        {
                            initialView.Magnification = PageMagnification.FitWidth;
                            initialView.Modified = true;
                        }
                        break;
                    case 4:
                        if (initialView.Magnification != PageMagnification.FitHeight)
                        {
                            initialView.Magnification = PageMagnification.FitHeight;
                            initialView.Modified = true;
                        }
                        break;
                    case 5:
                        if (initialView.Magnification != PageMagnification.FitVisible)
                        {
                            initialView.Magnification = PageMagnification.FitVisible;
                            initialView.Modified = true;
                        }
                        break;
                    case 1:
                        if (initialView.Magnification != PageMagnification.Scaled || initialView.Percent != 100)
                        {
                            initialView.Magnification = PageMagnification.Scaled; initialView.Percent = 100;
                            initialView.Modified = true;
                        }
                        break;
                    default:
                        {
                            string percentVal = this.ComboBoxMagnification.Text;

                            // A single trailing "%" is removed, so "200%" parses as 200. The parse
                            // uses the current culture, and a failed parse leaves the model
                            // unchanged.
                            if (percentVal.EndsWith("%"))
                            {
                                percentVal = percentVal.Substring(0, percentVal.Length - 1);
                            }

                            double v = 0;

                            if (double.TryParse(percentVal, out v))
                            {
                                if (initialView.Magnification != PageMagnification.Scaled || initialView.Percent != v)
                                {
                                    initialView.Magnification = PageMagnification.Scaled;
                                    initialView.Percent = v;
                                    initialView.Modified = true;
                                }
                            }
                        }
                        break;
                }
            }

            using (var initialView = this.Model.InitialView)
            {
                string targetPageValue = this.TextBoxPageOpen.Text;
                int targetPageIndex = 0;
                // Text that is not an integer skips the page update. The Validating handler
                // normally keeps the value between 1 and PageCount.
                if (int.TryParse(targetPageValue, out targetPageIndex)) {
                   
                    int currentTargetIndex = this.Model.TargetIDtoIndex(initialView.OpenToPageTargetID);


                    // Throws if the stored target no longer resolves to a page, which aborts the
                    // rest of the OK handling.
                    if (currentTargetIndex == -1)
                    {
                        throw new InvalidOperationException();
                    }

                    // Compares one-based numbers. For example, current index 0 and text "3"
                    // differ, so the target becomes IndexToTargetID(2).
                    if (currentTargetIndex + 1 != targetPageIndex)
                    {
                        int newTargetID = this.Model.IndexToTargetID(targetPageIndex - 1);

                        initialView.OpenToPageTargetID = newTargetID;
                        initialView.Modified = true;
                    }
                }


                if (initialView.ResizeWindowToInitialPage != this.CheckBoxResizeWindow.Checked)
                {
                    initialView.ResizeWindowToInitialPage = this.CheckBoxResizeWindow.Checked;
                    initialView.Modified = true;
                }


                if (initialView.CenterWindowOnScreen != this.CheckBoxCenterWindow.Checked)
                {
                    initialView.CenterWindowOnScreen = this.CheckBoxCenterWindow.Checked;
                    initialView.Modified = true;
                }

                if (initialView.OpenInFullScreenMode != this.CheckBoxFullScreen.Checked)
                {
                    initialView.OpenInFullScreenMode = this.CheckBoxFullScreen.Checked;
                    initialView.Modified = true;
                }

                // Index 1 of ComboBoxShowTitle means the document title; any other index stores
                // false.
                if (initialView.DisplayDocumentTitle != (this.ComboBoxShowTitle.SelectedIndex == 1))
                {
                    initialView.DisplayDocumentTitle = this.ComboBoxShowTitle.SelectedIndex == 1;
                    initialView.Modified = true;
                }


                if (initialView.HideMenuBar != this.CheckBoxHideMenubar.Checked)
                {
                    initialView.HideMenuBar = this.CheckBoxHideMenubar.Checked;
                    initialView.Modified = true;
                }

                if (initialView.HideToolBars != this.CheckBoxHideToolbars.Checked)
                {
                    initialView.HideToolBars = this.CheckBoxHideToolbars.Checked;
                    initialView.Modified = true;
                }

                if (initialView.HideWindowControls != this.CheckBoxHideWindowControls.Checked)
                {
                    initialView.HideWindowControls = this.CheckBoxHideWindowControls.Checked;
                    initialView.Modified = true;
                }
            }


            // Raises OnPagesChanged once: if the initial view changed it returns immediately, and
            // only otherwise checks the description. Both checks read Modified from freshly
            // fetched views, so they see earlier changes only if the model keeps that flag beyond
            // the earlier using blocks.
            if (this.Model != null)
            {
                using (var initialView = this.Model.InitialView)
                {
                    if (initialView != null && initialView.Modified)
                    {
                        this.Model.OnPagesChanged(null);
                        return;
                    }

                    using (var description = this.Model.Description)
                    {
                        if (description != null && description.Modified)
                        {
                            this.Model.OnPagesChanged(null);
                        }
                    }
                }
            }
        }

        #endregion

        #region Input Validation

        /// <summary>
        /// Accepts only an integer from 1 to PageCount; with 10 pages, "0", "11" and "abc" are
        /// rejected. On rejection it shows a message titled with PopupTitle, or the form caption
        /// when that is empty, restores the last snapshot and cancels. Because AutoValidate is
        /// EnablePreventFocusChange, focus stays on the box.
        /// </summary>
        private void TextBoxPageOpen_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int value = 0;

            if (!int.TryParse(TextBoxPageOpen.Text, out value) || value < 1 || value > this.Model.PageCount)
            {
                string title = this.Text;

                if (!string.IsNullOrEmpty(this.Model.PopupTitle))
                {
                    title = this.Model.PopupTitle;
                }

                string message = string.Format(Resources.NoPageOpen, this.TextBoxPageOpen.Text);
                SolidMessageBox.Show(this, message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.TextBoxPageOpen.Text = this.originalPage;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// An exact match with a list entry passes unchanged, so named modes such as the fit
        /// options are accepted. Other text must parse, after one trailing "%" is stripped, to a
        /// value from 8 to 6400 inclusive. For example, "150" passes and becomes "150%", while "5%"
        /// is rejected and the text reverts to the snapshot.
        /// </summary>
        private void ComboBoxMagnification_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string value = this.ComboBoxMagnification.Text;

            foreach (object item in this.ComboBoxMagnification.Items)
            {
                if (item as string == value) return;
            }

            if (value.EndsWith("%"))
            {
                value = value.Substring(0, value.Length - 1);
            }

            double val = 0;

            if (!double.TryParse(value, out val) || val < 8 || val > 6400)
            {
                string title = this.Text;

                if (!string.IsNullOrEmpty(this.Model.PopupTitle))
                {
                    title = this.Model.PopupTitle;
                }

                SolidMessageBox.Show(this, string.Format(Resources.MagnificationOutOfRange, this.ComboBoxMagnification.Text), title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Cancel is set before the text is restored; the restored snapshot text is not
                // checked again here.
                e.Cancel = true;
                this.ComboBoxMagnification.Text = this.originalMagnification;
            }
            else
            {
                // The original text is tested, so a value typed with "%" keeps it and a bare
                // number gets one appended.
                if (!this.ComboBoxMagnification.Text.EndsWith("%"))
                {
                    this.ComboBoxMagnification.Text += "%";
                }
            }
        }

        #endregion

        #region Security

        /// <summary>
        /// Queues the work with BeginInvoke so it runs from the message loop after the click
        /// handler has returned, rather than inside it.
        /// </summary>
        private void ButtonChangeSecuritySettings_Click(object sender, EventArgs e)
        {
            BeginInvoke(new MethodNoArguments(ChangeSecuritySettings));
        }


        /// <summary>
        /// Applies new security settings in a fixed order: refuse when security cannot be edited;
        /// require a saved file; save pending changes after the user confirms; switch a user-mode
        /// session to owner mode; show SecurityEditor; then apply the editor's result only if
        /// something differs. Each failed precondition returns without changing the model, except
        /// the first, which throws.
        /// </summary>
        private void ChangeSecuritySettings()
        {
            if (!Model.IsSecurityEditable()) {
                // The button is enabled only when IsSecurityEditable was true at setup time; this
                // re-check throws if that has changed since.
                throw new InvalidOperationException();
            }

            if (Model.IsUntitled) {
                SolidMessageBox.Show(this, Resources.NeedToSaveToSetSecurity, Model.PopupTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // A modified model must be saved to its original path before security changes;
            // answering No abandons the operation with nothing changed.
            if (Model.Modified)
            {
                DialogResult result = SolidMessageBox.Show(this, Resources.NeedToSaveToModifySecurity, Model.PopupTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (DialogResult.Yes != result)
                {
                    return;
                }

                Model.Save(Model.OriginalPath, false);
            }

            bool canSetSecurity = true;

            using (var catalog = Model.ReadOnlyInfo)
            {
                if (catalog.AuthenticationMode == Pdf.AuthenticationModeType.User)
                {
                    // A user-mode session must first gain owner rights; the result decides whether
                    // the editor is shown at all.
                    canSetSecurity = Model.EnterOwnerAuthenticationMode();

                    // Refreshes enabled states and labels after the authentication attempt while
                    // keeping what the user has typed. It runs whether or not owner mode was
                    // granted.
                    this.SetupFields(true); // keep user edits
                }
            }

            if (canSetSecurity)
            {
                using (SecurityEditor editor = new SecurityEditor(this.Model))
                {
                    if (editor.ShowDialog(this.Model.OwnerForm) == DialogResult.OK)
                    {
                        Pdf.PdfDocument src = Model.GetSinglePDFSource();
                        string openPassword = string.Empty;

                        // The current open password is known only in owner mode; otherwise it
                        // stays empty.
                        using (var catalog = Model.ReadOnlyInfo)
                        {
                            if (catalog.AuthenticationMode == Pdf.AuthenticationModeType.Owner)
                            {
                                openPassword = catalog.OpenPassword;
                            }
                        }

                        var userPassword = src.InquireUserPasswordByOwnerPassword(openPassword);

                        // If the user password recovered with the open password equals that
                        // password, and querying with an empty string returns the same value, the
                        // open password is treated as empty for the comparison and the
                        // ModifySecurity call below.
                        if (!string.IsNullOrEmpty(userPassword) && userPassword == openPassword)
                        {
                            string tempUserPassword = src.InquireUserPasswordByOwnerPassword(string.Empty);

                            if (tempUserPassword == userPassword)
                            {
                                openPassword = string.Empty;
                            }
                        }

                        Pdf.AccessPermissions accessPermissions = Pdf.AccessPermissions.None;
                        string newUserPassword = null;
                        string newOpenPassword = null;
                        Pdf.EncryptionAlgorithm encryptionAlgorithm = Pdf.EncryptionAlgorithm.Undefined;

                        editor.GetOptions(out accessPermissions, out newUserPassword, out newOpenPassword, out encryptionAlgorithm);

                        // ModifySecurity runs only when permissions, algorithm, user password or
                        // open password differ from the current values; otherwise the model is
                        // left untouched.
                        if (src.Permissions != accessPermissions || src.EncryptionAlgorithm != encryptionAlgorithm || userPassword != newUserPassword || openPassword != newOpenPassword)
                        {
                            Model.ModifySecurity(encryptionAlgorithm, accessPermissions, newOpenPassword, newUserPassword, openPassword);
                            Model.WasModified();
                        }

                        // Closes the dialog without running ButtonOk_Click, so edits pending in
                        // the other tabs are not written to the model.
                        Close();
                    }
                }
            }
        }


        #endregion

        #region Dispose

        /// <summary>
        /// Releases designer components when disposing, then lets the base Form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer Code

        /// <summary>
        /// Designer-built layout. The tabs are added in the order CurrentTab relies on, and the
        /// magnification combo is the only editable drop-down, while the other combos only allow
        /// list choices. The show-title items are added here in a fixed order, and both Validating
        /// handlers are wired. The form uses AutoValidate EnablePreventFocusChange, with ButtonOk
        /// as accept button and ButtonCancel as cancel button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentPropertiesForm));
            this.TabDocumentProperties = new System.Windows.Forms.TabControl();
            this.TabDescription = new System.Windows.Forms.TabPage();
            this.GroupBoxAdvanced = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.TableLayoutAdvancedOptions = new System.Windows.Forms.TableLayoutPanel();
            this.LabelPDFProducerTitle = new System.Windows.Forms.Label();
            this.LabelPDFVersion = new System.Windows.Forms.Label();
            this.LabelLocationTitle = new System.Windows.Forms.Label();
            this.LabelFileSizeTitle = new System.Windows.Forms.Label();
            this.LabelPdfVersionField = new System.Windows.Forms.Label();
            this.LabelFileSizeField = new System.Windows.Forms.Label();
            this.LabelPdfProducerField = new System.Windows.Forms.Label();
            this.LabelLocationField = new System.Windows.Forms.LinkLabel();
            this.TableLayoutPageSize = new System.Windows.Forms.TableLayoutPanel();
            this.LabelPageSizeTitle = new System.Windows.Forms.Label();
            this.LabelTaggedPDFTitle = new System.Windows.Forms.Label();
            this.LabelPageSizeField = new System.Windows.Forms.Label();
            this.LabelTaggedPDFField = new System.Windows.Forms.Label();
            this.LabelNumberOfPagesTitle = new System.Windows.Forms.Label();
            this.LabelFastWebViewTitle = new System.Windows.Forms.Label();
            this.LabelNumberOfPagesField = new System.Windows.Forms.Label();
            this.LabelFastWebViewField = new System.Windows.Forms.Label();
            this.GroupBoxDescription = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.TableLayoutCreated = new System.Windows.Forms.TableLayoutPanel();
            this.LabelCreatedTitle = new System.Windows.Forms.Label();
            this.LabelModifiedTitle = new System.Windows.Forms.Label();
            this.LabelCreatorTitle = new System.Windows.Forms.Label();
            this.LabelCreatedDateField = new System.Windows.Forms.Label();
            this.LabelModifiedDateField = new System.Windows.Forms.Label();
            this.LabelPdfCreatorField = new System.Windows.Forms.Label();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.TextBoxKeywords = new System.Windows.Forms.TextBox();
            this.LabelKeywords = new System.Windows.Forms.Label();
            this.TableLayoutProperties = new System.Windows.Forms.TableLayoutPanel();
            this.LabelFileTitle = new System.Windows.Forms.Label();
            this.LabelTitle = new System.Windows.Forms.Label();
            this.LabelFileNameField = new System.Windows.Forms.Label();
            this.LabelAuthorTitle = new System.Windows.Forms.Label();
            this.LabelSubject = new System.Windows.Forms.Label();
            this.TextBoxSubject = new System.Windows.Forms.TextBox();
            this.TextBoxAuthor = new System.Windows.Forms.TextBox();
            this.TextBoxTitle = new System.Windows.Forms.TextBox();
            this.TabSecurity = new System.Windows.Forms.TabPage();
            this.LabelSpecifySecuritySettings = new System.Windows.Forms.Label();
            this.LabelEncryptionLevelField = new System.Windows.Forms.Label();
            this.LabelEncryptionLevelTitle = new System.Windows.Forms.Label();
            this.LabelSecurityMethodField = new System.Windows.Forms.Label();
            this.LabelSecurityMethodTitle = new System.Windows.Forms.Label();
            this.ButtonChangeSecuritySettings = new System.Windows.Forms.Button();
            this.GroupBoxRestrictionsSummary = new System.Windows.Forms.GroupBox();
            this.TableLayoutDocRestrictions = new System.Windows.Forms.TableLayoutPanel();
            this.LabelPrintingTitle = new System.Windows.Forms.Label();
            this.TitleChangingTheDocumentTitle = new System.Windows.Forms.Label();
            this.LabelDocumentAssemblyTitle = new System.Windows.Forms.Label();
            this.LabelContentCopyingTitle = new System.Windows.Forms.Label();
            this.LabelContentCopyingForAccessTitle = new System.Windows.Forms.Label();
            this.LabelPageExtractionTitle = new System.Windows.Forms.Label();
            this.LabelCommentingTitle = new System.Windows.Forms.Label();
            this.LabelFillingOfFormFieldsTitle = new System.Windows.Forms.Label();
            this.LabelSigningTitle = new System.Windows.Forms.Label();
            this.LabelCreationOfTemplatePagesTitle = new System.Windows.Forms.Label();
            this.LabelPrintingField = new System.Windows.Forms.Label();
            this.LabelChangingTheDocumentField = new System.Windows.Forms.Label();
            this.LabelDocumentAssemblyField = new System.Windows.Forms.Label();
            this.LabelContentCopyingField = new System.Windows.Forms.Label();
            this.LabelContentCopyingForAccessField = new System.Windows.Forms.Label();
            this.LabelPageExtractionField = new System.Windows.Forms.Label();
            this.LabelCommentingField = new System.Windows.Forms.Label();
            this.LabelFillingOfFormFieldsField = new System.Windows.Forms.Label();
            this.LabelSigningField = new System.Windows.Forms.Label();
            this.LabelCreationOfTemplatePagesField = new System.Windows.Forms.Label();
            this.TabFonts = new System.Windows.Forms.TabPage();
            this.GroupBoxFontsUsed = new System.Windows.Forms.GroupBox();
            this.ListViewFontsUsed = new System.Windows.Forms.ListView();
            this.columnFontName = new System.Windows.Forms.ColumnHeader();
            this.columnFontType = new System.Windows.Forms.ColumnHeader();
            this.columnFontStatus = new System.Windows.Forms.ColumnHeader();
            this.TabInitialView = new System.Windows.Forms.TabPage();
            this.GroupBoxUserInterfaceOptions = new System.Windows.Forms.GroupBox();
            this.CheckBoxHideWindowControls = new System.Windows.Forms.CheckBox();
            this.CheckBoxHideToolbars = new System.Windows.Forms.CheckBox();
            this.CheckBoxHideMenubar = new System.Windows.Forms.CheckBox();
            this.GroupBoxWindowOptions = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.LabelShowTitle = new System.Windows.Forms.Label();
            this.ComboBoxShowTitle = new System.Windows.Forms.ComboBox();
            this.CheckBoxFullScreen = new System.Windows.Forms.CheckBox();
            this.CheckBoxCenterWindow = new System.Windows.Forms.CheckBox();
            this.CheckBoxResizeWindow = new System.Windows.Forms.CheckBox();
            this.GroupBoxLayoutAndMagnification = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.LabelNavigationTitle = new System.Windows.Forms.Label();
            this.LabelPageCount = new System.Windows.Forms.Label();
            this.TextBoxPageOpen = new System.Windows.Forms.TextBox();
            this.ComboBoxNavigation = new System.Windows.Forms.ComboBox();
            this.LabelPageLayout = new System.Windows.Forms.Label();
            this.LabelOpenToPage = new System.Windows.Forms.Label();
            this.ComboBoxMagnification = new System.Windows.Forms.ComboBox();
            this.ComboBoxPageLayout = new System.Windows.Forms.ComboBox();
            this.LabelMagnification = new System.Windows.Forms.Label();
            this.ButtonOk = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.PictureBoxAppLogo = new System.Windows.Forms.PictureBox();
            this.LabelCompliance = new System.Windows.Forms.Label();
            this.CompliancePicture = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.TabDocumentProperties.SuspendLayout();
            this.TabDescription.SuspendLayout();
            this.GroupBoxAdvanced.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.TableLayoutAdvancedOptions.SuspendLayout();
            this.TableLayoutPageSize.SuspendLayout();
            this.GroupBoxDescription.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.TableLayoutCreated.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.TableLayoutProperties.SuspendLayout();
            this.TabSecurity.SuspendLayout();
            this.GroupBoxRestrictionsSummary.SuspendLayout();
            this.TableLayoutDocRestrictions.SuspendLayout();
            this.TabFonts.SuspendLayout();
            this.GroupBoxFontsUsed.SuspendLayout();
            this.TabInitialView.SuspendLayout();
            this.GroupBoxUserInterfaceOptions.SuspendLayout();
            this.GroupBoxWindowOptions.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.GroupBoxLayoutAndMagnification.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxAppLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompliancePicture)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabDocumentProperties
            // 
            resources.ApplyResources(this.TabDocumentProperties, "TabDocumentProperties");
            this.TabDocumentProperties.Controls.Add(this.TabDescription);
            this.TabDocumentProperties.Controls.Add(this.TabSecurity);
            this.TabDocumentProperties.Controls.Add(this.TabFonts);
            this.TabDocumentProperties.Controls.Add(this.TabInitialView);
            this.TabDocumentProperties.Name = "TabDocumentProperties";
            this.TabDocumentProperties.SelectedIndex = 0;
            // 
            // TabDescription
            // 
            this.TabDescription.Controls.Add(this.GroupBoxAdvanced);
            this.TabDescription.Controls.Add(this.GroupBoxDescription);
            resources.ApplyResources(this.TabDescription, "TabDescription");
            this.TabDescription.Name = "TabDescription";
            this.TabDescription.UseVisualStyleBackColor = true;
            // 
            // GroupBoxAdvanced
            // 
            resources.ApplyResources(this.GroupBoxAdvanced, "GroupBoxAdvanced");
            this.GroupBoxAdvanced.Controls.Add(this.tableLayoutPanel2);
            this.GroupBoxAdvanced.Name = "GroupBoxAdvanced";
            this.GroupBoxAdvanced.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.TableLayoutAdvancedOptions, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.TableLayoutPageSize, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // TableLayoutAdvancedOptions
            // 
            resources.ApplyResources(this.TableLayoutAdvancedOptions, "TableLayoutAdvancedOptions");
            this.TableLayoutAdvancedOptions.Controls.Add(this.LabelPDFProducerTitle, 0, 0);
            this.TableLayoutAdvancedOptions.Controls.Add(this.LabelPDFVersion, 0, 1);
            this.TableLayoutAdvancedOptions.Controls.Add(this.LabelLocationTitle, 0, 2);
            this.TableLayoutAdvancedOptions.Controls.Add(this.LabelFileSizeTitle, 0, 3);
            this.TableLayoutAdvancedOptions.Controls.Add(this.LabelPdfVersionField, 1, 1);
            this.TableLayoutAdvancedOptions.Controls.Add(this.LabelFileSizeField, 1, 3);
            this.TableLayoutAdvancedOptions.Controls.Add(this.CompliancePicture, 2, 0);
            this.TableLayoutAdvancedOptions.Controls.Add(this.LabelPdfProducerField, 1, 0);
            this.TableLayoutAdvancedOptions.Controls.Add(this.LabelLocationField, 1, 2);
            this.TableLayoutAdvancedOptions.Controls.Add(this.panel1, 3, 0);
            this.TableLayoutAdvancedOptions.Name = "TableLayoutAdvancedOptions";
            // 
            // LabelPDFProducerTitle
            // 
            resources.ApplyResources(this.LabelPDFProducerTitle, "LabelPDFProducerTitle");
            this.LabelPDFProducerTitle.Name = "LabelPDFProducerTitle";
            // 
            // LabelPDFVersion
            // 
            resources.ApplyResources(this.LabelPDFVersion, "LabelPDFVersion");
            this.LabelPDFVersion.Name = "LabelPDFVersion";
            // 
            // LabelLocationTitle
            // 
            resources.ApplyResources(this.LabelLocationTitle, "LabelLocationTitle");
            this.LabelLocationTitle.Name = "LabelLocationTitle";
            // 
            // LabelFileSizeTitle
            // 
            resources.ApplyResources(this.LabelFileSizeTitle, "LabelFileSizeTitle");
            this.LabelFileSizeTitle.Name = "LabelFileSizeTitle";
            // 
            // LabelPdfVersionField
            // 
            resources.ApplyResources(this.LabelPdfVersionField, "LabelPdfVersionField");
            this.LabelPdfVersionField.Name = "LabelPdfVersionField";
            // 
            // LabelFileSizeField
            // 
            resources.ApplyResources(this.LabelFileSizeField, "LabelFileSizeField");
            this.LabelFileSizeField.Name = "LabelFileSizeField";
            // 
            // LabelPdfProducerField
            // 
            resources.ApplyResources(this.LabelPdfProducerField, "LabelPdfProducerField");
            this.LabelPdfProducerField.Name = "LabelPdfProducerField";
            // 
            // LabelLocationField
            // 
            resources.ApplyResources(this.LabelLocationField, "LabelLocationField");
            this.LabelLocationField.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.LabelLocationField.LinkColor = System.Drawing.SystemColors.ControlText;
            this.LabelLocationField.Name = "LabelLocationField";
            this.LabelLocationField.TabStop = true;
            this.LabelLocationField.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LabelLocationField_LinkClicked);
            // 
            // TableLayoutPageSize
            // 
            resources.ApplyResources(this.TableLayoutPageSize, "TableLayoutPageSize");
            this.TableLayoutPageSize.Controls.Add(this.LabelPageSizeTitle, 0, 0);
            this.TableLayoutPageSize.Controls.Add(this.LabelTaggedPDFTitle, 0, 1);
            this.TableLayoutPageSize.Controls.Add(this.LabelPageSizeField, 1, 0);
            this.TableLayoutPageSize.Controls.Add(this.LabelTaggedPDFField, 1, 1);
            this.TableLayoutPageSize.Controls.Add(this.LabelNumberOfPagesTitle, 2, 0);
            this.TableLayoutPageSize.Controls.Add(this.LabelFastWebViewTitle, 2, 1);
            this.TableLayoutPageSize.Controls.Add(this.LabelNumberOfPagesField, 3, 0);
            this.TableLayoutPageSize.Controls.Add(this.LabelFastWebViewField, 3, 1);
            this.TableLayoutPageSize.Name = "TableLayoutPageSize";
            // 
            // LabelPageSizeTitle
            // 
            resources.ApplyResources(this.LabelPageSizeTitle, "LabelPageSizeTitle");
            this.LabelPageSizeTitle.Name = "LabelPageSizeTitle";
            // 
            // LabelTaggedPDFTitle
            // 
            resources.ApplyResources(this.LabelTaggedPDFTitle, "LabelTaggedPDFTitle");
            this.LabelTaggedPDFTitle.Name = "LabelTaggedPDFTitle";
            // 
            // LabelPageSizeField
            // 
            resources.ApplyResources(this.LabelPageSizeField, "LabelPageSizeField");
            this.LabelPageSizeField.Name = "LabelPageSizeField";
            // 
            // LabelTaggedPDFField
            // 
            resources.ApplyResources(this.LabelTaggedPDFField, "LabelTaggedPDFField");
            this.LabelTaggedPDFField.Name = "LabelTaggedPDFField";
            // 
            // LabelNumberOfPagesTitle
            // 
            resources.ApplyResources(this.LabelNumberOfPagesTitle, "LabelNumberOfPagesTitle");
            this.LabelNumberOfPagesTitle.Name = "LabelNumberOfPagesTitle";
            // 
            // LabelFastWebViewTitle
            // 
            resources.ApplyResources(this.LabelFastWebViewTitle, "LabelFastWebViewTitle");
            this.LabelFastWebViewTitle.Name = "LabelFastWebViewTitle";
            // 
            // LabelNumberOfPagesField
            // 
            resources.ApplyResources(this.LabelNumberOfPagesField, "LabelNumberOfPagesField");
            this.LabelNumberOfPagesField.Name = "LabelNumberOfPagesField";
            // 
            // LabelFastWebViewField
            // 
            resources.ApplyResources(this.LabelFastWebViewField, "LabelFastWebViewField");
            this.LabelFastWebViewField.Name = "LabelFastWebViewField";
            // 
            // GroupBoxDescription
            // 
            resources.ApplyResources(this.GroupBoxDescription, "GroupBoxDescription");
            this.GroupBoxDescription.Controls.Add(this.tableLayoutPanel4);
            this.GroupBoxDescription.Name = "GroupBoxDescription";
            this.GroupBoxDescription.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.TableLayoutCreated, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel6, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.TableLayoutProperties, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // TableLayoutCreated
            // 
            resources.ApplyResources(this.TableLayoutCreated, "TableLayoutCreated");
            this.TableLayoutCreated.Controls.Add(this.LabelCreatedTitle, 0, 0);
            this.TableLayoutCreated.Controls.Add(this.LabelModifiedTitle, 0, 1);
            this.TableLayoutCreated.Controls.Add(this.LabelCreatorTitle, 0, 2);
            this.TableLayoutCreated.Controls.Add(this.LabelCreatedDateField, 1, 0);
            this.TableLayoutCreated.Controls.Add(this.LabelModifiedDateField, 1, 1);
            this.TableLayoutCreated.Controls.Add(this.LabelPdfCreatorField, 1, 2);
            this.TableLayoutCreated.Name = "TableLayoutCreated";
            // 
            // LabelCreatedTitle
            // 
            resources.ApplyResources(this.LabelCreatedTitle, "LabelCreatedTitle");
            this.LabelCreatedTitle.Name = "LabelCreatedTitle";
            // 
            // LabelModifiedTitle
            // 
            resources.ApplyResources(this.LabelModifiedTitle, "LabelModifiedTitle");
            this.LabelModifiedTitle.Name = "LabelModifiedTitle";
            // 
            // LabelCreatorTitle
            // 
            resources.ApplyResources(this.LabelCreatorTitle, "LabelCreatorTitle");
            this.LabelCreatorTitle.Name = "LabelCreatorTitle";
            // 
            // LabelCreatedDateField
            // 
            resources.ApplyResources(this.LabelCreatedDateField, "LabelCreatedDateField");
            this.LabelCreatedDateField.Name = "LabelCreatedDateField";
            // 
            // LabelModifiedDateField
            // 
            resources.ApplyResources(this.LabelModifiedDateField, "LabelModifiedDateField");
            this.LabelModifiedDateField.Name = "LabelModifiedDateField";
            // 
            // LabelPdfCreatorField
            // 
            resources.ApplyResources(this.LabelPdfCreatorField, "LabelPdfCreatorField");
            this.LabelPdfCreatorField.Name = "LabelPdfCreatorField";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.TextBoxKeywords, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.LabelKeywords, 0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // TextBoxKeywords
            // 
            resources.ApplyResources(this.TextBoxKeywords, "TextBoxKeywords");
            this.TextBoxKeywords.Name = "TextBoxKeywords";
            // 
            // LabelKeywords
            // 
            resources.ApplyResources(this.LabelKeywords, "LabelKeywords");
            this.LabelKeywords.Name = "LabelKeywords";
            // 
            // TableLayoutProperties
            // 
            resources.ApplyResources(this.TableLayoutProperties, "TableLayoutProperties");
            this.TableLayoutProperties.Controls.Add(this.LabelFileTitle, 0, 0);
            this.TableLayoutProperties.Controls.Add(this.LabelTitle, 0, 1);
            this.TableLayoutProperties.Controls.Add(this.LabelFileNameField, 1, 0);
            this.TableLayoutProperties.Controls.Add(this.LabelAuthorTitle, 0, 2);
            this.TableLayoutProperties.Controls.Add(this.LabelSubject, 0, 3);
            this.TableLayoutProperties.Controls.Add(this.TextBoxSubject, 1, 3);
            this.TableLayoutProperties.Controls.Add(this.TextBoxAuthor, 1, 2);
            this.TableLayoutProperties.Controls.Add(this.TextBoxTitle, 1, 1);
            this.TableLayoutProperties.Name = "TableLayoutProperties";
            // 
            // LabelFileTitle
            // 
            resources.ApplyResources(this.LabelFileTitle, "LabelFileTitle");
            this.LabelFileTitle.Name = "LabelFileTitle";
            // 
            // LabelTitle
            // 
            resources.ApplyResources(this.LabelTitle, "LabelTitle");
            this.LabelTitle.Name = "LabelTitle";
            // 
            // LabelFileNameField
            // 
            resources.ApplyResources(this.LabelFileNameField, "LabelFileNameField");
            this.LabelFileNameField.Name = "LabelFileNameField";
            // 
            // LabelAuthorTitle
            // 
            resources.ApplyResources(this.LabelAuthorTitle, "LabelAuthorTitle");
            this.LabelAuthorTitle.Name = "LabelAuthorTitle";
            // 
            // LabelSubject
            // 
            resources.ApplyResources(this.LabelSubject, "LabelSubject");
            this.LabelSubject.Name = "LabelSubject";
            // 
            // TextBoxSubject
            // 
            resources.ApplyResources(this.TextBoxSubject, "TextBoxSubject");
            this.TextBoxSubject.Name = "TextBoxSubject";
            // 
            // TextBoxAuthor
            // 
            resources.ApplyResources(this.TextBoxAuthor, "TextBoxAuthor");
            this.TextBoxAuthor.Name = "TextBoxAuthor";
            // 
            // TextBoxTitle
            // 
            resources.ApplyResources(this.TextBoxTitle, "TextBoxTitle");
            this.TextBoxTitle.Name = "TextBoxTitle";
            // 
            // TabSecurity
            // 
            this.TabSecurity.Controls.Add(this.LabelSpecifySecuritySettings);
            this.TabSecurity.Controls.Add(this.LabelEncryptionLevelField);
            this.TabSecurity.Controls.Add(this.LabelEncryptionLevelTitle);
            this.TabSecurity.Controls.Add(this.LabelSecurityMethodField);
            this.TabSecurity.Controls.Add(this.LabelSecurityMethodTitle);
            this.TabSecurity.Controls.Add(this.ButtonChangeSecuritySettings);
            this.TabSecurity.Controls.Add(this.GroupBoxRestrictionsSummary);
            resources.ApplyResources(this.TabSecurity, "TabSecurity");
            this.TabSecurity.Name = "TabSecurity";
            this.TabSecurity.UseVisualStyleBackColor = true;
            // 
            // LabelSpecifySecuritySettings
            // 
            resources.ApplyResources(this.LabelSpecifySecuritySettings, "LabelSpecifySecuritySettings");
            this.LabelSpecifySecuritySettings.Name = "LabelSpecifySecuritySettings";
            // 
            // LabelEncryptionLevelField
            // 
            resources.ApplyResources(this.LabelEncryptionLevelField, "LabelEncryptionLevelField");
            this.LabelEncryptionLevelField.Name = "LabelEncryptionLevelField";
            // 
            // LabelEncryptionLevelTitle
            // 
            resources.ApplyResources(this.LabelEncryptionLevelTitle, "LabelEncryptionLevelTitle");
            this.LabelEncryptionLevelTitle.Name = "LabelEncryptionLevelTitle";
            // 
            // LabelSecurityMethodField
            // 
            resources.ApplyResources(this.LabelSecurityMethodField, "LabelSecurityMethodField");
            this.LabelSecurityMethodField.Name = "LabelSecurityMethodField";
            // 
            // LabelSecurityMethodTitle
            // 
            resources.ApplyResources(this.LabelSecurityMethodTitle, "LabelSecurityMethodTitle");
            this.LabelSecurityMethodTitle.Name = "LabelSecurityMethodTitle";
            // 
            // ButtonChangeSecuritySettings
            // 
            resources.ApplyResources(this.ButtonChangeSecuritySettings, "ButtonChangeSecuritySettings");
            this.ButtonChangeSecuritySettings.Name = "ButtonChangeSecuritySettings";
            this.ButtonChangeSecuritySettings.UseVisualStyleBackColor = true;
            this.ButtonChangeSecuritySettings.Click += new System.EventHandler(this.ButtonChangeSecuritySettings_Click);
            // 
            // GroupBoxRestrictionsSummary
            // 
            resources.ApplyResources(this.GroupBoxRestrictionsSummary, "GroupBoxRestrictionsSummary");
            this.GroupBoxRestrictionsSummary.Controls.Add(this.TableLayoutDocRestrictions);
            this.GroupBoxRestrictionsSummary.Name = "GroupBoxRestrictionsSummary";
            this.GroupBoxRestrictionsSummary.TabStop = false;
            // 
            // TableLayoutDocRestrictions
            // 
            resources.ApplyResources(this.TableLayoutDocRestrictions, "TableLayoutDocRestrictions");
            this.TableLayoutDocRestrictions.Controls.Add(this.LabelPrintingTitle, 0, 0);
            this.TableLayoutDocRestrictions.Controls.Add(this.TitleChangingTheDocumentTitle, 0, 1);
            this.TableLayoutDocRestrictions.Controls.Add(this.LabelDocumentAssemblyTitle, 0, 2);
            this.TableLayoutDocRestrictions.Controls.Add(this.LabelContentCopyingTitle, 0, 3);
            this.TableLayoutDocRestrictions.Controls.Add(this.LabelContentCopyingForAccessTitle, 0, 4);
            this.TableLayoutDocRestrictions.Controls.Add(this.LabelPageExtractionTitle, 0, 5);
            this.TableLayoutDocRestrictions.Controls.Add(this.LabelCommentingTitle, 0, 6);
            this.TableLayoutDocRestrictions.Controls.Add(this.LabelFillingOfFormFieldsTitle, 0, 7);
            this.TableLayoutDocRestrictions.Controls.Add(this.LabelSigningTitle, 0, 8);
            this.TableLayoutDocRestrictions.Controls.Add(this.LabelCreationOfTemplatePagesTitle, 0, 9);
            this.TableLayoutDocRestrictions.Controls.Add(this.LabelPrintingField, 1, 0);
            this.TableLayoutDocRestrictions.Controls.Add(this.LabelChangingTheDocumentField, 1, 1);
            this.TableLayoutDocRestrictions.Controls.Add(this.LabelDocumentAssemblyField, 1, 2);
            this.TableLayoutDocRestrictions.Controls.Add(this.LabelContentCopyingField, 1, 3);
            this.TableLayoutDocRestrictions.Controls.Add(this.LabelContentCopyingForAccessField, 1, 4);
            this.TableLayoutDocRestrictions.Controls.Add(this.LabelPageExtractionField, 1, 5);
            this.TableLayoutDocRestrictions.Controls.Add(this.LabelCommentingField, 1, 6);
            this.TableLayoutDocRestrictions.Controls.Add(this.LabelFillingOfFormFieldsField, 1, 7);
            this.TableLayoutDocRestrictions.Controls.Add(this.LabelSigningField, 1, 8);
            this.TableLayoutDocRestrictions.Controls.Add(this.LabelCreationOfTemplatePagesField, 1, 9);
            this.TableLayoutDocRestrictions.Name = "TableLayoutDocRestrictions";
            // 
            // LabelPrintingTitle
            // 
            resources.ApplyResources(this.LabelPrintingTitle, "LabelPrintingTitle");
            this.LabelPrintingTitle.Name = "LabelPrintingTitle";
            // 
            // TitleChangingTheDocumentTitle
            // 
            resources.ApplyResources(this.TitleChangingTheDocumentTitle, "TitleChangingTheDocumentTitle");
            this.TitleChangingTheDocumentTitle.Name = "TitleChangingTheDocumentTitle";
            // 
            // LabelDocumentAssemblyTitle
            // 
            resources.ApplyResources(this.LabelDocumentAssemblyTitle, "LabelDocumentAssemblyTitle");
            this.LabelDocumentAssemblyTitle.Name = "LabelDocumentAssemblyTitle";
            // 
            // LabelContentCopyingTitle
            // 
            resources.ApplyResources(this.LabelContentCopyingTitle, "LabelContentCopyingTitle");
            this.LabelContentCopyingTitle.Name = "LabelContentCopyingTitle";
            // 
            // LabelContentCopyingForAccessTitle
            // 
            resources.ApplyResources(this.LabelContentCopyingForAccessTitle, "LabelContentCopyingForAccessTitle");
            this.LabelContentCopyingForAccessTitle.Name = "LabelContentCopyingForAccessTitle";
            // 
            // LabelPageExtractionTitle
            // 
            resources.ApplyResources(this.LabelPageExtractionTitle, "LabelPageExtractionTitle");
            this.LabelPageExtractionTitle.Name = "LabelPageExtractionTitle";
            // 
            // LabelCommentingTitle
            // 
            resources.ApplyResources(this.LabelCommentingTitle, "LabelCommentingTitle");
            this.LabelCommentingTitle.Name = "LabelCommentingTitle";
            // 
            // LabelFillingOfFormFieldsTitle
            // 
            resources.ApplyResources(this.LabelFillingOfFormFieldsTitle, "LabelFillingOfFormFieldsTitle");
            this.LabelFillingOfFormFieldsTitle.Name = "LabelFillingOfFormFieldsTitle";
            // 
            // LabelSigningTitle
            // 
            resources.ApplyResources(this.LabelSigningTitle, "LabelSigningTitle");
            this.LabelSigningTitle.Name = "LabelSigningTitle";
            // 
            // LabelCreationOfTemplatePagesTitle
            // 
            resources.ApplyResources(this.LabelCreationOfTemplatePagesTitle, "LabelCreationOfTemplatePagesTitle");
            this.LabelCreationOfTemplatePagesTitle.Name = "LabelCreationOfTemplatePagesTitle";
            // 
            // LabelPrintingField
            // 
            resources.ApplyResources(this.LabelPrintingField, "LabelPrintingField");
            this.LabelPrintingField.Name = "LabelPrintingField";
            // 
            // LabelChangingTheDocumentField
            // 
            resources.ApplyResources(this.LabelChangingTheDocumentField, "LabelChangingTheDocumentField");
            this.LabelChangingTheDocumentField.Name = "LabelChangingTheDocumentField";
            // 
            // LabelDocumentAssemblyField
            // 
            resources.ApplyResources(this.LabelDocumentAssemblyField, "LabelDocumentAssemblyField");
            this.LabelDocumentAssemblyField.Name = "LabelDocumentAssemblyField";
            // 
            // LabelContentCopyingField
            // 
            resources.ApplyResources(this.LabelContentCopyingField, "LabelContentCopyingField");
            this.LabelContentCopyingField.Name = "LabelContentCopyingField";
            // 
            // LabelContentCopyingForAccessField
            // 
            resources.ApplyResources(this.LabelContentCopyingForAccessField, "LabelContentCopyingForAccessField");
            this.LabelContentCopyingForAccessField.Name = "LabelContentCopyingForAccessField";
            // 
            // LabelPageExtractionField
            // 
            resources.ApplyResources(this.LabelPageExtractionField, "LabelPageExtractionField");
            this.LabelPageExtractionField.Name = "LabelPageExtractionField";
            // 
            // LabelCommentingField
            // 
            resources.ApplyResources(this.LabelCommentingField, "LabelCommentingField");
            this.LabelCommentingField.Name = "LabelCommentingField";
            // 
            // LabelFillingOfFormFieldsField
            // 
            resources.ApplyResources(this.LabelFillingOfFormFieldsField, "LabelFillingOfFormFieldsField");
            this.LabelFillingOfFormFieldsField.Name = "LabelFillingOfFormFieldsField";
            // 
            // LabelSigningField
            // 
            resources.ApplyResources(this.LabelSigningField, "LabelSigningField");
            this.LabelSigningField.Name = "LabelSigningField";
            // 
            // LabelCreationOfTemplatePagesField
            // 
            resources.ApplyResources(this.LabelCreationOfTemplatePagesField, "LabelCreationOfTemplatePagesField");
            this.LabelCreationOfTemplatePagesField.Name = "LabelCreationOfTemplatePagesField";
            // 
            // TabFonts
            // 
            this.TabFonts.Controls.Add(this.GroupBoxFontsUsed);
            resources.ApplyResources(this.TabFonts, "TabFonts");
            this.TabFonts.Name = "TabFonts";
            this.TabFonts.UseVisualStyleBackColor = true;
            // 
            // GroupBoxFontsUsed
            // 
            resources.ApplyResources(this.GroupBoxFontsUsed, "GroupBoxFontsUsed");
            this.GroupBoxFontsUsed.Controls.Add(this.ListViewFontsUsed);
            this.GroupBoxFontsUsed.Name = "GroupBoxFontsUsed";
            this.GroupBoxFontsUsed.TabStop = false;
            // 
            // ListViewFontsUsed
            // 
            resources.ApplyResources(this.ListViewFontsUsed, "ListViewFontsUsed");
            this.ListViewFontsUsed.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnFontName,
            this.columnFontType,
            this.columnFontStatus});
            this.ListViewFontsUsed.Name = "ListViewFontsUsed";
            this.ListViewFontsUsed.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.ListViewFontsUsed.UseCompatibleStateImageBehavior = false;
            this.ListViewFontsUsed.View = System.Windows.Forms.View.Details;
            // 
            // columnFontName
            // 
            resources.ApplyResources(this.columnFontName, "columnFontName");
            // 
            // columnFontType
            // 
            resources.ApplyResources(this.columnFontType, "columnFontType");
            // 
            // columnFontStatus
            // 
            resources.ApplyResources(this.columnFontStatus, "columnFontStatus");
            // 
            // TabInitialView
            // 
            this.TabInitialView.Controls.Add(this.GroupBoxUserInterfaceOptions);
            this.TabInitialView.Controls.Add(this.GroupBoxWindowOptions);
            this.TabInitialView.Controls.Add(this.GroupBoxLayoutAndMagnification);
            resources.ApplyResources(this.TabInitialView, "TabInitialView");
            this.TabInitialView.Name = "TabInitialView";
            this.TabInitialView.UseVisualStyleBackColor = true;
            // 
            // GroupBoxUserInterfaceOptions
            // 
            resources.ApplyResources(this.GroupBoxUserInterfaceOptions, "GroupBoxUserInterfaceOptions");
            this.GroupBoxUserInterfaceOptions.Controls.Add(this.CheckBoxHideWindowControls);
            this.GroupBoxUserInterfaceOptions.Controls.Add(this.CheckBoxHideToolbars);
            this.GroupBoxUserInterfaceOptions.Controls.Add(this.CheckBoxHideMenubar);
            this.GroupBoxUserInterfaceOptions.Name = "GroupBoxUserInterfaceOptions";
            this.GroupBoxUserInterfaceOptions.TabStop = false;
            // 
            // CheckBoxHideWindowControls
            // 
            resources.ApplyResources(this.CheckBoxHideWindowControls, "CheckBoxHideWindowControls");
            this.CheckBoxHideWindowControls.Name = "CheckBoxHideWindowControls";
            this.CheckBoxHideWindowControls.UseVisualStyleBackColor = true;
            // 
            // CheckBoxHideToolbars
            // 
            resources.ApplyResources(this.CheckBoxHideToolbars, "CheckBoxHideToolbars");
            this.CheckBoxHideToolbars.Name = "CheckBoxHideToolbars";
            this.CheckBoxHideToolbars.UseVisualStyleBackColor = true;
            // 
            // CheckBoxHideMenubar
            // 
            resources.ApplyResources(this.CheckBoxHideMenubar, "CheckBoxHideMenubar");
            this.CheckBoxHideMenubar.Name = "CheckBoxHideMenubar";
            this.CheckBoxHideMenubar.UseVisualStyleBackColor = true;
            // 
            // GroupBoxWindowOptions
            // 
            resources.ApplyResources(this.GroupBoxWindowOptions, "GroupBoxWindowOptions");
            this.GroupBoxWindowOptions.Controls.Add(this.flowLayoutPanel1);
            this.GroupBoxWindowOptions.Controls.Add(this.CheckBoxFullScreen);
            this.GroupBoxWindowOptions.Controls.Add(this.CheckBoxCenterWindow);
            this.GroupBoxWindowOptions.Controls.Add(this.CheckBoxResizeWindow);
            this.GroupBoxWindowOptions.Name = "GroupBoxWindowOptions";
            this.GroupBoxWindowOptions.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.LabelShowTitle);
            this.flowLayoutPanel1.Controls.Add(this.ComboBoxShowTitle);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // LabelShowTitle
            // 
            resources.ApplyResources(this.LabelShowTitle, "LabelShowTitle");
            this.LabelShowTitle.Name = "LabelShowTitle";
            // 
            // ComboBoxShowTitle
            // 
            this.ComboBoxShowTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxShowTitle.FormattingEnabled = true;
            this.ComboBoxShowTitle.Items.AddRange(new object[] {
            global::DordeRo.Properties.Resources.FileName,
            global::DordeRo.Properties.Resources.DocumentTitle});
            resources.ApplyResources(this.ComboBoxShowTitle, "ComboBoxShowTitle");
            this.ComboBoxShowTitle.Name = "ComboBoxShowTitle";
            // 
            // CheckBoxFullScreen
            // 
            resources.ApplyResources(this.CheckBoxFullScreen, "CheckBoxFullScreen");
            this.CheckBoxFullScreen.Name = "CheckBoxFullScreen";
            this.CheckBoxFullScreen.UseVisualStyleBackColor = true;
            // 
            // CheckBoxCenterWindow
            // 
            resources.ApplyResources(this.CheckBoxCenterWindow, "CheckBoxCenterWindow");
            this.CheckBoxCenterWindow.Name = "CheckBoxCenterWindow";
            this.CheckBoxCenterWindow.UseVisualStyleBackColor = true;
            // 
            // CheckBoxResizeWindow
            // 
            resources.ApplyResources(this.CheckBoxResizeWindow, "CheckBoxResizeWindow");
            this.CheckBoxResizeWindow.Name = "CheckBoxResizeWindow";
            this.CheckBoxResizeWindow.UseVisualStyleBackColor = true;
            // 
            // GroupBoxLayoutAndMagnification
            // 
            resources.ApplyResources(this.GroupBoxLayoutAndMagnification, "GroupBoxLayoutAndMagnification");
            this.GroupBoxLayoutAndMagnification.Controls.Add(this.tableLayoutPanel1);
            this.GroupBoxLayoutAndMagnification.Name = "GroupBoxLayoutAndMagnification";
            this.GroupBoxLayoutAndMagnification.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.LabelNavigationTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.LabelPageCount, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.TextBoxPageOpen, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.ComboBoxNavigation, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.LabelPageLayout, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.LabelOpenToPage, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.ComboBoxMagnification, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.ComboBoxPageLayout, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.LabelMagnification, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // LabelNavigationTitle
            // 
            resources.ApplyResources(this.LabelNavigationTitle, "LabelNavigationTitle");
            this.LabelNavigationTitle.Name = "LabelNavigationTitle";
            // 
            // LabelPageCount
            // 
            resources.ApplyResources(this.LabelPageCount, "LabelPageCount");
            this.LabelPageCount.Name = "LabelPageCount";
            // 
            // TextBoxPageOpen
            // 
            resources.ApplyResources(this.TextBoxPageOpen, "TextBoxPageOpen");
            this.TextBoxPageOpen.Name = "TextBoxPageOpen";
            this.TextBoxPageOpen.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxPageOpen_Validating);
            // 
            // ComboBoxNavigation
            // 
            this.ComboBoxNavigation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxNavigation.FormattingEnabled = true;
            resources.ApplyResources(this.ComboBoxNavigation, "ComboBoxNavigation");
            this.ComboBoxNavigation.Name = "ComboBoxNavigation";
            // 
            // LabelPageLayout
            // 
            resources.ApplyResources(this.LabelPageLayout, "LabelPageLayout");
            this.LabelPageLayout.Name = "LabelPageLayout";
            // 
            // LabelOpenToPage
            // 
            resources.ApplyResources(this.LabelOpenToPage, "LabelOpenToPage");
            this.LabelOpenToPage.Name = "LabelOpenToPage";
            // 
            // ComboBoxMagnification
            // 
            this.ComboBoxMagnification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.ComboBoxMagnification.FormattingEnabled = true;
            resources.ApplyResources(this.ComboBoxMagnification, "ComboBoxMagnification");
            this.ComboBoxMagnification.Name = "ComboBoxMagnification";
            this.ComboBoxMagnification.Validating += new System.ComponentModel.CancelEventHandler(this.ComboBoxMagnification_Validating);
            // 
            // ComboBoxPageLayout
            // 
            this.ComboBoxPageLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPageLayout.FormattingEnabled = true;
            resources.ApplyResources(this.ComboBoxPageLayout, "ComboBoxPageLayout");
            this.ComboBoxPageLayout.Name = "ComboBoxPageLayout";
            // 
            // LabelMagnification
            // 
            resources.ApplyResources(this.LabelMagnification, "LabelMagnification");
            this.LabelMagnification.Name = "LabelMagnification";
            // 
            // ButtonOk
            // 
            resources.ApplyResources(this.ButtonOk, "ButtonOk");
            this.ButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOk.Name = "ButtonOk";
            this.ButtonOk.UseVisualStyleBackColor = true;
            this.ButtonOk.Click += new System.EventHandler(this.ButtonOk_Click);
            // 
            // ButtonCancel
            // 
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // PictureBoxAppLogo
            // 
            this.PictureBoxAppLogo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.PictureBoxAppLogo, "PictureBoxAppLogo");
            this.PictureBoxAppLogo.Name = "PictureBoxAppLogo";
            this.PictureBoxAppLogo.TabStop = false;
            // 
            // LabelCompliance
            // 
            resources.ApplyResources(this.LabelCompliance, "LabelCompliance");
            this.LabelCompliance.Name = "LabelCompliance";
            // 
            // CompliancePicture
            // 
            resources.ApplyResources(this.CompliancePicture, "CompliancePicture");
            this.CompliancePicture.Name = "CompliancePicture";
            this.TableLayoutAdvancedOptions.SetRowSpan(this.CompliancePicture, 2);
            this.CompliancePicture.TabStop = false;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.LabelCompliance);
            this.panel1.Name = "panel1";
            this.TableLayoutAdvancedOptions.SetRowSpan(this.panel1, 2);
            // 
            // DocumentPropertiesForm
            // 
            this.AcceptButton = this.ButtonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.CancelButton = this.ButtonCancel;
            this.Controls.Add(this.PictureBoxAppLogo);
            this.Controls.Add(this.TabDocumentProperties);
            this.Controls.Add(this.ButtonOk);
            this.Controls.Add(this.ButtonCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DocumentPropertiesForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DocumentPropertiesForm_Load);
            this.TabDocumentProperties.ResumeLayout(false);
            this.TabDescription.ResumeLayout(false);
            this.GroupBoxAdvanced.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.TableLayoutAdvancedOptions.ResumeLayout(false);
            this.TableLayoutAdvancedOptions.PerformLayout();
            this.TableLayoutPageSize.ResumeLayout(false);
            this.TableLayoutPageSize.PerformLayout();
            this.GroupBoxDescription.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.TableLayoutCreated.ResumeLayout(false);
            this.TableLayoutCreated.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.TableLayoutProperties.ResumeLayout(false);
            this.TableLayoutProperties.PerformLayout();
            this.TabSecurity.ResumeLayout(false);
            this.TabSecurity.PerformLayout();
            this.GroupBoxRestrictionsSummary.ResumeLayout(false);
            this.TableLayoutDocRestrictions.ResumeLayout(false);
            this.TableLayoutDocRestrictions.PerformLayout();
            this.TabFonts.ResumeLayout(false);
            this.GroupBoxFontsUsed.ResumeLayout(false);
            this.TabInitialView.ResumeLayout(false);
            this.GroupBoxUserInterfaceOptions.ResumeLayout(false);
            this.GroupBoxUserInterfaceOptions.PerformLayout();
            this.GroupBoxWindowOptions.ResumeLayout(false);
            this.GroupBoxWindowOptions.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.GroupBoxLayoutAndMagnification.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxAppLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompliancePicture)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Magnification text captured at the end of SetupFields; ComboBoxMagnification_Validating
        /// restores it on invalid input.
        /// </summary>
        private string originalMagnification;
        /// <summary>
        /// Page text captured at the end of SetupFields; TextBoxPageOpen_Validating restores it on
        /// invalid input.
        /// </summary>
        private string originalPage;
        private System.ComponentModel.IContainer components;
        private TabControl TabDocumentProperties;
        private TabPage TabDescription;
        private TabPage TabSecurity;
        private TabPage TabFonts;
        private TabPage TabInitialView;
        private Button ButtonOk;
        private Button ButtonCancel;
        private GroupBox GroupBoxAdvanced;
        private GroupBox GroupBoxDescription;
        private TableLayoutPanel TableLayoutAdvancedOptions;
        private Label LabelPDFProducerTitle;
        private Label LabelPDFVersion;
        private Label LabelLocationTitle;
        private Label LabelFileSizeTitle;
        private Label LabelPdfProducerField;
        private Label LabelPdfVersionField;
        private Label LabelFileSizeField;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel TableLayoutPageSize;
        private Label LabelPageSizeTitle;
        private Label LabelTaggedPDFTitle;
        private Label LabelPageSizeField;
        private Label LabelTaggedPDFField;
        private Label LabelNumberOfPagesTitle;
        private Label LabelFastWebViewTitle;
        private Label LabelNumberOfPagesField;
        private Label LabelFastWebViewField;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel TableLayoutCreated;
        private TableLayoutPanel tableLayoutPanel6;
        private TableLayoutPanel TableLayoutProperties;
        private Label LabelFileTitle;
        private Label LabelTitle;
        private Label LabelFileNameField;
        private Label LabelAuthorTitle;
        private Label LabelCreatedTitle;
        private Label LabelModifiedTitle;
        private Label LabelCreatorTitle;
        private Label LabelCreatedDateField;
        private Label LabelModifiedDateField;
        private Label LabelPdfCreatorField;
        private TextBox TextBoxKeywords;
        private Label LabelKeywords;
        private Label LabelSubject;
        private TextBox TextBoxSubject;
        private TextBox TextBoxAuthor;
        private TextBox TextBoxTitle;
        private LinkLabel LabelLocationField;
        private PictureBox PictureBoxAppLogo;
        private GroupBox GroupBoxUserInterfaceOptions;
        private CheckBox CheckBoxHideWindowControls;
        private CheckBox CheckBoxHideToolbars;
        private CheckBox CheckBoxHideMenubar;
        private GroupBox GroupBoxWindowOptions;
        /// <summary>
        /// Index 0 is the file-name entry and index 1 the document-title entry; both SetupFields
        /// and ButtonOk_Click depend on this order.
        /// </summary>
        private ComboBox ComboBoxShowTitle;
        private Label LabelShowTitle;
        private CheckBox CheckBoxFullScreen;
        private CheckBox CheckBoxCenterWindow;
        private CheckBox CheckBoxResizeWindow;
        private GroupBox GroupBoxLayoutAndMagnification;
        /// <summary>
        /// Its resource text holds a "&lt;count&gt;" placeholder that SetupFields replaces with the
        /// page count.
        /// </summary>
        private Label LabelPageCount;
        /// <summary>
        /// Editable drop-down: a typed value leaves SelectedIndex at -1 and is parsed from Text in
        /// ButtonOk_Click.
        /// </summary>
        private ComboBox ComboBoxMagnification;
        private ComboBox ComboBoxPageLayout;
        private ComboBox ComboBoxNavigation;
        private Label LabelOpenToPage;
        private Label LabelMagnification;
        private Label LabelPageLayout;
        private Label LabelNavigationTitle;
        /// <summary>
        /// Holds a one-based page number, checked against PageCount by its Validating handler.
        /// </summary>
        private TextBox TextBoxPageOpen;
        private GroupBox GroupBoxRestrictionsSummary;
        private TableLayoutPanel TableLayoutDocRestrictions;
        private Label LabelPrintingTitle;
        private Label TitleChangingTheDocumentTitle;
        private Label LabelDocumentAssemblyTitle;
        private Label LabelContentCopyingTitle;
        private Label LabelContentCopyingForAccessTitle;
        private Label LabelPageExtractionTitle;
        private Label LabelCommentingTitle;
        private Label LabelFillingOfFormFieldsTitle;
        private Label LabelSigningTitle;
        private Label LabelPrintingField;
        private Label LabelChangingTheDocumentField;
        private Label LabelDocumentAssemblyField;
        private Label LabelContentCopyingField;
        private Label LabelContentCopyingForAccessField;
        private Label LabelPageExtractionField;
        private Label LabelCommentingField;
        private Label LabelFillingOfFormFieldsField;
        private Label LabelSigningField;
        private Label LabelCreationOfTemplatePagesTitle;
        private Label LabelCreationOfTemplatePagesField;
        private Label LabelSpecifySecuritySettings;
        private Label LabelSecurityMethodField;
        private Label LabelSecurityMethodTitle;
        private Button ButtonChangeSecuritySettings;
        private Label LabelEncryptionLevelField;
        private Label LabelEncryptionLevelTitle;
        private GroupBox GroupBoxFontsUsed;
        /// <summary>
        /// Rebuilt on each SetupFields call, with one row per font: name, type and status.
        /// </summary>
        private ListView ListViewFontsUsed;
        private ColumnHeader columnFontName;
        private ColumnHeader columnFontType;
        private ColumnHeader columnFontStatus;
        private FlowLayoutPanel flowLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel1;
        private Label LabelCompliance;
        /// <summary>
        /// Shows the PDF/A badge, or no image when the model claims plain PDF.
        /// </summary>
        private PictureBox CompliancePicture;
        private Panel panel1;
        
    }
}
