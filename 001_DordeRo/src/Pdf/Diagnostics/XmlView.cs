namespace DordeRo.Pdf.Diagnostics 
{
	using System;
	using System.Xml;

	using DordeRo.Pdf;
	using DordeRo.Properties;

	/// <summary>
	/// Emiter of pdfdocument as xml
	/// </summary>
	public class XmlView
	{
		PdfDocument pdfDocument;
		
		/// <summary>
		/// Property for pdfdocument type
		/// </summary>
		public PdfDocument PdfDocument
		{
			get { return pdfDocument; }
			set { pdfDocument = value; }
		}

		XmlTextWriter xmlWriter;

		/// <summary>
		/// Property for xmlwriter type
		/// </summary>
		public XmlTextWriter XmlTextWriter
		{
			get { return xmlWriter; }
			set { xmlWriter = value; }
		}

		/// <summary>
		/// Invokes Write method emiting pdfdocument as xml stream
		/// </summary>		
		public void Write()
		{
			this.Write(pdfDocument, xmlWriter);
		}

		/// <summary>
		/// Writes pdfdocument emiting it as xml stream
		/// </summary>
		/// <param name="pdfdocument">pdf document</param>
		/// <param name="xmlwriter">xml text writer</param>
		private void Write(PdfDocument pdfdocument, XmlTextWriter xmlwriter)
		{
			if (xmlWriter == null)
			{
				throw new ArgumentNullException("xmlwriter", Resources.ArgumentNull);
			}

			if (pdfDocument == null)
			{
				throw new ArgumentNullException("pdfdocument", Resources.ArgumentNull);
			}

			// The document is opened only when it is not loaded yet, so Emit always works on
			// loaded content.
			if (!pdfDocument.IsPdfLoaded())
			    pdfDocument.Open();

			// This setting stays on the caller's writer after the call.
			xmlWriter.Formatting = Formatting.Indented;
			pdfDocument.Emit(xmlWriter);
			// The writer is flushed but not closed; the caller keeps ownership of it.
			xmlWriter.Flush();
		}
	}
}
