/*
 * Renders a range of PDF pages to one image file per page with Aspose.PDF devices. ExportPages
 * opens the document, clamps the last page to the page count, and names each file from p_fs, the
 * page number and fmt. The device is chosen by the lowercased fmt. Any exception stops the loop,
 * is printed, and gives -1; otherwise 0.
 */
using System;
using System.IO;
using Aspose.Pdf.Devices;

namespace PdfExport
{
    class PdfPageExporter
    {
        public PdfPageExporter()
        {
            Core.Stubs.Placeholder.Initialize();
        }

        public static int ExportPages(object inp, object prefix_spl, object p_fs, int start_page, int fin_page, int dpi, object fmt)
        {
            int result = 0;

            try
            {
                string log_format = ((string)fmt).ToLower();
                // The second argument fills the Document constructor's password parameter.
                Aspose.Pdf.Document doc = new Aspose.Pdf.Document((string)inp, (string)prefix_spl);
                int pages_count = 0;
                int firstpage = 0;

                // E.g. fin_page 10 on a 4-page document stops at page 4. start_page is used
                // unchanged, and Aspose.Pdf pages are numbered from 1.
                if (fin_page > doc.Pages.Count)
                {
                    pages_count = doc.Pages.Count;
                }
                else
                {
                    pages_count = fin_page;
                }

                firstpage = start_page;
                var resolution = new Resolution(dpi);

                for (int page_i = firstpage; page_i <= pages_count; page_i++)
                {
                    // E.g. p_fs "out_", page 3, fmt ".png" gives "out_3.png"; FileMode.Create
                    // overwrites an existing file.
                    using (var p_fs_strm = new FileStream(string.Format("{0}{1}{2}", p_fs, page_i, fmt), FileMode.Create))
                    {
                        if (log_format.Equals(".jpg"))
                        {
                            new JpegDevice(resolution, 100).Process(doc.Pages[page_i], p_fs_strm);
                        }
                        else if (log_format.Equals(".png"))
                        {
                            new PngDevice(resolution).Process(doc.Pages[page_i], p_fs_strm);
                        }
                        else if (log_format.Equals(".gif"))
                        {
                            new GifDevice(resolution).Process(doc.Pages[page_i], p_fs_strm);
                        }
                        else if (log_format.Equals(".bmp"))
                        {
                            new BmpDevice(resolution).Process(doc.Pages[page_i], p_fs_strm);
                        }
                        else if (log_format.Equals(".tiff"))
                        {
                            // TiffDevice takes the document and a page range, here just page_i,
                            // instead of a Page object.
                            new TiffDevice(resolution).Process(doc, page_i, page_i, p_fs_strm);
                        }

                        p_fs_strm.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                result = -1;
                Console.WriteLine(ex.Message);
            }

            return result;
        }
    }
}
