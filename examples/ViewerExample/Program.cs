using System;
using System.Drawing;
using System.Windows.Forms;
using DordeRo.Forms;

// The library's example: a Form hosting PdfViewer, opening the PDF given on the command line.
static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        var form = new Form { Text = "Viewer example", Size = new Size(1000, 700) };
        var viewer = new PdfViewer { Dock = DockStyle.Fill, PopupTitle = form.Text };
        form.Controls.Add(viewer);
        form.Shown += (s, e) =>
        {
            viewer.Visible = true;
            if (args.Length == 0) return;
            try { viewer.OpenPDFFile(args[0]); }
            catch (InvalidOperationException ex) { SolidMessageBox.Show(form, ex.Message, form.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        };
        form.FormClosed += (s, e) => viewer.Close();
        Application.Run(form);
    }
}
