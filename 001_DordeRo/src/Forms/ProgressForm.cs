using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DordeRo.Properties;
using DordeRo.Services;

namespace DordeRo.Forms
{
	/// <summary>
	/// Summary description for Progress.
	/// </summary>
	public class ProgressForm : Form
	{
		#region Member Variables

		/// <summary>
		/// Set only by CreateHandle. Finished polls it before closing.
		/// </summary>
		bool handleCreated;

		private int progressFiles;
		private int currentFile;
		private int progressPhases;
		private bool progressByJobs;
		private bool progressByJob;
		private bool closing;

		private System.Windows.Forms.ProgressBar ProgressBarControl;
		private System.Windows.Forms.Button ButtonCancel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region Delegates

		public delegate void MethodDoProgress(ProgressEventArgs e);
		public delegate void MethodFinished();
		public delegate void MethodClose(DialogResult result);
		public delegate void MethodJobCompletedEvent(object sender, JobCompletedEventArgs e);
		public delegate void MethodQueueEmptyEvent(object sender, QueueEmptyEventArgs e);
		public delegate void MethodJobProgressEvent(object sender, JobProgressEventArgs e);
		public delegate void MethodSetPosition(int position);

		#endregion

		#region Construction

		/// <summary>
		/// Creates a new <see cref="ProgressForm"/>.
		/// </summary>
		public ProgressForm()
		{
			if (CynoLio.IMacroEngine != null)
			{
				CynoLio.IMacroEngine.Attach(this);
			}

			// One file by default keeps the maximum computed in DoProgress above zero before
			// SetProgress is called. currentFile becomes 1 on the first file-start message.
			progressFiles = 1;
			currentFile = 0;

			InitializeComponent();

			// The designer sets Value to 50, so the bar is reset to empty.
			ProgressBarControl.Value = 0;
		}

