/*
 * Copies pages w through x of a password-opened PDF into a new document and saves it as Doc or
 * DocX, returning 0, or -1 after printing any exception message.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using Aspose.Pdf;

namespace DocExport
{
    class DocSaver
    {
        public static int ExportToDocFormat(object o, object s, object v, int w, int x)
        {
            string ext = Path.GetExtension((string)v).ToLower();
            int result = 0;

            DocSaveOptions.DocFormat format;

            // Only the extension matching table entry 1772 picks Doc; any other extension,
            // including none, gives DocX.
            if (LocalizedStrings.StringTable.GetString(1772).Equals(ext))
                format = DocSaveOptions.DocFormat.Doc;
            else
                format = DocSaveOptions.DocFormat.DocX;

            try
            {
                Document document = new Document((string)o, (string)s);
                Document toDocument = new Document();
                int to = 0;

                // The end page is capped at the page count: x = 10 on a 4-page file copies through
                // page 4, while w is used as given.
                if (x > document.Pages.Count)
                    to = document.Pages.Count;
                else
                    to = x;

                int from = w;

                for (int i = from; i <= to; i++)
                {
                    toDocument.Pages.Add(document.Pages[i]);
                }

                DocSaveOptions docSaveOptions = new Aspose.Pdf.DocSaveOptions();
                docSaveOptions.Format = format;

                toDocument.Save((string)v, docSaveOptions);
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
