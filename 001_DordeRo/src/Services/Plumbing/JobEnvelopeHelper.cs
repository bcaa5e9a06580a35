/*
 * Turns text values read from job envelope files back into the enum values the envelope jobs use,
 * with one static method per enum, each an exact, case-sensitive switch on the value's text. There
 * are two kinds of parser. The strict ones throw InvalidOperationException for any text they do
 * not recognise, while those that take a defaultValue return that value instead. The envelope
 * classes call these from their option and result handlers. For example, ValidatePdfAJobEnvelope
 * writes ValidationMode, PdfType and PdfAStatus with ToString and reads them back through
 * ParseValidationMode and ParsePdfAConversionStatus. A few parsers map more than one text to the
 * same member.
 */
using System;

namespace DordeRo.Services.Plumbing
{
	using Converters;
	using Converters.Plumbing;
	using Imaging.Plumbing;

	/// <summary>
	/// Helper functions for job envelopes.
	/// </summary>
	internal static class JobEnvelopeHelper
	{
		/// <summary>
		/// Parses the <see cref="JobEnvelope.JobEnvelopeData"/> value.
		/// </summary>
		/// <param name="value">Value to parse.</param>
		/// <returns>The parsed value.</returns>
		public static JobStatus ParseJobStatus (string value)
		{
			// Matching is exact, so "success" or " Success" falls to the default and throws, and a
			// null value matches no case and throws as well. Each base name and its
			// Failure-suffixed name, such as "NoTagged" and "NoTaggedFailure", map to separate
			// members, so both spellings must stay listed.
			switch (value) {
			case "Created": return JobStatus.Created;
			case "Cancelled": return JobStatus.Cancelled;
			case "Failure": return JobStatus.Failure;
			case "InvalidPasswordFailure": return JobStatus.InvalidPasswordFailure;
			case "TimedOutFailure": return JobStatus.TimedOutFailure;
			case "BadDataFailure": return JobStatus.BadDataFailure;
			case "InternalErrorFailure": return JobStatus.InternalErrorFailure;
			case "NoTablesFailure": return JobStatus.NoTablesFailure;
			case "NoImagesFailure": return JobStatus.NoImagesFailure;
			case "Success": return JobStatus.Success;
			case "Started": return JobStatus.Started;
			case "TimedOut": return JobStatus.TimedOut;
			case "InvalidPassword": return JobStatus.InvalidPassword;
			case "BadData": return JobStatus.BadData;
			case "InternalError": return JobStatus.InternalError;
			case "NoTables": return JobStatus.NoTables;
			case "NoImages": return JobStatus.NoImages;
			case "NoTagged": return JobStatus.NoTagged;
			case "NotPdfA": return JobStatus.NotPdfA;
			case "NoTaggedFailure": return JobStatus.NoTaggedFailure;
			case "NotPdfAFailure": return JobStatus.NotPdfAFailure;
			// The exception carries no message, so the caller is not told which text was rejected.
			default: throw new InvalidOperationException ();
			}
		}

		/// <summary>
		/// Accepts every mode name, Detect and Pdf included, and leaves refusal to callers.
		/// ValidatePdfAJobEnvelope.ProcessJobOption throws NotImplementedException for Pdf, and
		/// ProcessResult throws InvalidOperationException when PdfType comes back as Detect. The
		/// type is fully qualified because DordeRo.Plumbing is not imported here.
		/// </summary>
		public static DordeRo.Plumbing.ValidationMode ParseValidationMode (string value)
		{
			switch (value) {
			case "Detect": return DordeRo.Plumbing.ValidationMode.Detect;
			case "Pdf": return DordeRo.Plumbing.ValidationMode.Pdf;
			case "PdfA1A": return DordeRo.Plumbing.ValidationMode.PdfA1A;
			case "PdfA1B": return DordeRo.Plumbing.ValidationMode.PdfA1B;
			case "PdfA2A": return DordeRo.Plumbing.ValidationMode.PdfA2A;
			case "PdfA2B": return DordeRo.Plumbing.ValidationMode.PdfA2B;
			case "PdfA2U": return DordeRo.Plumbing.ValidationMode.PdfA2U;
			case "PdfA3A": return DordeRo.Plumbing.ValidationMode.PdfA3A;
			case "PdfA3B": return DordeRo.Plumbing.ValidationMode.PdfA3B;
			case "PdfA3U": return DordeRo.Plumbing.ValidationMode.PdfA3U;
			default: throw new InvalidOperationException ();
			}
		}

