/*
 * Extracts the text of a 1-based page range from a password-protected PDF with Aspose.Pdf and
 * writes it to a text file in one WriteLine call. ExtractPageText returns the number of pages
 * read, or -1 after printing the exception message.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Aspose.Pdf;
using Aspose.Pdf.Text;

namespace PdfTextExtraction;

internal partial class PdfTextExtractor
{
	/// <summary>
	/// o and s are the source path and password, v the output path, and w and x the first and last
	/// page numbers. Aspose page collections start at 1, so w is used without adjustment.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static int ExtractPageText(object o, object s, object v, int w, int x)
	{
		int result = 0;
		try
		{
			Document document = new Document((string)o, (string)s);
			// Only the upper bound is clamped: for x = 20 on a 12-page file the loop ends at page
			// 12. w is passed to the page indexer unchecked.
			int lastPage = x;
			if (x > GetPageCount(GetPages(document)))
			{
				lastPage = GetPageCount(GetPages(document));
			}
			string text = "";
			// A new TextAbsorber for each page holds only that page's text. The texts are joined
			// with no separator, and result counts the pages read, so w = 3 and x = 5 returns 3.
			for (int num = w; num <= lastPage; num++)
			{
				TextAbsorber textAbsorber = new TextAbsorber();
				VisitPage(textAbsorber, GetPage(GetPages(document), num));
				text = (string)ConcatText(text, GetAbsorbedText(textAbsorber));
				result++;
			}
			// The file is written even when the range is empty, leaving just a line break and a
			// return value of 0.
			StreamWriter streamWriter = new StreamWriter((string)v);
			WriteTextLine(streamWriter, text);
			CloseWriter(streamWriter);
		}
		catch (Exception ex)
		{
			LogError(GetExceptionMessage(ex));
			// Any failure, including one while writing, replaces the page count with -1, so a
			// partial count is never returned.
			result = -1;
		}
		return result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public PdfTextExtractor()
	{
		InitializeRuntime();
		InitializeInstance(this);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetPages(object o)
	{
		return ((Document)o).Pages;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int GetPageCount(object o)
	{
		return ((PageCollection)o).Count;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetPage(object o, int s)
	{
		return ((PageCollection)o)[s];
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void VisitPage(object o, object s)
	{
		((TextAbsorber)o).Visit((Page)s);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetAbsorbedText(object o)
	{
		return ((TextAbsorber)o).Text;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object ConcatText(object o, object s)
	{
		return string.Concat((string)o, (string)s);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void WriteTextLine(object o, object s)
	{
		((TextWriter)o).WriteLine((string)s);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void CloseWriter(object o)
	{
		((TextWriter)o).Close();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetExceptionMessage(object o)
	{
		return ((Exception)o).Message;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void LogError(object o)
	{
		Console.WriteLine((string)o);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void InitializeRuntime()
	{
		Core.Stubs.Placeholder.Initialize();
	}
}
