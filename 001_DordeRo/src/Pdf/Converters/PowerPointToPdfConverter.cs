#region Using Directives

using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using DordeRo.Converters.Plumbing;
using DordeRo.Plumbing;
using PPoint = Microsoft.Office.Interop.PowerPoint;
using MsoCore = Microsoft.Office.Core;
using DordeRo.Pdf.Converters.Plumbing;
using gp = DordeRo.Properties.Resources;

#endregion

namespace DordeRo.Pdf.Converters
{
	/// <summary>
	/// Converts PowerPoint files to PDF.  Allows control over how the presentations are converted.
	/// </summary>
	/// <remarks>
	/// In addition to the properties listed here, this converter supports the parent object
	/// properties.
	/// </remarks>
	/// <requirements>
	/// Office 2007 or newer is installed.
	/// </requirements>
	public class PowerPointToPdfConverter : OfficeToPdfConverter
	{
		#region Properties

		/// <summary>
		/// Get/set PDF version/ISO compliance for output.
		/// </summary>
		public bool PdfA { get; set; }

		/// <summary>
		/// Get/set whether document structure tags are included in output.
		/// </summary>
		public bool Tagged { get; set; }

		/// <summary>
		/// Get/set whether running PowerPoint processes may be killed when starting
		/// PowerPoint keeps failing.
		/// </summary>
		public bool Ruthless { get; set; }

		/// <summary>
		/// Get/set whether slides are framed in output.
		/// </summary>
		public bool Frames { get; set; }

		/// <summary>
		/// Get/set to include hidden slides in output.
		/// </summary>
		public bool IncludeHiddenSlides { get; set; }

		/// <summary>
		/// Get/set what is exported: slides, handouts, notes pages or the outline.
		/// </summary>
		public PowerPointOutput PowerPointOutput { get; set; }

		/// <summary>
		/// Get/set for order of pages for handouts in export.
		/// </summary>
		public HandoutOrder HandoutOrder { get; set; }

		/// <summary>
		/// Get/set number of slides per page for hanouts in export.
		/// </summary>
		public SlidesPerPage SlidesPerPage { get; set; }