		/// <summary>
		/// ValidatePdfAJobEnvelope.GetResults writes PdfAStatus with ToString and ProcessResult
		/// reads it back through this method. The case labels must therefore stay equal to the enum
		/// member names, or that round trip throws.
		/// </summary>
		public static Converters.Plumbing.PdfAConversionStatus ParsePdfAConversionStatus (string value)
		{
			switch (value) {
			case "Compliant": return Converters.Plumbing.PdfAConversionStatus.Compliant;
			case "Failure": return Converters.Plumbing.PdfAConversionStatus.Failure;
			case "ErrorsFixed": return Converters.Plumbing.PdfAConversionStatus.ErrorsFixed;
			case "ErrorsNotFixed": return Converters.Plumbing.PdfAConversionStatus.ErrorsNotFixed;
			case "ErrorsFatal": return Converters.Plumbing.PdfAConversionStatus.ErrorsFatal;
			default: throw new InvalidOperationException ();
			}
		}

		/// <summary>
		/// Strict: an unknown or null text throws instead of falling back, unlike the parsers that
		/// take a defaultValue.
		/// </summary>
		public static HeaderAndFooterMode ParseHeaderAndFooterMode (string value)
		{
			switch (value) {
			case "Detect": return HeaderAndFooterMode.Detect;
			case "Remove": return HeaderAndFooterMode.Remove;
			case "Ignore": return HeaderAndFooterMode.Ignore;
			default: throw new InvalidOperationException ();
			}
		}

		public static FootnotesMode ParseFootnotesMode (string value)
		{
			switch (value) {
			case "Detect": return FootnotesMode.Detect;
			case "Remove": return FootnotesMode.Remove;
			case "Ignore": return FootnotesMode.Ignore;
			default: throw new InvalidOperationException ();
			}
		}

		/// <summary>
		/// Lenient: any unrecognised text, null included, returns defaultValue, so a mistyped
		/// option silently keeps the caller's default. For example, "placeEachTableOnOwnSheet" with
		/// a lower-case p yields defaultValue.
		/// </summary>
		public static ExcelTablesOnSheet ParseExcelTablesOnSheet (string value, ExcelTablesOnSheet defaultValue)
		{
			switch (value) {
			case "PlaceEachTableOnOwnSheet": return ExcelTablesOnSheet.PlaceEachTableOnOwnSheet;
			case "PlaceAllTablesOnSingleSheet": return ExcelTablesOnSheet.PlaceAllTablesOnSingleSheet;
			case "PlaceTablesForEachPageOnSingleSheet": return ExcelTablesOnSheet.PlaceTablesForEachPageOnSingleSheet;
			default: return defaultValue;
			}
		}

		/// <summary>
		/// Only Period and Comma are recognised here. ParseThousandsSeparator also accepts Space,
		/// so "Space" passed to this method returns defaultValue.
		/// </summary>
		public static DecimalSeparator ParseDecimalSeparator (string value, DecimalSeparator defaultValue)
		{
			switch (value) {
			case "Period": return DecimalSeparator.Period;
			case "Comma": return DecimalSeparator.Comma;
			default: return defaultValue;
			}
		}

		public static ThousandsSeparator ParseThousandsSeparator (string value, ThousandsSeparator defaultValue)
		{
			switch (value) {
			case "Period": return ThousandsSeparator.Period;
			case "Comma": return ThousandsSeparator.Comma;
			case "Space": return ThousandsSeparator.Space;
			default: return defaultValue;
			}
		}

