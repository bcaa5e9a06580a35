using System;
using System.Windows.Forms;
using DordeRo.Pdf.Reports;

namespace DordeRo.Forms
{
	/// <summary>
	/// Dialog that shows a PDF/A validation report in a <see cref="ValidatorReport"/> tree and can
	/// save the report as XML to the path it was given (the document's name with ".xml").
	/// </summary>
	public class AnalyzeResults : Form
	{
		public AnalyzeResults(PdfAReport report, string reportPath)
		{
			var view = new ValidatorReport { Dock = DockStyle.Fill };
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
			var close = new Button { Text = "Close", DialogResult = DialogResult.OK };
			var save = new Button { Text = "Save" };
			save.Click += (s, e) => report.Save(reportPath);
			buttons.Controls.Add(close);
			buttons.Controls.Add(save);
			Controls.Add(view);
			Controls.Add(buttons);
			AcceptButton = close;
			StartPosition = FormStartPosition.CenterParent;
			Width = 600;
			Height = 480;
			view.UpdateValidationReport(report, true);
		}
	}
}
