/*
 * Copies a clamped page range of a password-opened PDF into a new document and saves it as HTML at
 * v, returning 0, or -1 on any exception.
 */
using Aspose.Pdf;
using System;
using System.Linq;
using System.Windows.Forms;

namespace SaveFormatExport
{
    class SaveFormatConverter
    {
        public static int ConvertWithSaveFormat(object o, object s, object v, int w, int x)
        {
            int result = 0;
            try
            {
                Document document = new Document((string)o, (string)s);

                int to = 0;

                Document toDocument = new Document();

                if (x > document.Pages.Count)
                    to = document.Pages.Count;
                else
                    to = x;

                int from = w;

                for (int i = from; i <= to; i++)
                    toDocument.Pages.Add(document.Pages[i]);

                // The path v is passed as given; the output format comes only from
                // SaveFormat.Html, not from v's extension.
                toDocument.Save((string)v, SaveFormat.Html);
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
