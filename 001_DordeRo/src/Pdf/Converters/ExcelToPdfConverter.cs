#region Using Directives

using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using DordeRo.Converters.Plumbing;
using DordeRo.Plumbing;
using RExcel = Microsoft.Office.Interop.Excel;
using DordeRo.Pdf.Converters.Plumbing;
using gp = DordeRo.Properties.Resources;

#endregion

namespace DordeRo.Pdf.Converters
{
	/// <summary>
	/// Converts Excel files to PDF.  Allows control over how the spreadsheets are converted.
	/// </summary>
	/// <remarks>
	/// In addition to the properties listed here, this converter supports the parent object
	/// properties.
	/// </remarks>
	/// <requirements>
	/// Microsoft Excel 2007 or newer is installed.
	/// </requirements>
	public class ExcelToPdfConverter : OfficeToPdfConverter
	{
		#region Properties

		public bool IgnorePrintAreas { get; set; }

		/// <summary>
		/// The pages to print (or null for all).
		/// </summary>
		public PageRange PageRange
		{
			get { return pageRange; }
			set { pageRange = value; }
		}

		#endregion

		#region Constructor

		public ExcelToPdfConverter()
		{
			FileVersionInfo fvi = CynoLio.ExcelVersion;
			if (fvi == null || fvi.ProductMajorPart < 12)
			{
				throw new InvalidOperationException(gp.NeedsExcel2007ForConverter);
			}

			SourceFileExtension = ".xlsx";
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Convert one Excel 2007 or 2010 file to a PDF file.
		/// </summary>
		/// <param name="sourceFileName">
		/// An Excel 2007 or 2010 filename.
		/// </param>
		/// <param name="destinationFileName">
		/// A PDF file that will be result.
		/// </param>
		public static ConversionStatus Convert(string sourceFileName, string destinationFileName)
		{
			return Convert(sourceFileName, destinationFileName, false);
		}

		/// <summary>
		/// Convert one Excel 2007 or 2010 file to a PDF file.
		/// </summary>
		/// <param name="sourceFileName">
		/// An Excel 2007 or 2010 filename.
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

			using (ExcelToPdfConverter converter = new ExcelToPdfConverter())
			{
				converter.AddSourceFile(sourceFileName);
				conversionStatus = converter.ConvertTo(destinationFileName, overwrite);
			}

			return conversionStatus;
		}

		public override void Convert()
		{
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

			if (IgnorePrintAreas && pageRange != null)
			{
				throw new InvalidOperationException(gp.NeedPrintAreasForPageRange);
			}

			base.Convert();
		}

		#endregion

		#region Implementation of OfficeToPdfConverter

		internal override IConversionResult DoConversion(string sourcePath)
		{
			// Without an output directory the PDF goes to a unique temp name and is reported as an
			// in-place result; with one, it is named after the source with the output extension,
			// e.g. C:\out plus Book1.xlsx gives C:\out\Book1.pdf.
			string destinationPath = Utilities.CreateUniqueTempFileName(OutputFileExtension);
			string fixedSourcePath = sourcePath;

			bool inPlaceConversion = true;
			if (string.IsNullOrEmpty(OutputDirectory) == false)
			{
				destinationPath = Path.Combine(OutputDirectory, Path.GetFileName(sourcePath));
				destinationPath = Path.ChangeExtension(destinationPath, OutputFileExtension);
				inPlaceConversion = false;
			}

			// This check runs before Excel is touched, so a refused overwrite never opens the
			// workbook.
			if (overwriteMode == OverwriteMode.FailIfExists && File.Exists(destinationPath))
			{
				throw new InvalidOperationException(gp.FileAlreadyExists);
			}

			IConversionResult result = null;
			ConversionStatus status = ConversionStatus.Fail;
			try
			{
				RExcel.Workbook openResult = null;
				try
				{
					// A non-empty password is always passed so that a protected workbook fails the
					// open instead of raising a prompt. The value is stored back on the converter,
					// so every later file in the same run gets it too.
					if (string.IsNullOrEmpty(this.Password))
					{
						this.Password = "boguspassword42";
					}
					
					string fullSourcePath = Path.GetFullPath(sourcePath);
					// The workbook opens read-only, with links not updated, no notification and no
					// recent-files entry, so converting never changes the source or the user's
					// Excel state.
					openResult = app.Workbooks.Open(
						fullSourcePath,
						false,  // UpdateLinks
						true,   // ReadOnly
						Type.Missing,  // Format
						Password,      // password,
						Type.Missing,  // WriteResPassword
						true,  // IgnoreReadOnlyRecommended
						Type.Missing,  // Origin
						Type.Missing,  // Delimiter
						Type.Missing,  // Editable
						false,  // Notify,
						Type.Missing,  // Converter
						false,  // addtoMru
						Type.Missing,  // Local
						Type.Missing); // CorruptLoad

					status = ConversionStatus.Success;
				}
				catch (COMException comException)
				{
					// Only the message text tells a password failure apart from other COM errors.
					// It becomes a per-file status, and any other error propagates.
					if (comException.Message.Contains("password"))
					{
						status = ConversionStatus.FileHasCopyProtection;
					}
					else
					{
						throw comException;
					}
				}

				if (status == ConversionStatus.Success)
				{
					try
					{
						// first and last are only set when a continuous page range was given;
						// otherwise Type.Missing exports every page.
						openResult.ExportAsFixedFormat(
							RExcel.XlFixedFormatType.xlTypePDF,
							destinationPath,
							this.OptimizeForSize ? RExcel.XlFixedFormatQuality.xlQualityMinimum : RExcel.XlFixedFormatQuality.xlQualityStandard,
							DocumentProperties,  // IncludeDocProperties
							IgnorePrintAreas,    // IgnorePrintAreas
							first.HasValue ? first : Type.Missing, // From
							last.HasValue ? last : Type.Missing,   // To
							false,  // OpenAfterPublish
							Type.Missing); // FixedFormatExtClassPtr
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
						// This runs even when the export fails, so the workbook is closed without
						// saving and its COM reference is released before the next file.
						openResult.Close(false, Type.Missing, Type.Missing);
						if (Marshal.IsComObject(openResult)) Marshal.ReleaseComObject(openResult);
						openResult = null;
					}
				}
			}
			finally
			{
				// A result is built even when an exception escapes, but the destination is only
				// attached on Success, so a failed or protected file never reports output.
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
			app = new RExcel.ApplicationClass();

			// The user's alert setting is saved here so Teardown can restore it; alerts are off
			// during conversion so dialogs cannot block the automation.
			defaultAlerts = app.DisplayAlerts;
			app.DisplayAlerts = false;
		}

		internal override void Teardown()
		{
			if (app != null)
			{
				// Giving control back to automation before Quit lets the Excel instance close
				// instead of staying open for the user.
				app.DisplayAlerts = defaultAlerts;
				app.UserControl = false;

				app.Quit();
				if (Marshal.IsComObject(app)) Marshal.ReleaseComObject(app);
				app = null;
			}
		}

		#endregion

		#region Private Fields

		internal PageRange pageRange;
		internal int?     first;
		internal int?     last;

		private RExcel.Application app            = null;
		private bool               defaultAlerts  = false;

		#endregion
	}
}
