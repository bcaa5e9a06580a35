using System;
using System.Collections.Generic;
using DordeRo.Converters;
using DordeRo.Converters.Plumbing;
using DordeRo.Plumbing;
using DordeRo.Services.Plumbing;

namespace DordeRo.Services
{
	/// <summary>
	/// Job envelope that extracts the tables of a PDF with PdfToDataConverter to a delimited (CSV)
	/// file, an Excel workbook or SQL, as ExportFormat says.
	/// </summary>
	public class PdfToDataJobEnvelope : PdfToOfficeJobEnvelope
	{
		public DataExportFormat ExportFormat { get; set; }

		public DelimiterOptions DelimiterOption { get; set; }

		public DecimalSeparator DecimalSeparator { get; set; }

		public ThousandsSeparator ThousandsSeparator { get; set; }

		public PdfToDataJobEnvelope()
			: base(LicensePermissions.PdfToWord)
		{
			this.ExportFormat = DataExportFormat.Text;
			this.DelimiterOption = DelimiterOptions.Comma;
			this.DecimalSeparator = DecimalSeparator.Period;
			this.ThousandsSeparator = ThousandsSeparator.Comma;
		}

		public override string Name { get { return "PdfToDataJobEnvelope"; } }

		protected override IEnumerable<JobEnvelopeData> GetJobOptions()
		{
			foreach (JobEnvelopeData joe in base.GetJobOptions())
				yield return joe;

			yield return new JobEnvelopeData("ExportFormat", ExportFormat.ToString());
			yield return new JobEnvelopeData("DelimiterOption", DelimiterOption.ToString());
			yield return new JobEnvelopeData("DecimalSeparator", DecimalSeparator.ToString());
			yield return new JobEnvelopeData("ThousandsSeparator", ThousandsSeparator.ToString());
		}

		protected override void ProcessJobOption(JobEnvelopeData option)
		{
			switch (option.Key)
			{
				case "ExportFormat":
					ExportFormat = JobEnvelopeHelper.ParseDataExportFormat(option.Value);
					return;

				case "DelimiterOption":
					DelimiterOption = JobEnvelopeHelper.ParseDelimiterOption(option.Value);
					return;

				case "DecimalSeparator":
					DecimalSeparator = JobEnvelopeHelper.ParseDecimalSeparator(option.Value, DecimalSeparator);
					return;

				case "ThousandsSeparator":
					ThousandsSeparator = JobEnvelopeHelper.ParseThousandsSeparator(option.Value, ThousandsSeparator);
					return;
			}

			base.ProcessJobOption(option);
		}

		public override void Execute()
		{
			Status = JobStatus.Success;
			base.Execute();

			if (Status != JobStatus.Success)
				return;

			Status = JobStatus.Failure;

			using (FileWrapper copy = MakeWorkingCopy(SourcePath))
			{
				using (PdfToDataConverter converter = new PdfToDataConverter())
				{
					using (CancellableConverter(converter))
					{
						ApplyOptions(converter);
						converter.AddSourceFile(copy.Path);

						converter.ExportFormat = this.ExportFormat;
						converter.DelimiterOption = this.DelimiterOption;
						converter.DecimalSeparator = this.DecimalSeparator;
						converter.ThousandsSeparator = this.ThousandsSeparator;

						if (DoProgress)
							converter.Progress += new EventHandler<ProgressEventArgs>(HandleProgress);

						string extension = ExportFormat == DataExportFormat.Excel ? ".xlsx" : ExportFormat == DataExportFormat.Text ? ".csv" : ".sql";
						string outPath;
						if (OutputFolder == null)
							outPath = Utilities.CreateUniqueTempFileName(extension);
						else
							outPath = System.IO.Path.Combine(OutputFolder, System.IO.Path.GetFileNameWithoutExtension(SourcePath) + extension);

						ConversionStatus status = converter.ConvertTo(outPath, true);
						if (status != ConversionStatus.Success)
						{
							if (status == ConversionStatus.FileHasCopyProtection)
								Status = JobStatus.InvalidPasswordFailure;
							else
								Status = JobStatus.Failure;

							Message = status.ToString();
							return;
						}

						OutputPaths.Add(outPath);
						Status = JobStatus.Success;
					}
				}
			}
		}
	}
}
