using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

using DordeRo.Plumbing;
using DordeRo.Converters;
using DordeRo.Converters.Plumbing;
using DordeRo.Imaging.Plumbing;

namespace DordeRo.Services
{
	using Services.Plumbing;
	
	/// <summary>
	/// Performs a PdfA validation job based on an envelope file.
	/// </summary>
	public class ValidatePdfAJobEnvelope : JobEnvelope 
	{
		/// <summary>
		/// Specifies the PdfA standard the file is checked against.
		/// Defaults to <see cref="DordeRo.Plumbing.ValidationMode.PdfA2B"/>.
		/// </summary>
		public ValidationMode ValidationMode { get; set; }

		/// <summary>
		/// Specifies whether the file should only be verified instead of validated.
		/// </summary>
		public bool VerifyOnly { get; set; }

		/// <summary>
		/// Detected type copied from the single conversion result; stays at its default until a run
		/// succeeds or a "PdfType" result is read back.
		/// </summary>
		public ValidationMode PdfType { get; private set; }

		public PdfAConversionStatus PdfAStatus { get; private set; }

		/// <summary>
		/// Creates a new instance of the ValidatePdfAJobEnvelope class.
		/// </summary>
		public ValidatePdfAJobEnvelope ()
			: base (LicensePermissions.PdfToWord | LicensePermissions.PdfTools)
		{
			// Set before option parsing, so an envelope without a "ValidationMode" option checks
			// against PdfA2B.
			ValidationMode = ValidationMode.PdfA2B;
		}

		/// <summary>
		/// Returns the name of the job envelope.
		/// </summary>
		public override string Name  {
			get { return "ValidatePdfAJobEnvelope"; }
		}

		/// <summary>
		/// Returns the job options processed by this job.
		/// </summary>
		/// <returns>An enumeration of options processed.</returns>
		protected override IEnumerable<JobEnvelopeData> GetJobOptions ()
		{
			foreach (JobEnvelopeData option in base.GetJobOptions ())
				yield return option;
			// Written with ToString, so the names must stay in step with the cases in
			// JobEnvelopeHelper.ParseValidationMode or the envelope cannot be read back.
			yield return new JobEnvelopeData ("ValidationMode", ValidationMode.ToString ());
			yield return new JobEnvelopeData ("VerifyOnly", VerifyOnly ? "true" : "false");
		}

		/// <summary>
		/// Processes a single envelope job option.
		/// </summary>
		/// <param name="option">Option read from the envelope file.</param>
		protected override void ProcessJobOption (JobEnvelopeData option)
		{
			switch (option.Key) {
			case "VerifyOnly": VerifyOnly = option.Value == "true"; break;
			case "ValidationMode": {
				var mode = JobEnvelopeHelper.ParseValidationMode (option.Value);
				// Plain Pdf parses without error but is refused here, so an envelope asking for it
				// fails while options are read.
				if (mode == ValidationMode.Pdf)
					throw new NotImplementedException ();
				ValidationMode = mode;
				break;
			}
			default: base.ProcessJobOption (option); break;
			}
		}

		/// <summary>
		/// Returns the job results to generate.
		/// </summary>
		/// <returns>An enumeration of options processed.</returns>
		protected override IEnumerable<JobEnvelopeData> GetResults ()
		{
			// Type and status are only written for a successful run; after a failure the envelope
			// carries just the base results.
			if (Status == JobStatus.Success) {
				yield return new JobEnvelopeData ("PdfType", PdfType.ToString ());
				yield return new JobEnvelopeData ("PdfAStatus", PdfAStatus.ToString ());
			}
			foreach (JobEnvelopeData result in base.GetResults ())
				yield return result;
		}

		/// <summary>
		/// Processes a single job result for the job.
		/// </summary>
		/// <param name="result">Result to process.</param>
		/// <returns><i>True</i> if job result was processed, <i>false</i> if it should be ignored.</returns>
		protected override bool ProcessResult (JobEnvelopeData result)
		{
			switch (result.Key) {
			case "PdfType": 
				var type = JobEnvelopeHelper.ParseValidationMode (result.Value);
				// A stored type of Detect is rejected, so results written back must hold a
				// concrete detected type.
				if (type == ValidationMode.Detect)
					throw new InvalidOperationException ();
				PdfType = type;
				break;
			case "PdfAStatus": 
				PdfAStatus = JobEnvelopeHelper.ParsePdfAConversionStatus (result.Value);
				break;
			default: return base.ProcessResult (result);
			}
			return true;
		}

		protected override double GetProgressPercent (ProgressEventArgs e)
		{
			// Only steps whose description starts with "Validating" count toward progress; every
			// other step reports 0. With Progress 30 of MaxProgress 120 this gives 25.
			return e.StatusDescription.StartsWith ("Validating") ? e.Progress * 100.0 / e.MaxProgress : 0;
		}

		/// <summary>
		/// Executes the job.
		/// </summary>
		public override void Execute ()
		{
			// Starts as failure and only becomes success when exactly one result comes back, so
			// any exception or unexpected count leaves it failed.
			Status = JobStatus.Failure;
			
			if (!File.Exists (SourcePath))
				throw new FileNotFoundException ("SourcePath '" + SourcePath + "' was not found.");
				
			// The converter reads a working copy, so the report file name below comes from the
			// copy's path, not from SourcePath.
			using (var fw = MakeWorkingCopy (SourcePath))
				using (PdfToPdfAConverter converter = new PdfToPdfAConverter ()) {
					using (CancellableConverter (converter)) {
						converter.AddSourceFile (fw.Path);
						converter.ShowWarnings = false;
						converter.ValidationMode = ValidationMode;
						if (DoProgress)
							converter.Progress += HandleProgress;
						if (VerifyOnly)
							converter.Verify ();
						else
							converter.Validate ();
						// Any other result count leaves PdfType, PdfAStatus and Status unchanged.
						if (converter.Results.Count == 1) {
							PdfAConversionResult result = converter.Results [0] as PdfAConversionResult;
							PdfType = result.PdfType;
							PdfAStatus = result.PdfAStatus;
							if (result.PdfAStatus != PdfAConversionStatus.Compliant) {
								using (var report = converter.Report) {
									if (report != null) {
										// Without an output folder the report goes to a unique
										// temp file; with one, an existing report of the same name
										// is overwritten.
										var filePath = OutputFolder == null
											? DordeRo.Plumbing.Utilities.CreateUniqueTempFileName (".xml")
											: Path.Combine (OutputFolder, Path.GetFileNameWithoutExtension (fw.Path) + ".xml");
										report.Save (filePath);
										var doc = new XmlDocument ();
										doc.Load (filePath);
										var node = doc.SelectSingleNode ("compliance/results");
										if (node != null) {
											// Saved with the working copy's path; the first
											// attribute of compliance/results is rewritten to
											// SourcePath so the report names the file the caller
											// gave.
											node.Attributes [0].Value = SourcePath;
											doc.Save (filePath);
										}
										OutputPaths.Add (filePath);
									}
								}
							}
							Status = JobStatus.Success;
						}
					}
				}
		}
	}
}
