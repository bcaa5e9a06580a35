using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DordeRo.Model.Pdf.Pages;
using DordeRo.Properties;

namespace DordeRo.Forms
{
	/// <summary>
	/// Provides a dialog box to use for handling the page range options available in the print features of the application.
	/// </summary>
	public class PageRangeForm : Form
	{
		#region Fields

		/// <summary>
		/// Determines if the form is loading.
		/// </summary>
		private bool isLoading;

		#endregion // Fields


		#region Properties

		/// <summary>
		/// Gets of sets the data model object that maintains the pages information.
		/// </summary>
		/// <value>The model.</value>
		public PagesModel Model
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a value indicating whether the selected area is used instead of a page range.
		/// </summary>
		public bool UseSelectedArea
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the page range entered in the dialog.
		/// </summary>
		public PageRange PageRange
		{
			get;
			set;
		}
		#endregion // Properties


		/// <summary>
		/// Initializes a new instance of the <see cref="PageRangeForm"/> class.
		/// </summary>
		public PageRangeForm()
		{
			InitializeComponent();
		}


		#region Routed Event Handlers

		/// <summary>
		/// Handles the Load event of the PageRangeForm control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void PageRangeForm_Load(object sender, EventArgs e)
		{
			// While isLoading is set, the radio and combo handlers do nothing, so the states set
			// here do not rewrite the text box or UseSelectedArea. TextBoxPageRange_TextChanged
			// does not check this flag.
			isLoading = true;

			PageSelectionsCollection selectedPages = this.Model.PageSelections;

			PageRange pageRange = null;
			int pageCount = this.Model.PageCount;

			// When there is a selection, the selected-area option is checked and the text box is
			// filled with every page from 1 to pageCount.
			if (selectedPages != null && selectedPages.Count > 0)
			{
				RadioButtonSelectedArea.Enabled = true;
				RadioButtonSelectedArea.Checked = true;

				RadioButtonPages.Checked = false;
				ComboBoxPages.SelectedIndex = 0;
				ComboBoxPages.Enabled = false;

				RadioButtonPageRange.Checked = false;
				TextBoxPageRange.Enabled = false;

				using (PagesArray pages = new PagesArray())
				{
					for (int pageNum = 1; pageNum <= pageCount; pageNum++)
						pages.Add(pageNum);

					pageRange = new PageRange(pages);
				}
			}
			else
			{
				pageRange = this.Model.SelectedPageRange;

				RadioButtonSelectedArea.Enabled = false;

				using (PagesArray pages = pageRange.ToArray(pageCount))
				{
					bool isOddOnly = true;
					bool isEventOnly = true;

					// isOddOnly stays true only when every page is even, and isEventOnly only when
					// every page is odd. These map to combo indices 2 and 3, whose loops in
					// ComboBoxPages_SelectedIndexChanged add even and odd pages respectively.
					foreach (int val in pages)
					{
						if (val % 2 == 0)
							isEventOnly = false;

						if (val % 2 == 1)
							isOddOnly = false;
					}

					if (isOddOnly)
					{
						// A partial set of pages of one parity must not count as that option. With
						// 7 pages there are 7 / 2 = 3 even pages (2, 4, 6).
						int oddCount = pageCount / 2;
						isOddOnly = (pages.Count == oddCount);
					}

					if (isEventOnly)
					{
						// With 7 pages there are (7 + 1) / 2 = 4 odd pages (1, 3, 5, 7).
						int evenCount = (pageCount + 1) / 2;
						isEventOnly = (pages.Count == evenCount);
					}

					// Checks run in this order, so a range covering every page is shown as "All"
					// before the Current, even or odd checks. For example, a one-page document
					// whose range is page 1 shows "All".
					if (pages.Count == pageCount)
					{
						RadioButtonSelectedArea.Checked = false;
						RadioButtonPages.Checked = true;
						ComboBoxPages.SelectedIndex = 0;
						ComboBoxPages.Enabled = true;

						RadioButtonPageRange.Checked = false;
						TextBoxPageRange.Enabled = false;
					}
					else if (pages.Count == 1 && pages[0] == (this.Model.CurrentPage + 1))
					{
						RadioButtonSelectedArea.Checked = false;
						RadioButtonPages.Checked = true;
						ComboBoxPages.SelectedIndex = 1;
						ComboBoxPages.Enabled = true;

						RadioButtonPageRange.Checked = false;
						TextBoxPageRange.Enabled = false;
					}
					else if (isOddOnly)
					{
						RadioButtonSelectedArea.Checked = false;
						RadioButtonPages.Checked = true;
						ComboBoxPages.SelectedIndex = 2;
						ComboBoxPages.Enabled = true;

						RadioButtonPageRange.Checked = false;
						TextBoxPageRange.Enabled = false;
					}
					else if (isEventOnly)
					{
						RadioButtonSelectedArea.Checked = false;
						RadioButtonPages.Checked = true;
						ComboBoxPages.SelectedIndex = 3;
						ComboBoxPages.Enabled = true;

						RadioButtonPageRange.Checked = false;
						TextBoxPageRange.Enabled = false;
					}
					else
					{
						RadioButtonSelectedArea.Checked = false;
						RadioButtonPages.Checked = false;
						ComboBoxPages.SelectedIndex = -1;
						ComboBoxPages.Enabled = false;

						RadioButtonPageRange.Checked = true;
						TextBoxPageRange.Enabled = true;
					}
				}
			}

			// Setting Text raises TextBoxPageRange_TextChanged, which may set ButtonOk.Enabled and
			// PageRange. The next line overrides the button state.
			TextBoxPageRange.Text = pageRange.ToString();
			ButtonOk.Enabled = RadioButtonSelectedArea.Checked || pageRange.Count > 0;

			isLoading = false;

			if (pageRange != null)
				pageRange.Dispose();
		}


