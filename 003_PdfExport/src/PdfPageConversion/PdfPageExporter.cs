/*
 * Copies a 1-based page range from a password-protected PDF into a new document, or renders the
 * range to image files, using Spire.Pdf, and reports any failure by writing the exception message
 * to the console. Every public entry point first calls EnsureLicensed, which builds a key from two
 * string-table entries and passes it to LicenseProvider. Both exporters clamp the range the same
 * way: the start index is w - 1 and the end index is the smaller of the last page index and x - 1.
 * Nearly every cast and library call goes through a one-line static helper that takes and returns
 * object.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using Spire.License;
using Spire.Pdf;
using Spire.Pdf.Graphics;
using Spire.Pdf.Widget;

namespace PdfPageConversion;

internal partial class PdfPageExporter
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void ApplyLicense()
	{
		// The key is the two table entries joined in this order, then handed to Spire's
		// LicenseProvider.
		ApplyLicenseKey(ConcatStrings(LookupString(3396), LookupString(7432)));
	}

	/// <summary>
	/// o is the source path and s its password, v the output path, w and x the 1-based first and
	/// last pages, and y selects the output format. Errors are caught and printed, not rethrown, so
	/// a caller cannot tell success from failure.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void ConvertPages(object o, object s, object v, int w, int x, object y)
	{
		try
		{
			EnsureLicensed();
			// pdfDocument2 is the loaded source; pdfDocument starts empty and gets one new page
			// for each page copied.
			PdfDocument pdfDocument2 = new PdfDocument();
			PdfDocument pdfDocument = new PdfDocument();
			LoadDocument(pdfDocument2, o, s);
			int num = w - 1;
			// The last index is the smaller of the last page index and x - 1. For x = 3 in a 10-page
			// file the copy runs to index 2, the third page.
			int lastIndex = MinOfTwo(GetPdfPageCount(GetDocumentPages(pdfDocument2)) - 1, x - 1);
			// If w is greater than x or the page count, num starts past lastIndex, no page is
			// copied, and saving still goes ahead with the empty document.
			for (; num <= lastIndex; num++)
			{
				// The new page takes the source page's size and zero margins, so the template
				// drawn at (0, 0) on the next line lines up with the page edges.
				PdfPageBase pdfPageBase = (PdfPageBase)AddPage(GetDocumentPages(pdfDocument), GetPageSize(GetPdfPage(GetDocumentPages(pdfDocument2), num)), new PdfMargins(0f));
				DrawLayout(GetPageTemplate(GetPdfPage(GetDocumentPages(pdfDocument2), num)), pdfPageBase, new PointF(0f, 0f));
			}
			// y is compared with table strings using string ==, which is case-sensitive. The
			// second branch accepts either of two strings for DOCX, and a y that matches none of
			// them saves nothing.
			if (StringsEqual(y, LookupString(1508)))
			{
				SaveDocument(pdfDocument, v, FileFormat.DOC);
			}
			else if (StringsEqual(y, LookupString(7458)) || StringsEqual(y, LookupString(1518)))
			{
				SaveDocument(pdfDocument, v, FileFormat.DOCX);
			}
			else if (StringsEqual(y, LookupString(1540)))
			{
				SaveDocument(pdfDocument, v, FileFormat.PS);
			}
			// Both documents are closed only when no exception is thrown; an exception jumps past
			// these calls to the catch.
			CloseDocument(pdfDocument);
			CloseDocument(pdfDocument2);
		}
		catch (Exception ex)
		{
			LogErrorMessage(GetErrorMessage(ex));
		}
	}

	/// <summary>
	/// Renders pages w through x, 1-based and clamped as in ConvertPages, to one image file per
	/// page. y serves as both the horizontal and vertical resolution, and z names the image type.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void ExportPagesAsImages(object o, object s, object v, int w, int x, int y, object z)
	{
		try
		{
			EnsureLicensed();
			PdfDocument pdfDocument = new PdfDocument();
			LoadDocument(pdfDocument, o, s);
			int firstIndex = w - 1;
			int num = MinOfTwo(GetPdfPageCount(GetDocumentPages(pdfDocument)) - 1, x - 1);
			for (int i = firstIndex; i <= num; i++)
			{
				// The file name is a table format string filled with v, the 1-based page number
				// and z. With w = 1, the third pass uses page number 3.
				string text = (string)FormatString(LookupString(3370), v, i + 1, z);
				Image image = (Image)SaveAsImage2(pdfDocument, i, y, y);
				try
				{
					// MatchesText calls string.Equals, so the match is ordinal and case-sensitive.
					// A null z throws NullReferenceException, which the outer catch reports.
					if (MatchesText(z, LookupString(94)))
					{
						SaveImage(image, text, GetJpegFormat());
					}
					else if (MatchesText(z, LookupString(104)))
					{
						SaveImage(image, text, GetPngFormat());
					}
					else if (MatchesText(z, LookupString(84)))
					{
						SaveImage(image, text, GetGifFormat());
					}
					else if (MatchesText(z, LookupString(64)))
					{
						SaveImage(image, text, GetBmpFormat());
					}
					else if (MatchesText(z, LookupString(126)))
					{
						SaveImage(image, text, GetTiffFormat());
					}
				}
				finally
				{
					// The finally block disposes the rendered image even when z matches no format
					// and nothing is written.
					if (image != null)
					{
						DisposeObject(image);
					}
				}
			}
		}
		catch (Exception ex)
		{
			LogErrorMessage(GetErrorMessage(ex));
		}
	}

	/// <summary>
	/// Reads lines of a file named by a string-table entry until ReadNextLine returns null at the
	/// end of the stream.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void ReadConfigLines()
	{
		try
		{
			EnsureLicensed();
			GetSpecialFolderPath(Environment.SpecialFolder.ApplicationData);
			StreamReader o = new StreamReader((Stream)new FileStream((string)LookupString(7468), FileMode.Open, FileAccess.Read));
			do
			{
			}
			while (ReadNextLine(o) != null);
		}
		catch (Exception ex)
		{
			LogErrorMessage(GetErrorMessage(ex));
		}
	}

	/// <summary>
	/// Runs the runtime initializer before InitializeInstance for this object.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public PdfPageExporter()
	{
		InitializeRuntime();
		InitializeInstance(this);
	}

	/// <summary>
	/// Returns the string-table entry for a numeric id. Every file name, format string and license
	/// part in this class is obtained through here.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object LookupString(int id)
	{
		return LocalizedStrings.StringTable.iG7R3X4dwu(id);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object ConcatStrings(object first, object second)
	{
		return CryptoHelpers.CoreWrappers.g4wlk9B9hx(first, second);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ApplyLicenseKey(object key)
	{
		LicenseProvider.SetLicenseKey((string)key);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void EnsureLicensed()
	{
		ApplyLicense();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void LoadDocument(object document, object path, object password)
	{
		((PdfDocument)document).LoadFromFile((string)path, (string)password);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetDocumentPages(object document)
	{
		return ((PdfDocument)document).Pages;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int GetPdfPageCount(object pages)
	{
		return ((PdfPageCollection)pages).Count;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int MinOfTwo(int first, int second)
	{
		return Math.Min(first, second);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetPdfPage(object pages, int index)
	{
		return ((PdfPageCollection)pages)[index];
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static SizeF GetPageSize(object page)
	{
		return ((PdfPageBase)page).Size;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object AddPage(object pages, SizeF size, object margins)
	{
		return ((PdfPageCollection)pages).Add(size, (PdfMargins)margins);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetPageTemplate(object page)
	{
		return ((PdfPageBase)page).CreateTemplate();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object DrawLayout(object widget, object page, PointF location)
	{
		return ((PdfLayoutWidget)widget).Draw((PdfPageBase)page, location);
	}

	/// <summary>
	/// Uses the string == operator, which returns false rather than throwing when either side is
	/// null, unlike MatchesText.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool StringsEqual(object first, object second)
	{
		return (string)first == (string)second;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SaveDocument(object document, object path, FileFormat format)
	{
		((PdfDocument)document).SaveToFile((string)path, format);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void CloseDocument(object document)
	{
		((PdfDocument)document).Close();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetErrorMessage(object exception)
	{
		return ((Exception)exception).Message;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void LogErrorMessage(object message)
	{
		Console.WriteLine((string)message);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object FormatString(object format, object arg0, object arg1, object arg2)
	{
		return string.Format((string)format, arg0, arg1, arg2);
	}

	/// <summary>
	/// Wraps PdfDocument.SaveAsImage, which takes a 0-based page index and separate X and Y
	/// resolutions.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object SaveAsImage2(object document, int pageIndex, int dpiX, int dpiY)
	{
		return ((PdfDocument)document).SaveAsImage(pageIndex, dpiX, dpiY);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool MatchesText(object text, object value)
	{
		return ((string)text).Equals((string)value);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetJpegFormat()
	{
		return ImageFormat.Jpeg;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SaveImage(object image, object path, object format)
	{
		((Image)image).Save((string)path, (ImageFormat)format);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetPngFormat()
	{
		return ImageFormat.Png;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetGifFormat()
	{
		return ImageFormat.Gif;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetBmpFormat()
	{
		return ImageFormat.Bmp;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetTiffFormat()
	{
		return ImageFormat.Tiff;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void DisposeObject(object value)
	{
		((IDisposable)value).Dispose();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetSpecialFolderPath(Environment.SpecialFolder folder)
	{
		return Environment.GetFolderPath(folder);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object ReadNextLine(object reader)
	{
		return ((TextReader)reader).ReadLine();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void InitializeRuntime()
	{
		Core.Stubs.Placeholder.Initialize();
	}
}
