/*
 * Loads a native shared library at runtime and resolves exported functions from it as managed
 * delegates. It uses LoadLibraryExA and GetProcAddress on Windows, or dlopen and dlsym on OSX and
 * Linux, according to the CynoLio platform flags. Load returns null when the library cannot be
 * opened, and the reason can then be read through GetLastError. GetFunction builds on
 * GetProcAddress and yields null for a missing symbol. Dispose and the Terminate extension both
 * route through Close, which hands the handle to the platform's free call once.
 */
using System;

using System.Runtime.InteropServices;

namespace DordeRo.Platform
{
    #region Unmanaged Library

    internal class UnmanagedLibrary : IDisposable
    {
        /// <summary>
        /// Zero means not loaded or already closed; Close relies on this to skip a second release.
        /// </summary>
        IntPtr libraryHandle;

        private UnmanagedLibrary()
        {
            libraryHandle = IntPtr.Zero;
        }

        public static UnmanagedLibrary Load(string path)
        {
            var library = new UnmanagedLibrary();

            // Platforms other than Windows, OSX and Linux throw here instead of returning null.
            if (CynoLio.IsWindows)
            {
                library.libraryHandle = Win32.LoadLibrary(path);
            }
            else if (CynoLio.IsOSX || CynoLio.IsLinux)
            {
                library.libraryHandle = MONO.LoadLibrary(path);
            }
            else
            {
                throw new InvalidOperationException("Unsupported platform");
            }

            // Disposing a zero handle does nothing, because Close returns 0 at once. The null
            // result is the only failure signal, and the reason is available from GetLastError
            // afterwards.
            if (library.libraryHandle == IntPtr.Zero)
            {
                library.Dispose();
                return (null);
            }

            return (library);
        }

        public IntPtr GetProcAddress(string procName)
        {
            var procedureHandle = IntPtr.Zero;

            if (CynoLio.IsWindows)
            {
                procedureHandle = Win32.GetSymbolAddress(libraryHandle, procName);
            }
            else if (CynoLio.IsOSX || CynoLio.IsLinux)
            {
                procedureHandle = MONO.GetSymbolAddress(libraryHandle, procName);
            }
            else
            {
                throw new InvalidOperationException("Unsupported platform");
            }

            return (procedureHandle);
        }

        public TDelegate GetFunction<TDelegate>(string procName) where TDelegate : class
        {
            var procedureAddress = GetProcAddress(procName);
            // A missing symbol returns null rather than throwing.
            // Marshal.GetDelegateForFunctionPointer throws if TDelegate is not a delegate type,
            // which the class constraint does not enforce.
            if (procedureAddress != IntPtr.Zero)
            {
                return (Marshal.GetDelegateForFunctionPointer(
                       procedureAddress,
                       typeof(TDelegate)) as TDelegate);
            }
            else
            {
                return (default(TDelegate));
            }
        }

        internal int Close()
        {
            if (libraryHandle == IntPtr.Zero)
            {
                return (0);
            }

            var pointer = libraryHandle;

            // The field is cleared before the native release, so a repeated Close or Dispose
            // returns 0 without freeing the handle twice.
            libraryHandle = IntPtr.Zero;

            // The result is passed through unchanged, so its meaning follows the platform:
            // FreeLibrary returns nonzero on success, while dlclose returns 0 on success.
            if (CynoLio.IsWindows)
            {
                return (Win32.CloseLibrary(pointer));
            }
            else if (CynoLio.IsOSX || CynoLio.IsLinux)
            {
                return (MONO.CloseLibrary(pointer));
            }
            else
            {
                throw new InvalidOperationException("Unsupported platform");
            }
        }

        public void Dispose()
        {
            Close();
        }

        internal static string GetLastError()
        {
            if (CynoLio.IsWindows)
            {
                return (Win32.GetLastError());
            }
            else if (CynoLio.IsOSX || CynoLio.IsLinux)
            {
                return (MONO.GetLastError());
            }
            else
            {
                return ("Unsupported platform");
            }
        }