		/// <summary>
		/// Handles the CheckedChanged event of the RadioButtonSelectedArea control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void RadioButtonSelectedArea_CheckedChanged(object sender, EventArgs e)
		{
			if (RadioButtonSelectedArea.Checked && !isLoading)
			{
				ComboBoxPages.Enabled = false;
				TextBoxPageRange.Enabled = false;

				ButtonOk.Enabled = true;
				this.UseSelectedArea = true;
			}
		}


		/// <summary>
		/// Handles the CheckedChanged event of the RadioButtonPages control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void RadioButtonPages_CheckedChanged(object sender, EventArgs e)
		{
			if (RadioButtonPages.Checked && !isLoading)
			{
				ComboBoxPages.Enabled = true;
				TextBoxPageRange.Enabled = false;
				this.UseSelectedArea = false;

				// Coming from the typed-range option leaves the combo at -1. Choosing "All" here
				// raises SelectedIndexChanged, which refills the text box.
				if (ComboBoxPages.SelectedIndex == -1)
					ComboBoxPages.SelectedIndex = 0;

				TextBoxPageRange_TextChanged(TextBoxPageRange, EventArgs.Empty);
			}
		}


		/// <summary>
		/// Handles the CheckedChanged event of the RadioButtonPageRange control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void RadioButtonPageRange_CheckedChanged(object sender, EventArgs e)
		{
			if (RadioButtonPageRange.Checked && !isLoading)
			{
				ComboBoxPages.Enabled = false;
				TextBoxPageRange.Enabled = true;
				this.UseSelectedArea = false;

				TextBoxPageRange_TextChanged(TextBoxPageRange, EventArgs.Empty);
			}
		}


		/// <summary>
		/// Handles the SelectedIndexChanged event of the ComboBoxPages control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void ComboBoxPages_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!isLoading)
			{
				using (PagesArray pages = new PagesArray())
				{
					int pageCount = this.Model.PageCount;
					int idx = this.ComboBoxPages.SelectedIndex;

					switch (idx)
					{
						case 0:
							for (int pageNum = 1; pageNum <= pageCount; pageNum++)
								pages.Add(pageNum);

							break;

						case 1:
							// An out-of-range current page falls back to page 1, so the range is
							// never empty.
							if (this.Model.CurrentPage >= 0 && this.Model.CurrentPage < pageCount)
								pages.Add(this.Model.CurrentPage + 1);
							else
								pages.Add(1);

							break;

						case 2:
							for (int pageNum = 1; pageNum <= pageCount; pageNum++)
							{
								if ((pageNum % 2) == 0)
									pages.Add(pageNum);
							}

							break;

						case 3:
							for (int pageNum = 1; pageNum <= pageCount; pageNum++)
							{
								if ((pageNum % 2) == 1)
									pages.Add(pageNum);
							}

							break;
					}

					using (var pageRange = new PageRange(pages))
					{
						this.TextBoxPageRange.Text = pageRange.ToString();
					}
				}
			}
		}


