#region Using Directives

using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using DordeRo.Converters.Plumbing;
using DordeRo.Plumbing;
using RWord = Microsoft.Office.Interop.Word;
using DordeRo.Pdf.Converters.Plumbing;
using gp = DordeRo.Properties.Resources;

#endregion

namespace DordeRo.Pdf.Converters
{
	/// <summary>
	/// Converts Word files to PDF.  Allows control over how the documents are converted.
	/// </summary>
	/// <remarks>
	/// In addition to the properties listed here, this converter supports the parent object
	/// properties.
	/// </remarks>
	/// <requirements>
	/// Microsoft Word 2007 or newer is installed.
	/// </requirements>
	public class WordToPdfConverter : OfficeToPdfConverter
	{
		#region Properties

		/// <summary>
		/// Get/set what strategy is used for making bookmarks in output.
		/// </summary>
		public Bookmarks Bookmarks { get; set; }

		/// <summary>
		/// Get/set if the output should include comments.
		/// </summary>
		public bool Comments { get; set; }

		/// <summary>
		/// Get/set PDF version/ISO compliance for output.
		/// </summary>
		public bool PdfA { get; set; }

		/// <summary>
		/// Get/set whether document structure tags are included in output.
		/// </summary>
		public bool Tagged { get; set; }

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public WordToPdfConverter()
		{
			// Word 2007 has major version 12 and is the first release that can export PDF here.
			FileVersionInfo fvi = CynoLio.WordVersion;
			if (fvi == null || fvi.ProductMajorPart < 12)
			{
				throw new InvalidOperationException(gp.NeedsWord2007ForConverter);
			}

			SourceFileExtension = ".docx";
		}

		#endregion

		#region Properties

		/// <summary>
		/// The pages to print (or null for all).
		/// </summary>
		public PageRange PageRange
		{
			get { return pageRange; }
			set { pageRange = value; }
		}

		public override void Convert()
		{
			// A page range needs exactly one source file and must be continuous, because export
			// takes only a single From/To pair.
			if (pageRange != null)
			{
				if (GetSourceFiles().Count > 1)
				{
					throw new InvalidOperationException(gp.PageRangeMultipleFiles);
				}

				if (pageRange.VerifyContinuous() == false)
				{
					throw new InvalidOperationException(gp.ConvertNeedsContinuous);
				}

				first = pageRange.First;
				last = pageRange.Last;
			}

			base.Convert();
		}

		#endregion

		#region Documentation Example Static Methods

		/// <summary>
		/// Convert one Word 2007 or 2010 file to a PDF file.
		/// </summary>
		/// <param name="sourceFileName">
		/// A Word 2007/2010 filename.
		/// </param>
		/// <param name="destinationFileName">
		/// A PDF file that will be result.
		/// </param>
		public static ConversionStatus Convert(string sourceFileName, string destinationFileName)
		{
			return Convert(sourceFileName, destinationFileName, false);
		}

		/// <summary>
		/// Convert one Word 2007 or 2010 file to a PDF file.
		/// </summary>
		/// <param name="sourceFileName">
		/// A Word 2007/2010 filename.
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

			using (WordToPdfConverter converter = new WordToPdfConverter())
			{
				converter.AddSourceFile(sourceFileName);
				conversionStatus = converter.ConvertTo(destinationFileName, overwrite);
			}

			return conversionStatus;
		}

		#endregion

		#region Implementation of OfficeToPdfConverter

