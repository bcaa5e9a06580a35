using System;
using System.Collections.Generic;
using System.IO;

using DordeRo.Plumbing;
using DordeRo.Converters;
using DordeRo.Converters.Plumbing;
using DordeRo.Services.Plumbing;

namespace DordeRo.Services
{
    public class PdfToWordJobEnvelope : PdfToOfficeJobEnvelope
    {
        public HeaderAndFooterMode HeaderAndFooterMode { get; set; }
        public FootnotesMode FootnotesMode { get; set; }
        public bool DetectLists { get; set; }
        public bool DetectTables { get; set; }
        public bool DetectTaggedTables { get; set; }
        public bool DetectSoftHyphens { get; set; }
        public bool DetectTiledPages { get; set; }
        public MarkupAnnotConversionType MarkupAnnotConversionType { get; set; }
        public ReconstructionMode ReconstructionMode { get; set; }
        public WordDocumentType OutputType { get; set; }
        // PDF layout options
        public bool AverageCharacterSpacing { get; set; }
        public ImageAnchoringMode ImageAnchoringMode { get; set; }

        public PdfToWordJobEnvelope()
            : base(LicensePermissions.PdfToWord)
        {
            this.DetectLists = true;
            this.DetectTables = true;
            this.DetectTaggedTables = true;
            this.DetectTiledPages = true;
            this.DetectSoftHyphens = true;
            this.AverageCharacterSpacing = true;
            this.MarkupAnnotConversionType = MarkupAnnotConversionType.Textbox;

            this.OutputType = WordDocumentType.DocX;

            this.FootnotesMode = FootnotesMode.Remove;
        }

        public override string Name { get { return "PdfToWordJobEnvelope"; } }


        protected override IEnumerable<JobEnvelope.JobEnvelopeData> GetJobOptions()
        {
            foreach (var d in base.GetJobOptions()) yield return d;
            yield return new JobEnvelope.JobEnvelopeData("ReconstructionMode", this.ReconstructionMode.ToString());
            yield return new JobEnvelope.JobEnvelopeData("HeaderAndFooterMode", this.HeaderAndFooterMode.ToString());
            yield return new JobEnvelope.JobEnvelopeData("FootnotesMode", this.FootnotesMode.ToString());
            yield return new JobEnvelope.JobEnvelopeData("MarkupAnnotConversionType", this.MarkupAnnotConversionType.ToString());
            yield return new JobEnvelope.JobEnvelopeData("OutputType", this.OutputType.ToString());
            yield return new JobEnvelope.JobEnvelopeData("ImageAnchoringMode", this.ImageAnchoringMode.ToString());
            yield return new JobEnvelope.JobEnvelopeData("DetectLists", this.DetectLists ? "true" : "false");
            yield return new JobEnvelope.JobEnvelopeData("DetectTables", this.DetectTables ? "true" : "false");
            yield return new JobEnvelope.JobEnvelopeData("DetectTaggedTables", this.DetectTaggedTables ? "true" : "false");
            yield return new JobEnvelope.JobEnvelopeData("DetectTiledPages", this.DetectTiledPages ? "true" : "false");
            yield return new JobEnvelope.JobEnvelopeData("DetectSoftHyphens", this.DetectSoftHyphens ? "true" : "false");
            yield return new JobEnvelope.JobEnvelopeData("AverageCharacterSpacing", this.AverageCharacterSpacing ? "true" : "false");
        }

        protected override void ProcessJobOption(JobEnvelope.JobEnvelopeData option)
        {
            switch (option.Key)
            {
                case "OutputType":
                    this.OutputType = JobEnvelopeHelper.ParseWordDocumentType(option.Value); break;
                case "ImageAnchoringMode":
                    this.ImageAnchoringMode = JobEnvelopeHelper.ParseImageAnchoringMode(option.Value); break;
                case "ReconstructionMode":
                    this.ReconstructionMode = JobEnvelopeHelper.ParseReconstructionMode(option.Value); break;
                case "HeaderAndFooterMode":
                    this.HeaderAndFooterMode = JobEnvelopeHelper.ParseHeaderAndFooterMode(option.Value); break;
                case "FootnotesMode":
                    this.FootnotesMode = JobEnvelopeHelper.ParseFootnotesMode(option.Value); break;
                case "MarkupAnnotConversionType":
                    this.MarkupAnnotConversionType = JobEnvelopeHelper.ParseMarkupAnnotConversionType(option.Value); break;
                case "DetectLists":
                    this.DetectLists = option.Value == "true"; break;
                case "DetectTables":
                    this.DetectTables = option.Value == "true"; break;
                case "DetectTaggedTables":
                    this.DetectTaggedTables = option.Value == "true"; break;
                case "DetectTiledPages":
                    this.DetectTiledPages = option.Value == "true"; break;
                case "DetectSoftHyphens":
                    this.DetectSoftHyphens = option.Value == "true"; break;
                case "AverageCharacterSpacing":
                    this.AverageCharacterSpacing = option.Value == "true"; break;
                default: base.ProcessJobOption(option); break;
            }
        }

#if !SILVERLIGHT
        public override void Execute()
        {
            this.Status = JobStatus.Success;

            base.Execute();

            if (this.Status != JobStatus.Success) return;

            this.Status = JobStatus.Failure;

            using (var file = this.MakeWorkingCopy(this.SourcePath))
            {
                using (PdfToWordConverter converter = new PdfToWordConverter())
                {
                    using (this.CancellableConverter(converter))
                    {
                        this.ApplyOptions(converter);
                        converter.AddSourceFile(file.Path);
                        if (this.DoProgress) converter.Progress += this.HandleProgress;

                        converter.OutputType = this.OutputType;
                        converter.HeaderAndFooterMode = this.HeaderAndFooterMode;
                        converter.FootnotesMode = this.FootnotesMode;
                        converter.DetectLists = this.DetectLists;
                        converter.DetectTables = this.DetectTables;
                        converter.DetectTaggedTables = this.DetectTaggedTables;
                        converter.DetectTiledPages = this.DetectTiledPages;
                        converter.DetectSoftHyphens = this.DetectSoftHyphens;
                        converter.MarkupAnnotConversionType = this.MarkupAnnotConversionType;
                        converter.ReconstructionMode = this.ReconstructionMode;
                        converter.AverageCharacterScaling = this.AverageCharacterSpacing;
                        converter.ImageAnchoringMode = this.ImageAnchoringMode;

                        // determine correct file extension for output type
                        string extension = (this.OutputType == WordDocumentType.DocX ? ".docx" : ".rtf");

                        string destination;
                        if (this.OutputFolder == null)
                        {
                            destination = Utilities.CreateUniqueTempFileName(extension);
                        }
                        else
                        {
                            destination = Platform.Path.Combine(this.OutputFolder, (Platform.Path.GetFileNameWithoutExtension(file.Path) + extension));
                        }

                        var status = converter.ConvertTo(destination, true);
                        if (status != ConversionStatus.Success)
                        {
                            if (status == ConversionStatus.FileHasCopyProtection)
                                this.Status = JobStatus.InvalidPasswordFailure;
                            else
                                this.Status = JobStatus.Failure;
                            this.Message = status.ToString();
                            return;
                        }

                        this.OutputPaths.Add(destination);
                        this.Status = JobStatus.Success;
                    }
                }
            }
        }
#endif
    }
}
