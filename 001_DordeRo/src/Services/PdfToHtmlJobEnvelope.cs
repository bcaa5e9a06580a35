/*
 * Carries PDF-to-HTML conversion settings as a job that can be written out as key/value options
 * and read back, then runs the conversion. GetJobOptions and ProcessJobOption are mirror images:
 * each key written by one is parsed by the other, and unknown keys go to the base class. Execute
 * must run base.Execute first, then converts a working copy of SourcePath. It copies every
 * produced file and the matching asset folders into the worker's temporary folder, records them in
 * OutputPaths and turns the converter's status into a job status and message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

using DordeRo.Converters;
using DordeRo.Converters.Plumbing;
using DordeRo.Plumbing;
using DordeRo.Services.Plumbing;
using static DordeRo.Services.Plumbing.JobEnvelope;

namespace DordeRo.Services
{
	public class PdfToHtmlJobEnvelope : PdfToOfficeJobEnvelope
	{
		#region Properties

		/// <summary>
		/// Null or empty means "derive the name from SourcePath". The "OutputFilename" option
		/// writes this field directly, so a restored value skips the setter's path stripping and
		/// extension handling.
		/// </summary>
		private string _outputFileName;

		public HtmlImages Images { get; set; }
		public ImageDocumentType ImageType { get; set; }
		public int WidthLimit { get; set; }
		public bool DetectLists { get; set; }
		public bool DetectTiledPages { get; set; }
		public HtmlNavigation HtmlNavigation { get; set; }
		public HtmlSplittingUsing HtmlSplittingUsing { get; set; }
		public HeaderAndFooterMode HeaderAndFooterMode { get; set; }
		public bool ExactMode { get; set; }

		public string OutputFileName
		{
			// Example: with no stored name, SourcePath "C:\in\report.pdf" and ExactMode off, this
			// returns "report.htm".
			get
			{
				// '_outputFileName' is a name with or without an extension.
				if (!string.IsNullOrEmpty(this._outputFileName))
					return this._outputFileName;

				// '_outputFileName' is empty, by setting using the name of the document the source
				// file has.
				if (string.IsNullOrEmpty(SourcePath))
					return null;
					
				return Path.ChangeExtension(Path.GetFileName(SourcePath), this.GetOutputFileExtension());
			}
			set
			{
				// Any directory part is dropped. GetOutputFileExtension below still sees the
				// previously stored name, so an extensionless new name inherits the old name's
				// extension. For example, "report.html" followed by "summary" gives
				// "summary.html".
				string name = Path.GetFileName(value);

				if (!Path.HasExtension(name))
				{
					this._outputFileName = string.Format("{0}.{1}", name, this.GetOutputFileExtension());
				}
				else
				{
					this._outputFileName = name;
				}
			}
		}

		/// <summary>
		/// Returns the extension without its dot. The stored name's own extension wins; otherwise
		/// ExactMode picks "html" and the default is "htm".
		/// </summary>
		private string GetOutputFileExtension()
		{
			if (!string.IsNullOrEmpty(this._outputFileName) && Path.HasExtension(this._outputFileName))
			{
				return Path.GetExtension(this._outputFileName).TrimStart(new char[] { '.' });
			}

			if (this.ExactMode)
			{
				return "html";
			}

			return "htm";
		}
		#endregion

		#region Construction

		/// <summary>
		/// HtmlNavigation, HtmlSplittingUsing and ExactMode are not set here and keep their type
		/// defaults. The job is checked against the PdfToWord license permission.
		/// </summary>
		public PdfToHtmlJobEnvelope()
			: base(LicensePermissions.PdfToWord)
		{
			// Initialise defaults to match those of core.
			this.Images = HtmlImages.Default;
			this.ImageType = ImageDocumentType.Default;
			this.DetectLists = true;
			this.DetectTiledPages = true;
			this.WidthLimit = 0;
			this.HeaderAndFooterMode = HeaderAndFooterMode.Remove;
			this._outputFileName = null;
		}
		#endregion

		#region IJobEnvelope

		public override string Name
		{
			get { return "PdfToHtmlJobEnvelope"; }
		}

		/// <summary>
		/// Base options come first. HtmlSplittingUsing is written as its integer value, because
		/// ProcessJobOption reads it back with int.Parse and a cast. Booleans are written as
		/// lowercase "true" or "false", and OutputFilename may be null.
		/// </summary>
		protected override IEnumerable<JobEnvelopeData> GetJobOptions()
		{
			foreach (JobEnvelopeData jed in base.GetJobOptions())
			{
				yield return jed;
			}

			yield return new JobEnvelopeData("Images", this.Images.ToString());
			yield return new JobEnvelopeData("ImageType", this.ImageType.ToString());
			yield return new JobEnvelopeData("WidthLimit", this.WidthLimit.ToString());
			yield return new JobEnvelopeData("DetectLists", this.DetectLists ? "true" : "false");
			yield return new JobEnvelopeData("DetectTiledPages", this.DetectTiledPages ? "true" : "false");
			yield return new JobEnvelopeData("HtmlNavigation", this.HtmlNavigation.ToString());
			yield return new JobEnvelopeData("HtmlSplittingUsing", ((int)this.HtmlSplittingUsing).ToString());
			yield return new JobEnvelopeData("HeaderAndFooterMode", this.HeaderAndFooterMode.ToString());
			yield return new JobEnvelopeData("ExactMode", this.ExactMode ? "true" : "false");
			yield return new JobEnvelopeData("OutputFilename", this._outputFileName);
		}

		/// <summary>
		/// A boolean becomes true only for the exact string "true". int.Parse throws on a malformed
		/// WidthLimit or HtmlSplittingUsing value.
		/// </summary>
		protected override void ProcessJobOption(JobEnvelopeData option)
		{
			switch (option.Key)
			{
				case "Images":
					this.Images = JobEnvelopeHelper.ParseHtmlImages(option.Value);
					break;
				case "ImageType":
					this.ImageType = JobEnvelopeHelper.ParseImageDocumentType(option.Value);
					break;
				case "HtmlNavigation":
					this.HtmlNavigation = JobEnvelopeHelper.ParseHtmlNavigation(option.Value);
					break;
				case "HtmlSplittingUsing":
					this.HtmlSplittingUsing = (HtmlSplittingUsing)int.Parse(option.Value);
					break;
				case "WidthLimit":
					this.WidthLimit = int.Parse(option.Value);
					break;
				case "DetectTiledPages":
					this.DetectTiledPages = option.Value == "true";
					break;
				case "DetectLists":
					this.DetectLists = option.Value == "true";
					break;
				case "HeaderAndFooterMode":
					this.HeaderAndFooterMode = JobEnvelopeHelper.ParseHeaderAndFooterMode(option.Value);
					break;
				case "ExactMode":
					this.ExactMode = option.Value == "true";
					break;
				case "OutputFilename":
					this._outputFileName = option.Value;
					break;				
				default:
					base.ProcessJobOption(option);
					break;
			}
		}

		protected override double GetProgressPercent(ProgressEventArgs e)
		{
			return this.Get3StageProgressPercent(e);
		}

		/// <summary>
		/// Setting Success before base.Execute lets any status the base assigns show up as a
		/// change. Failure is then the default, so any path that never reaches a success branch
		/// ends as a failure.
		/// </summary>
		public override void Execute()
		{
			this.Status = JobStatus.Success;
			base.Execute();

			// If base.Execute() didn't fail add the severity of return statuses we will see..
			if (this.Status != JobStatus.Success)
				return;

			this.Status = JobStatus.Failure;

			// The working copy, the converter and the cancellation registration are disposed in
			// reverse order once conversion and copying finish.
			using (FileWrapper wrapper = this.MakeWorkingCopy(this.SourcePath))
			{
                using (var converter = new PdfToHtmlConverter())
                {
                    using (this.CancellableConverter(converter))
                    {
						// Shared options are applied first, before the HTML-specific settings
						// below.
						this.ApplyOptions(converter);
						converter.AddSourceFile(wrapper.Path);

                        // Set formatting-related options.
                        converter.DetectLists = this.DetectLists;
                        converter.DetectTiledPages = this.DetectTiledPages;
                        converter.HtmlNavigation = this.HtmlNavigation;
                        converter.HtmlSplittingUsing = this.HtmlSplittingUsing;

						converter.Images = this.Images;
						converter.ImageType = this.ImageType;
						converter.WidthLimit = this.WidthLimit;
						converter.HeaderAndFooterMode = this.HeaderAndFooterMode;
						converter.ExactMode = this.ExactMode;
						
						// Without a stored name, the converter chooses its own output name.
						if (string.IsNullOrEmpty(this._outputFileName) == false)
						{
							converter.OverrideOutputFileName(this._outputFileName);
						}
						
						if (this.DoProgress)
						{
							converter.Progress +=
								new EventHandler<DordeRo.ProgressEventArgs>(this.HandleProgress);
						}

						converter.Convert();
						// Any result count other than exactly one leaves Status at Failure with no
						// message.
						if (converter.Results.Count == 1)
						{
							// Check the pdf to html conversion return statuses and translate to
							// job statuses. Assign job message too.
							IConversionResult cr = converter.Results[0];
							ConversionStatus status = cr.Status;

							// A Success status with no paths falls through to the final else
							// branch, giving Failure with the message "Success".
							if (status == ConversionStatus.Success && cr.Paths.Count >= 1)
							{
								// Copy generated files to the worker's temporary folder.
								string outDir = Utilities.GetWorkerTempFolder(Process.GetCurrentProcess().Id);
								Directory.CreateDirectory(outDir);

								foreach (string tempPath in cr.Paths)
								{
									// Files are placed directly under outDir by file name alone,
									// so any subfolder structure in the result paths is flattened.
									string srcFullPath = Path.Combine(outDir, Path.GetFileName(tempPath));
									
									// When a file already sits at its destination, it is not
									// copied onto itself; instead it is passed to RemoveTemporary
									// on the result.
									if (string.Equals(tempPath, srcFullPath, 
										StringComparison.InvariantCultureIgnoreCase))
									{
										cr.RemoveTemporary(tempPath);
									}
									else
									{
										Utilities.FileCopy(tempPath, srcFullPath, true);
									}
									
									this.OutputPaths.Add(srcFullPath);
								}

								// Copies the file asset folder:
								string outputFileNoExtension = Path.GetFileNameWithoutExtension(cr.Paths[0]);
								string outputPath = Path.GetDirectoryName(cr.Paths[0]);

								this.ProcessAssetFolder(cr, outputPath, outDir, outputFileNoExtension);
								this.ProcessAssetFolder(cr, outputPath, outDir, outputFileNoExtension + "_files");
							
								this.Status = JobStatus.Success;
							}
							else if (status == ConversionStatus.FileHasCopyProtection)
							{
								this.Status = JobStatus.InvalidPasswordFailure;
								this.Message = status.ToString();
							}
							else
							{
								this.Status = JobStatus.Failure;
								this.Message = status.ToString();
							}
						}
                    }
                }
			}
		}

		/// <summary>
		/// Called after a conversion to copy the file asset folder (which contains non-html files - images, stylesheets...).
		/// </summary>
		/// <param name="result">The conversion result.</param>
		/// <param name="srcFolder">The source folder, containing result.Paths.</param>
		/// <param name="outputFolder">The destination folder.</param>
		/// <param name="assetFolderName">The asset folder name (e.g. _files).</param>
		private void ProcessAssetFolder(IConversionResult result, string srcFolder, string outputFolder, string assetFolderName)
		{
			// A missing folder is skipped silently. Only top-level files are copied, so nested
			// subfolders inside the asset folder are ignored. When a file is already at its
			// destination, both the folder and the file are passed to RemoveTemporary instead of
			// being copied.
			string fullPath = Path.Combine(srcFolder, assetFolderName);

			if (Directory.Exists(fullPath))
			{
				string dstFolder = Path.Combine(outputFolder, assetFolderName);

				foreach (string path in Directory.GetFiles(fullPath, "*.*",
					SearchOption.TopDirectoryOnly))
				{
					string dstFile = Path.Combine(dstFolder, Path.GetFileName(path));

					if (string.Equals(path, dstFile, 
						StringComparison.InvariantCultureIgnoreCase))
					{
						result.RemoveTemporary(fullPath);
						result.RemoveTemporary(path);
					}
					else
					{
						Utilities.FileCopy(path, dstFile, true);
					}
					
					this.OutputPaths.Add(dstFile);
				}
			}
		}
		#endregion
	}
}
