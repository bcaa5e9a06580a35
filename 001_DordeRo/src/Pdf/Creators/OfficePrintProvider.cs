using DordeRo.Plumbing;

namespace DordeRo.Pdf.Creators
{
	/// <summary>
	/// Common base of the print providers that automate an Office program (Word, Excel,
	/// PowerPoint, Publisher). It keeps the free license of the generic provider.
	/// </summary>
	public abstract class OfficePrintProvider : GenericPrintProvider
	{
		/// <summary>
		/// Gets or sets whether the created PDF gets bookmarks; the Word provider then makes them
		/// from its heading styles.
		/// </summary>
		public bool Bookmarks { get; set; }
	}
}
