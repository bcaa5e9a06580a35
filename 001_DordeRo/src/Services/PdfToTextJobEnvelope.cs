/*
 * Holds the settings for a PDF-to-plain-text job, turns them into string key/value pairs and back,
 * and runs the conversion. GetJobOptions yields the base class's pairs first and then this class's
 * settings, and ProcessJobOption parses each pair back, passing unknown keys to the base. Execute
 * runs the base checks first. It then copies the source to a working file, pushes every setting
 * onto a PdfToTextConverter and writes one .txt file, whose path is added to OutputPaths. Status
 * stays Failure while converting, so a failed conversion or a thrown exception leaves the job
 * marked failed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using DordeRo.Plumbing;
using DordeRo.Converters;
using DordeRo.Converters.Plumbing;
using DordeRo.Services.Plumbing;

namespace DordeRo.Services
{
    public class PdfToTextJobEnvelope : PdfToOfficeJobEnvelope
    {
        public int LineLength { get; set; }
        public Encoding Encoding { get; set; }
        public LineTerminator LineTerminator { get; set; }
        public bool DetectAndRemoveHeadersAndFooters { get; set; }
        public bool DetectAndRemoveFootnotes { get; set; }
        public bool TextAnnotationsAsContent { get; set; }
        public bool KeepLineBreaks { get; set; }
        public bool DetectSoftHyphens { get; set; }
        public bool PreserveRareUnicode { get; set; }

        /// <summary>
        /// The base receives the PdfToWord and PdfTools permission flags combined. Defaults are
        /// lines of 100 characters, code page 65001 (UTF-8), the platform line terminator and every
        /// detection or preservation flag switched off.
        /// </summary>
        public PdfToTextJobEnvelope()
            : base (LicensePermissions.PdfToWord | LicensePermissions.PdfTools)
        {
            this.LineLength = 100;
            this.Encoding = Encoding.GetEncoding(65001);
            this.LineTerminator = LineTerminator.Platform;
            this.DetectAndRemoveHeadersAndFooters = false;
            this.DetectAndRemoveFootnotes = false;
            this.TextAnnotationsAsContent = false;
            this.KeepLineBreaks = false;
            this.DetectSoftHyphens = false;
            this.PreserveRareUnicode = false;
        }

        public override string Name { get { return "PdfToTextJobEnvelope"; } }

        protected override IEnumerable<JobEnvelope.JobEnvelopeData> GetJobOptions()
        {
            foreach (var d in base.GetJobOptions()) yield return d;
            yield return new JobEnvelope.JobEnvelopeData("LineLength", this.LineLength.ToString());
            // The encoding travels as its numeric code page, for example UTF-8 as "65001", because
            // ProcessJobOption rebuilds it with Encoding.GetEncoding(int.Parse(...)).
            yield return new JobEnvelope.JobEnvelopeData("Encoding", this.Encoding.CodePage.ToString());
            yield return new JobEnvelope.JobEnvelopeData("LineTerminator", this.LineTerminator.ToString());
            // Booleans are written as lowercase "true" or "false". The reader compares exactly
            // against "true", so any other text, including "True", reads back as false.
            yield return new JobEnvelope.JobEnvelopeData("DetectAndRemoveHeadersAndFooters", this.DetectAndRemoveHeadersAndFooters ? "true" : "false");
            yield return new JobEnvelope.JobEnvelopeData("DetectAndRemoveFootnotes", this.DetectAndRemoveFootnotes ? "true" : "false");
            yield return new JobEnvelope.JobEnvelopeData("TextAnnotationsAsContent", this.TextAnnotationsAsContent ? "true" : "false");
            yield return new JobEnvelope.JobEnvelopeData("KeepLineBreaks", this.KeepLineBreaks ? "true" : "false");
            yield return new JobEnvelope.JobEnvelopeData("DetectSoftHyphens", this.DetectSoftHyphens ? "true" : "false");
            yield return new JobEnvelope.JobEnvelopeData("PreserveRareUnicode", this.PreserveRareUnicode ? "true" : "false");
        }

        protected override void ProcessJobOption(JobEnvelope.JobEnvelopeData option)
        {
            switch (option.Key)
            {
                case "LineLength":
                    // int.Parse throws on text that is not a number. No range is checked, so 0 or
                    // a negative length reaches the converter unchanged.
                    this.LineLength = int.Parse(option.Value); break;
                case "Encoding":
                    this.Encoding = Encoding.GetEncoding(int.Parse(option.Value)); break;
                case "LineTerminator":
                    this.LineTerminator = JobEnvelopeHelper.ParseLineTerminator(option.Value); break;
                case "DetectAndRemoveHeadersAndFooters":
                    this.DetectAndRemoveHeadersAndFooters = option.Value == "true"; break;
                case "DetectAndRemoveFootnotes":
                    this.DetectAndRemoveFootnotes = option.Value == "true"; break;
                case "TextAnnotationsAsContent":
                    this.TextAnnotationsAsContent = option.Value == "true"; break;
                case "KeepLineBreaks":
                    this.KeepLineBreaks = option.Value == "true"; break;
                case "DetectSoftHyphens":
                    this.DetectSoftHyphens = option.Value == "true"; break;
                case "PreserveRareUnicode":
                    this.PreserveRareUnicode = option.Value == "true"; break;
                // Keys this class does not handle go to the base, so the shared options round-trip
                // too.
                default: base.ProcessJobOption(option); break;
            }
        }
        protected override double GetProgressPercent(ProgressEventArgs e)
        {
            // Progress is mapped through the base class's three-stage calculation.
            return Get3StageProgressPercent(e);
        }
        public override void Execute()
        {
            // Success is preset so that base.Execute can report a problem by changing Status,
            // which the check below detects.
            this.Status = JobStatus.Success;

            base.Execute();

            if (this.Status != JobStatus.Success) return;

            // Failure is held until the final assignment, so every return before it leaves the job
            // failed.
            this.Status = JobStatus.Failure;

            // The conversion reads a working copy of the source. The using blocks dispose the
            // cancellation wrapper first, then the converter, then the copy.
            using (var file = this.MakeWorkingCopy(this.SourcePath))
            {
                using (PdfToTextConverter converter = new PdfToTextConverter())
                {
                    using (this.CancellableConverter(converter))
                    {
                        this.ApplyOptions(converter);
                        converter.AddSourceFile(file.Path);
                        // The progress handler is attached only when DoProgress is set.
                        if (this.DoProgress) converter.Progress += this.HandleProgress;

                        converter.LineLength = this.LineLength;
                        converter.Encoding = this.Encoding;
                        converter.LineTerminator = this.LineTerminator;
                        converter.DetectAndRemoveHeadersAndFooters = this.DetectAndRemoveHeadersAndFooters;
                        converter.DetectAndRemoveFootnotes = this.DetectAndRemoveFootnotes;
                        converter.TextAnnotationsAsContent = this.TextAnnotationsAsContent;
                        converter.KeepLineBreaks = this.KeepLineBreaks;
                        converter.DetectSoftHyphens = this.DetectSoftHyphens;
                        converter.PreserveRareUnicode = this.PreserveRareUnicode;

                        string destination;
                        // With no output folder, a unique temporary .txt name is used. Otherwise
                        // the name comes from the original source path, not the working copy, so
                        // "report.pdf" with folder "out" becomes "out/report.txt".
                        if (this.OutputFolder == null)
                        {
                            destination = Utilities.CreateUniqueTempFileName(".txt");
                        }
                        else
                        {
                            destination = Path.Combine(this.OutputFolder, (Path.GetFileNameWithoutExtension(this.SourcePath) + ".txt"));
                        }

                        var status = converter.ConvertTo(destination, true);
                        if (status != ConversionStatus.Success)
                        {
                            // A copy-protected source is reported as InvalidPasswordFailure, and
                            // every other failure as Failure. The status name is kept in Message.
                            if (status == ConversionStatus.FileHasCopyProtection)
                                this.Status = JobStatus.InvalidPasswordFailure;
                            else
                                this.Status = JobStatus.Failure;
                            this.Message = status.ToString();
                            return;
                        }

                        // The output path is recorded only after a successful conversion.
                        this.OutputPaths.Add(destination);
                        this.Status = JobStatus.Success;
                    }
                }
            }
        }
    }
}
