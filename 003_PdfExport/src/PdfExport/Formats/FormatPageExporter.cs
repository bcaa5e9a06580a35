/*
 * Copies a page range from a PDF opened with password s into a new document and saves it in the
 * MobiXml save format. It returns 0 on success, or prints the exception message and returns -1.
 */
using System;
using Aspose.Pdf;

namespace PdfExport.Formats
{
    class FormatPageExporter
    {
        public static int ExportPageRangeWithSaveFormat(object o, object s, object v, int w, int x)
        {
            int y = 0;
            try
            {
                Document pdfDocument = new Document((string)o, (string)s);
                Document docDocument = new Document();
                int from = x;
                int to;
                // The end page is the smaller of x and the page count; for example, w=1 and x=2 on
                // a 5-page file copies pages 1 and 2.
                if (x <= pdfDocument.Pages.Count)
                {
                    to = from;
                }
                else
                {
                    to = pdfDocument.Pages.Count
                    ;
                }
                int fromIter = w;
                while (fromIter <= to)
                {
                    docDocument.Pages.Add(pdfDocument.Pages[fromIter]);
                    fromIter = fromIter + 1;
                }
                // The output format is fixed here, so v supplies only the destination path.
                docDocument.Save((string)v, SaveFormat.MobiXml);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                y = -1;
            }
            return y;
        }
    }
}
