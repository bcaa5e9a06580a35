/*
 * Shows a message box built as a form. The static Show fills a new box and calls Execute, which
 * checks the button and icon choices, lays out the buttons, picks an icon and sound, and shows the
 * form modal to OwnerForm. The constructor hides the optional checkbox and shrinks the form by its
 * height; Execute restores both only when CheckBoxText is set, and CheckBoxChecked reports the box
 * afterwards. Buttons fill from the right: ButtonFour is always used, ButtonThree is added for
 * two-button layouts, and ButtonTwo for three-button layouts. Each click handler sets DialogResult
 * and closes the form, and that value is what Execute returns.
 */
namespace DordeRo.Forms {

    using DordeRo.Plumbing;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>Solid message box.</summary>
    public class SolidMessageBox : System.Windows.Forms.Form {

        /// <summary>Components.</summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button ButtonThree;
        /// <summary>
        /// Always visible. It holds the last choice of each layout (OK, Cancel, No or Ignore), and
        /// the designer gives it DialogResult.Cancel.
        /// </summary>
        private System.Windows.Forms.Button ButtonFour;
        private System.Windows.Forms.Label LabelMessage;
        private System.Windows.Forms.PictureBox PictureBoxIcon;
        private System.Windows.Forms.Button ButtonTwo;
        private System.Windows.Forms.Button ButtonOne;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Optional checkbox under the message, hidden unless CheckBoxText is set before Execute.
        /// </summary>
        private CheckBox CheckBoxAllFiles;

        ///<summary>Solid message box.</summary>
        ///<param name="ownerform">Owner Form</param>
        public SolidMessageBox(Form ownerform) : this() {
            // Set after the default constructor has run, so the box is already attached and its
            // controls are built.
            this.OwnerForm = ownerform;
        }

        /// <summary>Solid message box.</summary>
        public SolidMessageBox() {
            // The box is attached to the macro engine before its controls are created.
            if (CynoLio.IMacroEngine != null) {
                CynoLio.IMacroEngine.Attach(this);
            }
            InitializeComponent();
            CheckBoxAllFiles.Visible = false;
            // The form is designed with the checkbox showing, so its height is taken off here and
            // Execute adds the same height back. For example, a 200 px form with a 20 px checkbox
            // becomes 180 px, then returns to 200 px when CheckBoxText is set.
            this.Size = new Size(this.Size.Width, this.Size.Height - CheckBoxAllFiles.Height);
        }

        ///<summary>Gets or sets the Content.</summary>
        public string Content { get; set; }

        ///<summary>Gets or sets the Buttons.</summary>
        public MessageBoxButtons Buttons { get; set; }

        ///<summary>Gets or sets the MessageIcon.</summary>
        public MessageBoxIcon MessageIcon { get; set; }

        ///<summary>Gets or sets the OwnerForm.</summary>
        public Form OwnerForm { get; set; }

        ///<summary>Gets or sets the CheckBoxText.</summary>
        public string CheckBoxText { get; set; }

        ///<summary>Gets the CheckBoxChecked state.</summary>
        public bool CheckBoxChecked { get { return !string.IsNullOrEmpty(this.CheckBoxText) && CheckBoxAllFiles.Checked; } }

        /// <summary>Show the message box.</summary>
        public new static DialogResult Show(Form owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            // A new box for each call, so the handlers and size changes made by Execute affect
            // only this showing.
            SolidMessageBox MB = new SolidMessageBox();
            MB.OwnerForm = owner;
            MB.Content = text;
            MB.Text = caption;
            MB.Buttons = buttons;
            MB.MessageIcon = icon;
            // With no owner the box is made top-most; this is the one case in which Execute
            // accepts a null OwnerForm.
            if (owner == null) {
                MB.TopMost = true;
            }

            return MB.Execute();
        }

        ///<summary>Shows the solid message box.</summary>
        internal static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
            // The owner is cast to Form. Null passes through and leads to a top-most box, while a
            // window that is not a Form throws InvalidCastException.
            return Show((Form)owner, text, caption, buttons, icon);
        }