		private void TextBoxPageRange_TextChanged(object sender, EventArgs e)
		{
			// In selected-area mode any text is accepted and no page range is kept.
			if (RadioButtonSelectedArea.Checked)
			{
				ButtonOk.Enabled = true;

				this.PageRange = null;
				this.UseSelectedArea = true;
			}
			else
			{
				// Empty text changes nothing, so OK and PageRange keep their previous values.
				if (!string.IsNullOrEmpty(TextBoxPageRange.Text))
				{
					char c = TextBoxPageRange.Text[TextBoxPageRange.Text.Length - 1];

					// A trailing non-digit such as "1-" is treated as incomplete input, and OK is
					// disabled until it ends in a digit.
					if (!char.IsDigit(c))
					{
						this.PageRange = null;
						ButtonOk.Enabled = false;
					}
					else
					{
						try
						{
							PageRange pageRange = null;
							DordeRo.PageRange.TryParse(TextBoxPageRange.Text, out pageRange);

							bool valid = pageRange != null && pageRange.Count > 0;

							if (valid)
							{
								using (var pageArr = pageRange.ToArray(-1))
								{
									int firstPage = ((IEnumerable<int>)pageArr).First();
									int lastPage = ((IEnumerable<int>)pageArr).Last();

									// Only the first and last entries are compared with 1 and
									// Model.PageCount.
									if (firstPage <= 0 || lastPage > this.Model.PageCount)
										valid = false;
								}
							}

							if (valid)
							{
								// A valid parsed range is kept in PageRange and not disposed here.
								// Ranges that fail validation are disposed below.
								this.PageRange = pageRange;
							}
							else
							{
								this.PageRange = null;

								if (pageRange != null)
									pageRange.Dispose();
							}

							// Every text ending in a digit switches the result away from the
							// selected area, whether or not it is valid.
							this.UseSelectedArea = false;
							ButtonOk.Enabled = valid;
						}
						catch (SystemException)
						{
							this.PageRange = null;
							ButtonOk.Enabled = false;
						}
					}
				}
			}
		}


		/// <summary>
		/// Handles the Click event of the ButtonOk control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void ButtonOk_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}


		/// <summary>
		/// Handles the Click event of the ButtonCancel control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void ButtonCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		#endregion // Routed Event Handlers


		#region Protected Methods

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"/> and its child controls and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion // Protected Methods


		#region Member Variables

		/// <summary>
		/// The collection of components.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// The group box that contains the elements for setting and selecting the page range.
		/// </summary>
		private GroupBox GroupBoxPageRange;

		/// <summary>
		/// The OK button.
		/// </summary>
		private Button ButtonOk;

		/// <summary>
		/// The cancel button.
		/// </summary>
		private Button ButtonCancel;

		/// <summary>
		/// The combo box that contains the page specified option, such as, All, Current, Even, or Odd.
		/// </summary>
		private ComboBox ComboBoxPages;

		/// <summary>
		/// The text box that contains the specified pages.  Is an enabled entry box.
		/// </summary>
		private TextBox TextBoxPageRange;

		/// <summary>
		/// Radia button over the specified pages range.
		/// </summary>
		private RadioButton RadioButtonPageRange;

		/// <summary>
		/// Radia button over the page specifier option, such as, All, Current, Even or Odd.  Links to the drop down list, ComboBoxPages.
		/// </summary>
		private RadioButton RadioButtonPages;

		/// <summary>
		/// Radio button over the selected area option.
		/// </summary>
		private RadioButton RadioButtonSelectedArea;
		#endregion // Member Variables


