using DordeRo.Converters;
using DordeRo.Converters.Plumbing;
using DordeRo.Model.Pdf.Pages;
using DordeRo.Plumbing;
using DordeRo.Properties;
using DordeRo.Services.Plumbing;
using static DordeRo.Services.Plumbing.JobEnvelope;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DordeRo.Services
{
    /// <summary>
    /// A Job Envelope that creates a PDF from the source file
    /// </summary>
    public class ToPdfJobEnvelope : PdfToJobEnvelope
    {
        /// <summary>
        /// Produces a PDF with tags for reflow of the contents.
        /// If this property is set to true, the file cannot have any incremental updates. This file will be
        /// the most recent updated revision of the PDF.
        /// </summary>
        /// <value>True if the file should be tagged for reflow.</value>
        public bool CreateTagged { get; set; }

        /// <summary>
        /// Creates a new instances of the <see cref="ToPdfJobEnvelope"/> class.
        /// </summary>
        public ToPdfJobEnvelope()
            : base(LicensePermissions.PdfToWord)
        {
            // Untagged by default, so that a plain conversion keeps the file's incremental
            // updates.
            CreateTagged = false;
        }

        /// <summary>
        /// Gets the name of the job.
        /// </summary>
        /// <value>The name.</value>
        public override string Name
        {
            get
            {
                return "ToPdfJobEnvelope";
            }
        }

        /// <summary>
        /// Returns the list of options to capture in the JobEnvelope XML.
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<JobEnvelopeData> GetJobOptions()
        {
            foreach (JobEnvelopeData option in base.GetJobOptions())
            {
                yield return option;
            }
            // The flag is always written as the literal "true" or "false" to match the exact
            // comparison in ProcessJobOption.
            yield return new JobEnvelopeData("CreateTagged", this.CreateTagged ? "true" : "false");
        }

        /// <summary>
        /// Processes a single job option.
        /// </summary>
        /// <param name="option">The option.</param>
        protected override void ProcessJobOption(JobEnvelopeData option)
        {
            if (option.Key == "CreateTagged")
            {
                // Only the exact lowercase string "true" enables tagging; any other value,
                // including "True", turns it off.
                this.CreateTagged = option.Value == "true";
            }
            else
            {
                base.ProcessJobOption(option);
            }
        }

        private static List<string> GetCreatableTypes()
        {
            Dictionary<string, string> items = CynoLio.SupportedFileTypes;
            List<string> creatableTypes = new List<string>();
            foreach (string key in items.Keys)
            {
                // Upper-cased to match the invariant upper-cased extension computed in CreatePDF.
                creatableTypes.Add(key.ToUpperInvariant());
            }
            return creatableTypes;
        }

        /// <summary>
        /// Returns the PDF file if the source file is a PDF file. If the source file is of a supported type
        /// then it is converted to a PDF.
        /// </summary>
        /// <param name="inputPath">A non-null full path of the source file.</param>
        /// <returns>A PDF file, or null if the source file type is not supported.</returns>
        protected FileWrapper CreatePDF(FileWrapper inputPath)
        {
            // GetExtension can return null, so null is mapped to empty; an empty extension then
            // fails the lookup and gives null.
            string inputExtension = (Path.GetExtension(inputPath.Path) ?? String.Empty).ToUpperInvariant();
            if (inputExtension == ".PDF")
            {
                // A PDF input is returned as the same wrapper. Callers compare wrappers by
                // reference to detect this, so a copy must not be made here.
                return inputPath;
            }
            if (!GetCreatableTypes().Contains(inputExtension))
            {
                return null;
            }
            // The created PDF prefers PDF/A only when this instance is a PDF/A job.
            bool preferPdfAWhenCreating = (this is ToPdfAJobEnvelope);
            string tempFile;
            using (FileWrapper workingCopy = MakeWorkingCopy(inputPath))
            {
                using (PagesModel model = new PagesModel())
                {
                    // The source is rendered from a working copy into a new model, which is then
                    // saved as a temporary PDF.
                    model.InsertRange(0, workingCopy.Path, preferPdfAWhenCreating);
                    tempFile = Utilities.CreateUniqueTempFileName(".pdf");
                    model.Save(tempFile);
                    model.Close();
                }
            }
            return FileWrapper.TemporaryFile(tempFile);
        }

        /// <summary>
        /// Returns the PDF created from the source file, the source file if it was a PDF and pre-processed or null
        /// if the PDF could not be created.
        /// </summary>
        /// <param name="sourceWrapper"></param>
        /// <returns></returns>
        protected FileWrapper CreateAndProcessPdf(FileWrapper sourceWrapper)
        {
            FileWrapper pdfWrapper = null;
            try
            {
                if (DoProgress)
                {
                    UpdateProgress(0);
                }
                pdfWrapper = CreatePDF(sourceWrapper);
                if (pdfWrapper == null)
                {
                    Status = JobStatus.Failure;
                    Message = "Invalid file type. Cannot create PDF from '" + Path.GetExtension(sourceWrapper.Path) + "'";
                    return null;
                }
                // Holds the pre-processed input so it can be disposed when PreProcessPdf replaces
                // it with a new file. When the same wrapper comes back it is kept.
                FileWrapper decryptedWrapper = pdfWrapper;
                pdfWrapper = PreProcessPdf(pdfWrapper);
                if (decryptedWrapper != pdfWrapper)
                {
                    decryptedWrapper.Dispose();
                }
                if (pdfWrapper == null)
                {
                    return null;
                }
                if (CreateTagged)
                {
                    string tempFile;
                    // The untagged file is disposed after tagging, whether tagging succeeds or
                    // fails, since only the tagged temp file is kept.
                    using (pdfWrapper)
                    {
                        using (FileWrapper workingCopy = MakeWorkingCopy(pdfWrapper))
                        {
                            using (PdfToPdfConverter converter = new PdfToPdfConverter())
                            {
                                converter.AddSourceFile(workingCopy.Path);
                                converter.CreateTags = true;
                                if (!String.IsNullOrEmpty(Password))
                                {
                                    converter.Password = Password;
                                }
                                tempFile = Utilities.CreateUniqueTempFileName(".pdf");
                                ConversionStatus result = converter.ConvertTo(tempFile, true);
                                if (result != ConversionStatus.Success)
                                {
                                    Status = JobStatus.Failure;
                                    Message = "Tag PDF failed: " + result.ToString();
                                    // On failure, returning from inside the using block disposes
                                    // pdfWrapper, so the catch never sees a live file to clean up.
                                    return null;
                                }
                            }
                        }
                    }
                    pdfWrapper = FileWrapper.TemporaryFile(tempFile);
                }
                return pdfWrapper;
            }
            catch
            {
                // On any exception, the wrapper built so far is released before rethrowing, so no
                // temp file is left behind.
                if (pdfWrapper != null)
                {
                    pdfWrapper.Dispose();
                }
                throw;
            }
        }

        /// <summary>
        /// All jobs must implement the execute method.
        /// </summary>
        public override void Execute()
        {
            ApplyOptions();
            Status = JobStatus.Failure;
            if (!File.Exists(SourcePath))
            {
                throw new FileNotFoundException("SourcePath '" + SourcePath + "' was not found.");
            }
            FileWrapper inputWrapper = FileWrapper.PermanentFile(SourcePath);
            FileWrapper pdfWrapper = CreateAndProcessPdf(inputWrapper);
            if (pdfWrapper == null)
            {
                return;
            }
            // The source itself was a PDF. It is copied to a temporary file so that MakePermanent
            // and Dispose act on the copy, not the caller's file.
            if (pdfWrapper == inputWrapper)
            {
                pdfWrapper = FileWrapper.CreateTemporaryCopy(inputWrapper.Path);
            }
            // Made permanent before Dispose so that disposing does not delete the output path just
            // recorded.
            pdfWrapper.MakePermanent();
            OutputPaths.Add(pdfWrapper.Path);
            Status = JobStatus.Success;
            pdfWrapper.Dispose();
        }

        /// <summary>
        /// This method will be called by the Execute method after the PDF has been created as a temporary file.
        /// The default implementation returns the passed-in temporary file wrapper.
        /// </summary>
        /// <param name="pdfWrapper">A FileWrapper object for the PDF file which is in a temporary directory.</param>
        /// <returns>An updated FileWrapper object. The returned object will be disposed after the PDF is moved.
        /// To protect local temporary copy of the file from being deleted too soon another temp file can be created.</returns>
        protected virtual FileWrapper PreProcessPdf(FileWrapper pdfWrapper)
        {
            // Overrides may return a new wrapper. CreateAndProcessPdf then disposes the one passed
            // in, and a null return means failure with Status already set.
            return pdfWrapper;
        }
    }
}
