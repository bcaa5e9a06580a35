/*
 * Copies a page range from a PDF into a new document and saves that document as XPS.
 * ExportPagesToXps caps the last page at the source page count, then copies pages one at a time
 * through the small casting helpers. It returns 0, or -1 after printing the exception message.
 */
using System;
using Aspose.Pdf;
namespace XpsExport
{
    class XpsExporter
    {
        /// <summary>
        /// o is the source path, s the password given to the Document constructor, v the output
        /// path, and w and x the first and last page.
        /// </summary>
        public static int ExportPagesToXps(object o, object s, object v, int w, int x)
        {
            int y = 0;
            try
            {
                XpsSaveOptions z = new XpsSaveOptions();
                Document aa = new Document((String)o, (String)s);
                int ac = 0, ad = 0;
                Object ab = null;
                ab = new Document();
                // With 10 pages and x = 15, the last page becomes 10. Aspose page indexes start at
                // 1, so w must be at least 1. If w is past the last page, nothing is copied and an
                // empty document is saved.
                ac = ((x > GetPageCount(GetPages(aa))) ? GetPageCount(GetPages(aa)) : x);
                for (ad = w; (((ad <= ac))); ad++)
                {
                    AddPage(GetPages(ab), GetPage(GetPages(aa), ad));
                }
                // The XpsSaveOptions object selects XPS as the format that Save writes.
                SaveAsXps(ab, v, z);
            }
            catch (Exception ai)
            {
                LogError(GetExceptionMessage(ai));
                y = -1;
            }
            return y;
        }
        internal static Object GetPages(Object o)
        {
            return ((Document)(o)).Pages;
        }
        internal static int GetPageCount(Object o)
        {
            return ((PageCollection)(o)).Count;
        }
        internal static Object GetPage(Object o, int s)
        {
            return ((PageCollection)(o))[s];
        }
        internal static Object AddPage(Object o, Object s)
        {
            return ((PageCollection)(o)).Add((Page)(s));
        }
        internal static void SaveAsXps(Object o, Object s, Object v)
        {
            ((Document)(o)).Save((String)(s), (SaveOptions)(v));
        }
        internal static Object GetExceptionMessage(Object o)
        {
            return ((Exception)(o)).Message;
        }
        internal static void LogError(Object o)
        {
            Console.WriteLine((String)(o));
        }
    }
}
