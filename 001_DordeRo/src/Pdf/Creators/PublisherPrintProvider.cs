using System;


using DordeRo.Plumbing;
using DordeRo.Interop;
using DordeRo.Pdf.Creators.Plumbing;

namespace DordeRo.Pdf.Creators
{
	/// <summary>
	/// Specifies the print behavior for Microsoft&#174; Publisher files.
	/// </summary>
	/// <remarks>
	/// DrariLio provides methods for automatic conversion of Microsoft&#174; Publisher documents 
	/// to another format with the help of Microsoft&#174 Publisher, if it is 
	/// already installed.<br/> 
	/// Conversion is performed transparently using the Printer interface.<br/>
	/// If you want to control the source even when printing from within your 
	/// application use the PublisherPrintProvider to specify the source (if you do this your application 
	/// will be required to have Microsoft&#174; Publisher installed, because the PublisherPrintProvider export 
	/// engine is based on Microsoft&#174; Publisher automation).<br/> 
	/// </remarks>
	public class PublisherPrintProvider : OfficePrintProvider
	{
		/// <summary>
		/// Pipe-delimited on both sides so that only the whole ".pub" extension matches.
		/// </summary>
		internal static string supportedExtensions = "|.pub|";

		/// <summary>Creates a new instance of the PublisherPrintProvider class.</summary>
		public PublisherPrintProvider()
		{
			// Fails at construction when Publisher is not found, so a provider object exists only
			// where Publisher is present; a null and an empty value are both treated as missing.
			if (String.IsNullOrEmpty(CynoLio.Publisher))
				throw new InvalidOperationException(Properties.Resources.NeedsPublisher);
		}

		/// <summary>Returns the supported extensions.</summary>
		/// <remarks>
		/// Use this property to check to see if a given print provider can be used to convert a given file.
		/// </remarks>
		public override string SupportedExtensions
		{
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
			// The license is set up before the native provider is created.
			this.SetupLicense();
			// The native error code is returned unchanged.
			return DordeRo.Pdf.Creators.Interop.SafeNativeMethods.PDFCreatorCreatePublisherPrintProviderFromFile(strFileName, ref pPrintProvider);
		}

	}
}