        /// <summary>Execute the message box.</summary>
        public DialogResult Execute() {
            // throw if button values not supported
            switch (this.Buttons) {
                // Every supported layout is listed, so an unsupported value throws before the form
                // is changed.
                case MessageBoxButtons.AbortRetryIgnore:
                case MessageBoxButtons.OK:
                case MessageBoxButtons.OKCancel:
                case MessageBoxButtons.RetryCancel:
                case MessageBoxButtons.YesNo:
                case MessageBoxButtons.YesNoCancel:
                    break;
                default:
                    throw new NotImplementedException();
            }

            // throw if null owner form
            if (this.OwnerForm == null && !this.TopMost) {
                // The box is shown modal to OwnerForm, so it must be set before Execute unless the
                // box is top-most.
                throw new InvalidOperationException();
            }

            // showing the checkbox if text is present.
            if (!string.IsNullOrEmpty(CheckBoxText)) {
                // Undoes the constructor's shrink before the checkbox is shown.
                this.Size = new Size(this.Size.Width, this.Size.Height + CheckBoxAllFiles.Height);
                CheckBoxAllFiles.Visible = true;
                CheckBoxAllFiles.Text = CheckBoxText;
            }

            // set up display and behavior for buttons.
            this.LabelMessage.Text = Content;
            // Only ButtonFour starts visible. ButtonOne stays hidden in every layout, and the
            // cases below reveal ButtonThree and ButtonTwo as needed.
            this.ButtonOne.Visible = false;
            this.ButtonTwo.Visible = false;
            this.ButtonThree.Visible = false;
            switch (this.Buttons) {
                case MessageBoxButtons.OK:
                    // Single button: Enter triggers OK, and this layout sets no CancelButton.
                    this.ButtonFour.Text = DordeRo.Properties.Resources.MessageBoxOK;
                    this.ButtonFour.Name = "ButtonOK";
                    this.ButtonFour.Click += new EventHandler(this.ButtonOK_Click);
                    this.AcceptButton = this.ButtonFour;
                    break;

                case MessageBoxButtons.YesNoCancel:
                    this.ButtonTwo.Visible = true;
                    this.ButtonThree.Visible = true;
                    this.ButtonTwo.Text = DordeRo.Properties.Resources.MessageBoxYes;
                    this.ButtonTwo.Name = "ButtonYes";
                    this.ButtonTwo.Click += new EventHandler(this.ButtonYes_Click);
                    this.ButtonThree.Text = DordeRo.Properties.Resources.MessageBoxNo;
                    this.ButtonThree.Name = "ButtonNo";
                    this.ButtonThree.Click += new EventHandler(this.ButtonNo_Click);
                    this.ButtonFour.Text = DordeRo.Properties.Resources.MessageBoxCancel;
                    this.ButtonFour.Name = "ButtonCancel";
                    this.ButtonFour.Click += new EventHandler(this.ButtonCancel_Click);
                    // Enter selects Yes; Escape selects ButtonFour, which is Cancel here.
                    this.AcceptButton = this.ButtonTwo;
                    this.CancelButton = this.ButtonFour;
                    break;

                case MessageBoxButtons.AbortRetryIgnore:
                    this.ButtonTwo.Visible = true;
                    this.ButtonThree.Visible = true;
                    this.ButtonTwo.Text = DordeRo.Properties.Resources.MessageBoxAbort;
                    this.ButtonTwo.Name = "ButtonAbort";
                    this.ButtonTwo.Click += new EventHandler(this.ButtonAbort_Click);
                    this.ButtonThree.Text = DordeRo.Properties.Resources.MessageBoxRetry;
                    this.ButtonThree.Name = "ButtonRetry";
                    this.ButtonThree.Click += new EventHandler(this.ButtonRetry_Click);
                    this.ButtonFour.Text = DordeRo.Properties.Resources.MessageBoxIgnore;
                    this.ButtonFour.Name = "ButtonIgnore";
                    this.ButtonFour.Click += new EventHandler(this.ButtonIgnore_Click);
                    // Enter selects Retry and Escape selects Ignore.
                    this.AcceptButton = this.ButtonThree;
                    this.CancelButton = this.ButtonFour;
                    break;

                case MessageBoxButtons.YesNo:
                    this.ButtonThree.Visible = true;
                    this.ButtonThree.Text = DordeRo.Properties.Resources.MessageBoxYes;
                    this.ButtonThree.Name = "ButtonYes";
                    this.ButtonThree.Click += new EventHandler(this.ButtonYes_Click);
                    this.ButtonFour.Text = DordeRo.Properties.Resources.MessageBoxNo;
                    this.ButtonFour.Name = "ButtonNo";
                    this.ButtonFour.Click += new EventHandler(this.ButtonNo_Click);
                    this.AcceptButton = this.ButtonThree;
                    this.CancelButton = this.ButtonFour;
                    break;

                case MessageBoxButtons.RetryCancel:
                    this.ButtonThree.Visible = true;
                    this.ButtonThree.Text = DordeRo.Properties.Resources.MessageBoxRetry;
                    this.ButtonThree.Name = "ButtonRetry";
                    this.ButtonThree.Click += new EventHandler(this.ButtonRetry_Click);
                    this.ButtonFour.Text = DordeRo.Properties.Resources.MessageBoxCancel;
                    this.ButtonFour.Name = "ButtonCancel";
                    this.ButtonFour.Click += new EventHandler(this.ButtonCancel_Click);
                    this.AcceptButton = this.ButtonThree;
                    this.CancelButton = this.ButtonFour;
                    break;

                case MessageBoxButtons.OKCancel:
                    this.ButtonThree.Visible = true;
                    this.ButtonThree.Text = DordeRo.Properties.Resources.MessageBoxOK;
                    this.ButtonThree.Name = "ButtonOK";
                    this.ButtonThree.Click += new EventHandler(this.ButtonOK_Click);
                    this.ButtonFour.Text = DordeRo.Properties.Resources.MessageBoxCancel;
                    this.ButtonFour.Name = "ButtonCancel";
                    this.ButtonFour.Click += new EventHandler(this.ButtonCancel_Click);
                    this.AcceptButton = this.ButtonThree;
                    this.CancelButton = this.ButtonFour;
                    break;
            }

            // set up display and behavior for message box meaning.
            switch (this.MessageIcon) {
                // Each icon case sets an image and plays the matching system sound only when no
                // macro engine is present. Information, Warning, Error and Stop share values with
                // Asterisk, Exclamation, Hand and Hand, so a caller passing Error gets the stop
                // image.
                case MessageBoxIcon.Asterisk:
                    this.PictureBoxIcon.Image = DordeRo.Properties.Resources.info;
                    if (CynoLio.IMacroEngine == null) {
                        System.Media.SystemSounds.Asterisk.Play();
                    }
                    break;

                case MessageBoxIcon.Exclamation:
                    this.PictureBoxIcon.Image = DordeRo.Properties.Resources.warning;
                    if (CynoLio.IMacroEngine == null) {
                        System.Media.SystemSounds.Exclamation.Play();
                    }
                    break;

                case MessageBoxIcon.Question:
                    this.PictureBoxIcon.Image = DordeRo.Properties.Resources.help;
                    if (CynoLio.IMacroEngine == null) {
                        System.Media.SystemSounds.Question.Play();
                    }
                    break;

                case MessageBoxIcon.Hand:
                    this.PictureBoxIcon.Image = DordeRo.Properties.Resources.stop;
                    if (CynoLio.IMacroEngine == null) {
                        System.Media.SystemSounds.Hand.Play();
                    }
                    break;

                case MessageBoxIcon.None:
                    // No icon: the picture is hidden and a plain beep is used.
                    this.PictureBoxIcon.Visible = false;
                    if (CynoLio.IMacroEngine == null) {
                        System.Media.SystemSounds.Beep.Play();
                    }
                    break;
                // Every named MessageBoxIcon value falls into one of the cases above, so only a
                // cast from another number reaches this throw.
                default:
                    throw new NotImplementedException();
            }

            // finally, display the form and return the result.
            return this.ShowDialog(this.OwnerForm);
        }

