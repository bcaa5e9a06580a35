/*
 * Copies a clamped page range of a password-opened PDF into a new document and saves it as
 * PowerPoint, returning 0, or -1 on any exception.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Aspose.Pdf;

namespace PptxExport
{
    class PptxConverter
    {
        public static int ConvertToPptx(object o, object s, object v, int w, int x)
        {
            int result = 0;
            try
            {
                Document toDocument = null;

                PptxSaveOptions saveOption = new PptxSaveOptions();

                Document document = new Document((string)o, (string)s);

                int to = 0;

                toDocument = new Document();

                // Capping the end at the page count means x = 50 on a 12-page file copies through
                // page 12; the loop copies nothing when w exceeds that end.
                if (x > document.Pages.Count)
                    to = document.Pages.Count;
                else
                    to = x;

                int from = w;
                for (int i = from; i <= to; i++)
                {
                    toDocument.Pages.Add(document.Pages[i]);
                }

                toDocument.Save((string)v, saveOption);
            }
            catch (Exception ex)
            {
                result = -1;
                Console.WriteLine(ex.Message);
                MessageBox.Show(ex.Message);
            }

            return result;
        }
    }
}
