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
	/// THE MAIN CLASSES ARE: DordeRo.Services.PdfToPowerPointJobEnvelope (just above), DordeRo.Converters.PdfToOfficeConverter and DordeRo.Converters.Plumbing.JobOptions.<para/>
	/// The Name property of this class identifies which ZenveZa PDF action this job responds to. There is one class like this one per action, which allows for good command-line auto-completion in PowerShell.<para/>
	/// You can use any of these classes to create an XML file that you can submit to the cloud API, or start automatically on a host.<para/>
	/// You can retrieve the XML file from GetXmlOptions(). Alternatively, you can retrieve the individual XML elements with GetJobOptions().<para/>
	///	The Converter property is a DordeRo.Converters.Plumbing.JobOptions object. Please view the JavaDocs of that class for all available properties.
	/// </summary>
	/// <example><code>PdfToPowerPointJobEnvelope pdfToPowerPoint = new PdfToPowerPointJobEnvelope();
	/// pdfToPowerPoint.AddSourceFile(@"C:\Data\File.pdf");
	/// pdfToPowerPoint.OutputFolder = @"C:\Converted\";
	/// pdfToPowerPoint.FailIfExists = true;
	/// pdfToPowerPoint.DoProgress = false;
	/// pdfToPowerPoint.Execute();
	/// XmlDocument xml = pdfToPowerPoint.GetXmlOptions();
	/// xml.Save(@"C:\Data\PdfToPowerPointOptions.xml");
	/// xml.Save(@"C:\Data\PdfToPowerPointOptions.txt");</code></example>
	public class PdfToPowerPointJobEnvelope : PdfToOfficeJobEnvelope
	{
		/// <summary>
		/// Apply DordeRo.Converters.Plumbing.JobOptions.DetectLists behavior.
		/// </summary>
		public bool DetectLists { get; set; }

		/// <summary>
		/// Apply DordeRo.Converters.Plumbing.JobOptions.TextAnnotationsAsSpeakerNotes behavior.
		/// </summary>
		public bool TextAnnotationsAsSpeakerNotes { get; set; }

		/// <summary>
		/// Apply DordeRo.Converters.Plumbing.JobOptions.EmbedFontsMode behavior.
		/// </summary>
		public bool EmbedFonts { get; set; }

		/// <summary>
		/// Default constructor.
		/// </summary>
		public PdfToPowerPointJobEnvelope()
			: base(LicensePermissions.PdfToWord)
		{
			// Defaults used unless a saved setting overrides them; text recovery is switched off
			// for this job type.
			this.DetectLists = true;
			this.TextAnnotationsAsSpeakerNotes = true;
			this.EmbedFonts = false;
			this.TextRecoveryType = DordeRo.Converters.Plumbing.TextRecovery.Never;
		}

		/// <summary>
		/// A job envelope name that identifies which ZenveZa PDF action this job responds to.
		/// </summary>
		public override string Name { get { return "PdfToPowerPointJobEnvelope"; } }

		/// <summary>
		/// This method is used internally by implementations of JobEnvelope.GetXmlOptions().
		/// </summary>
		protected override IEnumerable<JobEnvelopeData> GetJobOptions()
		{
			foreach (JobEnvelopeData joe in base.GetJobOptions())
				yield return joe;

			// Booleans are written as lowercase "true" or "false", which is the only form
			// ProcessJobOption reads as true.
			yield return new JobEnvelopeData("DetectLists", DetectLists ? "true" : "false");
			yield return new JobEnvelopeData("TextAnnotationsAsSpeakerNotes", TextAnnotationsAsSpeakerNotes ? "true" : "false");
			yield return new JobEnvelopeData("EmbedFonts", EmbedFonts ? "true" : "false");
		}

		/// <summary>
		/// This method is used internally by implementations of JobEnvelope.GetXmlOptions().
		/// </summary>
		protected override void ProcessJobOption(JobEnvelopeData option)
		{
			// Keys matched here return early; every other key goes on to base.ProcessJobOption.
			switch (option.Key)
			{
				case "DetectLists":
					DetectLists = option.Value == "true";
					return;

				case "TextAnnotationsAsSpeakerNotes":
					TextAnnotationsAsSpeakerNotes = option.Value == "true";
					return;

				case "EmbedFonts":
					EmbedFonts = option.Value == "true";
					return;
			}

			base.ProcessJobOption(option);
		}

		/// <summary>
		/// Internal implementation of the Execute method.<para/>
		/// To respond to progress events, subscribe to the Progress event of the literal converter; namely the JobOptions, and not the OfficeConverter.
		/// </summary>
		public override void Execute()
		{
			// Success is set first so a different status after base.Execute() can only mean the
			// base reported a failure.
			Status = JobStatus.Success;
			base.Execute();

			if (Status != JobStatus.Success)
				return;

			// Failure is the default from here on, so an exception during conversion never leaves
			// the job marked successful.
			Status = JobStatus.Failure;

			using (FileWrapper copy = MakeWorkingCopy(SourcePath))
			{
				using (PdfToPowerPointConverter converter = new PdfToPowerPointConverter())
				{
					using (CancellableConverter(converter))
					{
						ApplyOptions(converter);
						converter.AddSourceFile(copy.Path);

						// These settings are copied after ApplyOptions, so they override any value
						// ApplyOptions gives the same properties.
						converter.DetectLists = this.DetectLists;
						converter.TextAnnotationsAsSpeakerNotes = this.TextAnnotationsAsSpeakerNotes;
						// The boolean chooses between two modes only: editable fonts are embedded,
						// or no fonts at all.
						if (EmbedFonts)
							converter.EmbedFontsMode = EmbedFontsMode.EmbedEditableFonts;
						else
							converter.EmbedFontsMode = EmbedFontsMode.NoFontEmbedding;

						if (DoProgress)
							converter.Progress += new EventHandler<ProgressEventArgs>(HandleProgress);

						string outPath;
						// With no OutputFolder the output is a unique temporary .pptx file;
						// otherwise "File.pdf" becomes "File.pptx" in OutputFolder.
						if (OutputFolder == null)
							outPath = Utilities.CreateUniqueTempFileName(".pptx");
						else
							outPath = System.IO.Path.Combine(OutputFolder, System.IO.Path.GetFileNameWithoutExtension(SourcePath) + ".pptx");

						ConversionStatus status = converter.ConvertTo(outPath, true);
						if (status != ConversionStatus.Success)
						{
							// Copy protection is reported as a password failure and every other
							// non-OK status as a plain failure; Message keeps the status name.
							if (status == ConversionStatus.FileHasCopyProtection)
								Status = JobStatus.InvalidPasswordFailure;
							else
								Status = JobStatus.Failure;

							Message = status.ToString();
							return;
						}

						// The output path is recorded only after an OK conversion.
						OutputPaths.Add(outPath);
						Status = JobStatus.Success;
					}
				}
			}
		}
	}
}
