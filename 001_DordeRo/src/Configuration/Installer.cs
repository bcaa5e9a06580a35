/*
 * Finds, unpacks and loads the native libraries behind the managed assembly, and releases them at
 * shutdown. Initialize locks on the Installer type and calls InitializeNativePlatform, which first
 * runs UnpackOnDemand. When the commonfiles resource is non-empty and FrameworkNeedsUnpacking
 * finds the folder stale, an Extractor wipes the folder under a cross-process lock, decompresses
 * the platform archive and writes a hash file for later comparisons. Libraries then load through
 * LoadNativeLibrary with the working directory pointed at the platform folder, and their handles
 * are kept in static properties. A finalizable Destructor instance later calls
 * TerminateNativePlatform to free them.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using DordeRo;
using DordeRo.Plumbing;
using DordeRo.Platform;
using File = System.IO.File;
using Path = System.IO.Path;
using Directory = System.IO.Directory;
using DordeRo.Interop;

namespace DordeRo.Configuration
{
    /// <summary>
    /// Installer is responsible for unpacking, registering and deploying the native platform correctly at runtime.
    /// This is also the event source for the <see cref="Installer.Progress"/> event.
    /// </summary>
	public class Installer
	{
		/// <summary>
		/// Set to true only at the end of Initialize, after the native platform is loaded. It is
		/// read outside the lock as the fast path of the double-checked pattern.
		/// </summary>
		public static bool Initialized;
		/// <summary>
		/// Cached detected platform. Unknown, the zero default, means not yet detected, and the
		/// NativePlatform getter fills it in on first read.
		/// </summary>
		private static NativePlatform nativePlatform;
		/// <summary>
		/// When true, FrameworkNeedsUnpacking reports that unpacking is needed even if the native
		/// files and hash already match.
		/// </summary>
		private static bool forceUnpack;
		/// <summary>
		/// Cached platform folder, stored without a trailing separator when set through the setter.
		/// A null or empty value makes the getter compute it again.
		/// </summary>
		private static string nativeDirectory;
		/// <summary>
		/// True once InitializeNativePlatform has loaded every required library, so later calls
		/// return early. Extractor.Dispose resets it to false. While it is set,
		/// FrameworkNeedsUnpacking returns false so that loaded files are not overwritten.
		/// </summary>
		private static bool _NativeLoaded;
		/// <summary>
		/// Holds the single Destructor so it stays reachable for as long as this static field
		/// lives; its finalizer is what triggers TerminateNativePlatform.
		/// </summary>
		private static Destructor StaticDestructor;

        /// <summary>
        /// Idempotent entry point. The first caller loads the native platform and, on Windows
        /// without UseExistingInstall, runs the build check; later callers see Initialized and
        /// return at once. The ticker is passed on to InitializeNativePlatform, which substitutes a
        /// fresh one for null.
        /// </summary>
        public static void Initialize(ProgressTicker ticker = null)
        {
            if (!Initialized)
            {
                // This is the same lock that InitializeNativePlatform and InitializeNativeFilters
                // take. C# locks are re-entrant, so the nested lock taken by
                // InitializeNativePlatform on the same thread does not block.
                lock (typeof(Installer))
                {
                    if (!Initialized)
                    {
                        // Loading comes before the build test and the License.intFreeOk call, so
                        // both run with the native libraries already in memory.
                        InitializeNativePlatform(ticker);

                        if (CynoLio.IsWindows)
                        {
                            // int.Parse throws FormatException if CynoLio.Build is not a plain
                            // integer, which aborts initialization with Initialized still false.
                            int nativeBuild = int.Parse(CynoLio.Build);
                            // With UseExistingInstall set, the files already present are used as
                            // they are, so the build comparison is skipped.
                            if (!UseExistingInstall)
                            {
                                VerifyVersions.Test(nativeBuild);
                            }
                        }

                        License.intFreeOk();

                        // Set last, so a throw anywhere above leaves it false and the next call
                        // retries the whole sequence.
                        Initialized = true;
                    }
                }
            }
        }

        /// <summary>
        /// Lazy detection: the first read while the field is Unknown calls GetNativePlatform and
        /// caches the result. The setter overrides the cached value, and setting Unknown makes the
        /// next read detect again.
        /// </summary>
        public static NativePlatform NativePlatform
        {
            get
            {
                if (nativePlatform == NativePlatform.Unknown)
                {
                    nativePlatform = GetNativePlatform();
                }

                return nativePlatform;
            }

            set { nativePlatform = value; }
        }

        /// <summary>
        /// Read by FrameworkNeedsUnpacking. To affect automatic unpacking it must be set before
        /// InitializeNativePlatform runs, because unpacking only happens there while _NativeLoaded
        /// is false.
        /// </summary>
        public static bool ForceUnpack { get { return forceUnpack; } set { forceUnpack = value; } }
        /// <summary>
        /// When true, Initialize skips VerifyVersions.Test, and FrameworkNeedsUnpacking returns
        /// false once the main native library exists, leaving the installed files untouched.
        /// </summary>
        internal static bool UseExistingInstall { get; set; }

       
        /// <summary>
        /// Chooses the platform from pointer size and the CynoLio OS flags. On 64-bit the result
        /// starts as Win64, and the Unix flags override it to OSX, LinuxARM (Linux and ARM both
        /// set) or Linux64. Any 64-bit process without the Unix flag keeps Win64. On 32-bit,
        /// Windows gives Win32, Unix gives OSX or Linux32, and anything else stays Unknown.
        /// </summary>
        public static NativePlatform GetNativePlatform()
        {
            NativePlatform np = NativePlatform.Unknown;

            if (IntPtr.Size == 8)
            {
                np = NativePlatform.Win64;
                if (CynoLio.IsUnix)
                {
                    if (CynoLio.IsOSX)
                    {
                        np = NativePlatform.OSX;
                    }
                    else if (CynoLio.IsLinux && CynoLio.IsARM)
                    {
                        np = NativePlatform.LinuxARM;
                    }
                    else
                    {
                        np = NativePlatform.Linux64;
                    }
                }
            }
            else //IntPtr.Size == 4
            {
                if (CynoLio.IsWindows)
                {
                    np = NativePlatform.Win32;
                }
                else if (CynoLio.IsUnix)
                {
                    if (CynoLio.IsOSX)
                    {
                        np = NativePlatform.OSX;
                    }
                    else
                    {
                        np = NativePlatform.Linux32;
                    }
                }
            }

            return np;
        }

        /// <summary>
        /// Public variant of extraction. The ticker arrives as object and is cast to
        /// ProgressTicker, so any other type throws InvalidCastException. After the Extractor
        /// finishes and is disposed, a crc file holding the executing assembly's full name is
        /// written next to the extracted files.
        /// </summary>
        public static void ExtractNativePlatform(string directory, NativePlatform np, object ticker)
        {
            // Disposing the Extractor clears Installer._NativeLoaded and, if extraction did not
            // finish, deletes the target directory.
            using (Extractor extractor = new Extractor())
            {
                extractor.ExtractPlatform(directory, np, (ProgressTicker)ticker);
            }

            // store DordeRo.dll version info in DordeRo.crc file
            string crcFile = directory + "DordeRo.crc";

            // The crc path is built by plain concatenation, so directory must end with a separator
            // for the file to land inside the folder.
            if (File.Exists(crcFile))
            {
                File.SetAttributes(crcFile, System.IO.FileAttributes.Normal); // save us from permission denied error
                File.Delete(crcFile);
            }
            // The assembly full name carries its version, culture and public key token, so any
            // version change alters the file content.
            string crcData = Assembly.GetExecutingAssembly().FullName.ToString();
            File.WriteAllText(crcFile, crcData);

        }

        /// <summary>
        /// Maps each known platform to its short subfolder name, which is used as the last folder
        /// of the Windows unpack path. Unknown, or any value not listed, throws
        /// InvalidOperationException, so the initial W32 is never returned for those.
        /// </summary>
        public static string GetNativePlatformFolder(NativePlatform np)
        {
            string npFolder = "W32";

            switch (np)
            {
                case NativePlatform.Win32:
                    npFolder = "W32";
                    break;
                case NativePlatform.Win64:
                    npFolder = "W64";
                    break;
                case NativePlatform.Linux32:
                    npFolder = "L32";
                    break;
                case NativePlatform.Linux64:
                    npFolder = "L64";
                    break;
                case NativePlatform.LinuxARM:
                    npFolder = "LARM";
                    break;
                case NativePlatform.OSX:
                    npFolder = "OSX";
                    break;
                default:
                    throw new InvalidOperationException();
            }
            return npFolder;
        }

        /// <summary>
        /// Decides where the native files live. If the commonfiles resource exists with a non-zero
        /// length, the files are embedded and unpack to a per-user folder, which is created here if
        /// missing. Otherwise the folder holding the executing assembly is used as is. Each call
        /// reopens the resource, and NativePlatformDirectory caches the result.
        /// </summary>
        public static string GetNativePlatformDirectory(NativePlatform np)
        {
            // Check if platform dll's are embedded or not by looking for embedded resources
            bool platformDllsEmbedded = false;
            foreach(var manifestResourceName in Assembly.GetExecutingAssembly().GetManifestResourceNames())
            {
                // Contains matches any resource name holding this text, but the stream is then
                // fetched by the exact name. A zero-length resource counts as not embedded.
                if(manifestResourceName.Contains("DordeRo.commonfiles.compressed"))
                {
                    Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("DordeRo.commonfiles.compressed");
                    int dummyFileLength = Convert.ToInt32(s.Length); // = 0
                    s.Close();

                    if(dummyFileLength > 0)
                    {
                        platformDllsEmbedded = true;
                    }
                }
            }

            string directory = string.Empty;
            // The folder layout depends on the platform. Only Windows adds the version and bitness
            // subfolders. On OSX and Linux one folder is shared by every version, so
            // FrameworkNeedsUnpacking must catch a version change through the hash.
            if (platformDllsEmbedded)
            {
                // unpack to an application folder
                if (np == NativePlatform.Win32 ||
                    np == NativePlatform.Win64)
                {
                    directory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    directory = Path.Combine(directory, "BelsaTra");
                    directory = Path.Combine(directory, "DordeRo");
                    directory = Path.Combine(directory, "Bin");
                    directory = Path.Combine(directory, GetNativeVersionFolder());
                    directory = Path.Combine(directory, GetNativePlatformFolder(np));
                }
                else if (np == NativePlatform.OSX)
                {
                    // On OSX the folder sits under a lib folder in the Personal special folder,
                    // with no version part.
                    directory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    directory = Path.Combine(directory,"lib");
                    directory = Path.Combine(directory, "BelsaTra");
                    directory = Path.Combine(directory, "DordeRo");
                }
                else if (np == NativePlatform.Linux64 || np == NativePlatform.LinuxARM || np == NativePlatform.Linux32)
                {
                    directory = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    directory = Path.Combine(directory, "BelsaTra");
                    directory = Path.Combine(directory, "DordeRo");
                }

                // Reached only for embedded files. With an unmatched platform such as Unknown the
                // directory is still empty here, and CreateDirectory throws ArgumentException for
                // an empty path.
                Directory.CreateDirectory(directory);
            }
            else
            {
                // platform dlls are in the same folder as DordeRo.dll
                directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }

            return directory;
        }

        public static string GetNativeVersionFolder()
        {
            AssemblyName name = (Assembly.GetExecutingAssembly()).GetName();
            return string.Format("{0}_{1}_{2}_{3}",
                name.Version.Major,
                name.Version.Minor,
                name.Version.Build,
                name.Version.Revision);
        }

        /// <summary>
        /// The getter computes the folder from the current NativePlatform on first use and caches
        /// it. The setter stores the caller's folder, strips one trailing separator (for example
        /// /opt/x/ becomes /opt/x) and creates the folder. Assigning null or empty clears the cache
        /// so the next read recomputes it.
        /// </summary>
        public static string NativePlatformDirectory
        {
            get
            {
                if (string.IsNullOrEmpty(nativeDirectory))
                {
                    nativeDirectory = GetNativePlatformDirectory(NativePlatform);
                }
                return nativeDirectory;
            }
            set
            {
                nativeDirectory = value;

                // trim off the trailing path separator if it is there
                if (!string.IsNullOrEmpty(nativeDirectory))
                {
                    if (nativeDirectory.EndsWith(
                        Path.DirectorySeparatorChar.ToString()))
                    {
                        nativeDirectory = nativeDirectory.Substring(0, nativeDirectory.Length - 1);
                    }
                    Directory.CreateDirectory(nativeDirectory);
                }
            }
        }

        /// <summary>
        /// Lists the platforms whose archive resource is present and non-empty, in resource-name
        /// order. Each name is tested against all six substrings. The 64-bit Windows name does not
        /// contain the 32-bit one, because in the 32-bit text the dot follows nativewindows
        /// directly. The result wraps a fresh list and is read-only.
        /// </summary>
        public static ReadOnlyCollection<NativePlatform> GetIncludedNativePlatforms()
        {
            List<NativePlatform> nativePlatforms = new List<NativePlatform>();
            string[] reNames = Assembly.GetExecutingAssembly().GetManifestResourceNames();
            foreach (string reName in reNames)
            {
                if (reName.Contains("DordeRo.nativewindows.compressed"))
                {
                    if (Assembly.GetExecutingAssembly().GetManifestResourceStream("DordeRo.nativewindows.compressed").Length > 0)
                    {
                        nativePlatforms.Add(NativePlatform.Win32);
                    }
                }

                if (reName.Contains("DordeRo.nativewindows64.compressed"))
                {
                    if (Assembly.GetExecutingAssembly().GetManifestResourceStream("DordeRo.nativewindows64.compressed").Length > 0)
                    {
                        nativePlatforms.Add(NativePlatform.Win64);
                    }
                }

                if (reName.Contains("DordeRo.nativelinux.compressed"))
                {
                    if (Assembly.GetExecutingAssembly().GetManifestResourceStream("DordeRo.nativelinux.compressed").Length > 0)
                    {
                        nativePlatforms.Add(NativePlatform.Linux32);
                    }
                }

                if (reName.Contains("DordeRo.nativelinux64.compressed"))
                {
                    if (Assembly.GetExecutingAssembly().GetManifestResourceStream("DordeRo.nativelinux64.compressed").Length > 0)
                    {
                        nativePlatforms.Add(NativePlatform.Linux64);
                    }
                }

                if (reName.Contains("DordeRo.nativelinuxarm.compressed"))
                {
                    if (Assembly.GetExecutingAssembly().GetManifestResourceStream("DordeRo.nativelinuxarm.compressed").Length > 0)
                    {
                        nativePlatforms.Add(NativePlatform.LinuxARM);
                    }
                }

                if (reName.Contains("DordeRo.nativeosxuniversal.compressed"))
                {
                    if (Assembly.GetExecutingAssembly().GetManifestResourceStream("DordeRo.nativeosxuniversal.compressed").Length > 0)
                    {
                        nativePlatforms.Add(NativePlatform.OSX);
                    }
                }
            }

            return new ReadOnlyCollection<NativePlatform>(nativePlatforms);
        }

        /// <summary>
        /// Returns without touching the disk when the files are not embedded. Otherwise the
        /// staleness check and extraction run inside a cross-process lock, so two processes
        /// starting together do not unpack into the same folder at once; the second one re-checks
        /// after the first releases the lock.
        /// </summary>
        private static void UnpackOnDemand(ProgressTicker ticker)
        {
            // Check if platform dll's are embedded or not by looking for embedded resources
            bool platformDllsEmbedded = false;
            foreach (var manifestResourceName in Assembly.GetExecutingAssembly().GetManifestResourceNames())
            {
                if(manifestResourceName.Contains("DordeRo.commonfiles.compressed"))
                {
                    Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("DordeRo.commonfiles.compressed");
                    int dummyFileLength = Convert.ToInt32(s.Length); // = 0
                    s.Close();

                    if(dummyFileLength > 0)
                    {
                        platformDllsEmbedded = true;
                    }
                }
            }

            if (!platformDllsEmbedded)
            {
                // no unpacking is needed
                return;
            }
            using (CrossProcessLockFactory.CreateCrossProcessLock())
            {
                if (FrameworkNeedsUnpacking())
                {
                    using (Extractor extractor = new Extractor())
                    {
                        extractor.ExtractPlatform(NativePlatformDirectory, NativePlatform, ticker);
                    }
                }
            }
        }

        /// <summary>
        /// The parameterless form checks the cached NativePlatformDirectory.
        /// </summary>
        public static bool FrameworkNeedsUnpacking()
        {
            if (_NativeLoaded)
            {
                // We cannot check whether the framework DLLs require unpacking over the top of themselves after they have been loaded, since that will
                // result in a file exists exception during the unpacking.  In that case return false because DLLs don't need to be unpacked if they have already
                // been loaded (which is the circumstance under which the _NativeLoaded flag will be true)
                //
                return false;
            }

            return FrameworkNeedsUnpacking(NativePlatformDirectory);
        }

        /// <summary>
        /// Checks for the main native library under its platform-specific name and layout:
        /// DordeRoNative.dll on Windows, the binary inside Frameworks/DordeRoNative.framework on
        /// OSX, and libDordeRoNative.so otherwise. Its absence alone makes FrameworkNeedsUnpacking
        /// return true.
        /// </summary>
        private static bool DordeRoNativeDllExists(string directory)
        {
            bool isPresent = false;
            if (CynoLio.IsWindows)
            {
                // Check if native dll specific to platform exists in directory
                isPresent = File.Exists(Path.Combine(directory, "DordeRoNative.dll"));
            }
            else if (CynoLio.IsOSX)
            {
                isPresent = File.Exists(Path.Combine(Path.Combine(directory,"Frameworks","DordeRoNative.framework"), "DordeRoNative"));
            }
            else //linux
            {
                isPresent = File.Exists(Path.Combine(directory, "libDordeRoNative.so"));
            }

          return isPresent;
        }

        /// <summary>
        /// Unpacking is required if a new DordeRo DLL is deployed or the bitness on the IIS Server has been changed from 64 Bits to 32 Bits
        /// </summary>
        public static bool FrameworkNeedsUnpacking(string dllDir)
        {

            // if the dlls are not on the path
            // (in the case of a custom path, the dlls will not be on the
            // system path)
            if (ForceUnpack || !DordeRoNativeDllExists(dllDir))
            {
                // The checks run in a fixed order: forced unpack or missing library, then the
                // user-installed opt-out, then the Windows file version, then the hash file. The
                // first decisive check returns.
                return true;
            }

            if (UseExistingInstall)
            {
                // Nucleus installed by user, nothing is required.
                return false;
            }

            // only check the file version info on Windows
            if (CynoLio.IsWindows)
            {
                // check if the dlls match the framework dll (are the latest)
                FileVersionInfo dllVersion = FileVersionInfo.
                    GetVersionInfo(Path.Combine(dllDir, "DordeRoNative.dll"));

                // Only major and minor are compared. A file at 4.2 with the assembly at 4.3 forces
                // unpacking, while 4.2.1 against 4.2.9 passes on to the hash check.
                AssemblyName curName = (Assembly.GetExecutingAssembly()).GetName();

                int dllVersionMajor = dllVersion.FileMajorPart;
                int dllVersionMinor = dllVersion.FileMinorPart;
                if (dllVersionMajor != curName.Version.Major ||
                    dllVersionMinor != curName.Version.Minor)
                {
                    // the dlls don't match, needs to be unpacked
                    return true;
                }
            }

            // The same name serves as the embedded resource name and as the file name that
            // Extractor.ExtractPlatform writes after unpacking, so a freshly unpacked folder
            // compares equal.
            const string hashFile = "DordeRo.native.hash";
            const string resrouceName = hashFile;

            string dllPathHash = Path.Combine(dllDir, hashFile);
            if (!File.Exists(dllPathHash))
            {
                // hash file does not exist, needs to be unpacked
                return true;
            }
            // Any failure here, such as a missing resource making hashData null, is swallowed and
            // falls through to returning false, so an unreadable hash does not trigger unpacking.
            try
            {
                Stream hashData = Assembly.GetExecutingAssembly().GetManifestResourceStream(resrouceName);
                byte[] data = new byte[hashData.Length];
                hashData.Read(data, 0, (int)hashData.Length);
                hashData.Close();

                // The resource bytes are decoded as ASCII and the file is read as text. Any
                // difference, including whitespace, means the embedded archive changed and
                // unpacking is due.
                string newHash = Encoding.ASCII.GetString(data);
                string existingHash = File.ReadAllText(dllPathHash);

                return newHash != existingHash;
            }
            catch
            {
            }

            // all tests pass, return false - dlls don't need to be unpacked
            return false;
        }

        /// <summary>
        /// Framework is loaded only by EnsureFrameworkDllIsLoaded; the other handles are set by
        /// InitializeNativePlatform. TerminateNativePlatform releases all of them, and optional
        /// ones stay null when their file is absent.
        /// </summary>
        internal static UnmanagedLibrary Framework
        {
            get;
            set;
        }

        internal static UnmanagedLibrary ConverterCoreLight
        {
            get;
            set;
        }

        internal static UnmanagedLibrary SolidCore
        {
            get;
            set;
        }

        internal static UnmanagedLibrary PdfDbEditor
        {
            get;
            set;
        }

        internal static UnmanagedLibrary SecurePdfSDK
        {
            get;
            set;
        }

        internal static UnmanagedLibrary DordeRoNative
        {
            get;
            set;
        }

        internal static UnmanagedLibrary SolidOCR
        {
            get;
            set;
        }

        /// <summary>
        /// Makes sure Initialize has run, then loads Framework.dll from the platform folder once.
        /// Repeat calls reuse the stored handle.
        /// </summary>
        internal static void EnsureFrameworkDllIsLoaded()
        {
            // done here because constructor isn't called for static data
            if (!Initialized)
            {
                Initialize();
            }
            if (Framework == null)
            {
                Framework = LoadNativeLibrary(NativePlatformDirectory, "Framework.dll");
            }
        }

        /// <summary>
        /// Loads one library by its combined path. With onlyLoadIfPresent, an absent file yields
        /// null instead of an error; otherwise a failed load throws CriticalFrameworkError and
        /// never returns null. On Windows, error 193 with the file present gets a message naming
        /// the process bitness; for example, 4-byte pointers give 32-bit.
        /// </summary>
        private static UnmanagedLibrary LoadNativeLibrary(string libraryPath, string libraryName, bool onlyLoadIfPresent = false)
        {
            string path = Path.Combine(libraryPath, libraryName);
            if (onlyLoadIfPresent && !File.Exists(path))
            {
                return null;
            }

            UnmanagedLibrary nativeLibrary = UnmanagedLibrary.Load(path);
            if (nativeLibrary == null)
            {
                if (CynoLio.IsWindows)
                {
                    // The last Win32 error is read right after the failed load, before other calls
                    // can overwrite it.
                    int errorCode = Marshal.GetLastWin32Error();
                    if (errorCode == 193 && File.Exists(path))
                    {
                        int bitness = IntPtr.Size * 8;
                        throw new CriticalFrameworkError(string.Format(@"Failed to load {0} from ""{1}"".{2}You are running as {3}-bit so make sure you are using an AnyCPU or {3}-bit version of DordeRo.dll, Error code = {4}",
                            libraryName, libraryPath, "\r\n", bitness, errorCode));
                    }
                }
                throw new CriticalFrameworkError(string.Format(@"Failed to load {0} from {1}, Error: {2}",
                    libraryName, libraryPath, UnmanagedLibrary.GetLastError()));
            }

            return nativeLibrary;
        }
 
        /// <summary>
        /// Tries to load one optional filter library from the platform folder. A missing file, a
        /// non-Windows OS or a failed load all end quietly and are only logged at engineer_l2. The
        /// loaded handle is not kept. Logging.Instance is only used when it was non-null, since
        /// otherwise the warning level stays none.
        /// </summary>
        private static void InitializeNativeFilter(string filterName)
        {
            string directory = NativePlatformDirectory;
            if (!directory.EndsWith(Path.DirectorySeparatorChar.ToString()))
                directory += Path.DirectorySeparatorChar;

            var warningLevel = WarningLevelType.none;
            if (Logging.Instance != null)
                warningLevel = Logging.Instance.WarningLevel;

            if (!File.Exists(Path.Combine(directory, filterName)))
            {
                if (warningLevel == WarningLevelType.engineer_l2)
                    Logging.Instance.WriteLine("InitializeNativeFilter(). " + filterName + " filter is absent.");
                return;
            }

            // The working directory is process-wide. It is switched to the platform folder for the
            // load and put back afterwards, and other threads see the change in the meantime.
            string curDir = Environment.CurrentDirectory;
            Environment.CurrentDirectory = directory;
            UnmanagedLibrary filter = null;
            try
            {
                if (CynoLio.IsWindows)
                {
                    if (warningLevel == WarningLevelType.engineer_l2)
                        Logging.Instance.WriteLine("InitializeNativeFilter() is loading " + filterName + " from " + directory);
                    // onlyLoadIfPresent is true, so a file removed after the existence check gives
                    // null rather than an exception. Any exception that still occurs is caught
                    // below.
                    filter = LoadNativeLibrary(directory, filterName, true);
                }
                else if (CynoLio.IsOSX)
                {
                    if (warningLevel == WarningLevelType.engineer_l2)
                        Logging.Instance.WriteLine("InitializeNativeFilter() is not implemented for OSX.");
                }
                else // Linux32 || Linux64
                {
                    if (warningLevel == WarningLevelType.engineer_l2)
                        Logging.Instance.WriteLine("InitializeNativeFilter() is not implemented for Linux.");
                }
            }
            catch (Exception)
            {
                filter = null;
            }
            // Always restored, because the try above catches every exception.
            Environment.CurrentDirectory = curDir;

            if (filter == null)
            {
                if (warningLevel == WarningLevelType.engineer_l2)
                    Logging.Instance.WriteLine("InitializeNativeFilter() cannot load " + filterName + " filter.");
                return;
            }

            if (warningLevel == WarningLevelType.engineer_l2)
                Logging.Instance.WriteLine("InitializeNativeFilter() has loaded " + filterName + " filter.");

            return;
        }

        /// <summary>
        /// Loads the ten filter libraries one by one under the Installer lock. It must follow
        /// InitializeNativePlatform: while _NativeLoaded is false it only logs and returns. Each
        /// filter is independent, so a missing or failing one does not stop the rest.
        /// </summary>
        public static void InitializeNativeFilters()
        {
            lock (typeof(Installer))
            {
                if (!_NativeLoaded)
                {
                    Logging.Instance.WriteLine("InitializeNativeFilter(). InitializeNativePlatform must be called before.");
                    return;
                }

                InitializeNativeFilter("CsvFlt.flt");
                InitializeNativeFilter("DOCXFlt.flt");
                InitializeNativeFilter("htmFlt.flt");
                InitializeNativeFilter("PdfFlt.flt");
                InitializeNativeFilter("PptxFlt.flt");
                InitializeNativeFilter("RtfFlt.flt");           
                InitializeNativeFilter("SpmlFlt.flt");
                InitializeNativeFilter("txtFlt.flt");
                InitializeNativeFilter("WdmlFlt.flt");
                InitializeNativeFilter("XlsxFlt.flt");
            }
        }

        /// <summary>
        /// Unpacks if needed and loads the native libraries for this OS, once per load cycle. The
        /// ticker gets four episodes when the caller left TotalEpisodes at zero. _NativeLoaded is
        /// set only after every required load has returned, so a CriticalFrameworkError leaves it
        /// false and a later call tries again.
        /// </summary>
        public static void InitializeNativePlatform(ProgressTicker ticker = null)
        {
            if (ticker == null)    // guard against null reference exceptions
            {
                ticker = new ProgressTicker();
            }

            lock (typeof(Installer))
            {
                if (_NativeLoaded)
                {
                    return;
                }

                if (ticker.TotalEpisodes == 0)
                {
                    ticker.TotalEpisodes = 4;
                }

                // Unpacking must come before loading. It runs inside this lock, so no thread loads
                // from a folder that another thread is rewriting.
                UnpackOnDemand(ticker);

                string directory = NativePlatformDirectory;
                // Paths loaded here are built on a folder with a trailing separator, while the
                // cached NativePlatformDirectory is stored without one.
                if (!directory.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    directory += Path.DirectorySeparatorChar;
                string currentDirectory = Environment.CurrentDirectory;
                // The working directory is switched for the whole load sequence and restored once
                // all loads have returned.
                Environment.CurrentDirectory = directory;

                if (CynoLio.IsWindows)
                {
                    // CynoLio.Nucleus records whether Framework.dll is absent from the folder.
                    // Framework itself is not loaded here; EnsureFrameworkDllIsLoaded loads it
                    // later.
                    CynoLio.Nucleus = !File.Exists(Path.Combine(directory, "Framework.dll"));

                    // The Windows libraries load in this fixed order. All of them except
                    // ocr_solid.dll are required and throw if missing.
                    ConverterCoreLight = LoadNativeLibrary(directory, "ConverterCoreLight.dll");
                    SolidCore = LoadNativeLibrary(directory, "SolidCore.dll");
                    PdfDbEditor = LoadNativeLibrary(directory, "PdfDbEditor.dll");
                    SecurePdfSDK = LoadNativeLibrary(directory, "SecurePdfSDK.dll");
                    DordeRoNative = LoadNativeLibrary(directory, "DordeRoNative.dll");
                    SolidOCR = LoadNativeLibrary(directory, "ocr_solid.dll", true);
                }
                else if (CynoLio.IsOSX)
                {
                    // From here the folder is the framework bundle, and the optional libraries are
                    // looked up in its Libraries subfolder.
                    directory = Path.Combine(directory, "Frameworks","DordeRoNative.framework");

                    DordeRoNative = LoadNativeLibrary(directory, "DordeRoNative");

                    CynoLio.Nucleus = true;

                    SolidOCR = LoadNativeLibrary(directory, "Libraries/ocr_solid.dylib", true);
                    ConverterCoreLight = LoadNativeLibrary(directory, "Libraries/ConverterCoreLight.dylib", true);

                    // The redirect maps P/Invoke calls naming DordeRoNative to this exact
                    // file under Mono.
                    RedirectMonoPath("DordeRoNative", Path.Combine(directory, "DordeRoNative"));
                }
                else //Linux32 || Linux64
                {
                    // On Linux CynoLio.Nucleus is always true. The shared objects load in this
                    // order. Only libocr_solid.so and libConverterCoreLight.so are optional, and
                    // only the handles stored in properties are later passed to
                    // TerminateNativePlatform.
                    CynoLio.Nucleus = true;

                    LoadNativeLibrary(directory, "libImageTool.so");
                    LoadNativeLibrary(directory, "libtesseract.so");
                    LoadNativeLibrary(directory, "libSpal.so");
                    LoadNativeLibrary(directory, "libPdfLibTool.so");
                    LoadNativeLibrary(directory, "libPdfMeta.so");
                    SecurePdfSDK = LoadNativeLibrary(directory, "libSecurePdfSDK.so");
                    LoadNativeLibrary(directory, "libdbCore.so");
                    SolidCore = LoadNativeLibrary(directory, "libSolidCore.so");
                    PdfDbEditor = LoadNativeLibrary(directory, "libPdfDbEditor.so");
                    LoadNativeLibrary(directory, "libocr.so");
                    LoadNativeLibrary(directory, "libSolidLanguage.so");
                    SolidOCR = LoadNativeLibrary(directory, "libocr_solid.so", true);
                    ConverterCoreLight = LoadNativeLibrary(directory, "libConverterCoreLight.so", true);

                    DordeRoNative = LoadNativeLibrary(directory, "libDordeRoNative.so");
                    RedirectMonoPath("DordeRoNative", Path.Combine(directory, "libDordeRoNative.so"));

                }
                Environment.CurrentDirectory = currentDirectory;

                // Created only after every load has succeeded, so the finalizer's call to
                // TerminateNativePlatform is set up only for a loaded platform.
                StaticDestructor = new Destructor();
                _NativeLoaded = true;
            }
        }

        /// <summary>
        /// Redirects the specified dll to a specific file path.
        /// </summary>
        /// <remarks>
        /// Redirect must be done in the dll name before the dll is loaded.
        /// </remarks>
        /// <param name="dllName">The name of the dll, such as "DordeRoNative".</param>
        /// <param name="dllPath">The full path to the dll.</param>
        private static void RedirectMonoPath(string dllName, string dllPath)
        {
            // A null path is passed to UnmanagedLibrary.Load. When that yields nothing, or the
            // result exports no mono_dllmap_insert, the method returns silently and maps nothing.
            var lib = UnmanagedLibrary.Load(null);
            if (lib == null) return;

            var insertDllMap = lib.GetFunction<MonoDllmapInsertDelegate>("mono_dllmap_insert");
            if (insertDllMap == null) return;

            // A zero assembly pointer and null function names ask for a mapping of the whole
            // library name rather than one function, applying to any assembly.
            insertDllMap(IntPtr.Zero, dllName, null, dllPath, null);
        }

        /// <summary>
        /// Declared Cdecl with ANSI marshalling to match the five-argument native signature, so the
        /// strings reach it as narrow char pointers.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private delegate void MonoDllmapInsertDelegate(IntPtr assembly, string dll, string func, string tdll, string tfunc);

        /// <summary>
        /// Calls Platform.Platform.Terminate before releasing any library. It then hands each
        /// stored handle to UnmanagedLibraryHelper.Terminate, the OCR and converter handles first
        /// and DordeRoNative last. Handles that were never loaded are still null when passed.
        /// </summary>
        public static void TerminateNativePlatform()
        {
            Platform.Platform.Terminate();

            // free the libraries by reversed order of LoadLibrary
            UnmanagedLibraryHelper.Terminate(SolidOCR);
            UnmanagedLibraryHelper.Terminate(ConverterCoreLight);

            UnmanagedLibraryHelper.Terminate(SolidCore);
            UnmanagedLibraryHelper.Terminate(Framework);
            UnmanagedLibraryHelper.Terminate(PdfDbEditor);
            UnmanagedLibraryHelper.Terminate(SecurePdfSDK);
            UnmanagedLibraryHelper.Terminate(DordeRoNative);
        }

        /// <summary>
        /// Occurs when progress of core operations occur, such as loading the native platform..
        /// </summary>
        public static event EventHandler<ProgressTickerEventArgs> Progress;

        /// <summary>
        /// Returns a description of the currently running configuration.
        /// </summary>
        public override string ToString() // Diagnostics tool
        {
            // Collect information
            StringBuilder diag = new StringBuilder();

            // DordeRo version
            diag.AppendLine(@"DordeRo version  = " + CynoLio.Build);

            // Process info
            string parentProcess = string.Empty;
            // Reading the process name can throw; the catch leaves parentProcess empty, and the
            // finally writes whichever line applies.
            try
            {
                parentProcess = Process.GetCurrentProcess().ProcessName;
            }
            catch
            {
                // For some benighted reason this throws a security exception if we're in MDI
            }
            finally
            {
                if (!string.IsNullOrEmpty(parentProcess))
                {
                    diag.AppendLine(@"Parent Process = " + parentProcess);
                }
                else
                {
                    diag.AppendLine(@"Parent Process cannot be determined.");
                }
            }
            diag.AppendLine();

            // Platform directory
            string platformDirectory = GetNativePlatformDirectory(GetNativePlatform());
            // The directory checked here comes from a fresh detection rather than the cached
            // properties, and computing it may create the folder.
            if (!string.IsNullOrEmpty(platformDirectory))
            {
                if (Utilities.IsDirectoryReadWrite(platformDirectory, throwIfFails: false))
                {
                    diag.AppendLine(@"Platform Directory = " + platformDirectory + @" [OK]");
                }
                else
                {
                    diag.AppendLine(@"Platform Directory = " + platformDirectory + @" [FAILED]");
                }
            }
            else
            {
                diag.AppendLine(@"Platform Directory is empty! [FAILED]");
            }

            // Temp directory
            string tempDirectory = System.IO.Path.GetTempPath();
            if (!string.IsNullOrEmpty(tempDirectory))
            {
                if (Utilities.IsDirectoryReadWrite(tempDirectory, throwIfFails: false))
                {
                    diag.AppendLine(@"Temp Directory = " + tempDirectory + @" [OK]");
                }
                else
                {
                    diag.AppendLine(@"Temp Directory = " + tempDirectory + @" [FAILED]");
                }
            }
            else
            {
                diag.AppendLine(@"Temp Directory is empty! [FAILED]");
            }
            //process info, IIS check
            if (!string.IsNullOrEmpty(parentProcess))
            {
                // The name is lower-cased with the invariant culture so the comparison ignores
                // case.
                var p = parentProcess.ToLowerInvariant();
                if (p == "iisexpress.exe" || p == "w2wp.exe" || p == "aspnet_wp.exe")
                {
                    diag.AppendLine();
                    diag.AppendLine(@"Detected running in IIS process.");
                    diag.AppendLine(@"Please see the FAQ on running DordeRo in IIS at http://support.vendor.example/2014/06/windows-8-server-iis-and-framework.html");
                }
            }
            return diag.ToString();
        }

        /// <summary>
        /// Holds no data; its only job is the finalizer, which is reached once the StaticDestructor
        /// reference goes away. Exceptions are caught and written to the console, because an
        /// exception escaping a finalizer ends the process.
        /// </summary>
        private sealed class Destructor
        {
            // this gets called on app shutdown ... when the App Domain gets destroyed.
            ~Destructor()
            {

                try
                {
                    // this is the hook to let native framework shutdown safely
                    Installer.TerminateNativePlatform();
                }
                catch (Exception e)
                {
                    Console.WriteLine("### Detected Exception in Destructor::~Destructor ");
                    Console.WriteLine(e.Message);
                }

            }
        }

        /// <summary>
        /// Performs one extraction and cleans up after it. bExtractDone starts true, drops to false
        /// while files are being written and returns to true at the end. If the object is disposed
        /// or finalized while it is false, the half-written folder in extractdir is deleted.
        /// </summary>
        internal class Extractor: IDisposable
        {
            /// <summary>
            /// True when no extraction is in progress or the last one finished; false means the
            /// folder may be incomplete.
            /// </summary>
            private bool bExtractDone;
            private bool disposed;
            /// <summary>
            /// Folder deleted on dispose when extraction did not finish; empty until
            /// ExtractPlatform runs.
            /// </summary>
            private string extractdir;

            public Extractor() 
            {
                bExtractDone = true;
                extractdir = string.Empty;
            }

            /// <summary>
            /// Finalizer path: calls Dispose(false) and swallows any error, since a throwing
            /// finalizer would end the process.
            /// </summary>
            ~Extractor()
            {
                try
                {
                    Dispose(false);
                }
                catch
                {
                }
            }

            /// <summary>
            /// Suppressing finalization after the explicit dispose means the cleanup runs at most
            /// once.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);

                // This object will be cleaned up by the Dispose method.
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// The disposed flag makes the body run once. Disposing and finalizing take the same
            /// path, as there are no managed members to free separately.
            /// </summary>
            private void Dispose(bool disposing)
            {
                if (!this.disposed)
                {
                    // This runs on every first dispose, even after a successful extraction, so any
                    // use of an Extractor clears the loaded flag.
                    Installer._NativeLoaded = false;
                    if (bExtractDone == false && Directory.Exists(extractdir))
                    {
                        Directory.Delete(extractdir, true);
                    }
                    this.disposed = true;
                }
            }

            /// <summary>
            /// Unmanaged function pointer, from SecurePdfSdk dll, building font cache to accelerate first PDF processing
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            private delegate NativeError CacheSystemFonts(LoadingFontsProgressDelegate callback);

            /// <summary>
            /// Unmanaged function pointer, This delegate is used to determine the progress of the font cache loading into Solid.
            /// </summary>
            [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            private delegate void LoadingFontsProgressDelegate(int progress, int progressMax, int newEpisode);

            /// <summary>
            /// Method building font cache from System.Environment.SpecialFolder.Fonts
            /// </summary>
            private void BuildingFontCache(ProgressTicker ticker)
            {
                // episodeStarted tracks whether a ticker episode is open, so each new episode
                // closes the previous one and the end closes the last.
                bool episodeStarted = false;
                
                var curDir = Environment.CurrentDirectory;
                // The working directory points at the platform folder while SecurePdfSDK.dll
                // loads. The library is loaded by its Windows file name, and a null result skips
                // font caching.
                Environment.CurrentDirectory = Installer.NativePlatformDirectory;
                UnmanagedLibrary SecurePdfSdk = UnmanagedLibrary.Load(Path.Combine(Installer.NativePlatformDirectory, "SecurePdfSDK.dll"));
                if (SecurePdfSdk != null)
                {
                    var f = SecurePdfSdk.GetFunction<CacheSystemFonts>("CacheSystemFonts");
                    if (f != null)
                    {
                        // CacheSystemFonts reports through this callback. A non-zero newEpisode
                        // closes any open episode, sets RawLength to progressMax and opens a new
                        // one. Every call then ticks, flagging completion when progress equals
                        // progressMax, for example 250 of 250.
                        f((progress, progressMax, newEpisode) =>
                        {
                            if (newEpisode != 0)
                            {
                                if (episodeStarted)
                                    ticker.EndEpisode();

                                ticker.RawLength = progressMax;
                                ticker.StartEpisode(DordeRo.Properties.Resources.BuildingFontCache);
                                episodeStarted = true;
                            }
                            ticker.RawTick(progress, progress == progressMax);
                        });
                    }
                    // The handle is closed straight after the call, so the callback delegate is
                    // only needed while CacheSystemFonts runs.
                    SecurePdfSdk.Close();
                }
                if (episodeStarted == true)
                    ticker.EndEpisode();
                Environment.CurrentDirectory = curDir;
            }

			/// <summary>
			/// Wipes and rebuilds the target folder from the embedded archives. Progress goes to a
			/// private ticker whose events are republished as Installer.Progress, with the platform
			/// as sender, and forwarded to the caller's ticker if one was given.
			/// </summary>
			public void ExtractPlatform(string directory, NativePlatform np, ProgressTicker ticker)
            {
                // wrap the progress queue.  this allows for the progress of all
                // downstream operations to be monitored by someone upstream ..
                // so that a user interface can display progress information
                // for a complicated train of operations involving many steps

                ProgressTicker otherTicker = ticker;
                // The caller's ticker is kept as otherTicker, and a fresh one replaces it, copying
                // only TotalEpisodes.
                ticker = new ProgressTicker();

                if(otherTicker != null)
                    ticker.TotalEpisodes = otherTicker.TotalEpisodes;

                // also wrap convert from the pass along progress messages
                // to the extract event of the outer class
                ticker.ProgressEvent += (progress, maxProgress, status, name) =>
                {
                    if (Progress !=null)
                    {
                        Progress(np, new ProgressTickerEventArgs(progress, maxProgress, status, name));
                    }
                    // With no outer ticker the handler returns true; otherwise it returns whatever
                    // the outer ticker's TriggerProgressEvent returns.
                    return !(otherTicker != null) || otherTicker.TriggerProgressEvent(progress, maxProgress, status, name);
                };
				// From here to the end, any failure leaves bExtractDone false, so Dispose deletes
				// extractdir. extractdir keeps the path as passed, before a separator is appended.
				bExtractDone = false;
                extractdir = directory;
                // The season is named after the platform value, for example Linux64.
                ticker.StartSeason(np.ToString());
                if (!directory.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    directory += Path.DirectorySeparatorChar;
                if (Directory.Exists(directory))
                {
                    if (CynoLio.IsWindows)
                    {
                        string f = Path.Combine(directory, "ConverterCoreLight.dll");
                        if (File.Exists(f))
                        {
                            // Holding the flag true around the delete means that if File.Delete
                            // throws, Dispose does not remove the whole folder.
                            bExtractDone = true; // Can't delete ConverterCoreLight in normal case as it is existing in getting files.
                            File.Delete(f);
                            bExtractDone = false; // Reset flag
                        }
                    }
                    Directory.Delete(directory, true); // must recursively delete it all since Solid can auto create subdirectories under its Bin  
                }

                // The folder is recreated empty before anything is written to it.
                Directory.CreateDirectory(directory);

                if (CynoLio.IsWindows)
                {
                    // On Windows the common files are decompressed first, then the platform
                    // archive goes into the same folder.
                    Stream commonResource = Assembly.GetExecutingAssembly().GetManifestResourceStream("DordeRo.commonfiles.compressed");

                    GZip.Decompress(commonResource, directory, "commonfiles.compressed", ticker);
                    commonResource.Close();
                }

                string npFileName = string.Empty;
                // Picks the embedded archive for the platform. Unknown throws
                // NotImplementedException after the folder was already emptied, and Dispose then
                // removes it because bExtractDone is still false.
                switch (np)
                {
                    case NativePlatform.Win32:
                        npFileName = @"nativewindows.compressed";
                        break;

                    case NativePlatform.Win64:
                        npFileName = @"nativewindows64.compressed";
                        break;

                    case NativePlatform.Linux32:
                        npFileName = @"nativelinux.compressed";
                        break;

                    case NativePlatform.Linux64:

                        npFileName = @"nativelinux64.compressed";
                        break;
                    case NativePlatform.LinuxARM:

                        npFileName = @"nativelinuxarm.compressed";
                        break;

                    case NativePlatform.OSX:
                        npFileName = @"nativeosxuniversal.compressed";
                        break;

                    default:
                        throw new NotImplementedException();
                }
                // Calls the private static overload, which handles the archive format for each OS.
                ExtractPlatform(directory, npFileName ,ticker);

                if (CynoLio.IsLinux)
                {
                    // directory ends with a separator here, so plain concatenation yields a path
                    // inside it.
                    var file = directory + "SolidScript";
                    if (File.Exists(file))
                    {
                        Process p = new Process();

                        // Mode 755 gives every user read and execute on SolidScript, and only the
                        // owner write. The call runs only on Linux and only when the archive holds that file.
                        var args = "755 " + QuoteArgument(file);
                        var psi = new ProcessStartInfo("chmod", args)
                        {
                            UseShellExecute = false,
                            CreateNoWindow = false
                        };
                        p.StartInfo = psi;

                        // A false return from Start throws; otherwise the call blocks until chmod
                        // exits.
                        if (p.Start() == false)
                            throw new InvalidOperationException("ExtractLinuxPlatform: Failed to set execute permission");

                        p.WaitForExit();
                        p.Close();
                    }
                }
                // Writing the hash marks the folder as current for FrameworkNeedsUnpacking. The
                // font cache is built only after the hash is written, and a failure in either step
                // is swallowed so extraction still completes.
                try
                {
                    // store hash file
                    const string hashFile = "DordeRo.native.hash";
                    const string resrouceName = hashFile;

                    Stream hashData = Assembly.GetExecutingAssembly().GetManifestResourceStream(resrouceName);
                    
                    byte[] data = new byte[hashData.Length];
                    hashData.Read(data, 0, (int)hashData.Length);
                    hashData.Close();

                    File.WriteAllBytes(directory + hashFile, data);

                    // Build font cache, Just for improving first time processing speed
                    BuildingFontCache(ticker);
                }
                catch
                {
                }

                // bExtractDone turns true only after the season ends, so the files are kept when
                // the Extractor is disposed.
                ticker.EndSeason();
				bExtractDone = true;
            }

            /// <summary>
            /// Wraps a value in double quotes and backslash-escapes any embedded double quote, so a
            /// path containing spaces reaches the shell as one argument.
            /// </summary>
            private static string QuoteArgument(string value)
            {
                return "\"" + value.Replace("\"", "\\\"") + "\"";
            }

            /// <summary>
            /// Unpacks one embedded archive whose resource name is the file name with the assembly
            /// prefix. Windows decompresses with GZip and returns. Elsewhere an empty resource
            /// throws. Linux uses GZip and either returns with at least one file or throws, so only
            /// other Unix systems, in practice OSX, reach the zip route that stages tmp.zip and
            /// extracts it through bash.
            /// </summary>
            private static void ExtractPlatform(
                string directory, 
                string nativeFile, 
                ProgressTicker ticker
                )
            {
                Stream dataStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("DordeRo." + nativeFile);

                if (CynoLio.IsWindows)
                {
                    GZip.Decompress(dataStream, directory, nativeFile, ticker);
                    dataStream.Close();
                    return;
                }

                // linux and osx use zip archives, the approach is generically reusable for other archive types

                bool isOSX = CynoLio.IsOSX;

                long length = dataStream.Length;
                if (length == 0)
                    throw new InvalidOperationException("Extract " + (isOSX ? "OSX" : "Linux") + " Platform: No " + (isOSX ? "OSX" : "Linux") + " files were found (is this a Nucleus build?)");

                // Try GZip native .NET
                if (CynoLio.IsLinux)
                {
                    try
                    {
                        if (GZip.Decompress(dataStream, directory, nativeFile, ticker).FileCount > 0)
                        {
                            dataStream.Close();
                            return;
                        }

                        throw new InvalidOperationException(
                            @"Extract Linux Platform: GZip failed to extract (no compressed files were found)");
                    }
                    catch (Exception ex)
                    {
                        // Every Linux failure, including the zero-file case thrown just above, is
                        // rewrapped here with the exception type name, so callers always get
                        // InvalidOperationException.
                        throw new InvalidOperationException(
                            "Extract Linux Platform: GZip failed to extract due to "
                            + ex.GetType().Name
                            + ": "
                            + ex.Message);
                    }
                }

                // Copy TEMP file to file system
                long BytesToRead = 4096;
                byte[] buffer = new byte[BytesToRead];

                // The archive is staged inside the target folder, replacing any leftover tmp.zip.
                string tempZipFile = Path.Combine(directory, "tmp.zip");

                if (File.Exists(tempZipFile))
                {
                    File.SetAttributes(tempZipFile, System.IO.FileAttributes.Normal); // save us from permission denied error
                    File.Delete(tempZipFile);
                }
                FileStream tempZipFileStream = new FileStream(tempZipFile, System.IO.FileMode.Create, System.IO.FileAccess.Write);

                // Copies the resource in 4096-byte chunks until Read returns 0.
                int iBytesRead = dataStream.Read(buffer, 0, (int)BytesToRead);
                while (iBytesRead > 0)
                {
                    //  Write to the file
                    tempZipFileStream.Write(buffer, 0, iBytesRead);
                    iBytesRead = dataStream.Read(buffer, 0, (int)BytesToRead);
                }
                // Both streams are closed before bash runs, so the zip file is complete on disk.
                dataStream.Close();
                tempZipFileStream.Close();

                // Use Bash to extract, paths are passed as positional parameters
                Process p = new Process();

                // $0 and $1 receive the quoted paths as positional parameters, so the paths are
                // never spliced into the script text. When isOSX is set, ditto -x -k replaces
                // unzip.
                string args = @"-c 'unzip -q ""$0"" -d ""$1""' " + QuoteArgument(tempZipFile) + " " + QuoteArgument(directory);
                if (isOSX)
                    args = @"-c 'ditto -x -k ""$0"" ""$1""' " + QuoteArgument(tempZipFile) + " " + QuoteArgument(directory);

                // UseShellExecute false starts /bin/bash directly with this argument string.
                ProcessStartInfo psi2 = new ProcessStartInfo("/bin/bash", args)
                {
                    UseShellExecute = false,
                    CreateNoWindow = false
                };
                p.StartInfo = psi2;

                if (p.Start() == false)
                    throw new InvalidOperationException("Extract" + (isOSX ? "OSX" : "Linux") + "Platform: Failed to start bash");

                // use 5s fixed timeout if file size is not over 10M
                const int timeout = 5 * 1000;
                // Worked timeout: a length of 10,000,000 bytes gives 10,000,000 / 5000 = 2000,
                // times 50 = 100,000, plus 5000 = 105,000 ms. A 1,000-byte archive gives 0 + 5000
                // = 5000 ms.
                int timeoutIntervals = ((int)length / timeout) * 50 + timeout; // add 5s per 10MB bytes

                int intervals = 0;
                const int sleep = 1000; // 1s sleep

                bool exit = false;
                bool success = false;

                // Polls once per second. intervals counts elapsed milliseconds, so the loop allows
                // about timeoutIntervals ms before giving up.
                while (intervals < timeoutIntervals)
                {
                    if (p.HasExited)
                    {
                        exit = true;
                        success = (p.ExitCode == 0);
                        break;
                    }
                    Thread.Sleep(sleep);
                    intervals += sleep;
                }

                // A process still running at the deadline is killed and reported; a non-zero exit
                // code is reported separately below.
                if (!exit)
                {
                    p.Kill();
                    throw new InvalidOperationException("Extract" + (isOSX ? "OSX" : "Linux") + "Platform: bash had been running over 5 min and was killed");
                }

                if (!success)
                {
                    throw new InvalidOperationException("Extract" + (isOSX ? "OSX" : "Linux") + "Platform: bash failed to extract " + nativeFile);
                }

                //cleanup
                if (File.Exists(tempZipFile))
                {
                    // The staged zip is removed only after a successful extraction, since every
                    // failure above throws first.
                    File.SetAttributes(tempZipFile, System.IO.FileAttributes.Normal); // save us from permission denied error
                    File.Delete(tempZipFile);
                }
            }

        }
    }

    /// <summary>
    /// Each known platform is a distinct single bit, with Windows in the low bits and the Unix
    /// variants from 0x10 up. Unknown is 0, the default value, which the NativePlatform property
    /// treats as not yet detected.
    /// </summary>
    public enum NativePlatform : int
    {
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = 0x00,

        /// <summary>
        /// Win32
        /// </summary>
        Win32 = 0x01,

        /// <summary>
        /// Win64
        /// </summary>
        Win64 = 0x02,

        /// <summary>
        /// Linux32
        /// </summary>
        Linux32 = 0x10,

        /// <summary>
        /// Linux64
        /// </summary>
        Linux64 = 0x20,

        /// <summary>
        /// LinuxARM
        /// </summary>
        LinuxARM = 0x40,

        /// <summary>
        /// OSX
        /// </summary>
        OSX = 0x80,
    }

}
