/*
 * Converts office documents to PDF through abstract Setup, DoConversion and Teardown steps that a
 * subclass provides. Sources come from files added one by one and from every file in
 * SourceDirectory with the source extension. Convert runs the conversion on an STA thread and
 * stores one result per source, or one merged result when Combine is set and several files
 * succeed. ConvertTo wraps Convert for exactly one added file: it copies the single output to a
 * chosen folder and name, then deletes the intermediate file.
 */
namespace DordeRo.Pdf.Converters.Plumbing
{
    using DordeRo.Converters.Plumbing;
    using DordeRo.Model.Pdf.Pages;
    using DordeRo.Plumbing;
    using DordeRo.Properties;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Threading;

    public abstract class OfficeToPdfConverter : IDisposable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal List<string> sourceFiles;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal List<IConversionResult> results;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string sourceDirectory;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string outputDirectory;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal OverwriteMode overwriteMode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal string password;

        protected OfficeToPdfConverter()
        {
        }

        internal virtual void Close()
        {
        }

        /// <summary>
        /// Dispose(false) rethrows whatever Close throws, so the finalizer swallows it to keep the
        /// exception off the finalizer thread.
        /// </summary>
        ~OfficeToPdfConverter()
        {
            try
            {
                this.Dispose(false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// SuppressFinalize is reached only when Dispose(true) succeeds; if Close throws, the
        /// finalizer still runs later and calls Close again.
        /// </summary>
        public void Dispose()
        {
            try
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }
            catch (Exception exception1)
            {
                Console.WriteLine("### Detected Exception in  OfficeToPdfConverter::Dispose() : 1###");
                Console.WriteLine(exception1.Message);
                throw;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            try
            {
                this.Close();
            }
            catch (Exception exception1)
            {
                Console.WriteLine("### Detected Exception in  OfficeToPdfConverter::Dispose() : 2 ###");
                Console.WriteLine(exception1.Message);
                throw;
            }
        }

        internal abstract IConversionResult DoConversion(string source);
        internal abstract void Setup();
        internal abstract void Teardown();

        internal string OutputFileExtension
        {
            get
            {
                return "pdf";
            }
        }

        /// <summary>
        /// The file must exist when it is added. Duplicates are matched by exact string, so
        /// "a.docx" and "./a.docx" are both kept. The list is created before the existence check,
        /// so a failed add still leaves an empty list behind.
        /// </summary>
        public void AddSourceFile(string path)
        {
            if (this.sourceFiles == null)
            {
                this.sourceFiles = new List<string>();
            }
            if (!File.Exists(path))
            {
                throw new FileNotFoundException(Resources.SourceFileNotFound, path);
            }
            if (!this.sourceFiles.Contains(path))
            {
                this.sourceFiles.Add(path);
            }
        }

        public void AddSourceFiles(ReadOnlyCollection<string> paths)
        {
            foreach (string str in paths)
            {
                this.AddSourceFile(str);
            }
        }

        public ConversionStatus ConvertTo()
        {
            return this.ConvertTo(null, false);
        }

        public ConversionStatus ConvertTo(string fullpath)
        {
            return this.ConvertTo(fullpath, false);
        }

        public bool OptimizeForSize { get; set; }

        public bool DocumentProperties { get; set; }

        public bool Combine { get; set; }

        public string Password
        {
            get
            {
                return this.password;
            }
            set
            {
                this.password = value;
            }
        }

        /// <summary>
        /// Each call builds a new read-only view over the live list. It is null until a conversion
        /// has run.
        /// </summary>
        public ReadOnlyCollection<IConversionResult> Results
        {
            get
            {
                if (this.results != null)
                {
                    return new ReadOnlyCollection<IConversionResult>(this.results);
                }
                return null;
            }
        }

        /// <summary>
        /// Setting the list to null rather than clearing it puts the converter back into the
        /// no-files state that the checks in GetSourceFiles and ConvertTo test for; AddSourceFile
        /// recreates the list.
        /// </summary>
        public void ClearSourceFiles()
        {
            sourceFiles = null;
        }

        public OverwriteMode OverwriteMode
        {
            get
            {
                return this.overwriteMode;
            }
            set
            {
                this.overwriteMode = value;
            }
        }

        public string SourceDirectory
        {
            get
            {
                return this.sourceDirectory;
            }
            set
            {
                this.sourceDirectory = value;
                // Only one trailing separator is removed, so with '\' as the separator "C:\in\"
                // becomes "C:\in".
                if ((this.sourceDirectory != null) && this.sourceDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    this.sourceDirectory = this.sourceDirectory.Substring(0, this.sourceDirectory.Length - 1);
                }
            }
        }

        public string OutputDirectory
        {
            get
            {
                return this.outputDirectory;
            }
            set
            {
                this.outputDirectory = value;
                if ((this.outputDirectory != null) && this.outputDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    this.outputDirectory = this.outputDirectory.Substring(0, this.outputDirectory.Length - 1);
                }
            }
        }

        /// <summary>
        /// SourceFileExtension is read before any check, so it must be set; "docx" is normalized to
        /// ".docx". Directory matches come first, followed by the added files in the order they
        /// were added.
        /// </summary>
        internal ReadOnlyCollection<object> GetSourceFiles()
        {
            string sourceFileExtension = this.SourceFileExtension;
            if ((sourceFileExtension.Length > 0) && (sourceFileExtension[0] != '.'))
            {
                sourceFileExtension = "." + sourceFileExtension;
            }
            if ((this.sourceFiles == null) || (this.sourceFiles.Count == 0))
            {
                if (string.IsNullOrEmpty(this.sourceDirectory))
                {
                    throw new InvalidOperationException(Resources.SourceFilesNotDefined);
                }
            }
            List<object> list = new List<object>();
            if (this.sourceDirectory != null)
            {
                foreach (string str2 in Directory.GetFiles(this.sourceDirectory, "*" + sourceFileExtension))
                {
                    list.Add(str2);
                }
            }
            if (this.sourceFiles != null)
            {
                foreach (string str3 in this.sourceFiles)
                {
                    // Each added entry is tried in turn, and the first existing candidate wins.
                    // For the entry "report" with ".docx" and source directory "C:\in", the
                    // candidates are "report" resolved against the current directory, then
                    // "report.docx", then "C:\in\report.docx". If none of them exists,
                    // FileNotFoundException is thrown.
                    if (File.Exists(Path.GetFullPath(str3)))
                    {
                        string item = Path.GetFullPath(str3);
                        list.Add(item);
                        continue;
                    }
                    if (File.Exists(str3 + sourceFileExtension))
                    {
                        string str5 = Path.GetFullPath(str3 + sourceFileExtension);
                        list.Add(str5);
                        continue;
                    }
                    if ((this.sourceDirectory != null) && File.Exists(this.sourceDirectory + Path.DirectorySeparatorChar + str3 + sourceFileExtension))
                    {
                        string str6 = Path.GetFullPath(this.sourceDirectory + Path.DirectorySeparatorChar + str3 + sourceFileExtension);
                        list.Add(str6);
                        continue;
                    }
                    throw new FileNotFoundException(Resources.SourceFileNotFound, str3);
                }
            }
            return new ReadOnlyCollection<object>(list);
        }

        public string SourceFileExtension { get; set; }

        /// <summary>
        /// Requires exactly one added file. The output is copied next to the source or to fullpath,
        /// and the status of the single result is returned.
        /// </summary>
        public virtual ConversionStatus ConvertTo(string fullpath, bool overwrite)
        {
            ConversionStatus result = ConversionStatus.Success;
            if ((this.sourceFiles == null) || (this.sourceFiles.Count == 0))
            {
                if (string.IsNullOrEmpty(this.sourceDirectory))
                {
                    throw new InvalidOperationException(Resources.SourceFilesNotDefined);
                }
            }
            // Only the list of added files is counted here, so a converter set up with just a
            // source directory and no added file fails this check even though the check above
            // lets it through.
            if ((this.sourceFiles == null) || (this.sourceFiles.Count != 1))
            {
                throw new InvalidOperationException(Resources.SourceFilesMustBeOne);
            }
            string targetFolder = string.Empty;
            string customName = string.Empty;
            // With no fullpath, the output goes beside the source under the source's name.
            if (string.IsNullOrEmpty(fullpath))
            {
                targetFolder = Path.GetDirectoryName(Path.GetFullPath(this.sourceFiles[0]));
            }
            else
            {
                // A path such as "C:\out\x.pdf" gives the folder "C:\out". A bare name such as
                // "x.pdf" keeps the source file's directory as it was added, which may be relative
                // or empty. In both cases the name becomes "x", because the extension of fullpath
                // is dropped.
                if (fullpath.Contains(Path.DirectorySeparatorChar.ToString()))
                {
                    targetFolder = Path.GetDirectoryName(Path.GetFullPath(fullpath));
                }
                else
                {
                    targetFolder = Path.GetDirectoryName(this.sourceFiles[0]);
                }
                customName = Path.GetFileNameWithoutExtension(fullpath);
            }
            // The chosen overwrite mode stays on the instance after this call, and the output
            // directory is reset to an empty string before conversion.
            this.OverwriteMode = overwrite ? OverwriteMode.ForceOverwrite : OverwriteMode.FailIfExists;
            this.OutputDirectory = string.Empty;
            this.Convert();
            if (this.Results.Count != 1)
            {
                throw new InvalidOperationException(Resources.ResultsFilesMustBeOne);
            }
            result = this.Results[0].Status;
            // A locked source throws here rather than coming back as a status.
            if (result == ConversionStatus.IOFileLocked)
            {
                throw new InvalidOperationException(this.sourceFiles[0] + " file is locked by another process");
            }
            // A PDF/A error still produced a file, so it is copied like a success.
            if ((result == ConversionStatus.Success) || (result == ConversionStatus.PdfAError))
            {
                if (this.Results[0].Paths.Count != 1)
                {
                    throw new InvalidOperationException(Resources.ResultsFilesMustBeOne);
                }
                if (string.IsNullOrEmpty(customName))
                {
                    customName = Path.GetFileNameWithoutExtension(this.sourceFiles[0]);
                }
                string path = Path.GetFullPath(this.Results[0].Paths[0]);
                string extension = Path.GetExtension(path);
                // The extension comes from the converted file, so a custom name "x" with the
                // output "tmp123.pdf" becomes "x.pdf" in the target folder.
                customName = customName + extension;
                string destFileName = Path.Combine(targetFolder, customName);
                try
                {
                    Utilities.FileCopy(path, destFileName, this.OverwriteMode == OverwriteMode.ForceOverwrite);
                }
                catch (Exception exception1)
                {
                    // An IOException during the copy turns into the IOFileLocked status and is
                    // returned instead of thrown; any other exception propagates.
                    if (exception1 is IOException)
                    {
                        result = ConversionStatus.IOFileLocked;
                    }
                    else
                    {
                        result = ConversionStatus.IOError;
                        throw exception1;
                    }
                }
                finally
                {
                    // The intermediate file is removed whether or not the copy worked. Its
                    // attributes are reset first so that a read-only flag cannot block the delete.
                    File.SetAttributes(path, FileAttributes.Normal);
                    File.Delete(path);
                }
            }
            return result;
        }

        /// <summary>
        /// When the caller is not STA, the worker runs on a new STA thread. Join blocks until it
        /// finishes, so Results is set by the time Convert returns.
        /// </summary>
        public virtual void Convert()
        {
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
            {
                Thread thread = new Thread(new ThreadStart(this.ConversionWorker))
                {
                    Name = "STA ConversionWorker"
                };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                thread.Join();
            }
            else
            {
                this.ConversionWorker();
            }
        }

        /// <summary>
        /// Teardown runs in the finally block even when Setup or a conversion throws. Each run
        /// replaces results with a new list.
        /// </summary>
        internal void ConversionWorker()
        {
            try
            {
                this.Setup();
                List<IConversionResult> source = new List<IConversionResult>();
                int num = 0;
                foreach (string str in this.GetSourceFiles())
                {
                    IConversionResult item = this.DoConversion(str);
                    if (item.Status == ConversionStatus.Success)
                    {
                        num++;
                    }
                    source.Add(item);
                }
                // Merging happens only when Combine is set and at least two files succeed. For
                // example, statuses Success, Failed, Success give num = 2, so files 0 and 2 are
                // merged.
                if (!this.Combine || (num <= 1))
                {
                    this.results = source;
                }
                else
                {
                    PagesModel model = new PagesModel();
                    int num2 = 0;
                    for (int i = 0; i < source.Count; i++)
                    {
                        if (source[i].Status == ConversionStatus.Success)
                        {
                            // The first successful file is opened as the base document and its
                            // index is kept in num2; each later success is appended after the
                            // current last page.
                            if (model.PageCount != 0)
                            {
                                PdfPageSource source2 = PdfPageSource.CreateSource(source[i].Source, source[i].Paths[0], model, string.Empty, AccessPermissions.DocumentAssemblying);
                                if (source2 == null)
                                {
                                    throw new InvalidProgramException();
                                }
                                using (IPageSourcesCollection c = new IPageSourcesCollection())
                                {
                                    c.Add(source2);
                                    model.InsertRange(model.PageCount, c);
                                }
                            }
                            else
                            {
                                num2 = i;
                                model.OpenPDF(source[i].Paths[0]);
                            }
                        }
                    }
                    // The merged document is saved to a temporary file and then copied over the
                    // first successful file's output path. After that, results holds a single
                    // result for that source, with its path and the value RemoveTemporary returns
                    // for it.
                    string tempPath = Utilities.CreateUniqueTempFileName(this.OutputFileExtension);
                    model.Save(tempPath);
                    model.Close();
                    Utilities.FileCopy(tempPath, source[num2].Paths[0], true);
                    Utilities.FileDelete(tempPath);
                    this.results = new List<IConversionResult>();
                    ConversionResult item = new ConversionResult(source[num2].Source, source[num2].Status);
                    item.AddResult(source[num2].Paths[0], source[num2].RemoveTemporary(source[num2].Paths[0]));
                    source = null;
                    this.results.Add(item);
                }
            }
            finally
            {
                this.Teardown();
            }
        }

        /// <summary>
        /// Opening the file is only a probe. Any failure, including a missing file or denied
        /// access, reports true.
        /// </summary>
        internal bool IsFileLocked(string filename)
        {
            bool flag = false;
            try
            {
                using (new FileStream(filename, FileMode.Open))
                {
                }
                return flag;
            }
            catch (Exception)
            {
                flag = true;
            }
            return flag;
        }
    }
}
