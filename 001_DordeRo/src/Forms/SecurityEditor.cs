/*
 * Lets the user view and change the password encryption settings of one saved PDF, and hands the
 * chosen settings back as PDF permission flags. The constructor checks the model.
 * InitializeOptions then reads the current permissions, algorithm and passwords from the document
 * into the public properties and mirrors them into the controls, while bDoingInit mutes the change
 * handlers. After that, each handler writes control changes back into the properties and calls
 * UpdateIcons, which checks each active password pair and enables the OK button. The caller reads
 * the result through GetOptions after the dialog closes.
 */
using DordeRo;
using DordeRo.Pdf;
using System;
using System.Windows.Forms;

namespace DordeRo.Forms
{
	public class SecurityEditor : System.Windows.Forms.Form
	{
		/// <summary>
		/// Disposes the designer container only on the disposing path, then lets the base form
		/// dispose itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Methods

		/// <summary>
		/// True while InitializeOptions fills the controls. Every change handler checks it and does
		/// nothing, so selections made during setup neither overwrite the properties read from the
		/// document nor rerun UpdateIcons early.
		/// </summary>
		private bool bDoingInit;

		/// <summary>
		/// The pages model being edited; InitializeOptions reads its single PDF source and its
		/// ReadOnlyInfo.
		/// </summary>
		public DordeRo.Model.Pdf.Pages.PagesModel Model { get; set; }

		/// <summary>
		/// Throws InvalidOperationException for a model whose security is not editable, or one that
		/// is untitled or has unsaved changes, before any control is built. InitializeComponent
		/// must run before InitializeOptions, because InitializeOptions fills and selects the
		/// designer's controls.
		/// </summary>
		public SecurityEditor(DordeRo.Model.Pdf.Pages.PagesModel model)
		{
			// The macro engine attaches to the form only when one is set.
			if (CynoLio.IMacroEngine != null)
				CynoLio.IMacroEngine.Attach(this);

			this.Model = model;

			if (false == this.Model.IsSecurityEditable())
				throw new InvalidOperationException();

			if (this.Model.IsUntitled || this.Model.Modified)
				throw new InvalidOperationException();

			InitializeComponent();
			InitializeOptions();

		}

		/// <summary>
		/// Undefined stands for no encryption. GetOptions then returns empty passwords and
		/// AccessPermissions.All, and both password group boxes are disabled.
		/// </summary>
		public EncryptionAlgorithm EncryptionAlgorithm { get; set; }
		public RestrictedPrinting RestrictedPrinting { get; set; }
		public RestrictedChangesAllowed RestrictedChangesAllowed { get; set; }

		public bool EnableCopying { get; set; }
		public bool EnableReader { get; set; }

		/// <summary>
		/// GetOptions returns the document password as the user password and the permissions
		/// password as the owner password, each only while its flag is true.
		/// </summary>
		public bool UsingDocumentPassword { get; set; }
		public bool UsingPermissionsPassword { get; set; }
		public string DocumentPassword { get; set; }
		public string PermissionsPassword { get; set; }


		/// <summary>
		/// Turns the properties into the values an encryption call takes. With no password in use,
		/// or with algorithm Undefined, it returns All, two empty strings and Undefined. A document
		/// password alone keeps All. A permissions password resets to None and then adds flags from
		/// the printing, changes, copy and reader settings. Example: a permissions password with
		/// LowResolution, FormsAndSignature and copying gives LimitedPrinting |
		/// ExistingFormFieldFilling | Extracting.
		/// </summary>
		public void GetOptions(out DordeRo.Pdf.AccessPermissions permissions, out string userPassword, out string ownerPassword, out DordeRo.Pdf.EncryptionAlgorithm encryptionAlgorithm)
		{
			permissions = DordeRo.Pdf.AccessPermissions.All;
			userPassword = string.Empty;
			ownerPassword = string.Empty;
			encryptionAlgorithm = DordeRo.Pdf.EncryptionAlgorithm.Undefined;

			if (this.UsingDocumentPassword || this.UsingPermissionsPassword)
			{
				if (this.EncryptionAlgorithm != EncryptionAlgorithm.Undefined)
				{
					if (this.UsingDocumentPassword)
					{
						userPassword = this.DocumentPassword;
						permissions = DordeRo.Pdf.AccessPermissions.All;
					}
					// This branch runs after the document branch, so with both passwords set the
					// permissions start from None rather than All.
					if (this.UsingPermissionsPassword)
					{
						ownerPassword = this.PermissionsPassword;
						permissions = DordeRo.Pdf.AccessPermissions.None;
					}
					encryptionAlgorithm = this.EncryptionAlgorithm;

					if (this.UsingPermissionsPassword)
					{
						// HighResolution adds Printing here, while InitializeOptions reads high
						// resolution back from the HighQualityPrinting bit.
						switch (this.RestrictedPrinting)
						{
							case RestrictedPrinting.LowResolution:
								permissions |= DordeRo.Pdf.AccessPermissions.LimitedPrinting;
								break;
							case RestrictedPrinting.HighResolution:
								permissions |= DordeRo.Pdf.AccessPermissions.Printing;
								break;
							case RestrictedPrinting.None:
							default:
								break;
						}

						// Each level adds only its own listed flags. AllButExtraction therefore
						// does not include DocumentAssemblying, which only InsertDeleteRotatePages
						// adds.
						switch (this.RestrictedChangesAllowed)
						{
							case RestrictedChangesAllowed.InsertDeleteRotatePages:
								permissions |= DordeRo.Pdf.AccessPermissions.DocumentAssemblying;
								break;
							case RestrictedChangesAllowed.FormsAndSignature:
								permissions |= DordeRo.Pdf.AccessPermissions.ExistingFormFieldFilling;
								break;
							case RestrictedChangesAllowed.CommentsAndFormsAndSignature:
								permissions |= DordeRo.Pdf.AccessPermissions.FormFieldEditing | DordeRo.Pdf.AccessPermissions.ExistingFormFieldFilling;
								break;
							case RestrictedChangesAllowed.AllButExtraction:
								permissions |= DordeRo.Pdf.AccessPermissions.ContentEditing | DordeRo.Pdf.AccessPermissions.FormFieldEditing | DordeRo.Pdf.AccessPermissions.ExistingFormFieldFilling;
								break;
							case RestrictedChangesAllowed.None:
							default:
								break;
						}

						if (this.EnableCopying)
							permissions |= DordeRo.Pdf.AccessPermissions.Extracting;
						if (this.EnableReader)
							permissions |= DordeRo.Pdf.AccessPermissions.AccessForDisabilities;
					}
				}
			}
		}


