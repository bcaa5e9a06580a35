/*
 * Exposes the native library's directory, file, path and platform settings functions to managed
 * code as static methods. Each wrapper passes its arguments to one DordeRoNativePINVOKE entry
 * point, then checks the pending-exception flag and rethrows what the native side recorded before
 * it returns the native result. Directory, File and Path mirror the shapes of the System.IO types.
 * Inside this namespace they take precedence over the System.IO types of the same names. Platform
 * keeps the one piece of managed state, the temp-file callback delegate. Its Initialize overloads
 * map a nullable replace flag onto Installer settings before starting it, and they return at once
 * if it is already initialized.
 */
namespace DordeRo.Platform
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.InteropServices;
    using DordeRo.Configuration;
    using DordeRo.Plumbing;

    /// <summary>
    /// Within DordeRo.Platform, an unqualified Directory, File or Path resolves to these classes,
    /// not to System.IO, because members of the enclosing namespace are looked up before the
    /// namespaces imported by the using directives.
    /// </summary>
    public static class Directory
    {
        public static string GetCurrentDirectory()
        {
            // The native call runs first. If it recorded a pending exception, the check right
            // after it throws that exception and the returned value is dropped, so a caller gets
            // either a result or an exception. The wrappers below repeat this order, and the check
            // has to stay directly after its native call.
            string r = DordeRoNativePINVOKE.DordeRo_Platform_Directory_GetCurrentDirectory();
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static bool Exists(string path)
        {
            // The path goes to native code with no managed checks, so a null or empty string
            // reaches the native side as it is.
            bool r = DordeRoNativePINVOKE.DordeRo_Platform_Directory_Exists(path);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static bool CreateDirectory(string path)
        {
            // Success or failure comes back as a native bool rather than as an exception. An
            // exception only arises when the native side left one pending.
            bool r = DordeRoNativePINVOKE.DordeRo_Platform_Directory_CreateDirectory(path);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static bool Delete(string path, bool recursive)
        {
            // Each Delete overload has its own native entry point. This overload passes the
            // recursive flag through unchanged.
            bool r = DordeRoNativePINVOKE.DordeRo_Platform_Directory_Delete__SWIG_0(path, recursive);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static bool Delete(string path)
        {
            // This calls a separate native entry instead of forwarding to the two-argument
            // overload with a fixed flag, so what it does with subfolders is decided natively.
            bool r = DordeRoNativePINVOKE.DordeRo_Platform_Directory_Delete__SWIG_1(path);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static StringsArray GetFiles(string path, bool allDirectories)
        {
            // The native handle is wrapped in a new StringsArray before the pending-exception
            // check runs, so the wrapper object already exists when that check throws.
            StringsArray r = new StringsArray(DordeRoNativePINVOKE.DordeRo_Platform_Directory_GetFiles(path, allDirectories), true);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static StringsArray GetFolders(string path, bool allDirectories)
        {
            StringsArray r = new StringsArray(DordeRoNativePINVOKE.DordeRo_Platform_Directory_GetFolders(path, allDirectories), true);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static StringsArray GetContents(string path, bool allDirectories)
        {
            // Like GetFiles and GetFolders, this passes allDirectories through unchanged and wraps
            // the returned handle in a StringsArray before checking for a pending exception.
            StringsArray r = new StringsArray(DordeRoNativePINVOKE.DordeRo_Platform_Directory_GetContents(path, allDirectories), true);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

    }

    /// <summary>
    /// Write, delete, move and copy report their outcome as a native bool. A caller that needs to
    /// know whether the operation happened must test that value, because only a pending native
    /// exception makes these methods throw.
    /// </summary>
    public static class File
    {

        public static string ReadAllText(string path)
        {
            // The text is returned exactly as the native side produced it. No managed encoding
            // step happens here.
            string r = DordeRoNativePINVOKE.DordeRo_Platform_File_ReadAllText(path);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static bool WriteAllText(string path, string text)
        {
            bool r = DordeRoNativePINVOKE.DordeRo_Platform_File_WriteAllText(path, text);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static bool Exists(string path)
        {
            bool r = DordeRoNativePINVOKE.DordeRo_Platform_File_Exists(path);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static bool Delete(string path)
        {
            bool r = DordeRoNativePINVOKE.DordeRo_Platform_File_Delete(path);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static bool Move(string source, string destination, bool overwrite)
        {
            // The overwrite flag is passed through unchanged. The two-argument Move below uses its
            // own native entry point rather than calling this overload.
            bool r = DordeRoNativePINVOKE.DordeRo_Platform_File_Move__SWIG_0(source, destination, overwrite);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static bool Move(string source, string destination)
        {
            bool r = DordeRoNativePINVOKE.DordeRo_Platform_File_Move__SWIG_1(source, destination);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static bool Copy(string source, string destination, bool overwrite)
        {
            // Copy follows the same pattern as Move: this overload passes overwrite through, and
            // the shorter one has a separate native entry.
            bool r = DordeRoNativePINVOKE.DordeRo_Platform_File_Copy__SWIG_0(source, destination, overwrite);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static bool Copy(string source, string destination)
        {
            bool r = DordeRoNativePINVOKE.DordeRo_Platform_File_Copy__SWIG_1(source, destination);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

    }

    /// <summary>
    /// Every method here returns a string or bool computed natively from the given path. None of
    /// them parses or normalizes anything on the managed side.
    /// </summary>
    public static class Path
    {

        public static string GetDirectoryName(string path)
        {
            string r = DordeRoNativePINVOKE.DordeRo_Platform_Path_GetDirectoryName(path);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static string GetFullPath(string path)
        {
            string r = DordeRoNativePINVOKE.DordeRo_Platform_Path_GetFullPath(path);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static string GetFileName(string path)
        {
            string r = DordeRoNativePINVOKE.DordeRo_Platform_Path_GetFileName(path);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static string GetFileNameWithoutExtension(string path)
        {
            string r = DordeRoNativePINVOKE.DordeRo_Platform_Path_GetFileNameWithoutExtension(path);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static string GetExtension(string path)
        {
            string r = DordeRoNativePINVOKE.DordeRo_Platform_Path_GetExtension(path);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static string ChangeExtension(string path, string newExtension)
        {
            string r = DordeRoNativePINVOKE.DordeRo_Platform_Path_ChangeExtension(path, newExtension);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static string ChangeFileName(string path, string newFileName)
        {
            string r = DordeRoNativePINVOKE.DordeRo_Platform_Path_ChangeFileName(path, newFileName);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static string Combine(string first, string second)
        {
            string r = DordeRoNativePINVOKE.DordeRo_Platform_Path_Combine(first, second);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static string GetExecutablePath()
        {
            // This takes no argument, so the result depends only on the native process state at
            // the time of the call.
            string r = DordeRoNativePINVOKE.DordeRo_Platform_Path_GetExecutablePath();
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static string RemoveBackslash(string path)
        {
            string r = DordeRoNativePINVOKE.DordeRo_Platform_Path_RemoveBackslash(path);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static bool IsRooted(string path)
        {
            bool r = DordeRoNativePINVOKE.DordeRo_Platform_Path_IsRooted(path);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

    }

    /// <summary>
    /// Apart from the callback field, the getters and setters here pass values straight to native
    /// code and keep no managed copy, so each getter reflects whatever the native side currently
    /// holds.
    /// </summary>
    public static class Platform
    {
        /// <summary>
        /// Storing the registered delegate here keeps it reachable until it is replaced. Without
        /// this, the garbage collector could collect a delegate whose function pointer had been
        /// handed to native code.
        /// </summary>
        private static  TempFileIsAboutToBeCreatedCallback   tempFileCallback;

        /// <summary>
        /// Native code calls this with the cdecl convention and passes the file name as a wide
        /// (UTF-16) string. The bool return goes back through the default delegate return
        /// marshaling.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate bool TempFileIsAboutToBeCreatedCallback([MarshalAs(UnmanagedType.LPWStr)] string tempFile);


        public static void SetTempFileIsAboutToBeCreatedCallback(Func<string,bool> callback)
        {
            // The Func is wrapped in a delegate of the marshalable type. Because the stored
            // wrapper targets the Func, keeping the wrapper alive also keeps the Func alive.
            SetTempFileIsAboutToBeCreatedCallback(new TempFileIsAboutToBeCreatedCallback(callback.Invoke));
        }

        public static void SetTempFileIsAboutToBeCreatedCallback(TempFileIsAboutToBeCreatedCallback callback)
        {
            // The field is assigned before native registration, so the delegate is already
            // referenced when native code receives it. If registration then throws, the field
            // still holds the new delegate.
            tempFileCallback = callback;
            SetNativeTempFileIsAboutToBeCreatedCallback(tempFileCallback);
        }

        public static string GetSupportDirectory()
        {
            string r = DordeRoNativePINVOKE.DordeRo_Platform_Platform_GetSupportDirectory();
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static string GetAppDataDirectory()
        {
            string r = DordeRoNativePINVOKE.DordeRo_Platform_Platform_GetAppDataDirectory();
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static void SetAppDataDirectory(string path)
        {
            // The void setters have no return value, so the pending-exception check is their only
            // way to report a failure.
            DordeRoNativePINVOKE.DordeRo_Platform_Platform_SetAppDataDirectory(path);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        public static string GetCMapDirectory()
        {
            string r = DordeRoNativePINVOKE.DordeRo_Platform_Platform_GetCMapDirectory();
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static void SetCMapDirectory(string path)
        {
            DordeRoNativePINVOKE.DordeRo_Platform_Platform_SetCMapDirectory(path);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        public static string GetColorProfileDirectory()
        {
            string r = DordeRoNativePINVOKE.DordeRo_Platform_Platform_GetColorProfileDirectory();
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static void SetColorProfileDirectory(string path)
        {
            DordeRoNativePINVOKE.DordeRo_Platform_Platform_SetColorProfileDirectory(path);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        public static string GetFontDirectory()
        {
            string r = DordeRoNativePINVOKE.DordeRo_Platform_Platform_GetFontDirectory();
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static void SetFontDirectory(string path)
        {
            DordeRoNativePINVOKE.DordeRo_Platform_Platform_SetFontDirectory(path);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        public static string GetFontsDataBaseFile()
        {
            string r = DordeRoNativePINVOKE.DordeRo_Platform_Platform_GetFontsDataBaseFile();
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static void SetFontsDataBaseFile(string path)
        {
            DordeRoNativePINVOKE.DordeRo_Platform_Platform_SetFontsDataBaseFile(path);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        public static string GetTempDirectory()
        {
            // There is no SetTempDirectory beside this getter, so the temp directory can only be
            // read here.
            string r = DordeRoNativePINVOKE.DordeRo_Platform_Platform_GetTempDirectory();
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static string GetFullVersion()
        {
            string r = DordeRoNativePINVOKE.DordeRo_Platform_Platform_GetFullVersion();
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static string GetVersion()
        {
            string r = DordeRoNativePINVOKE.DordeRo_Platform_Platform_GetVersion();
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static string GetBuild()
        {
            string r = DordeRoNativePINVOKE.DordeRo_Platform_Platform_GetBuild();
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        /// <summary>
        /// This is private and is reached only through SetTempFileIsAboutToBeCreatedCallback, which
        /// stores the delegate first. Calling it from anywhere else would skip that step.
        /// </summary>
        private static void SetNativeTempFileIsAboutToBeCreatedCallback(TempFileIsAboutToBeCreatedCallback callback)
        {
            DordeRoNativePINVOKE.DordeRo_Platform_Platform_SetNativeTempFileIsAboutToBeCreatedCallback(callback);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        public static string GetLogFilename()
        {
            string r = DordeRoNativePINVOKE.DordeRo_Platform_Platform_GetLogFilename();
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static void SetLogFilename(string path)
        {
            // Only the name is handed to native code. Later WriteToLog calls write wherever the
            // native side then points.
            DordeRoNativePINVOKE.DordeRo_Platform_Platform_SetLogFilename(path);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        public static void WriteToLog(string content)
        {
            DordeRoNativePINVOKE.DordeRo_Platform_Platform_WriteToLog(content);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }


        public static bool SetWarningLevel(WarningLevelType val)
        {
            // The enum goes to native code as its underlying int. The returned bool tells whether
            // the native side accepted the level.
            bool r = DordeRoNativePINVOKE.DordeRo_Platform_Platform_SetWarningLevel((int)val);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            return r;
        }

        public static WarningLevelType GetWarningLevel()
        {
            int r = DordeRoNativePINVOKE.DordeRo_Platform_Platform_GetWarningLevel();
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
            // The enum cast does not check its value, so an int the native side returns that
            // matches no WarningLevelType member still comes back as that number.
            return (WarningLevelType)r;
        }

        public static void SupportPlatformIndependentPaths(bool value)
        {
            DordeRoNativePINVOKE.DordeRo_Platform_Platform_SupportPlatformIndependentPaths(value);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        public static void SetConfigurationVariable(string strVarName, string strVarValue)
        {
            // The name and value are passed as given, with no managed check of either one.
            DordeRoNativePINVOKE.DordeRo_Platform_Platform_SetConfigurationVariable(strVarName, strVarValue);
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        public static void Terminate()
        {
            DordeRoNativePINVOKE.DordeRo_Platform_Platform_Terminate();
            if (DordeRoNativePINVOKE.SWIGPendingException.Pending) throw DordeRoNativePINVOKE.SWIGPendingException.Retrieve();
        }

        public static void Initialize()
        {
            // Both arguments are null, so the current NativePlatformDirectory is kept and neither
            // ForceUnpack nor UseExistingInstall is set.
            Initialize(null, null);
        }

        public static void Initialize(string path)
        {
            Initialize(path, null);
        }

        /// <summary>
        /// The nullable flag maps onto two Installer settings. Null gives ForceUnpack false and
        /// UseExistingInstall false. True gives ForceUnpack true and UseExistingInstall false.
        /// False gives ForceUnpack false and UseExistingInstall true.
        /// </summary>
        public static void Initialize(string path, bool? replaceExisting)
        {
            // Once the Installer reports itself initialized, later calls return here, so a
            // different path or flag passed afterwards has no effect.
            if (Installer.Initialized) return;

            if (path == null)
            {
                // A null path means the directory already set on the Installer is written back
                // unchanged on the next line.
                path = Installer.NativePlatformDirectory;
            }
            
            Installer.NativePlatformDirectory = path;
            Installer.ForceUnpack = replaceExisting.GetValueOrDefault();
            // The comparison is false for null, so UseExistingInstall becomes true only when the
            // caller passes false explicitly.
            Installer.UseExistingInstall = replaceExisting == false;

            // Installer.Initialize is called only after all three settings have been written, so
            // it starts with the values chosen above.
            Installer.Initialize(null);
        }
    }
}
