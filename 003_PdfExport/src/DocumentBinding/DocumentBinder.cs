/*
 * Fills a new Aspose PDF document from an XML file with BindXml, looks up three objects by id and
 * saves the document to the output path. Any exception is printed and gives -1, and success gives
 * 0.
 */
using System;
using System.IO;
using Aspose.Pdf;
using Aspose.Pdf.Text;
namespace DocumentBinding
{
    class DocumentBinder
    {
        /// <summary>
        /// o is the XML path and s the output path. If s has no extension, Path.GetExtension
        /// returns an empty string, string.Replace throws ArgumentException, and the method prints
        /// the message and returns -1.
        /// </summary>
        public static int BindXmlAndSave(object o, object s)
        {
            int v = 0;
            try
            {
                string w = (string)GetFileExtension(s);
                ReplaceText(s, w, LookupString(10610));
                Document x = new Document();
                // BindXml builds the empty document's content from the XML file at o, so it must
                // run before the id lookups.
                BindXml2(x, o);
                // The ids come from entries 10622, 10648 and 10668. A found object of another type
                // makes its cast throw, which also leads to -1.
                Page textParagraphPage = (Page)GetObjectById2(x, LookupString(10622));
                TextSegment SetLang = (TextSegment)GetObjectById2(x, LookupString(10648));
                TextSegment CoAd = (TextSegment)GetObjectById2(x, LookupString(10668));
                SaveDocument(x, s);
            }
            catch (Exception exception)
            {
                LogError(GetExceptionMessage(exception));
                v = -1;
            }
            return v;
        }
        internal static object GetFileExtension(object o)
        {
            return Path.GetExtension((string)o);
        }
        internal static object ReplaceText(object o, object s, object v)
        {
            return ((string)o).Replace((string)s, (string)v);
        }
        internal static void BindXml2(object o, object s)
        {
            ((Document)o).BindXml((String)s);
        }
        internal static object LookupString(int o)
        {
            return LocalizedStrings.StringTable.iG7R3X4dwu(o);
        }
        internal static object GetObjectById2(object o, object s)
        {
            return ((Document)(o)).GetObjectById((String)(s));
        }
        internal static void SaveDocument(object o, object s)
        {
            ((Document)(o)).Save((String)(s));
        }
        internal static object GetExceptionMessage(object o)
        {
            return ((Exception)(o)).Message;
        }
        internal static void LogError(object o)
        {
            Console.WriteLine((String)(o));
        }
    }
}