		#endregion

		#region Event Handler

		/// <summary>
		/// Reads the document's current settings into the properties, then sets the controls from
		/// them while bDoingInit is true. The PdfDocument from GetSinglePDFSource is disposed when
		/// its using block ends, so every permission and password check happens inside it.
		/// </summary>
		private void InitializeOptions()
		{
			if (false == this.Model.IsSecurityEditable())
				throw new InvalidOperationException();

			if (this.Model.IsUntitled || this.Model.Modified)
				throw new InvalidOperationException();


			this.bDoingInit = true;

			bool bEnable;
			DordeRo.Pdf.AccessPermissions permissions;
			using (DordeRo.Pdf.PdfDocument doc = this.Model.GetSinglePDFSource())
			{
				permissions = doc.Permissions;
				using (DordeRo.Model.Pdf.Pages.Plumbing.ReadOnlyInfo info = this.Model.ReadOnlyInfo)
				{
					this.EncryptionAlgorithm = info.EncryptionAlgorithm;
				}

				// When both printing bits are set, high resolution wins over low.
				if ((permissions & DordeRo.Pdf.AccessPermissions.HighQualityPrinting) != 0)
					this.RestrictedPrinting = RestrictedPrinting.HighResolution;
				else if ((permissions & DordeRo.Pdf.AccessPermissions.LimitedPrinting) != 0)
					this.RestrictedPrinting = RestrictedPrinting.LowResolution;
				else
					this.RestrictedPrinting = RestrictedPrinting.None;

				// The tests run from the narrowest level to the widest, and each later match
				// overwrites the earlier one, so the widest level whose bits are all present is
				// kept. Example: DocumentAssemblying plus ExistingFormFieldFilling yields
				// FormsAndSignature.
				this.RestrictedChangesAllowed = RestrictedChangesAllowed.None;
				if ((permissions & DordeRo.Pdf.AccessPermissions.DocumentAssemblying) != 0)
					this.RestrictedChangesAllowed = RestrictedChangesAllowed.InsertDeleteRotatePages;
				if ((permissions & DordeRo.Pdf.AccessPermissions.ExistingFormFieldFilling) != 0)
					this.RestrictedChangesAllowed = RestrictedChangesAllowed.FormsAndSignature;
				if ((permissions & DordeRo.Pdf.AccessPermissions.FormFieldEditing) != 0 && (permissions & DordeRo.Pdf.AccessPermissions.ExistingFormFieldFilling) != 0)
					this.RestrictedChangesAllowed = RestrictedChangesAllowed.CommentsAndFormsAndSignature;
				if ((permissions & DordeRo.Pdf.AccessPermissions.FormFieldEditing) != 0 && (permissions & DordeRo.Pdf.AccessPermissions.ExistingFormFieldFilling) != 0 && (permissions & DordeRo.Pdf.AccessPermissions.ContentEditing) != 0)
					this.RestrictedChangesAllowed = RestrictedChangesAllowed.AllButExtraction;

				this.EnableReader = (permissions & DordeRo.Pdf.AccessPermissions.AccessForDisabilities) != 0;
				this.EnableCopying = (permissions & DordeRo.Pdf.AccessPermissions.Extracting) != 0;

				string test;
				// For AcrobatX documents the open password is tested as both owner and user
				// password to find its role. Other algorithms rely on the authentication mode and
				// recover the user password from the owner password.
				if (DordeRo.Pdf.EncryptionAlgorithm.AcrobatX == doc.EncryptionAlgorithm)
				{
					// Use new encryption
					this.PermissionsPassword = test = string.Empty;
					this.DocumentPassword = test;
					this.UsingPermissionsPassword = this.UsingDocumentPassword = false;

					bool bPasswordIsOwner = false;
					bool bPasswordIsUser = false;

					using (DordeRo.Model.Pdf.Pages.Plumbing.ReadOnlyInfo info = this.Model.ReadOnlyInfo)
					{
						bPasswordIsOwner = doc.CheckOwnerPassword(info.OpenPassword);
						bPasswordIsUser = doc.CheckUserPassword(info.OpenPassword);
						// A password that passes both checks is shown as the document password
						// only, with no permissions password.
						if (bPasswordIsOwner && bPasswordIsUser)
						{
							//Is User
							this.DocumentPassword = info.OpenPassword;
							this.UsingDocumentPassword = true;
							this.PermissionsPassword = string.Empty;
							this.UsingPermissionsPassword = false;
						}
						else if (bPasswordIsOwner && false == bPasswordIsUser)
						{
							// Is Owner only
							if (false == doc.CheckUserPassword(string.Empty))
							{
								this.DocumentPassword = string.Empty;
								this.UsingDocumentPassword = true;
							}
							this.PermissionsPassword = info.OpenPassword;
							this.UsingPermissionsPassword = true;

						}
					}
				}
				else
				{
					// Use old encryption
					using (DordeRo.Model.Pdf.Pages.Plumbing.ReadOnlyInfo info = this.Model.ReadOnlyInfo)
					{
						if (DordeRo.Pdf.AuthenticationModeType.Owner == info.AuthenticationMode)
						{
							// HACK, assume if password works on encrypted PDF authentication was with owner password only
							this.UsingPermissionsPassword = true;
							this.PermissionsPassword = info.OpenPassword;
						}
					}

					// PermissionsPassword is still null here unless the document was opened in
					// owner mode. A non-empty result marks the document password in use; when it
					// equals the permissions password, only the document password is kept.
					string pwd = doc.InquireUserPasswordByOwnerPassword(this.PermissionsPassword);
					if (false == string.IsNullOrEmpty(pwd))
					{
						this.DocumentPassword = pwd;
						this.UsingDocumentPassword = true;

						if (this.DocumentPassword == this.PermissionsPassword)
							this.UsingPermissionsPassword = false;
					}
				}
			}

			bEnable = true;

			// The item order must match the indexes in the switch below and in
			// ComboBoxEncryptionLevel_SelectedIndexChanged: 0 none, 1 Acrobat5, 2 Acrobat7, 3
			// AcrobatX, 4 Acrobat9. The fifth item is added only for an Acrobat9 document, so that
			// level can be kept but not newly chosen.
			this.ComboBoxEncryptionLevel.Items.Add(global::DordeRo.Properties.Resources.EncryptionLevelNone);
			this.ComboBoxEncryptionLevel.Items.Add(global::DordeRo.Properties.Resources.EncryptionLevel128RC4);
			this.ComboBoxEncryptionLevel.Items.Add(global::DordeRo.Properties.Resources.EncryptionLevel128AES);
			this.ComboBoxEncryptionLevel.Items.Add(global::DordeRo.Properties.Resources.EncryptionLevel256AES);
			if (EncryptionAlgorithm.Acrobat9 == this.EncryptionAlgorithm)
				this.ComboBoxEncryptionLevel.Items.Add(global::DordeRo.Properties.Resources.EncryptionLevel256AES9);

			switch (this.EncryptionAlgorithm)
			{
				case EncryptionAlgorithm.Undefined:
					bEnable = false;
					this.ComboBoxEncryptionLevel.SelectedIndex = 0;
					break;
				case EncryptionAlgorithm.Acrobat5:
					this.ComboBoxEncryptionLevel.SelectedIndex = 1;
					break;
				case EncryptionAlgorithm.Acrobat7:
					this.ComboBoxEncryptionLevel.SelectedIndex = 2;
					break;
				// An Acrobat3 document is shown at index 3, and its algorithm becomes AcrobatX.
				// GetOptions returns AcrobatX unless the user picks another level.
				case EncryptionAlgorithm.Acrobat3:
					this.EncryptionAlgorithm = EncryptionAlgorithm.AcrobatX;
					this.ComboBoxEncryptionLevel.SelectedIndex = 3;
					break;
				case EncryptionAlgorithm.AcrobatX:
					this.ComboBoxEncryptionLevel.SelectedIndex = 3;
					break;
				case EncryptionAlgorithm.Acrobat9:
					this.ComboBoxEncryptionLevel.SelectedIndex = 4;
					break;
			}

			// With no encryption, both group boxes start disabled.
			this.GroupBoxDocument.Enabled = bEnable;
			this.GroupBoxPermissions.Enabled = bEnable;

			// Indexes follow the designer's printing items: none, low resolution, high resolution.
			switch (this.RestrictedPrinting)
			{
				case RestrictedPrinting.None:
					this.ComboBoxPrinting.SelectedIndex = 0;
					break;
				case RestrictedPrinting.LowResolution:
					this.ComboBoxPrinting.SelectedIndex = 1;
					break;
				case RestrictedPrinting.HighResolution:
					this.ComboBoxPrinting.SelectedIndex = 2;
					break;
				default:
					this.ComboBoxPrinting.SelectedIndex = 0;
					break;
			}

			switch (this.RestrictedChangesAllowed)
			{
				case RestrictedChangesAllowed.None:
					this.ComboBoxChanges.SelectedIndex = 0;
					break;
				case RestrictedChangesAllowed.InsertDeleteRotatePages:
					this.ComboBoxChanges.SelectedIndex = 1;
					break;
				case RestrictedChangesAllowed.FormsAndSignature:
					this.ComboBoxChanges.SelectedIndex = 2;
					break;
				case RestrictedChangesAllowed.CommentsAndFormsAndSignature:
					this.ComboBoxChanges.SelectedIndex = 3;
					break;
				case RestrictedChangesAllowed.AllButExtraction:
					this.ComboBoxChanges.SelectedIndex = 4;
					break;
				default:
					this.ComboBoxChanges.SelectedIndex = 0;
					break;
			}

			this.CheckBoxEnableCopy.Checked = this.EnableCopying;
			this.CheckBoxEnableReader.Checked = this.EnableReader;

			// The boxes are filled only when the document password is known. The private copies
			// are set too, because bDoingInit mutes the TextChanged handlers and UpdateIcons
			// compares those copies, not the box texts.
			if (this.UsingDocumentPassword)
			{
				this.CheckBoxRequireUserPassword.Checked = true;
				this.TextBoxUserPassword1.Enabled = this.TextBoxUserPassword2.Enabled = bEnable = true;
				if (false == string.IsNullOrEmpty(this.DocumentPassword))
					this.TextBoxUserPassword1.Text	= this.TextBoxUserPassword2.Text
													= this.documentPassword1 = this.documentPassword2 
													= this.DocumentPassword;
			}
			else
			{
				this.CheckBoxRequireUserPassword.Checked = false;
				this.TextBoxUserPassword1.Enabled = this.TextBoxUserPassword2.Enabled = bEnable = false;
				this.TextBoxUserPassword1.Text = this.TextBoxUserPassword2.Text = string.Empty;
			}

			// The permission controls are usable only with a permissions password, matching
			// GetOptions, which ignores them otherwise.
			if (this.UsingPermissionsPassword)
			{
				this.CheckBoxUseOwnerPassword.Checked = true;
				this.TextBoxOwnerPassword1.Enabled = this.TextBoxOwnerPassword2.Enabled = bEnable = true;
				if (null != this.PermissionsPassword)
					this.TextBoxOwnerPassword1.Text = this.TextBoxOwnerPassword2.Text
													= this.permissionsPassword1 = this.permissionsPassword2 
													= this.PermissionsPassword;

				this.ComboBoxPrinting.Enabled = true;
				this.ComboBoxChanges.Enabled = true;
				this.CheckBoxEnableCopy.Enabled = true;
				this.CheckBoxEnableReader.Enabled = true;
			}
			else
			{
				this.CheckBoxUseOwnerPassword.Checked = false;
				this.TextBoxOwnerPassword1.Enabled = this.TextBoxOwnerPassword2.Enabled = bEnable = false;
				this.TextBoxOwnerPassword1.Text = this.TextBoxOwnerPassword2.Text = string.Empty;

				this.ComboBoxPrinting.Enabled = false;
				this.ComboBoxChanges.Enabled = false;
				this.CheckBoxEnableCopy.Enabled = false;
				this.CheckBoxEnableReader.Enabled = false;
			}

			// No handler ran during setup, so this sets the match icons and the OK button from the
			// state just loaded.
			UpdateIcons();

			this.bDoingInit = false;
		}

