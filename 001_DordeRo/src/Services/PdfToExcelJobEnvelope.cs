using System;
using System.Collections.Generic;
using DordeRo.Converters;
using DordeRo.Converters.Plumbing;
using DordeRo.Plumbing;
using DordeRo.Services.Plumbing;

namespace DordeRo.Services
{
	/// <summary>
	/// Job envelope that converts a PDF to an Excel workbook with PdfToExcelConverter.
	/// </summary>
	public class PdfToExcelJobEnvelope : PdfToOfficeJobEnvelope
	{
		public ExcelTablesOnSheet SingleTable { get; set; }

		public DecimalSeparator DecimalSeparator { get; set; }

		public ThousandsSeparator ThousandsSeparator { get; set; }

		public PdfToExcelJobEnvelope()
			: base(LicensePermissions.PdfToWord)
		{
			this.DecimalSeparator = DecimalSeparator.Period;
			this.ThousandsSeparator = ThousandsSeparator.Comma;
		}

		public override string Name { get { return "PdfToExcelJobEnvelope"; } }

		protected override IEnumerable<JobEnvelopeData> GetJobOptions()
		{
			foreach (JobEnvelopeData joe in base.GetJobOptions())
				yield return joe;

			yield return new JobEnvelopeData("SingleTable", SingleTable.ToString());
			yield return new JobEnvelopeData("DecimalSeparator", DecimalSeparator.ToString());
			yield return new JobEnvelopeData("ThousandsSeparator", ThousandsSeparator.ToString());
		}

		protected override void ProcessJobOption(JobEnvelopeData option)
		{
			switch (option.Key)
			{
				case "SingleTable":
					SingleTable = JobEnvelopeHelper.ParseExcelTablesOnSheet(option.Value, SingleTable);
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
				using (PdfToExcelConverter converter = new PdfToExcelConverter())
				{
					using (CancellableConverter(converter))
					{
						ApplyOptions(converter);
						converter.AddSourceFile(copy.Path);

						converter.SingleTable = this.SingleTable;
						converter.DecimalSeparator = this.DecimalSeparator;
						converter.ThousandsSeparator = this.ThousandsSeparator;

						if (DoProgress)
							converter.Progress += new EventHandler<ProgressEventArgs>(HandleProgress);

						string extension = converter.OutputType == ExcelDocumentType.Xls ? ".xls" : ".xlsx";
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