        // — button handlers.
        private void ButtonOK_Click(object sender, EventArgs e) {
            // The DialogResult set here is what ShowDialog, and so Execute, returns.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ButtonYes_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void ButtonNo_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.No;
            Close();
        }

        private void ButtonRetry_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Retry;
            Close();
        }

        private void ButtonIgnore_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Ignore;
            Close();
        }

        private void ButtonAbort_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Abort;
            Close();
        }

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing) {
            // Designer-created components are released only on an explicit dispose.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        ///<summary>Requried method.</summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolidMessageBox));
            this.ButtonThree = new System.Windows.Forms.Button();
            this.ButtonFour = new System.Windows.Forms.Button();
            this.LabelMessage = new System.Windows.Forms.Label();
            this.PictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.ButtonTwo = new System.Windows.Forms.Button();
            this.ButtonOne = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.CheckBoxAllFiles = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxIcon)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonThree
            // 
            resources.ApplyResources(this.ButtonThree, "ButtonThree");
            this.ButtonThree.Name = "ButtonThree";
            this.ButtonThree.UseVisualStyleBackColor = true;
            // 
            // ButtonFour
            // 
            resources.ApplyResources(this.ButtonFour, "ButtonFour");
            this.ButtonFour.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonFour.Name = "ButtonFour";
            this.ButtonFour.UseVisualStyleBackColor = true;
            // 
            // LabelMessage
            // 
            this.LabelMessage.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.LabelMessage, "LabelMessage");
            this.LabelMessage.Name = "LabelMessage";
            this.tableLayoutPanel1.SetRowSpan(this.LabelMessage, 3);
            // 
            // PictureBoxIcon
            // 
            resources.ApplyResources(this.PictureBoxIcon, "PictureBoxIcon");
            this.PictureBoxIcon.Name = "PictureBoxIcon";
            this.PictureBoxIcon.TabStop = false;
            // 
            // ButtonTwo
            // 
            resources.ApplyResources(this.ButtonTwo, "ButtonTwo");
            this.ButtonTwo.Name = "ButtonTwo";
            this.ButtonTwo.UseVisualStyleBackColor = true;
            // 
            // ButtonOne
            // 
            resources.ApplyResources(this.ButtonOne, "ButtonOne");
            this.ButtonOne.Name = "ButtonOne";
            this.ButtonOne.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.Controls.Add(this.PictureBoxIcon, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.LabelMessage, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // CheckBoxAllFiles
            // 
            resources.ApplyResources(this.CheckBoxAllFiles, "CheckBoxAllFiles");
            this.CheckBoxAllFiles.Name = "CheckBoxAllFiles";
            this.CheckBoxAllFiles.UseVisualStyleBackColor = true;
            // 
            // SolidMessageBox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CheckBoxAllFiles);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.ButtonOne);
            this.Controls.Add(this.ButtonTwo);
            this.Controls.Add(this.ButtonFour);
            this.Controls.Add(this.ButtonThree);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SolidMessageBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxIcon)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