		/// <summary>
		/// Overriden. Update <c>handleCreated</c> flag.
		/// </summary>
		protected override void CreateHandle()
		{
			base.CreateHandle();
			handleCreated = true;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the <see cref="ProgressForm"/>'s <see cref="ProgressBar"/> control.
		/// </summary>
		/// <value>The progress bar.</value>
		public ProgressBar ProgressBar
		{
			get { return ProgressBarControl; }
		}

		public JobProcessor JobProcessor { get; set; }

		#endregion

		#region Behaviour

		/// <summary>
		/// Closes this instance.
		/// </summary>
		/// <param name="result">The <see cref="DialogResult"/></param>
		public void CloseWithResult(DialogResult result)
		{
			if (InvokeRequired)
			{
				MethodClose method = new MethodClose(CloseWithResult);
				// BeginInvoke returns at once, so the calling thread does not wait for the form to
				// close.
				BeginInvoke(method, new object [] { result });
				return;
			}
			DialogResult = result;
			Close();
		}

		/// <summary>
		/// Finish using the progress form.
		/// 
		/// <para>The wait for handle creation loop is belt and brace stuff 
		/// since handle creation will always happen on the calling thread.</para>
		/// </summary>
		public void Finished()
		{
			if (InvokeRequired)
			{
				Invoke(new MethodFinished(Finished));
				return;
			}

			// Wait for the handle to actually have been created so we can repeat call and close.
			int counter = 0;
			// InvokeRequired is false while no handle exists, even on a worker thread. The wait
			// lets the handle appear before the thread check is repeated.
			while (!handleCreated)
			{
				Thread.Sleep(1);
				// Gives up after 500 sleeps instead of blocking forever. Close still runs.
				if (++counter > 500)
				{
					break;
				}
			}

			if (this.InvokeRequired)
			{
				Invoke(new MethodFinished(Finished));
				return;
			}

			Close();
		}

		/// <summary>
		/// Sets the number of files to be loaded.
		/// </summary>
		/// <param name="_progressFiles">The progress files.</param>
		public void SetProgress(int _progressFiles)
		{
			progressFiles = _progressFiles;
			currentFile = 0;
		}

		/// <summary>
		/// Sets the ProgressForm to Cylon Mode, so the progress bar's display moves forever until an application
		/// event is received to close the <see cref="ProgressForm"/>.
		/// </summary>
		public void SetCylonMode()
		{
			ProgressBarControl.MarqueeAnimationSpeed = 100;
			ProgressBarControl.Style = ProgressBarStyle.Marquee;
		}

		/// <summary>
		/// Does the progress.
		/// </summary>
		/// <param name="e">The <see cref="ProgressEventArgs"/> instance containing the event data.</param>
		public void DoProgress(ProgressEventArgs e)
		{
			if (this.InvokeRequired)
			{
				// Invoke is synchronous, so the caller waits until the bar has been updated.
				this.Invoke(new MethodDoProgress(DoProgress), new object[] { e });
				return;
			}

			int phase = 0;
			int progress = e.Progress;

			// Each file is split into phases of 100 units each. The prescan message with Progress
			// 0 starts a new file, and the other messages pick the phase within it.
			switch (e.StatusDescription)
			{
				case "PDFPreScanInfoText":
					progressPhases = 4;
					if (e.Progress == 0)
					{
						currentFile++;
					}
					break;
				case "PDFLoadingInfoText":
					phase = 1;
					break;
				case "PDFConvertingInfoText":
					phase = 2;
					break;
				case "WritingFileMessage":
					phase = 3;
					break;
				default:
					if (e.StatusDescription.StartsWith("Validating"))
					{
						// StartsWith ensures user renaming of Validation task doesn't break progress messages.
						progressPhases = 1;
						// Validation uses one phase per file, with a 1-based Progress out of
						// MaxProgress scaled to 0–100. For example, Progress 6 of 10 gives 50.
						progress = (int)((e.Progress - 1) * 100d / e.MaxProgress);
						if (e.Progress == 1)
						{
							currentFile++;
						}
						break;
					}
					// Any other status description throws, so every status sent here must be one
					// of the cases above.
					throw new NotImplementedException();
			}
			// Maximum is set before Value so the new value is not checked against an old, smaller
			// maximum. For example, 2 files with 4 phases give a maximum of 800.
			ProgressBarControl.Maximum = (progressPhases * 100 * progressFiles);
			// For the second file in the converting phase at 40, the value is 200 + 40 + 400 =
			// 640. Value must stay within 0 to Maximum, or ProgressBar throws, so a file-start
			// message must come before any other phase.
			ProgressBarControl.Value = (phase * 100) + progress + (progressPhases * 100 * (currentFile - 1));
			ProgressBarControl.Visible = true;
		}

		public Control DockControl { get; set; }

		/// <summary>
		/// Handle load event.
		/// 
		/// <para>Ensure ProgressForm overlaps host Control excluding borders.</para>
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Progress_Load(object sender, EventArgs e)
		{
			// Owner must be set before the form loads, since its client size is read here. These
			// offsets place the form at the bottom right of the owner.
			int width = Owner.ClientSize.Width - this.Width;
			int height = Owner.ClientSize.Height - this.Height;

			Control control = DockControl;
			if (control != null)
			{
				Rectangle controlRect = control.RectangleToScreen(control.ClientRectangle);
				Rectangle formRect = Owner.RectangleToScreen(Owner.ClientRectangle);
				// Moves the right and bottom edges from the owner's client area to the
				// DockControl's edges.
				width = width - formRect.Right + controlRect.Right;
				height = height - formRect.Bottom + controlRect.Bottom;

				PdfViewer viewer = control as PdfViewer;
				Thumbnails thumbnails = control as Thumbnails;
				// Visible scroll bars are subtracted only for a viewer showing exactly one file,
				// so the overlay does not cover them.
				if (viewer != null && viewer.FileList != null && viewer.FileList.Items.Count == 1)
				{
					if (viewer.PageView.VerticalScroll.Visible)
					{
						width -= SystemInformation.VerticalScrollBarWidth;
					}
					if (viewer.PageView.HorizontalScroll.Visible)
					{
						height -= SystemInformation.HorizontalScrollBarHeight;
					}
					width -= SystemInformation.HorizontalResizeBorderThickness * 2;
					height -= SystemInformation.VerticalResizeBorderThickness * 2;
				}
				else if (thumbnails != null)
				{
					width -= SystemInformation.HorizontalResizeBorderThickness * 2;
					height -= SystemInformation.VerticalResizeBorderThickness * 2;
				}
				else
				{
					width -= SystemInformation.HorizontalResizeBorderThickness * 2;
					height -= SystemInformation.VerticalResizeBorderThickness * 2;
				}
			}
			else
			{
				width -= SystemInformation.HorizontalResizeBorderThickness * 2;
				height -= SystemInformation.VerticalResizeBorderThickness * 2;
			}

			Location = new Point(Owner.Location.X + width, Owner.Location.Y + height);
		}

		public bool Cancelled { get; set; }

		/// <summary>
		/// Handle click on Cancel button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ButtonCancel_Click(object sender, EventArgs e)
		{
			JobProcessor jobProcessor = JobProcessor;
			if (jobProcessor != null)
			{
				// Kill runs before Close. Closing then detaches the handlers, so no later job
				// event updates the form.
				jobProcessor.Kill();
			}
			Cancelled = true;
			Close();
		}

		public void SetProgressByMultipleJobs(JobProcessor jobProcessor)
		{
			// Each JobCompletedEvent adds one, so the bar is full once TotalJobs jobs have
			// completed.
			ProgressBarControl.Maximum = jobProcessor.TotalJobs;
			ProgressBarControl.Value = 0;
			JobProcessor = jobProcessor;
			// Handlers are attached before Running is set, so events raised as soon as jobs start
			// are not missed.
			jobProcessor.QueueEmptyEvent += jobProcessor_QueueEmptyEvent;
			jobProcessor.JobCompletedEvent += jobProcessor_JobCompletedEvent;
			jobProcessor.Running = true;
			progressByJobs = true;
		}

		public void SetProgressBySingleJob(JobProcessor jobProcessor)
		{
			ProgressBarControl.Maximum = 100;
			ProgressBarControl.Value = 0;
			JobProcessor = jobProcessor;
			jobProcessor.QueueEmptyEvent += jobProcessor_QueueEmptyEvent;
			jobProcessor.JobProgressEvent += jobProcessor_JobProgressEvent;
			jobProcessor.Running = true;
			progressByJob = true;
		}

		public void SetMaximum(int maximum)
		{
			ProgressBarControl.Maximum = maximum;
			ProgressBarControl.Value = 0;
		}

		public void SetPosition(int position)
		{
			if (this.InvokeRequired)
			{
				// The position is not range-checked. It must lie within 0 to Maximum.
				BeginInvoke(new MethodSetPosition(SetPosition), new object[] { position });
				return;
			}

			ProgressBarControl.Value = position;
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Update progress bar position or close ProgressForm.
		/// </summary>
		/// <param name="sender">The event trigger.</param>
		/// <param name="e">The event arguments.</param>
		private void jobProcessor_JobCompletedEvent(object sender, JobCompletedEventArgs e)
		{
			if (!closing && progressByJobs)
			{
				if (JobProcessor != null)
				{
					if (InvokeRequired)
					{
						MethodJobCompletedEvent method = jobProcessor_JobCompletedEvent;
						// closing is checked again because a call queued by BeginInvoke can run
						// after FormClosing has started.
						if (!closing)
						{
							BeginInvoke(method, new object[] { sender, e });
							return;
						}
					}
					else if (!closing)
					{
						ProgressBarControl.Value++;
					}
				}
			}
		}

		/// <summary>
		/// Update progress bar position or close ProgressForm.
		/// </summary>
		/// <param name="sender">The event trigger.</param>
		/// <param name="e">The event arguments.</param>
		private void jobProcessor_QueueEmptyEvent(object sender, QueueEmptyEventArgs e)
		{
			if (!closing)
			{
				if (JobProcessor != null)
				{
					if (InvokeRequired)
					{
						MethodQueueEmptyEvent method = jobProcessor_QueueEmptyEvent;
						if (!closing)
						{
							BeginInvoke(method, new object[] { sender, e });
							return;
						}
					}
					else if (!closing)
					{
						// Closing here raises FormClosing, which sets closing, so later
						// queue-empty events do nothing.
						Close();
					}
				}
			}
		}

		/// <summary>
		/// Update progress bar position or close ProgressForm.
		/// </summary>
		/// <param name="sender">The event trigger.</param>
		/// <param name="e">The event arguments.</param>
		private void jobProcessor_JobProgressEvent(object sender, JobProgressEventArgs e)
		{
			if (!closing && progressByJob)
			{
				if (JobProcessor != null)
				{
					if (InvokeRequired)
					{
						MethodJobProgressEvent method = jobProcessor_JobProgressEvent;
						if (!closing)
						{
							BeginInvoke(method, new object[] { sender, e });
							return;
						}
					}
					else if (!closing)
					{
						if (ProgressBarControl.Maximum != e.Maximum)
						{
							// Maximum follows each event, so jobs can report on any scale. It is
							// set before Value, so a position above the old maximum fits.
							ProgressBarControl.Maximum = e.Maximum;
						}
						ProgressBarControl.Value = e.Position;
					}
				}
			}
		}

		/// <summary>
		/// Detach JobProcessor event handlers when closing.
		/// </summary>
		/// <param name="sender">The event trigger.</param>
		/// <param name="e">The event arguements.</param>
		private void Progress_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Set first so calls already queued by BeginInvoke do nothing. JobProcessor is cleared
			// so those calls also see null.
			closing = true;
			JobProcessor jobProcessor = JobProcessor;
			JobProcessor = null;
			if (jobProcessor != null)
			{
				jobProcessor.QueueEmptyEvent -= jobProcessor_QueueEmptyEvent;
				// Detaches only the handlers that the chosen mode attached.
				if (progressByJobs)
				{
					jobProcessor.JobCompletedEvent -= jobProcessor_JobCompletedEvent;
				}
				if (progressByJob)
				{
					jobProcessor.JobProgressEvent -= jobProcessor_JobProgressEvent;
				}
			}
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressForm));
			this.ProgressBarControl = new System.Windows.Forms.ProgressBar();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ProgressBarControl
			// 
			this.ProgressBarControl.BackColor = System.Drawing.SystemColors.Control;
			this.ProgressBarControl.ForeColor = System.Drawing.Color.DodgerBlue;
			resources.ApplyResources(this.ProgressBarControl, "ProgressBarControl");
			this.ProgressBarControl.Name = "ProgressBarControl";
			this.ProgressBarControl.Step = 1;
			this.ProgressBarControl.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.ProgressBarControl.Value = 50;
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.BackColor = System.Drawing.Color.Transparent;
			this.ButtonCancel.FlatAppearance.BorderSize = 0;
			this.ButtonCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.ButtonCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.UseVisualStyleBackColor = false;
			this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			// 
			// ProgressForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Lime;
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ProgressBarControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.TransparencyKey = System.Drawing.Color.Lime;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Progress_FormClosing);
			this.Load += new System.EventHandler(this.Progress_Load);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