		/// <summary>
		/// Shows a match icon for each password in use: ok when both entries are equal and
		/// non-empty, canc otherwise. The icon of an unused password is hidden. Returns whether
		/// every password in use is valid. OK follows that result, except that encryption without
		/// any password disables it. Example: a document password entered as abc and abd returns
		/// false and disables OK.
		/// </summary>
		private bool UpdateIcons()
		{
			bool bOK = true;

			if (UsingDocumentPassword)
			{
				if (documentPassword1 != documentPassword2 || string.IsNullOrEmpty(this.documentPassword1) || string.IsNullOrEmpty(this.documentPassword2))
				{
					bOK = false;
					this.PictureBoxDocPasswordMatch.Image = global::DordeRo.Properties.Resources.canc.ToBitmap();
				}
				else
				{
					this.PictureBoxDocPasswordMatch.Image = global::DordeRo.Properties.Resources.ok.ToBitmap();
				}
				this.PictureBoxDocPasswordMatch.Show();
			}
			else
			{
				this.PictureBoxDocPasswordMatch.Hide();
			}

			if (UsingPermissionsPassword)
			{
				if (this.permissionsPassword1 != this.permissionsPassword2 || string.IsNullOrEmpty(this.permissionsPassword1) || string.IsNullOrEmpty(this.permissionsPassword2))
				{
					bOK = false;
					this.PictureBoxPermPasswordMatch.Image = global::DordeRo.Properties.Resources.canc.ToBitmap();
				}
				else
				{
					this.PictureBoxPermPasswordMatch.Image = global::DordeRo.Properties.Resources.ok.ToBitmap();
				}
				this.PictureBoxPermPasswordMatch.Show();
			}
			else
			{
				this.PictureBoxPermPasswordMatch.Hide();
			}

			bool bEnabled = bOK;
			if (false == UsingPermissionsPassword && false == UsingDocumentPassword)
			{
				if (this.EncryptionAlgorithm != EncryptionAlgorithm.Undefined)
				{
					bEnabled = false;
				}
				// bOK without uaccess control is OK
			}

			this.ButtonOk.Enabled = bEnabled;

			return bOK;
		}

