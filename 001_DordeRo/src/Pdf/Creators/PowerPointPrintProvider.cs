using System;

using System.IO;

using DordeRo.Plumbing;
using DordeRo.Interop;
using DordeRo.Pdf.Creators.Plumbing;
using DordeRo.Model.Interop3;

namespace DordeRo.Pdf.Creators
{
	/// <summary>
	/// Specifies the print behavior for Microsoft&#174; PowerPoint presenations.
	/// </summary>
	/// <remarks>
	/// DrariLio provides methods for automatic conversion of Microsoft&#174; PowerPoint documents 
	/// with the help of Microsoft&#174; PowerPoint, if it is already installed.<br/> 
	/// Conversion is performed transparently using the Printer. See the section <see cref="PDFCreator"/>.<br/>
	/// </remarks>
	public class PowerPointPrintProvider : OfficePrintProvider
	{
		/// <summary>
		/// Pipe-delimited on both sides so that a delimited lookup matches whole extensions only.
		/// </summary>
		internal static string supportedExtensions = "|.ppt|.pptx|";
		/// <summary>
		/// Left at the enum default until Layout is set, and sent to the native provider as it is.
		/// </summary>
		internal PowerPointLayout layout;
		internal bool frames;

		/// <summary>Creates a new instance of the PowerPointPrintProvider class.</summary>
		public PowerPointPrintProvider()
		{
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
			// The native error code goes back to the caller unchanged; only option failures throw
			// in this class.
			return DordeRo.Pdf.Creators.Interop.SafeNativeMethods.PDFCreatorCreatePowerPointPrintProviderFromFile(strFileName, ref pPrintProvider);
		}

		/// <summary>
		/// Used for conversion to the export format of the file specified as input (see the <see cref="PDFCreator.Source"/> 
		/// property) and store the result to the file specified (see <see cref="PDFCreator.Target"/>.) 
		/// </summary>
		/// <param name="path">Given file name.</param>
		public override void Print(string path)
		{
			string strPath = Path.GetExtension(path).ToLower();
			base.Print(path);
		}

		/// <summary>
		/// Gets or sets the print option that specifies how slides appear when printed in PowerPoint.
		/// </summary>
		/// <description>
		/// The valid fixed values are defined by DordeRo.Pdf.Creators.Plumbing.PowerPointLayout.
		/// </description>
		public PowerPointLayout Layout
		{
			get { return this.layout; }
			set { this.layout = value; }
		}

		/// <summary>
		/// Gets or sets a value that indicates whether the print slides displays as slides or with outline frames.
		/// </summary>
		public bool Frames
		{
			get { return this.frames; }
			set { this.frames = value; }
		}

		/// <summary>
		/// The base options are applied first, then the two slide options; the first option the
		/// native side rejects throws, so any later option stays unset.
		/// </summary>
		internal override void SetInternalOptions(IntPtr pPrintProvider)
		{
			base.SetInternalOptions(pPrintProvider);
			object value;
			String strOption;
			NativeError error;

			// The enum is boxed into an object before the native call.
			value = layout;
			strOption = "PDFC_OPTIONS_PPT_LAYOUT";
			error = DordeRo.Pdf.Creators.Interop.SafeNativeMethods.PDFCreatorSetOption(pPrintProvider, strOption, value);
			if (error != NativeError.Success)
			{
				// The message names the handle, the option and the output type so the failing call
				// can be told apart from the frames option.
				throw new InvalidOperationException(Properties.Resources.FrameworkError + " PDFCreatorSetOption (" + pPrintProvider.ToString() + " , " + strOption + " , " + this.OutputType.ToString() + ") == " + error.ToString());
			}

			// Sent even when false, so the native provider always receives an explicit frames
			// setting.
			value = this.frames;
			strOption = "PDFC_OPTIONS_PPT_FRAMESLIDES";
			error = DordeRo.Pdf.Creators.Interop.SafeNativeMethods.PDFCreatorSetOption(pPrintProvider, strOption, value);
			if (error != NativeError.Success)
			{
				throw new InvalidOperationException(Properties.Resources.FrameworkError + " PDFCreatorSetOption (" + pPrintProvider.ToString() + " , " + strOption + " , " + this.OutputType.ToString() + ") == " + error.ToString());
			}
		}
	}
}
