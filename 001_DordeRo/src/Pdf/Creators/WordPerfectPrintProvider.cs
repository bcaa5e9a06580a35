using System;

using DordeRo.Pdf.Plumbing;
using DordeRo.Pdf.Creators.Plumbing;
using DordeRo.Interop;

namespace DordeRo.Pdf.Creators
{
	/// <summary>
	/// Specifies the print behavior for WordPerfect files.
	/// </summary>
	/// <remarks>
	/// DrariLio provides methods for automatic conversion of WordPerfect documents 
	/// with the help of Microsoft&#174 Word, if it is 
	/// already installed.<br/> 
	/// </remarks>
	public class WordPerfectPrintProvider : WordPrintProvider
	{
		/// <summary>
		/// A separate field, so the inherited Word list stays unchanged; the override below makes
		/// this provider report only ".wpd".
		/// </summary>
		internal static string supportedExtensions2 = "|.wpd|";

		/// <summary>Creates a new instance of the WordPerfectPrintProvider class.</summary>
		public WordPerfectPrintProvider()
		{
			// The base constructor performs the same Word check first, so this check repeats it.
			if (String.IsNullOrEmpty(CynoLio.Word))
				throw new InvalidOperationException(Properties.Resources.NeedsWord);
		}

		/// <summary>Returns the supported extensions.</summary>
		/// <remarks>
		/// Use this property to check to see if a given print provider can be used to convert a given file.
		/// </remarks>
		public override string SupportedExtensions
		{
			get { return supportedExtensions2; }
		}

		/// <summary>
		/// Creates the native DordeRo PrintProvider for this type.
		/// </summary>
		/// <param name="strFileName">The string that contains the file name.</param>
		/// <param name="pPrintProvider">Receives the handle to the new print provider.</param>
		/// <returns>Returns an error code.</returns>
		public override NativeError CreatePrintProvider(string strFileName, ref IntPtr pPrintProvider)
		{
			// Reuses the Word native creator, because WordPerfect files are opened through Word;
			// unlike the Word provider, SetupLicense is not called here.
			return DordeRo.Pdf.Creators.Interop.SafeNativeMethods.PDFCreatorCreateMSWordPrintProviderFromFile(strFileName, ref pPrintProvider);
		}
	}
}
