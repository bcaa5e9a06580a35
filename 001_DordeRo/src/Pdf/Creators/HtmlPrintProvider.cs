using DordeRo.Plumbing;
using DordeRo.Interop;
using DordeRo.Pdf.Creators.Plumbing;

namespace DordeRo.Pdf.Creators
{
	/// <summary>
	/// Specifies the print behavior for HTML files.
	/// </summary>
	/// <remarks>
	/// Conversion is performed transparently using the Printer interface. See the section <see cref="PDFCreator"/>.<br/>
	/// </remarks>
	public class HtmlPrintProvider: GenericPrintProvider
	{
		/// <summary>
		/// Pipe-delimited on both sides like the other providers, so ".htm" cannot match inside
		/// ".html" when the caller searches for a delimited extension.
		/// </summary>
		internal static string supportedExtensions = "|.htm|.html|.mht|";

		/// <summary>Creates a new instance of the HtmlPrintProvider class.</summary>
		public HtmlPrintProvider()
			: base(LicensePermissions.PdfFree | LicensePermissions.PdfTools | LicensePermissions.PdfToWord)
		{
		}

		/// <summary>Returns the supported extensions.</summary>
		/// <remarks>
		/// Use this property to check to see if a given print provider can be used to convert a given file.
		/// </remarks>
		public override string SupportedExtensions
		{
			// Always returns the shared static list, whatever the instance's permissions.
			get { return supportedExtensions; }
		}
	}
}