		/// <summary>If OK-Button is pressed -> close Form</summary>
		private void ButtonOk_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}
		
		/// <summary>If Cancel-Button is pressed -> close Form</summary>
		private void ButtonCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Maps the selected index back to an algorithm, using the same item order as
		/// InitializeOptions. UpdateIcons reruns because the OK rule depends on whether an
		/// algorithm is chosen.
		/// </summary>
		private void ComboBoxEncryptionLevel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (false == this.bDoingInit)
			{
				bool bEnable = true;
				// Index 4, present only for Acrobat9, selects Acrobat9 and keeps the groups
				// enabled.
				switch (this.ComboBoxEncryptionLevel.SelectedIndex)
				{
					case 0:
						this.EncryptionAlgorithm = EncryptionAlgorithm.Undefined;
						bEnable = false;
						break;
					case 1:
						this.EncryptionAlgorithm = EncryptionAlgorithm.Acrobat5;
						break;
					case 2:
						this.EncryptionAlgorithm = EncryptionAlgorithm.Acrobat7;
						break;
					case 3:
						this.EncryptionAlgorithm = EncryptionAlgorithm.AcrobatX;
						break;
					case 4:
						this.EncryptionAlgorithm = EncryptionAlgorithm.Acrobat9;
						break;
				}

				this.GroupBoxDocument.Enabled = bEnable;
				this.GroupBoxPermissions.Enabled = bEnable;
				UpdateIcons();
			}
		}

		/// <summary>
		/// Each password box stores its text in a private copy. DocumentPassword changes only once
		/// UpdateIcons confirms the whole form, so it keeps the last confirmed value while the
		/// entries differ.
		/// </summary>
		private void TextBoxUserPassword1_TextChanged(object sender, System.EventArgs e)
		{
			if (false == this.bDoingInit)
			{
				this.documentPassword1 = this.TextBoxUserPassword1.Text;
				if (UpdateIcons())
					this.DocumentPassword = this.documentPassword1;
			}
		}

		private void TextBoxUserPassword2_TextChanged(object sender, System.EventArgs e)
		{
			if (false == this.bDoingInit)
			{
				this.documentPassword2 = this.TextBoxUserPassword2.Text;
				// Copies from documentPassword1, which equals documentPassword2 whenever
				// UpdateIcons returns true.
				if (UpdateIcons())
					this.DocumentPassword = this.documentPassword1;
			}
		}

		private void TextBoxOwnerPassword1_TextChanged(object sender, System.EventArgs e)
		{
			if (false == this.bDoingInit)
			{
				this.permissionsPassword1 = this.TextBoxOwnerPassword1.Text;
				// UpdateIcons returns true only when the document pair is also valid, so the
				// confirmed document password is stored here as well.
				if (UpdateIcons())
				{
					this.PermissionsPassword = this.permissionsPassword1;
					if (this.UsingDocumentPassword)
						this.DocumentPassword = this.documentPassword1;
				}
			}
		}

		private void TextBoxOwnerPassword2_TextChanged(object sender, System.EventArgs e)
		{
			if (false == this.bDoingInit)
			{
				this.permissionsPassword2 = this.TextBoxOwnerPassword2.Text;
				if (UpdateIcons())
				{
					this.PermissionsPassword = this.permissionsPassword1;
					if (this.UsingDocumentPassword)
						this.DocumentPassword = this.documentPassword1;
				}
			}
		}

		/// <summary>
		/// Indexes follow the designer's ComboBoxChanges items. Any other index, including -1 for
		/// no selection, falls to None.
		/// </summary>
		private void ComboBoxChanges_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (false == this.bDoingInit)
			{
				switch (this.ComboBoxChanges.SelectedIndex)
				{
					case 0:
					default:
						this.RestrictedChangesAllowed = RestrictedChangesAllowed.None;
						break;
					case 1:
						this.RestrictedChangesAllowed = RestrictedChangesAllowed.InsertDeleteRotatePages;
						break;
					case 2:
						this.RestrictedChangesAllowed = RestrictedChangesAllowed.FormsAndSignature;
						break;
					case 3:
						this.RestrictedChangesAllowed = RestrictedChangesAllowed.CommentsAndFormsAndSignature;
						break;
					case 4:
						this.RestrictedChangesAllowed = RestrictedChangesAllowed.AllButExtraction;
						break;
				}
			}
		}

		/// <summary>
		/// Indexes follow the designer's printing items. An unmatched index falls to None.
		/// </summary>
		private void ComboBoxPrinting_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (false == this.bDoingInit)
			{
				switch (this.ComboBoxPrinting.SelectedIndex)
				{
					case 0:
					default:
						this.RestrictedPrinting = RestrictedPrinting.None;
						break;
					case 1:
						this.RestrictedPrinting = RestrictedPrinting.LowResolution;
						break;
					case 2:
						this.RestrictedPrinting = RestrictedPrinting.HighResolution;
						break;
				}
			}
		}

		private void CheckBoxEnableCopy_CheckedChanged(object sender, System.EventArgs e)
		{
			if (false == this.bDoingInit)
			{
				this.EnableCopying = this.CheckBoxEnableCopy.Checked;
			}
		}

		private void CheckBoxEnableReader_CheckedChanged(object sender, System.EventArgs e)
		{
			if (false == this.bDoingInit)
			{
				this.EnableReader = this.CheckBoxEnableReader.Checked;
			}
		}

		/// <summary>
		/// Checking puts the last confirmed DocumentPassword into both boxes when it is not null. A
		/// changed text fires their TextChanged handlers, which refresh the private copies.
		/// Unchecking clears both boxes in the same way.
		/// </summary>
		private void CheckBoxRequireUserPassword_CheckedChanged(object sender, System.EventArgs e)
		{
			if (false == this.bDoingInit)
			{
				if (CheckBoxRequireUserPassword.Checked)
				{
					this.UsingDocumentPassword = true;
					this.TextBoxUserPassword1.Enabled = this.TextBoxUserPassword2.Enabled = true;
					if (null != this.DocumentPassword)
						this.TextBoxUserPassword1.Text = this.TextBoxUserPassword2.Text = this.DocumentPassword.ToString();
				}
				else
				{
					this.UsingDocumentPassword = false;
					this.CheckBoxRequireUserPassword.Checked = false;
					this.TextBoxUserPassword1.Enabled = this.TextBoxUserPassword2.Enabled = false;
					this.TextBoxUserPassword1.Text = this.TextBoxUserPassword2.Text = String.Empty;
				}
				UpdateIcons();
			}
		}

		/// <summary>
		/// Turning the permissions password on resets the choices to no printing, no changes and no
		/// copying, with reader access on. Turning it off selects the widest choices, whose
		/// handlers store them in the properties, although GetOptions ignores them without a
		/// permissions password.
		/// </summary>
		private void CheckBoxUseOwnerPassword_CheckedChanged(object sender, System.EventArgs e)
		{
			if (false == this.bDoingInit)
			{
				if (this.CheckBoxUseOwnerPassword.Checked)
				{
					this.UsingPermissionsPassword = true;
					this.TextBoxOwnerPassword1.Enabled = this.TextBoxOwnerPassword2.Enabled = true;
					if (null != this.PermissionsPassword)
						this.TextBoxOwnerPassword1.Text = this.TextBoxOwnerPassword2.Text = this.PermissionsPassword.ToString();
					
					this.ComboBoxPrinting.Enabled = true;
					this.ComboBoxPrinting.SelectedIndex = 0;
					this.ComboBoxChanges.Enabled = true;
					this.ComboBoxChanges.SelectedIndex = 0;
					this.CheckBoxEnableCopy.Enabled = true;
					this.CheckBoxEnableCopy.Checked = false;
					this.CheckBoxEnableReader.Enabled = true;
					this.CheckBoxEnableReader.Checked = true;

				}
				else
				{
					this.UsingPermissionsPassword = false;
					this.TextBoxOwnerPassword1.Enabled = this.TextBoxOwnerPassword2.Enabled = false;
					this.TextBoxOwnerPassword1.Text = this.TextBoxOwnerPassword2.Text = String.Empty;
					
					this.ComboBoxPrinting.Enabled = false;
					this.ComboBoxPrinting.SelectedIndex = 2;
					this.ComboBoxChanges.Enabled = false;
					this.ComboBoxChanges.SelectedIndex = 4;
					this.CheckBoxEnableCopy.Enabled = false;
					this.CheckBoxEnableCopy.Checked = true;
					this.CheckBoxEnableReader.Enabled = false;
					this.CheckBoxEnableReader.Checked = true;

					// Without a document password, selecting index 0 runs
					// ComboBoxEncryptionLevel_SelectedIndexChanged, which sets Undefined and
					// disables both group boxes.
					if (false == this.UsingDocumentPassword)
						this.ComboBoxEncryptionLevel.SelectedIndex = 0;
				}
				UpdateIcons();
			}
		}

		#region designer generated Elements

		/// <summary>
		/// Private copies of each password's two entry boxes. UpdateIcons compares these, and a
		/// confirmed value moves into DocumentPassword or PermissionsPassword.
		/// </summary>
		private string documentPassword1, documentPassword2;
		private string permissionsPassword1, permissionsPassword2;

		private System.Windows.Forms.Button ButtonCancel;
		private System.Windows.Forms.Button ButtonOk;
		private System.Windows.Forms.Label LabelPrinting;
		private System.Windows.Forms.Label LabelEncryptTitle;

		#endregion

		#region Designer generated code

		/// <summary>
		/// Disposed in Dispose; InitializeComponent never assigns it, so it stays null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label LabelChanges;
		private System.Windows.Forms.CheckBox CheckBoxEnableReader;
		private System.Windows.Forms.Label LabelPermPass2;
		private System.Windows.Forms.CheckBox CheckBoxEnableCopy;
		private System.Windows.Forms.GroupBox GroupBoxDocument;
		private System.Windows.Forms.PictureBox PictureBoxDocPasswordMatch;
		private System.Windows.Forms.Panel PanelPassword;
		private System.Windows.Forms.Label LabelPasswordDesc;
		private System.Windows.Forms.PictureBox PictureBoxPadlock;
		private System.Windows.Forms.Label LabelDocPass2;
		private System.Windows.Forms.Label LabelDocPass1;
		private System.Windows.Forms.TextBox TextBoxUserPassword2;
		private System.Windows.Forms.CheckBox CheckBoxRequireUserPassword;
		private System.Windows.Forms.TextBox TextBoxUserPassword1;
		private System.Windows.Forms.Label LabelPermPass1;
		private System.Windows.Forms.CheckBox CheckBoxUseOwnerPassword;
		private System.Windows.Forms.GroupBox GroupBoxPermissions;
		private System.Windows.Forms.ComboBox ComboBoxEncryptionLevel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.ComboBox ComboBoxChanges;
		private System.Windows.Forms.ComboBox ComboBoxPrinting;
		private System.Windows.Forms.TextBox TextBoxOwnerPassword1;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private System.Windows.Forms.TextBox TextBoxOwnerPassword2;
		private System.Windows.Forms.PictureBox PictureBoxPermPasswordMatch;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;

		/// <summary>
		/// Builds the controls, applies their resources and wires each change handler. The printing
		/// and changes items are added here in the order the index switches expect, while
		/// InitializeOptions adds the encryption items. Both match icons start as secure_err until
		/// UpdateIcons replaces them.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecurityEditor));
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.ButtonOk = new System.Windows.Forms.Button();
			this.LabelPrinting = new System.Windows.Forms.Label();
			this.LabelEncryptTitle = new System.Windows.Forms.Label();
			this.ComboBoxEncryptionLevel = new System.Windows.Forms.ComboBox();
			this.LabelChanges = new System.Windows.Forms.Label();
			this.CheckBoxEnableReader = new System.Windows.Forms.CheckBox();
			this.LabelPermPass2 = new System.Windows.Forms.Label();
			this.CheckBoxEnableCopy = new System.Windows.Forms.CheckBox();
			this.GroupBoxDocument = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.LabelDocPass1 = new System.Windows.Forms.Label();
			this.LabelDocPass2 = new System.Windows.Forms.Label();
			this.TextBoxUserPassword1 = new System.Windows.Forms.TextBox();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.TextBoxUserPassword2 = new System.Windows.Forms.TextBox();
			this.PictureBoxDocPasswordMatch = new System.Windows.Forms.PictureBox();
			this.PanelPassword = new System.Windows.Forms.Panel();
			this.LabelPasswordDesc = new System.Windows.Forms.Label();
			this.PictureBoxPadlock = new System.Windows.Forms.PictureBox();
			this.CheckBoxRequireUserPassword = new System.Windows.Forms.CheckBox();
			this.LabelPermPass1 = new System.Windows.Forms.Label();
			this.CheckBoxUseOwnerPassword = new System.Windows.Forms.CheckBox();
			this.GroupBoxPermissions = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.ComboBoxChanges = new System.Windows.Forms.ComboBox();
			this.ComboBoxPrinting = new System.Windows.Forms.ComboBox();
			this.TextBoxOwnerPassword1 = new System.Windows.Forms.TextBox();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.TextBoxOwnerPassword2 = new System.Windows.Forms.TextBox();
			this.PictureBoxPermPasswordMatch = new System.Windows.Forms.PictureBox();
			this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
			this.GroupBoxDocument.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBoxDocPasswordMatch)).BeginInit();
			this.PanelPassword.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBoxPadlock)).BeginInit();
			this.GroupBoxPermissions.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBoxPermPasswordMatch)).BeginInit();
			this.flowLayoutPanel3.SuspendLayout();
			this.SuspendLayout();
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
			this.ButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonOk.Name = "ButtonOk";
			this.ButtonOk.UseVisualStyleBackColor = true;
			this.ButtonOk.Click += new System.EventHandler(this.ButtonOk_Click);
			// 
			// LabelPrinting
			// 
			resources.ApplyResources(this.LabelPrinting, "LabelPrinting");
			this.LabelPrinting.Name = "LabelPrinting";
			// 
			// LabelEncryptTitle
			// 
			resources.ApplyResources(this.LabelEncryptTitle, "LabelEncryptTitle");
			this.LabelEncryptTitle.Name = "LabelEncryptTitle";
			// 
			// ComboBoxEncryptionLevel
			// 
			resources.ApplyResources(this.ComboBoxEncryptionLevel, "ComboBoxEncryptionLevel");
			this.ComboBoxEncryptionLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxEncryptionLevel.DropDownWidth = 275;
			this.ComboBoxEncryptionLevel.FormattingEnabled = true;
			this.ComboBoxEncryptionLevel.Name = "ComboBoxEncryptionLevel";
			this.ComboBoxEncryptionLevel.SelectedIndexChanged += new System.EventHandler(this.ComboBoxEncryptionLevel_SelectedIndexChanged);
			// 
			// LabelChanges
			// 
			resources.ApplyResources(this.LabelChanges, "LabelChanges");
			this.LabelChanges.Name = "LabelChanges";
			// 
			// CheckBoxEnableReader
			// 
			resources.ApplyResources(this.CheckBoxEnableReader, "CheckBoxEnableReader");
			this.CheckBoxEnableReader.Name = "CheckBoxEnableReader";
			this.CheckBoxEnableReader.UseVisualStyleBackColor = true;
			this.CheckBoxEnableReader.CheckedChanged += new System.EventHandler(this.CheckBoxEnableReader_CheckedChanged);
			// 
			// LabelPermPass2
			// 
			resources.ApplyResources(this.LabelPermPass2, "LabelPermPass2");
			this.LabelPermPass2.Name = "LabelPermPass2";
			// 
			// CheckBoxEnableCopy
			// 
			resources.ApplyResources(this.CheckBoxEnableCopy, "CheckBoxEnableCopy");
			this.CheckBoxEnableCopy.Name = "CheckBoxEnableCopy";
			this.CheckBoxEnableCopy.UseVisualStyleBackColor = true;
			this.CheckBoxEnableCopy.CheckedChanged += new System.EventHandler(this.CheckBoxEnableCopy_CheckedChanged);
			// 
			// GroupBoxDocument
			// 
			resources.ApplyResources(this.GroupBoxDocument, "GroupBoxDocument");
			this.GroupBoxDocument.Controls.Add(this.tableLayoutPanel1);
			this.GroupBoxDocument.Controls.Add(this.PanelPassword);
			this.GroupBoxDocument.Controls.Add(this.CheckBoxRequireUserPassword);
			this.GroupBoxDocument.Name = "GroupBoxDocument";
			this.GroupBoxDocument.TabStop = false;
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.LabelDocPass1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.LabelDocPass2, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.TextBoxUserPassword1, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// LabelDocPass1
			// 
			resources.ApplyResources(this.LabelDocPass1, "LabelDocPass1");
			this.LabelDocPass1.Name = "LabelDocPass1";
			// 
			// LabelDocPass2
			// 
			resources.ApplyResources(this.LabelDocPass2, "LabelDocPass2");
			this.LabelDocPass2.Name = "LabelDocPass2";
			// 
			// TextBoxUserPassword1
			// 
			resources.ApplyResources(this.TextBoxUserPassword1, "TextBoxUserPassword1");
			this.TextBoxUserPassword1.Name = "TextBoxUserPassword1";
			this.TextBoxUserPassword1.TextChanged += new System.EventHandler(this.TextBoxUserPassword1_TextChanged);
			// 
			// flowLayoutPanel1
			// 
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Controls.Add(this.TextBoxUserPassword2);
			this.flowLayoutPanel1.Controls.Add(this.PictureBoxDocPasswordMatch);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// TextBoxUserPassword2
			// 
			resources.ApplyResources(this.TextBoxUserPassword2, "TextBoxUserPassword2");
			this.TextBoxUserPassword2.Name = "TextBoxUserPassword2";
			this.TextBoxUserPassword2.TextChanged += new System.EventHandler(this.TextBoxUserPassword2_TextChanged);
			// 
			// PictureBoxDocPasswordMatch
			// 
			resources.ApplyResources(this.PictureBoxDocPasswordMatch, "PictureBoxDocPasswordMatch");
			this.PictureBoxDocPasswordMatch.Image = global::DordeRo.Properties.Resources.secure_err;
			this.PictureBoxDocPasswordMatch.Name = "PictureBoxDocPasswordMatch";
			this.PictureBoxDocPasswordMatch.TabStop = false;
			// 
			// PanelPassword
			// 
			resources.ApplyResources(this.PanelPassword, "PanelPassword");
			this.PanelPassword.Controls.Add(this.LabelPasswordDesc);
			this.PanelPassword.Controls.Add(this.PictureBoxPadlock);
			this.PanelPassword.Name = "PanelPassword";
			// 
			// LabelPasswordDesc
			// 
			resources.ApplyResources(this.LabelPasswordDesc, "LabelPasswordDesc");
			this.LabelPasswordDesc.Name = "LabelPasswordDesc";
			// 
			// PictureBoxPadlock
			// 
			resources.ApplyResources(this.PictureBoxPadlock, "PictureBoxPadlock");
			this.PictureBoxPadlock.Name = "PictureBoxPadlock";
			this.PictureBoxPadlock.TabStop = false;
			// 
			// CheckBoxRequireUserPassword
			// 
			resources.ApplyResources(this.CheckBoxRequireUserPassword, "CheckBoxRequireUserPassword");
			this.CheckBoxRequireUserPassword.Name = "CheckBoxRequireUserPassword";
			this.CheckBoxRequireUserPassword.UseVisualStyleBackColor = true;
			this.CheckBoxRequireUserPassword.CheckedChanged += new System.EventHandler(this.CheckBoxRequireUserPassword_CheckedChanged);
			// 
			// LabelPermPass1
			// 
			resources.ApplyResources(this.LabelPermPass1, "LabelPermPass1");
			this.LabelPermPass1.Name = "LabelPermPass1";
			// 
			// CheckBoxUseOwnerPassword
			// 
			resources.ApplyResources(this.CheckBoxUseOwnerPassword, "CheckBoxUseOwnerPassword");
			this.CheckBoxUseOwnerPassword.Name = "CheckBoxUseOwnerPassword";
			this.CheckBoxUseOwnerPassword.UseVisualStyleBackColor = true;
			this.CheckBoxUseOwnerPassword.CheckedChanged += new System.EventHandler(this.CheckBoxUseOwnerPassword_CheckedChanged);
			// 
			// GroupBoxPermissions
			// 
			resources.ApplyResources(this.GroupBoxPermissions, "GroupBoxPermissions");
			this.GroupBoxPermissions.Controls.Add(this.tableLayoutPanel2);
			this.GroupBoxPermissions.Controls.Add(this.CheckBoxEnableReader);
			this.GroupBoxPermissions.Controls.Add(this.CheckBoxEnableCopy);
			this.GroupBoxPermissions.Controls.Add(this.CheckBoxUseOwnerPassword);
			this.GroupBoxPermissions.Name = "GroupBoxPermissions";
			this.GroupBoxPermissions.TabStop = false;
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.LabelPermPass1, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.ComboBoxChanges, 1, 3);
			this.tableLayoutPanel2.Controls.Add(this.ComboBoxPrinting, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.LabelChanges, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.TextBoxOwnerPassword1, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.LabelPrinting, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.LabelPermPass2, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel2, 1, 1);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// ComboBoxChanges
			// 
			resources.ApplyResources(this.ComboBoxChanges, "ComboBoxChanges");
			this.ComboBoxChanges.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxChanges.DropDownWidth = 350;
			this.ComboBoxChanges.FormattingEnabled = true;
			this.ComboBoxChanges.Items.AddRange(new object[] {
            global::DordeRo.Properties.Resources.None,
            global::DordeRo.Properties.Resources.ChangesInserting,
            global::DordeRo.Properties.Resources.ChangesFilling,
            global::DordeRo.Properties.Resources.ChangesCommenting,
            global::DordeRo.Properties.Resources.ChangesAllNoExtraction});
			this.ComboBoxChanges.Name = "ComboBoxChanges";
			this.ComboBoxChanges.SelectedIndexChanged += new System.EventHandler(this.ComboBoxChanges_SelectedIndexChanged);
			// 
			// ComboBoxPrinting
			// 
			resources.ApplyResources(this.ComboBoxPrinting, "ComboBoxPrinting");
			this.ComboBoxPrinting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxPrinting.FormattingEnabled = true;
			this.ComboBoxPrinting.Items.AddRange(new object[] {
            global::DordeRo.Properties.Resources.None,
            global::DordeRo.Properties.Resources.LowRes150,
            global::DordeRo.Properties.Resources.HighRes});
			this.ComboBoxPrinting.Name = "ComboBoxPrinting";
			this.ComboBoxPrinting.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPrinting_SelectedIndexChanged);
			// 
			// TextBoxOwnerPassword1
			// 
			resources.ApplyResources(this.TextBoxOwnerPassword1, "TextBoxOwnerPassword1");
			this.TextBoxOwnerPassword1.Name = "TextBoxOwnerPassword1";
			this.TextBoxOwnerPassword1.TextChanged += new System.EventHandler(this.TextBoxOwnerPassword1_TextChanged);
			// 
			// flowLayoutPanel2
			// 
			resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
			this.flowLayoutPanel2.Controls.Add(this.TextBoxOwnerPassword2);
			this.flowLayoutPanel2.Controls.Add(this.PictureBoxPermPasswordMatch);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			// 
			// TextBoxOwnerPassword2
			// 
			resources.ApplyResources(this.TextBoxOwnerPassword2, "TextBoxOwnerPassword2");
			this.TextBoxOwnerPassword2.Name = "TextBoxOwnerPassword2";
			this.TextBoxOwnerPassword2.TextChanged += new System.EventHandler(this.TextBoxOwnerPassword2_TextChanged);
			// 
			// PictureBoxPermPasswordMatch
			// 
			resources.ApplyResources(this.PictureBoxPermPasswordMatch, "PictureBoxPermPasswordMatch");
			this.PictureBoxPermPasswordMatch.Image = global::DordeRo.Properties.Resources.secure_err;
			this.PictureBoxPermPasswordMatch.Name = "PictureBoxPermPasswordMatch";
			this.PictureBoxPermPasswordMatch.TabStop = false;
			// 
			// flowLayoutPanel3
			// 
			resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
			this.flowLayoutPanel3.Controls.Add(this.LabelEncryptTitle);
			this.flowLayoutPanel3.Controls.Add(this.ComboBoxEncryptionLevel);
			this.flowLayoutPanel3.Name = "flowLayoutPanel3";
			// 
			// SecurityEditor
			// 
			this.AcceptButton = this.ButtonOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.ButtonCancel;
			this.Controls.Add(this.flowLayoutPanel3);
			this.Controls.Add(this.GroupBoxDocument);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonOk);
			this.Controls.Add(this.GroupBoxPermissions);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "SecurityEditor";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.GroupBoxDocument.ResumeLayout(false);
			this.GroupBoxDocument.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBoxDocPasswordMatch)).EndInit();
			this.PanelPassword.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.PictureBoxPadlock)).EndInit();
			this.GroupBoxPermissions.ResumeLayout(false);
			this.GroupBoxPermissions.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.flowLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PictureBoxPermPasswordMatch)).EndInit();
			this.flowLayoutPanel3.ResumeLayout(false);
			this.flowLayoutPanel3.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		#endregion

	}
}
