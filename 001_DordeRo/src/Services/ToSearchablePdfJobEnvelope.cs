/*
 * Runs OCR over a PDF before the inherited PDF conversion continues. OCR language, image
 * compression and Tesseract data location are written and read as key/value job data, and Execute
 * copies a stored location into the static Ocr setting before the base job runs. PreProcessPdf
 * opens a working copy with the job password and raises access to owner level. It then applies an
 * OcrTransformer and saves the result as a unique temp file or under OutputFolder. An
 * InvalidOperationException is turned into a job Status and Message, and the method returns null.
 */
using System;
using System.Collections.Generic;

using DordeRo.Converters;
using DordeRo.Converters.Plumbing;
using DordeRo.Imaging;
using DordeRo.Imaging.Plumbing;
using DordeRo.Pdf;
using DordeRo.Pdf.Transformers;
using DordeRo.Plumbing;
using DordeRo.Properties;
using static DordeRo.Services.Plumbing.JobEnvelope;
using DordeRo.Services.Plumbing;
using System.IO;

namespace DordeRo.Services
{
    public class ToSearchablePdfJobEnvelope : ToPdfJobEnvelope
    {
        #region Member variables.

        private string tesseractDataDirectoryLocation;
        #endregion

        #region Properties.

        public ImageCompression OcrImageCompression { get; set; }
        public string OcrLanguage { get; set; }

        /// <summary>
        /// Subclasses can override this to choose a different OCR type for PreProcessPdf; the
        /// default adds a searchable text layer.
        /// </summary>
        protected virtual OcrType OcrType
        {
            get { return OcrType.CreateSearchableTextLayer; }
        }
        #endregion

        public ToSearchablePdfJobEnvelope()
        {
            tesseractDataDirectoryLocation = null;
        }

        override public string Name
        {
            get { return "ToSearchablePdfJobEnvelope"; }
        }


        protected override IEnumerable<JobEnvelopeData> GetJobOptions()
        {
            foreach (JobEnvelopeData jobType in base.GetJobOptions())
                yield return jobType;

            if (!string.IsNullOrEmpty(OcrLanguage))
                yield return new JobEnvelopeData("OcrLanguage", OcrLanguage);

            yield return new JobEnvelopeData("OcrImageCompression", OcrImageCompression.ToString());

            // Writes the current static location, not the field, so a job read back later
            // reapplies whatever location was active when it was written.
            if (!String.IsNullOrEmpty(DordeRo.Imaging.Ocr.TesseractDataDirectoryLocation))
                yield return new JobEnvelopeData("TessDataLocation",
                                                 Imaging.Ocr.TesseractDataDirectoryLocation);
        }

        protected override void ProcessJobOption(JobEnvelopeData option)
        {
            switch (option.Key)
            {
                case "OcrLanguage":
                    OcrLanguage = Ocr.NormalizeOcrLanguage(option.Value);
                    break;
                case "OcrImageCompression":
                    OcrImageCompression = JobEnvelopeHelper.ParseImageCompression(option.Value, OcrImageCompression);
                    break;
                case "TessDataLocation":
                    tesseractDataDirectoryLocation = option.Value;
                    break;
                default:
                    base.ProcessJobOption(option);
                    break;
            }
        }

        public override void Execute()
        {
            // Null or empty keeps the current global location; otherwise it is set before
            // base.Execute so later steps use it.
            if (!string.IsNullOrEmpty(tesseractDataDirectoryLocation))
            {
                Imaging.Ocr.TesseractDataDirectoryLocation = tesseractDataDirectoryLocation;
            }

            base.Execute();
        }

        protected override FileWrapper PreProcessPdf(FileWrapper pdfWrapper)
        {
            try
            {
                string destinationPath = null;
                using (FileWrapper workingCopyWrapper = MakeWorkingCopy(pdfWrapper))
                using (PdfDocument document = new PdfDocument(workingCopyWrapper.Path))
                {
                    document.Open(Password);

                    // A document opened with only user rights is re-authenticated as owner with
                    // the same password. If that fails, the file is treated as copy protected, and
                    // the catch below turns the throw into InvalidPasswordFailure.
                    if (document.AuthenticationMode == AuthenticationModeType.User)
                    {
                        if ((document.EnterOwnerAuthenticationMode(Password) != DordeRo.Interop.NativeError.Success))
                        {
                            throw new InvalidOperationException(Resources.FileHasCopyProtection);
                        }
                    }


                    using (OcrTransformer transformer = new OcrTransformer())
                    {
                        transformer.AddDocument(document);
                        // These OCR settings match those the PDF/A envelope sets on its converter;
                        // when no language is given, the transformer keeps its default.
                        transformer.OcrAlways = false;
                        transformer.OcrAutoRotate = true;
                        transformer.OcrEngine = TextRecoveryEngine.SolidOCR;
                        transformer.OcrImageCompression = OcrImageCompression;

                        if (!string.IsNullOrEmpty(OcrLanguage))
                            transformer.OcrLanguage = OcrLanguage;

                        transformer.OcrType = OcrType;
                        transformer.Transform();

                        // With OutputFolder set, the name comes from the working copy's file name:
                        // a working copy named scan.tmp gives OutputFolder\scan.pdf.
                        if (OutputFolder == null)
                            destinationPath = DordeRo.Plumbing.Utilities.CreateUniqueTempFileName(".pdf");
                        else
                            destinationPath = Path.Combine(OutputFolder,
                                                           Path.GetFileNameWithoutExtension(workingCopyWrapper.Path) + ".pdf");

                        document.SaveAs(destinationPath, OverwriteMode.ForceOverwrite);
                    }
                }

                // The saved file is returned wrapped as temporary, whichever branch chose its
                // path.
                return FileWrapper.TemporaryFile(destinationPath);
            }
            catch (InvalidOperationException e)
            {
                // Status is chosen by exact match of the exception message against resource
                // strings, and any other message gives a plain Failure. Exceptions of other types
                // are not caught here.
                Message = e.Message;

                if (Message == Resources.FileHasCopyProtection)
                {
                    Status = JobStatus.InvalidPasswordFailure;
                }
                else if (Message == Resources.BadDataOpeningFile)
                {
                    Status = JobStatus.BadDataFailure;
                }
                else if (Message == Resources.UnknownFrameworkError)
                {
                    Status = JobStatus.InternalErrorFailure;
                }
                else
                {
                    Status = JobStatus.Failure;
                }
                // Null tells the caller that preprocessing failed; Status and Message already
                // describe why.
                return null;
            }
        }
    }
}
