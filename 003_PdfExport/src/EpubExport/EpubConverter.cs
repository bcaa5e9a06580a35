/*
 * Converts a whole PDF, opened with path o and password s, to EPUB at path v.
 */
using System;
using System.Windows.Forms;
using Aspose.Pdf;

namespace EpubExport
{
    class EpubConverter
    {
        public static int ConvertToEpub(object o, object s, object v, int w, int x)
        {
            int result = 0;

            try
            {
                EpubSaveOptions options = new EpubSaveOptions();

                options.ContentRecognitionMode = EpubSaveOptions.RecognitionMode.Fixed;

                Document document = new Document((string)o, (string)s);

                document.Save((string)v, options);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // Any failure, from opening to saving, yields -1 rather than letting the exception
                // reach the caller.
                result = -1;
            }

            return result;
        }
    }
}
