namespace DordeRo.Plumbing
{
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;
    using DordeRo.Properties;

    /// <summary>
    /// This class provides several static methods that are used in other parts of the framework.
    /// </summary>
    public static class Utilities
    {
        [DllImport("SPal", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern int spal_DoMD5(byte[] strImput, byte[] strEncoded);

        /// <summary>
        /// Converts a string into its MD5 representation.
        /// </summary>
        /// <param name="source">The source string to convert.</param>
        /// <returns>A string with the MD5 representation.</returns>
        public static string ConvertToMD5String(string source)
        {
            // An empty string is rejected the same way as null, so the caller gets
            // ArgumentNullException for "" as well.
            if (string.IsNullOrEmpty(source))
            {
                throw new ArgumentNullException("source", Resources.ArgumentNull);
            }

            // Each character is cut to its low byte, so only characters up to U+00FF hash as
            // themselves; two strings that differ only in higher bits hash the same.
            byte[] msgBytes = new byte[source.Length];
            for (int i = 0; i < source.Length; i++)
            {
                msgBytes[i] = (byte)source[i];
            }

            byte[] hashBytes;
            // The native routine and the managed provider return different buffer sizes, so the
            // native buffer is cut to the 16 digest bytes and both paths give 32 characters.
            if (!CynoLio.IsUnix)
            {
                // The native routine writes into this caller-owned buffer; only its first 16
                // bytes, the digest, are turned into hex below.
                hashBytes = new byte[128];
                spal_DoMD5(msgBytes, hashBytes);
                Array.Resize(ref hashBytes, 16);
            }
            else
            {
                // Clear releases the provider once the hash is taken, so it must come after
                // ComputeHash.
                MD5CryptoServiceProvider encoder = new MD5CryptoServiceProvider();
                hashBytes = encoder.ComputeHash(msgBytes);
                encoder.Clear();
            }

            StringBuilder result = new StringBuilder();

            for (int i = 0; i < hashBytes.Length; i++)
            {
                // Two lowercase digits per byte in the invariant culture, so 0x0A always becomes
                // "0a" whatever the thread culture.
                result.Append(hashBytes[i].ToString("x2", CultureInfo.InvariantCulture));
            }

            return result.ToString();
        }

        /// <summary>
        /// Creates the specified folder in the provided path if the folder does not exist in the provided path.
        /// </summary>
        /// <param name="path">The path to the directory.</param>
        /// <param name="folder">A folder name.</param>
        /// <returns>The path of the created folder</returns>
        private static string CreateFolderIfNotExist(string path, string folder)
        {
            // The folder is created only when missing, so calling this again for the same folder
            // leaves it and its contents alone.
            string movePath = System.IO.Path.Combine(path, folder);
            if (!Directory.Exists(movePath))
            {
                Directory.CreateDirectory(movePath);
            }
            return movePath;
        }

        /// <summary>
        /// This method converts UTF-7 strings to UCS-2 strings (also know as UTF-16LE)
        /// </summary>
        /// <param name="original">The UTF-7 string to convert.</param>
        /// <returns>An UCS-2 string</returns>
        public static string ConvertUTF7toUCS2(string original)
        {
            // Each character is taken as one byte, so the input must carry the UTF-7 text as one
            // character per byte; higher bits are dropped.
            byte[] newBytes = new byte[original.Length];
            for (int i = 0; i < original.Length; i++)
            {
                newBytes[i] = (byte)original[i];
            }

            // Code page 65000 is UTF-7; bytes that are not valid UTF-7 follow the decoder's
            // fallback and do not throw.
            return Encoding.GetEncoding(65000).GetString(newBytes);
        }

        /// <summary>
        /// This method converts UCS-2 (short for UTF-16LE) strings to UTF-7.
        /// </summary>
        /// <param name="original">The UCS-2 string to convert.</param>
        /// <returns>An UTF-7 string.</returns>
        public static string ConvertUCS2toUTF7(string original)
        {
            // Each encoded byte becomes one character below, so the result holds the UTF-7 bytes
            // as characters U+0000 to U+007F.
            byte[] bytes = Encoding.GetEncoding(65000).GetBytes(original);
            StringBuilder builder = new StringBuilder();
            
            foreach (byte item in bytes)
            {
                builder.Append((char)item);
            }

            return builder.ToString();
        }

        /// <summary>
        /// This method returns the path to costumer's temp folder for a specific process id.
        /// Could be different from System.IO.Path.GetTempPath()
        /// </summary>
        /// <param name="pid">The process id for the folder.</param>
        /// <returns>The full path to the folder.</returns>
        public static string GetWorkerTempFolder(int pid)
        {
            // The id is padded to ten digits, so process 1234 gets the folder "wid_0000001234"
            // under the system temp path.
            return Path.Combine(Path.Combine(Path.GetTempPath(), "BelsaTra", "DordeRo"), "wid_" + pid.ToString("D10"));
        }

        /// <summary>
        /// Checks whether the directory can read and write to the file system
        /// </summary>
        /// <param name="dirPath">The directory path.</param>
        /// <param name="throwIfFails">Flag indicating whether the exception
        /// should be thrown when not being able to read or write.</param>
        /// <returns>True if not exception was thrown, false otherwise.</returns>
        public static bool IsDirectoryReadWrite(string dirPath, bool throwIfFails = false)
        {
            try
            {
                // A random name keeps the probe from clashing with an existing file in the folder.
                string path = Path.Combine(dirPath, Path.GetRandomFileName());
                FileStream stream = File.Create(path, 1, FileOptions.None);
                stream.Flush();
                stream.Close();
                // Reopening for read proves read access after the write; the delete then leaves
                // the folder as it was.
                File.OpenRead(path).Close();
                File.Delete(path);

                return true;
            }
            catch
            {
                // Any failure in create, read or delete lands here; a bare throw keeps the
                // original exception and stack.
                if (throwIfFails)
                {
                    throw;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// When externally created files are intended to use the native platform
        /// they have to accounted for uniqueness.
        /// </summary>
        /// <param name="extension">The extension to the file.</param>
        /// <returns>The path to a unique temp file</returns>
        public static string CreateUniqueTempFileName(string extension)
        {
            // The lock only serializes callers in this process; two threads then cannot both check
            // and take the same name.
            lock (TempFolderLock)
            {
                // Every file goes in this process's own folder, so other processes use other
                // folders.
                string path = GetWorkerTempFolder(Process.GetCurrentProcess().Id);

                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                string tempFile;
                do
                {
                    string name = Path.GetRandomFileName();
                    // An empty extension gives a bare name; any other value is appended, with the
                    // dot added when it is missing.
                    if (extension == "")
                    {
                        name = Path.GetFileNameWithoutExtension(name);
                    }
                    else
                    {
                        name = Path.ChangeExtension(name, extension);
                    }

                    tempFile = Path.Combine(path, name);
                }
                while (File.Exists(tempFile));

                return tempFile;
            }
        }

        /// <summary>
        /// When externally created files are intended to use the native platform
        /// they have to accounted for uniqueness.
        /// </summary>
        /// <returns>The path to a unique temp file</returns>
        public static string CreateUniqueTempFolder()
        {
            // Shares the lock with the file method, so folder and file names are picked one at a
            // time.
            lock (TempFolderLock)
            {
                string path = GetWorkerTempFolder(Process.GetCurrentProcess().Id);

                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                string tempFolder;
                do
                {
                    string name = Path.GetFileNameWithoutExtension(Path.GetRandomFileName());
                    tempFolder = Path.Combine(path, name);
                }
                while (Directory.Exists(tempFolder));

                return tempFolder;
            }
        }

        internal static int QuizEgo(int quiz)
        {
            // Arithmetic wraps unchecked; for 2 the result is ~26, which is -27.
            return ~(quiz * 13);
        }

        /// <summary>
        /// Converts a number of bytes into a user friendly string.
        /// </summary>
        /// <param name="bytes">The number of byte to convert to string.</param>
        /// <returns>The converted string</returns>
        public static string ConvertBytesToString(long bytes)
        {
            // 1048576 is 1024 * 1024; 1536 bytes gives "1.50 KB" and everything below 1 MB, zero
            // and negatives included, is shown in KB.
            if (bytes < 1048576) // < 1Mb -> KB
            {
                // N2 uses the current culture, so the digit grouping and decimal mark change with
                // the thread culture.
                return (bytes / 1024.0).ToString("N2") + " KB";
            }
            else if (bytes < 1073741824) // < 1Gb -> MB
            {
                return (bytes / 1048576.0).ToString("N2") + " MB";
            }

            // >= 1Gb
            return (bytes / 1073741824.0).ToString("N2") + " GB";
        }

        /// <summary>
        /// Deletes the specified file, if any.
        /// </summary>
        /// <param name="path">Path to the file.</param>
        public static void FileDelete(string path)
        {
            // A missing file is no error: the method does nothing.
            if (File.Exists(path))
            {
                // Up to 100 tries with a pause of timeout milliseconds between them, about ten
                // seconds with the default.
                for (int i = 1; i <= 100; i++)
                {
                    try
                    {
                        // Clearing attributes first lets a read-only file be deleted.
                        File.SetAttributes(path, FileAttributes.Normal);
                        File.Delete(path);
                    }
                    catch (UnauthorizedAccessException e)
                    {
                        // Sometimes we try to deleted attachment files that are open in some applications,
                        // wait for a while and try again.
                        if (i == 100)
                        {
                            Trace.WriteLine("FileDelete UnauthorizedAccessException for " + path);

                            // Only after the last try is an access error passed on to the caller.
                            throw e;
                        }

                        Thread.Sleep(timeout);
                        continue;
                    }
                    catch (IOException)
                    {
                        // Sometimes we try to deleted attachment files that are open in some applications,
                        // wait for a while and try again.
                        if (i == 100)
                        {
                            // After the last try an I/O error is only traced; the loop then ends
                            // and the method returns normally.
                            Trace.WriteLine("FileDelete IOException for " + path);
                        }

                        Thread.Sleep(timeout);
                        continue;
                    }

                    // Reached only when the delete succeeded.
                    break;
                }
            }
        }

        /// <summary>
        /// Copies the specified file to another.
        /// </summary>
        /// <param name="source">Source file path</param>
        /// <param name="destination">Destination file path</param>
        public static void FileCopy(string source, string destination)
        {
            FileCopy(source, destination, false);
        }

        /// <summary>
        /// Copies the specified file to another.
        /// Trys to encapsulate copy, as it raises exceptions.
        /// </summary>
        /// <param name="source">Source file path</param>
        /// <param name="destination">Destination file path</param>
        /// <param name="overwrite">Indicates if the destination file should be overwritten.</param>
        public static void FileCopy(string source, string destination, bool overwrite)
        {
            // The destination folder is created first, so a copy into a new folder does not fail
            // for a missing folder.
            string directory = System.IO.Path.GetDirectoryName(destination);

            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            int i = 0;
            while (i <= 100)
            {
                try
                {
                    // Any exception, a missing source included, is retried; after the hundredth
                    // failure it goes to the caller.
                    File.Copy(source, destination, overwrite);
                }
                catch (Exception)
                {
                    i++;

                    if (i >= 100)
                    {
                        throw;
                    }

                    Thread.Sleep(timeout);
                    continue;
                }

                // Leaves the retry loop on the first successful copy.
                break;
            }

            // once the copy is done, we should try to wait until the file is totally saved
            // avoiding also that the file is open by other process
            i = 0;
            // The counter rises in the condition and again in the body, so at most about fifty
            // checks are made.
            while (i++ <= 100)
            {
                i++;

                // If the file is NOT open, this statement should complete without exception raised. 
                try
                {
                    // The open succeeds only when no other handle blocks read sharing, meaning the
                    // copied file is no longer held for writing.
                    using (FileStream stream = new FileStream(destination, FileMode.Open, FileAccess.Read, FileShare.Read, 100))
                    {
                        // Close file stream.
                        return;
                    }
                }
                catch (IOException)
                {
                    // the file is still open
                    Thread.Sleep(timeout);
                }
                catch (Exception)
                {
                    // Errors other than I/O go to the caller once the counter reaches 100.
                    if (i >= 100)
                    {
                        throw;
                    }

                    Thread.Sleep(timeout);
                }
            }
        }

        /// <summary>
        /// Process some common resx tags.
        /// The params are replaced.
        /// We can indicate up to two parameters and replace them using the {0} and {1} tags.
        /// </summary>
        /// <param name="value">The string to process resource tags.</param>
        /// <param name="arg1">Replace tag {0}. Second arg is replaced on tag {1}, if has any.</param>
        /// <param name="arg2">Replace tag {1}. If not exists, arg2 is replaced on tag {2}.</param>
        /// <returns>Returns the value with resource tags processed.</returns>
        public static string ProcessResourceTags(string value, string arg1, string arg2)
        {
            // With {0} present arg2 fills {1}; without it arg2 fills {2}. "{1} of {2}" with "a"
            // and "b" gives "a of b".
            if (value.IndexOf("{0}") != -1)
            {
                // This must run before arg1 is placed, because the next overload puts arg1 in {1}
                // when {0} is absent.
                value = value.Replace("{1}", arg2);
            }
            else
            {
                value = value.Replace("{2}", arg2);
            }

            return Utilities.ProcessResourceTags(value, arg1);
        }

        /// <summary>
        /// Process some common resx tags.
        /// The param is replaced using the {0} tag.
        /// </summary>
        /// <param name="value">The string to process resource tags.</param>
        /// <param name="arg1">Replace tag {0}, if exits. If not exists, arg1 is replaced on tag {1}.</param>
        /// <returns>Returns the value with resource tags processed.</returns>
        public static string ProcessResourceTags(string value, string arg1)
        {
            // When {0} is absent arg1 goes to {1}, which lets text numbered from {1} still take
            // one argument.
            if (value.IndexOf("{0}") != -1)
            {
                value = value.Replace("{0}", arg1);
            }
            else
            {
                value = value.Replace("{1}", arg1);
            }

            return Utilities.ProcessResourceTags(value);
        }

        /// <summary>
        /// Process some common resx tags.
        /// Common tags are replaced.
        /// </summary>
        /// <param name="value">The string to process resource tags.</param>
        /// <returns>Returns the value with resource tags processed.</returns>
        public static string ProcessResourceTags(string value)
        {
            // {n} and {CR} both become the platform line break; {amp} becomes a literal ampersand.
            value = value.Replace("{n}", Environment.NewLine);
            value = value.Replace("{amp}", "&");
            value = value.Replace("{CR}", Environment.NewLine);

            return value;
        }

        /// <summary>
        /// Checks if a file is too large and rotate the files.
        /// </summary>
        /// <param name="path">Path to the file.</param>
        /// <param name="rotateFileSize">Size the file cannot exceed.</param>
        public static void RotateLogFile(string path, long rotateFileSize)
        {
            // Nothing happens until the file is larger than the limit; a file exactly at the limit
            // is kept.
            if (File.Exists(path) && (new FileInfo(path).Length > rotateFileSize))
            {
                string directory = Path.GetDirectoryName(path);
                string extension = Path.GetExtension(path);
                string fileName = Path.GetFileNameWithoutExtension(path);

                // For app.log the older copies are app_1.log and app_2.log in the same folder.
                string logFile_2 = fileName + "_2" + extension;
                string logFile_1 = fileName + "_1" + extension;

                // The oldest copy is removed first so the move to _2 below has a free name.
                if (File.Exists(Path.Combine(directory, logFile_2)))
                {
                    File.SetAttributes(Path.Combine(directory, logFile_2), FileAttributes.Normal);
                    File.Delete(Path.Combine(directory, logFile_2));
                }

                // _1 must move before the live file takes its name; at most two old copies are
                // kept.
                if (File.Exists(Path.Combine(directory, logFile_1)))
                {
                    File.Move(Path.Combine(directory, logFile_1), Path.Combine(directory, logFile_2));
                }

                // Checked again because the file may have gone since the size check.
                if (File.Exists(path))
                {
                    File.Move(path, Path.Combine(directory, logFile_1));
                }
            }
        }

        /// <summary>
        /// Converts an incoming ValidationMode to its string equivalent.
        /// </summary>
        /// <param name="mode">The validation mode to convert.</param>
        /// <returns>The string equivalent of the mode.</returns>
        public static string ValidationModeToString(ValidationMode mode)
        {
            // Gives the usual label for each PDF or PDF/A level, such as "PDF/A-2b".
            switch (mode)
            {
                case ValidationMode.Pdf:
                    return "PDF";
                case ValidationMode.PdfA1A:
                    return "PDF/A-1a";
                case ValidationMode.PdfA1B:
                    return "PDF/A-1b";
                case ValidationMode.PdfA2A:
                    return "PDF/A-2a";
                case ValidationMode.PdfA2B:
                    return "PDF/A-2b";
                case ValidationMode.PdfA2U:
                    return "PDF/A-2u";
                case ValidationMode.PdfA3A:
                    return "PDF/A-3a";
                case ValidationMode.PdfA3B:
                    return "PDF/A-3b";
                case ValidationMode.PdfA3U:
                    return "PDF/A-3u";
            }

            // Any mode not listed above throws.
            throw new NotImplementedException();
        }

        /// <summary>
        /// Pause in milliseconds between retries of FileDelete and FileCopy.
        /// </summary>
        private static int timeout = 100;

        /// <summary>
        /// Guards temp name choice in CreateUniqueTempFileName and CreateUniqueTempFolder.
        /// </summary>
        private static readonly object TempFolderLock = new object();
    }
}
