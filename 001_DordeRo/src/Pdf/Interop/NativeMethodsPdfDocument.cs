/*
 * Load-time imports for an MD5 routine in SPal and, in SecurePdfSDK, for getting and setting the
 * graphics mode and choosing the OCR engine. The enum arguments travel as their underlying integer
 * values.
 */
using System.Runtime.InteropServices;
using System.Security.Permissions;

using DordeRo;
using DordeRo.Interop;
using DordeRo.Converters.Plumbing;

namespace DordeRo.Pdf.Interop
{
    internal static class SafeNativeMethods
    {
        /// <summary>
        /// Both arrays go to native code as raw byte buffers; the caller allocates strEncoded large
        /// enough for what is written.
        /// </summary>
        [DllImport("SPal", EntryPoint = "spal_DoMD5", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int spal_DoMD5(byte[] strImput, byte[] strEncoded);
    }

    internal static class UnsafeNativeMethods
    {
        [DllImport("SecurePdfSDK", EntryPoint = "PdfSetGraphicsMode", CallingConvention = CallingConvention.Cdecl)]
        public static extern NativeError PdfSetGraphicsMode(DrawingCore drawingMode);
        /// <summary>
        /// The current mode comes back through ref, next to the NativeError status.
        /// </summary>
        [DllImport("SecurePdfSDK", EntryPoint = "PdfGetGraphicsMode", CallingConvention = CallingConvention.Cdecl)]
        public static extern NativeError PdfGetGraphicsMode(ref DrawingCore drawingMode);

        [DllImport("SecurePdfSDK", EntryPoint = "SetupOCREngine", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public extern static NativeError SetupOCREngine(TextRecoveryEngine engine);
    }
}