		/// <summary>
		/// Strict, like most parsers here: only the three listed names are accepted, and anything
		/// else throws.
		/// </summary>
		public static LineTerminator ParseLineTerminator (string value)
		{
			switch (value) {
			case "OSX": return LineTerminator.OSX;
			case "Platform": return LineTerminator.Platform;
			case "Windows": return LineTerminator.Windows;
			default: throw new InvalidOperationException ();
			}
		}
		
		/// <summary>
		/// The envelope text "Link" maps to MarkdownImages.Default, so for that value the text
		/// stored in the envelope differs from the enum member name.
		/// </summary>
		public static MarkdownImages ParseMarkdownImages (string value)
		{
			switch (value) {
			case "Link": return MarkdownImages.Default;
			case "Ignore": return MarkdownImages.Ignore;
			case "Embed": return MarkdownImages.Embed;
			default: throw new InvalidOperationException ();
			}
		}
		
		public static DataExportFormat ParseDataExportFormat (string value)
		{
			switch (value) {
			case "Text": return DataExportFormat.Text;
			case "Excel": return DataExportFormat.Excel;
			case "MySQL": return DataExportFormat.MySQL;
			case "MSSQL": return DataExportFormat.MSSQL;
			default: throw new InvalidOperationException ();
			}
		}

		/// <summary>
		/// "Default" is an alias for Automatic, so both texts give the same member: "Default"
		/// returns TextRecovery.Automatic.
		/// </summary>
		public static TextRecovery ParseTextRecovery (string value)
		{
			switch (value) {
			case "Automatic": return TextRecovery.Automatic;
			case "Always": return TextRecovery.Always;
			case "Default": return TextRecovery.Automatic;
			case "Never": return TextRecovery.Never;
			default: throw new InvalidOperationException ();
			}
		}

		/// <summary>
		/// Same mapping as ParseTextRecovery but for the TextRecoveryNSE enum, with "Default" again
		/// returning Automatic.
		/// </summary>
		public static TextRecoveryNSE ParseTextRecoveryNSE (string value)
		{
			switch (value) {
			case "Automatic": return TextRecoveryNSE.Automatic;
			case "Always": return TextRecoveryNSE.Always;
			case "Default": return TextRecoveryNSE.Automatic;
			case "Never": return TextRecoveryNSE.Never;
			default: throw new InvalidOperationException ();
			}
		}

		/// <summary>
		/// "Default" and "Automatic" both return Automatic, so four accepted texts produce three
		/// members.
		/// </summary>
		public static TextRecoveryEngineNse ParseTextRecoveryEngineNse (string value)
		{
			switch (value) {
			case "Automatic": return TextRecoveryEngineNse.Automatic;
			case "OCR": return TextRecoveryEngineNse.OCR;
			case "Default": return TextRecoveryEngineNse.Automatic;
			case "SolidNSE": return TextRecoveryEngineNse.SolidNSE;
			default: throw new InvalidOperationException ();
			}
		}

		/// <summary>
		/// Strict: only Comma, Semicolon and Tab are accepted, and any other delimiter text throws.
		/// </summary>
		public static DelimiterOptions ParseDelimiterOption (string value)
		{
			switch (value) {
			case "Comma": return DelimiterOptions.Comma;
			case "Semicolon": return DelimiterOptions.Semicolon;
			case "Tab": return DelimiterOptions.Tab;
			default: throw new InvalidOperationException ();
			}
		}

		public static HtmlNavigation ParseHtmlNavigation (string value)
		{
			switch (value) {
			case "SingleWithEmbeddedNavigation": return HtmlNavigation.SingleWithEmbeddedNavigation;
			case "SingleWithoutNavigation": return HtmlNavigation.SingleWithoutNavigation;
			case "SplitIntoMultipleFiles": return HtmlNavigation.SplitIntoMultipleFiles;
			default: throw new InvalidOperationException ();
			}
		}

