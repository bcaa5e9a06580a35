/*
 * Exposes exports of separately loaded native libraries as managed methods that return
 * Interop.NativeError. On every call, each wrapper finds its export by name through
 * Platform.GetProcAddress, using one of Platform's handles: converter, Pdfa or secure. It then
 * turns the address into a Cdecl delegate with Marshal.GetDelegateForFunctionPointer and invokes
 * it. If the export cannot be found, the wrapper returns NativeError.Fail without calling
 * anything, so an unloaded library shows up only as that code. Callers must have stored the
 * handles in Platform first, and they pass in native object pointers obtained elsewhere.
 */
using System;
using System.Runtime.InteropServices;
using DordeRo.Interop;
using static DordeRo.Converters.Interop.Platform;

namespace DordeRo.Converters.Interop
{
    using Interop = DordeRo.Interop;

    internal static class SafeNativeMethods
    {
        /// <summary>
        /// Each private delegate type describes one export's native signature. The I4 return
        /// attribute brings NativeError back as a 32-bit integer, and Cdecl must match the export's
        /// calling convention or the stack is left unbalanced on 32-bit x86.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I4)]
        private delegate Interop.NativeError _PdfConverterSetOptionInt(IntPtr converter, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")] string path, int value);
        /// <summary>
        /// Sets an integer option addressed by path on a converter instance. The path string is
        /// marshaled by DordeRo.Interop.StringMarshaler on this wrapper and on the private
        /// delegate.
        /// </summary>
        public static Interop.NativeError PdfConverterSetOptionInt(IntPtr converter, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")] string path, int value)
        {
            // Fail is the starting value, so an absent export is reported as failure rather than
            // success.
            Interop.NativeError eReturnCode = Interop.NativeError.Fail;
            // The lookup repeats on every call instead of being cached, so each option set pays
            // for a symbol search.
            IntPtr pfuncPdfConverterSetOptionInt = Platform.GetProcAddress(ConverterLibraryHandle, "PdfConverterSetOptionInt");
            if (pfuncPdfConverterSetOptionInt != IntPtr.Zero)
            {
                _PdfConverterSetOptionInt PdfConverterSetOptionInt = (_PdfConverterSetOptionInt)Marshal.GetDelegateForFunctionPointer(pfuncPdfConverterSetOptionInt, typeof(_PdfConverterSetOptionInt));
                // StringMarshaler converts path only when this delegate is invoked; its encoding
                // decides what the native side receives.
                eReturnCode = PdfConverterSetOptionInt(converter, path, value);
            }
            // The result is either Fail from a missing export or the code the native function
            // returned.
            return eReturnCode;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I4)]
        private delegate Interop.NativeError _PdfConverterSetOptionBool(IntPtr converter, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")] string path, [MarshalAs(UnmanagedType.Bool)] bool value);
        /// <summary>
        /// The public parameters carry no MarshalAs. The conversion happens on the delegate, where
        /// the bool becomes a 4-byte BOOL: 1 for true, 0 for false.
        /// </summary>
        public static Interop.NativeError PdfConverterSetOptionBool(IntPtr converter, string path, bool value)
        {
            Interop.NativeError eReturnCode = Interop.NativeError.Fail;
            IntPtr pfuncPdfConverterSetOptionBool = Platform.GetProcAddress(ConverterLibraryHandle, "PdfConverterSetOptionBool");
            if (pfuncPdfConverterSetOptionBool != IntPtr.Zero)
            {
                _PdfConverterSetOptionBool PdfConverterSetOptionBool = (_PdfConverterSetOptionBool)Marshal.GetDelegateForFunctionPointer(pfuncPdfConverterSetOptionBool, typeof(_PdfConverterSetOptionBool));
                eReturnCode = PdfConverterSetOptionBool(converter, path, value);
            }
            return eReturnCode;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I4)]
        private delegate Interop.NativeError _PdfConverterClearSelectionRectangles(IntPtr converter);
        /// <summary>
        /// No check is made that converter is non-zero; like every wrapper here, the pointer is
        /// passed through as is.
        /// </summary>
        public static Interop.NativeError PdfConverterClearSelectionRectangles(IntPtr converter)
        {
            Interop.NativeError eReturnCode = Interop.NativeError.Fail;
            IntPtr pfuncPdfConverterClearSelectionRectangles = Platform.GetProcAddress(ConverterLibraryHandle, "PdfConverterClearSelectionRectangles");
            if (pfuncPdfConverterClearSelectionRectangles != IntPtr.Zero)
            {
                _PdfConverterClearSelectionRectangles PdfConverterClearSelectionRectangles = (_PdfConverterClearSelectionRectangles)Marshal.GetDelegateForFunctionPointer(pfuncPdfConverterClearSelectionRectangles, typeof(_PdfConverterClearSelectionRectangles));
                eReturnCode = PdfConverterClearSelectionRectangles(converter);
            }
            return eReturnCode;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I4)]
        private delegate Interop.NativeError _PdfConverterAddSelectionRectangle(IntPtr converter, [MarshalAs(UnmanagedType.I4)] int page, [MarshalAs(UnmanagedType.I4)] int x, [MarshalAs(UnmanagedType.I4)] int y, [MarshalAs(UnmanagedType.I4)] int width, [MarshalAs(UnmanagedType.I4)] int height);
        /// <summary>
        /// The five integers go in the order page, x, y, width, height as 32-bit values. There are
        /// no range checks, so negative or zero sizes reach the native side as given.
        /// </summary>
        public static Interop.NativeError PdfConverterAddSelectionRectangle(IntPtr converter, int page, int x, int y, int width, int height)
        {
            Interop.NativeError eReturnCode = Interop.NativeError.Fail;
            IntPtr pfuncPdfConverterAddSelectionRectangle = Platform.GetProcAddress(ConverterLibraryHandle, "PdfConverterAddSelectionRectangle");
            if (pfuncPdfConverterAddSelectionRectangle != IntPtr.Zero)
            {
                _PdfConverterAddSelectionRectangle PdfConverterAddSelectionRectangle = (_PdfConverterAddSelectionRectangle)Marshal.GetDelegateForFunctionPointer(pfuncPdfConverterAddSelectionRectangle, typeof(_PdfConverterAddSelectionRectangle));
                eReturnCode = PdfConverterAddSelectionRectangle(converter, page, x, y, width, height);
            }
            return eReturnCode;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I4)]
        private delegate Interop.NativeError _PdfConverterSetOptionString(IntPtr converter, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")] string path, [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")] string value);
        /// <summary>
        /// Both the option path and its value go through StringMarshaler, unlike the watermark
        /// calls below, which use LPWStr.
        /// </summary>
        public static Interop.NativeError PdfConverterSetOptionString(IntPtr converter, string path, string value)
        {
            Interop.NativeError eReturnCode = Interop.NativeError.Fail;
            IntPtr pfuncPdfConverterSetOptionString = Platform.GetProcAddress(ConverterLibraryHandle, "PdfConverterSetOptionString");
            if (pfuncPdfConverterSetOptionString != IntPtr.Zero)
            {
                _PdfConverterSetOptionString PdfConverterSetOptionString = (_PdfConverterSetOptionString)Marshal.GetDelegateForFunctionPointer(pfuncPdfConverterSetOptionString, typeof(_PdfConverterSetOptionString));
                eReturnCode = PdfConverterSetOptionString(converter, path, value);
            }
            return eReturnCode;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I4)]
        private delegate Interop.NativeError _PdfConverterResetOptions(IntPtr converter);
        /// <summary>
        /// Takes only the converter pointer and returns the native code, or Fail when the export is
        /// missing.
        /// </summary>
        public static Interop.NativeError PdfConverterResetOptions(IntPtr converter)
        {
            Interop.NativeError eReturnCode = Interop.NativeError.Fail;
            IntPtr pfuncPdfConverterResetOptions = Platform.GetProcAddress(ConverterLibraryHandle, "PdfConverterResetOptions");
            if (pfuncPdfConverterResetOptions != IntPtr.Zero)
            {
                _PdfConverterResetOptions PdfConverterResetOptions = (_PdfConverterResetOptions)Marshal.GetDelegateForFunctionPointer(pfuncPdfConverterResetOptions, typeof(_PdfConverterResetOptions));
                eReturnCode = PdfConverterResetOptions(converter);
            }
            return eReturnCode;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I4)]
        private delegate Interop.NativeError _PdfConverterIsWordInstalled(IntPtr converter, ref bool bIsWordInstalled);
        /// <summary>
        /// With no MarshalAs, bIsWordInstalled is marshaled both ways as a 4-byte BOOL, so whatever
        /// the native function writes is copied back on return.
        /// </summary>
        public static Interop.NativeError PdfConverterIsWordInstalled(IntPtr converter, ref bool bIsWordInstalled)
        {
            Interop.NativeError eReturnCode = Interop.NativeError.Fail;

            // When CynoLio.Nucleus is true, the export is never looked up. The flag is forced to
            // false and Success is returned, even if no converter library is loaded.
            if (CynoLio.Nucleus)
            {
                bIsWordInstalled = false;
                eReturnCode = Interop.NativeError.Success;
            }
            else
            {
                IntPtr pfuncPdfConverterIsWordInstalled = Platform.GetProcAddress(ConverterLibraryHandle, "PdfConverterIsWordInstalled");
                if (pfuncPdfConverterIsWordInstalled != IntPtr.Zero)
                {
                    _PdfConverterIsWordInstalled PdfConverterIsWordInstalled = (_PdfConverterIsWordInstalled)Marshal.GetDelegateForFunctionPointer(pfuncPdfConverterIsWordInstalled, typeof(_PdfConverterIsWordInstalled));
                    // If the export is missing, bIsWordInstalled keeps the caller's value and Fail
                    // is returned, so check the code before trusting the flag.
                    eReturnCode = PdfConverterIsWordInstalled(converter, ref bIsWordInstalled);
                }
            }
            return eReturnCode;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I4)]
        private delegate Interop.NativeError _PdfConverterAttachProgressCallback(IntPtr converter, Interop.ProgressEventDelegate progressCallback, Interop.WarningEventDelegate warningCallback, [MarshalAs(UnmanagedType.SysInt)] IntPtr pCustomData);
        /// <summary>
        /// The progress and warning delegates become function pointers that stay valid only while
        /// the delegates are alive. If native code keeps them after this returns, the caller must
        /// hold references until PdfConverterDetachProgressCallback runs. pCustomData is passed
        /// through as a pointer-sized value.
        /// </summary>
        public static Interop.NativeError PdfConverterAttachProgressCallback(IntPtr converter, Interop.ProgressEventDelegate progressCallback, Interop.WarningEventDelegate warningCallback, [MarshalAs(UnmanagedType.SysInt)] IntPtr pCustomData)
        {
            Interop.NativeError eReturnCode = Interop.NativeError.Fail;
            IntPtr PdfConverterAttachPorgressCallback = Platform.GetProcAddress(ConverterLibraryHandle, "PdfConverterAttachProgressCallback");
            if (PdfConverterAttachPorgressCallback != IntPtr.Zero)
            {
                _PdfConverterAttachProgressCallback PdfConverterAttachProgressCallback = (_PdfConverterAttachProgressCallback)Marshal.GetDelegateForFunctionPointer(PdfConverterAttachPorgressCallback, typeof(_PdfConverterAttachProgressCallback));
                eReturnCode = PdfConverterAttachProgressCallback(converter, progressCallback, warningCallback, pCustomData);
            }
            return eReturnCode;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I4)]
        private delegate Interop.NativeError _PdfConverterDetachProgressCallback(IntPtr converter);
        /// <summary>
        /// Resolved from ConverterLibraryHandle, so it pairs with
        /// PdfConverterAttachProgressCallback on the same converter pointer, not with the Pdfa
        /// detach.
        /// </summary>
        public static Interop.NativeError PdfConverterDetachProgressCallback(IntPtr converter)
        {
            Interop.NativeError eReturnCode = Interop.NativeError.Fail;
            IntPtr PdfConverterDetachPorgressCallback = Platform.GetProcAddress(ConverterLibraryHandle, "PdfConverterDetachProgressCallback");
            if (PdfConverterDetachPorgressCallback != IntPtr.Zero)
            {
                _PdfConverterDetachProgressCallback PdfConverterDetachProgressCallback = (_PdfConverterDetachProgressCallback)Marshal.GetDelegateForFunctionPointer(PdfConverterDetachPorgressCallback, typeof(_PdfConverterDetachProgressCallback));
                eReturnCode = PdfConverterDetachProgressCallback(converter);
            }
            return eReturnCode;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I4)]
        private delegate Interop.NativeError _PdfAConverterAttachProgressCallback(IntPtr converter, DordeRo.Interop.ProgressEventDelegate progressCallback, DordeRo.Interop.WarningEventDelegate warningCallback, [MarshalAs(UnmanagedType.SysInt)] IntPtr pCustomData);
        /// <summary>
        /// Same signature as the converter attach call, but resolved from PdfaLibraryHandle, so the
        /// pointer goes to that library's export. The same delegate lifetime rule applies until
        /// PdfAConverterDetachProgressCallback runs.
        /// </summary>
        public static Interop.NativeError PdfAConverterAttachProgressCallback(IntPtr converter, Interop.ProgressEventDelegate progressCallback, Interop.WarningEventDelegate warningCallback, [MarshalAs(UnmanagedType.SysInt)] IntPtr pCustomData)
        {
            Interop.NativeError eReturnCode = Interop.NativeError.Fail;
            IntPtr pfuncPdfAConverterAttachProgressCallback = Platform.GetProcAddress(PdfaLibraryHandle, "PdfAConverterAttachProgressCallback");
            if (pfuncPdfAConverterAttachProgressCallback != IntPtr.Zero)
            {
                _PdfAConverterAttachProgressCallback PdfAConverterAttachProgressCallback = (_PdfAConverterAttachProgressCallback)Marshal.GetDelegateForFunctionPointer(pfuncPdfAConverterAttachProgressCallback, typeof(_PdfAConverterAttachProgressCallback));
                eReturnCode = PdfAConverterAttachProgressCallback(converter, progressCallback, warningCallback, pCustomData);
            }
            return eReturnCode;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I4)]
        private delegate Interop.NativeError _PdfAConverterDetachProgressCallback(IntPtr converter);
        /// <summary>
        /// Detaches through PdfaLibraryHandle; pair it with PdfAConverterAttachProgressCallback
        /// rather than the converter-library detach.
        /// </summary>
        public static Interop.NativeError PdfAConverterDetachProgressCallback(IntPtr converter)
        {
            Interop.NativeError eReturnCode = Interop.NativeError.Fail;
            IntPtr pfuncPdfAConverterDetachProgressCallback = Platform.GetProcAddress(PdfaLibraryHandle, "PdfAConverterDetachProgressCallback");
            if (pfuncPdfAConverterDetachProgressCallback != IntPtr.Zero)
            {
                _PdfAConverterDetachProgressCallback PdfAConverterDetachProgressCallback = (_PdfAConverterDetachProgressCallback)Marshal.GetDelegateForFunctionPointer(pfuncPdfAConverterDetachProgressCallback, typeof(_PdfAConverterDetachProgressCallback));
                eReturnCode = PdfAConverterDetachProgressCallback(converter);
            }
            return eReturnCode;
        }

        /// <summary>
        /// Strings here use LPWStr, so text and url reach native code as UTF-16. color is a UInt32
        /// sent as I4 and its 32 bits pass unchanged: 0xFF000000 arrives as the same bit pattern
        /// even though it is negative as a signed int.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I4)]
        private delegate Interop.NativeError _PdfAConverterSetTextWatermark(
            IntPtr converter,
            [MarshalAs(UnmanagedType.LPWStr)] string text,
            [MarshalAs(UnmanagedType.LPWStr)] string url,
            [MarshalAs(UnmanagedType.Bool)] bool serifFont,
            [MarshalAs(UnmanagedType.R4)] float angle,
            [MarshalAs(UnmanagedType.Bool)] bool fill,
            [MarshalAs(UnmanagedType.I4)] UInt32 color,
            [MarshalAs(UnmanagedType.Bool)] bool stroke,
            [MarshalAs(UnmanagedType.R4)] float lineWeight,
            [MarshalAs(UnmanagedType.Bool)] bool bBackground,
            [MarshalAs(UnmanagedType.I4)]  int vpos,
            [MarshalAs(UnmanagedType.I4)]  int hpos);
        /// <summary>
        /// Arguments are forwarded in declaration order. Several share a type (four bools, two
        /// floats, two ints), so swapping vpos and hpos, or fill and stroke, still compiles but
        /// changes the result.
        /// </summary>
        public static Interop.NativeError PdfAConverterSetTextWatermark(
            IntPtr converter,
            string text,
            string url,
            bool serifFont,
            float angle,
            bool fill,
            UInt32 color,
            bool stroke,
            float lineWeight,
            bool bBackground,
            int vpos,
            int hpos)
        {
            Interop.NativeError eReturnCode = Interop.NativeError.Fail;
            // bBackground becomes a 4-byte BOOL here; the file-based variant below takes an int
            // zOrder in that position instead.
            IntPtr pfuncPdfAConverterSetTextWatermark = Platform.GetProcAddress(PdfaLibraryHandle, "PdfAConverterSetTextWatermark");
            if (pfuncPdfAConverterSetTextWatermark != IntPtr.Zero)
            {
                _PdfAConverterSetTextWatermark pdfAConverterSetTextWatermark = (_PdfAConverterSetTextWatermark)Marshal.GetDelegateForFunctionPointer(pfuncPdfAConverterSetTextWatermark, typeof(_PdfAConverterSetTextWatermark));
                eReturnCode = pdfAConverterSetTextWatermark(converter, text, url, serifFont, angle, fill, color, stroke, lineWeight, bBackground, vpos, hpos);
            }
            return eReturnCode;
        }

        /// <summary>
        /// Takes a file path where the converter variant takes a converter pointer, and an int
        /// zOrder where it takes bBackground. All three strings are UTF-16.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I4)]
        private delegate Interop.NativeError _SecurePdfAddTextWatermarkFromFile(
            [MarshalAs(UnmanagedType.LPWStr)] string path,
            [MarshalAs(UnmanagedType.LPWStr)] string text,
            [MarshalAs(UnmanagedType.LPWStr)] string url,
            [MarshalAs(UnmanagedType.Bool)] bool serifFont,
            [MarshalAs(UnmanagedType.R4)] float angle,
            [MarshalAs(UnmanagedType.Bool)] bool fill,
            [MarshalAs(UnmanagedType.I4)] UInt32 color,
            [MarshalAs(UnmanagedType.Bool)] bool stroke,
            [MarshalAs(UnmanagedType.R4)] float lineWeight,
            [MarshalAs(UnmanagedType.I4)] int zOrder,
            [MarshalAs(UnmanagedType.I4)]  int vpos,
            [MarshalAs(UnmanagedType.I4)]  int hpos);
        /// <summary>
        /// The public name drops the Secure prefix of the export it calls. The lookup in
        /// SecureLibraryHandle uses SecurePdfAddTextWatermarkFromFile, so renaming the export
        /// breaks the lookup and the call quietly returns Fail.
        /// </summary>
        public static Interop.NativeError PdfAddTextWatermarkFromFile(
            string path, 
            string text, 
            string url, 
            bool serifFont, 
            float angle, 
            bool fill, 
            UInt32 color, 
            bool stroke, 
            float lineWeight, 
            int zOrder, 
            int vpos, 
            int hpos)
        {
            Interop.NativeError eReturnCode = Interop.NativeError.Fail;
            IntPtr pfuncPdfAddTextWatermarkFromFile = Platform.GetProcAddress(SecureLibraryHandle, "SecurePdfAddTextWatermarkFromFile");
            if (pfuncPdfAddTextWatermarkFromFile != IntPtr.Zero)
            {
                _SecurePdfAddTextWatermarkFromFile pdfAddTextWatermarkFromFile = (_SecurePdfAddTextWatermarkFromFile)Marshal.GetDelegateForFunctionPointer(pfuncPdfAddTextWatermarkFromFile, typeof(_SecurePdfAddTextWatermarkFromFile));
                eReturnCode = pdfAddTextWatermarkFromFile(path, text, url, serifFont, angle, fill, color, stroke, lineWeight, zOrder, vpos, hpos);
            }
            return eReturnCode;
        }

        /// <summary>
        /// The runtime keeps the callback delegate alive only for the length of the call. If native
        /// code keeps the pointer afterwards, the caller must keep the delegate referenced.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I4)]
        private delegate NativeError _CacheSystemFonts(LoadingFontsProgressDelegate callback);
        public static NativeError CacheSystemFonts(LoadingFontsProgressDelegate fontCacheCallback)
        {
            NativeError eReturnCode = NativeError.Fail;
            // Looked up in SecureLibraryHandle rather than ConverterLibraryHandle, so this returns
            // Fail unless that handle holds a library exporting CacheSystemFonts.
            IntPtr functionalAddr = Platform.GetProcAddress(SecureLibraryHandle, "CacheSystemFonts");
            if (functionalAddr != IntPtr.Zero)
            {
                _CacheSystemFonts CacheSystemFonts = (_CacheSystemFonts)Marshal.GetDelegateForFunctionPointer(functionalAddr, typeof(_CacheSystemFonts));
                eReturnCode = CacheSystemFonts(fontCacheCallback);
            }
            return eReturnCode;
        }
    }
}
