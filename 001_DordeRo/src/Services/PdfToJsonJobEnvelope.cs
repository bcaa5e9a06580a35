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
	/// THE MAIN CLASSES ARE: DordeRo.Services.PdfToJsonJobEnvelope (just above), DordeRo.Converters.PdfToOfficeConverter and DordeRo.Converters.Plumbing.JobOptions.<para/>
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
	public class PdfToJsonJobEnvelope : PdfToOfficeJobEnvelope
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public PdfToJsonJobEnvelope() : base(LicensePermissions.PdfToWord | LicensePermissions.PdfTools) { }

		/// <summary>
		/// A job envelope name that identifies which ZenveZa PDF action this job responds to.
		/// </summary>
		public override string Name { get { return "PdfToJsonJobEnvelope"; } }

		/// <summary>
		/// This method is used internally by implementations of JobEnvelope.GetXmlOptions().
		/// </summary>
		protected override IEnumerable<JobEnvelopeData> GetJobOptions()
		{
			// Adds no keys of its own, so the saved settings are exactly those of the base
			// envelope.
			foreach (JobEnvelopeData joe in base.GetJobOptions())
				yield return joe;
		}

		/// <summary>
		/// This method is used internally by implementations of JobEnvelope.GetXmlOptions().
		/// </summary>
		protected override void ProcessJobOption(JobEnvelopeData option)
		{
			// Every key goes to the base class, since this job defines no settings of its own.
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

			// Marks the job failed before any conversion work, so an exception thrown inside the
			// using blocks leaves the status at Failure rather than Success.
			Status = JobStatus.Failure;

			// The converter reads a working copy, never SourcePath itself; the copy is disposed
			// when this block exits, on success and on failure alike.
			using (FileWrapper copy = MakeWorkingCopy(SourcePath))
			{
				using (PdfToJsonConverter converter = new PdfToJsonConverter())
				{
					using (CancellableConverter(converter))
					{
						ApplyOptions(converter);
						converter.AddSourceFile(copy.Path);

						if (DoProgress)
							converter.Progress += new EventHandler<ProgressEventArgs>(HandleProgress);

						string outPath;
						// With no OutputFolder the result goes to a unique temporary file;
						// otherwise the source name gets a new extension, so "C:\Data\File.pdf"
						// with folder "C:\Converted\" gives "C:\Converted\File.json".
						if (OutputFolder == null)
							outPath = Utilities.CreateUniqueTempFileName(".json");
						else
							outPath = System.IO.Path.Combine(OutputFolder, System.IO.Path.GetFileNameWithoutExtension(SourcePath) + ".json");

						ConversionStatus status = converter.ConvertTo(outPath, true);
						if (status != ConversionStatus.Success)
						{
							// Copy protection is reported as a password failure; every other
							// non-OK status is a plain failure, and Message carries the status
							// name either way.
							if (status == ConversionStatus.FileHasCopyProtection)
								Status = JobStatus.InvalidPasswordFailure;
							else
								Status = JobStatus.Failure;

							Message = status.ToString();
							return;
						}

						// The path is recorded only after an OK conversion, so OutputPaths never
						// lists a file from a failed run.
						OutputPaths.Add(outPath);
						Status = JobStatus.Success;
					}
				}
			}
		}
	}
}
