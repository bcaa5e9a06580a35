using System;
using System.Collections.Generic;

using DordeRo.Plumbing;
using System.IO;

using DordeRo.Pdf.Creators.Plumbing;
using DordeRo.Interop;

namespace DordeRo.Pdf.Creators
{
	/// <summary>
	/// Specifies the print behavior for Microsoft&#174; Word files.
	/// </summary>
	/// <remarks>
	/// DrariLio provides methods for automatic conversion of Word documents 
	/// with the help of Microsoft&#174 Word, if it is 
	/// already installed.<br/> 
	/// </remarks>
	public class WordPrintProvider : OfficePrintProvider
	{
		/// <summary>
		/// Pipe-delimited on both sides; ".rtf" is handled by Word as well.
		/// </summary>
		internal static string supportedExtensions = "|.doc|.rtf|.docx|";
		/// <summary>
		/// Each entry's position decides its bookmark level: the first entry becomes level 1, the
		/// second level 2, and so on.
		/// </summary>
		internal List<string> headingStyles;
		/// <summary>
		/// Level names are matched to heading styles by index. Only nine levels exist, because the
		/// tenth entry repeats level 1.
		/// </summary>
		private static string[] headingLevelOptionNames = new string[] {
			"PDFC_OPTIONS_BOOKMARK_LEVEL1", "PDFC_OPTIONS_BOOKMARK_LEVEL2", "PDFC_OPTIONS_BOOKMARK_LEVEL3",
			"PDFC_OPTIONS_BOOKMARK_LEVEL4", "PDFC_OPTIONS_BOOKMARK_LEVEL5", "PDFC_OPTIONS_BOOKMARK_LEVEL6",
			"PDFC_OPTIONS_BOOKMARK_LEVEL7", "PDFC_OPTIONS_BOOKMARK_LEVEL8", "PDFC_OPTIONS_BOOKMARK_LEVEL9",
			"PDFC_OPTIONS_BOOKMARK_LEVEL1" };

		/// <summary>Creates a new instance of the WordPrintProvider class.</summary>
		public WordPrintProvider()
		{
			// Fails at construction when Word is not found; a null and an empty value both count
			// as missing.
			if (String.IsNullOrEmpty(CynoLio.Word))
				throw new InvalidOperationException(Properties.Resources.NeedsWord);
			this.headingStyles = new List<string>();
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
			return DordeRo.Pdf.Creators.Interop.SafeNativeMethods.PDFCreatorCreateMSWordPrintProviderFromFile(strFileName, ref pPrintProvider);
		}

		/// <summary>
		/// Adds the given paragraph style to the collection of heading styles 
		/// used to create headings in the Bookmark tree and the TOC.
		/// </summary>
		/// <param name="headingStyle">The name of the paragraph style to be added.</param>
		/// <remarks>
		/// If <seealso cref="Bookmarks" /> is <b>true</b>, the default values for <b>HeadingLevels</b> 
		/// are <b>Heading 1</b>, <b>Heading 2</b> and <b>Heading 3</b>.
		/// </remarks>
		public void AddHeadingStyle(string headingStyle)
		{
			// Duplicates are not filtered, and each call uses up the next bookmark level.
			this.headingStyles.Add(headingStyle);
		}

		/// <summary>
		/// Used for conversion to PDF of the file specified as input (see the <see cref="PDFCreator.Source"/> 
		/// property) and store the result to the file specified (see <see cref="PDFCreator.Target"/>.) 
		/// </summary>
		/// <param name="path">Given file name.</param>
		public override void Print(string path)
		{
			string strPath = Path.GetExtension(path).ToLower();
			// A .docx file needs Word 12 or later. Word 10 or 11 is also accepted when the
			// matching Word 12 version entry reports major version 12 or higher; every other case
			// throws before printing.
			if ((strPath == ".docx")
				&& (CynoLio.WordVersion.ProductMajorPart < 12))
			{
				if ((CynoLio.WordVersion.ProductMajorPart != 10)
					|| (CynoLio.Word10toWord12Version.ProductMajorPart < 12))
				{
					if ((CynoLio.WordVersion.ProductMajorPart != 11)
						|| (CynoLio.Word11toWord12Version.ProductMajorPart < 12))
					{
						throw new InvalidOperationException(Properties.Resources.NeedsWord2007);
					}
				}
			}
			base.Print(path);
		}


		internal override void SetInternalOptions(IntPtr pPrintProvider)
		{
			base.SetInternalOptions(pPrintProvider);

			// The three default headings are added only when bookmarks are on and no style was
			// added, and they stay in the list for later runs.
			if (this.Bookmarks
				&& this.headingStyles.Count == 0)
			{
				this.AddHeadingStyle("Heading 1");
				this.AddHeadingStyle("Heading 2");
				this.AddHeadingStyle("Heading 3");
			}
			int iHeadingStyle = 0;
			NativeError error = NativeError.Success;
			object value;
			String strOption;
			// When more than ten styles are listed, the index runs past the name table and the
			// lookup throws IndexOutOfRangeException.
			foreach (string headingStyle in this.headingStyles)
			{
				value = headingStyle;
				strOption = headingLevelOptionNames[iHeadingStyle];
				error = DordeRo.Pdf.Creators.Interop.SafeNativeMethods.PDFCreatorSetOption(pPrintProvider, strOption, value);
				if (error != NativeError.Success)
				{
					// The message names the handle, the option and the output type so the failing
					// level can be identified.
					throw new InvalidOperationException(Properties.Resources.FrameworkError + " PDFCreatorSetOption (" + pPrintProvider.ToString() + " , " + strOption + " , " + this.OutputType.ToString() + ") == " + error.ToString());
				}
				iHeadingStyle++;
			}

		}

	}
}