		#region Methods

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageRangeForm));
			this.GroupBoxPageRange = new System.Windows.Forms.GroupBox();
			this.ComboBoxPages = new System.Windows.Forms.ComboBox();
			this.TextBoxPageRange = new System.Windows.Forms.TextBox();
			this.RadioButtonPageRange = new System.Windows.Forms.RadioButton();
			this.RadioButtonPages = new System.Windows.Forms.RadioButton();
			this.RadioButtonSelectedArea = new System.Windows.Forms.RadioButton();
			this.ButtonOk = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.GroupBoxPageRange.SuspendLayout();
			this.SuspendLayout();

			// 
			// GroupBoxPageRange
			// 
			this.GroupBoxPageRange.Controls.Add(this.ComboBoxPages);
			this.GroupBoxPageRange.Controls.Add(this.TextBoxPageRange);
			this.GroupBoxPageRange.Controls.Add(this.RadioButtonPageRange);
			this.GroupBoxPageRange.Controls.Add(this.RadioButtonPages);
			this.GroupBoxPageRange.Controls.Add(this.RadioButtonSelectedArea);
			resources.ApplyResources(this.GroupBoxPageRange, "GroupBoxPageRange");
			this.GroupBoxPageRange.Name = "GroupBoxPageRange";
			this.GroupBoxPageRange.TabStop = false;

			// 
			// ComboBoxPages
			// 
			this.ComboBoxPages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxPages.FormattingEnabled = true;
			this.ComboBoxPages.Items.AddRange(new object[] {
			Resources.All,
			Resources.Current,
			Resources.EvenOnly,
			Resources.OddOnly});
			resources.ApplyResources(this.ComboBoxPages, "ComboBoxPages");
			this.ComboBoxPages.Name = "ComboBoxPages";
			this.ComboBoxPages.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPages_SelectedIndexChanged);

			// 
			// TextBoxPageRange
			// 
			resources.ApplyResources(this.TextBoxPageRange, "TextBoxPageRange");
			this.TextBoxPageRange.Name = "TextBoxPageRange";
			this.TextBoxPageRange.TextChanged += new System.EventHandler(this.TextBoxPageRange_TextChanged);

			// 
			// RadioButtonPageRange
			// 
			resources.ApplyResources(this.RadioButtonPageRange, "RadioButtonPageRange");
			this.RadioButtonPageRange.Name = "RadioButtonPageRange";
			this.RadioButtonPageRange.TabStop = true;
			this.RadioButtonPageRange.UseVisualStyleBackColor = true;
			this.RadioButtonPageRange.CheckedChanged += new System.EventHandler(this.RadioButtonPageRange_CheckedChanged);

			// 
			// RadioButtonPages
			// 
			resources.ApplyResources(this.RadioButtonPages, "RadioButtonPages");
			this.RadioButtonPages.Name = "RadioButtonPages";
			this.RadioButtonPages.TabStop = true;
			this.RadioButtonPages.UseVisualStyleBackColor = true;
			this.RadioButtonPages.CheckedChanged += new System.EventHandler(this.RadioButtonPages_CheckedChanged);

			// 
			// RadioButtonSelectedArea
			// 
			resources.ApplyResources(this.RadioButtonSelectedArea, "RadioButtonSelectedArea");
			this.RadioButtonSelectedArea.Name = "RadioButtonSelectedArea";
			this.RadioButtonSelectedArea.TabStop = true;
			this.RadioButtonSelectedArea.UseVisualStyleBackColor = true;
			this.RadioButtonSelectedArea.CheckedChanged += new System.EventHandler(this.RadioButtonSelectedArea_CheckedChanged);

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
			resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
			this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.UseVisualStyleBackColor = true;
			this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);

			// 
			// PageRangeForm
			// 
			this.AcceptButton = this.ButtonOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ButtonCancel;
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonOk);
			this.Controls.Add(this.GroupBoxPageRange);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PageRangeForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.PageRangeForm_Load);
			this.GroupBoxPageRange.ResumeLayout(false);
			this.GroupBoxPageRange.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion // Methods
	}
}
