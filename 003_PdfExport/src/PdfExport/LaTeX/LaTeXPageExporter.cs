/*
 * Exports a page range of a PDF, opened with password s, to LaTeX. It copies pages w through
 * min(x, page count) into a new document and saves it to v. It derives the LaTeX output directory
 * from v with its extension stripped. It returns 0 on success, or prints the exception message and
 * returns -1.
 */
using System;
using Aspose.Pdf;
using System.IO;

namespace PdfExport.LaTeX
{
    class LaTeXPageExporter
    {
        public static int ExportPagesToLaTeX(object o, object s, object v, int w, int x)
        {
            int y = 0;
            try
            {
                LaTeXSaveOptions saveOptions = new LaTeXSaveOptions();
                string ext = Path.GetExtension((string)v);
                // "out/report.tex" gives "out/report"; because Replace removes every occurrence of
                // the extension text, it can also change earlier parts of the path.
                string outputPath = string.IsNullOrEmpty(ext) ? (string)v : ((string)v).Replace(ext, "");
                saveOptions.OutDirectoryPath = outputPath;

                Document pdfDocument = new Document((string)o, (string)s);
                Document texDocument = new Document();
                int from = x;
                int to;
                // With w=3, x=7 and a 5-page file, to becomes 5 and pages 3 to 5 are copied.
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
                    texDocument.Pages.Add(pdfDocument.Pages[fromIter]);
                    fromIter = fromIter + 1;
                }
                texDocument.Save((string)v, saveOptions);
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
