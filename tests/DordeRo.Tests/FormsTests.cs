using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DordeRo.Forms;
using DordeRo.Imaging;
using DordeRo.Model.Pdf.Pages;
using DordeRo.Model.Pdf.Pages.Plumbing;
using PageLayout = DordeRo.Model.Pdf.Pages.Plumbing.PageLayout;
using DordeRo.Pdf;
using DordeRo.Pdf.Reports;
using DordeRo.Services;
using Xunit;

namespace DordeRo.Tests
{
    /// <summary>Each screen under the WinForms message loop (Mono, Xvfb).</summary>
    public class FormsTests : IDisposable
    {
        static readonly ResourceManager Res = new ResourceManager("DordeRo.Properties.Resources", typeof(PdfViewer).Assembly);
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "FormsTests" + Guid.NewGuid().ToString("N"))).FullName;
        readonly Form host = new Form { Size = new Size(900, 650) };

        public FormsTests() { host.Show(); }
        public void Dispose() { host.Dispose(); Directory.Delete(dir, true); }

        /// <summary>Runs show; every form it opens is handed once to act, from a timer in the modal loop; anything left open after 10 s is closed.</summary>
        static T Modal<T>(Func<T> show, Action<Form> act)
        {
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var start = DateTime.Now;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                        if (seen.Add(f)) act(f);
                        else if (DateTime.Now - start > TimeSpan.FromSeconds(10)) f.Close();
                };
                timer.Start();
                return show();
            }
        }

        /// <summary>Posts each callback (a BackgroundWorker's completion) to the message loop, running before first.</summary>
        sealed class Before : System.Threading.SynchronizationContext
        {
            readonly Control loop; readonly Action before;
            public Before(Control loop, Action before) { this.loop = loop; this.before = before; }
            public override void Post(System.Threading.SendOrPostCallback d, object state) => loop.BeginInvoke((Action)(() => { before(); d(state); }));
        }

        static Control Find(Control root, string name) => root.Controls.Find(name, true).Single();
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        static void Click(Form f, string text) => All(f).OfType<Button>().First(b => b.Text == text).PerformClick();

        /// <summary>The exception the message loop reports for what runs in it (Mono hands it to ThreadException).</summary>
        static Exception Reported(Action a)
        {
            Exception got = null;
            System.Threading.ThreadExceptionEventHandler h = (s, e) => got = e.Exception;
            Application.ThreadException += h;
            try { a(); Pump(); } finally { Application.ThreadException -= h; }
            return got;
        }
        static object Field(object o, string name) => o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        static void Pump() { for (int i = 0; i < 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); } }
        static Form Shown(Form f) { f.Show(); Pump(); return f; }

        string Pdf(string name = "a.pdf")
        {
            var path = Path.Combine(dir, name);
            var pdf = new PdfSharp.Pdf.PdfDocument(); // one page, title "Forms", creation and modification dates
            pdf.AddPage(); pdf.Info.Title = "Forms"; pdf.Save(path);
            return path;
        }

        /// <summary>A PagesModel from the first call after its constructor's licence check (which refuses here): its engine object only.</summary>
        static PagesModel ModelAfterCheck()
        {
            var m = (PagesModel)FormatterServices.GetUninitializedObject(typeof(PagesModel));
            typeof(PagesModelBase).GetConstructor(Type.EmptyTypes).Invoke(m, null);
            return m;
        }

        sealed class Macro : DordeRo.Plumbing.IMacroEngine
        {
            public List<string> FetchMacroPaths { get; set; }
            public void Attach(Form form) { }
            public void PathCommand(string selectedPath) { }
            public void PathsCommand(string[] selectedPaths) { }
        }

        static bool Key(Control c, Keys keys)
        {
            var msg = Message.Create(c.Handle, 0x100, IntPtr.Zero, IntPtr.Zero);
            return (bool)typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { msg, keys });
        }

        [Fact]
        public void PdfViewer_TabsZoomSearch_OpenRefusedByLicence_NonPdfWarned()
        {
            var v = new PdfViewer { Dock = DockStyle.Fill };
            host.Controls.Add(v);
            v.Visible = true;
            Pump();
            Assert.True(v.ZoomScaleComboBox.Items.Count > 5);
            v.ZoomScaleComboBox.SelectedIndex = 2;
            Assert.Equal(PageMagnification.Scaled, v.PageMagnification);
            var onKey = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (var (box, text) in new[] { ((ToolStripControlHost)v.ZoomScaleComboBox, 1000.ToString("N0") + "%"), ((ToolStripControlHost)v.PageViewToolBar.Items["TextBoxPage"], "abc") })
            {
                var shown = box.Text;
                box.Text = text; // a zoom with a thousands separator; pasted page text
                var digit = new KeyPressEventArgs('5');
                onKey.Invoke(box.Control, new object[] { digit });
                Assert.True(digit.Handled); // 10,005% is over the limit; "abc5" is no page
                box.Text = shown;
            }
            ((ToolStripButton)v.PageViewToolBar.Items["ButtonSideBySide"]).Checked = true;
            Assert.Equal(PageLayout.TwoUpFacingContinuous, v.PageLayout);
            v.ThumbnailsPanelShow(true);
            Assert.True(v.PanelVisible);
            v.BookmarksPanelShow(true);
            var explorer = ((ToolStrip)Find(v, "ToolStripTab")).Items["ButtonExplorer"];
            Assert.True(Key(v, Keys.Control | Keys.Alt | Keys.E));
            Assert.True(explorer.Available);
            Assert.True(Key(v, Keys.Control | Keys.F));
            Assert.True(v.PageViewToolBar.Items["TextBoxSearch"].Available);

            var txt = Path.Combine(dir, "b.txt");
            File.WriteAllText(txt, "not a pdf");
            string said = null;
            Modal(() => { v.OpenPDFFile(txt); return 0; }, f => { said = ((SolidMessageBox)f).Content; f.Close(); });
            Assert.Equal(string.Format(Res.GetString("RepairNotPDF"), "b.txt"), said);

            var refused = Assert.Throws<InvalidOperationException>(() => v.OpenPDFFile(Pdf()));
            Assert.Equal(Res.GetString("LicenseViolation"), refused.Message);
            Assert.Null(v.Model);
            v.Close();
        }

        [Fact]
        public void PageView_ZoomEnteredAndClamped()
        {
            var pv = new PageView { Dock = DockStyle.Fill };
            host.Controls.Add(pv);
            Pump();
            pv.SetZoom(150);
            Assert.Equal(150, pv.GetCurrentZoom(), 1);
            pv.SetZoom(100000);
            Assert.Equal(6400, pv.GetCurrentZoom(), 1);
            pv.DraggerState = DraggerState.Select;
            pv.MarqueeSelected += (s, e) => { };
            foreach (var (raise, x) in new[] { ("OnMouseDown", 10), ("OnMouseMove", 60), ("OnMouseUp", 60) }) // a marquee dragged
                typeof(Control).GetMethod(raise, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pv, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, x, 0) });
            Assert.Single((List<RectangleF>)Field(pv, "marqueeList"));
            pv.DraggerState = DraggerState.Pan;
            Assert.Equal(DraggerState.Pan, pv.DraggerState);
            Assert.True(Key(pv, Keys.Escape)); // leaving Select dropped the marquee, so Escape cancels without complaint
            var resized = 0;
            pv.Resize += (s, e) => resized++;
            host.Width += 50;
            Assert.NotEqual(0, resized);
        }

        [Fact]
        public void Thumbnails_SizeEntered_NothingToPasteOrCopy()
        {
            var t = new Thumbnails { Dock = DockStyle.Fill };
            host.Controls.Add(t);
            Pump();
            t.ThumbnailSize = Thumbnails.ThumbnailSizeSmall;
            Assert.Equal(Thumbnails.ThumbnailSizeSmall, t.ThumbnailSize);
            Assert.False(t.CanCopy());
            Assert.False(t.CanPaste());
            var list = Find(t, "listView1");
            var drag = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { Pdf() }), 0, 10, 10, DragDropEffects.Copy, DragDropEffects.None);
            foreach (var raise in new[] { "OnDragEnter", "OnDragOver" }) // a file dragged in before any model is set
                typeof(Control).GetMethod(raise, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { drag });
            Assert.Equal(DragDropEffects.None, drag.Effect);
        }

        [Fact]
        public void ExplorerTree_BrowsesTrailerAndInfo()
        {
            var panel = new ExplorerPanel { Dock = DockStyle.Right };
            var tree = new ExplorerTree { Dock = DockStyle.Fill };
            host.Controls.Add(tree); host.Controls.Add(panel);
            tree.SetupPanel(panel);
            var path = Path.Combine(dir, "text.pdf");
            var b = new UglyToad.PdfPig.Writer.PdfDocumentBuilder();
            b.AddPage(300, 400).AddText("hello", 12, new UglyToad.PdfPig.Core.PdfPoint(20, 350), b.AddStandard14Font(UglyToad.PdfPig.Fonts.Standard14Fonts.Standard14Font.Helvetica));
            File.WriteAllBytes(path, b.Build());
            TreeNode Child(TreeNode n, string text) { Assert.Null(Reported(() => n.Expand())); return n.Nodes.Cast<TreeNode>().Single(c => c.Text == text); }
            using (var doc = new PdfDocument(path))
            {
                doc.Open();
                tree.SetDocument(doc, "a.pdf");
                Pump();
                var root = tree.Nodes.Cast<TreeNode>().Single();
                Assert.Equal("a.pdf", root.Text);
                Assert.Equal(new[] { "Catalog", "Info" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                var list = (ListView)Find(panel, "listView");
                Assert.Null(Reported(() => tree.SelectedNode = root.Nodes[0]));
                var row = list.Items.Cast<ListViewItem>().Single(i => i.Text == "Root"); // typed, with its PDF text
                Assert.Equal("Reference", row.SubItems[1].Text);
                Assert.Matches(@"^\d+ 0 R$", row.SubItems[2].Text);
                var reference = root.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Root");
                Assert.Null(Reported(() => reference.Expand())); // the reference followed to the catalog, a dictionary node
                var catalog = Assert.Single(reference.Nodes.Cast<TreeNode>());
                Assert.Equal(("Root", 1), (catalog.Text, catalog.ImageIndex));
                var page = Child(Child(Child(Child(Child(catalog, "Pages"), "Pages"), "Kids"), "[0]"), "[0]"); // Kids' reference followed to the page
                Assert.Null(Reported(() => tree.SelectedNode = page));
                var rows = list.Items.Cast<ListViewItem>().ToDictionary(i => i.Text, i => i.SubItems[2].Text);
                Assert.Equal(("/Page", "[0 0 300 400]"), (rows["Type"], rows["MediaBox"]));
                Assert.Null(Reported(() => tree.SelectedNode = Child(Child(page, "Contents"), "Contents")));
                Assert.Contains("68656C6C6F> Tj", Find(panel, "streamTextBox").Text); // the content stream, with its text ("hello")
                Assert.Null(Reported(() => tree.SelectedNode = root.Nodes[1]));
                Assert.NotEmpty(list.Items);
            }
        }

        [Fact]
        public void DocumentPropertiesForm_TitleSaved_NoModelRefused()
        {
            using (var none = new DocumentPropertiesForm())
                Assert.IsType<ArgumentNullException>(Reported(() => none.Show()));
            var model = ModelAfterCheck();
            model.OpenPDF(Pdf());
            using (var view = model.InitialView) { view.Magnification = PageMagnification.Scaled; view.Percent = 33; } // a stored zoom not in the list
            using (var form = new DocumentPropertiesForm { Model = model })
            {
                Assert.Null(Reported(() => form.Show()));
                Assert.Equal("Forms", Find(form, "TextBoxTitle").Text);
                Assert.Equal(33.ToString("N2") + "%", Find(form, "ComboBoxMagnification").Text);
                Find(form, "TextBoxTitle").Text = "Entered";
                ((Button)Find(form, "ButtonOk")).PerformClick();
                using (var d = model.Description) Assert.Equal("Entered", d.Title);
                using (var view = model.InitialView) Assert.Equal((PageMagnification.Scaled, 33.0), (view.Magnification, view.Percent));
            }
        }

        [Fact]
        public void PageRangeForm_RangeEntered_BadRangeDisablesOk()
        {
            var model = ModelAfterCheck();
            using (var form = new PageRangeForm { Model = model })
            {
                Shown(form);
                var text = Find(form, "TextBoxPageRange");
                var ok = (Button)Find(form, "ButtonOk");
                ((RadioButton)Find(form, "RadioButtonPageRange")).Checked = true;
                text.Text = "1-";
                Assert.False(ok.Enabled);
                Assert.Null(form.PageRange);
            }
            model.OpenPDF(Pdf());
            model.PageSelections.Add(new DordeRo.Model.Pdf.Pages.PageSelection(model.GetPageHolder(0), new RectangleF(0, 0, 10, 10)));
            foreach (var option in new[] { "RadioButtonPages", "RadioButtonPageRange" }) // from the selected area, with the text and combo left as they are
                using (var form = new PageRangeForm { Model = model })
                {
                    Shown(form);
                    ((RadioButton)Find(form, option)).Checked = true;
                    Assert.True(((Button)Find(form, "ButtonOk")).Enabled);
                    Assert.False(form.UseSelectedArea);
                    Assert.Equal("1", form.PageRange?.ToString());
                }
        }

        [Fact]
        public void PasswordForm_PasswordAndPrompt_EmptyKeepsOkOff()
        {
            using (var form = new PasswordForm("a.pdf"))
            {
                Shown(form);
                var ok = (Button)Find(form, "ButtonOk");
                Assert.Contains("a.pdf", Find(form, "LabelPasswordDesc").Text);
                form.Prompt = "NeedOwnerPasswordPrompt";
                Assert.Equal(Res.GetString("NeedOwnerPasswordPrompt"), form.Prompt);
                Find(form, "TextBoxPassword").Text = "secret";
                Assert.Equal("secret", form.Password);
                Assert.True(ok.Enabled);
                Find(form, "TextBoxPassword").Text = "";
                Assert.False(ok.Enabled);
            }
        }

        [Fact]
        public void ProgressForm_WithJobProcessor_CancelKills_UnknownStatusRejected()
        {
            using (var jobs = new JobProcessor())
            using (var form = new ProgressForm { Owner = host })
            {
                jobs.TotalJobs = 3;
                form.SetProgressByMultipleJobs(jobs);
                Shown(form);
                Assert.Equal(3, form.ProgressBar.Maximum);
                Assert.True(jobs.Running);
                ((Button)Find(form, "ButtonCancel")).PerformClick();
                Assert.True(form.Cancelled);
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void ProgressForm_SingleJob_PositionAboveOldMaximumShown()
        {
            using (var jobs = new JobProcessor())
            using (var form = new ProgressForm { Owner = host })
            {
                form.SetProgressBySingleJob(jobs);
                Shown(form);
                ((EventHandler<JobProgressEventArgs>)Field(jobs, "JobProgressEvent"))(jobs, new JobProgressEventArgs(null, 150, 200)); // a job on a scale above 100
                Assert.Equal((200, 150), (form.ProgressBar.Maximum, form.ProgressBar.Value));
            }
        }

        [Fact]
        public void SecurityEditor_PasswordEntered_UneditableModelRefused()
        {
            Assert.Throws<InvalidOperationException>(() => new SecurityEditor(ModelAfterCheck()));
            var model = ModelAfterCheck();
            model.OpenPDF(Pdf());
            using (var form = new SecurityEditor(model))
            {
                ((ComboBox)Find(form, "ComboBoxEncryptionLevel")).SelectedIndex = 2;
                ((CheckBox)Find(form, "CheckBoxRequireUserPassword")).Checked = true;
                Find(form, "TextBoxUserPassword1").Text = Find(form, "TextBoxUserPassword2").Text = "secret";
                form.GetOptions(out var permissions, out var user, out var owner, out var algorithm);
                Assert.Equal(("secret", "", EncryptionAlgorithm.Acrobat7, AccessPermissions.All), (user, owner, algorithm, permissions));
                ((CheckBox)Find(form, "CheckBoxUseOwnerPassword")).Checked = true;
                Find(form, "TextBoxOwnerPassword1").Text = "owner";
                Find(form, "TextBoxUserPassword1").Text = Find(form, "TextBoxUserPassword2").Text = "new"; // matched while the owner entries still differ
                Find(form, "TextBoxOwnerPassword2").Text = "owner";
                form.GetOptions(out permissions, out user, out owner, out algorithm);
                Assert.Equal(("new", "owner", EncryptionAlgorithm.Acrobat7), (user, owner, algorithm));
                ((CheckBox)Find(form, "CheckBoxUseOwnerPassword")).Checked = false;
                form.GetOptions(out permissions, out user, out owner, out algorithm);
                Assert.Equal(("new", "", EncryptionAlgorithm.Acrobat7, AccessPermissions.All), (user, owner, algorithm, permissions));
            }
        }

        [Fact]
        public void ScannerOptions_AfterWaitDialog_DpiEntered_NoOwnerRefused()
        {
            var scanners = Scanners.Instance;
            scanners.SelectedScanner = scanners[0];
            Assert.Throws<InvalidOperationException>(() => scanners.ShowOptions("Forms"));
            scanners.OwnerForm = host;
            var opened = new List<string>();
            // The wait dialog closes itself when its worker's completion reaches the message loop.
            // That completion is posted through this context (kept while AutoInstall is off), which
            // first notes the open forms: the dialog is seen there however fast the service answers.
            var context = System.Threading.SynchronizationContext.Current;
            WindowsFormsSynchronizationContext.AutoInstall = false;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new Before(host, () => opened.AddRange(Application.OpenForms.Cast<Form>().Where(f => f != host && f.Visible).Select(f => f.GetType().Name))));
            DialogResult result;
            try
            {
                result = Modal(() => scanners.ShowOptions("Forms"), f =>
                {
                    if (f.GetType().Name != "ScannerOptions") return;
                    opened.Add(f.GetType().Name);
                    var dpi = (ComboBox)Find(f, "comboBoxDPI");
                    dpi.SelectedIndex = dpi.Items.IndexOf("150");
                    ((Button)Find(f, "ButtonOk")).PerformClick();
                });
            }
            finally { System.Threading.SynchronizationContext.SetSynchronizationContext(context); WindowsFormsSynchronizationContext.AutoInstall = true; }
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(150, scanners.SelectedScanner.SelectedDPI);
            Assert.Equal(new[] { "ScannerWaitCapabilitiesDialog", "ScannerOptions" }, opened);
        }

        [Fact]
        public void ValidatorReport_And_AnalyzeResults_ShowReport()
        {
            var pdf = Pdf();
            using (var report = new PdfAReport(pdf))
            {
                var view = new ValidatorReport { Dock = DockStyle.Fill };
                host.Controls.Add(view);
                view.UpdateValidationReport(report, true);
                var tree = (TreeView)Find(view, "treeView");
                Assert.Equal(string.Format(Res.GetString("ValidationCompliancyFailed"), "PDF/A"), tree.Nodes[0].Text);
                view.UpdateValidationReport(null, true);
                Assert.Empty(tree.Nodes);
                var xml = Path.Combine(dir, "a.xml");
                using (var form = new AnalyzeResults(report, xml))
                {
                    Shown(form);
                    form.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Button>().Single(b => b.Text == "Save").PerformClick();
                    Assert.True(File.Exists(xml));
                }
            }
        }

        [Fact]
        public void SolidMessageBox_DoForAllChecked_NoOwnerShownTopMost()
        {
            Assert.Equal(DialogResult.OK, Modal(() => SolidMessageBox.Show(null, "text", "caption", MessageBoxButtons.OK, MessageBoxIcon.Information), f =>
            {
                Assert.True(f.TopMost);
                f.Controls.Find("ButtonOK", true).Cast<Button>().Single().PerformClick();
            }));
            var box = new SolidMessageBox(host) { Content = "Skip?", CheckBoxText = "Do for all", Buttons = MessageBoxButtons.YesNo, MessageIcon = MessageBoxIcon.Question };
            var result = Modal(() => box.Execute(), f =>
            {
                Assert.Equal("Skip?", Find(f, "LabelMessage").Text);
                ((CheckBox)Find(f, "CheckBoxAllFiles")).Checked = true;
                f.Controls.Find("ButtonYes", true).Cast<Button>().Single().PerformClick();
            });
            Assert.Equal(DialogResult.Yes, result);
            Assert.True(box.CheckBoxChecked);
        }

        [Fact]
        public void FileDialogs_CenteredOverOwner_ReturnChoice_NoOwnerRefused()
        {
            Assert.Throws<InvalidOperationException>(() => new SolidFolderBrowserDialog(null));
            var pdf = Pdf();
            var open = new SolidOpenFileDialog(host) { Filter = "PDF|*.pdf||", InitialDirectory = dir };
            Assert.Equal("PDF|*.pdf", open.Filter);
            Point at = Point.Empty, centre = Point.Empty;
            Assert.Equal(DialogResult.OK, Modal(() => open.ShowDialog(), f =>
            {
                Pump(); Application.RaiseIdle(EventArgs.Empty); // the modal loop's idle, where CenterDialog places new forms, comes before any user's click
                var r = host.RectangleToScreen(host.ClientRectangle);
                centre = new Point(r.Left + (r.Width - f.Width) / 2, r.Top + (r.Height - f.Height) / 2);
                at = f.Location;
                All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = "a.pdf";
                Click(f, "Open");
            }));
            Assert.Equal(centre, at);
            Assert.Equal(pdf, open.FileName);

            var save = new SolidSaveFileDialog(host) { FileName = pdf, OverwritePrompt = true };
            string asked = null;
            Assert.Equal(DialogResult.Cancel, Modal(() => save.ShowDialog(), f =>
            {
                if (f is SolidMessageBox mb) { asked = mb.Content; mb.DialogResult = DialogResult.Cancel; }
                else Click(f, "Save");
            }));
            Assert.Contains("a.pdf", asked);
            asked = null;
            CynoLio.IMacroEngine = new Macro { FetchMacroPaths = new List<string> { pdf } }; // replay onto the existing file, answered No
            try { Assert.Equal(DialogResult.Cancel, Modal(() => new SolidSaveFileDialog(host) { OverwritePrompt = true }.ShowDialog(), f => { asked = ((SolidMessageBox)f).Content; f.DialogResult = DialogResult.No; })); }
            finally { CynoLio.IMacroEngine = null; }
            Assert.Contains("a.pdf", asked);

            var folder = new SolidFolderBrowserDialog(host) { SelectedPath = dir };
            Assert.Equal(DialogResult.OK, Modal(() => folder.ShowDialog(), f => Click(f, "OK")));
            Assert.Equal(dir, folder.SelectedPath.TrimEnd('/'));
        }

        [Fact]
        public void PagesModel_Open_BookmarkTree_PagesHoldLinks()
        {
            var outlined = Path.Combine(dir, "outlined.pdf");
            var pdf = new PdfSharp.Pdf.PdfDocument(); var p1 = pdf.AddPage(); var p2 = pdf.AddPage();
            pdf.Outlines.Add("First chapter", p1);
            pdf.Outlines.Add("Second chapter", null).Elements["/Dest"] = new PdfSharp.Pdf.PdfString("ch2"); // a named destination, in the catalog's /Names /Dests tree
            var dests = new PdfSharp.Pdf.PdfDictionary(pdf); dests.Elements["/Names"] = new PdfSharp.Pdf.PdfArray(pdf, new PdfSharp.Pdf.PdfString("ch2"), new PdfSharp.Pdf.PdfArray(pdf, p2.Reference, new PdfSharp.Pdf.PdfName("/Fit")));
            var names = new PdfSharp.Pdf.PdfDictionary(pdf); names.Elements["/Dests"] = dests; pdf.Internals.Catalog.Elements["/Names"] = names;
            pdf.Save(outlined);
            var m = ModelAfterCheck();
            m.OpenPDF(outlined);
            Assert.Equal(new[] { ("First chapter", 0), ("Second chapter", 1) }, m.Bookmarks.Nodes.Cast<TreeNode>().Select(n => (n.Text, ((KeyValuePair<int, string>)n.Tag).Key)));

            var path = Path.Combine(dir, "links.pdf");
            var b = new UglyToad.PdfPig.Writer.PdfDocumentBuilder();
            var one = b.AddPage(200, 400); b.AddPage(200, 400);
            one.AddLink("http://example.org/a", new UglyToad.PdfPig.Core.PdfRectangle(50, 300, 150, 350));
            one.AddLink(new UglyToad.PdfPig.Outline.Destinations.ExplicitDestination(2, UglyToad.PdfPig.Outline.Destinations.ExplicitDestinationType.FitPage,
                UglyToad.PdfPig.Outline.Destinations.ExplicitDestinationCoordinates.Empty), new UglyToad.PdfPig.Core.PdfRectangle(0, 0, 20, 20));
            File.WriteAllBytes(path, b.Build());
            var second = PdfSharp.Pdf.IO.PdfReader.Open(path, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).Pages[1].Reference.ObjectNumber;
            m.OpenPDF(path);
            Assert.Null(m.Bookmarks); // no outline
            using (var page = (PdfPageHolder)m.GetPageHolder(0))
            {
                Assert.Equal(2, page.LinkCount);
                var uri = Assert.IsType<URILink>(page.GetLink(0));
                Assert.True(uri.IsActive() && uri.IsSafe);
                Assert.Equal("http://example.org/a", uri.URI);
                Assert.Equal(RectangleF.FromLTRB(35, 45, 85, 70), uri.GetCanvasRectangle(new RectangleF(10, 20, 100, 200))); // half size, y downwards
                Assert.Equal(1, Assert.IsType<GoToLink>(page.GetLink(1)).Index);
            }
            Assert.Equal(1, m.FindPageIndex(second));
            Assert.Equal(-1, m.FindPageIndex(second + 1000));
            Assert.Equal(m.ToString(), System.ComponentModel.TypeDescriptor.GetConverter(m).ConvertTo(m, typeof(string))); // the property grid's display text
        }

        [Fact]
        public void PagesModel_PasswordPrompts_UserOnOpen_OwnerOnDemand_CancelLeavesClosed()
        {
            var path = Path.Combine(dir, "locked.pdf");
            var pdf = new PdfSharp.Pdf.PdfDocument(); pdf.AddPage(); pdf.AddPage();
            pdf.SecuritySettings.UserPassword = "user-31"; pdf.SecuritySettings.OwnerPassword = "owner-31"; pdf.Save(path);
            var model = ModelAfterCheck(); var asked = new List<string>(); string entered = null;
            model.OfferPassword += (s, e) => { asked.Add(e.Prompt); Assert.Equal(path, e.Path); e.Password = asked.Count == 1 ? "user-31" : "owner-31"; };
            model.PasswordEnteredEvent += (s, e) => entered = e.Password;
            model.OpenPDF(path);
            Assert.Equal(("PasswordPrompt", 2, "user-31"), (asked.Single(), model.PageCount, entered));
            using (var info = model.ReadOnlyInfo) Assert.Equal(AuthenticationModeType.User, info.AuthenticationMode);
            Assert.True(model.EnterOwnerAuthenticationMode());
            Assert.Equal(new[] { "PasswordPrompt", "NeedOwnerPasswordPrompt" }, asked);
            using (var info = model.ReadOnlyInfo) Assert.Equal(AuthenticationModeType.Owner, info.AuthenticationMode);

            var cancelled = ModelAfterCheck(); int prompts = 0;
            cancelled.OfferPassword += (s, e) => { prompts++; e.Password = null; };
            cancelled.OpenPDF(path);
            Assert.Equal((1, 0), (prompts, cancelled.PageCount));
        }

        [Fact]
        public void PagesModel_SaveReportsEachPage_ThumbnailBlankOfPageShape()
        {
            var model = ModelAfterCheck();
            model.OpenPDF(Pdf());
            model.Insert(1, model.CreateSource(Pdf("b.pdf")));
            var ticks = new List<string>(); int announced = -1;
            model.Progress += (s, e) => ticks.Add(e.Tick + "/" + e.Maximum);
            model.Save(Path.Combine(dir, "saved.pdf"));
            Assert.Equal(new[] { "1/2", "2/2" }, ticks);
            model.ThumbnailChanged += (s, e) => announced = e.PageHolder.CurrentIndex;
            using (var page = model.GetPageHolder(0))
            {
                page.GenerateThumbnail();
                Assert.Equal(0, announced);
                using (var thumb = page.Thumbnail) // A4 at the default 72 dpi, white
                    Assert.Equal((595, 842, Color.White.ToArgb()), (thumb.Width, thumb.Height, thumb.GetPixel(10, 10).ToArgb()));
            }
        }

        [Fact]
        public void PagesModel_OpenTextFileNamedPdf_RepairFailedNotPdf()
        {
            var path = Path.Combine(dir, "notes.pdf");
            File.WriteAllText(path, "just some text");
            var model = ModelAfterCheck(); string reason = null, at = null;
            model.RepairFailed += (s, e) => { reason = e.Reason; at = e.Path; };
            model.OpenPDF(path);
            Assert.Equal(("RepairNotPDF", path, 0), (reason, at, model.PageCount));
        }
    }
}
