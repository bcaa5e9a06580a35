/*
 * Shows a password dialog for a named file. The constructor puts the file name into the
 * description label's text and disables OK. Every edit of the text box copies its text into
 * Password and enables OK only while that text is non-empty. OK and Cancel each set DialogResult
 * and close the form, so Password holds the typed text when the result is OK. Prompt maps two key
 * strings to resource texts and shows any other value as given.
 */
using System;
using System.Windows.Forms;
using Resources = DordeRo.Properties.Resources;

namespace DordeRo.Forms
{
	/// <summary>
	/// Summary description for PasswordForm.
	/// </summary>
	public class PasswordForm : Form
	{
		#region Member Variables

		string password;

		private System.Windows.Forms.PictureBox PictureBoxPadlock;
		private System.Windows.Forms.Button ButtonCancel;
		private System.Windows.Forms.Button ButtonOk;
		private System.Windows.Forms.FlowLayoutPanel FlowLayoutButtons;
		private System.Windows.Forms.TextBox TextBoxPassword;
		private System.Windows.Forms.Label PasswordPrompt;
		private System.Windows.Forms.Label LabelPasswordDesc;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region Construction

		/// <summary>
		/// Create a new <see cref="PasswordForm"/> using input parameter.
		/// </summary>
		/// <param name="fileName">The name of the password protected file.</param>
		public PasswordForm(string fileName)
		{
			if (CynoLio.IMacroEngine != null)
			{
				CynoLio.IMacroEngine.Attach(this);
			}

			InitializeComponent();

			// The label's designer text serves as a composite format string, so a {0} placeholder
			// in it receives the file name; any stray brace in that text would make String.Format
			// throw FormatException.
			string fileLabel = String.Format(LabelPasswordDesc.Text, fileName);
			LabelPasswordDesc.Text = fileLabel;

			password = String.Empty;
			LabelPasswordDesc.Focus();

			// OK stays disabled until TextChanged sees at least one character.
			ButtonOk.Enabled = false;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the password.
		/// </summary>
		/// <value>The password.</value>
		public string Password
		{
			get { return password; }
			set { password = value; }
		}

		/// <summary>
		/// Gets or sets the prompt.
		/// </summary>
		/// <value>The prompt.</value>
		public string Prompt
		{
			get
			{
				return PasswordPrompt.Text;
			}

			set
			{
				// Only these two exact keys are swapped for resource text. The getter returns the
				// displayed text, not the key, so setting "PasswordPrompt" and reading Prompt back
				// yields Resources.PasswordPrompt.
				if (value == "PasswordPrompt")
				{
					PasswordPrompt.Text = Resources.PasswordPrompt;
				}
				else if (value == "NeedOwnerPasswordPrompt")
				{
					PasswordPrompt.Text = Resources.NeedOwnerPasswordPrompt;
				}
				else
				{
					PasswordPrompt.Text = value;
				}
			}
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Handle change to password text.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TextBoxPassword_TextChanged(object sender, EventArgs e)
		{
			// Because Password tracks the box on each change, deleting every character resets it
			// to empty and disables OK again.
			Password = TextBoxPassword.Text;
			if (Password.Length > 0)
			{
				ButtonOk.Enabled = true;
			}
			else
			{
				ButtonOk.Enabled = false;
			}
		}

		/// <summary>
		/// Handle click of Ok button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ButtonOk_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Handle click of Cancel button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ButtonCancel_Click(object sender, EventArgs e)
		{
			// The form's CancelButton is this button, so pressing Esc also runs this handler.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is released here; the child controls are disposed by
			// base.Dispose.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer Generated Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordForm));
			this.PictureBoxPadlock = new System.Windows.Forms.PictureBox();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonOk = new System.Windows.Forms.Button();
			this.FlowLayoutButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.TextBoxPassword = new System.Windows.Forms.TextBox();
			this.PasswordPrompt = new System.Windows.Forms.Label();
			this.LabelPasswordDesc = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.PictureBoxPadlock)).BeginInit();
			this.FlowLayoutButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// PictureBoxPadlock
			// 
			this.PictureBoxPadlock.Image = global::DordeRo.Properties.Resources.unlock;
			resources.ApplyResources(this.PictureBoxPadlock, "PictureBoxPadlock");
			this.PictureBoxPadlock.InitialImage = global::DordeRo.Properties.Resources.NextPage_26x26;
			this.PictureBoxPadlock.Name = "PictureBoxPadlock";
			this.PictureBoxPadlock.TabStop = false;
			// 
			// ButtonCancel
			// 
			resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			// 
			// ButtonOk
			// 
			resources.ApplyResources(this.ButtonOk, "ButtonOk");
			this.ButtonOk.Name = "ButtonOk";
			this.ButtonOk.UseVisualStyleBackColor = true;
			this.ButtonOk.Click += new System.EventHandler(this.ButtonOk_Click);
			// 
			// FlowLayoutButtons
			// 
			resources.ApplyResources(this.FlowLayoutButtons, "FlowLayoutButtons");
			this.FlowLayoutButtons.Controls.Add(this.ButtonCancel);
			this.FlowLayoutButtons.Controls.Add(this.ButtonOk);
			this.FlowLayoutButtons.Name = "FlowLayoutButtons";
			// 
			// TextBoxPassword
			// 
			resources.ApplyResources(this.TextBoxPassword, "TextBoxPassword");
			this.TextBoxPassword.Name = "TextBoxPassword";
			this.TextBoxPassword.TextChanged += new System.EventHandler(this.TextBoxPassword_TextChanged);
			// 
			// PasswordPrompt
			// 
			resources.ApplyResources(this.PasswordPrompt, "PasswordPrompt");
			this.PasswordPrompt.Name = "PasswordPrompt";
			// 
			// LabelPasswordDesc
			// 
			resources.ApplyResources(this.LabelPasswordDesc, "LabelPasswordDesc");
			this.LabelPasswordDesc.Name = "LabelPasswordDesc";
			// 
			// PasswordForm
			// 
			this.AcceptButton = this.ButtonOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ButtonCancel;
			this.ControlBox = false;
			this.Controls.Add(this.PictureBoxPadlock);
			this.Controls.Add(this.FlowLayoutButtons);
			this.Controls.Add(this.TextBoxPassword);
			this.Controls.Add(this.PasswordPrompt);
			this.Controls.Add(this.LabelPasswordDesc);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PasswordForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.PictureBoxPadlock)).EndInit();
			this.FlowLayoutButtons.ResumeLayout(false);
			this.FlowLayoutButtons.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
