using System;

using System.IO;

using DordeRo.Plumbing;
using DordeRo.Interop;
using DordeRo.Pdf.Creators.Plumbing;

namespace DordeRo.Pdf.Creators
{
	/// <summary>
	/// Specifies the print behavior for Microsoft&#174; Excel files.
	/// </summary>
	/// <remarks>
	/// DrariLio provides methods for automatic conversion of Microsoft&#174; Excel documents 
	/// with the help of Microsoft&#174 Excel, if it is 
	/// already installed.<br/> 
	/// Conversion is performed transparently using the Printer interface. See the section <see cref="PDFCreator"/>.<br/>
	/// Conversion is done automatically for all the sheets of the file.<br/>
	/// If you want to control the source even when printing from within your 
	/// application use the ExcelPrintProvider to specify the source (if you do this your application 
	/// will be required to have Microsoft&#174; Excel installed, because the ExcelPrintProvider export 
	/// engine is based on Microsoft&#174; Excel automation).<br/> 
	/// </remarks>
	public class ExcelPrintProvider : OfficePrintProvider
	{
		/// <summary>
		/// The list is delimited by a pipe on both sides, so a lookup can search for "|" +
		/// extension + "|" and never match a fragment such as ".xl"; new extensions must keep that
		/// form.
		/// </summary>
		internal static string supportedExtensions = "|.xls|.xlsx|";

		/// <summary>Creates a new instance of the ExcelPrintProvider class.</summary>
		public ExcelPrintProvider()
		{
		}

		/// <summary>Returns the supported extensions.</summary>
		/// <remarks>
		/// Use this property to check to see if a given print provider can be used to convert a given file.
		/// </remarks>
		public override string SupportedExtensions
		{
			// Returns the shared static list, so every instance reports the same extensions.
			get { return supportedExtensions; }
		}

		/// <summary>
		/// Creates the native DordeRo PrintProvider for this type.
		/// </summary>
		/// <param name="strFileName">The string that contains the file name.</param>
		/// <param name="pPrintProvider">Receives the handle to the new print provider.</param>
		/// <returns>Returns an error code.</returns>
		public override NativeError CreatePrintProvider(string strFileName, ref IntPtr pPrintProvider)
		{
			// The license is set up before the native provider is created, on every call.
			this.SetupLicense();
			// The native error code is returned to the caller unchanged; a failure does not throw
			// here.
			return DordeRo.Pdf.Creators.Interop.SafeNativeMethods.PDFCreatorCreateExcelPrintProviderFromFile(strFileName, ref pPrintProvider);
		}

		/// <summary>
		/// Used for conversion to PDF of the file specified as input (see the <see cref="PDFCreator.Source"/> 
		/// property) and store the result to the file specified (see <see cref="PDFCreator.Target"/>.)
		/// </summary>
		/// <param name="path">Given file name.</param>
		public override void Print(string path)
		{
			// The lowercased extension is computed but not used before printing is delegated to
			// the base class.
			string strPath = Path.GetExtension(path).ToLower();
			base.Print(path);
		}
	}
}
