/*
 * Imports the Framework library's print-provider routines used to produce PDF output. A Create
 * call fills a ref IntPtr with a provider handle. That handle is what the option,
 * progress-callback, print, result and type calls take, and PDFCreatorClosePrintProvider takes it
 * to close the provider. PDFCreatorSetTargetPrinter alone takes no handle. Every routine returns
 * NativeError and passes strings as wide LPWStr.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

using DordeRo.Interop;

namespace DordeRo.Pdf.Creators.Interop
{
    internal static class SafeNativeMethods
    {
        [DllImport("Framework", EntryPoint = "PDFCreatorSetTargetPrinter", CallingConvention = CallingConvention.Cdecl)]
        public static extern NativeError PDFCreatorSetTargetPrinter([MarshalAs(UnmanagedType.LPWStr)]string strPrinterName);
        
        [DllImport("Framework", EntryPoint = "PDFCreatorCreatePrintProvider", CallingConvention = CallingConvention.Cdecl)]
        public static extern NativeError PDFCreatorCreatePrintProvider([MarshalAs(UnmanagedType.LPWStr)]string strFileName, ref IntPtr pPrintProvider);
        /// <summary>
        /// Like PDFCreatorCreatePrintProvider plus a uint provider type, the same kind of value
        /// PDFCreatorGetPrintProviderType returns through its ref uint.
        /// </summary>
        [DllImport("Framework", EntryPoint = "PDFCreatorCreateTypedPrintProvider", CallingConvention = CallingConvention.Cdecl)]
        public static extern NativeError PDFCreatorCreateTypedPrintProvider([MarshalAs(UnmanagedType.LPWStr)]string strFileName, uint nPrintProviderType, ref IntPtr pPrintProvider);
        
        /// <summary>
        /// These file-specific variants share one shape: a path goes in and a provider handle comes
        /// out through ref.
        /// </summary>
        [DllImport("Framework", EntryPoint = "PDFCreatorCreateMSWordPrintProviderFromFile", CallingConvention = CallingConvention.Cdecl)]
        public static extern NativeError PDFCreatorCreateMSWordPrintProviderFromFile([MarshalAs(UnmanagedType.LPWStr)]string strFileName, ref IntPtr pPrintProvider);
        [DllImport("Framework", EntryPoint = "PDFCreatorCreateExcelPrintProviderFromFile", CallingConvention = CallingConvention.Cdecl)]
        public static extern NativeError PDFCreatorCreateExcelPrintProviderFromFile([MarshalAs(UnmanagedType.LPWStr)]string strFileName, ref IntPtr pPrintProvider);
        [DllImport("Framework", EntryPoint = "PDFCreatorCreatePowerPointPrintProviderFromFile", CallingConvention = CallingConvention.Cdecl)]
        public static extern NativeError PDFCreatorCreatePowerPointPrintProviderFromFile([MarshalAs(UnmanagedType.LPWStr)]string strFileName, ref IntPtr pPrintProvider);
        [DllImport("Framework", EntryPoint = "PDFCreatorCreatePublisherPrintProviderFromFile", CallingConvention = CallingConvention.Cdecl)]
        public static extern NativeError PDFCreatorCreatePublisherPrintProviderFromFile([MarshalAs(UnmanagedType.LPWStr)]string strFileName, ref IntPtr pPrintProvider);
        [DllImport("Framework", EntryPoint = "PDFCreatorCreateImagePrintProviderFromFile", CallingConvention = CallingConvention.Cdecl)]
        public static extern NativeError PDFCreatorCreateImagePrintProviderFromFile([MarshalAs(UnmanagedType.LPWStr)]string strFileName, ref IntPtr pPrintProvider);

        [DllImport("Framework", EntryPoint = "PDFCreatorClosePrintProvider", CallingConvention = CallingConvention.Cdecl)]
        public static extern NativeError PDFCreatorClosePrintProvider(IntPtr pPrintProvider);

        /// <summary>
        /// Native code keeps a function pointer made from this delegate, and that pointer stays
        /// valid only while the delegate is alive. The caller must therefore hold a reference to it
        /// for as long as the provider may call back.
        /// </summary>
        [DllImport("Framework", EntryPoint = "PDFCreatorSetProgressCallback", CallingConvention = CallingConvention.Cdecl)]
        public static extern NativeError PDFCreatorSetProgressCallback(IntPtr pPrintProvider, ProgressEventDelegate progress);
        /// <summary>
        /// Result comes back through ref uint alongside the NativeError status.
        /// </summary>
        [DllImport("Framework", EntryPoint = "PDFCreatorGetCreationResult", CallingConvention = CallingConvention.Cdecl)]
        public static extern NativeError PDFCreatorGetCreationResult(IntPtr pPrintProvider, ref uint Result);

        /// <summary>
        /// object parameters marshal as COM VARIANTs by default, so option values must be types a
        /// VARIANT can carry; PDFCreatorGetOption reads one back into ref object.
        /// </summary>
        [DllImport("Framework", EntryPoint = "PDFCreatorSetOption", CallingConvention = CallingConvention.Cdecl)]
        public static extern NativeError PDFCreatorSetOption(IntPtr pPrintProvider, [MarshalAs(UnmanagedType.LPWStr)]string strOptionName, object value);
        [DllImport("Framework", EntryPoint = "PDFCreatorGetOption", CallingConvention = CallingConvention.Cdecl)]
        public static extern NativeError PDFCreatorGetOption(IntPtr pPrintProvider, [MarshalAs(UnmanagedType.LPWStr)]string strOptionName, ref object value);

        [DllImport("Framework", EntryPoint = "PDFCreatorPrint", CallingConvention = CallingConvention.Cdecl)]
        public static extern NativeError PDFCreatorPrint(IntPtr pPrintProvider);
        [DllImport("Framework", EntryPoint = "PDFCreatorGetPrintProviderType", CallingConvention = CallingConvention.Cdecl)]
        public static extern NativeError PDFCreatorGetPrintProviderType(IntPtr pPrintProvider, ref uint Result);
    }
}
