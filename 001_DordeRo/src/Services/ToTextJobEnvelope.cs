/*
 * Converts a source file to plain text by way of a PDF. Execute builds a PDF from the source
 * through the inherited CreateAndProcessPdf and copies it. It then runs a PdfToTextConverter on
 * the copy with this job's OCR mode and language, and a successful .txt output is added to
 * OutputPaths. OCR options travel as key/value job data as in the searchable PDF envelopes. A
 * stored Tesseract data location is copied into the static Ocr setting before conversion.
 */
using System;
using System.Collections.Generic;

using DordeRo.Converters;
using DordeRo.Converters.Plumbing;
using DordeRo.Imaging;
using DordeRo.Plumbing;
using DordeRo.Properties;
using static DordeRo.Services.Plumbing.JobEnvelope;
using DordeRo.Services.Plumbing;
using System.IO;

namespace DordeRo.Services
{
    public class ToTextJobEnvelope : ToPdfJobEnvelope
    {
        #region Member variables

        private string tesseractDataDirectoryLocation;
        #endregion

        #region Properties.

        public string OcrLanguage { get; set; }
        public TextRecovery OcrMode { get; set; }
        #endregion

        public ToTextJobEnvelope()
            : base()
        {
            // OCR defaults to off and becomes automatic only when the license check allows
            // professional OCR; a later "OcrMode" option overrides either.
            OcrMode = TextRecovery.Never;

            if (License.ProfessionalOcrOk())
                OcrMode = TextRecovery.Automatic;

            // Empty string, like null, makes Execute skip setting the global location.
            tesseractDataDirectoryLocation = string.Empty;
        }

        override public string Name
        {
            get { return "ToTextJobEnvelope"; }
        }

        protected override IEnumerable<JobEnvelopeData> GetJobOptions()
        {
            foreach (JobEnvelopeData jobType in base.GetJobOptions())
                yield return jobType;

            if (!string.IsNullOrEmpty(OcrLanguage))
                yield return new JobEnvelopeData("OcrLanguage", OcrLanguage);

            yield return new JobEnvelopeData("OcrMode", OcrMode.ToString());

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
                case "OcrMode":
                    OcrMode = JobEnvelopeHelper.ParseTextRecovery(option.Value);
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
            ApplyOptions();

            // Failure is set first, so a thrown exception or an early return leaves the job marked
            // failed unless a later step sets another status.
            Status = JobStatus.Failure;

            if (!File.Exists(SourcePath))
                throw new FileNotFoundException("SourcePath '" + SourcePath + "' was not found.");

            if (!string.IsNullOrEmpty(tesseractDataDirectoryLocation))
            {
                Imaging.Ocr.TesseractDataDirectoryLocation = tesseractDataDirectoryLocation;
            }

            FileWrapper sourceWrapper = FileWrapper.PermanentFile(SourcePath);
            using (FileWrapper pdfWrapper = CreateAndProcessPdf(sourceWrapper))
            using (FileWrapper workingCopyWrapper = MakeWorkingCopy(pdfWrapper))
            using (PdfToTextConverter converter = new DordeRo.Converters.PdfToTextConverter())
            using (CancellableConverter(converter))
            {
                // A null PDF ends the job with no output; the Status set above is not changed
                // here.
                if (pdfWrapper == null)
                {
                    return; // exit if the pdfwrapper is null, this indicates that an error occured 
                }

                converter.AddSourceFile(workingCopyWrapper.Path);
                converter.AutoRotate = true;
                converter.TextRecoveryEngine = TextRecoveryEngine.SolidOCR;
                converter.TextRecoveryEngineNse = TextRecoveryEngineNse.SolidNSE;
                // OcrMode drives OCR text recovery, while the NSE recovery type is always
                // automatic.
                converter.TextRecoveryType = OcrMode;

                if (!string.IsNullOrEmpty(OcrLanguage))
                    converter.TextRecoveryLanguage = OcrLanguage;

                converter.TextRecoveryNseType = TextRecoveryNSE.Automatic;

                if (!string.IsNullOrEmpty(Password))
                    converter.Password = Password;

                String destinationPath;
                // Temp name when there is no OutputFolder; otherwise the working copy's base name
                // with .txt, so a working copy doc.pdf gives OutputFolder\doc.txt.
                if (OutputFolder == null)
                    destinationPath = DordeRo.Plumbing.Utilities.CreateUniqueTempFileName(".txt");
                else
                    destinationPath = Path.Combine(OutputFolder,
                                                   Path.GetFileNameWithoutExtension(workingCopyWrapper.Path) + ".txt");

                ConversionStatus status = converter.ConvertTo(destinationPath, true);
                if (status != ConversionStatus.Success)
                {
                    // Copy protection maps to InvalidPasswordFailure and any other non-success
                    // status to Failure; Message gets the status name.
                    if (status == ConversionStatus.FileHasCopyProtection)
                        Status = JobStatus.InvalidPasswordFailure;
                    else
                        Status = JobStatus.Failure;

                    Message = status.ToString();
                    return;
                }

                // The path is recorded only after a successful conversion.
                OutputPaths.Add(destinationPath);
                Status = JobStatus.Success;
            }
        }
    }
}