		public static ImageDocumentType ParseImageDocumentType (string value)
		{
			switch (value) {
			case "Default": return ImageDocumentType.Default;
			case "Bmp": return ImageDocumentType.Bmp;
			case "Gif": return ImageDocumentType.Gif;
			case "Jpeg": return ImageDocumentType.Jpeg;
			case "Png": return ImageDocumentType.Png;
			case "Tiff": return ImageDocumentType.Tiff;
			default: throw new InvalidOperationException ();
			}
		}

		/// <summary>
		/// Both "Default" and "Link" return HtmlImages.Default, so either spelling in an envelope
		/// gives the same result.
		/// </summary>
		public static HtmlImages ParseHtmlImages (string value)
		{
			switch (value) {
			case "Default": return HtmlImages.Default;
			case "Embed": return HtmlImages.Embed;
			case "Ignore": return HtmlImages.Ignore;
			case "Link": return HtmlImages.Default;
			default: throw new InvalidOperationException ();
			}
		}

		public static ImageConversionType ParseImageConversionType (string value)
		{
			switch (value) {
			case "ExtractImages": return ImageConversionType.ExtractImages;
			case "ExtractPages": return ImageConversionType.ExtractPages;
			default: throw new InvalidOperationException ();
			}
		}

		/// <summary>
		/// The return type is written in full because DordeRo.Pdf.Interop is not among this file's
		/// imports.
		/// </summary>
		public static DordeRo.Pdf.Interop.DrawingCore ParseImageDrawingCore (string value)
		{
			switch (value) {
			case "Agg": return DordeRo.Pdf.Interop.DrawingCore.Agg;
			case "Gdi": return DordeRo.Pdf.Interop.DrawingCore.Gdi;
			case "GdiPlus": return DordeRo.Pdf.Interop.DrawingCore.GdiPlus;
			default: throw new InvalidOperationException ();
			}
		}

		public static WordDocumentType ParseWordDocumentType (string value)
		{
			switch (value) {
			case "DocX": return WordDocumentType.DocX;
			case "Rtf": return WordDocumentType.Rtf;
			default: throw new InvalidOperationException ();
			}
		}

		public static ImageAnchoringMode ParseImageAnchoringMode (string value)
		{
			switch (value) {
			case "Automatic": return ImageAnchoringMode.Automatic;
			case "Page": return ImageAnchoringMode.Page;
			case "Paragraph": return ImageAnchoringMode.Paragraph;
			case "RemoveImages": return ImageAnchoringMode.RemoveImages;
			default: throw new InvalidOperationException ();
			}
		}

		public static ReconstructionMode ParseReconstructionMode (string value)
		{
			switch (value) {
			case "Flowing": return ReconstructionMode.Flowing;
			case "Exact": return ReconstructionMode.Exact;
			case "Continuous": return ReconstructionMode.Continuous;
			case "NoColumns": return ReconstructionMode.NoColumns;
			default: throw new InvalidOperationException ();
			}
		}

		public static MarkupAnnotConversionType ParseMarkupAnnotConversionType (string value)
		{
			switch (value) {
			case "Textbox": return MarkupAnnotConversionType.Textbox;
			case "Never": return MarkupAnnotConversionType.Never;
			case "Comment": return MarkupAnnotConversionType.Comment;
			default: throw new InvalidOperationException ();
			}
		}

		/// <summary>
		/// Lenient like the other parsers with a defaultValue: unknown or null text returns
		/// defaultValue, so "mono" in lower case does not select Mono.
		/// </summary>
		public static ImageCompression ParseImageCompression (string value, ImageCompression defaultValue)
		{
			switch (value) {
			case "ColorOrBetter": return ImageCompression.ColorOrBetter;
			case "GrayOrBetter": return ImageCompression.GrayOrBetter;
			case "Mono": return ImageCompression.Mono;
			case "Lossless": return ImageCompression.Lossless;
			default: return defaultValue;
			}
		}
	}
}
