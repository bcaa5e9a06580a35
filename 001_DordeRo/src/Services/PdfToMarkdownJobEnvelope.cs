using System;
using System.Collections.Generic;
using DordeRo.Converters;
using DordeRo.Converters.Plumbing;
using DordeRo.Plumbing;
using DordeRo.Services.Plumbing;

namespace DordeRo.Services
{
	/// <summary>
	/// This class is part of the DordeRo.Services namespace and is not meant to be used directly.<para/>
	/// THE MAIN CLASSES ARE: DordeRo.Services.PdfToMarkdownJobEnvelope (just above), DordeRo.Converters.PdfToOfficeConverter and DordeRo.Converters.Plumbing.JobOptions.<para/>
	/// The Name property of this class identifies which ZenveZa PDF action this job responds to. There is one class like this one per action, which allows for good command-line auto-completion in PowerShell.<para/>
	/// You can use any of these classes to create an XML file that you can submit to the cloud API, or start automatically on a host.<para/>
	/// You can retrieve the XML file from GetXmlOptions(). Alternatively, you can retrieve the individual XML elements with GetJobOptions().<para/>
	///	The Converter property is a DordeRo.Converters.Plumbing.JobOptions object. Please view the JavaDocs of that class for all available properties.
	/// </summary>
	/// <example><code>PdfToWordJobEnvelope pdfToWord = new PdfToWordJobEnvelope();
	/// pdfToWord.AddSourceFile(@"C:\Data\File.pdf");
	/// pdfToWord.OutputFolder = @"C:\Converted\";
	/// pdfToWord.FailIfExists = true;
	/// pdfToWord.DoProgress = false;
	/// pdfToWord.Execute();
	/// XmlDocument xml = pdfToWord.GetXmlOptions();
	/// xml.Save(@"C:\Data\PdfToWordOptions.xml");
	/// xml.Save(@"C:\Data\PdfToWordOptions.txt");</code></example>
	public class PdfToMarkdownJobEnvelope : PdfToOfficeJobEnvelope
	{
		/// <summary>
		/// Saved under the key "InlineHtml" and read back as true only when the stored value is
		/// exactly "true".
		/// </summary>
		public bool InlineHtml { get; set; }

		public MarkdownImages ImageExport { get; set; }

		public LineTerminator LineTerminator { get; set; }

		/// <summary>
		/// Apply DordeRo.Converters.Plumbing.JobOptions.DetectSoftHyphens behavior.
		/// </summary>
		public bool DetectSoftHyphens { get; set; }

		/// <summary>
		/// Default constructor.
		/// </summary>
		public PdfToMarkdownJobEnvelope() : base(LicensePermissions.PdfToWord | LicensePermissions.PdfTools)
		{
			// Defaults used when no saved setting overrides them: platform line endings, images
			// ignored, soft hyphen detection and inline HTML off.
			this.LineTerminator = DordeRo.Converters.Plumbing.LineTerminator.Platform;
			this.ImageExport = MarkdownImages.Ignore;
			this.DetectSoftHyphens = false;
			this.InlineHtml = false;
		}

		/// <summary>
		/// A job envelope name that identifies which ZenveZa PDF action this job responds to.
		/// </summary>
		public override string Name { get { return "PdfToMarkdownJobEnvelope"; } }

		/// <summary>
		/// This method is used internally by implementations of GetXmlOptions().
		/// </summary>
		protected override IEnumerable<JobEnvelopeData> GetJobOptions()
		{
			foreach (JobEnvelopeData joe in base.GetJobOptions())
				yield return joe;

			// Enum values are saved by their names, and the Parse helpers in ProcessJobOption read
			// those names back; renaming an enum member breaks XML saved earlier.
			yield return new JobEnvelopeData("ImageExport", this.ImageExport.ToString());
			yield return new JobEnvelopeData("InlineHtml", InlineHtml ? "true" : "false");
			yield return new JobEnvelopeData("LineTerminator", this.LineTerminator.ToString());
			yield return new JobEnvelopeData("DetectSoftHyphens", DetectSoftHyphens ? "true" : "false");
		}

		/// <summary>
		/// This method is used internally by implementations of GetXmlOptions().
		/// </summary>
		protected override void ProcessJobOption(JobEnvelopeData option)
		{
			// Keys handled here return without reaching the base class; any other key falls
			// through to base.ProcessJobOption.
			switch (option.Key)
			{
				case "ImageExport":
					ImageExport = JobEnvelopeHelper.ParseMarkdownImages(option.Value);
					return;

				case "InlineHtml":
					// The match is exact and case sensitive, so "True", "1" or an empty value all
					// read back as false.
					InlineHtml = option.Value == "true";
					return;

				case "LineTerminator":
					LineTerminator = JobEnvelopeHelper.ParseLineTerminator(option.Value);
					return;

				case "DetectSoftHyphens":
					DetectSoftHyphens = option.Value == "true";
					return;
			}

			base.ProcessJobOption(option);
		}

		/// <summary>
		/// This method is used internally by implementations of DordeRo.Services.Plumbing.JobEnvelope.HandleProgress()
		/// </summary>
		protected override double GetProgressPercent(ProgressEventArgs e)
		{
			return Get3StageProgressPercent(e);
		}

		/// <summary>
		/// Internal implementation of the Execute method.<para/>
		/// To respond to progress events, subscribe to the Progress event of the literal converter; namely the JobOptions, and not the OfficeConverter.
		/// </summary>
		public override void Execute()
		{
			// Success is set first so the only way it can differ after base.Execute() is that the
			// base changed it to report a failure.
			Status = JobStatus.Success;
			base.Execute();

			if (Status != JobStatus.Success)
				return;

			// Marks the job failed before conversion, so an exception inside the using blocks
			// leaves Failure rather than Success.
			Status = JobStatus.Failure;

			using (FileWrapper copy = MakeWorkingCopy(SourcePath))
			{
				using (PdfToMarkdownConverter converter = new PdfToMarkdownConverter())
				{
					using (CancellableConverter(converter))
					{
						ApplyOptions(converter);
						converter.AddSourceFile(copy.Path);

						if (DoProgress)
							converter.Progress += new EventHandler<ProgressEventArgs>(HandleProgress);

						// The Markdown settings are copied after ApplyOptions, so they win over
						// anything ApplyOptions may set on the same properties.
						converter.InlineHtml = InlineHtml;
						converter.ImageExport = ImageExport;
						converter.LineTerminator = LineTerminator;
						converter.DetectSoftHyphens = DetectSoftHyphens;

						string outPath;
						// With no OutputFolder the output is a unique temporary .md file;
						// otherwise "File.pdf" becomes "File.md" in OutputFolder.
						if (OutputFolder == null)
							outPath = Utilities.CreateUniqueTempFileName(".md");
						else
							outPath = System.IO.Path.Combine(OutputFolder, System.IO.Path.GetFileNameWithoutExtension(SourcePath) + ".md");

						ConversionStatus status = converter.ConvertTo(outPath, true);
						if (status != ConversionStatus.Success)
						{
							// Copy protection maps to a password failure, anything else to a plain
							// failure; Message holds the status name.
							if (status == ConversionStatus.FileHasCopyProtection)
								Status = JobStatus.InvalidPasswordFailure;
							else
								Status = JobStatus.Failure;

							Message = status.ToString();
							return;
						}

						// Added only after an OK result, so OutputPaths never names output from a
						// failed conversion.
						OutputPaths.Add(outPath);
						Status = JobStatus.Success;
					}
				}
			}
		}
	}
}
