/*
 * Shows a fixed dialog where the user reads and changes a Scanner's paper source, second-side
 * flip, page size, image type and DPI. The constructor builds the controls, fills them from the
 * scanner's supported and selected values while bDoingInit is true, and shows a device picture
 * cached per window title in a static dictionary. Image type, DPI and the flip box are written to
 * the scanner as soon as the user changes them. Paper source, flip and page size are written when
 * OK is clicked. Cancel only closes the dialog with DialogResult.Cancel, and earlier immediate
 * writes stay on the scanner.
 */
namespace DordeRo.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using DordeRo.Imaging;
    using DordeRo.Plumbing;
    using Image = System.Drawing.Image;

    internal class ScannerOptions : Form
    {
        /// <summary>
        /// True from the start of the constructor until its end. Every change handler checks it, so
        /// the SelectedIndex and Checked values set during setup neither write back to the scanner
        /// nor toggle the second-side controls.
        /// </summary>
        private bool bDoingInit;
        /// <summary>
        /// Shared by every instance and created on first use. It is keyed by the window title and
        /// can hold a null image, which is reused like any other entry.
        /// </summary>
        private static Dictionary<string, Image> scannerImages;
        private Scanner scanner;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox ComboBoxScanType;
        private System.Windows.Forms.Label LabeHandlingTitle;
        private System.Windows.Forms.Label LabelPageSizeTitle;
        private System.Windows.Forms.ComboBox ComboBoxPageSize;
        private System.Windows.Forms.Button ButtonOk;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.CheckBox CheckBoxSecondPage;
        private System.Windows.Forms.PictureBox PictureBoxPrinterIcon;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label labelScanSecondSide;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label labelImageFormat;
        private ComboBox comboBoxImageFormat;
        private Label labelDPI;
        private ComboBox comboBoxDPI;

        // ================================================================
        public ScannerOptions(string applicationTitle, DordeRo.Imaging.Scanner theScanner)
        {
            // When CynoLio.IMacroEngine is set, the form is attached to it before any controls
            // exist.
            if (CynoLio.IMacroEngine != null)
            {
                CynoLio.IMacroEngine.Attach(this);
            }

            // Set before InitializeComponent, because filling and selecting controls raises the
            // wired SelectedIndexChanged and CheckedChanged handlers.
            this.bDoingInit = true;
            this.scanner = theScanner;
            Logging.Instance.WriteLine("Starting ScannerOptions dialog for - " + applicationTitle + " = " + theScanner.Name);

            // Creates the controls and wires their handlers, so it must run before SetupControls
            // touches any combo box.
            this.InitializeComponent();

            // Closing by any path other than OK reports Cancel. ButtonOk_Click replaces this with
            // OK.
            this.DialogResult = DialogResult.Cancel;
            this.Text = applicationTitle + " - " + this.scanner.Name;
            this.SetupControls();

            {
                Image printerImage = null;
                // The key is the full title, for example "App - ScannerX". The same scanner under
                // another application title gets its own cache entry and its own extraction
                // attempt.
                string key = this.Text;

                if (scannerImages == null)
                {
                    scannerImages = new Dictionary<string, Image>();
                }

                if (scannerImages.ContainsKey(key))
                {
                    // if we already have an image - use it
                    printerImage = scannerImages[key];
                }
                else
                {
                    // The lookup first uses the title. If that yields nothing, it uses the
                    // "Default" entry.
                    printerImage = ScannerPng.ExtractPng(key);

                    if (printerImage == null)
                    {
                        printerImage = ScannerPng.ExtractPng("Default");
                    }

                    // Stored even when both lookups returned null, so later dialogs with this
                    // title skip extraction.
                    scannerImages[key] = printerImage;
                }

                // With no image found, the designer's Resources.device picture stays in place.
                if (printerImage != null)
                {
                    this.PictureBoxPrinterIcon.Image = printerImage;
                }
            }

            this.bDoingInit = false;
        }

        #region Private helper methods

        // ================================================================
        private void SetupControls()
        {
            // Set while bDoingInit is true, so CheckedChanged does not write the same value back.
            this.CheckBoxSecondPage.Checked = this.scanner.SelectedFeederFlip;

            // Setup the selections in the Page Handling combo box
            if (!this.scanner.FeederEnabled)
            {
                // Without a feeder, only the flatbed entry is offered, the combo is locked and the
                // second-side controls are hidden.
                this.ComboBoxScanType.Items.Add(Properties.Resources.ScannerTypeFlatbed);
                this.ComboBoxScanType.Enabled = false;

                this.CheckBoxSecondPage.Hide();
                this.flowLayoutPanel2.Hide();
            }
            else
            {
                // Items are added in the order Simplex, then Duplex if supported, then Flatbed.
                // The index search below relies on the text, not on this order.
                if (this.scanner.DuplexType == ScannerDuplexTypes.None)
                {
                    this.ComboBoxScanType.Items.Add(Properties.Resources.ScannerTypeSimplex);
                    this.ComboBoxScanType.Items.Add(Properties.Resources.ScannerTypeFlatbed);
                }
                else
                {
                    this.ComboBoxScanType.Items.Add(Properties.Resources.ScannerTypeSimplex);
                    this.ComboBoxScanType.Items.Add(Properties.Resources.ScannerTypeDuplex);
                    this.ComboBoxScanType.Items.Add(Properties.Resources.ScannerTypeFlatbed);
                }
            }

            // Stays empty for any other PaperSource value. No item matches then, and index 0 is
            // chosen.
            string selection = string.Empty;
            // Second-side visibility follows the stored source: it is shown only for simplex
            // feeding.
            switch (this.scanner.SelectedPaperSource)
            {
                case PaperSource.FeederDuplex:
                    selection = Properties.Resources.ScannerTypeDuplex;
                    this.CheckBoxSecondPage.Hide();
                    this.flowLayoutPanel2.Hide();
                    break;

                case PaperSource.FeederSimplex:
                    selection = Properties.Resources.ScannerTypeSimplex;
                    this.CheckBoxSecondPage.Show();
                    this.flowLayoutPanel2.Show();
                    break;

                case PaperSource.Flatbed:
                    selection = Properties.Resources.ScannerTypeFlatbed;
                    this.CheckBoxSecondPage.Hide();
                    this.flowLayoutPanel2.Hide();
                    break;
            }

            // A linear search for the item whose text equals the selection. For example, if the
            // stored source is FeederDuplex on a scanner without duplex, "Duplex" is not listed,
            // so index 0 (Simplex) is selected.
            int selectionIndex = 0;
            bool bFound = false;
            foreach (string item in this.ComboBoxScanType.Items)
            {
                if (item.CompareTo(selection) == 0)
                {
                    bFound = true;
                    break;
                }

                ++selectionIndex;
            }

            if (bFound == true)
            {
                this.ComboBoxScanType.SelectedIndex = selectionIndex;
            }
            else
            {
                this.ComboBoxScanType.SelectedIndex = 0;
            }

            // Setup the selections in the Page Size combo box
            this.SetupPaperSize();

            // Setup the Image format and DPI
            bool bFoundImageFormatSelection = false;
            // Formats are added in the order Color, Grayscale, Mono, and only if supported. The
            // index returned by Add marks the stored choice.
            if (this.scanner.SupportedImageTypes.Contains(ImageType.Color))
            {
                int index = this.comboBoxImageFormat.Items.Add(Properties.Resources.ScannerOptions_ImageType_Color);
                if (this.scanner.SelectedImageType == ImageType.Color)
                {
                    this.comboBoxImageFormat.SelectedIndex = index;
                    bFoundImageFormatSelection = true;
                }
            }

            if (this.scanner.SupportedImageTypes.Contains(ImageType.Grayscale))
            {
                int index = this.comboBoxImageFormat.Items.Add(Properties.Resources.ScannerOptions_ImageType_Grayscale);
                if (this.scanner.SelectedImageType == ImageType.Grayscale)
                {
                    this.comboBoxImageFormat.SelectedIndex = index;
                    bFoundImageFormatSelection = true;
                }
            }

            if (this.scanner.SupportedImageTypes.Contains(ImageType.Monochrome))
            {
                int index = this.comboBoxImageFormat.Items.Add(Properties.Resources.ScannerOptions_ImageType_Mono);
                if (this.scanner.SelectedImageType == ImageType.Monochrome)
                {
                    this.comboBoxImageFormat.SelectedIndex = index;
                    bFoundImageFormatSelection = true;
                }
            }

            // If the stored type is unsupported, the first listed format is used. With no
            // supported types, the combo stays empty and unselected.
            if (!bFoundImageFormatSelection && this.comboBoxImageFormat.Items.Count > 0)
            {
                this.comboBoxImageFormat.SelectedIndex = 0;
            }

            // DPI is in numeric easy
            foreach (int dpi in this.scanner.SupportedDPI)
            {
                // Each supported DPI is shown as decimal text, for example 600 as "600". The
                // selection and the change handler both match on this text.
                ushort val = (ushort)dpi;
                this.comboBoxDPI.Items.Add(val.ToString());
            }

            // Setup the DPI selection
            if (this.scanner.SelectedDPI == 0)
            {
                // A stored DPI of 0 counts as unset and becomes 300. If "300" is not listed,
                // IndexOf returns -1 and no item is selected, but the scanner still receives 300.
                ushort val = 300;
                this.comboBoxDPI.SelectedIndex = this.comboBoxDPI.Items.IndexOf(val.ToString());
                this.scanner.SelectedDPI = 300;
            }
            else
            {
                // Matched by text. For example, a stored 600 selects "600". A value that is not
                // listed falls back to 300 in the same way as the unset case.
                int dpi_index = this.comboBoxDPI.Items.IndexOf(this.scanner.SelectedDPI.ToString());
                if (dpi_index != -1)
                {
                    this.comboBoxDPI.SelectedIndex = dpi_index;
                }
                else
                {
                    dpi_index = this.comboBoxDPI.Items.IndexOf("300");
                    this.comboBoxDPI.SelectedIndex = dpi_index;
                    this.scanner.SelectedDPI = 300;
                }
            }
        }

        // ================================================================
        private void SetupPaperSize()
        {
            // Clearing first means a repeated call rebuilds the list rather than appending
            // duplicates.
            this.ComboBoxPageSize.Items.Clear();
            bool bFoundSelection = false;

            // Sizes are listed in the order Letter, A4, Legal, and only if supported. The stored
            // size is selected by the index returned from Add.
            if (this.scanner.SupportedPaperSizes.Contains(PaperSize.Letter))
            {
                int selection = this.ComboBoxPageSize.Items.Add(Properties.Resources.ScannerPageSizeLetter);
                if (this.scanner.SelectedPaperSize == PaperSize.Letter)
                {
                    this.ComboBoxPageSize.SelectedIndex = selection;
                    bFoundSelection = true;
                }
            }

            if (this.scanner.SupportedPaperSizes.Contains(PaperSize.A4))
            {
                int selection = this.ComboBoxPageSize.Items.Add(Properties.Resources.ScannerPageSizeA4);
                if (this.scanner.SelectedPaperSize == PaperSize.A4)
                {
                    this.ComboBoxPageSize.SelectedIndex = selection;
                    bFoundSelection = true;
                }
            }

            if (this.scanner.SupportedPaperSizes.Contains(PaperSize.Legal))
            {
                int selection = this.ComboBoxPageSize.Items.Add(Properties.Resources.ScannerPageSizeLegal);
                if (this.scanner.SelectedPaperSize == PaperSize.Legal)
                {
                    this.ComboBoxPageSize.SelectedIndex = selection;
                    bFoundSelection = true;
                }
            }

            if (!bFoundSelection && this.ComboBoxPageSize.Items.Count > 0)
            {
                // The stored selection is invalid for this scanner - just use the first one
                this.ComboBoxPageSize.SelectedIndex = 0;
            }
        }
        #endregion

        #region Other Event Handler Methods

        // ================================================================
        private void ButtonOk_Click(object sender, EventArgs e)
        {
            // Set before the write-back so the caller sees OK once the dialog closes.
            this.DialogResult = DialogResult.OK;

            // Save the option settings
            if ((string)this.ComboBoxScanType.Items[this.ComboBoxScanType.SelectedIndex] == Properties.Resources.ScannerTypeSimplex)
            {
                // The displayed text decides the source. Simplex and Duplex map to feeder modes,
                // and anything else, including the lone flatbed entry, maps to Flatbed.
                this.scanner.SelectedPaperSource = PaperSource.FeederSimplex;
            }
            else if ((string)this.ComboBoxScanType.Items[this.ComboBoxScanType.SelectedIndex] == Properties.Resources.ScannerTypeDuplex)
            {
                this.scanner.SelectedPaperSource = PaperSource.FeederDuplex;
            }
            else
            {
                this.scanner.SelectedPaperSource = PaperSource.Flatbed;
            }

            // Written again here even though CheckedChanged already stores each change.
            this.scanner.SelectedFeederFlip = this.CheckBoxSecondPage.Checked;

            if ((string)this.ComboBoxPageSize.Items[this.ComboBoxPageSize.SelectedIndex] == Properties.Resources.ScannerPageSizeLetter)
            {
                // Letter and Legal are matched by text, and any other text is stored as A4.
                this.scanner.SelectedPaperSize = PaperSize.Letter;
            }
            else if ((string)this.ComboBoxPageSize.Items[this.ComboBoxPageSize.SelectedIndex] == Properties.Resources.ScannerPageSizeLegal)
            {
                this.scanner.SelectedPaperSize = PaperSize.Legal;
            }
            else
            {
                this.scanner.SelectedPaperSize = PaperSize.A4;
            }

            this.Close();
        }
        #endregion

        #region Windows Forms designer methods

        // ================================================================
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Also reached through Esc, because the designer makes this the form's CancelButton.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        // ================================================================
        private void ComboBoxScanType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the second-side controls' visibility changes here. The paper source is stored
            // in ButtonOk_Click.
            if (!this.bDoingInit)
            {
                if ((string)this.ComboBoxScanType.Items[this.ComboBoxScanType.SelectedIndex] == Properties.Resources.ScannerTypeSimplex)
                {
                    this.CheckBoxSecondPage.Show();
                    this.flowLayoutPanel2.Show();
                }
                else
                {
                    this.CheckBoxSecondPage.Hide();
                    this.flowLayoutPanel2.Hide();
                }
            }
        }

        // ================================================================
        private void CheckBoxSecondPage_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.bDoingInit)
            {
                // Written immediately, unlike the paper source and page size.
                this.scanner.SelectedFeederFlip = this.CheckBoxSecondPage.Checked;
            }
        }

        #endregion

        // ================================================================
        private void comboBoxImageFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.bDoingInit)
            {
                // Color and Grayscale are matched by text, and any other entry is stored as
                // Monochrome.
                if ((string)this.comboBoxImageFormat.Items[this.comboBoxImageFormat.SelectedIndex] == Properties.Resources.ScannerOptions_ImageType_Color)
                {
                    this.scanner.SelectedImageType = ImageType.Color;
                }
                else if ((string)this.comboBoxImageFormat.Items[this.comboBoxImageFormat.SelectedIndex] == Properties.Resources.ScannerOptions_ImageType_Grayscale)
                {
                    this.scanner.SelectedImageType = ImageType.Grayscale;
                }
                else
                {
                    this.scanner.SelectedImageType = ImageType.Monochrome;
                }
            }
        }

        // ================================================================
        private void comboBoxDPI_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.bDoingInit)
            {
                // The item text is parsed back to a number, for example "600" becomes 600.
                ushort val = Convert.ToUInt16(this.comboBoxDPI.Items[this.comboBoxDPI.SelectedIndex]);
                this.scanner.SelectedDPI = val;
            }
        }

        #region Component Designer generated code

        // ================================================================
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not when disposing is false.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        // ================================================================
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScannerOptions));
            this.ComboBoxScanType = new System.Windows.Forms.ComboBox();
            this.LabeHandlingTitle = new System.Windows.Forms.Label();
            this.LabelPageSizeTitle = new System.Windows.Forms.Label();
            this.ComboBoxPageSize = new System.Windows.Forms.ComboBox();
            this.ButtonOk = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.CheckBoxSecondPage = new System.Windows.Forms.CheckBox();
            this.PictureBoxPrinterIcon = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelScanSecondSide = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelImageFormat = new System.Windows.Forms.Label();
            this.comboBoxImageFormat = new System.Windows.Forms.ComboBox();
            this.labelDPI = new System.Windows.Forms.Label();
            this.comboBoxDPI = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPrinterIcon)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ComboBoxScanType
            // 
            this.ComboBoxScanType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxScanType.FormattingEnabled = true;
            resources.ApplyResources(this.ComboBoxScanType, "ComboBoxScanType");
            this.ComboBoxScanType.Name = "ComboBoxScanType";
            this.ComboBoxScanType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxScanType_SelectedIndexChanged);
            // 
            // LabeHandlingTitle
            // 
            resources.ApplyResources(this.LabeHandlingTitle, "LabeHandlingTitle");
            this.LabeHandlingTitle.Name = "LabeHandlingTitle";
            // 
            // LabelPageSizeTitle
            // 
            resources.ApplyResources(this.LabelPageSizeTitle, "LabelPageSizeTitle");
            this.LabelPageSizeTitle.Name = "LabelPageSizeTitle";
            // 
            // ComboBoxPageSize
            // 
            this.ComboBoxPageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxPageSize.FormattingEnabled = true;
            resources.ApplyResources(this.ComboBoxPageSize, "ComboBoxPageSize");
            this.ComboBoxPageSize.Name = "ComboBoxPageSize";
            // 
            // ButtonOk
            // 
            resources.ApplyResources(this.ButtonOk, "ButtonOk");
            this.ButtonOk.Name = "ButtonOk";
            this.ButtonOk.UseVisualStyleBackColor = true;
            this.ButtonOk.Click += new System.EventHandler(this.ButtonOk_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // CheckBoxSecondPage
            // 
            resources.ApplyResources(this.CheckBoxSecondPage, "CheckBoxSecondPage");
            this.CheckBoxSecondPage.Name = "CheckBoxSecondPage";
            this.CheckBoxSecondPage.UseVisualStyleBackColor = true;
            this.CheckBoxSecondPage.CheckedChanged += new System.EventHandler(this.CheckBoxSecondPage_CheckedChanged);
            // 
            // PictureBoxPrinterIcon
            // 
            this.PictureBoxPrinterIcon.Image = global::DordeRo.Properties.Resources.device;
            resources.ApplyResources(this.PictureBoxPrinterIcon, "PictureBoxPrinterIcon");
            this.PictureBoxPrinterIcon.Name = "PictureBoxPrinterIcon";
            this.PictureBoxPrinterIcon.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.ButtonCancel);
            this.flowLayoutPanel1.Controls.Add(this.ButtonOk);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // labelScanSecondSide
            // 
            resources.ApplyResources(this.labelScanSecondSide, "labelScanSecondSide");
            this.labelScanSecondSide.Name = "labelScanSecondSide";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.labelScanSecondSide);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // labelImageFormat
            // 
            resources.ApplyResources(this.labelImageFormat, "labelImageFormat");
            this.labelImageFormat.Name = "labelImageFormat";
            // 
            // comboBoxImageFormat
            // 
            this.comboBoxImageFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxImageFormat.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxImageFormat, "comboBoxImageFormat");
            this.comboBoxImageFormat.Name = "comboBoxImageFormat";
            this.comboBoxImageFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxImageFormat_SelectedIndexChanged);
            // 
            // labelDPI
            // 
            resources.ApplyResources(this.labelDPI, "labelDPI");
            this.labelDPI.Name = "labelDPI";
            // 
            // comboBoxDPI
            // 
            this.comboBoxDPI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDPI.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxDPI, "comboBoxDPI");
            this.comboBoxDPI.Name = "comboBoxDPI";
            this.comboBoxDPI.SelectedIndexChanged += new System.EventHandler(this.comboBoxDPI_SelectedIndexChanged);
            // 
            // ScannerOptions
            // 
            this.AcceptButton = this.ButtonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonCancel;
            this.Controls.Add(this.comboBoxDPI);
            this.Controls.Add(this.labelDPI);
            this.Controls.Add(this.comboBoxImageFormat);
            this.Controls.Add(this.labelImageFormat);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.PictureBoxPrinterIcon);
            this.Controls.Add(this.CheckBoxSecondPage);
            this.Controls.Add(this.ComboBoxPageSize);
            this.Controls.Add(this.LabelPageSizeTitle);
            this.Controls.Add(this.LabeHandlingTitle);
            this.Controls.Add(this.ComboBoxScanType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScannerOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPrinterIcon)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
