/*
 * Gathers facts about the host and its installed software for the rest of the library: platform
 * paths and callbacks, the build and version strings, a machine ID, the operating system name and
 * bitness, and which office, PDF and converter programs are installed, with their versions.
 * Detection reads the registry, file version resources, `uname` output and `RtlGetVersion`, and
 * most results are cached in private static fields the first time a getter runs. The
 * `FileVersionInfo` getters depend on that ordering: each one runs its matching string getter
 * first, because that getter is what fills the field it returns. `SupportedFileTypes` and
 * `GetSupportedFileFilters` combine these results into extension lists and file-dialog filter
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Policy;
using System.Security.Principal;
using System.Text;
using Microsoft.Win32;
using DordeRo.Configuration;
using DordeRo.Plumbing;
using DordeRo.Properties;

namespace DordeRo
{
    public static class CynoLio
    {
        /// <summary>
        /// Image data of the identity image.
        /// </summary>
        internal static Bitmap identityImage;

        /// <summary>
        /// Constants for Acrobat
        /// </summary>
        private static string acrobatVersion = null;
        /// <summary>
        /// A null value means detection has not run yet. The `Acrobat` getter fills these fields,
        /// and the plug-in, solid and path properties only return them while that getter reports
        /// something other than "None".
        /// </summary>
        private static string acrobatPlugInVersion = null;
        private static string acrobatSolidVersion = null;
        private static string acrobatPath = null;

        /// <summary>
        /// Constants for Microsoft Office
        /// </summary>
        private static string excelVersion = null;
        /// <summary>
        /// Each field pair holds a cached label and the version resource it came from. The label
        /// getters (`Excel`, `Word` and so on) fill both, and the `...Version` properties below
        /// return the `FileVersionInfo` half.
        /// </summary>
        private static FileVersionInfo excelFVI = null;
        private static string powerpointVersion = null;
        private static FileVersionInfo powerpointFVI = null;
        private static string wordVersion = null;
        private static FileVersionInfo wordFVI = null;
        /// <summary>
        /// Filled only by `Word10toWord12`, which probes a registry command path separately from
        /// the general `Word` detection.
        /// </summary>
        private static string word10toWord12Version = null;
        private static FileVersionInfo word10toWord12FVI = null;
        private static string publisherVersion = null;
        private static FileVersionInfo publisherFVI = null;

        /// <summary>
        /// Constants for Creator
        /// </summary>
        private static string creatorVersion = null;
        /// <summary>
        /// Unlike the office fields, `Creator` and `Tools` reset their version string to empty on
        /// every call and search again; the `FileVersionInfo` is only assigned when the executable
        /// is found.
        /// </summary>
        private static FileVersionInfo creatorFVI = null;

        /// <summary>
        /// Constants for Tools
        /// </summary>
        private static string toolsVersion = null;
        private static FileVersionInfo toolsFVI = null;

        /// <summary>
        /// Cache for `MachineID`. A null or empty value makes the next read build it again.
        /// </summary>
        private static string machineID = null;
        
        /// <summary>
        /// Writes into a buffer the caller allocates. The callers here pass an 8192-byte unmanaged
        /// block, free it themselves and treat any nonzero return as failure.
        /// </summary>
        [DllImport("libc")]
        private static extern int uname(IntPtr buf);

        /// <summary>
        /// Cache for `OfficePDFCreationFor2007`. It stays null until the first read, after which it
        /// holds "Missing" or "Installed" for the life of the process.
        /// </summary>
        private static string pdfCreator2007 = null;

        /// <summary>
        /// Gets the application data directory.
        /// </summary>
        /// <returns></returns>
        public static string GetAppDataDirectory()
        {
            // `GetAppDataDirectory`, `SetAppDataDirectory`, `SetTempFileIsAboutToBeCreated` and
            // `GetSolidTempDirectory` each call `Installer.Initialize` before using
            // `Platform.Platform`, so the platform layer is set up before it is used.
            Installer.Initialize();
            return Platform.Platform.GetAppDataDirectory();
        }

        /// <summary>
        /// Sets the app data directory.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns></returns>
        public static bool SetAppDataDirectory(string path)
        {
            Installer.Initialize();
            Platform.Platform.SetAppDataDirectory(path);

            // The result is always true. The method reports nothing through its return value, so
            // only an exception from the calls above signals a problem.
            return true;
        }

        /// <summary>
        /// Sets the temp file is about to be created.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns></returns>
        public static bool SetTempFileIsAboutToBeCreated(Func<string, bool> callback)
        {
            Installer.Initialize();
            // The callback takes a string and returns a bool. What it receives and what its answer
            // changes are decided by the platform layer that stores it.
            Platform.Platform.SetTempFileIsAboutToBeCreatedCallback(callback);

            return true;
        }

        /// <summary>
        /// Gets the solid temp directory.
        /// </summary>
        /// <returns></returns>
        public static string GetSolidTempDirectory()
        {
            Installer.Initialize();
            return Platform.Platform.GetTempDirectory();
        }


        /// <summary>
        /// Identify this computer system using a unique machine ID.
        /// </summary>
        public static Interop.NativeError GetUniqueMachineID(ref byte[] id)
        {
            var str = License.GetUniqueMachineID();
            // Each character becomes one byte. For example, "AB12" becomes { 65, 66, 49, 50 }. Any
            // character above 255 stops the loop with `Fail`, and `id` is then left part-filled
            // with the characters copied before it.
            id = new byte[str.Length];
            for (int i = 0; i < str.Length; ++i)
            {
                char c = str[i];
                if (c > 255) // we should never get hardware ids that are not ascii...
                    return Interop.NativeError.Fail;
                id[i] = (byte)c;
            }
            return Interop.NativeError.Success;
        }

        public static IMacroEngine IMacroEngine { get; set; }

        /// <summary>
        /// Gets the build.
        /// </summary>
        /// <value>The build.</value>
        public static string Build
        {
            get
            {
                // Before the installer is initialised, the executing assembly's version is used
                // instead of the platform. Its build number is padded to three digits, so build 7
                // gives "007".
                if (!Installer.Initialized)
                {
                    Version v = Assembly.GetExecutingAssembly().GetName().Version;
                    return v.Build.ToString("000", CultureInfo.InvariantCulture);
                }

                return Platform.Platform.GetBuild();
            }
        }

        public static string Version
        {
            get
            {
                if (!Installer.Initialized)
                {
                    Version version = Assembly.GetExecutingAssembly().GetName().Version;
                    return version.Major.ToString(CultureInfo.InvariantCulture) + "." + version.Minor.ToString(CultureInfo.InvariantCulture);
                }

                return Platform.Platform.GetVersion();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the DordeRo is Nucleus.
        /// </summary>
        /// <value><c>true</c> if nucleus; otherwise, <c>false</c>.</value>
        public static bool Nucleus { get; set; }

        /// <summary>
        /// Get the identity image. 
        /// </summary>
        public static Bitmap IdentityBitmap
        {
            get { return CynoLio.identityImage; }

            set
            {
                CynoLio.identityImage = value;
            }

        }

        /// <summary>
        /// Gets the machine ID for this module.
        /// </summary>
        public static string MachineID
        {
            get
            {
                // The ID is computed once and cached. The native platform is initialised first,
                // then the bytes from `GetUniqueMachineID` are turned back into characters one to
                // one.
                if (string.IsNullOrEmpty(machineID))
                {
                    Installer.InitializeNativePlatform();
                    byte[] id = null;
                    if (Interop.NativeError.Success == GetUniqueMachineID(ref id))
                    {
                        StringBuilder sb = new StringBuilder();
                        foreach (byte b in id)
                        {
                            sb.Append((char)b);
                        }

                        machineID = sb.ToString();
                    }
                }

                // Covers both a failed lookup and a lookup that returned an empty string. In
                // either case the cache stays empty, so the next read tries again.
                if (string.IsNullOrEmpty(machineID))
                {
                    throw new InvalidOperationException(Resources.InvalidMachineID);
                }

                return machineID;
            }
        }

        /// <summary>
        /// Any platform value other than MacOSX or Unix counts as Windows, so the Win32 variants
        /// and any other `PlatformID` all return true.
        /// </summary>
        public static bool IsWindows { get { if (Environment.OSVersion.Platform != PlatformID.MacOSX && Environment.OSVersion.Platform != PlatformID.Unix) return true; return false; } }

        /// <summary>
        /// Fills the caller's structure with the OS version numbers. A return value of zero means
        /// success.
        /// </summary>
        [DllImport("ntdll.dll")]
        internal static extern int RtlGetVersion([In, Out] ref RTL_OSVERSIONINFOEXW variable);

        /// <summary>
        /// Sequential layout with Unicode strings, so the managed fields line up with the native
        /// OSVERSIONINFOEXW layout. `szCSDVersion` is marshalled as a fixed 128-character buffer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Unicode)]
        internal struct RTL_OSVERSIONINFOEXW
        {
            public Int32 dwOSVersionInfoSize;
            public Int32 dwMajorVersion;
            public Int32 dwMinorVersion;
            public Int32 dwBuildNumber;
            public Int32 dwPlatformId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szCSDVersion;
            public Int16 wServicePackMajor;
            public Int16 wServicePackMinor;
            public Int16 wSuiteMask;
            public Byte bProductType;
            public Byte bReserved;
        }

        /// <summary>
        /// These values are compared with `bProductType` in `Windows` to tell workstation editions
        /// from server editions. Only `VER_NT_WORKSTATION` is tested there, so domain controllers
        /// and servers fall into the same branch.
        /// </summary>
        internal enum wProductType
        {
            VER_NT_WORKSTATION = 1,
            VER_NT_DOMAIN_CONTROLLER = 2,
            VER_NT_SERVER = 3 ,
        }

        /// <summary>
        /// Off Windows, this returns an all-zero structure without calling into ntdll. On Windows,
        /// a nonzero status from `RtlGetVersion` becomes an `InvalidProgramException`.
        /// </summary>
        internal static RTL_OSVERSIONINFOEXW GetWindowsVersionInfo()
        {
            RTL_OSVERSIONINFOEXW versionInfo = new RTL_OSVERSIONINFOEXW();
            if (IsWindows)
            {
                // The native call requires the structure's own size in `dwOSVersionInfoSize`
                // before it will fill the rest, so this must be set before the call.
                versionInfo.dwOSVersionInfoSize = Marshal.SizeOf(versionInfo);
                versionInfo.szCSDVersion = String.Empty;
                int status = RtlGetVersion(ref versionInfo);
                if (status != 0)
                {
                    throw new System.InvalidProgramException("RtlGetVersion failed.");
                }
            }
            return versionInfo;
        }

        public static string Windows
        {
            get
            {
                // Builds a display name followed by a bitness suffix. OSX is tested first, then
                // Linux, then Windows, and each of those tests except the Windows one runs `uname`
                // again.
                StringBuilder sb = new StringBuilder();
                if (CynoLio.IsOSX)
                {
                    sb.Append("OSX");
                }
                else if (CynoLio.IsLinux)
                {
                    // `IsARM` throws when not on Linux, but this branch only runs after `IsLinux`
                    // has returned true.
                    if (CynoLio.IsARM)
                        sb.Append("LinuxARM");
                    else
                        sb.Append("Linux");
                }
                else if (CynoLio.IsWindows)
                {
                    sb.Append("Windows");
                    // Lets do some detection on which Windows
                    RTL_OSVERSIONINFOEXW versionInfo = GetWindowsVersionInfo();
                    // The name is chosen from major/minor numbers plus the product type. For
                    // example, 6.1 with a workstation product type gives " 7", and 6.1 on a server
                    // gives " Server 2008 R2". A pair that is not listed adds nothing, which
                    // leaves just "Windows".
                    if (versionInfo.dwMajorVersion == 5)
                    {
                        if (versionInfo.dwMinorVersion == 0)
                        {
                            sb.Append(" 2000");
                        }
                        else if (versionInfo.dwMinorVersion == 1)
                        {
                            sb.Append(" XP");
                        }
                        else if (versionInfo.dwMinorVersion == 2)
                        {
                            
                            // Version 5.2 is shared: a workstation product type is reported as XP,
                            // and anything else as Server 2003.
                            if (versionInfo.bProductType == (Byte)wProductType.VER_NT_WORKSTATION)
                            {
                                sb.Append(" XP");
                            }
                            else
                            {
                                sb.Append(" Server 2003");
                            }
                        }
                    }
                    else if (versionInfo.dwMajorVersion == 6)
                    {
                        if (versionInfo.dwMinorVersion == 0)
                        {
                            if (versionInfo.bProductType == (Byte)wProductType.VER_NT_WORKSTATION)
                            {
                                sb.Append(" Vista");
                            }
                            else
                            {
                                sb.Append(" Server 2008");
                            }
                        }
                        else if (versionInfo.dwMinorVersion == 1)
                        {
                            if (versionInfo.bProductType == (Byte)wProductType.VER_NT_WORKSTATION)
                            {
                                sb.Append(" 7");
                            }
                            else
                            {
                                sb.Append(" Server 2008 R2");
                            }
                        }
                        else if (versionInfo.dwMinorVersion == 2)
                        {
                            if (versionInfo.bProductType == (Byte)wProductType.VER_NT_WORKSTATION)
                            {
                                sb.Append(" 8");
                            }
                            else
                            {
                                sb.Append(" Server 2012");
                            }
                        }
                        else if (versionInfo.dwMinorVersion == 3)
                        {
                            if (versionInfo.bProductType == (Byte)wProductType.VER_NT_WORKSTATION)
                            {
                                sb.Append(" 8.1");
                            }
                            else
                            {
                                sb.Append(" Server 2012 R2");
                            }
                        }
                    }
                    else if (versionInfo.dwMajorVersion == 10)
                    {
                        // For major version 10 the minor number is not checked. Every workstation
                        // build is " 10", and every non-workstation build is " Server 2016".
                        if (versionInfo.bProductType == (Byte)wProductType.VER_NT_WORKSTATION)
                        {
                            sb.Append(" 10");
                        }
                        else
                        {
                            sb.Append(" Server 2016");
                        }
                    }
                }

                // The suffix covers all three combinations of OS and process bitness. For example,
                // a 32-bit process on a 64-bit OS running Windows 7 gives "Windows 7 (32 on 64)".
                if (Environment.Is64BitOperatingSystem)
                {
                    if (Environment.Is64BitProcess)
                    {
                        sb.Append(" (64)");
                    }
                    else
                    {
                        sb.Append(" (32 on 64)");
                    }
                }
                else
                {
                    sb.Append(" (32)");
                }
                return sb.ToString();
            }
        }

        public static bool IsUnix
        {
            get
            {
                if (CynoLio.IsWindows)
                    return false;

                // The platform value is cast to int so that the numeric value 128 can be matched
                // alongside the named Unix and MacOSX values.
                switch ((int)System.Environment.OSVersion.Platform)
                {
                    case (int)PlatformID.Unix:
                    case (int)PlatformID.MacOSX:
                    case 128:
                        return true;
                }
                return false;
            }
        }

        public static bool IsLinux
        {
            get
            {
                if (CynoLio.IsWindows)
                    return false;

                //Run command
                IntPtr buf = Marshal.AllocHGlobal(8192);
                if (uname(buf) != 0)
                {
                    Marshal.FreeHGlobal(buf);
                    throw new System.IO.InvalidDataException("uname failed to run.");
                }

                // Reads only the first null-terminated string at the start of the buffer and
                // compares it exactly with "Linux".
                string tempString = Marshal.PtrToStringAnsi(buf);
                bool result = false;
                // generic Unix returns "Unix"
                if(tempString == "Linux")
                    result = true;

                Marshal.FreeHGlobal(buf);
                return result;
            }
        }

        public static bool IsARM
        {
            get
            {
                // Throws `InvalidOperationException` when not on Linux, so callers must check
                // `IsLinux` first, as `Windows` does.
                if(CynoLio.IsLinux == false)
                    throw new System.InvalidOperationException("IsARM only supported on Linux at the moment!");

                return CynoLio.IsLinuxARM;
            }
        }

        private static bool IsLinuxARM
        {
            get
            {
                if (CynoLio.IsWindows)
                    return false;

                //Run command
                IntPtr buf = Marshal.AllocHGlobal(8192);
                if (uname(buf) != 0)
                {
                    Marshal.FreeHGlobal(buf);
                    throw new System.IO.InvalidDataException("uname failed to run.");
                }

                // Unlike `IsLinux` and `IsOSX`, this reads the string that starts 260 bytes into
                // the `uname` buffer and compares it exactly with "aarch64". Any other value gives
                // false.
                string tempString = Marshal.PtrToStringAnsi(new IntPtr( buf.ToInt64() + 260));
                bool result = false;
                if (tempString == "aarch64")
                    result = true;

                Marshal.FreeHGlobal(buf);
                return result;
            }
        }

        public static bool IsOSX
        {
            get
            {
                if (CynoLio.IsWindows)
                    return false;

                //Run command
                IntPtr buf = Marshal.AllocHGlobal(8192);
                if (uname(buf) != 0)
                {
                    Marshal.FreeHGlobal(buf);
                    throw new System.IO.InvalidDataException("uname failed to run.");
                }

                // Like `IsLinux`, this compares the first string in the `uname` buffer, here
                // exactly with "Darwin".
                string tempString = Marshal.PtrToStringAnsi(buf);
                bool result = false;
                // generic Unix returns "Unix"
                if (tempString == "Darwin")
                    result = true;

                Marshal.FreeHGlobal(buf);
                return result;
            }
        }

        public static string OpenSourceLicenses { get { return  "http://downloads.example/framework/frameworklicenses.pdf"; } }

        public static string PlatformPath(string path)
        {
            // On Linux or OSX, backslashes become the local separator, for example "a\b\c.txt"
            // becomes "a/b/c.txt". Elsewhere, forward slashes are replaced instead.
            if(CynoLio.IsLinux || CynoLio.IsOSX)
                return  path.Replace(@"\", @"" + Path.DirectorySeparatorChar);

            return path.Replace(@"/", @"" + Path.DirectorySeparatorChar);
        }

        #region MICROSOFT OFFICE

        // Collect products
        public static FileVersionInfo Word10toWord12Version { get { var test = Word10toWord12; return word10toWord12FVI; } }
        /// <summary>
        /// Reads the same getter and field as `Word10toWord12Version`.
        /// </summary>
        public static FileVersionInfo Word11toWord12Version { get { var test = Word10toWord12; return word10toWord12FVI; } }

        /// <summary>
        /// Each of these getters evaluates its string property only to trigger detection, which
        /// stores the `FileVersionInfo` in the matching field. The result is null when no
        /// executable was found.
        /// </summary>
        public static FileVersionInfo WordVersion { get { var test = Word; return wordFVI; } }
        public static FileVersionInfo ExcelVersion { get { var test = Excel; return excelFVI; } }
        public static FileVersionInfo PowerPointVersion { get { var test = PowerPoint; return powerpointFVI; } }
        public static FileVersionInfo PublisherVersion { get { var test = Publisher; return publisherFVI; } }

        public static FileVersionInfo CreatorVersion { get { var test = Creator; return creatorFVI; } }

		public static FileVersionInfo ToolsVersion { get { var test = Tools; return toolsFVI; } }

		public static string OfficePDFCreationFor2007
        {
            get
            {
                // Computed once. The result starts as "Missing" and becomes "Installed" only when
                // `Word` reports "2007" and EXP_PDF.DLL exists under the 32-bit Program Files
                // "Common Files\microsoft shared\OFFICE12" folder.
                if (pdfCreator2007 == null)
                {
                    pdfCreator2007 = "Missing";
                    if (Word == "2007")
                    {
                        string path = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
                        path = Path.Combine(path, "Common Files");
                        path = Path.Combine(path, "microsoft shared");
                        path = Path.Combine(path, "OFFICE12");
                        if (Directory.Exists(path))
                        {
                            path = Path.Combine(path, "EXP_PDF.DLL");
                            if (File.Exists(path))
                                pdfCreator2007 = "Installed";
                        }
                    }
                }
                return pdfCreator2007;
            }
        }

        /// <summary>
        /// Returns a list of extensions with descriptions based on the Office/Creator version installed.
        /// </summary>
        public static Dictionary<string, string> SupportedFileTypes
        {
            get
            {
                // A new dictionary is built on every read. The PDF, image, RTF and TXT entries are
                // always present; office formats are added only when the detected version passes
                // the `min_version` test below.
                Dictionary<string, string> converterExtenions = new Dictionary<string, string>();
                converterExtenions.Add(".pdf", Resources.ImportFileFilter);
                converterExtenions.Add(".gif", Resources.ImportImageFilter);
                converterExtenions.Add(".tif", Resources.ImportImageFilter);
                converterExtenions.Add(".tiff", Resources.ImportImageFilter);
                converterExtenions.Add(".jpg", Resources.ImportImageFilter);
                converterExtenions.Add(".jpeg", Resources.ImportImageFilter);
                converterExtenions.Add(".png", Resources.ImportImageFilter);
                converterExtenions.Add(".rtf", Resources.Converter_Convert_Out_Format_Rtf);
                converterExtenions.Add(".txt", Resources.Converter_Convert_Out_Format_Txt);

                // Only 2007 and above for Microsoft now.
                int min_version = 2010;

				// Office 2007 has a special PDF creation plugin (look for it).
				if (OfficePDFCreationFor2007 == "Installed")
					min_version = 2007;

				// Creator 2007 also claims to fix 2007 installations in this regard.
				if (CreatorVersion != null)
					min_version = 2007;

				// Each product's label must parse as an integer. Labels such as "XP" or "" fail
				// the parse and add nothing. For example, Word "2007" passes only when
				// `min_version` was lowered to 2007, while "2016", "2019" and "365" always pass.
				int workingVersion = -1;

                // Check Office sub-version
                if (int.TryParse(Word, out workingVersion))
                {
                    if (workingVersion >= min_version || workingVersion == 365)
                    {
                        converterExtenions.Add(".docx", Resources.Converter_Convert_Out_Format_DocX);
                        converterExtenions.Add(".doc", Resources.Converter_Convert_Out_Format_Doc);
                        converterExtenions.Add(".odt", Resources.Converter_Convert_Out_Format_Odt);
                    }
                }

                if (int.TryParse(PowerPoint, out workingVersion))
                {
                    if (workingVersion >= min_version || workingVersion == 365)
                    {
                        converterExtenions.Add(".pptx", Resources.Converter_Convert_Out_Format_PptX);
                        converterExtenions.Add(".ppt", Resources.Converter_Convert_Out_Format_PptX);
                    }
                }

                if (int.TryParse(Excel, out workingVersion))
                {
                    if (workingVersion >= min_version || workingVersion == 365)
                    {
                        converterExtenions.Add(".xlsx", Resources.Converter_Convert_Out_Format_XlsX);
                        converterExtenions.Add(".xls", Resources.Converter_Convert_Out_Format_XlsX);
                        converterExtenions.Add(".ods", Resources.Converter_Convert_Out_Format_Ods);
                    }
                }

                // The keys are copied into a list first so that values can be changed during the
                // loop. Each label is cut just before its first "(" and trimmed. For example,
                // "Images (*.gif)" has "(" at index 7, so `Substring(0, 6)` gives "Images".
                foreach (string key in new List<string>(converterExtenions.Keys))
                {
                    string cnv = converterExtenions[key];
                    int endBracket = cnv.IndexOf("(");
                    if (endBracket != -1)
                    {
                        cnv = cnv.Substring(0, endBracket - 1).Trim();
                        converterExtenions[key] = cnv;
                    }
                }
                return converterExtenions;
            }
        }

        public static string GetSupportedFileFilters(bool includeAll)
        {
            // An empty exclude list means no extension is excluded.
            return GetSupportedFileFilters(includeAll, string.Empty);
        }

        public static string GetSupportedFileFilters(bool includeAll, string excludeList)
        {
            Dictionary<string, string> converterExtenions = SupportedFileTypes;
            Dictionary<string, string> filterlist = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> ext in converterExtenions)
            {
                // This is a substring test on the exclude string, not an exact match. For example,
                // ".tiff;.png" also excludes ".tif", because ".tif" occurs inside ".tiff".
                if(!excludeList.Contains(ext.Key))
                {
                    // Extensions are grouped by their label. For example, ".gif", ".png" and
                    // ".jpg" sharing one label become one entry, "*.gif;*.png;*.jpg", in the order
                    // they are enumerated.
                    if (!filterlist.ContainsKey(ext.Value))
                    {
                        filterlist[ext.Value] = "*" + ext.Key;
                    }
                    else
                    {
                        filterlist[ext.Value] += ";*" + ext.Key;
                    }
                }
            }
            StringBuilder sbf = new StringBuilder();
            StringBuilder all = new StringBuilder();
            // The all-formats part starts with a leading "|", so it can be appended directly after
            // the per-label filters.
            all.Append("|" + Resources.All_Supported_Formats_Filter + "|");
            bool first = true;
            foreach (KeyValuePair<string, string> pair in filterlist)
            {
                if (sbf.Length > 0)
                {
                    sbf.Append("|");
                }
                sbf.Append(pair.Key);
                sbf.Append("|");
                sbf.Append(pair.Value);
                // `all` is never empty at this point because of its prefix, so only `first`
                // decides whether a ";" separator is needed before the next pattern list.
                if (all.Length > 0 && !first)
                {
                    all.Append(";");
                }
                all.Append(pair.Value);
                if (first) first = false;
            }
            // The result is in dialog filter form, "Label|patterns|Label|patterns", and optionally
            // ends with "|All label|" followed by every pattern, joined by ";".
            if (includeAll)
                return sbf.ToString() + all.ToString();
            return sbf.ToString();
        }

        private static string Word10toWord12
        {
            get
            {
                // Computed once. The value is set to empty first, so a failed lookup is also
                // cached. It becomes "2007" only when the registered Save As command of
                // `Word.Document.12` points to an existing file with major version 12.
                if (word10toWord12Version == null)
                {
                    word10toWord12Version = String.Empty;
                    if (IsWindows)
                    {
                        RegistryKey baseRegistryKey = Registry.ClassesRoot;

                        // Word
                        string sSubKeyName = @"Word.Document.12\shell\Save As\Command";
                        RegistryKey sk1 = baseRegistryKey.OpenSubKey(sSubKeyName);
                        if (sk1 != null)
                        {
                            string output_path = (string)sk1.GetValue(null);
                            if (!string.IsNullOrEmpty(output_path))
                            {
                                output_path = GetCleanExecutablePath(output_path);
                                // A non-empty command with no ".exe" in it throws
                                // `InvalidOperationException` instead of being treated as not
                                // installed.
                                if (string.IsNullOrEmpty(output_path))
                                    throw new InvalidOperationException();

                                // Check if the file exists, it might have a backdoor to fool us!
                                if (File.Exists(output_path))
                                {
                                    word10toWord12FVI = FileVersionInfo.GetVersionInfo(output_path);
                                    // The version info is stored even when the major part is not
                                    // 12. In that case `Word10toWord12Version` returns it while
                                    // the label stays empty.
                                    if (word10toWord12FVI.FileMajorPart == 12)
                                        word10toWord12Version = "2007";
                                }
                            }
                        }
                    }
                }
                return word10toWord12Version;
            }
        }


        // WORD, EXCEL, POWERPOINT constants
        private static string GetCleanExecutablePath(string path)
        {
            if (string.IsNullOrEmpty(path))
                return string.Empty;

            // Surrounding quotes are removed, then everything after the first ".exe" (any case) is
            // dropped. For example, "\"C:\P\app.exe\" /p \"%1\"" becomes C:\P\app.exe. A string
            // with no ".exe" returns empty.
            path = path.Trim(new char[] { '"' });
            int end_path = path.IndexOf(".exe", StringComparison.OrdinalIgnoreCase);
            if (end_path < 0)
                return string.Empty;

            return path.Substring(0, end_path
                 + ".exe".Length);
        }

        public static string Acrobat
        {
            get
            {
                // Computed once, starting from "None". The path comes from the default value of
                // the `acrobat` protocol's open command. It must contain "acrobat.exe" (any case),
                // exist, and have a product major part above 9; otherwise "None" is kept.
                if (acrobatVersion == null)
                {
                    acrobatVersion = "None";

                    if (IsWindows)
                    {
                        //check if Acrobat is installed
                        RegistryKey baseRegistryKey = Registry.ClassesRoot;

                        // Acrobat 10/11 (32 bit)
                        string sSubKeyName = @"acrobat\shell\open\command";
                        RegistryKey sk1 = baseRegistryKey.OpenSubKey(sSubKeyName);
                        if (sk1 != null)
                        {
                            acrobatPath = GetCleanExecutablePath((string)sk1.GetValue(null));

                            if (!string.IsNullOrEmpty(acrobatPath))
                            {
                                if (acrobatPath.ToLower().Contains("acrobat.exe") && File.Exists(acrobatPath))
                                {
                                    FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(acrobatPath);
                                    if (fvi.ProductMajorPart > 9)
                                    {
                                        // Version is > 9, OK

                                        //Check SaveAsRTF
                                        acrobatVersion = fvi.ProductVersion;
                                        acrobatPlugInVersion = "None";
                                        // The plug-in and converter paths are derived by replacing
                                        // "Acrobat.exe" in the executable path. `Replace` is
                                        // case-sensitive, so only that exact spelling is
                                        // rewritten.
                                        string pluginPath = acrobatPath.Replace("Acrobat.exe", "plug_ins\\SaveAsRTF.api");
                                        if (File.Exists(pluginPath))
                                        {
                                            fvi = FileVersionInfo.GetVersionInfo(pluginPath);
                                            acrobatPlugInVersion = fvi.ProductVersion;
                                        }
                                        
                                        //Check Export (ZenveZa Light)
                                        acrobatSolidVersion = "None";
                                        string converterPath = acrobatPath.Replace("Acrobat.exe", "plug_ins\\SaveAsNonPDF\\Solid\\ConverterCoreLight.dll");

                                        if (File.Exists(converterPath))
                                        {
                                            fvi = FileVersionInfo.GetVersionInfo(converterPath);
                                            acrobatSolidVersion = fvi.ProductVersion;
                                        }
                                        
                                        // `acrobatPath` is cut back to the containing folder only
                                        // on this success path. `AcrobatPath` hides it in every
                                        // other case, because `Acrobat` then returns "None".
                                        acrobatPath = acrobatPath.Substring(0, acrobatPath.LastIndexOf("\\"));
                                    }
                                }
                            }
                        }
                    }
                }
                return acrobatVersion;
            }
        }

        /// <summary>
        /// Each of these three getters calls `Acrobat` first, so detection runs even when only the
        /// plug-in, solid or path value is requested.
        /// </summary>
        public static string AcrobatPlugin { get { if (Acrobat != "None") { return acrobatPlugInVersion; } return "None"; } }
        public static string AcrobatSolid { get { if (Acrobat != "None") { return acrobatSolidVersion; } return "None"; } }
        public static string AcrobatPath { get { if (Acrobat != "None") return acrobatPath; return String.Empty; } }

        /// <summary>
        /// `GetOfficeProductVersion` returns "" rather than null when nothing is found. The `??`
        /// cache therefore stores that empty result, and detection runs at most once per product.
        /// </summary>
        public static string Excel { get { return excelVersion ?? (excelVersion = GetOfficeProductVersion("Excel",ref excelFVI)); } }
        public static string PowerPoint { get { return powerpointVersion ?? (powerpointVersion = GetOfficeProductVersion("PowerPoint", ref powerpointFVI)); } }
        public static string Word { get { return wordVersion ?? (wordVersion = GetOfficeProductVersion("Word", ref wordFVI)); } }
        public static string Publisher { get { return publisherVersion ?? (publisherVersion = GetOfficeProductVersion("Publisher", ref publisherFVI)); } }

        private static string GetOfficeProductPath(string product)
        {
            // Off Windows there is no registry to ask; the Office host that is there is the
            // interop assembly serving the product, so its file carries the version.
            if (IsWindows == false)
                return Type.GetType("Microsoft.Office.Interop." + product + ".ApplicationClass, Microsoft.Office.Interop")?.Assembly.Location;

            // `exe` stays empty for any product name not listed below. The App Paths lookups then
            // use the bare "App Paths\" key, and only the CLSID fallback can still succeed.
            string exe = string.Empty;
            string path = string.Empty;

            // Establish the KEY in the registry
            switch (product)
            {
                case "Word":
                    exe = "winword.exe";
                    break;
                case "Excel":
                    exe = "excel.exe";
                    break;
                case "PowerPoint":
                    exe = "powerpnt.exe";
                    break;
                case "Publisher":
                    exe = "mspub.exe";
                    break;
            }

            // REGISTRY LOCATION is: if Current User exe is installed for Current User
            // REGISTRY LOCATION is: if not CU (if Local Machine exe is NOT installed for Current User)
            RegistryKey registryKey = Registry.CurrentUser;

            // The current user's App Paths entry is tried first. If the key has no default value,
            // `ToString` throws; the empty catch swallows that, and `path` stays empty so the
            // local-machine key is tried next.
            try
            {
                registryKey = registryKey.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\" + exe, false);
                if (registryKey != null)
                {
                    path = registryKey.GetValue(string.Empty).ToString();
                }
            }
            catch
            {
            }

            // Try all users (LOCAL MACHINE)
            registryKey = Registry.LocalMachine;
            if (string.IsNullOrEmpty(path))
            {
                try
                {
                    registryKey = registryKey.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\" + exe, false);
                    if (registryKey != null)
                    {
                        path = registryKey.GetValue(string.Empty).ToString();
                    }
                }
                catch
                {
                }
            }
            if (registryKey != null)
            {
                registryKey.Close();
            }
            // This fallback runs only when neither App Paths entry gave a path. It reads the
            // product's `.Application\CLSID` value, then that class's `LocalServer32`, and returns
            // null at the first missing step.
            if (string.IsNullOrEmpty(path))
            {
                // REGISTRY LOCATION is: HKCR/Word.Application/CLSID, then CLSID/{id}/LocalServer32
                string subKeyName = string.Concat(product, ".Application\\CLSID");
                RegistryKey registryKey2 = Registry.ClassesRoot;
                RegistryKey registryKey3 = registryKey2.OpenSubKey(subKeyName);
                if (registryKey3 == null)
                {
                    return null;
                }
                string text = (string)registryKey3.GetValue(null);
                if (string.IsNullOrEmpty(text))
                {
                    return null;
                }
                string subKeyName2 = "CLSID\\" + text + "\\LocalServer32";
                // If the class is not registered in the default view, it is looked up under
                // `Wow6432Node`.
                RegistryKey registryKey4 = registryKey2.OpenSubKey(subKeyName2) ?? registryKey2.OpenSubKey("Wow6432Node\\" + subKeyName2);
                if (registryKey4 == null)
                {
                    return null;
                }
                path = (string)registryKey4.GetValue(null);
            }

            // Paths from every source are cut to the executable and must exist on disk; otherwise
            // null is returned, and the caller reports "".
            path = GetCleanExecutablePath(path);
            if (string.IsNullOrEmpty(path) || File.Exists(path) == false)
                return null;

            return path; // Must be a valid file reference, and not MSHTA or subverted VBS file
        }

        private static string GetOfficeProductVersion(string product, ref FileVersionInfo versionInfo)
        {
            string path = GetOfficeProductPath(product);
            if (path == null)
            {
                versionInfo = null; // Reset the version info
                return "";
            }

            versionInfo = FileVersionInfo.GetVersionInfo(path);
            // Major file versions map to release labels, for example 14 gives "2010". Values not
            // listed, such as 13, give "". Major 16 is split further using the ClickToRun release
            // IDs.
            switch (versionInfo.FileMajorPart)
            {
                case 7:
                    return "95";
                case 8:
                    return "97";
                case 9:
                    return "2000";
                case 10:
                    return "XP";
                case 11:
                    return "2003";
                case 12:
                    return "2007";
                case 14:
                    return "2010";
                case 15:
                    return "2013";    
                case 16:
                    // "2019" is tested before "365", so a release ID string containing both is
                    // reported as "2019". With no ClickToRun data, major 16 is "2016".
                    string clickToRun = GetOfficeClickToRun();
                    if (!string.IsNullOrEmpty(clickToRun) && clickToRun.Contains("2019"))
                        return "2019";
                    else if (!string.IsNullOrEmpty(clickToRun) && clickToRun.Contains("365"))
                        return "365";
                    return "2016";
            }
            return "";
        }

        private static string GetOfficeClickToRun()
        {
            string result = null;
            try
            {
                var registryKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Office\\ClickToRun\\Configuration");

                if (registryKey == null)
                    return result;

                // A missing `ProductReleaseIDs` value makes `ToString` throw. The exception is
                // caught and null is returned.
                result = registryKey.GetValue("ProductReleaseIDs").ToString();
                registryKey.Close();
            }
            catch
            {
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Return the version of Creator, and the FileVersionInfo.
        /// </summary>
        public static string Creator
        {
            get
            {
                // Nothing is cached here: every read resets the string to empty and searches the
                // registry again, so repeated reads repeat the registry and file lookups.
                creatorVersion = String.Empty;
                if (IsWindows)
                {
                    //check if installed for all users
                    RegistryKey pdfcreatorPath = null;

                    // A 32-bit process on a 64-bit OS opens the 64-bit registry view explicitly,
                    // so keys written there are not hidden by WOW64 redirection. All other
                    // processes use the default view.
                    if (Environment.Is64BitOperatingSystem && Environment.Is64BitProcess == false)
                    {
                        pdfcreatorPath = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).OpenSubKey(@"Software\BelsaTra\IxbeRo");
                    }
                    else
                    {
                        pdfcreatorPath = Registry.LocalMachine.OpenSubKey(@"Software\BelsaTra\IxbeRo");
                    }

                    // The per-user key is only searched when no machine-wide key exists.
                    if (pdfcreatorPath == null)
                    {
                        //check if is current user
                        if (Environment.Is64BitOperatingSystem && Environment.Is64BitProcess == false)
                        {
                            pdfcreatorPath = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64).OpenSubKey(@"Software\BelsaTra\IxbeRo");
                        }
                        else
                        {
                            pdfcreatorPath = Registry.CurrentUser.OpenSubKey(@"Software\BelsaTra\IxbeRo");
                        }
                    }

                    if (pdfcreatorPath != null)
                    {
                        object appPath = pdfcreatorPath.GetValue("App Dir");

                        if (appPath != null)
                        {
                            string sPath = (string)appPath;

                            if (!String.IsNullOrEmpty(sPath))
                            {
                                //We look if the PDFCreator exists
                                if (File.Exists(sPath + @"\IxbeRo.exe"))
                                {
                                    // The `App Dir` value is joined to the executable name with a
                                    // backslash, and its `FileVersion` string becomes the reported
                                    // version.
                                    FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(sPath + @"\IxbeRo.exe");

                                    creatorFVI = fvi;
                                    creatorVersion = fvi.FileVersion;
                                }
                            }
                        }
                    }
                }
                return creatorVersion;
            }
        }


        /// <summary>
        /// Return the version of SolidPDFTools, and the FileVersionInfo.
        /// </summary>
        public static string Tools
        {
            get
            {
                // Like `Creator`, this resets and searches again on every read. It only looks
                // under the local machine key in the default registry view.
                toolsVersion = String.Empty;
                if (IsWindows)
                {
                    //check if Tools is installed on this system
                    RegistryKey pdftoolspath = Registry.LocalMachine.OpenSubKey(@"Software\BelsaTra\SolidPDFTools");
                    if (pdftoolspath != null)
                    {
                        object appPath = pdftoolspath.GetValue("App Dir");

                        if (appPath != null)
                        {
                            string sPath = (string)appPath;

                            if (!String.IsNullOrEmpty(sPath))
                            {
                                //We look if the PDFTools exists
                                if (File.Exists(sPath + @"\SolidPDFTools.exe"))
                                {
                                    FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(sPath + @"\SolidPDFTools.exe");

                                    toolsFVI = fvi;
                                    toolsVersion = fvi.FileVersion;
                                }
                            }
                        }
                    }
                }
                return toolsVersion;
            }
        }
    }
}
