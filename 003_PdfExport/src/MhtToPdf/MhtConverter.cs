using System;
using System.Security;

namespace MhtToPdf
{
    internal partial class MhtConverter
    {
        /// <summary>
        /// Returns 0 on success and -1 on failure, with the message written to the console. The two
        /// int arguments are never read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int ConvertMhtToPdf(object sourcePath, object targetPath, int reserved1, int reserved2)
        {
            int result = 0;
            
            try
            {
                // MhtLoadOptions makes Aspose.Pdf read the source as an MHT web archive.
                Aspose.Pdf.MhtLoadOptions loadOptions = new Aspose.Pdf.MhtLoadOptions();

                // Exceptions from loading or saving are caught together. The document is not
                // disposed afterwards.
                SavePdfDocument(new Aspose.Pdf.Document((string)sourcePath, (Aspose.Pdf.LoadOptions)loadOptions), targetPath);
            }
            catch (Exception ex)
            {
                WriteLineToConsole(GetExceptionMessage(ex));

                // Callers only receive -1 on failure; the reason appears solely in the console
                // output.
                result = -1;
            }

            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MhtConverter() 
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
