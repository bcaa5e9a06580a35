/*
 * Bridges managed code to native routines for directory paths, a temp-file creation callback,
 * license sessions and log files. Some routines are bound at load time through DllImport into SPal
 * or ConverterCoreLight. The others are resolved on each call with Platform.GetProcAddress against
 * ConverterLibraryHandle or PdfaLibraryHandle and wrapped as a delegate; when the export is absent
 * they yield NativeError.Fail, or 0 for the session type. The session-unlock, session-type and
 * log-file wrappers branch on CynoLio.Nucleus, taking the resolved route when it is true and the
 * imported one otherwise. The temp-file callback is the only state the class keeps.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Microsoft.Win32;
using DordeRo.Converters.Interop;
using System.Runtime.CompilerServices;
using DordeRo.Plumbing;

namespace DordeRo.Interop
{
    // Platform alone would name the DordeRo.Platform namespace here.
    using Platform = DordeRo.Converters.Interop.Platform;

    internal static class NativeMethods
    {
        /// <summary>
        /// Native code calls this with the path of the file it is about to create and receives the
        /// bool the managed callback returns.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate bool _TempFileIsAboutToBeCreatedDelegate(
            [MarshalAs(UnmanagedType.LPWStr)]string path);
        [DllImport("SPal", EntryPoint = "spal_Directory_GetAppDataDirectory", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _GetAppDataDirectory(
            IntPtr str, int size);

        /// <summary>
        /// A zero-filled 260-character string is copied to unmanaged memory, and native code writes
        /// the path into it. The text up to the first null is then read back. A false native result
        /// gives string.Empty.
        /// </summary>
        public static string GetAppDataDirectory()
        {
            var appData = new string('\0', 260);
            // StringToHGlobalAuto allocates in the platform default character width, and
            // PtrToStringAuto reads with that same width, so native code has to write text of that
            // width.
            var buffer = Marshal.StringToHGlobalAuto(appData);
            if (_GetAppDataDirectory(buffer, 260))
            {
                var appDataPath = Marshal.PtrToStringAuto(buffer);
                // The path is copied into a managed string before the buffer is freed; reversing
                // these two lines would read released memory.
                Marshal.FreeHGlobal(buffer);
                return appDataPath;
            }
            Marshal.FreeHGlobal(buffer);
            return string.Empty;
        }

        [DllImport("SPal", EntryPoint = "spal_Directory_SetAppDataDirectory", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _SetAppDataDirectory(
            [MarshalAs(UnmanagedType.LPWStr)]string path);

        public static bool SetAppDataDirectory(string path)
        {
            return _SetAppDataDirectory(path);
        }

        [DllImport("SPal", EntryPoint = "spal_Directory_GetSolidTempDirectory", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _GetSolidTempDirectory(
            IntPtr str, int size);

        /// <summary>
        /// Same buffer pattern as GetAppDataDirectory with room for 512 characters; returns
        /// string.Empty when the native call reports false.
        /// </summary>
        internal static string GetSolidTempDirectory()
        {
            var path = new string('\0', 512);
            var buffer = Marshal.StringToHGlobalAuto(path);
            if (_GetSolidTempDirectory(buffer, 512))
            {
                var tempDirectoryPath = Marshal.PtrToStringAuto(buffer);
                Marshal.FreeHGlobal(buffer);
                return tempDirectoryPath;
            }
            Marshal.FreeHGlobal(buffer);
            return string.Empty;
        }

        [DllImport("SPal", EntryPoint = "spal_SetTempFileIsAboutToBeCreated", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool _SetTempFileIsAboutToBeCreated(
           _TempFileIsAboutToBeCreatedDelegate callback);

        /// <summary>
        /// Holds the marshaled delegate so the garbage collector cannot reclaim it while native
        /// code keeps its function pointer. Each registration overwrites it, dropping the previous
        /// one.
        /// </summary>
        private static _TempFileIsAboutToBeCreatedDelegate tempFileIsAboutToBeCreatedDelegateHolder = null;
            
        public static bool SetTempFileIsAboutToBeCreated(Func<string, bool> callback)
        {
            tempFileIsAboutToBeCreatedDelegateHolder = new _TempFileIsAboutToBeCreatedDelegate(callback);
            return _SetTempFileIsAboutToBeCreated(tempFileIsAboutToBeCreatedDelegateHolder);
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate NativeError _Lorem(
            [MarshalAs(UnmanagedType.LPStr)]string text,
            int first,
            int second,
            ref int result);

        /// <summary>
        /// Resolves the Lorem export on every call. If it is missing, NativeError.Fail is returned
        /// and result keeps the value the caller passed. text is sent as a narrow LPStr string,
        /// unlike the LPWStr strings used by the other wrappers here.
        /// </summary>
        public static NativeError Lorem(
            string text,
            int first,
            int second,
            ref int result)
        {
            var error = NativeError.Fail;
            var ptr = Platform.GetProcAddress(Platform.ConverterLibraryHandle, "Lorem");
            if (ptr != IntPtr.Zero)
            {
                var method = (_Lorem)Marshal.GetDelegateForFunctionPointer(ptr, typeof(_Lorem));
                error = method(text, first, second, ref result);
            }
            return error;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate NativeError _Ipsum(
            int first,
            int second,
            int third,
            ref IntPtr result);

        /// <summary>
        /// Same resolve-then-call pattern as Lorem; result is a pointer written by native code and
        /// is left unchanged when the export is missing.
        /// </summary>
        public static NativeError Ipsum(
            int first,
            int second,
            int third,
            ref IntPtr result)
        {
            var error = NativeError.Fail;
            var ptr = Platform.GetProcAddress(Platform.ConverterLibraryHandle, "Ipsum");
            if (ptr != IntPtr.Zero)
            {
                var method = (_Ipsum)Marshal.GetDelegateForFunctionPointer(ptr, typeof(_Ipsum));
                error = method(first, second, third, ref result);
            }
            return error;
        }

        /// <summary>
        /// Load-time import used by PdfServerSessionUnlock when CynoLio.Nucleus is false.
        /// </summary>
        [DllImport("SPal", EntryPoint = "PdfServerSessionUnlock", CallingConvention = CallingConvention.Cdecl)]
        public static extern NativeError _PdfServerSessionUnlock(
            [MarshalAs(UnmanagedType.LPWStr)]string email,
            [MarshalAs(UnmanagedType.LPWStr)]string unlockCode,
            [MarshalAs(UnmanagedType.LPWStr)]string orgName,
            [MarshalAs(UnmanagedType.LPWStr)]string userName,
            [MarshalAs(UnmanagedType.LPWStr)]string packageCode);

        public static NativeError PdfServerSessionUnlock(
            string email,
            string unlockCode,
            string orgName,
            string userName,
            string packageCode)
        {
            if (CynoLio.Nucleus)
            {
                return NucleusPdfServerSessionUnlock(email, unlockCode, orgName, userName, packageCode);
            }
            else
            {
                return _PdfServerSessionUnlock(email, unlockCode, orgName, userName, packageCode);
            }
        }

        /// <summary>
        /// Each string goes through the custom marshaler named by the text
        /// DordeRo.Interop.StringMarshaler, so that type is found by its full name at run time and
        /// must keep it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate NativeError _NucleusPdfServerSessionUnlock(
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")]string email,
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")]string unlockCode,
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")]string orgName,
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")]string userName,
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")]string packageCode);

        /// <summary>
        /// Sends the same five strings to two libraries. ConverterCoreServerSessionUnlock in the
        /// converter library goes first, and its error is returned. PdfDbEditorServerSessionUnlock
        /// in the library behind PdfaLibraryHandle goes second, and its error is discarded. If the
        /// first export is missing, the result is NativeError.Fail even when the second call runs.
        /// </summary>
        public static NativeError NucleusPdfServerSessionUnlock(
            string email,
            string unlockCode,
            string orgName,
            string userName,
            string packageCode)
        {
            var error = NativeError.Fail;
            var ptr = Platform.GetProcAddress(Platform.ConverterLibraryHandle, "ConverterCoreServerSessionUnlock");
            if (ptr != IntPtr.Zero)
            {
                var method = (_NucleusPdfServerSessionUnlock)Marshal.GetDelegateForFunctionPointer(ptr, typeof(_NucleusPdfServerSessionUnlock));
                error = method(email, unlockCode, orgName, userName, packageCode);
            }
            ptr = Platform.GetProcAddress(Platform.PdfaLibraryHandle, "PdfDbEditorServerSessionUnlock");
            if (ptr != IntPtr.Zero)
            {
                var method = (_NucleusPdfServerSessionUnlock)Marshal.GetDelegateForFunctionPointer(ptr, typeof(_NucleusPdfServerSessionUnlock));
                method(email, unlockCode, orgName, userName, packageCode);
            }
            return error;
        }

        [DllImport("SPal", EntryPoint = "PdfServerSessionType", CallingConvention = CallingConvention.Cdecl)]
        public static extern int _PdfServerSessionType();

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int _NucleusPdfServerSessionType();

        /// <summary>
        /// Returns 0 when the export is missing; PdfServerSessionType then casts that 0 to
        /// LicenseType, giving default(LicenseType).
        /// </summary>
        public static int NucleusPdfServerSessionType()
        {
            var sessionType = 0;
            var ptr = Platform.GetProcAddress(Platform.ConverterLibraryHandle, "ConverterCoreServerSessionType");
            if (ptr != IntPtr.Zero)
            {
                var method = (_NucleusPdfServerSessionType)Marshal.GetDelegateForFunctionPointer(ptr, typeof(_NucleusPdfServerSessionType));
                sessionType = method();
            }
            return sessionType;
        }

        /// <summary>
        /// The raw int is cast to LicenseType without a range check, so a value matching no member
        /// passes through unchanged.
        /// </summary>
        public static LicenseType PdfServerSessionType()
        {
            if (CynoLio.Nucleus)
            {
                return (LicenseType)NucleusPdfServerSessionType();
            }
            else
            {
                return (LicenseType)_PdfServerSessionType();
            }
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate NativeError _PdfServerSessionClose();

        /// <summary>
        /// There is no imported route here. It looks up PdfServerSessionClose in the converter
        /// library whatever CynoLio.Nucleus is, returning NativeError.Fail if absent.
        /// </summary>
        public static NativeError PdfServerSessionClose()
        {
            var error = NativeError.Fail;
            var ptr = Platform.GetProcAddress(Platform.ConverterLibraryHandle, "PdfServerSessionClose");
            if (ptr != IntPtr.Zero)
            {
                var method = (_PdfServerSessionClose)Marshal.GetDelegateForFunctionPointer(ptr, typeof(_PdfServerSessionClose));
                error = method();
            }
            return error;
        }

        /// <summary>
        /// Load-time import from ConverterCoreLight, taken when CynoLio.Nucleus is false.
        /// </summary>
        [DllImport("ConverterCoreLight", EntryPoint = "PdfConverterSetLogFileName", CallingConvention = CallingConvention.Cdecl)]
        public extern static NativeError _SetLogFilename(
            [MarshalAs(UnmanagedType.LPWStr)]string filePath);

        public static NativeError SetLogFilename(string filePath)
        {
            if (CynoLio.Nucleus)
            {
                return NucleusSetLogFilename(filePath);
            }
            else
            {
                return _SetLogFilename(filePath);
            }
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate NativeError _NucleusSetLogFilename(
            [MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "DordeRo.Interop.StringMarshaler")]string filePath);

        /// <summary>
        /// Looks up the same export name, PdfConverterSetLogFileName, in the converter library and
        /// passes the path through the custom StringMarshaler instead of LPWStr.
        /// </summary>
        public static NativeError NucleusSetLogFilename(string filePath)
        {
            var error = NativeError.Fail;
            var ptr = Platform.GetProcAddress(Platform.ConverterLibraryHandle, "PdfConverterSetLogFileName");
            if (ptr != IntPtr.Zero)
            {
                var method = (_NucleusSetLogFilename)Marshal.GetDelegateForFunctionPointer(ptr, typeof(_NucleusSetLogFilename));
                error = method(filePath);
            }
            return error;
        }

        /// <summary>
        /// Has no Nucleus branch and always binds to ConverterCoreLight.
        /// </summary>
        [DllImport("ConverterCoreLight", EntryPoint = "PdfConverterWriteLogFile", CallingConvention = CallingConvention.Cdecl)]
        public extern static NativeError PdfConverterWriteLogFile(
            [MarshalAs(UnmanagedType.LPWStr)]string filePath);
    }
}