		internal override IConversionResult DoConversion(string sourcePath)
		{
			// Without an output directory the PDF gets a unique temp name and is reported as
			// in-place; otherwise it is the source name with the output extension inside that
			// directory.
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
				RWord.WdExportRange exportRange = RWord.WdExportRange.wdExportAllDocument;
				// From and To are placeholders that Word ignores unless the range is
				// wdExportFromTo; both bounds must be set for a page range to apply.
				int fromPage = 1;
				int toPage = 1;
				if (first != null && last != null)
				{
					exportRange = RWord.WdExportRange.wdExportFromTo;
					fromPage = first.Value;
					toPage = last.Value;
				}

				RWord.WdExportCreateBookmarks bookmarks
					= RWord.WdExportCreateBookmarks.wdExportCreateNoBookmarks;
				switch (Bookmarks)
				{
					case Bookmarks.None:
						bookmarks = RWord.WdExportCreateBookmarks.wdExportCreateNoBookmarks;
						break;
					case Bookmarks.UseBookmarks:
						bookmarks = RWord.WdExportCreateBookmarks.wdExportCreateWordBookmarks;
						break;
					case Bookmarks.UseHeadings:
						bookmarks = RWord.WdExportCreateBookmarks.wdExportCreateHeadingBookmarks;
						break;
					default:
						// A Bookmarks value outside the three handled cases throws before the
						// document is opened.
						throw new InvalidOperationException();
				}

				object missing = Type.Missing;
				RWord.Document openDoc = null;
				try
				{
					// A non-empty password is always passed so that a protected document fails to
					// open instead of prompting. It is stored back on the converter and reused for
					// later files.
					if (string.IsNullOrEmpty(this.Password))
					{
						this.Password = "boguspassword42";
					}

					object fullSourcePath = Path.GetFullPath(sourcePath);
					object readOnly = true;
					object addToRecentFiles = false;
					object password = this.Password;
					object visible = false;
					openDoc = app.Documents.Open(
						ref fullSourcePath,
						ref missing,  // ConfirmConversions
						ref readOnly,     // ReadOnly
						ref addToRecentFiles,    // AddToRecentFiles
						ref password, // PasswordDocument
						ref missing,  // PasswordTemplate
						ref missing,  // Revert
						ref missing,  // WritePasswordDocument
						ref missing,  // WritePasswordTemplate
						ref missing,  // Format
						ref missing,  // Encoding
						ref visible,    // Visible
						ref missing,  // OpenAndRepair
						ref missing,  // DocumentDirection
						ref missing,  // NoEncodingDialog
						ref missing); // XMLTransform

					status = ConversionStatus.Success;
				}
				catch (COMException comException)
				{
					// Open failures are classified by message text: corrupt or mismatched files
					// become BadData, a wrong password becomes FileHasCopyProtection, and
					// permission problems become UnavailableAction. Anything else propagates. The
					// first test searches the whole exception string, not just the message.
					if ((comException.ToString().ToLower().Contains("the file appears to be corrupted") == true) ||
						(comException.Message.ToLower().Contains("error processing the xml file") == true) ||
                        (comException.Message.Contains("file format does not match the file extension")))
					{
						status = ConversionStatus.BadData;
					}
					else if (comException.Message.ToLower().Contains("password is incorrect") == true)
					{
						status = ConversionStatus.FileHasCopyProtection;
					}
					else if (comException.Message.ToLower().Contains("check the file permissions") == true)
					{
						status = ConversionStatus.UnavailableAction;
					}
					else
					{
						throw;
					}
				}

				if (status == ConversionStatus.Success)
				{
					try
					{
						openDoc.ExportAsFixedFormat(
							destinationPath,
							RWord.WdExportFormat.wdExportFormatPDF,
							false,  // OpenAfterExport
							this.OptimizeForSize ? RWord.WdExportOptimizeFor.wdExportOptimizeForOnScreen :
								RWord.WdExportOptimizeFor.wdExportOptimizeForPrint,
							exportRange, // Range
							fromPage,    // From
							toPage,      // To
							Comments ? RWord.WdExportItem.wdExportDocumentWithMarkup :
								RWord.WdExportItem.wdExportDocumentContent,  // Item
							DocumentProperties,  // IncludeDocProperties
							true,  // KeepIRM
							bookmarks, // CreateBookmarks
							Tagged,  // DocStructureTags
							true,    // BitmapMissingFonts
							PdfA,    // UseISO19005_1,
							ref missing);  // FixedFormatExtClassPtr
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
						// This always runs after an open that succeeded, discarding changes so no
						// save prompt appears, and releases the document before the next file.
						Object SaveChanges = RWord.WdSaveOptions.wdDoNotSaveChanges;
						openDoc.Close(ref SaveChanges, ref missing, ref missing);
						if (Marshal.IsComObject(openDoc)) Marshal.ReleaseComObject(openDoc);
						openDoc = null;
					}
				}
			}
			finally
			{
				// The output path is recorded only on Success, so a file that failed or was
				// classified by status yields no result file.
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
			app = new RWord.ApplicationClass();

			wordDefaultAlert = app.DisplayAlerts;
			app.DisplayAlerts = RWord.WdAlertLevel.wdAlertsNone;
		}

		internal override void Teardown()
		{
			if (app != null)
			{
				app.DisplayAlerts = (RWord.WdAlertLevel)wordDefaultAlert;
				// Marking the Normal template as saved stops Quit from prompting to save it while
				// automated.
				app.NormalTemplate.Saved = true;
				Object optionsMissing = Type.Missing;
				app.Quit(ref optionsMissing, ref optionsMissing, ref optionsMissing);
				if (Marshal.IsComObject(app)) Marshal.ReleaseComObject(app);
				app = null;
			}
		}

		#endregion

		#region Private Fields

		internal PageRange pageRange;
		internal int?     first;
		internal int?     last;

		private RWord.Application app             = null;
		private RWord.WdAlertLevel wordDefaultAlert = RWord.WdAlertLevel.wdAlertsNone;

		#endregion
	}
}
