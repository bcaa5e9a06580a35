/*
 * Adds OCR settings to a PDF/A conversion job. GetJobOptions appends the OCR language, image
 * compression and Tesseract data location to the inherited key/value options. ProcessJobOption
 * reads those same keys back and hands any other key to the base class. The data location waits in
 * a field until Execute copies it into the static Ocr setting ahead of the base run. ApplyOptions
 * configures a PdfToPdfAConverter to build a searchable text layer.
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
using DordeRo.Services.Plumbing;
using static DordeRo.Services.Plumbing.JobEnvelope;

namespace DordeRo.Services
{
    public class ToSearchablePdfAJobEnvelope : ToPdfAJobEnvelope
    {
        #region Member variables.

        /// <summary>
        /// Filled only from a "TessDataLocation" option; null means Execute leaves the static Ocr
        /// location as it is.
        /// </summary>
        private string tesseractDataDirectoryLocation;

        #endregion

        #region Properties.

        public ImageCompression OcrImageCompression { get; set; }
        public string OcrLanguage { get; set; }

        #endregion

        public ToSearchablePdfAJobEnvelope()
        {
            tesseractDataDirectoryLocation = null;
        }

        override public string Name
        {
            get { return "ToSearchablePdfAJobEnvelope"; }
        }

        protected override IEnumerable<JobEnvelopeData> GetJobOptions()
        {
            foreach (JobEnvelopeData jobType in base.GetJobOptions())
                yield return jobType;

            if (!string.IsNullOrEmpty(OcrLanguage))
                yield return new JobEnvelopeData("OcrLanguage", OcrLanguage);

            yield return new JobEnvelopeData("OcrImageCompression", OcrImageCompression.ToString());

            // Reads the static Ocr location rather than the field, so the value written is
            // whatever location is set globally at that moment; ProcessJobOption later puts it
            // back into the field.
            if (!String.IsNullOrEmpty(Ocr.TesseractDataDirectoryLocation))
                yield return new JobEnvelopeData("TessDataLocation", Ocr.TesseractDataDirectoryLocation);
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
            // Null or empty leaves the global location unchanged; the assignment comes before
            // base.Execute so it is in place before the base job runs.
            if (!string.IsNullOrEmpty(tesseractDataDirectoryLocation))
            {
                Ocr.TesseractDataDirectoryLocation = tesseractDataDirectoryLocation;
            }

            base.Execute();
        }

        internal override void ApplyOptions(Converter converter)
        {
            PdfToPdfAConverter pdfToPdfAConverter = converter as PdfToPdfAConverter;

            // Any other converter type is left untouched, so these OCR settings reach only PDF/A
            // conversion.
            if (pdfToPdfAConverter == null)
                return;


            pdfToPdfAConverter.OcrAutoRotate = true;
            pdfToPdfAConverter.OcrAlways = false;
            pdfToPdfAConverter.OcrEngine = TextRecoveryEngine.SolidOCR;
            pdfToPdfAConverter.OcrImageCompression = OcrImageCompression;

            // An unset language leaves the converter's own language setting in place.
            if (!string.IsNullOrEmpty(OcrLanguage))
                pdfToPdfAConverter.OcrLanguage = OcrLanguage;

            pdfToPdfAConverter.OcrType = OcrType.CreateSearchableTextLayer;
        }

    }
}
