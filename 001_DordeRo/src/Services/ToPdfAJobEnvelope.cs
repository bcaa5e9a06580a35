using DordeRo.Converters;
using DordeRo.Converters.Plumbing;
using DordeRo.Plumbing;
using DordeRo.Pdf;
using DordeRo.Pdf.Reports;
using DordeRo.Properties;
using DordeRo.Services.Plumbing;
using static DordeRo.Services.Plumbing.JobEnvelope;
using System;
using System.Collections.Generic;
using System.IO;

namespace DordeRo.Services
{
    /// <summary>
    ///  A Job Envelope wrapper on the PdfToPdfAConverter
    /// </summary>
    public class ToPdfAJobEnvelope : ToPdfJobEnvelope
    {
        /// <summary>
        /// Gets or sets whether PDF 1.7 or PDF/A 2B should be validated.
        /// </summary>
        /// <value>The validation mode.</value>
        public ValidationMode ValidationMode { get; set; }

        /// <summary>
        /// Gets or sets a text watermark that should be drawn on each page.
        /// </summary>
        /// <value>The text watermark.</value>
        public TextWatermark TextWatermark { get; set; }

        /// <summary>
        /// Gets the PDF ISO 19005 conversion.
        /// </summary>
        /// <value>The PDF/A status.</value>
        public PdfAConversionStatus PdfAStatus { get; private set; }

        /// <summary>
        /// Creates a new instance of the <see cref="ToPdfAJobEnvelope"/> class.
        /// </summary>
        public ToPdfAJobEnvelope()
        {
            // PDF/A-2B is the default because the only other modes are rejected when read back
            // from an envelope: None is invalid and Pdf is not implemented.
            ValidationMode = ValidationMode.PdfA2B;
            // Starts as Failure so that a job which returns early, before the converter reports a
            // result, never records a compliant status.
            PdfAStatus = PdfAConversionStatus.Failure;
        }