		/// <summary>
		/// In the case of a show on this machine with this name, configure the PDF for this
		/// custom slideshow name.
		/// </summary>
		public string SlideShowName { get; set; }

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public PowerPointToPdfConverter()
		{
			// PowerPoint 2007 has major version 12 and is the first release this converter
			// accepts.
			FileVersionInfo fvi = CynoLio.PowerPointVersion;
			if (fvi == null || fvi.ProductMajorPart < 12)
			{
				throw new InvalidOperationException(gp.NeedsPowerPoint2007ForConverter);
			}

			SourceFileExtension = ".pptx";
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Convert one PowerPoint 2007 or 2010 file to a PDF file.
		/// </summary>
		/// <param name="sourceFileName">
		/// A PowerPoint 2007 or 2010 filename.
		/// </param>
		/// <param name="destinationFileName">
		/// A PDF file that will be result.
		/// </param>
		public static ConversionStatus Convert(string sourceFileName, string destinationFileName)
		{
			return Convert(sourceFileName, destinationFileName, false);
		}

		/// <summary>
		/// Convert one PowerPoint 2007 or 2010 file to a PDF file.
		/// </summary>
		/// <param name="sourceFileName">
		/// A PowerPoint 2007 or 2010 filename.
		/// </param>
		/// <param name="destinationFileName">
		/// A PDF file that will be result.
		/// </param>
		/// <param name="overwrite">
		/// If true, overwrite the destination filename, if it already exists.
		/// </param>
		public static ConversionStatus Convert(string sourceFileName, string destinationFileName,
			bool overwrite)
		{
			ConversionStatus conversionStatus = ConversionStatus.Unknown;

			using (PowerPointToPdfConverter converter = new PowerPointToPdfConverter())
			{
				converter.AddSourceFile(sourceFileName);
				conversionStatus = converter.ConvertTo(destinationFileName, overwrite);
			}

			return conversionStatus;
		}

		public override void Convert()
		{
			// Passwords are refused for PowerPoint before any file is opened.
			if (string.IsNullOrEmpty(Password) == false)
			{
				throw new InvalidOperationException(gp.PowerPointNoPasswords);
			}

			base.Convert();
		}

		#endregion

		#region Implementation of OfficeToPdfConverter

		internal override IConversionResult DoConversion(string sourcePath)
		{
			string destinationPath = Utilities.CreateUniqueTempFileName(OutputFileExtension);
			string fixedSourcePath = sourcePath;

			bool inPlaceConversion = true;
			if (string.IsNullOrEmpty(OutputDirectory) == false)
			{
				destinationPath = Path.Combine(OutputDirectory, Path.GetFileName(sourcePath));
				destinationPath = Path.ChangeExtension(destinationPath, OutputFileExtension);
				inPlaceConversion = false;
			}

			if (overwriteMode == OverwriteMode.FailIfExists && File.Exists(destinationPath))
			{
				throw new InvalidOperationException(gp.FileAlreadyExists);
			}

			IConversionResult result = null;
			ConversionStatus status = ConversionStatus.Fail;
			try
			{
				PPoint.Presentation openedPresentation = null;
				try
				{
					string openPassword = this.Password;
					if (string.IsNullOrEmpty(openPassword))
					{
						openPassword = "boguspassword42";
					}

					string fullSourcePath = Path.GetFullPath(sourcePath);
					// The presentation opens read-only with no window, so nothing is shown and the
					// source file is not modified.
					openedPresentation = app.Presentations.Open(
						fullSourcePath,
						MsoCore.MsoTriState.msoTrue,    // ReadOnly
						MsoCore.MsoTriState.msoFalse,   // Untitled
						MsoCore.MsoTriState.msoFalse);  // WithWindow

					status = ConversionStatus.Success;
				}
				catch (COMException comException)
				{
					// These message fragments, including the quoted code, are all treated as a
					// protected file; any other COM error propagates.
					if (comException.Message.Contains("password") ||
						comException.Message.Contains("0xE0040603") ||
						comException.Message.Contains("could not open the file"))
					{
						status = ConversionStatus.FileHasCopyProtection;
					}
					else
					{
						throw comException;
					}
				}

				// The handout order and output type are mapped even when the open failed. An
				// unmatched value keeps the defaults: horizontal-first, and slides.
				PPoint.PpPrintHandoutOrder dhor = PPoint.PpPrintHandoutOrder.ppPrintHandoutHorizontalFirst;
				switch (HandoutOrder)
				{
					case HandoutOrder.VerticalFirst:
						dhor = PPoint.PpPrintHandoutOrder.ppPrintHandoutVerticalFirst;
						break;

					case HandoutOrder.HorizontalFirst:
						dhor = PPoint.PpPrintHandoutOrder.ppPrintHandoutHorizontalFirst;
						break;
				}

				PPoint.PpPrintOutputType dot = PPoint.PpPrintOutputType.ppPrintOutputSlides;
				switch (this.PowerPointOutput)
				{
					case PowerPointOutput.Slides:
						dot = PPoint.PpPrintOutputType.ppPrintOutputSlides;
						break;
					case PowerPointOutput.Handouts:
						switch (SlidesPerPage)
						{
							case SlidesPerPage.One:
								dot = PPoint.PpPrintOutputType.ppPrintOutputOneSlideHandouts;
								break;
							case SlidesPerPage.Two:
								dot = PPoint.PpPrintOutputType.ppPrintOutputTwoSlideHandouts;
								break;
							case SlidesPerPage.Three:
								dot = PPoint.PpPrintOutputType.ppPrintOutputThreeSlideHandouts;
								break;
							case SlidesPerPage.Four:
								dot = PPoint.PpPrintOutputType.ppPrintOutputFourSlideHandouts;
								break;
							case SlidesPerPage.Six:
								dot = PPoint.PpPrintOutputType.ppPrintOutputSixSlideHandouts;
								break;
							case SlidesPerPage.Nine:
								dot = PPoint.PpPrintOutputType.ppPrintOutputNineSlideHandouts;
								break;
						}
						break;
					case PowerPointOutput.Notes:
						dot = PPoint.PpPrintOutputType.ppPrintOutputNotesPages;
						break;
					case PowerPointOutput.Outline:
						dot = PPoint.PpPrintOutputType.ppPrintOutputOutline;
						break;
				}

				if (status == ConversionStatus.Success)
				{
					try
					{
						openedPresentation.ExportAsFixedFormat(
							destinationPath,   // Path
							PPoint.PpFixedFormatType.ppFixedFormatTypePDF, // FixedFormatType
							OptimizeForSize ?
							PPoint.PpFixedFormatIntent.ppFixedFormatIntentScreen :
							PPoint.PpFixedFormatIntent.ppFixedFormatIntentPrint, // Intent
							Frames ? MsoCore.MsoTriState.msoTrue : MsoCore.MsoTriState.msoFalse,  // FrameSlides
							dhor, // HandoutOrder
							dot,  // OutputType
							IncludeHiddenSlides ? MsoCore.MsoTriState.msoTrue : MsoCore.MsoTriState.msoFalse, // PrintHiddenSlides
							null,  // PrintRange
							PPoint.PpPrintRangeType.ppPrintAll, // RangeType
							SlideShowName,  // SlideShowName
							DocumentProperties,  // IncludeDocProperties
							true,  // KeepIRMSettings
							Tagged, // DocStructureTags
							true,  // BitmapMissingFonts
							PdfA,   // UseISO19005_1
							Type.Missing);  // ExternalExporter
					}
					catch (COMException comException)
					{
						// At least on my machine, this feature is not installed by default.  :-(
						if (comException.Message.Contains("feature is not installed"))
						{
							status = ConversionStatus.UnavailableAction;
						}
						else
						{
							throw comException;
						}
					}
					finally
					{
						// I'd rather save and block, but we have to be compatible with Office 2007,
						// which PowerPoint has a bug about "The presentation could not be saved in
						// this file format.  Clear the ReadOnly setting for this presentation and
						// try the save again.".
						openedPresentation.Saved = MsoCore.MsoTriState.msoTrue;
						openedPresentation.Close();

						if (Marshal.IsComObject(openedPresentation)) Marshal.ReleaseComObject(openedPresentation);
						openedPresentation = null;
					}
				}
			}
			finally
			{
				result = new ConversionResult(sourcePath, status);
				if (fixedSourcePath != sourcePath)
				{
					result.AddTemporaryFile(fixedSourcePath);
				}
				if (status == ConversionStatus.Success)
				{
					result.AddResult(destinationPath, inPlaceConversion);
				}
			}

			return result;
		}

		internal override void Setup()
		{
			// Creating the PowerPoint instance is retried. Each failure sleeps 10 ms and counts
			// once, so the 11th failure rethrows.
			int numberOfTries = 0;
			while (true)
			{
				try
				{
					Thread.Sleep(10);
					app = new PPoint.ApplicationClass();

					// If we got past creating the instance of PowerPoint, we are done.
					break;
				}
				catch (UnauthorizedAccessException)
				{
					// Brutal, ick, but we need to be able to run over web server, which can have
					// permissions issues.  Web servers have problems creating instances of Office
					// applications anyway.
					Thread.Sleep(10);
					numberOfTries++;
					if (numberOfTries > 10)
					{
						throw;
					}
				}
				catch (COMException)
				{
					// Brutal, ick, but we need to be able to run over web server, which can have
					// permissions issues.  Web servers have problems creating instances of Office
					// applications anyway.
					Thread.Sleep(10);
					numberOfTries++;
					if (numberOfTries > 10)
					{
						throw;
					}
				}

				// If we're ruthless, we'll kill PowerPoint as a failback strategy
				if (this.Ruthless)
				{
					if (numberOfTries > 5)
					{
						System.Diagnostics.Process[] processes
							= System.Diagnostics.Process.GetProcesses();
						foreach (System.Diagnostics.Process process in processes)
						{
							if (process.ProcessName == "POWERPNT")
							{
								process.Kill();
							}
						}
					}
				}
			}

			// The user's alert level is saved for Teardown, and alerts are turned off so dialogs
			// cannot block conversion.
			defaultAlerts = app.DisplayAlerts;
			app.DisplayAlerts = PPoint.PpAlertLevel.ppAlertsNone;
		}

		internal override void Teardown()
		{
			if (app != null)
			{
				// Quit can throw COMException while PowerPoint is busy, so it is retried with 10
				// ms pauses and rethrown after more than ten failures.
				int numberOfTries = 0;
				while (true)
				{
					try
					{
						if (app != null)
						{
							app.DisplayAlerts = (PPoint.PpAlertLevel)defaultAlerts;
							app.Quit();
							if (Marshal.IsComObject(app)) Marshal.ReleaseComObject(app);
						}
					}
					catch (COMException)
					{
						Thread.Sleep(10);
						numberOfTries++;
						if (numberOfTries > 10)
						{
							throw;
						}
						continue;
					}

					break;
				}

				// app is cleared only after the loop, so a retry still reaches the same instance.
				app = null;
			}
		}

		#endregion

		#region Private Fields

		private PPoint.Application app = null;
		private PPoint.PpAlertLevel defaultAlerts = PPoint.PpAlertLevel.ppAlertsNone;

		#endregion
	}
}
