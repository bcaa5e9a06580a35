/*
 * Loads native libraries and looks up or releases their exports on Windows, macOS and other Unix
 * systems, calling kernel32 or libc. GetProcAddress and FreeLibrary check CynoLio's platform flags
 * on every call. Loading goes through separate per-platform methods that callers pick themselves.
 * Library handles live in static properties that start at IntPtr.Zero. SafeNativeMethods reads
 * them to find exports, so they must be set before any wrapper runs.
 */
using System;
using System.Runtime.InteropServices;
using DordeRo.Interop;

namespace DordeRo.Converters.Interop
{
    internal static class Platform
    {
        #region Windows Specific

        // https://docs.microsoft.com/en-us/windows/win32/api/libloaderapi/nf-libloaderapi-loadlibraryexa?redirectedfrom=MSDN#remarks
        [Flags]
        internal enum LoadLibraryFlags : uint
        {
            /// <summary>
            /// [Flags] lets the values combine bitwise. For example, DONT_RESOLVE_DLL_REFERENCES |
            /// LOAD_WITH_ALTERED_SEARCH_PATH gives 0x9 as the dwFlags of LoadLibraryExA.
            /// </summary>
            DONT_RESOLVE_DLL_REFERENCES = 0x00000001,
            LOAD_IGNORE_CODE_AUTHZ_LEVEL = 0x00000010,
            LOAD_LIBRARY_AS_DATAFILE = 0x00000002,
            LOAD_LIBRARY_AS_DATAFILE_EXCLUSIVE = 0x00000040,
            LOAD_LIBRARY_AS_IMAGE_RESOURCE = 0x00000020,
            LOAD_WITH_ALTERED_SEARCH_PATH = 0x00000008
        }

        /// <summary>
        /// SetLastError = true lets a caller read the Windows error with Marshal.GetLastWin32Error
        /// when the returned handle is IntPtr.Zero. The A entry point and LPStr convert the path to
        /// the ANSI code page, so characters outside that code page cannot be sent.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "LoadLibraryExA", SetLastError = true, CharSet = CharSet.Ansi)]
        internal static extern IntPtr LoadLibraryExA([MarshalAs(UnmanagedType.LPStr)] string lpFileName, IntPtr hReservedNull, LoadLibraryFlags dwFlags);

        #endregion

        #region Posix Specific

        // https://man7.org/linux/man-pages/man3/dlopen.3.html
        [DllImport("libc", EntryPoint = "dlopen", CharSet = CharSet.Ansi)]
        private static extern IntPtr dlopen([MarshalAs(UnmanagedType.LPStr)] string lpLibFunckName, int openmode);

        // https://man7.org/linux/man-pages/man3/dlopen.3.html
        public static IntPtr LoadLibraryLINUX(string lpLibFunckName)
        {
            // dlopen returns IntPtr.Zero when the library cannot be opened. The reason can then be
            // read through dlerror, which DllLastErrorOSX wraps.
            return dlopen(lpLibFunckName, 2);
        }

        #endregion

        #region Darwin Specific

        // https://developer.apple.com/library/archive/documentation/System/Conceptual/ManPages_iPhoneOS/man3/dlopen.3.html#//apple_ref/doc/man/3/dlopen
        public static IntPtr LoadLibraryOSX(string lpLibFunckName)
        {
            // The mode is passed straight through to dlopen. LoadLibraryLINUX passes the same
            // mode for Linux loads.
            return dlopen(lpLibFunckName, 2);
        }