        private static class Win32
        {
            /// <summary>
            /// With an absolute path, this flag makes LoadLibraryExA search for the library's
            /// dependencies starting in that library's directory.
            /// </summary>
            const uint
                LOAD_WITH_ALTERED_SEARCH_PATH = 0x00000008;

            [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
            extern static IntPtr LoadLibraryExA(string lpFileName, IntPtr hReservedNull, uint dwFlags);

            [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
            extern static IntPtr GetProcAddress([In] IntPtr hModule, [In, MarshalAs(UnmanagedType.LPStr)] string lpProcName);

            [DllImport("kernel32", CharSet = CharSet.Ansi)]
            extern static int FreeLibrary(IntPtr hModule);

            internal static IntPtr LoadLibrary(string path)
            {
                return (LoadLibraryExA(path, IntPtr.Zero, LOAD_WITH_ALTERED_SEARCH_PATH));
            }

            internal static IntPtr GetSymbolAddress(IntPtr libraryHandle, string symbolName)
            {
                return (GetProcAddress(libraryHandle, symbolName));
            }

            internal static int CloseLibrary(IntPtr libraryHandle)
            {
                return (FreeLibrary(libraryHandle));
            }

            internal static string GetLastError()
            {
                // Reads the error code captured by imports declared with SetLastError = true, here
                // LoadLibraryExA and GetProcAddress, and turns it into the system message text.
                return (new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error()).Message);
            }
        }

        private static class MONO
        {
            /// <summary>
            /// RTLD_NOW resolves every undefined symbol when the library opens, so unresolved
            /// dependencies make dlopen fail during Load.
            /// </summary>
            const int RTLD_NOW = 2;

            /// <summary>
            /// The __Internal name makes the runtime look these functions up in the running process
            /// itself rather than in a named library.
            /// </summary>
            [DllImport("__Internal", EntryPoint = "dlopen")]
            extern static IntPtr dlopen([In, MarshalAs(UnmanagedType.LPStr)] string file, int mode);

            [DllImport("__Internal", EntryPoint = "dlerror")]
            extern static IntPtr dlerror();

            [DllImport("__Internal", EntryPoint = "dlsym")]
            extern static IntPtr dlsym([In]IntPtr handle,
                    [In, MarshalAs(UnmanagedType.LPStr)] string name);

            [DllImport("__Internal", EntryPoint = "dlclose")]
            extern static int dlclose(IntPtr handle);

            /// <summary>
            /// Holds the dlerror text captured right after the last dlopen or dlsym, because
            /// dlerror clears its message once it has been read.
            /// </summary>
            static string lastError;

            internal static IntPtr LoadLibrary(string path)
            {
                lastError = null;  // reset error

                var libraryHandle = dlopen(path, RTLD_NOW);

                // Read immediately after the call, before another dl call can replace or clear the
                // message.
                lastError = GetLastError();

                return (libraryHandle);
            }

            internal static IntPtr GetSymbolAddress(IntPtr libraryHandle, string symbolName)
            {
                lastError = null;  // reset error

                var symbolAddress = dlsym(libraryHandle, symbolName);

                lastError = GetLastError();

                return (symbolAddress);
            }

            internal static int CloseLibrary(IntPtr libraryHandle)
            {
                return (dlclose(libraryHandle));
            }

            internal static string GetLastError()
            {
                var pointer = dlerror();
                // Example: dlopen fails and dlerror yields message M, which LoadLibrary caches. A
                // later GetLastError finds dlerror empty, returns M and clears the cache. A
                // further call, with both empty, returns Unknown error.
                if (pointer == IntPtr.Zero && lastError != null)
                {
                    var message = lastError;

                    lastError = null;

                    return (message);
                }

                if (pointer != IntPtr.Zero)
                {
                    return (Marshal.PtrToStringAnsi(pointer));
                }
                else
                {
                    return ("Unknown error");
                }
            }
        }
    }
    
    #endregion

    #region Extensions

    static class UnmanagedLibraryHelper
    {
        internal static int Terminate(this UnmanagedLibrary library)
        {
            // A null library counts as already closed and returns 0, so the result of a failed
            // Load can be terminated without a check.
            if (library == null)
            {
                return (0);
            }

            return (library.Close());
        }
    }
    
    #endregion
}
