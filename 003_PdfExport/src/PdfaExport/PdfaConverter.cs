/*
 * Converts a password-opened PDF in place to PDF/A-1b and saves it to v, returning 0, or -1 after
 * printing any exception.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using Aspose.Pdf;

namespace PdfaExport
{
    class PdfaConverter
    {
        public static int ConvertToPdfa(object o, object s, object v, int w, int x)
        {
            int result = 0;

            try
            {
                // Strips v's extension so the conversion log gets a neighbouring path: out.pdf
                // gives out plus table entry 10310.
                string t = ((string)v).Replace(Path.GetExtension((string)v), "");

                Document document = new Document((string)o, (string)s);

                document.Convert(t + LocalizedStrings.StringTable.GetString(10310), Aspose.Pdf.PdfFormat.PDF_A_1B, Aspose.Pdf.ConvertErrorAction.Delete);

                document.Save((string)v);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                result = -1;
            }

            return result;
        }
    }
}