        // https://developer.apple.com/library/archive/documentation/System/Conceptual/ManPages_iPhoneOS/man3/dlopen.3.html#//apple_ref/doc/man/3/dlopen
        [DllImport("libc", EntryPoint = "dlerror", CharSet = CharSet.Auto, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr dlerror();

        /// <summary>
        /// dlerror reports the latest dl* failure and clears it. A second call with no new failure
        /// gives a null pointer, and this method then returns "Unknown error", so read it right
        /// after the failing call.
        /// </summary>
        internal static String DllLastErrorOSX()
        {
            IntPtr strptr = dlerror();

            if (strptr != IntPtr.Zero)
            {
                return Marshal.PtrToStringAnsi(strptr);
            }
            else
            {
                return "Unknown error";
            }
        }

        #endregion

        /// <summary>
        /// Windows uses GetProcAddress and everything else uses dlsym. OSX is tested before Unix,
        /// so a platform reporting both takes the OSX import, which binds to the same dlsym. A
        /// missing symbol yields IntPtr.Zero, while an unrecognized platform throws.
        /// </summary>
        public static IntPtr GetProcAddress(IntPtr hModule, string lpLibFunckName)
        {
            if (CynoLio.IsWindows)
            {
                return GetProcAddressMSW(hModule, lpLibFunckName);
            }
            else if (CynoLio.IsOSX)
            {
                return GetProcAddressOSX(hModule, lpLibFunckName);
            }
            else if (CynoLio.IsUnix)
            {
                return GetProcAddressLINUX(hModule, lpLibFunckName);
            }

            throw new InvalidOperationException("Undefined platform");
        }

        /// <summary>
        /// The int result means different things per platform: Windows FreeLibrary returns nonzero
        /// on success, while dlclose returns 0 on success. Freeing does not reset the stored handle
        /// properties.
        /// </summary>
        public static int FreeLibrary(IntPtr hModule)
        {
            if (CynoLio.IsWindows)
            {
                return FreeLibraryMSW(hModule);
            }
            else if (CynoLio.IsOSX)
            {
                return FreeLibraryOSX(hModule);
            }
            else if (CynoLio.IsUnix)
            {
                return FreeLibraryLINUX(hModule);
            }
            throw new InvalidOperationException("Undefined platform");
        }

        /// <summary>
        /// CharSet.Auto is overridden for the name, which is forced to LPStr, because export names
        /// are looked up as narrow strings.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern IntPtr
            GetProcAddressMSW([In] IntPtr hModule,
                              [In][MarshalAs(UnmanagedType.LPStr)] string lpLibFunckName);


        [DllImport("libc", EntryPoint = "dlsym", CharSet = CharSet.Ansi)]
        private static extern IntPtr
            GetProcAddressOSX([In] IntPtr hModule,
                              [In][MarshalAs(UnmanagedType.LPStr)] string lpLibFunckName);

        [DllImport("libc", EntryPoint = "dlsym", CharSet = CharSet.Ansi)]
        private static extern IntPtr
            GetProcAddressLINUX([In] IntPtr hModule,
                                [In][MarshalAs(UnmanagedType.LPStr)] string lpLibFunckName);

        [DllImport("kernel32", EntryPoint = "FreeLibrary", CharSet = CharSet.Ansi)]
        private static extern int FreeLibraryMSW(IntPtr hModule);

        [DllImport("libc", EntryPoint = "dlclose", CharSet = CharSet.Ansi)]
        private static extern int FreeLibraryOSX(IntPtr hModule);

        [DllImport("libc", EntryPoint = "dlclose", CharSet = CharSet.Ansi)]
        private static extern int FreeLibraryLINUX(IntPtr hModule);
        
        /// <summary>
        /// These properties hold handles assigned by whatever code loads each library. Assigning a
        /// new value neither frees nor checks the previous handle.
        /// </summary>
        public static IntPtr ConverterLibraryHandle
        {
            set { converterLibraryHandle = value; }
            get { return converterLibraryHandle; }
        }
        public static IntPtr SolidCoreLibraryHandle
        {
            set { solidcoreLibraryHandle = value; }
            get { return solidcoreLibraryHandle; }
        }
        public static IntPtr CreatorLibraryHandle
        {
            set { creatorLibraryHandle = value; }
            get { return creatorLibraryHandle; }
        }
        public static IntPtr PdfaLibraryHandle
        {
            set { pdfaLibraryHandle = value; }
            get { return pdfaLibraryHandle; }
        }
        public static IntPtr SecureLibraryHandle
        {
            set { secureLibraryHandle = value; }
            get { return secureLibraryHandle; }
        }
        public static IntPtr DordeRoNativeHandle
        {
            set { dordeRoNativeHandle = value; }
            get { return dordeRoNativeHandle; }
        }
        public static IntPtr OcrLibraryHandle
        {
            set { ocrLibraryHandle = value; }
            get { return ocrLibraryHandle; }
        }

        /// <summary>
        /// Every handle starts at IntPtr.Zero and is process-wide static state shared by all
        /// callers.
        /// </summary>
        private static IntPtr converterLibraryHandle = IntPtr.Zero;
        private static IntPtr solidcoreLibraryHandle = IntPtr.Zero;
        private static IntPtr creatorLibraryHandle = IntPtr.Zero;
        private static IntPtr pdfaLibraryHandle = IntPtr.Zero;
        private static IntPtr secureLibraryHandle = IntPtr.Zero;
        private static IntPtr dordeRoNativeHandle = IntPtr.Zero;
        private static IntPtr ocrLibraryHandle = IntPtr.Zero;
    }
}
