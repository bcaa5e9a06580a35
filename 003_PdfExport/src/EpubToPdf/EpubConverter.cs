using System;
using System.Security;

namespace EpubToPdf
{
    internal partial class EpubConverter
    {
        /// <summary>
        /// Returns 0 on success and -1 on any failure. The failure message goes to the console
        /// instead of being thrown. The reserved argument is never read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int ConvertEpubToPdf(object sourcePath, object reserved, object targetPath)
        {
            int result = 0;
            
            try
            {
                // EpubLoadOptions tells Aspose.Pdf to parse the source as EPUB instead of PDF.
                Aspose.Pdf.EpubLoadOptions loadOptions = new Aspose.Pdf.EpubLoadOptions();

                // Any exception from loading or saving, including a missing file or an existing
                // partial target, ends in the catch block. The Document is not disposed here.
                SavePdfDocument(new Aspose.Pdf.Document((string)sourcePath, (Aspose.Pdf.LoadOptions)loadOptions), targetPath);
            }
            catch (Exception ex)
            {
                WriteLineToConsole(GetExceptionMessage(ex));

                // A -1 result only signals failure; the details appear solely in the console
                // output.
                result = -1;
            }

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EpubConverter() 
        {
            RunInitializer();
            InitializeInstance(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SavePdfDocument(object document, object path) { ((Aspose.Pdf.Document)document).Save((string)path); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception) { return ((System.Exception)exception).Message; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteLineToConsole(object text) { System.Console.WriteLine((string)text); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() { return CryptoHelpers.CoreWrappers.AlwaysTrue(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() { return CryptoHelpers.CoreWrappers.AlwaysFalse(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunInitializer() { Core.Stubs.Placeholder.Initialize(); }

    }
}
