/*
 * Exports a page range of a PDF, opened with password s, to SVG. It copies pages w through min(x,
 * page count) into a new document and saves it to v. It returns 0 on success, or prints the
 * exception message and returns -1.
 */
using System;
using Aspose.Pdf;

namespace PdfExport.Svg
{
    class SvgPageExporter
    {
        public static int ExportPagesToSvg(object o, object s, object v, int w, int x)
        {
            int y = 0;
            try
            {
                // With zip compression off, the SVG output is not packed into an archive.
                SvgSaveOptions opt = new SvgSaveOptions() {CompressOutputToZipArchive = false };
                Document pdfDocument = new Document((string)o, (string)s);
                Document svgDocument = new Document();
                int from = x;
                int to;
                // x=2 on a 6-page file gives to=2; x=9 gives to=6.
                if (x <= pdfDocument.Pages.Count)
                {
                    to = from;
                }
                else
                {
                    to = pdfDocument.Pages.Count;
                }
                int fromIter = w;
                while (fromIter <= to)
                {
                    svgDocument.Pages.Add(pdfDocument.Pages[fromIter]);
                    fromIter = fromIter + 1;
                }

                svgDocument.Save((string)v, opt);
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