        /// <summary>
        /// Gets the name of the job.
        /// </summary>
        /// <value>The name.</value>
        public override string Name
        {
            get
            {
                return "ToPdfAJobEnvelope";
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
            // The watermark is written only when set, so a round trip leaves it null;
            // ProcessJobOption would otherwise have to parse a missing value.
            if (this.TextWatermark != null)
            {
                yield return new JobEnvelopeData("TextWatermark", this.TextWatermark.ToString());
            }
            // Written after the base options; ProcessJobOption handles its own keys first and
            // passes any other key to the base, so the order does not affect reading.
            yield return new JobEnvelopeData("ValidationMode", this.ValidationMode.ToString());
        }

        /// <summary>
        /// Processes a single job option.
        /// </summary>
        /// <param name="option">The option.</param>
        protected override void ProcessJobOption(JobEnvelopeData option)
        {
            switch (option.Key)
            {
                case "TextWatermark":
                    this.TextWatermark = TextWatermark.Parse(option.Value);
                    break;

                case "ValidationMode":
                    {
                        ValidationMode validationMode = JobEnvelopeHelper.ParseValidationMode(option.Value);
                        // Detect is rejected here because the converter must validate against some
                        // standard to report a PDF/A status.
                        if (validationMode == ValidationMode.Detect)
                        {
                            throw new InvalidOperationException();
                        }
                        // Plain PDF validation is refused for this job even though the enum allows
                        // it.
                        if (validationMode == ValidationMode.Pdf)
                        {
                            throw new NotImplementedException();
                        }
                        this.ValidationMode = validationMode;
                        break;
                    }

                default:
                    base.ProcessJobOption(option);
                    break;
            }
        }

        /// <summary>
        /// Returns the list of results to capture in the JobEnvelope XML.
        /// </summary>
        /// <returns></returns>
        protected override IEnumerable<JobEnvelopeData> GetResults()
        {
            foreach (JobEnvelopeData result in base.GetResults())
            {
                yield return result;
            }
            yield return new JobEnvelopeData("PdfAStatus", this.PdfAStatus.ToString());
        }

        /// <summary>
        /// Processes a single job result, filling in the appropriate property.
        /// </summary>
        /// <returns>True if processed, False if not.</returns>
        /// <param name="result">A result line from the Job Envelope XML file</param>
        protected override bool ProcessResult(JobEnvelopeData result)
        {
            // Only PdfAStatus is handled here; every other result key goes to the base class,
            // which reports whether it recognised it.
            if (result.Key == "PdfAStatus")
            {
                this.PdfAStatus = JobEnvelopeHelper.ParsePdfAConversionStatus(result.Value);
                return true;
            }
            else
            {
                return base.ProcessResult(result);
            }
        }

        /// <summary>
        /// Used to convert the progress in the ProgressEvenT to a percent completed.
        /// </summary>
        protected override double GetProgressPercent(ProgressEventArgs e)
        {
            // Only progress events whose description starts with "Validating" count; all others
            // report 0. For example, Progress 30 of MaxProgress 120 gives 25 percent.
            return e.StatusDescription.StartsWith("Validating") ? e.Progress * 100d / e.MaxProgress : 0;
        }

        /// <summary>
        /// Returns the PDF file, decrypted if necessary. If the password is invalid the status is set and null is returned.
        /// </summary>
        /// <param name="pdfWrapper"></param>
        /// <returns></returns>
        protected override FileWrapper PreProcessPdf(FileWrapper pdfWrapper)
        {
            // Without a password the file is returned as is, and the converter later opens it
            // without one.
            if (string.IsNullOrEmpty(Password))
            {
                return pdfWrapper;
            }
            try
            {
                string tempFile;
                // Work on a copy so that opening and rewriting the document never touches the
                // wrapper's own file.
                using (FileWrapper workingCopy = MakeWorkingCopy(pdfWrapper))
                {
                    using (PdfDocument document = new PdfDocument(workingCopy.Path))
                    {
                        document.Open(Password);
                        // A password that opens the file only in user mode is not enough. It must
                        // also grant owner mode, or the file is treated as copy protected.
                        if (document.AuthenticationMode == AuthenticationModeType.User)
                        {
                            if (document.EnterOwnerAuthenticationMode(Password) != DordeRo.Interop.NativeError.Success)
                            {
                                throw new InvalidOperationException(Resources.FileHasCopyProtection);
                            }
                        }
                        tempFile = Utilities.CreateUniqueTempFileName(".pdf");
                        // The decrypted document is saved to a fresh temp file, which the caller
                        // then owns through the returned wrapper.
                        document.SaveAsProtected(tempFile, null, OverwriteMode.ForceOverwrite);
                    }
                }
                return FileWrapper.TemporaryFile(tempFile);
            }
            catch (InvalidOperationException x)
            {
                // The failure kind is recognised by comparing the exception message with resource
                // strings, so changing those strings changes the status reported.
                this.Message = x.Message;
                if (this.Message == Resources.FileHasCopyProtection)
                {
                    this.Status = JobStatus.InvalidPasswordFailure;
                }
                else if (this.Message == Resources.BadDataOpeningFile)
                {
                    this.Status = JobStatus.BadDataFailure;
                }
                else if (this.Message == Resources.UnknownFrameworkError)
                {
                    this.Status = JobStatus.InternalErrorFailure;
                }
                else
                {
                    this.Status = JobStatus.Failure;
                }
            }
            // Reached only after a caught failure; Status and Message are already set, and the
            // caller stops when it sees null.
            return null;
        }

        /// <summary>
        /// All jobs must implement the execute method.
        /// </summary>
        public override void Execute()
        {
            ApplyOptions();
            // Pessimistic default: any early return below leaves the job marked as failed.
            Status = JobStatus.Failure;
            if (!File.Exists(SourcePath))
            {
                throw new FileNotFoundException("SourcePath '" + SourcePath + "' was not found.");
            }
            FileWrapper inputWrapper = FileWrapper.PermanentFile(SourcePath);
            // pdfWrapper can be null here. The using statements tolerate a null resource, and the
            // null check is made inside them so that the converter is still disposed on the early
            // return.
            using (FileWrapper pdfWrapper = CreateAndProcessPdf(inputWrapper))
            {
                using (FileWrapper workingCopy = MakeWorkingCopy(pdfWrapper))
                {
                    using (PdfToPdfAConverter converter = new PdfToPdfAConverter())
                    {
                        // The handle returned here cancels the converter's link to the job when
                        // disposed, so it is scoped to this conversion.
                        using (CancellableConverter(converter))
                        {
                            // CreateAndProcessPdf has already set Status and Message for this
                            // case.
                            if (pdfWrapper == null)
                            {
                                return;
                            }
                            converter.AddSourceFile(workingCopy.Path);
                            converter.ValidationMode = ValidationMode;
                            converter.ShowWarnings = false;
                            converter.OcrEngine = TextRecoveryEngine.SolidOCR;
                            converter.OcrType = OcrType.None;
                            converter.TextWatermark = TextWatermark;
                            if (DoProgress)
                            {
                                converter.Progress += HandleProgress;
                            }
                            ApplyOptions(converter);
                            try
                            {
                                converter.Convert();
                            }
                            catch (InvalidOperationException x)
                            {
                                this.Message = x.Message;
                                if (this.Message == Resources.FileHasCopyProtection)
                                {
                                    this.Status = JobStatus.InvalidPasswordFailure;
                                }
                                else if (this.Message == Resources.BadDataOpeningFile)
                                {
                                    this.Status = JobStatus.BadDataFailure;
                                }
                                else if (this.Message == Resources.UnknownFrameworkError)
                                {
                                    this.Status = JobStatus.InternalErrorFailure;
                                }
                                else
                                {
                                    this.Status = JobStatus.Failure;
                                }
                                return;
                            }
                            // Exactly one source file was added, so any other result count is
                            // treated as a failure, leaving Status as Failure.
                            if (converter.Results.Count != 1)
                            {
                                return;
                            }
                            PdfAConversionResult pdfaResult = converter.Results[0] as PdfAConversionResult;
                            if (pdfaResult == null)
                            {
                                return;
                            }
                            string outputPath;
                            if (OutputFolder == null)
                            {
                                outputPath = Utilities.CreateUniqueTempFileName(".pdf");
                            }
                            else
                            {
                                // The output keeps the source's base name with a .pdf extension,
                                // overwriting any file of that name in the output folder.
                                outputPath = Path.Combine(OutputFolder, Path.GetFileNameWithoutExtension(SourcePath) + ".pdf");
                            }
                            this.PdfAStatus = pdfaResult.PdfAStatus;
                            // ErrorsFixed still produces a usable PDF/A file, so it counts as
                            // success like Compliant does.
                            if (pdfaResult.PdfAStatus == PdfAConversionStatus.Compliant || pdfaResult.PdfAStatus == PdfAConversionStatus.ErrorsFixed)
                            {
                                Utilities.FileCopy(pdfaResult.Paths[0], outputPath, true);
                                OutputPaths.Add(outputPath);
                                Status = JobStatus.Success;
                            }
                            else
                            {
                                Status = JobStatus.Failure;
                                Message = pdfaResult.PdfAStatus.ToString();
                            }
                            // Any status other than Compliant, including ErrorsFixed, also saves a
                            // validation report beside the output, under the output's name with
                            // an .xml extension.
                            if (pdfaResult.PdfAStatus != PdfAConversionStatus.Compliant)
                            {
                                using (PdfAReport report = converter.Report)
                                {
                                    string reportPath = Path.ChangeExtension(outputPath, ".xml");
                                    report.Save(reportPath);
                                    OutputPaths.Add(reportPath);
                                    // An encrypted report marks the job as a password failure,
                                    // whatever status was set just above.
                                    if (report.Encrypted)
                                    {
                                        Status = JobStatus.InvalidPasswordFailure;
                                    }
                                    return;
                                }
                            }
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empty on purpose: this job sets every converter option directly in Execute.
        /// </summary>
        internal override void ApplyOptions(Converter converter)
        {
        }
    }
}
