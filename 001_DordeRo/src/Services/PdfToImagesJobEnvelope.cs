/*
 * Carries PDF-to-image settings as a job that round-trips through key/value options, then converts
 * a working copy of SourcePath. The converter either extracts embedded images or renders pages.
 * Page DPI and drawing core are sent only for page rendering. Execute requires base.Execute to
 * succeed first. It then copies the produced images into OutputFolder, or a new unique temporary
 * folder when none is set, records them in OutputPaths and maps the converter's status to a job
 * status and message.
 */
using System;
using System.Collections.Generic;
using System.IO;

using DordeRo.Converters;
using DordeRo.Converters.Plumbing;
using DordeRo.Pdf.Interop;
using DordeRo.Plumbing;
using DordeRo.Services.Plumbing;
using static DordeRo.Services.Plumbing.JobEnvelope;

namespace DordeRo.Services
{
	public class PdfToImagesJobEnvelope : PdfToJobEnvelope
	{
		#region Properties

		public ImageDocumentType OutputType { get; set; }
		public int PageDPI { get; set; }
		public ImageConversionType ConversionType { get; set; }
		public DrawingCore DrawingCore { get; set; }
		#endregion

		#region Construction

		/// <summary>
		/// Defaults are 96 DPI, image extraction and GdiPlus drawing. The job is checked against
		/// the PdfTools license permission.
		/// </summary>
		public PdfToImagesJobEnvelope()
			: base(LicensePermissions.PdfTools)
		{
			// Initialise defaults to match those of core.
			this.PageDPI = 96;
			this.ConversionType = ImageConversionType.ExtractImages;
			this.OutputType = ImageDocumentType.Default;
			this.DrawingCore = DrawingCore.GdiPlus;
		}
		#endregion

		#region IJobEnvelope

		public override string Name
		{
			get { return "PdfToImagesJobEnvelope"; }
		}

		/// <summary>
		/// Enum values are written by name and PageDPI as a decimal string, matching the parsers
		/// used in ProcessJobOption.
		/// </summary>
		protected override IEnumerable<JobEnvelopeData> GetJobOptions()
		{
			foreach (JobEnvelopeData jed in base.GetJobOptions())
			{
				yield return jed;
			}

			yield return new JobEnvelopeData("OutputType", this.OutputType.ToString());
			yield return new JobEnvelopeData("ConversionType", this.ConversionType.ToString());
			yield return new JobEnvelopeData("DrawingCore", this.DrawingCore.ToString());
			yield return new JobEnvelopeData("PageDPI", this.PageDPI.ToString());
		}

		protected override void ProcessJobOption(JobEnvelopeData option)
		{
			switch (option.Key)
			{
				case "OutputType":
					this.OutputType = JobEnvelopeHelper.ParseImageDocumentType(option.Value);
					break;
				case "ConversionType":
					this.ConversionType = JobEnvelopeHelper.ParseImageConversionType(option.Value);
					break;
				case "DrawingCore":
					this.DrawingCore = JobEnvelopeHelper.ParseImageDrawingCore(option.Value);
					break;
				case "PageDPI":
					this.PageDPI = int.Parse(option.Value);
					break;
				default:
					base.ProcessJobOption(option);
					break;
			}
		}

		/// <summary>
		/// "PageInfo" events report a plain ratio of Progress to MaxProgress. For example, 3 of 12
		/// gives 25. All other events use the three-stage calculation.
		/// </summary>
		protected override double GetProgressPercent(ProgressEventArgs e)
		{
			if (e.StatusDescription == "PageInfo")
			{
				return (e.Progress * 100d) / e.MaxProgress;
			}

			return this.Get3StageProgressPercent(e);
		}

		/// <summary>
		/// The same status pattern as other jobs applies: Success before base.Execute detects a
		/// base failure, and Failure afterwards is the fallback.
		/// </summary>
		public override void Execute()
		{
			this.Status = JobStatus.Success;
			base.Execute();

			// If base.Execute() didn't fail add the severity of return statuses we will see..
			if (this.Status != JobStatus.Success)
				return;

			this.Status = JobStatus.Failure;

			using (FileWrapper wrapper = this.MakeWorkingCopy(this.SourcePath))
			{
                using (var converter = new PdfToImageConverter())
                {
                    using (this.CancellableConverter(converter))
                    {
						this.ApplyOptions(converter);
						converter.AddSourceFile(wrapper.Path);

						converter.OutputType = this.OutputType;
						converter.ConversionType = this.ConversionType;

						// Only for page extraction:
						if (this.ConversionType == ImageConversionType.ExtractPages)
						{
							converter.PageDPI = this.PageDPI;
							converter.DrawingCore = this.DrawingCore;
						}
						
						if (this.DoProgress)
						{
							converter.Progress +=
								new EventHandler<DordeRo.ProgressEventArgs>(this.HandleProgress);
						}

						converter.Convert();
						if (converter.Results.Count == 1)
						{
							// Check the pdf to images conversion return statuses and translate to
							// job statuses. Assign job message too.
							ConversionStatus status = converter.Results[0].Status;
							switch (status)
							{
								case ConversionStatus.Success:
								case ConversionStatus.NoImagesToExtract:
									// NoImagesToExtract shares this branch so that it and a
									// Success with zero paths both end as NoImagesFailure.
									StringsArray paths = converter.Results[0].Paths;

									// 'Success' with no returned images counts as no images.
									if ((status == ConversionStatus.NoImagesToExtract) || paths.Count < 1)
									{
										this.Status = JobStatus.NoImagesFailure;
										this.Message = status.ToString();
										break;
									}

									// Copy generated files to outdir.
									string outDir;
									// Creating an existing directory is harmless, so a
									// caller-supplied folder may already exist.
									if (this.OutputFolder == null)
									{
										outDir = Utilities.CreateUniqueTempFolder();
									}
									else
									{
										outDir = this.OutputFolder;
									}

									Directory.CreateDirectory(outDir);

									for (int i = 0; i < paths.Count; i++)
									{
										string name = Path.GetFileName(paths[i]);

										if(this.ConversionType == ImageConversionType.ExtractPages)
										{
											// Rendered pages are renamed by their 1-based
											// position, padded to six digits, keeping the
											// extension. For example, the third path "x.png"
											// becomes "page_000003.png". Extracted images keep
											// their original names.
											name = "page_" + (i + 1).ToString("D6") + Path.GetExtension(name);
										}

										string outPath = Path.Combine(outDir, name);

										Utilities.FileCopy(paths[i], outPath, true);
										this.OutputPaths.Add(outPath);
									}

									this.Status = JobStatus.Success;
									break;

								// Copy protection is reported as a password failure.
								case ConversionStatus.FileHasCopyProtection:
									this.Status = JobStatus.InvalidPasswordFailure;
									this.Message = status.ToString();
									break;

								// Any other status fails the job and uses the status name as the
								// message.
								default:
									this.Status = JobStatus.Failure;
									this.Message = status.ToString();
									break;
							}
						}
                    }
                }
			}
		}
		#endregion
	}
}
