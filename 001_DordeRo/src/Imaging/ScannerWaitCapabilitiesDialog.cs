/*
 * A modal wait dialog that shows a marquee progress bar while a BackgroundWorker, started from the
 * constructor, loads the scanner's capabilities. When the work ends, the dialog closes itself with
 * OK if the scanner's caps were filled in, or Cancel if they are still null. The Cancel button
 * also closes it with Cancel.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DordeRo.Imaging
{
    class ScannerWaitCapabilitiesDialog : Form
    {
        private Scanner scanner = null;

        private IContainer components = null;
        private Button ButtonCancel;
        private ProgressBar ProgressBarComms;
        private Label LabelRetrieve;
        private BackgroundWorker backgroundWorker1;

        /// <summary>
        /// Create the waiting for capabilities dialog
        /// </summary>
        public ScannerWaitCapabilitiesDialog(Scanner currentScanner)
        {
            InitializeComponent();
            scanner = currentScanner;
            // The label's resource text is used as a format string, with the scanner name as
            // argument 0.
            LabelRetrieve.Text = string.Format(LabelRetrieve.Text, scanner.Name);
            backgroundWorker1.RunWorkerAsync(scanner);
        }

        /// <summary>
        /// Load the scanner capabilities in the background
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            (e.Argument as Scanner).LoadCapabilities();
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // RunWorkerCompleted is raised on the thread that started the worker, so this handler
            // can set DialogResult and close the form.
            if (scanner.caps == null)
            {
                DialogResult = DialogResult.Cancel;
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ScannerWaitCapabilitiesDialog));
            this.ButtonCancel = new Button();
            this.ProgressBarComms = new ProgressBar();
            this.LabelRetrieve = new Label();
            this.backgroundWorker1 = new BackgroundWorker();
            this.SuspendLayout();
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ProgressBarComms
            // 
            resources.ApplyResources(this.ProgressBarComms, "ProgressBarComms");
            this.ProgressBarComms.Name = "ProgressBarComms";
            this.ProgressBarComms.Style = ProgressBarStyle.Marquee;
            // 
            // LabelRetrieve
            // 
            resources.ApplyResources(this.LabelRetrieve, "LabelRetrieve");
            this.LabelRetrieve.Name = "LabelRetrieve";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += this.backgroundWorker1_DoWork;
            this.backgroundWorker1.RunWorkerCompleted += this.backgroundWorker1_RunWorkerCompleted;
            // 
            // ScannerWaitCapabilitiesDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.LabelRetrieve);
            this.Controls.Add(this.ProgressBarComms);
            this.Controls.Add(this.ButtonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScannerWaitCapabilitiesDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.ResumeLayout(false);
        }
    }
}
