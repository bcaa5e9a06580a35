using System.Data;
using System.Text;
using System.Security;

namespace LicenseApplier
{
    internal partial class LicenseSetup
    {
        /// <summary>
        /// Builds the licence stream once and hands the same MemoryStream to the Cells, PDF, Slides
        /// and Words licences in that order. CAD is not included here and is applied only through
        /// ApplyCadLicense.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ApplyAllLicenses()
        {
            // The licence text comes from two string-table entries passed to the two-argument
            // helper in CryptoHelpers.CoreWrappers. Every Apply method uses the same pair of
            // indices, so all libraries receive the same licence text.
            string licenseText = (string)InvokeTwoArgHelper(LookupString(7488), LookupString(10140));

            // The bytes are UTF-8 to match the encoding the library reads the licence document
            // with. The stream wraps the byte array directly, so it starts at position zero.
            System.IO.MemoryStream licenseStream = new System.IO.MemoryStream((byte[])EncodeUtf8Bytes(GetUtf8Encoding(), licenseText));

            // Each SetLicense call reads from the shared stream. Changing the order changes which
            // library reads from which stream position.
            SetCellsLicense(new Aspose.Cells.License(), licenseStream);

            SetPdfLicense(new Aspose.Pdf.License(), licenseStream);

            SetSlidesLicense(new Aspose.Slides.License(), licenseStream);

            SetWordsLicense(new Aspose.Words.License(), licenseStream);
        }

        /// <summary>
        /// Applies only the Cells licence, from its own freshly built stream, so it does not depend
        /// on any other Apply method having run.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ApplyCellsLicense()
        {
            string licenseText = (string)InvokeTwoArgHelper(LookupString(7488), LookupString(10140));

            System.IO.MemoryStream licenseStream = new System.IO.MemoryStream((byte[])EncodeUtf8Bytes(GetUtf8Encoding(), licenseText));

            SetCellsLicense(new Aspose.Cells.License(), licenseStream);
        }

        /// <summary>
        /// Applies only the PDF licence. This is the one EpubConverter and MhtConverter need before
        /// they convert, or Aspose.Pdf runs in evaluation mode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ApplyPdfLicense()
        {
            string licenseText = (string)InvokeTwoArgHelper(LookupString(7488), LookupString(10140));

            System.IO.MemoryStream licenseStream = new System.IO.MemoryStream((byte[])EncodeUtf8Bytes(GetUtf8Encoding(), licenseText));

            SetPdfLicense(new Aspose.Pdf.License(), licenseStream);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ApplySlidesLicense()
        {
            string licenseText = (string)InvokeTwoArgHelper(LookupString(7488), LookupString(10140));

            System.IO.MemoryStream licenseStream = new System.IO.MemoryStream((byte[])EncodeUtf8Bytes(GetUtf8Encoding(), licenseText));

            SetSlidesLicense(new Aspose.Slides.License(), licenseStream);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ApplyWordsLicense()
        {
            string licenseText = (string)InvokeTwoArgHelper(LookupString(7488), LookupString(10140));

            System.IO.MemoryStream licenseStream = new System.IO.MemoryStream((byte[])EncodeUtf8Bytes(GetUtf8Encoding(), licenseText));

            SetWordsLicense(new Aspose.Words.License(), licenseStream);
        }

        /// <summary>
        /// Applies only the CAD licence, from the same decrypted text used for the other libraries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ApplyCadLicense()
        {
            string licenseText = (string)InvokeTwoArgHelper(LookupString(7488), LookupString(10140));

            System.IO.MemoryStream licenseStream = new System.IO.MemoryStream((byte[])EncodeUtf8Bytes(GetUtf8Encoding(), licenseText));

            SetCadLicense(new Aspose.CAD.License(), licenseStream);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LicenseSetup() 
        {
            RunInitializer();
            OjLWssHIefSTNCOttkp(this);
        }

        /// <summary>
        /// Returns object rather than string; callers cast the result where a string is required.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LookupString(int index) { return LocalizedStrings.StringTable.iG7R3X4dwu(index); }

        /// <summary>
        /// Forwards both arguments unchanged and returns whatever CoreWrappers produces;
        /// ApplyAllLicenses casts that result to string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeTwoArgHelper(object first, object second) { return CryptoHelpers.CoreWrappers.g4wlk9B9hx(first, second); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding() { return System.Text.Encoding.UTF8; }

        /// <summary>
        /// Throws InvalidCastException if the arguments are not an Encoding and a string. A null
        /// text makes GetBytes throw ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object EncodeUtf8Bytes(object encoding, object text) { return ((System.Text.Encoding)encoding).GetBytes((string)text); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellsLicense(object license, object stream) { ((Aspose.Cells.License)license).SetLicense((System.IO.Stream)stream); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPdfLicense(object license, object stream) { ((Aspose.Pdf.License)license).SetLicense((System.IO.Stream)stream); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSlidesLicense(object license, object stream) { ((Aspose.Slides.License)license).SetLicense((System.IO.Stream)stream); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWordsLicense(object license, object stream) { ((Aspose.Words.License)license).SetLicense((System.IO.Stream)stream); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() { return true; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() { return false; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCadLicense(object license, object stream) { ((Aspose.CAD.License)license).SetLicense((System.IO.Stream)stream); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunInitializer() { Core.Stubs.Placeholder.Initialize(); }

    }
}
